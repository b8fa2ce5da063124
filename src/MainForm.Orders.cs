using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

// MainForm's Orders area: the order window opened from the Order menu and toolbar, the outstanding-order and
// position screens, the user's own orders (OwnOrders, OwnOrderRows) and the server's order messages (see
// stubs/server/OrderRequests.cs for their formats).
public sealed partial class MainForm
{
	// The login whose own orders were asked for.
	private string ownOrdersLogin;

	// OutstandingOrdersForm2, whose filter (SetFilter) the trade log sets.
	public OutstandingOrdersForm2 OrderList => Screen<OutstandingOrdersForm2>();

	public static bool Buys(string side) => side != "SELL" && side != "SHORT";

	// The latest quote of a symbol (the order window's price), null before the first.
	public static QuoteData LastQuote(string symbol)
	{
		QuoteData quote;
		return LatestQuotes.TryGetValue(symbol ?? string.Empty, out quote) ? quote : null;
	}

	// Shows OutstandingOrdersForm2 to cancel (true) or to submit (false) the listed orders.
	public void ShowOrderList(bool cancelMode)
	{
		ShowChild(OrderList);
		OrderList.SetSearchMode(cancelMode);
	}

	// The Order menu and the B/S buttons: a new order on the item's side (its Tag) for the symbol chosen in the active screen.
	private void OpenOrderTicket(ToolStripItem item, string board)
	{
		string caption = !string.IsNullOrEmpty(item.ToolTipText) ? item.ToolTipText : item.Text.Replace("&", string.Empty) + " Order";
		OrderTicket.ShowOrder("N", caption, (string)item.Tag, SelectedSymbol(), board, null, null, null, null, null, null, null, null, null);
		ShowOrderTicket();
	}

	// Modify and Cancel: the ticket for the user's order selected in the active screen; with none selected, the screen to pick one from.
	private void OpenSelectedOrder(bool cancel)
	{
		string[] order = SelectedOrder();
		if (order == null)
		{
			bottomStatusLeftLabel.Text = cancel ? "Tick the orders to cancel, or select one and press F11" : "Select an order and press F10";
			if (cancel)
			{
				ShowOrderList(true);
			}
			else
			{
				ShowScreen<OutstandingTradesForm>();
			}
			return;
		}
		OrderTicket.ShowOwnOrder(cancel ? "Cancel" : "Module", order[1], order[2], order[11], order[6], order[3], order[4], order[5], order[8], order[9], order[0], order[7]);
		ShowOrderTicket();
	}

	// The grid of the active screen (the focused one first) and the text of its current row.
	private IEnumerable<string> SelectedRowValues()
	{
		Form child = ActiveMdiChild;
		if (child == null)
		{
			yield break;
		}
		if (child.ActiveControl is TextBox box)
		{
			yield return box.Text.Trim().ToUpperInvariant();
		}
		C1FlexGrid grid = child.ActiveControl as C1FlexGrid ?? Grids(child).FirstOrDefault();
		if (grid != null && grid.Row >= grid.Rows.Fixed && grid.Row < grid.Rows.Count)
		{
			for (int col = 0; col < grid.Cols.Count; col++)
			{
				string value = Convert.ToString(grid[grid.Row, col]);
				if (!string.IsNullOrEmpty(value))
				{
					yield return value.Trim().ToUpperInvariant();
				}
			}
		}
	}

	// The grids of a screen, those inside its panels included.
	private static IEnumerable<C1FlexGrid> Grids(Control parent)
	{
		foreach (Control control in parent.Controls)
		{
			if (control is C1FlexGrid grid)
			{
				yield return grid;
			}
			foreach (C1FlexGrid inner in Grids(control))
			{
				yield return inner;
			}
		}
	}

	private string SelectedSymbol()
	{
		if (ActiveMdiChild is OrderTicketForm ticket)
		{
			return ticket.Symbol;
		}
		return SelectedRowValues().FirstOrDefault(value => Symbols.ContainsKey(value)) ?? string.Empty;
	}

	// The user's order whose ClOrdId (the order number every outstanding screen shows) is in the selected row.
	private string[] SelectedOrder()
	{
		foreach (string value in SelectedRowValues())
		{
			string[] order = OwnOrders.Values.FirstOrDefault(o => o[5] == value);
			if (order != null)
			{
				return order;
			}
		}
		return null;
	}

	// An open order of the user, from a live row (0 ORD, 1 client, 2 user, 3 status, 4 type, 5 open qty, 6 price,
	// 8 validity, 9 firm, 10 exchange id, 11 ClOrdId, 12 symbol, 15 side, 17 board), under its exchange id:
	// OwnOrders {exchange id, user, symbol, board, client, ClOrdId, type, side, price, qty, validity, status, firm};
	// OwnOrderRows as OutstandingTradesForm keeps it {client, symbol, side, board, exchange id, ClOrdId, qty, user, price}.
	private static void KeepOwnOrder(string[] f)
	{
		if (f.Length < 18)
		{
			return;
		}
		OwnOrders[f[10]] = new[] { f[10], f[2], f[12], f[17], f[1], f[11], f[4], f[15], f[6], f[5], f[8], f[3], f[9] };
		OwnOrderRows[f[10]] = new[] { f[1], f[12], f[15], f[17], f[10], f[11], f[5], f[2], f[6] };
	}

	private static void DropOwnOrder(string clOrdId)
	{
		foreach (string key in OwnOrders.Where(o => o.Value[5] == clOrdId).Select(o => o.Key).ToList())
		{
			OwnOrders.Remove(key);
		}
		foreach (string key in OwnOrderRows.Where(o => o.Value.Length > 5 && o.Value[5] == clOrdId).Select(o => o.Key).ToList())
		{
			OwnOrderRows.Remove(key);
		}
	}

	partial void RouteOrderMessage(string key, string payload)
	{
		if (IsRunning && ownOrdersLogin != SharedState.AuthToken)
		{
			ownOrdersLogin = SharedState.AuthToken;
			OwnOrders.Clear();
			OwnOrderRows.Clear();
			SendRequest("OWNORDERS");
		}
		switch (key)
		{
			case "OWNORDERS":
				foreach (string line in payload.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					KeepOwnOrder(line.Split('|'));
				}
				break;
			case "OUTSTANDING":
				OpenScreen<OutstandingTradesForm>()?.LoadRows(payload);
				break;
			case "OUTSTANDINGROW":
				KeepOwnOrder(payload.Split('|'));
				OpenScreen<OutstandingTradesForm>()?.AddTradeRow(payload);
				break;
			case "OUTSTANDINGDEL":
				DropOwnOrder(payload);
				OpenScreen<OutstandingTradesForm>()?.RemoveRowsByKey(payload);
				OpenScreen<OutstandingOrdersForm>()?.RemoveRowsMatching(payload);
				break;
			case "ACIKEMIR":
				OpenScreen<OutstandingOrdersForm>()?.LoadRows(payload);
				break;
			case "ACIKEMIRROW":
				OpenScreen<OutstandingOrdersForm>()?.AddOrderRow(payload);
				break;
			case "ORDLIST":
				OpenScreen<OutstandingOrdersForm2>()?.LoadRows(payload);
				break;
			case "ORDREPLY":
				bottomStatusLeftLabel.Text = payload.Substring(payload.IndexOf('|') + 1);
				OpenScreen<OrderTicketForm>()?.ShowReply(payload);
				break;
			case "POSVALUE":
				OpenScreen<LookupForm>()?.ShowPositionValue(payload);
				break;
			case "POSITIONS":
				OpenScreen<LookupForm>()?.FillGrid(payload);
				break;
		}
	}
}
