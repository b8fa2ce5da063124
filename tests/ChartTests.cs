using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using Xunit;

public class ChartTests
{
	// The values of a chart group's last series (its X or Y array), as the chart draws them.
	private static double[] Series(C1Chart chart, int group, string array)
	{
		ChartDataSeriesCollection seriesList = chart.ChartGroups[group].ChartData.SeriesList;
		IList list = (IList)typeof(ChartDataSeriesCollection).GetField("list", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(seriesList);
		if (list.Count == 0)
		{
			return new double[0];
		}
		object data = typeof(ChartDataSeries).GetProperty(array).GetValue(list[list.Count - 1]);
		return (double[])typeof(ChartDataArray).GetField("values", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(data);
	}

	[Fact]
	public void TheIntradayChartDrawsTheTicksOfTheSymbolAndFollowsNewOnes()
	{
		MainForm.IntradayLogs.Clear();
		using (TestSession session = new TestSession())
		{
			session.MenuItem("intradayMenuItem").PerformClick();
			ChartForm form = session.Child<ChartForm>();
			Quote quote = session.Server.Market.Quotes["OGDC"];
			TestSession.Find<TextBox>(form, "txtUserID").Text = "OGDC";
			TestSession.Find<Button>(form, "btnShow").PerformClick();
			C1Chart chart = TestSession.Find<C1Chart>(form, "chart");
			Assert.True(TestSession.Pump(() => Series(chart, 0, "Y").Length == quote.Ticks.Count), "price line");
			Assert.Equal(quote.Ticks.Select(t => t.Price), Series(chart, 0, "Y"));
			Assert.Equal(quote.Ticks.Select(t => t.Time.ToString("HH:mm:ss")), Series(chart, 0, "X").Select(x => System.DateTime.FromOADate(x).ToString("HH:mm:ss")));
			Assert.Equal(quote.Ticks.Select(t => (double)t.Quantity), Series(chart, 1, "Y"));

			session.Server.Market.AddTick(quote, quote.Last + 0.05, 700);
			session.Server.OnQuoteChanged(quote);
			Assert.True(TestSession.Pump(() => Series(chart, 0, "Y").Length == quote.Ticks.Count), "the new tick extends the line");
			Assert.Equal(quote.Last, Series(chart, 0, "Y").Last());
			Assert.Equal(700, Series(chart, 1, "Y").Last());
			C1FlexGrid table = TestSession.Find<C1FlexGrid>(form, "grid");
			Assert.Equal(quote.Ticks.Count + 1, table.Rows.Count);
			Assert.Equal("700", table[quote.Ticks.Count, 2].ToString());
		}
	}

	[Fact]
	public void TheChartsScreenDrawsTheTicksAndShowsThePivotsAndTheUsersOrders()
	{
		MainForm.IntradayLogs.Clear();
		using (TestSession session = new TestSession())
		{
			session.MenuItem("chartsMenuItem").PerformClick();
			QuoteChartForm form = session.Child<QuoteChartForm>();
			Quote quote = session.Server.Market.Quotes["PPL"];
			Assert.True(TestSession.Pump(() => SharedState.ChartCatalog.ContainsKey("PPL")), "catalogue");
			TestSession.Find<TextBox>(form, "txtAcao").Text = "PPL";
			C1Chart chart = TestSession.Find<C1Chart>(form, "chart1");
			Assert.True(TestSession.Pump(() => Series(chart, 0, "Y").Length == quote.Ticks.Count), "price line");
			Assert.Equal(quote.Ticks.Select(t => t.Price), Series(chart, 0, "Y"));
			Assert.Equal(string.Format("{0:0.00}", System.Math.Round((quote.High + quote.Low + quote.Last) / 3, 4)), TestSession.Find<Label>(form, "label37").Text);
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(form, "c1FlexGrid1");
			Assert.True(TestSession.Pump(() => grid[1, "Validade"] != null), "the user's order on PPL");
			Assert.Equal("PPL (BUY 2000)", grid[1, "CódNomeAção"]);

			session.Server.Market.AddTick(quote, quote.Last - 0.05, 300);
			session.Server.OnQuoteChanged(quote);
			Assert.True(TestSession.Pump(() => Series(chart, 0, "Y").Length == quote.Ticks.Count), "the new tick extends the line");
			Assert.Equal(quote.Last, Series(chart, 0, "Y").Last());
		}
	}

	[Fact]
	public void AnUnknownSymbolIsRefusedAndGetsNoTicks()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("intradayMenuItem").PerformClick();
			ChartForm form = session.Child<ChartForm>();
			TestSession.Find<TextBox>(form, "txtUserID").Text = "XYZ";
			TestSession.Find<Button>(form, "btnShow").PerformClick();
			ToolStripItem status = session.Find<StatusStrip>("bottomStatusStrip").Items["bottomStatusLeftLabel"];
			Assert.True(TestSession.Pump(() => status.Text == "Unknown symbol XYZ"));
			Assert.False(MainForm.IntradayLogs.ContainsKey("XYZ"));
		}
	}
}
