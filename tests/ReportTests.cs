using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

// The report screens as MainForm joins them: trade log, trade reconciliation, message window, stock ledger, scrip-wise position.
public class ReportTests
{
	private static double Number(object value) => Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);

	// An order of the user, filled by one trade at the given price, as the order book would report it.
	private static void Fill(TestSession session, string client, string symbol, string side, long quantity, double orderPrice, double tradePrice)
	{
		MarketData market = session.Server.Market;
		Order order = new Order { Id = market.NewOrderId(), User = "TRADER1", Client = client, Symbol = symbol, Market = "REG", Side = side, Type = "LIMIT", Validity = "DAY", Status = "OPEN", Quantity = quantity, Price = orderPrice, Time = DateTime.Now };
		market.Orders.Add(order);
		session.Server.OnOrderChanged(order, null);
		Trade trade = new Trade { Id = market.NewTradeId(), OrderId = order.Id, User = "TRADER1", Client = client, Symbol = symbol, Market = "REG", Side = side, Quantity = quantity, Price = tradePrice, Time = DateTime.Now };
		market.Trades.Add(trade);
		market.ApplyTrade(trade);
		order.Filled = quantity;
		order.Status = "FILLED";
		session.Server.OnOrderChanged(order, trade);
	}

	[Fact]
	public void TheTradeLogShowsTheUsersTradesWithTheirGrandTotalAndASymbolFilterNarrowsIt()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("tradeLogMenuItem").PerformClick();
			TradelogForm log = session.Child<TradelogForm>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(log, "grid");
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "Grand Total") > 0));
			int total = TestSession.Row(grid, "Symbol", "Grand Total");
			Assert.Equal(3, total - 1);
			Assert.Equal(3000.0, Number(grid[total, "BuyQty"]));
			Assert.Equal(1000 * 118.60 + 2000 * 82.80, Number(grid[total, "BuyRate"]), 2);
			Assert.Equal(1500.0, Number(grid[total, "SellQty"]));
			Assert.Equal("V001001005", grid[TestSession.Row(grid, "Symbol", "HUBC"), "OrderNo"]);
			TestSession.ClickCaption(grid, "Client");
			Assert.Equal("Net Qty: 1500", grid[TestSession.Row(grid, "Symbol", "Grand Total"), "Firm"]);
			TestSession.ClickCaption(grid, "Broker");
			int group = TestSession.Row(grid, "Symbol", "Group Total : TRADER1");
			Assert.Equal(Math.Round((1000 * 118.60 + 2000 * 82.80) / 3000, 2), Number(grid[group, "BuyRate"]));
			Assert.Equal(122.15, Number(grid[group, "SellRate"]));

			TestSession.Find<TextBox>(log, "txtUserID").Text = "TRG";
			TestSession.Find<Button>(log, "btnShow").PerformClick();
			Assert.True(TestSession.Pump(() => grid.Rows.Count == 3));
			Assert.Equal("TRG", grid[1, "Symbol"]);
			Assert.Equal(2000.0, Number(grid[2, "BuyQty"]));
			Assert.Equal("Total:1", TestSession.Find<Label>(log, "lblRecords").Text);
		}
	}

	[Fact]
	public void ATradeFilledWhileTheTradeLogIsOpenJoinsIt()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("tradeLogMenuItem").PerformClick();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<TradelogForm>(), "grid");
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "Grand Total") > 0));
			Fill(session, "C10021", "PPL", "BUY", 2000, 91.50, 91.45);
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "PPL") > 0));
			Assert.Equal("VTF001", grid[TestSession.Row(grid, "Symbol", "PPL"), "Firm"]);
			int total = TestSession.Row(grid, "Symbol", "Grand Total");
			Assert.True(TestSession.Row(grid, "Symbol", "PPL") < total);
			Assert.Equal(3000.0 + 2000.0, Number(grid[total, "BuyQty"]));
		}
	}

	[Fact]
	public void TheTradeLogExportWritesItsRowsToTheChosenCsvFile()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("tradeLogMenuItem").PerformClick();
			TradelogForm log = session.Child<TradelogForm>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(log, "grid");
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "Grand Total") > 0));
			string file = Path.Combine(Path.GetTempPath(), "ReportTests-" + Guid.NewGuid().ToString("N") + ".csv");
			Timer answer = new Timer { Interval = 200 };
			answer.Tick += (sender, e) =>
			{
				foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != session.Form && !(f is TradelogForm) && f.Visible).ToList())
				{
					Control save = All(dialog).FirstOrDefault(c => c is Button && c.Text.Replace("&", string.Empty) == "Save");
					if (save != null)
					{
						All(dialog).OfType<ComboBox>().First(c => c.Text.EndsWith("_Report.csv")).Text = file;
						((Button)save).PerformClick();
					}
					else
					{
						dialog.Close();
					}
				}
			};
			answer.Start();
			TestSession.Find<Button>(log, "buttonExportCsv").PerformClick();
			answer.Stop();
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);
			Assert.StartsWith("Trade Log From Date", lines[0]);
			Assert.Equal(4, lines.Length);
			Assert.Contains(lines, l => l.Contains("\"TRG\"") && l.Contains("\"165600\""));
			Assert.Contains(lines, l => l.Contains("\"HUBC\"") && l.Contains("\"Sell\""));
		}
	}

	private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
	{
		foreach (Control child in parent.Controls)
		{
			yield return child;
			foreach (Control inner in All(child))
			{
				yield return inner;
			}
		}
	}

	[Fact]
	public void TheReconciliationComparesTheTerminalsFillsWithTheExchangesTradesPerSymbol()
	{
		using (TestSession session = new TestSession())
		{
			Fill(session, "C10022", "MCB", "BUY", 500, 166.00, 165.90);
			session.MenuItem("tradeReconciliationMenuItem").PerformClick();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<TradeLogForm>(), "grid");
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "MCB") > 0));
			int mcb = TestSession.Row(grid, "Symbol", "MCB"), hubc = TestSession.Row(grid, "Symbol", "HUBC"), total = grid.Rows.Count - 1;
			Assert.Equal("C10022", grid[mcb, "Script"]);
			Assert.Equal(0.0, Number(grid[mcb, "QtyDiff"]));
			Assert.Equal((165.90 - 166.00) * 500, Number(grid[mcb, "PnL"]), 2);
			Assert.Equal(-1500.0, Number(grid[hubc, "QtyDiff"]));
			Assert.Equal("Total", grid[total, "Script"]);
			Assert.Equal(500.0 - 5000.0, Number(grid[total, "QtyDiff"]));
		}
	}

	[Fact]
	public void TheMessageWindowShowsTheOrderAndItsExecutionAsTheyHappenAndThePositionAfterIt()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("messageWindowMenuItem").PerformClick();
			MessageLogForm window = session.Child<MessageLogForm>();
			Assert.True(session.MenuItem("messageOptionsMenu").Visible);
			Fill(session, "TRADER1", "OGDC", "SELL", 1500, 118.50, 118.55);
			Assert.True(TestSession.Pump(() => window.summaryGrid.Rows.Count > 0 && window.messageGrid.Rows.Count >= 3));
			string[] messages = Enumerable.Range(0, window.messageGrid.Rows.Count).Select(r => Convert.ToString(window.messageGrid[r, 1])).ToArray();
			Assert.Contains(messages, m => m.Contains("order " + session.Server.Market.Orders.Last().Id + " accepted: price 118.50, OGDC, qty 1500, client TRADER1"));
			Assert.Contains(messages, m => m.Contains("executed at 118.55 for OGDC, qty 1500 (1500) client TRADER1"));
			Assert.Contains(messages, m => m.Contains("OGDC") && m.Contains("4500 adet"));
			TestSession.MouseOnRow(window.messageGrid, Array.FindIndex(messages, m => m.Contains(" accepted: ")), "OnMouseUp", MouseButtons.Right);
			Assert.Equal("1500", TestSession.Find<TextBox>(session.Form.OrderTicket, "quantityTextBox").Text);
			Assert.Equal("118.50", TestSession.Find<TextBox>(session.Form.OrderTicket, "priceTextBox").Text);
			int position = Enumerable.Range(0, window.summaryGrid.Rows.Count).First(r => !window.summaryGrid.Rows[r].IsNode);
			Assert.Equal("OGDC", window.summaryGrid[position, 1]);
			Assert.Equal("Toplam 4500 , 6 Açık Pozisyon bulunmaktadır.", window.summaryGrid[position, 5]);
			window.Close();
			Assert.False(session.MenuItem("messageOptionsMenu").Visible);
		}
	}

	[Fact]
	public void TheMessageWindowKeepsTheDaysSavedMessagesWhenStartedAgainAndCtrlCWithNoMessageDoesNothing()
	{
		string file = DateTime.Now.ToString("yyyy-MM-dd") + "-MessageLog.txt";
		System.Reflection.FieldInfo saved = typeof(MessageLogForm).GetField("MessageFileHandler", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
		((TextWriter)saved.GetValue(null))?.Dispose();
		saved.SetValue(null, null); // as at a new start of the program
		File.AppendAllText(file, "saved before the start" + Environment.NewLine);
		using (TestSession session = new TestSession())
		{
			session.MenuItem("messageWindowMenuItem").PerformClick();
			MessageLogForm window = session.Child<MessageLogForm>();
			using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
			{
				Assert.Contains("saved before the start", reader.ReadToEnd());
			}
			session.MenuItem("clearMessagesMenuItem").PerformClick();
			TestSession.Raise(window.messageGrid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
		}
	}

	[Fact]
	public void TheStockLedgerShowsTheAccountsTradesForTheDatesAndABranchThatHasNoneLeavesNoRows()
	{
		using (TestSession session = new TestSession())
		{
			Fill(session, "C10021", "PPL", "BUY", 2000, 91.50, 91.45);
			session.MenuItem("stockLedgerMenuItem").PerformClick();
			StockLedgerForm ledger = session.Child<StockLedgerForm>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(ledger, "grid");
			Assert.True(TestSession.Pump(() => grid.Rows.Count == 6));
			TestSession.Find<TextBox>(ledger, "txtSymbol").Text = "C10021";
			Show(ledger, grid);
			Assert.Equal(3, grid.Rows.Count);
			Assert.Equal("PPL", grid[1, "Symbol"]);
			Assert.Equal("V001" + session.Server.Market.Orders.Last().Id.PadLeft(6, '0'), grid[1, "OrderId"]);
			Assert.Equal(string.Format("Total Buy {0:N2} / Sell {1:N2}", 2000 * 91.45, 0.0), grid[2, "Summary"]);

			TestSession.Find<DateTimePicker>(ledger, "_FromDate").Value = DateTime.Today.AddDays(1);
			TestSession.Find<DateTimePicker>(ledger, "_ToDate").Value = DateTime.Today.AddDays(2);
			Show(ledger, grid);
			Assert.Equal(2, grid.Rows.Count);

			TestSession.Find<DateTimePicker>(ledger, "_FromDate").Value = DateTime.Today;
			TestSession.Find<DateTimePicker>(ledger, "_ToDate").Value = DateTime.Today;
			TestSession.Find<TextBox>(ledger, "txtBranch").Text = "002";
			Show(ledger, grid);
			Assert.Equal(2, grid.Rows.Count);
			Assert.Equal("0", TestSession.Find<Label>(ledger, "lblRecords").Text);
		}
	}

	// Shows the ledger's query again and waits for the reply to fill the grid.
	private static void Show(StockLedgerForm ledger, C1FlexGrid grid)
	{
		grid.Rows.Count = 1;
		TestSession.Find<Button>(ledger, "btnShow").PerformClick();
		Assert.True(TestSession.Pump(() => grid.Rows.Count > 1));
	}

	[Fact]
	public void TheScripWisePositionFillsBothGridsForAScriptAndRefusesAnUnknownOne()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("scripWisePositionMenuItem").PerformClick();
			CostEstimateForm viewer = session.Child<CostEstimateForm>();
			C1FlexGrid chain = TestSession.Find<C1FlexGrid>(viewer, "chainGrid"), summary = TestSession.Find<C1FlexGrid>(viewer, "summaryGrid");
			TestSession.Find<TextBox>(viewer, "txtSymbol").Text = "ogdc";
			TestSession.Find<Button>(viewer, "btnShow").PerformClick();
			Assert.True(TestSession.Pump(() => chain.Rows.Count == 5 && summary.Rows.Count == 4));
			Assert.Equal("OGDC", chain[3, 0]);
			Assert.Equal(6000.0, Number(chain[3, "BQty"]));
			Assert.Equal(Math.Round((5000 * 112.40 + 1000 * 118.60) / 6000, 2), Number(chain[3, "BRate"]));
			Assert.Equal("TOTAL", chain[4, 0]);
			Assert.Equal(6000.0, Number(summary[2, "HoldQty"]));
			Assert.Equal(5000.0, Number(summary[2, "Balance"]));
			Assert.Equal("Oil & Gas Development Co", TestSession.Find<Label>(viewer, "statusLabel").Text);
			TestSession.DoubleClickRow(chain, 1);
			Assert.DoesNotContain(session.Form.MdiChildren, f => f is OrderTicketForm && f.Visible);

			TestSession.Find<TextBox>(viewer, "txtSymbol").Text = "NOSUCH";
			TestSession.Find<Button>(viewer, "btnShow").PerformClick();
			TestSession.Pump(() => false, 500);
			Assert.Equal("Invalid Script", TestSession.Find<Label>(viewer, "statusLabel").Text);
			Assert.Equal(3, chain.Rows.Count);
			Assert.Equal(2, summary.Rows.Count);
		}
	}
}
