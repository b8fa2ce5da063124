using System.Globalization;

// One quote from the server's QUOTE message: symbol|market|open|high|low|close|enabled|status|currency|
// price|ask|change|lot size|last quantity|previous close|margin|volume|day high|day low.
public sealed class QuoteData
{
	public string Symbol, Market, Status, Currency;
	public double Open, High, Low, Close, Price, Ask, Change, LotSize, LastQuantity, PreviousClose, Margin, Volume, DayHigh, DayLow;
	public bool IsEnabled;

	public QuoteData(string[] f)
	{
		Symbol = f[0];
		Market = f[1];
		Open = Number(f[2]);
		High = Number(f[3]);
		Low = Number(f[4]);
		Close = Number(f[5]);
		IsEnabled = f[6] == "1";
		Status = f[7];
		Currency = f[8];
		Price = Number(f[9]);
		Ask = Number(f[10]);
		Change = Number(f[11]);
		LotSize = Number(f[12]);
		LastQuantity = Number(f[13]);
		PreviousClose = Number(f[14]);
		Margin = Number(f[15]);
		Volume = Number(f[16]);
		DayHigh = Number(f[17]);
		DayLow = Number(f[18]);
	}

	// A number as the server writes it (0 when it is none).
	public static double Number(string text)
	{
		double value;
		double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		return value;
	}
}
