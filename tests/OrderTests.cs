using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

// The Orders area as the user drives it: the Order menu's ticket, the outstanding-order screens, modify, cancel, fills and positions.
public class OrderTests
{
	// F6, then F4 on the PPL row: the ticket opens on PPL; Send with the given quantity and price.
	private static OrderTicketForm SendOrder(TestSession session, string menuItem, string quantity, string price)
	{
		session.MenuItem("outstandingOrdersMenuItem").PerformClick();
		C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "ordersGrid");
		Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "PPL") > 0), "the outstanding orders are listed");
		grid.Row = TestSession.Row(grid, "Symbol", "PPL");
		session.MenuItem(menuItem).PerformClick();
		OrderTicketForm ticket = session.Child<OrderTicketForm>();
		Assert.Equal("PPL", ticket.Symbol);
		TestSession.Find<TextBox>(ticket, "quantityTextBox").Text = quantity;
		TestSession.Find<TextBox>(ticket, "priceTextBox").Text = price;
		TestSession.Find<Button>(ticket, "sendButton").PerformClick();
		return ticket;
	}

	private static Order OrderOf(TestSession session, string symbol, long quantity) => session.Server.Market.Orders.LastOrDefault(o => o.Symbol == symbol && o.Quantity == quantity);

	[Fact]
	public void ABuySentFromTheTicketShowsInTheThreeOutstandingScreens()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("openPositionsMenuItem").PerformClick();
			C1FlexGrid acik = TestSession.Find<C1FlexGrid>(session.Child<OutstandingOrdersForm>(), "grid");
			session.Form.ShowOrderList(true);
			C1FlexGrid list = TestSession.Find<C1FlexGrid>(session.Child<OutstandingOrdersForm2>(), "grid");
			SendOrder(session, "buyMenuItem", "700", "90.10");
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "ordersGrid");
			Assert.True(TestSession.Pump(() => OrderOf(session, "PPL", 700) != null));
			string clOrdId = session.Server.ClOrdId(OrderOf(session, "PPL", 700));
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "OrderId", clOrdId) > 0 && TestSession.Row(acik, "Emir_No", clOrdId) > 0 && TestSession.Row(list, "OrderId", clOrdId) > 0));
			int row = TestSession.Row(grid, "OrderId", clOrdId);
			Assert.Equal("BUY", grid[row, "OrderType"]);
			Assert.Equal("700", Convert.ToString(grid[row, "TradeQty"]));
			Assert.Equal(90.1, Convert.ToDouble(grid[row, "TradeRt"]));
			Assert.Equal("700", Convert.ToString(acik[TestSession.Row(acik, "Emir_No", clOrdId), "AskQty"]));
			Assert.Equal("NEW", acik[TestSession.Row(acik, "Emir_No", clOrdId), "Type"]);
			Assert.Equal("PPL", list[TestSession.Row(list, "OrderId", clOrdId), "SYMBOL"]);
			Assert.True(MainForm.OwnOrders.ContainsKey(OrderOf(session, "PPL", 700).Id));
		}
	}

	[Fact]
	public void AnEmptyQuantityIsRefusedInTheTicketAndNothingIsSent()
	{
		using (TestSession session = new TestSession())
		{
			int orders = session.Server.Market.Orders.Count;
			OrderTicketForm ticket = SendOrder(session, "sellMenuItem", string.Empty, "95.00");
			Assert.Equal("Enter the quantity", TestSession.Find<Label>(ticket, "statusLabel").Text);
			TestSession.Pump(() => false, 300);
			Assert.Equal(orders, session.Server.Market.Orders.Count);
		}
	}

	[Fact]
	public void ModifyOnTheSelectedOrderChangesItsQuantityAndPriceAndReplacesItsRow()
	{
		using (TestSession session = new TestSession())
		{
			SendOrder(session, "buyMenuItem", "600", "90.20").Close();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "ordersGrid");
			Assert.True(TestSession.Pump(() => OrderOf(session, "PPL", 600) != null && TestSession.Row(grid, "OrderId", session.Server.ClOrdId(OrderOf(session, "PPL", 600))) > 0));
			Order order = OrderOf(session, "PPL", 600);
			string before = session.Server.ClOrdId(order);
			Assert.True(TestSession.Pump(() => session.Form.ActiveMdiChild is OutstandingTradesForm));
			grid.Row = TestSession.Row(grid, "OrderId", before);
			session.MenuItem("modifyMenuItem").PerformClick();
			OrderTicketForm ticket = session.Child<OrderTicketForm>();
			Assert.Equal("600", TestSession.Find<TextBox>(ticket, "quantityTextBox").Text);
			TestSession.Find<TextBox>(ticket, "quantityTextBox").Text = "800";
			TestSession.Find<TextBox>(ticket, "priceTextBox").Text = "89.90";
			TestSession.Find<Button>(ticket, "sendButton").PerformClick();
			Assert.True(TestSession.Pump(() => order.Quantity == 800 && TestSession.Row(grid, "OrderId", session.Server.ClOrdId(order)) > 0 && TestSession.Row(grid, "OrderId", before) == 0));
			Assert.Equal(89.9, order.Price);
			Assert.Equal("800", Convert.ToString(grid[TestSession.Row(grid, "OrderId", session.Server.ClOrdId(order)), "TradeQty"]));
		}
	}

	[Fact]
	public void MarginAndForwardBuysAreBuysInTheOutstandingOrdersAndTheirFillsJoinTheTradeLog()
	{
		using (TestSession session = new TestSession())
		{
			SendOrder(session, "marginBuyMenuItem", "500", "80.00").Close();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "ordersGrid");
			Assert.True(TestSession.Pump(() => OrderOf(session, "PPL", 500) != null && TestSession.Row(grid, "OrderId", session.Server.ClOrdId(OrderOf(session, "PPL", 500))) > 0));
			int row = TestSession.Row(grid, "OrderId", session.Server.ClOrdId(OrderOf(session, "PPL", 500)));
			Assert.Equal("CBUY", grid[row, "OrderType"]);
			Assert.Equal("500", Convert.ToString(grid[row, "TradeQty"]));
			SendOrder(session, "forwardBuyMenuItem", "300", "99.00").Close();
			Assert.True(TestSession.Pump(() => OrderOf(session, "PPL", 300)?.Status == "FILLED"));
			session.MenuItem("tradeLogMenuItem").PerformClick();
			C1FlexGrid log = TestSession.Find<C1FlexGrid>(session.Child<TradelogForm>(), "grid");
			Assert.True(TestSession.Pump(() => Enumerable.Range(1, log.Rows.Count - 1).Any(r => Convert.ToString(log[r, "Symbol"]) == "PPL" && Convert.ToString(log[r, "BuyQty"]) == "300")));
		}
	}

	[Fact]
	public void AnOpenPositionOpensInTheTicketWithItsFirmAndItsModificationIsReportedAsModified()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("openPositionsMenuItem").PerformClick();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<OutstandingOrdersForm>(), "grid");
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "SEMBOL", "MCB") > 0 && MainForm.OwnOrders.Count > 0));
			TestSession.DoubleClickRow(grid, TestSession.Row(grid, "SEMBOL", "MCB"));
			OrderTicketForm ticket = session.Child<OrderTicketForm>();
			Assert.Equal("VTF001", TestSession.Find<TextBox>(ticket, "firmTextBox").Text);
			TestSession.Find<TextBox>(ticket, "quantityTextBox").Text = "900";
			TestSession.Find<Button>(ticket, "sendButton").PerformClick();
			Order order = session.Server.Market.Orders.First(o => o.Symbol == "MCB");
			MessageLogForm window = session.Form.Screen<MessageLogForm>();
			Assert.True(TestSession.Pump(() => Enumerable.Range(0, window.messageGrid.Rows.Count).Any(r => Convert.ToString(window.messageGrid[r, 1]) == "Order " + order.Id + " modified: price 167.00, MCB, qty 900, client TRADER1")));
			Assert.Equal("MODIFIED", order.Status);
		}
	}

	[Fact]
	public void CancelOnTheSelectedOrderRemovesItFromTheOutstandingOrders()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("outstandingOrdersMenuItem").PerformClick();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "ordersGrid");
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "MCB") > 0 && MainForm.OwnOrders.Count > 0 && session.Form.ActiveMdiChild is OutstandingTradesForm));
			Order order = session.Server.Market.Orders.First(o => o.Symbol == "MCB");
			grid.Row = TestSession.Row(grid, "Symbol", "MCB");
			session.MenuItem("cancelMenuItem").PerformClick();
			OrderTicketForm ticket = session.Child<OrderTicketForm>();
			TestSession.Find<Button>(ticket, "sendButton").PerformClick();
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "MCB") == 0));
			Assert.Equal("CANCELLED", order.Status);
			Assert.False(MainForm.OwnOrders.ContainsKey(order.Id));
		}
	}

	[Fact]
	public void TickedRowsAreCancelledThroughTheirEncryptedCancelRequest()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("outstandingOrdersMenuItem").PerformClick();
			OutstandingTradesForm form = session.Child<OutstandingTradesForm>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(form, "ordersGrid");
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "KEL") > 0));
			grid[TestSession.Row(grid, "Symbol", "KEL"), "Select"] = true;
			TestSession.Find<Button>(form, "btnCancel").PerformClick();
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "Symbol", "KEL") == 0));
			Assert.Equal("CANCELLED", session.Server.Market.Orders.First(o => o.Symbol == "KEL").Status);
			Assert.True(TestSession.Row(grid, "Symbol", "PPL") > 0);
		}
	}

	[Fact]
	public void OpenPositionsSortedBySymbolTakeANewOrderAndClearEveryTickedOrderAndItsRow()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("openPositionsMenuItem").PerformClick();
			OutstandingOrdersForm form = session.Child<OutstandingOrdersForm>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(form, "grid");
			Assert.True(TestSession.Pump(() => TestSession.Row(grid, "SEMBOL", "MCB") > 0 && TestSession.Row(grid, "SEMBOL", "PPL") > 0));
			TestSession.ClickCaption(grid, "SEMBOL");
			Assert.True(TestSession.Row(grid, "SEMBOL", "-> MCB <-") > 0);
			SendOrder(session, "buyMenuItem", "700", "90.10").Close();
			Assert.True(TestSession.Pump(() => OrderOf(session, "PPL", 700) != null && TestSession.Row(grid, "Emir_No", session.Server.ClOrdId(OrderOf(session, "PPL", 700))) > 0));
			TestSession.Find<CheckBox>(form, "Catcher").Checked = true;
			TestSession.Find<Button>(form, "btnClear").PerformClick();
			Assert.True(TestSession.Pump(() => session.Server.Market.Orders.Where(o => o.User == "TRADER1").All(o => o.Status == "CANCELLED" || o.Status == "FILLED")));
			Assert.True(TestSession.Pump(() => Enumerable.Range(1, grid.Rows.Count - 1).All(r => grid[r, "Emir_No"] == null)));
		}
	}

	[Fact]
	public void ABuyAtTheAskFillsRecordsTheTradeAndMovesThePosition()
	{
		using (TestSession session = new TestSession())
		{
			Quote quote = session.Server.Market.Quotes["PPL"];
			OrderTicketForm ticket = SendOrder(session, "buyMenuItem", "500", quote.Ask.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
			Assert.True(TestSession.Pump(() => TestSession.Find<Label>(ticket, "statusLabel").Text.Contains("filled")));
			Order order = OrderOf(session, "PPL", 500);
			Assert.Equal("FILLED", order.Status);
			Trade trade = session.Server.Market.Trades.Single(t => t.OrderId == order.Id);
			Assert.Equal(500, trade.Quantity);
			Assert.Equal(500, session.Server.Market.Positions.Single(p => p.User == "TRADER1" && p.Symbol == "PPL").Quantity);
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "ordersGrid");
			Assert.Equal(0, TestSession.Row(grid, "OrderId", session.Server.ClOrdId(order)));
		}
	}

	[Fact]
	public void PositionExposureListsTheUsersHoldingsAndValuesATicker()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("positionExposureMenuItem").PerformClick();
			LookupForm form = session.Child<LookupForm>();
			C1FlexGrid grid = TestSession.Find<C1FlexGrid>(form, "grdPositions");
			Assert.True(TestSession.Pump(() => grid.Rows.Count == 7));
			Assert.Equal(new[] { "OGDC", "HBL", "LUCK", "ENGRO", "TRG", "HUBC" }, Enumerable.Range(1, 6).Select(r => grid[r, "Ticker"]));
			Assert.Equal("6000", grid[1, "QTY"]);
			TestSession.Find<TextBox>(form, "txtTicker").Text = "ogdc";
			TestSession.Find<Button>(form, "btnGetPositionValue").PerformClick();
			double value = Math.Round(6000 * session.Server.Market.Quotes["OGDC"].Last, 2);
			Assert.True(TestSession.Pump(() => TestSession.Find<TextBox>(form, "txtPositionValue").Text == value.ToString("N8")));
			Assert.Equal(new object[] { "Add To Account", "Place Order", "Select Market REG" }, TestSession.Find<ComboBox>(form, "cmbTerminal").Items.Cast<object>());
		}
	}

	[Fact]
	public void PlaceOrderKeepsItsRuleAndSellsTheValueFromTheHolding()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("positionExposureMenuItem").PerformClick();
			LookupForm form = session.Child<LookupForm>();
			TestSession.Find<TextBox>(form, "txtTicker").Text = "HBL";
			TestSession.Find<Button>(form, "btnGetPositionValue").PerformClick();
			ComboBox terminal = TestSession.Find<ComboBox>(form, "cmbTerminal");
			Assert.True(TestSession.Pump(() => terminal.Items.Count == 3));
			terminal.SelectedIndex = 1;
			int orders = session.Server.Market.Orders.Count;
			foreach (string refused in new[] { string.Empty, "999", "9999999" })
			{
				TestSession.Find<TextBox>(form, "txtTxtQty").Text = refused;
				TestSession.Find<Button>(form, "btnPlaceOrder").PerformClick();
				Assert.Equal("INVALID QTY", TestSession.Find<Label>(form, "lblStatus").Text);
			}
			TestSession.Pump(() => false, 300);
			Assert.Equal(orders, session.Server.Market.Orders.Count);
			Quote quote = session.Server.Market.Quotes["HBL"];
			double bid = quote.Bid;
			TestSession.Find<TextBox>(form, "txtTxtQty").Text = "52000";
			TestSession.Find<Button>(form, "btnPlaceOrder").PerformClick();
			Assert.True(TestSession.Pump(() => session.Server.Market.Positions.Single(p => p.User == "TRADER1" && p.Symbol == "HBL").Quantity == 2500 - (long)Math.Floor(52000 / bid)));
		}
	}
}
