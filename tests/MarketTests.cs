using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

// The market screens, opened from their menu items and fed by the server stand-in.
public class MarketTests
{
	private static int RowOf(C1FlexGrid grid, int col, string text)
	{
		for (int row = 1; row < grid.Rows.Count; row++)
		{
			if (Convert.ToString(grid[row, col]) == text)
			{
				return row;
			}
		}
		return -1;
	}

	private static Quote Trade(TestSession session, string symbol, double step)
	{
		Quote quote = session.Server.Market.Quotes[symbol];
		session.Server.Market.AddTick(quote, Quote.Round(quote.Last + step), 1000);
		session.Server.OnQuoteChanged(quote);
		return quote;
	}

	[Fact]
	public void AQuoteFromTheServerReachesItsMarketWatchRow()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("marketWatchToolbarButton").PerformClick();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<MainGridForm>(), "grid");
			Assert.True(TestSession.Pump(() => RowOf(grid, 0, "OGDC") > 0));
			Quote quote = Trade(session, "OGDC", 1.5);
			int row = RowOf(grid, 0, "OGDC");
			Assert.True(TestSession.Pump(() => (double)grid[row, "Current"] == quote.Last));
			Assert.Equal(quote.Change, (double)grid[row, "Change"], 2);
			Assert.Equal(quote.PreviousClose, (double)grid[row, "Previous"], 2);
			Assert.Equal((double)quote.Volume, (double)grid[row, "Volume"]);
			Assert.Equal(quote.Ticks.Sum(t => t.Price * t.Quantity), (double)grid[row, "Value"], 2);
			Assert.Equal(grid.Rows.Count - 1, session.Server.Market.Quotes.Count);
		}
	}

	[Fact]
	public void TheIndexWatchSignalsTheSignOfEachChange()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("indexWatchMenuItem").PerformClick();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<RowGridForm>(), "grid");
			Assert.True(TestSession.Pump(() => RowOf(grid, 0, "HBL") > 0 && RowOf(grid, 0, "MCB") > 0));
			Trade(session, "HBL", 2);
			Quote down = Trade(session, "MCB", -2);
			int signal = grid.Cols["Signal"].Index;
			Assert.True(TestSession.Pump(() => (double)grid[RowOf(grid, 0, "MCB"), "Current"] == down.Last));
			MethodInfo cellStyle = typeof(C1FlexGrid).GetMethod("GetCellStyle", BindingFlags.Instance | BindingFlags.NonPublic);
			Assert.Same(grid.Styles["ChgUp"], cellStyle.Invoke(grid, new object[] { RowOf(grid, 0, "HBL"), signal }));
			Assert.Same(grid.Styles["ChgDown"], cellStyle.Invoke(grid, new object[] { RowOf(grid, 0, "MCB"), signal }));
		}
	}

	[Fact]
	public void ATypedCodeFillsTheBookByOrderWithTheRestingOrdersInPlace()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("symbolDetailsMenuItem").PerformClick();
			PriceGridForm2 book = session.Child<PriceGridForm2>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(book, "FormMBO");
			TestSession.MouseOnRow(grid, 3, "OnMouseClick", MouseButtons.Left); // on the empty book
			TestSession.Find<TextBox>(book, "status2").Text = "KEL";
			Assert.True(TestSession.Pump(() => Convert.ToString(grid[10, 4]) != string.Empty && Convert.ToString(grid[11, 1]) != string.Empty));
			Order resting = session.Server.Market.Orders.Single(o => o.Symbol == "KEL");
			int row = RowOf(grid, 3, resting.Id);
			Assert.True(row > 0, "the resting buy order is in the book");
			Assert.Equal("VTF001", grid[row, 0]);
			Assert.Equal("50,000", grid[row, 1]);
			double total = Enumerable.Range(1, 10).Sum(r => double.Parse((string)grid[r, 1]));
			Assert.Equal(total.ToString("#,###,###"), grid[11, 1]);
			Assert.True(double.Parse((string)grid[1, 2]) >= double.Parse((string)grid[10, 2]), "best bid first");
			Assert.True(double.Parse((string)grid[1, 4]) <= double.Parse((string)grid[10, 4]), "best ask first");
			Assert.Equal("Order Book (Tick Size: 0.05)", book.Text);
		}
	}

	[Fact]
	public void TheBookByPriceFollowsItsCodeAndAnUnknownCodeIsRefused()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("symbolWindowMenuItem").PerformClick();
			TradeDetailForm book = session.Child<TradeDetailForm>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(book, "bhu");
			TextBox code = TestSession.Find<TextBox>(book, "bhv");
			code.Text = "PPL";
			Assert.True(TestSession.Pump(() => Convert.ToString(grid[11, 0]) != string.Empty));
			Assert.Equal("REG", TestSession.Find<TextBox>(book, "bhw").Text);
			Assert.Equal("10", grid[11, 5]);
			Assert.True(TestSession.Pump(() => TestSession.Find<Label>(book, "lblPrice1").Text == session.Server.Market.Quotes["PPL"].Last.ToString("#,##0.00")));
			// The day's limits to the cent: 36.80 + 2.76 and 118.40 - 8.88.
			Label upper = (Label)typeof(TradeDetailForm).GetField("upperLimitLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(book);
			Label lower = (Label)typeof(TradeDetailForm).GetField("lowerLimitLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(book);
			code.Text = "NBP";
			Assert.True(TestSession.Pump(() => upper.Text == "39.56"), upper.Text);
			code.Text = "OGDC";
			Assert.True(TestSession.Pump(() => lower.Text == "109.52"), lower.Text);
			code.Text = "PPLX";
			Assert.Equal(string.Empty, grid[1, 2]);
			Assert.Equal(string.Empty, grid[11, 0]);
			TestSession.Pump(() => false, 300);
			Assert.Equal(string.Empty, grid[1, 2]);
		}
	}

	[Fact]
	public void TheSettlementMonitorShowsARecordPerSymbolAndUnticksItsEntryWhenClosed()
	{
		using (TestSession session = new TestSession())
		{
			ToolStripMenuItem entry = (ToolStripMenuItem)session.MenuItem("settlementMonitorMenuItem");
			entry.PerformClick();
			RecordsForm monitor = session.Child<RecordsForm>();
			DataGridView grid = TestSession.Find<DataGridView>(monitor, "GridView");
			Assert.True(TestSession.Pump(() => grid.Rows.Count == session.Server.Market.Quotes.Count));
			Assert.True(entry.Checked);
			Quote quote = Trade(session, "LUCK", 1);
			DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "LUCK");
			Assert.True(TestSession.Pump(() => (string)row.Cells[2].Value == quote.Volume.ToString("#,0")));
			monitor.Close();
			Assert.False(entry.Checked);
		}
	}

	[Fact]
	public void TheSearchFiltersByNameAndHandsTheChosenSymbolToSymbolInformation()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("symbolInformationMenuItem").PerformClick();
			SearchForm search = session.Child<SearchForm>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(search, "grid");
			TestSession.Find<TextBox>(search, "txtSearch").Text = "PETROL";
			Assert.True(TestSession.Pump(() => grid.Rows.Count == 3));
			Assert.Equal("Pakistan Petroleum Ltd", grid[1, 0]);
			Assert.Equal("Mari Petroleum Co", grid[2, 0]);
			TestSession.DoubleClickRow(grid, 2);
			RecordForm record = session.Child<RecordForm>();
			Assert.True(TestSession.Pump(() => TestSession.Find<Label>(record, "isinLabel").Text == "PK0066701011"));
			Assert.Equal("MARI", TestSession.Find<Label>(record, "keyLabel").Text);
			Assert.Equal("Previous close 2210.50, open 2215.00", TestSession.Find<Label>(record, "detailLabel").Text);
		}
	}

	[Fact]
	public void PivotsAreWorkedOutFromTheDayHighLowAndCloseOfTheChosenSymbol()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("pivotsMenuItem").PerformClick();
			SearchForm search = session.Child<SearchForm>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(search, "grid");
			Assert.True(TestSession.Pump(() => RowOf(grid, 0, "Hub Power Co") > 0));
			Trade(session, "HUBC", 3);
			Quote quote = Trade(session, "HUBC", -4);
			TestSession.DoubleClickRow(grid, RowOf(grid, 0, "Hub Power Co"));
			PivotReportForm pivots = session.Child<PivotReportForm>();
			Assert.True(TestSession.Pump(() => pivots.Text == "Pivotpoints HUBC"));
			double pivot = Math.Round((quote.High + quote.Low + quote.Last) / 3, 4);
			Assert.Equal(pivot.ToString("#0.0000"), TestSession.Find<TextBox>(pivots, "tbPv").Text);
			Assert.Equal((2 * pivot - quote.Low).ToString("#0.0000"), TestSession.Find<TextBox>(pivots, "tbRes1").Text);
		}
	}
}
