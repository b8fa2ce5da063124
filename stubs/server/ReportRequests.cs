// STAND-IN for the broker's trading server: the report requests (trade log, reconciliation, stock
// ledger, scrip-wise position) and the live order, trade and position messages the client's report
// screens parse, all computed from the orders, trades and positions in MarketData.
//
// Requests and replies (rows are separated by '*', fields by '|' unless said otherwise):
//   TRADELOG|-  or  TRADELOG|'<n>'          -> TRADELOG: the user's trades (after the first n):
//       client|symbol|qty|price|side|trade id|HH:mm:ss|yyyyMMdd|market|order no|user|branch|source|exchange order id|firm
//   RECON|<user>                            -> RECON: per client and symbol, fields separated by ',':
//       client,symbol,terminal qty,exchange qty,terminal amount,exchange amount
//       (terminal: the filled quantity of the user's orders at their order price; exchange: the trades)
//   LEDGER|<client>|<symbol>|<from>|<to>    -> LEDGER: the user's trades; each of the four is '<value>' or - (any); dates dd-MMM-yyyy:
//       client|symbol|qty|rate|BUY or SELL|dd-MMM-yyyy HH:mm:ss|remark|order no|exchange order id|market|flag (S short, C CBUY)
//   SCRIPT|<symbol or nothing>              -> SCRIPT: the user's position per symbol (all symbols when none is named):
//       P|symbol|buy qty|buy rate|sell qty|sell rate|net qty|net rate|current price|booked|unbooked|P&L|today buy qty|rate|today sell qty|rate
//       H|symbol|holding|average buy rate|current price|pending sell qty|rate|today's buy qty|rate|balance|profit/loss|market value|cost value
// Live messages, to the order's user, after every order change (OnOrderChanged):
//   MESSAGE: the message window's order message, 39 fields (see OrderMessage).
//   TRADE: the trade log's live trade, when the order traded (see TradeMessage).
//   POSITION: the client's position in the symbol after the trade (see PositionLine).
// The order number the trade log and ledger show is the terminal's 10-character one: 'V', the branch (20N for a
// client's own account) and the last six digits of the order id; the exchange order id is the order id.
// Times on the wire are exchange times in UTC: the server's clock, taken as Pakistan time, less 5 hours.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

public sealed partial class TradingServer
{
	[Request(@"TRADELOG\|(?:-|'(\d*)')")]
	private void TradeLog(Session session, Match m)
	{
		int skip = m.Groups[1].Value.Length > 0 ? int.Parse(m.Groups[1].Value, Invariant) : 0;
		session.Send("TRADELOG", string.Join("*", TradesOf(session.User).Skip(skip).Select(TradeLogRow)));
	}

	[Request(@"RECON\|(.*)")]
	private void Reconciliation(Session session, Match m)
	{
		string user = m.Groups[1].Value.Length > 0 ? m.Groups[1].Value : session.User;
		var rows = new SortedDictionary<string, double[]>(StringComparer.Ordinal);
		foreach (Order o in Snapshot(Market.Orders).Where(o => o.User == user && o.Filled > 0))
		{
			double[] r = Row(rows, o.Client, o.Symbol);
			r[0] += o.Filled;
			r[2] += o.Filled * (o.Price > 0 ? o.Price : AveragePrice(Snapshot(Market.Trades).Where(t => t.OrderId == o.Id)));
		}
		foreach (Trade t in TradesOf(user))
		{
			double[] r = Row(rows, t.Client, t.Symbol);
			r[1] += t.Quantity;
			r[3] += t.Quantity * t.Price;
		}
		session.Send("RECON", string.Join("*", rows.Select(e => e.Key + "," + string.Join(",", e.Value.Select(v => Math.Round(v, 2).ToString(Invariant))))));
	}

	[Request(@"LEDGER\|(-|'[^']*')\|(-|'[^']*')\|(-|'[^']*')\|(-|'[^']*')")]
	private void Ledger(Session session, Match m)
	{
		string client = Unquote(m.Groups[1].Value), symbol = Unquote(m.Groups[2].Value);
		DateTime from = ParseDate(Unquote(m.Groups[3].Value), DateTime.MinValue), to = ParseDate(Unquote(m.Groups[4].Value), DateTime.MaxValue.Date);
		IEnumerable<Trade> trades = TradesOf(session.User).Where(t => (client.Length == 0 || string.Equals(t.Client, client, StringComparison.OrdinalIgnoreCase)) && (symbol.Length == 0 || string.Equals(t.Symbol, symbol, StringComparison.OrdinalIgnoreCase)) && t.Time.Date >= from && t.Time.Date <= to);
		session.Send("LEDGER", string.Join("*", trades.Select(t => string.Join("|", t.Client, t.Symbol, t.Quantity, F(t.Price), MarketData.IsBuySide(t.Side) ? "BUY" : "SELL", t.Time.ToString("dd-MMM-yyyy HH:mm:ss", Invariant), "Trade " + t.Id, OrderNumber(t.User, t.Client, t.OrderId), t.OrderId, t.Market, t.Side == "SHORT" ? "S" : MarketData.ShownSide(t.Side) == "CBUY" ? "C" : string.Empty))));
	}

	[Request(@"SCRIPT\|(.*)")]
	private void Script(Session session, Match m)
	{
		string symbol = m.Groups[1].Value.Trim();
		Position[] positions = Snapshot(Market.Positions).Where(p => p.User == session.User).ToArray();
		Trade[] trades = TradesOf(session.User).ToArray();
		Order[] open = Snapshot(Market.Orders).Where(o => o.User == session.User && o.Remaining > 0 && IsOpen(o)).ToArray();
		IEnumerable<string> symbols = positions.Select(p => p.Symbol).Concat(trades.Select(t => t.Symbol)).Distinct(StringComparer.OrdinalIgnoreCase).Where(s => symbol.Length == 0 || string.Equals(s, symbol, StringComparison.OrdinalIgnoreCase)).OrderBy(s => s, StringComparer.Ordinal);
		var chain = new List<string>();
		var holdings = new List<string>();
		foreach (string s in symbols)
		{
			double held = positions.Where(p => Same(p.Symbol, s)).Sum(p => (double)p.OpeningQuantity), heldValue = positions.Where(p => Same(p.Symbol, s)).Sum(p => p.OpeningQuantity * p.OpeningPrice);
			Trade[] buys = trades.Where(t => Same(t.Symbol, s) && MarketData.IsBuySide(t.Side)).ToArray(), sells = trades.Where(t => Same(t.Symbol, s) && !MarketData.IsBuySide(t.Side)).ToArray();
			double todayBuy = buys.Sum(t => (double)t.Quantity), todaySell = sells.Sum(t => (double)t.Quantity);
			double buyQty = held + todayBuy, buyRate = Ratio(heldValue + buys.Sum(t => t.Quantity * t.Price), buyQty);
			double sellRate = AveragePrice(sells), net = buyQty - todaySell, netRate = Ratio(buyQty * buyRate - todaySell * sellRate, net);
			Quote q;
			double price = Market.TryGetQuote(s, out q) ? q.Last : 0;
			double booked = Math.Min(buyQty, todaySell) * (sellRate - buyRate), unbooked = net * (price - (net >= 0 ? buyRate : sellRate));
			chain.Add(string.Join("|", "P", s, buyQty, F(buyRate), todaySell, F(sellRate), net, F(netRate), F(price), F(booked), F(unbooked), F(booked + unbooked), todayBuy, F(AveragePrice(buys)), todaySell, F(sellRate)));
			if (net == 0)
			{
				continue;
			}
			Order[] pendingSells = open.Where(o => Same(o.Symbol, s) && !MarketData.IsBuySide(o.Side)).ToArray();
			double pledged = pendingSells.Sum(o => (double)o.Remaining), pledgedRate = Ratio(pendingSells.Sum(o => o.Remaining * o.Price), pledged);
			holdings.Add(string.Join("|", "H", s, net, F(buyRate), F(price), pledged, F(pledgedRate), todayBuy, F(AveragePrice(buys)), net - pledged - todayBuy, F(net * (price - buyRate)), F(net * price), F(net * buyRate)));
		}
		session.Send("SCRIPT", string.Join("*", chain.Concat(holdings)));
	}

	// After every order change: the order message, and when it traded, the trade and the client's new position.
	[OnOrder]
	private void SendReportMessages(Order order, Trade trade)
	{
		string message = OrderMessage(order, trade);
		if (message != null)
		{
			Broadcast("MESSAGE", message, order.User);
		}
		if (trade != null)
		{
			Broadcast("TRADE", TradeMessage(order, trade), order.User);
			Broadcast("POSITION", PositionLine(trade), order.User);
		}
	}

	// The message window's order message: kind|client|code|type|status|price|qty|filled|trade price|trade qty|client|order id|symbol|time (dd-MM-yy HH:mm:ss)|
	// status text|side|FIX side (1 buy, 2 sell)|market|order id|...|order id (field 38); a 10-character order number there would mean an expired contract's trade. The code and the status text say what happened:
	// N new (accepted), T traded, R cancelled, REJ rejected (the status text is then the reason). A modification (M) has no
	// text of its own there: it comes as a notice (code 999, fewer than 10 fields), whose text the window shows as it is.
	private string OrderMessage(Order order, Trade trade)
	{
		string code, text;
		if (trade != null)
		{
			code = "T";
			text = "YöneticiPayBazındaGerçekleşme";
		}
		else if (order.Status == "OPEN")
		{
			code = "N";
			text = "EmriGerçekleşmiştirESBAŞARI";
		}
		else if (order.Status == "MODIFIED")
		{
			return string.Join("|", "ORDER", order.Client, "999", "M", order.Status, string.Format(Invariant, "Order {0} modified: price {1}, {2}, qty {3}, client {4}", order.Id, F(order.Price), order.Symbol, order.Remaining, order.Client));
		}
		else if (order.Status == "CANCELLED")
		{
			code = "R";
			text = "EmiriN011PGİptalEttinizdateNow";
		}
		else if (order.Status == "REJECTED")
		{
			code = "REJ";
			Quote q;
			text = !Market.TryGetQuote(order.Symbol, out q) ? "Unknown symbol " + order.Symbol : order.Quantity <= 0 ? "Invalid quantity " + order.Quantity : "Price " + F(order.Price) + " outside the market of " + order.Symbol + " (last " + F(q.Last) + ")";
		}
		else
		{
			return null;
		}
		string[] f = new string[39];
		f[0] = "ORDER";
		f[1] = order.Client;
		f[2] = code;
		f[3] = order.Type;
		f[4] = order.Status;
		f[5] = F(order.Price);
		f[6] = order.Quantity.ToString(Invariant);
		f[7] = order.Filled.ToString(Invariant);
		f[8] = trade != null ? F(trade.Price) : string.Empty;
		f[9] = trade != null ? trade.Quantity.ToString(Invariant) : string.Empty;
		f[10] = order.Client;
		f[11] = order.Id;
		f[12] = order.Symbol;
		f[13] = ExchangeTime(trade != null ? trade.Time : DateTime.Now).ToString("dd-MM-yy HH:mm:ss", Invariant);
		f[14] = text;
		f[15] = MarketData.ShownSide(order.Side);
		f[16] = order.IsBuy ? "1" : "2";
		f[17] = order.Market;
		f[18] = order.Id;
		f[38] = order.Id;
		return string.Join("|", f.Select(s => s ?? string.Empty));
	}

	// The trade log's live trade: kind|client|trade id|type|status|price|qty|filled|trade qty|trade price|user|order no|symbol|time (yyyyMMdd-HH:mm:ss.fff)|firm|side|validity|market|exchange order id.
	private string TradeMessage(Order order, Trade trade)
	{
		return string.Join("|", "TRADE", trade.Client, trade.Id, order.Type, order.Status, F(order.Price), order.Quantity, order.Filled, trade.Quantity, F(trade.Price), trade.User, OrderNumber(trade.User, trade.Client, trade.OrderId), trade.Symbol, ExchangeTime(trade.Time).ToString("yyyyMMdd-HH:mm:ss.fff", Invariant), Firm(trade.Client), MarketData.ShownSide(trade.Side), order.Validity, trade.Market, trade.OrderId);
	}

	// The client's position after a trade: symbol|B or S (the trade's side)|symbol|client|market|holding|open positions of the client|average buy rate|client.
	private string PositionLine(Trade trade)
	{
		Trade[] trades = Snapshot(Market.Trades).Where(t => t.Client == trade.Client).ToArray();
		Position[] positions = Snapshot(Market.Positions).Where(p => p.User == trade.Client).ToArray();
		Func<string, double> holding = s => positions.Where(p => Same(p.Symbol, s)).Sum(p => (double)p.Quantity);
		double bought = positions.Where(p => Same(p.Symbol, trade.Symbol)).Sum(p => (double)p.OpeningQuantity) + trades.Where(t => Same(t.Symbol, trade.Symbol) && MarketData.IsBuySide(t.Side)).Sum(t => (double)t.Quantity);
		double cost = positions.Where(p => Same(p.Symbol, trade.Symbol)).Sum(p => p.OpeningQuantity * p.OpeningPrice) + trades.Where(t => Same(t.Symbol, trade.Symbol) && MarketData.IsBuySide(t.Side)).Sum(t => t.Quantity * t.Price);
		int open = positions.Select(p => p.Symbol).Concat(trades.Select(t => t.Symbol)).Distinct(StringComparer.OrdinalIgnoreCase).Count(s => holding(s) != 0);
		return string.Join("|", trade.Symbol, MarketData.IsBuySide(trade.Side) ? "B" : "S", trade.Symbol, trade.Client, trade.Market, holding(trade.Symbol), open, F(Ratio(cost, bought)), trade.Client);
	}

	// The trade log row of a trade (see the top of the file).
	private string TradeLogRow(Trade t)
	{
		string number = OrderNumber(t.User, t.Client, t.OrderId);
		string branch = number.Substring(1, 3) == "20N" ? t.Client : number.Substring(1, 3);
		return string.Join("|", t.Client, t.Symbol, t.Quantity, F(t.Price), MarketData.ShownSide(t.Side), t.Id, t.Time.ToString("HH:mm:ss", Invariant), t.Time.ToString("yyyyMMdd", Invariant), t.Market, number, t.User, branch, t.User, t.OrderId, Firm(t.Client));
	}

	// The terminal's order number: 'V', the user's branch (20N when a client trades its own account), the last six digits of the order id.
	private string OrderNumber(string userName, string client, string orderId)
	{
		User user;
		string branch = !Market.Users.TryGetValue(userName ?? string.Empty, out user) ? "000" : user.Role == "C" && user.Name == client ? "20N" : user.Branch;
		string digits = new string((orderId ?? string.Empty).Where(char.IsDigit).ToArray());
		return "V" + branch + (digits.Length >= 6 ? digits.Substring(digits.Length - 6) : digits.PadLeft(6, '0'));
	}

	private string Firm(string client) => Market.Clients.Where(c => c.Code == client).Select(c => c.Firm).FirstOrDefault() ?? string.Empty;

	private IEnumerable<Trade> TradesOf(string user) => Snapshot(Market.Trades).Where(t => t.User == user);

	private static T[] Snapshot<T>(List<T> list)
	{
		lock (list)
		{
			return list.ToArray();
		}
	}

	private static double[] Row(SortedDictionary<string, double[]> rows, string client, string symbol)
	{
		double[] r;
		if (!rows.TryGetValue(client + "," + symbol, out r))
		{
			rows[client + "," + symbol] = r = new double[4];
		}
		return r;
	}


	private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

	private static double Ratio(double value, double quantity) => quantity == 0 ? 0 : value / quantity;

	private static double AveragePrice(IEnumerable<Trade> trades) => Ratio(trades.Sum(t => t.Quantity * t.Price), trades.Sum(t => (double)t.Quantity));

	private static DateTime ExchangeTime(DateTime local) => (local == default(DateTime) ? DateTime.Now : local).AddHours(-5);

	private static string Unquote(string value) => value == "-" ? string.Empty : value.Trim('\'');

	private static DateTime ParseDate(string text, DateTime none)
	{
		DateTime date;
		return text.Length == 0 ? none : DateTime.TryParseExact(text, "dd-MMM-yyyy", Invariant, DateTimeStyles.None, out date) || DateTime.TryParseExact(text, "dd-MMM-yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date : none;
	}
}
