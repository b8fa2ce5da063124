// STAND-IN for the broker's trading server: the users' orders. It keeps the orders the order window and the
// outstanding-order screens send (new, modify, cancel), fills an order when its price crosses the quote or the
// quote moves through it, records the trades and the positions, answers the queries of the three
// outstanding-order screens and the position requests of the positions screen, and sends the order's user the
// live order messages. Every reply is computed from MarketData and from what the client sent.
//
// An order has two numbers: its exchange id (Order.Id, stable) and its ClOrdId ("E" + the user's branch + six
// digits), which changes on every modification, as the screens expect (they replace a row by exchange id).
//
// Requests (as the client builds them) and replies (KEY: payload):
//   ORDNEW|product|side|board|qty|symbol|price|client|type|validity|user|clOrdId|exchId  (ORDMOD, ORDCXL alike)
//   OCANCEL|..., OSUBMIT|... (OutstandingOrdersForm2), CANCELENC|<encrypted> (OutstandingTradesForm),
//   exec sp_OutstandingOrderSend '...' (OutstandingOrdersForm)         -> ORDREPLY: OK|text or ERR|text
//   OUTSTANDING|board|symbol|client|firm|clOrdId|broker|IN('BUY',...)  -> OUTSTANDING: records "*"-ended:
//       symbol|board|price|qty|client|clOrdId|side|time|branch|broker|exchId|firm|validity|flag
//   exec rpt_OutstandingOrderList_COKLU @Type=...                       -> ACIKEMIR: lines ended by a new line,
//       fields "','": symbol, user, price, qty, client, clOrdId, state, time, exchId, cross, group, timestamp
//   ORDLIST|ORDERNO|'key' (open orders) / SUBLIST|EXCHID|- (traded)     -> ORDLIST: records "*"-ended:
//       status|symbol|qty|price|side|time|client|clOrdId|exchId
//   OWNORDERS                                                           -> OWNORDERS: live rows, one a line
//   01*                                   -> POSITIONS: records "*"-ended: symbol|qty|value|unrealised p/l
//   21*symbol, 19*symbol                  -> POSVALUE: position value|Y/N add to account|Y/N place order|market
//   17*symbol*value*target                -> an order for value/price shares, then ORDREPLY and POSVALUE
// Live messages to the order's user after every change of an order:
//   OUTSTANDINGDEL: the ClOrdId of the order's previous row (the screens remove it)
//   OUTSTANDINGROW (OutstandingTradesForm) and ACIKEMIRROW (OutstandingOrdersForm), while the order is open:
//       0 "ORD", 1 client, 2 user, 3 status, 4 type, 5 open qty, 6 price, 7 filled qty, 8 validity, 9 firm,
//       10 exchId, 11 clOrdId, 12 symbol, 13 time (UTC; yyyyMMdd-HH:mm:ss.fff, ACIKEMIRROW yyMMddHHmmssfff),
//       14 order qty, 15 side (ACIKEMIRROW: state NEW/PART), 16 symbol's market,
//       17 board (ACIKEMIRROW: user), 18 branch, 19 cross, 20 exchange time (yyyyMMddHHmmssfffffff)
//   ORDLIST again for each open OutstandingOrdersForm2 list; POSITIONS after a fill; ORDREPLY on a fill.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

public sealed partial class TradingServer
{
	// The client's RijndaelCipher initialisation vector (its StringTable 587981587); the key derives from the product name.
	private const string CipherIV = "Vtrade@IV#2018!!";
	private static readonly string[] OrderSides = { "BUY", "SELL", "MARGIN", "FORWARD", "SHORT", "CBUY", "MTS" };

	// Exchange id -> current ClOrdId, and -> the ClOrdId of the row the clients show.
	private readonly Dictionary<string, string> clOrdIds = new Dictionary<string, string>();
	private readonly Dictionary<string, string> rowKeys = new Dictionary<string, string>();
	// The last ORDLIST/SUBLIST query of each session, answered again when an order of its user changes.
	private readonly Dictionary<Session, string[]> orderLists = new Dictionary<Session, string[]>();
	private int nextClOrdId = 1;
	private bool matching;


	private static bool IsOpen(Order order) => order.Status == "OPEN" || order.Status == "PARTIAL" || order.Status == "MODIFIED";

	// The live rows carry the exchange's UTC time, to which the screens add the five hours of Karachi (UTC+5), the
	// terminal's zone; the lists carry Karachi time. This machine's clock stands for Karachi's.
	private static DateTime UtcTime(DateTime time) => time.AddHours(-5);

	public string ClOrdId(Order order)
	{
		lock (clOrdIds)
		{
			string id;
			if (!clOrdIds.TryGetValue(order.Id, out id))
			{
				clOrdIds[order.Id] = rowKeys[order.Id] = id = NewClOrdId(order.User);
			}
			return id;
		}
	}

	private string NewClOrdId(string user)
	{
		User u;
		string branch = Market.Users.TryGetValue(user ?? string.Empty, out u) ? (u.Branch ?? string.Empty).PadLeft(3, '0') : "000";
		lock (clOrdIds)
		{
			return "E" + branch.Substring(branch.Length - 3) + (nextClOrdId++).ToString("D6", Invariant);
		}
	}

	private string FirmOf(string client) => Market.Clients.Where(c => c.Code == client).Select(c => c.Firm).FirstOrDefault() ?? string.Empty;

	private string BranchOf(string user)
	{
		User u;
		return Market.Users.TryGetValue(user ?? string.Empty, out u) ? u.Branch : string.Empty;
	}

	// The client accounts a user may trade for: those he handles (all for an administrator).
	private bool MayTradeFor(string user, string client)
	{
		User u;
		return Market.Users.TryGetValue(user, out u) && Market.Clients.Any(c => c.Code == client && (c.Trader == u.Name || u.Role == "A"));
	}

	private string OwnAccount(string user) => Market.Clients.Any(c => c.Code == user) ? user : Market.Clients.Where(c => c.Trader == user).Select(c => c.Code).FirstOrDefault() ?? user;

	// The order of the user with this ClOrdId or exchange id.
	private Order FindOrder(string user, string clOrdId, string exchangeId)
	{
		lock (Market.Orders)
		{
			return Market.Orders.FirstOrDefault(o => o.User == user && ((exchangeId ?? string.Empty).Length > 0 && o.Id == exchangeId || (clOrdId ?? string.Empty).Length > 0 && (ClOrdId(o) == clOrdId || o.Id == clOrdId)));
		}
	}

	private static long Quantity(string text)
	{
		double value;
		return double.TryParse((text ?? string.Empty).Replace(",", string.Empty), NumberStyles.Float, Invariant, out value) ? (long)Math.Floor(value) : 0;
	}

	private static double Price(string text)
	{
		double value;
		return double.TryParse((text ?? string.Empty).Replace(",", string.Empty), NumberStyles.Float, Invariant, out value) ? Math.Round(value, 2) : 0;
	}

	private string Describe(Order order, long quantity, double price) => string.Format(Invariant, "{0} {1:#,##0} {2} @ {3} ({4}, {5})", order.Side, quantity, order.Symbol, order.Type == "MARKET" && price == 0 ? "MARKET" : F(price), order.Market, order.Client);

	// A new order: checked, kept, told to the listeners, then matched against the quote.
	private Order PlaceOrder(Session session, string side, string board, long quantity, string symbol, double price, string client, string type, string validity)
	{
		Quote quote;
		string error = !Market.TryGetQuote(symbol, out quote) ? "Unknown symbol " + symbol
			: !OrderSides.Contains(side) ? "Unknown side " + side
			: quantity <= 0 ? "Invalid quantity"
			: type != "MARKET" && price <= 0 ? "Invalid price"
			: !MayTradeFor(session.User, client) ? "Unknown client account " + client
			: null;
		if (error != null)
		{
			session.Send("ORDREPLY", "ERR|" + error);
			return null;
		}
		Order order = new Order { Id = Market.NewOrderId(), User = session.User, Client = client, Symbol = quote.Symbol, Market = board.Length > 0 ? board : quote.Market, Side = side, Type = type == "MARKET" ? "MARKET" : "LIMIT", Validity = validity.Length > 0 ? validity : "DAY", Status = "OPEN", Quantity = quantity, Price = type == "MARKET" ? 0 : price, Time = DateTime.Now };
		lock (Market.Orders)
		{
			Market.Orders.Add(order);
			session.Send("ORDREPLY", "OK|Order " + ClOrdId(order) + " accepted: " + Describe(order, quantity, order.Price));
			OnOrderChanged(order, null);
			Match(order, true);
		}
		return order;
	}

	private void CancelOrder(Session session, Order order)
	{
		lock (Market.Orders)
		{
			if (order == null || !IsOpen(order))
			{
				session.Send("ORDREPLY", "ERR|" + (order == null ? "No such order" : "Order " + ClOrdId(order) + " is " + order.Status.ToLowerInvariant()));
				return;
			}
			order.Status = "CANCELLED";
			session.Send("ORDREPLY", "OK|Order " + ClOrdId(order) + " cancelled: " + Describe(order, order.Remaining, order.Price));
			OnOrderChanged(order, null);
		}
	}

	// The order window: fields product|side|board|qty|symbol|price|client|type|validity|user|clOrdId|exchId.
	[Request(@"(ORDNEW|ORDMOD|ORDCXL)\|(.*)")]
	private void OrderEntry(Session session, Match m)
	{
		string[] f = m.Groups[2].Value.Split('|');
		Array.Resize(ref f, Math.Max(f.Length, 12));
		f = f.Select(s => (s ?? string.Empty).Trim()).ToArray();
		if (m.Groups[1].Value == "ORDNEW")
		{
			PlaceOrder(session, f[1], f[2], Quantity(f[3]), f[4].ToUpperInvariant(), Price(f[5]), f[6].ToUpperInvariant(), f[7], f[8]);
			return;
		}
		Order order = FindOrder(session.User, f[10], f[11]);
		if (m.Groups[1].Value == "ORDCXL")
		{
			CancelOrder(session, order);
			return;
		}
		lock (Market.Orders)
		{
			long quantity = Quantity(f[3]);
			double price = Price(f[5]);
			string type = f[7].Length > 0 ? f[7] : order?.Type;
			string error = order == null ? "No such order" : !IsOpen(order) ? "Order " + ClOrdId(order) + " is " + order.Status.ToLowerInvariant() : quantity <= 0 ? "Invalid quantity" : type != "MARKET" && price <= 0 ? "Invalid price" : null;
			if (error != null)
			{
				session.Send("ORDREPLY", "ERR|" + error);
				return;
			}
			string old = ClOrdId(order);
			order.Quantity = order.Filled + quantity;
			order.Type = type == "MARKET" ? "MARKET" : "LIMIT";
			order.Price = order.Type == "MARKET" ? 0 : price;
			order.Validity = f[8].Length > 0 ? f[8] : order.Validity;
			order.Status = "MODIFIED";
			order.Time = DateTime.Now;
			lock (clOrdIds)
			{
				clOrdIds[order.Id] = NewClOrdId(order.User);
			}
			session.Send("ORDREPLY", "OK|Order " + old + " modified as " + ClOrdId(order) + ": " + Describe(order, quantity, order.Price));
			OnOrderChanged(order, null);
			Match(order, true);
		}
	}

	// OutstandingOrdersForm2's cancel: product|side code|client|rate|symbol|volume|symbol box|user|ClOrdId|exchange id.
	[Request(@"OCANCEL\|(.*)")]
	private void OrderCancelTicked(Session session, Match m)
	{
		string[] f = m.Groups[1].Value.Split('|');
		CancelOrder(session, FindOrder(session.User, f.ElementAtOrDefault(8), f.ElementAtOrDefault(9)));
	}

	// OutstandingOrdersForm2's submit: a new order of the side the code names, for the listed order's client, symbol, quantity and rate.
	[Request(@"OSUBMIT\|(.*)")]
	private void OrderSubmitTicked(Session session, Match m)
	{
		string[] f = m.Groups[1].Value.Split('|');
		Array.Resize(ref f, Math.Max(f.Length, 10));
		string[] codes = { "BY", "SL", "MB", "SS", "MT" };
		string[] sides = { "BUY", "SELL", "MARGIN", "SHORT", "MTS" };
		int code = Array.IndexOf(codes, f[1]);
		Order listed = FindOrder(session.User, f[8], f[9]);
		PlaceOrder(session, code < 0 ? f[1] : sides[code], listed != null ? listed.Market : string.Empty, Quantity(f[6]), (f[4] ?? string.Empty).ToUpperInvariant(), Price(f[3]), f[2] ?? string.Empty, "LIMIT", "DAY");
	}

	// OutstandingTradesForm's cancel of the ticked rows: product|side code|board|qty|symbol|price|client|P|ClOrdId|exchange id, encrypted.
	[Request(@"CANCELENC\|(.*)")]
	private void OrderCancelEncrypted(Session session, Match m)
	{
		User user = Market.Users[session.User];
		string[] f = Decrypt(m.Groups[1].Value, user.Product).Split('|');
		CancelOrder(session, FindOrder(session.User, f.ElementAtOrDefault(8), f.ElementAtOrDefault(9)));
	}

	// OutstandingOrdersForm's TEMİZLE (clear) of the ticked rows: '...','EmirNo','Konum' ends each.
	[Request(@"exec sp_OutstandingOrderSend '(.*)'")]
	private void OrderClearTicked(Session session, Match m)
	{
		string[] f = m.Groups[1].Value.Split(new[] { "','" }, StringSplitOptions.None).Select(s => s.Replace("''", "'")).ToArray();
		CancelOrder(session, FindOrder(session.User, f.ElementAtOrDefault(10), f.ElementAtOrDefault(11)));
	}

	public static string Decrypt(string cipherText, string passPhrase)
	{
		byte[] cipher = Convert.FromBase64String(cipherText);
		using (PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null))
		using (RijndaelManaged rijndael = new RijndaelManaged { Mode = CipherMode.CBC })
		using (ICryptoTransform decryptor = rijndael.CreateDecryptor(password.GetBytes(32), Encoding.ASCII.GetBytes(CipherIV)))
		using (CryptoStream stream = new CryptoStream(new MemoryStream(cipher), decryptor, CryptoStreamMode.Read))
		using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
		{
			return reader.ReadToEnd();
		}
	}

	// Fills the order when it crosses the quote: a buy at or above the ask, a sell at or below the bid (a market
	// order always). An order that arrives takes the quote's price; a resting order that the quote moves
	// through trades at its own price.
	private void Match(Order order, bool arriving)
	{
		Quote quote;
		if (!IsOpen(order) || !Market.TryGetQuote(order.Symbol, out quote))
		{
			return;
		}
		double bid, ask;
		lock (quote)
		{
			bid = quote.Bid;
			ask = quote.Ask;
		}
		bool market = order.Type == "MARKET";
		if (order.IsBuy ? ask > 0 && (market || order.Price >= ask) : bid > 0 && (market || order.Price <= bid))
		{
			Fill(order, quote, market || arriving ? (order.IsBuy ? ask : bid) : order.Price);
		}
	}

	private void Fill(Order order, Quote quote, double price)
	{
		long quantity = order.Remaining;
		order.Filled += quantity;
		order.Status = "FILLED";
		Trade trade = new Trade { Id = Market.NewTradeId(), OrderId = order.Id, User = order.User, Client = order.Client, Symbol = order.Symbol, Market = order.Market, Side = order.Side, Quantity = quantity, Price = price, Time = DateTime.Now };
		lock (Market.Trades)
		{
			Market.Trades.Add(trade);
		}
		Market.ApplyTrade(trade);
		Market.AddTick(quote, price, quantity);
		Broadcast("ORDREPLY", "OK|Order " + ClOrdId(order) + " filled: " + Describe(order, quantity, price), order.User);
		OnOrderChanged(order, trade);
		bool nested = matching;
		matching = true;
		try
		{
			OnQuoteChanged(quote);
		}
		finally
		{
			matching = nested;
		}
	}

	// The quote moved: the open orders it moved through fill.
	[OnQuote]
	private void MatchOrdersOnQuote(Quote quote)
	{
		lock (Market.Orders)
		{
			if (matching)
			{
				return;
			}
			matching = true;
			try
			{
				foreach (Order order in Market.Orders.Where(o => o.Symbol == quote.Symbol && IsOpen(o)).ToList())
				{
					Match(order, false);
				}
			}
			finally
			{
				matching = false;
			}
		}
	}

	// One live row of an open order (see the top of this file); the Turkish screen's variant carries its state, user and time format.
	private string LiveRow(Order order, bool acik)
	{
		Quote quote;
		Market.TryGetQuote(order.Symbol, out quote);
		DateTime utc = UtcTime(order.Time);
		return string.Join("|", "ORD", order.Client, order.User, order.Status, order.Type, order.Remaining.ToString(Invariant), F(order.Price), order.Filled.ToString(Invariant), order.Validity, FirmOf(order.Client), order.Id, ClOrdId(order), order.Symbol,
			acik ? utc.ToString("yyMMddHHmmssfff", Invariant) : utc.ToString("yyyyMMdd-HH:mm:ss.fff", Invariant), order.Quantity.ToString(Invariant), acik ? (order.Filled > 0 ? "PART" : "NEW") : MarketData.ShownSide(order.Side), quote?.Market ?? string.Empty,
			acik ? order.User : order.Market, BranchOf(order.User), "N", order.Time.ToString("yyyyMMddHHmmssfffffff", Invariant));
	}

	// After every change of an order its user's screens hear of it.
	[OnOrder]
	private void SendOrderMessages(Order order, Trade trade)
	{
		string shown;
		lock (clOrdIds)
		{
			ClOrdId(order);
			rowKeys.TryGetValue(order.Id, out shown);
			if (IsOpen(order))
			{
				rowKeys[order.Id] = clOrdIds[order.Id];
			}
			else
			{
				rowKeys.Remove(order.Id);
			}
		}
		if (shown != null)
		{
			Broadcast("OUTSTANDINGDEL", shown, order.User);
		}
		if (IsOpen(order))
		{
			Broadcast("OUTSTANDINGROW", LiveRow(order, false), order.User);
			Broadcast("ACIKEMIRROW", LiveRow(order, true), order.User);
		}
		foreach (Session session in Sessions.Where(s => s.User == order.User))
		{
			string[] query;
			lock (orderLists)
			{
				orderLists.TryGetValue(session, out query);
			}
			if (query != null)
			{
				session.Send("ORDLIST", OrderList(session.User, query[0], query[1], query[2]));
			}
		}
		if (trade != null)
		{
			Broadcast("POSITIONS", PositionList(order.User), order.User);
		}
	}

	private IEnumerable<Order> OrdersOf(string user, bool open)
	{
		lock (Market.Orders)
		{
			return Market.Orders.Where(o => o.User == user && (!open || IsOpen(o))).ToList();
		}
	}

	// OutstandingTradesForm: board|symbol|client|firm|ClOrdId|broker|IN('BUY','CBUY',...) (FORWARD counts as BUY, MARGIN as CBUY).
	[Request(@"OUTSTANDING\|([^|]*)\|([^|]*)\|([^|]*)\|([^|]*)\|([^|]*)\|([^|]*)\|IN\((.*)\)")]
	private void OutstandingOrders(Session session, Match m)
	{
		string[] f = Enumerable.Range(1, 6).Select(i => m.Groups[i].Value.Trim()).ToArray();
		HashSet<string> sides = new HashSet<string>(Regex.Matches(m.Groups[7].Value, "'([^']*)'").Cast<Match>().Select(x => x.Groups[1].Value));
		StringBuilder reply = new StringBuilder();
		foreach (Order o in OrdersOf(session.User, true).OrderBy(o => o.Time))
		{
			string family = MarketData.ShownSide(o.Side);
			if ((f[0] != "ALL" && f[0] != o.Market) || (f[1].Length > 0 && f[1] != o.Symbol) || (f[2].Length > 0 && f[2] != o.Client) || (f[3].Length > 0 && f[3] != FirmOf(o.Client))
				|| (f[4].Length > 0 && f[4] != ClOrdId(o)) || (f[5].Length > 0 && f[5] != o.User) || !sides.Contains(family))
			{
				continue;
			}
			reply.Append(string.Join("|", o.Symbol, o.Market, F(o.Price), o.Remaining.ToString(Invariant), o.Client, ClOrdId(o), family, o.Time.ToString("HH:mm:ss", Invariant), BranchOf(o.User), o.User, o.Id, FirmOf(o.Client), o.Validity, o.Side == "SHORT" ? "S" : "N")).Append('*');
		}
		session.Send("OUTSTANDING", reply.ToString());
	}

	// The user's open orders as live rows, for MainForm's own-order list.
	[Request("OWNORDERS")]
	private void OwnOrders(Session session, Match m)
	{
		session.Send("OWNORDERS", string.Join("\n", OrdersOf(session.User, true).Select(o => LiveRow(o, false))));
	}

	// OutstandingOrdersForm: type (all, or shares: the data set holds only shares), symbol, client, firm and exchange id.
	[Request(@"exec rpt_OutstandingOrderList_COKLU(?: @Type='(.*?)' ,@Symbol='(.*?)', @AccOwnerID='(.*?)',@AccountID='(.*?)',@RefID='(.*?)',@SendList='.*')?")]
	private void OutstandingOrderList(Session session, Match m)
	{
		string[] f = Enumerable.Range(1, 5).Select(i => m.Groups[i].Value.Replace("''", "'").Trim()).ToArray();
		bool types = f[0].Length == 0 || f[0] == "- TÜMÜ -" || f[0] == "Hisseler";
		StringBuilder reply = new StringBuilder();
		foreach (Order o in OrdersOf(session.User, true).OrderBy(o => o.Time))
		{
			if (!types || (f[1].Length > 0 && f[1] != o.Symbol) || (f[2].Length > 0 && f[2] != o.Client) || (f[3].Length > 0 && f[3] != FirmOf(o.Client)) || (f[4].Length > 0 && f[4] != o.Id))
			{
				continue;
			}
			DateTime time = o.Time;
			reply.Append(string.Join("','", o.Symbol, o.User, F(o.Price), o.Remaining.ToString(Invariant), o.Client, ClOrdId(o), o.Filled > 0 ? "PART" : "NEW", time.ToString("yy.MM.dd.HH:mm:ss.ffffff", Invariant), o.Id, "N", "0", time.ToString("HH:mm:ss.ffffff", Invariant))).Append(Environment.NewLine);
		}
		session.Send("ACIKEMIR", reply.ToString());
	}

	// OutstandingOrdersForm2: ORDLIST lists the open orders to cancel, SUBLIST the traded ones to submit; by ClOrdId/order number or exchange id ("-" for all).
	[Request(@"(ORDLIST|SUBLIST)\|([^|]*)\|(?:'(.*)'|-)")]
	private void OrderListQuery(Session session, Match m)
	{
		string[] query = { m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value.Trim() };
		lock (orderLists)
		{
			orderLists[session] = query;
		}
		session.Send("ORDLIST", OrderList(session.User, query[0], query[1], query[2]));
	}

	private string OrderList(string user, string kind, string by, string key)
	{
		bool open = kind == "ORDLIST";
		StringBuilder reply = new StringBuilder();
		foreach (Order o in OrdersOf(user, open).Where(o => open || o.Filled > 0).OrderBy(o => o.Time))
		{
			if (key.Length > 0 && (by == "EXCHID" ? o.Id != key : o.Id != key && ClOrdId(o) != key))
			{
				continue;
			}
			List<Trade> trades;
			lock (Market.Trades)
			{
				trades = Market.Trades.Where(t => t.OrderId == o.Id).ToList();
			}
			double price = open || trades.Count == 0 ? o.Price : trades.Sum(t => t.Price * t.Quantity) / trades.Sum(t => t.Quantity);
			reply.Append(string.Join("|", o.Status, o.Symbol, (open ? o.Remaining : o.Filled).ToString(Invariant), F(price), MarketData.ShownSide(o.Side), o.Time.ToString("HH:mm:ss", Invariant), o.Client, ClOrdId(o), o.Id)).Append('*');
		}
		return reply.ToString();
	}

	// LookupForm: the user's positions, valued at the last price.
	[Request(@"01\*")]
	private void PositionRequest(Session session, Match m)
	{
		session.Send("POSITIONS", PositionList(session.User));
	}

	private string PositionList(string user)
	{
		StringBuilder reply = new StringBuilder();
		lock (Market.Positions)
		{
			foreach (Position p in Market.Positions.Where(p => p.User == user && p.Quantity != 0))
			{
				Quote q;
				double last = Market.TryGetQuote(p.Symbol, out q) ? q.Last : p.AveragePrice;
				reply.Append(string.Join("|", p.Symbol, p.Quantity.ToString(Invariant), F(p.Quantity * last), F((last - p.AveragePrice) * p.Quantity))).Append('*');
			}
		}
		return reply.ToString();
	}

	// LookupForm: the value of the user's position in a symbol, whether he can add to it (cash) or sell from it (holding), and the symbol's market.
	[Request(@"(?:21|19)\*(.*)")]
	private void PositionValueRequest(Session session, Match m)
	{
		session.Send("POSVALUE", PositionValue(session.User, m.Groups[1].Value.Trim().ToUpperInvariant()));
	}

	private string PositionValue(string user, string symbol)
	{
		Quote quote;
		long quantity;
		lock (Market.Positions)
		{
			quantity = Market.Positions.Where(p => p.User == user && p.Symbol == symbol).Sum(p => p.Quantity);
		}
		bool known = Market.TryGetQuote(symbol, out quote);
		List<string> reply = new List<string> { F(known ? quantity * quote.Last : 0), Market.Users[user].Cash > 0 ? "Y" : "N", quantity > 0 ? "Y" : "N" };
		if (known)
		{
			reply.Add(quote.Market);
		}
		return string.Join("|", reply);
	}

	// LookupForm's PLACE ORDER: a transaction value turned into shares at the quote; "Add To Account" buys at the
	// ask, "Place Order" sells from the holding at the bid, "Select Market X" sells on board X.
	[Request(@"17\*([^*]*)\*([^*]*)\*(.*)")]
	private void PositionOrder(Session session, Match m)
	{
		string symbol = m.Groups[1].Value.Trim().ToUpperInvariant();
		string target = m.Groups[3].Value.Trim();
		Quote quote;
		if (Market.TryGetQuote(symbol, out quote))
		{
			bool buy = target == "Add To Account";
			double price;
			lock (quote)
			{
				price = buy ? quote.Ask : quote.Bid;
			}
			string board = target.StartsWith("Select Market ") ? target.Substring("Select Market ".Length) : quote.Market;
			PlaceOrder(session, buy ? "BUY" : "SELL", board, price > 0 ? (long)Math.Floor(Price(m.Groups[2].Value) / price) : 0, symbol, price, OwnAccount(session.User), "LIMIT", "DAY");
		}
		else
		{
			session.Send("ORDREPLY", "ERR|Unknown symbol " + symbol);
		}
		session.Send("POSVALUE", PositionValue(session.User, symbol));
	}
}
