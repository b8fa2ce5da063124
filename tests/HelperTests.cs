using System.IO;
using System.Linq;
using Xunit;

public class HelperTests
{
	[Fact]
	public void TheFuturesStoreWritesItsRowsUnderTheAppFolderAndReadsTheSameRowsBack()
	{
		string file = MainForm.als + "ContrFutAdj.txt";
		try
		{
			LocalDataStore store = new LocalDataStore();
			store.UpsertRecord("WINJ24", "1", "125000", "150", "0.12", "300", "20240105");
			store.UpsertRecord("WINJ24", "-1", "125100", "-40", "-0.03", "120", "20240103");
			store.UpsertRecord("WINJ24", "1", "125200", "60", "0.05", "200", "20240105");
			store.UpsertRecord("DOLG24", "1", "4900", "2.5", "0.05", "10", "20240104");
			store.SaveToFile();
			Assert.True(File.Exists(file));

			LocalDataStore loaded = new LocalDataStore();
			loaded.LoadFromFile();
			Assert.Equal(new[] { "20240103;WINJ24;-1;125100;120", "20240105;WINJ24;1;125200;200" }, loaded.FindRows("WINJ24").Select(r => string.Join(";", r["Data"], r["Ativo"], r["Sinal"], r["Referencia"], r["Volume"])));
			Assert.Single(loaded.FindRows("DOLG24"));
			string first, last;
			Assert.True(loaded.TryGetDates("WINJ24", out first, out last));
			Assert.Equal("01-03-2024", first);
			Assert.Equal("01-05-2024", last);
			Assert.Equal(320, loaded.GetCount("WINJ24"));
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void TheCancelCipherDecryptsWhatItEncrypted()
	{
		string plain = "PSX|C1001|OPEN|5000|OGDC|125.50|KSE|P|ORD-0001|EX-77|é";
		string cipher = RijndaelCipher.Encrypt(plain, "Vtrade");
		Assert.DoesNotContain("OGDC", cipher);
		Assert.Equal(plain, RijndaelCipher.Decrypt(cipher, "Vtrade"));
	}

	[Fact]
	public void ThePasswordIsSentXorHexEncodedAsTheServerChecksIt()
	{
		Assert.Equal("20000000007201030B1D110B3710175354540A", HexEncoder.ToXorHex("Trade@123Vtrade2018"));
		Assert.Equal(TradingServer.ToXorHex("Trade@123Vtrade2018"), HexEncoder.ToXorHex("Trade@123Vtrade2018"));
	}
}
