using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

public class UpdateTests
{
	private static readonly string Data = Path.Combine(TestSession.RepositoryFolder(), "stubs", "updates", "data");

	private static C1FlexGrid CheckUpdate(TestSession session)
	{
		session.MenuItem("operationsMenuItem3").PerformClick();
		PriceGridForm news = session.Child<PriceGridForm>();
		((Button)news.Controls.Find("Button0", true).Single()).PerformClick();
		return (C1FlexGrid)news.Controls.Find("c1FlexGrid1", true).Single();
	}

	[Fact]
	public void CheckUpdateFillsTheGridFromBothBlocksOfTheServedPageInTheTypesColours()
	{
		NewsPage page = new NewsPage(Path.Combine(Data, "news.txt"), null);
		Vtrade.Properties.Settings.Default["UpdatesUrl"] = "http://127.0.0.1:" + page.Start(0) + "/updates";
		try
		{
			using (TestSession session = new TestSession())
			{
				C1FlexGrid grid = CheckUpdate(session);
				string[] articles = { "N-2420", "N-2419", "N-2418", "N-2417", "N-2401", "N-2398", "N-2390" };
				Assert.Equal(articles.Length + 1, grid.Rows.Count);
				Assert.Equal(articles, Enumerable.Range(1, articles.Length).Select(r => grid[r, "ARTICLE"]));
				Assert.Equal(new object[] { "LUCK", "PSX", "2024-06-13", "15:45", "RELEASED", "LUCK results announced", "http://127.0.0.1/notices/N-2401" }, new[] { "SYM", "RECD", "WHEN", "TIME", "TYPE", "HEADLINE", "LINK" }.Select(c => grid[5, c]));
				Assert.StartsWith("Quarterly profit", (string)grid[5, "DES"]);
				Assert.Equal(session.Form.Props.Warning.ForeColor, grid.Rows[1].Style.ForeColor);
				Assert.Equal(session.Form.Props.Released.ForeColor, grid.Rows[2].Style.ForeColor);
				Assert.Equal(session.Form.Props.Critical.ForeColor, grid.Rows[4].Style.ForeColor);
			}
		}
		finally
		{
			page.Stop();
		}
	}

	[Fact]
	public void WithThePageServerStoppedCheckUpdateLeavesOnlyTheHeaderAndCanBeClickedAgain()
	{
		NewsPage page = new NewsPage(Path.Combine(Data, "news.txt"), null);
		Vtrade.Properties.Settings.Default["UpdatesUrl"] = "http://127.0.0.1:" + page.Start(0) + "/updates";
		page.Stop();
		using (TestSession session = new TestSession())
		{
			C1FlexGrid grid = CheckUpdate(session);
			Assert.Equal(1, grid.Rows.Count);
			Assert.True(session.Child<PriceGridForm>().Controls.Find("Button0", true).Single().Enabled);
		}
	}

	[Fact]
	public void DownloadLatestUpdatesBringsTheNewestPackageWholeIntoTheDownloadFolder()
	{
		FileService service = new FileService(Path.Combine(Data, "files"), 0, null);
		service.Start(5000);
		try
		{
			using (TestSession session = new TestSession())
			{
				string target = Path.Combine(MainForm.lo_src, "Vtrade-1.0.2.zip");
				File.Delete(target);
				session.MenuItem("operationsMenuItem20").PerformClick();
				Assert.True(TestSession.Pump(() => !Application.OpenForms.OfType<TransferForm>().Any()), "the download dialog closes when the file is in");
				Assert.Equal(File.ReadAllBytes(Path.Combine(Data, "files", "Vtrade-1.0.2.zip")), File.ReadAllBytes(target));
			}
		}
		finally
		{
			service.Stop();
		}
	}
}
