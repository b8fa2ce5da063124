using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

// The Orders area as the user drives it: the Order menu's ticket, the outstanding-order screens, modify, cancel, fills and positions.
public class OrderTests
{
	private static T Control<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

	private static int RowOf(C1FlexGrid grid, string column, string value) => Enumerable.Range(1, Math.Max(0, grid.Rows.Count - 1)).FirstOrDefault(r => Convert.ToString(grid[r, column]) == value);

	// F6, then F4 on the PPL row: the ticket opens on PPL; Send with the given quantity and price.
	private static OrderTicketForm SendOrder(TestSession session, string menuItem, string quantity, string price)
	{
		session.MenuItem("operationsMenuItem9").PerformClick();
		C1FlexGrid grid = Control<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "flexGrid1");
		Assert.True(TestSession.Pump(() => RowOf(grid, "Symbol", "PPL") > 0), "the outstanding orders are listed");
		grid.Row = RowOf(grid, "Symbol", "PPL");
		session.MenuItem(menuItem).PerformClick();
		OrderTicketForm ticket = session.Child<OrderTicketForm>();
		Assert.Equal("PPL", ticket.Symbol);
		Control<TextBox>(ticket, "quantityTextBox").Text = quantity;
		Control<TextBox>(ticket, "priceTextBox").Text = price;
		Control<Button>(ticket, "sendButton").PerformClick();
		return ticket;
	}

	private static Order OrderOf(TestSession session, string symbol, long quantity) => session.Server.Market.Orders.LastOrDefault(o => o.Symbol == symbol && o.Quantity == quantity);

	[Fact]
	public void ABuySentFromTheTicketShowsInTheThreeOutstandingScreens()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("operationsMenuItem18").PerformClick();
			C1FlexGrid acik = Control<C1FlexGrid>(session.Child<OutstandingOrdersForm>(), "G");
			session.Form.avl(true);
			C1FlexGrid list = Control<C1FlexGrid>(session.Child<OutstandingOrdersForm2>(), "grid");
			SendOrder(session, "orderMenuItem1", "700", "90.10");
			C1FlexGrid grid = Control<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "flexGrid1");
			Assert.True(TestSession.Pump(() => OrderOf(session, "PPL", 700) != null));
			string clOrdId = session.Server.ClOrdId(OrderOf(session, "PPL", 700));
			Assert.True(TestSession.Pump(() => RowOf(grid, "OrderId", clOrdId) > 0 && RowOf(acik, "Emir_No", clOrdId) > 0 && RowOf(list, "OrderId", clOrdId) > 0));
			int row = RowOf(grid, "OrderId", clOrdId);
			Assert.Equal("BUY", grid[row, "OrderType"]);
			Assert.Equal("700", Convert.ToString(grid[row, "TradeQty"]));
			Assert.Equal(90.1, Convert.ToDouble(grid[row, "TradeRt"]));
			Assert.Equal("700", Convert.ToString(acik[RowOf(acik, "Emir_No", clOrdId), "AskQty"]));
			Assert.Equal("NEW", acik[RowOf(acik, "Emir_No", clOrdId), "Type"]);
			Assert.Equal("PPL", list[RowOf(list, "OrderId", clOrdId), "SYMBOL"]);
			Assert.True(MainForm.OwnOrders.ContainsKey(OrderOf(session, "PPL", 700).Id));
		}
	}

	[Fact]
	public void AnEmptyQuantityIsRefusedInTheTicketAndNothingIsSent()
	{
		using (TestSession session = new TestSession())
		{
			int orders = session.Server.Market.Orders.Count;
			OrderTicketForm ticket = SendOrder(session, "orderMenuItem2", string.Empty, "95.00");
			Assert.Equal("Enter the quantity", Control<Label>(ticket, "statusLabel").Text);
			TestSession.Pump(() => false, 300);
			Assert.Equal(orders, session.Server.Market.Orders.Count);
		}
	}

	[Fact]
	public void ModifyOnTheSelectedOrderChangesItsQuantityAndPriceAndReplacesItsRow()
	{
		using (TestSession session = new TestSession())
		{
			SendOrder(session, "orderMenuItem1", "600", "90.20").Close();
			C1FlexGrid grid = Control<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "flexGrid1");
			Assert.True(TestSession.Pump(() => OrderOf(session, "PPL", 600) != null && RowOf(grid, "OrderId", session.Server.ClOrdId(OrderOf(session, "PPL", 600))) > 0));
			Order order = OrderOf(session, "PPL", 600);
			string before = session.Server.ClOrdId(order);
			Assert.True(TestSession.Pump(() => session.Form.ActiveMdiChild is OutstandingTradesForm));
			grid.Row = RowOf(grid, "OrderId", before);
			session.MenuItem("orderMenuItem6").PerformClick();
			OrderTicketForm ticket = session.Child<OrderTicketForm>();
			Assert.Equal("600", Control<TextBox>(ticket, "quantityTextBox").Text);
			Control<TextBox>(ticket, "quantityTextBox").Text = "800";
			Control<TextBox>(ticket, "priceTextBox").Text = "89.90";
			Control<Button>(ticket, "sendButton").PerformClick();
			Assert.True(TestSession.Pump(() => order.Quantity == 800 && RowOf(grid, "OrderId", session.Server.ClOrdId(order)) > 0 && RowOf(grid, "OrderId", before) == 0));
			Assert.Equal(89.9, order.Price);
			Assert.Equal("800", Convert.ToString(grid[RowOf(grid, "OrderId", session.Server.ClOrdId(order)), "TradeQty"]));
		}
	}

	[Fact]
	public void CancelOnTheSelectedOrderRemovesItFromTheOutstandingOrders()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("operationsMenuItem9").PerformClick();
			C1FlexGrid grid = Control<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "flexGrid1");
			Assert.True(TestSession.Pump(() => RowOf(grid, "Symbol", "MCB") > 0 && MainForm.OwnOrders.Count > 0 && session.Form.ActiveMdiChild is OutstandingTradesForm));
			Order order = session.Server.Market.Orders.First(o => o.Symbol == "MCB");
			grid.Row = RowOf(grid, "Symbol", "MCB");
			session.MenuItem("orderMenuItem7").PerformClick();
			OrderTicketForm ticket = session.Child<OrderTicketForm>();
			Control<Button>(ticket, "sendButton").PerformClick();
			Assert.True(TestSession.Pump(() => RowOf(grid, "Symbol", "MCB") == 0));
			Assert.Equal("CANCELLED", order.Status);
			Assert.False(MainForm.OwnOrders.ContainsKey(order.Id));
		}
	}

	[Fact]
	public void TickedRowsAreCancelledThroughTheirEncryptedCancelRequest()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("operationsMenuItem9").PerformClick();
			OutstandingTradesForm form = session.Child<OutstandingTradesForm>();
			C1FlexGrid grid = Control<C1FlexGrid>(form, "flexGrid1");
			Assert.True(TestSession.Pump(() => RowOf(grid, "Symbol", "KEL") > 0));
			grid[RowOf(grid, "Symbol", "KEL"), "Select"] = true;
			Control<Button>(form, "btnsaveformat").PerformClick();
			Assert.True(TestSession.Pump(() => RowOf(grid, "Symbol", "KEL") == 0));
			Assert.Equal("CANCELLED", session.Server.Market.Orders.First(o => o.Symbol == "KEL").Status);
			Assert.True(RowOf(grid, "Symbol", "PPL") > 0);
		}
	}

	[Fact]
	public void ABuyAtTheAskFillsRecordsTheTradeAndMovesThePosition()
	{
		using (TestSession session = new TestSession())
		{
			Quote quote = session.Server.Market.Quotes["PPL"];
			OrderTicketForm ticket = SendOrder(session, "orderMenuItem1", "500", quote.Ask.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
			Assert.True(TestSession.Pump(() => Control<Label>(ticket, "statusLabel").Text.Contains("filled")));
			Order order = OrderOf(session, "PPL", 500);
			Assert.Equal("FILLED", order.Status);
			Trade trade = session.Server.Market.Trades.Single(t => t.OrderId == order.Id);
			Assert.Equal(500, trade.Quantity);
			Assert.Equal(500, session.Server.Market.Positions.Single(p => p.User == "TRADER1" && p.Symbol == "PPL").Quantity);
			C1FlexGrid grid = Control<C1FlexGrid>(session.Child<OutstandingTradesForm>(), "flexGrid1");
			Assert.Equal(0, RowOf(grid, "OrderId", session.Server.ClOrdId(order)));
		}
	}

	[Fact]
	public void ARestingSellFillsWhenTheQuoteMovesThroughIt()
	{
		using (TestSession session = new TestSession())
		{
			Order order = session.Server.Market.Orders.First(o => o.Symbol == "MCB" && o.Side == "SELL");
			Quote quote = session.Server.Market.Quotes["MCB"];
			session.Server.Market.AddTick(quote, order.Price + 0.5, 100);
			session.Server.OnQuoteChanged(quote);
			Assert.Equal("FILLED", order.Status);
			Assert.Equal(order.Price, session.Server.Market.Trades.Single(t => t.OrderId == order.Id).Price);
		}
	}

	[Fact]
	public void PositionExposureListsTheUsersHoldingsAndValuesATicker()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("operationsMenuItem14").PerformClick();
			LookupForm form = session.Child<LookupForm>();
			C1FlexGrid grid = Control<C1FlexGrid>(form, "grdPositions");
			Assert.True(TestSession.Pump(() => grid.Rows.Count == 7));
			Assert.Equal(new[] { "OGDC", "HBL", "LUCK", "ENGRO", "TRG", "HUBC" }, Enumerable.Range(1, 6).Select(r => grid[r, "Ticker"]));
			Assert.Equal("6000", grid[1, "QTY"]);
			Control<TextBox>(form, "txtTicker").Text = "ogdc";
			Control<Button>(form, "btnGetPositionValue").PerformClick();
			double value = Math.Round(6000 * session.Server.Market.Quotes["OGDC"].Last, 2);
			Assert.True(TestSession.Pump(() => Control<TextBox>(form, "txtPositionValue").Text == value.ToString("N8")));
			Assert.Equal(new object[] { "Add To Account", "Place Order", "Select Market REG" }, Control<ComboBox>(form, "cmbTerminal").Items.Cast<object>());
		}
	}

	[Fact]
	public void PlaceOrderKeepsItsRuleAndSellsTheValueFromTheHolding()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("operationsMenuItem14").PerformClick();
			LookupForm form = session.Child<LookupForm>();
			Control<TextBox>(form, "txtTicker").Text = "HBL";
			Control<Button>(form, "btnGetPositionValue").PerformClick();
			ComboBox terminal = Control<ComboBox>(form, "cmbTerminal");
			Assert.True(TestSession.Pump(() => terminal.Items.Count == 3));
			terminal.SelectedIndex = 1;
			int orders = session.Server.Market.Orders.Count;
			foreach (string refused in new[] { string.Empty, "999", "9999999" })
			{
				Control<TextBox>(form, "txtTxtQty").Text = refused;
				Control<Button>(form, "btnPlaceOrder").PerformClick();
				Assert.Equal("INVALID QTY", Control<Label>(form, "lblStatus").Text);
			}
			TestSession.Pump(() => false, 300);
			Assert.Equal(orders, session.Server.Market.Orders.Count);
			Quote quote = session.Server.Market.Quotes["HBL"];
			double bid = quote.Bid;
			Control<TextBox>(form, "txtTxtQty").Text = "52000";
			Control<Button>(form, "btnPlaceOrder").PerformClick();
			Assert.True(TestSession.Pump(() => session.Server.Market.Positions.Single(p => p.User == "TRADER1" && p.Symbol == "HBL").Quantity == 2500 - (long)Math.Floor(52000 / bid)));
		}
	}
}
