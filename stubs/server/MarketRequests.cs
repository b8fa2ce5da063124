// STAND-IN for the broker's trading server: the market screens' requests. The order book of a symbol, by
// order (MBO) and by price (MBP), sent again after every change while a screen follows it; each symbol's
// settlement record; a symbol's details; its pivot figures (the day's high, low and close); the symbols a
// user holds or has orders in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

public sealed partial class TradingServer
{
	private const int BookDepth = 10;
	private const double BookTick = 0.05;
	private static readonly string[] ClosedStatuses = { "CANCELLED", "CANCELED", "REJECTED", "FILLED", "EXPIRED" };
	// The books each session follows: kind (MBO or MBP) -> { symbol, market }.
	private readonly Dictionary<Session, Dictionary<string, string[]>> followedBooks = new Dictionary<Session, Dictionary<string, string[]>>();
	// data/details.txt: symbol -> { symbol, ISIN, industry, website, CUSIP }.
	private Dictionary<string, string[]> symbolDetails;

	private struct BookEntry
	{
		public double Price;
		public long Quantity;
		public string Firm, Key;
		public DateTime Time;
	}

	// "MBO|symbol|market" or "MBP|symbol|market": the symbol's quote, book and record; the book and record again after each change.
	[Request(@"(MBO|MBP)\|([^|]*)\|([^|]*)")]
	private void MarketBook(Session session, Match m)
	{
		Quote quote;
		if (!KnownQuote(session, m.Groups[2].Value.Trim(), out quote))
		{
			return;
		}
		string kind = m.Groups[1].Value, market = m.Groups[3].Value.Trim();
		lock (followedBooks)
		{
			Dictionary<string, string[]> books;
			if (!followedBooks.TryGetValue(session, out books))
			{
				followedBooks[session] = books = new Dictionary<string, string[]>();
			}
			books[kind] = new[] { quote.Symbol, market };
		}
		session.Send("QUOTE", quote.ToLine());
		SendBook(session, kind, quote, market);
	}

	// A book, then the symbol's record (the screens clear the record's figures when they load a book).
	private void SendBook(Session session, string kind, Quote quote, string market)
	{
		session.Send(kind, BookLine(kind, quote, market));
		session.Send("RECORD", RecordLine(quote));
	}

	[OnQuote]
	private void MarketQuoteChanged(Quote quote)
	{
		Broadcast("RECORD", RecordLine(quote));
		SendFollowedBooks(quote.Symbol);
	}

	[OnOrder]
	private void MarketOrderChanged(Order order, Trade trade)
	{
		SendFollowedBooks(order.Symbol);
	}

	private void SendFollowedBooks(string symbol)
	{
		Quote quote;
		if (!Market.TryGetQuote(symbol, out quote))
		{
			return;
		}
		Session[] open = Sessions;
		List<Tuple<Session, string, string>> followers = new List<Tuple<Session, string, string>>();
		lock (followedBooks)
		{
			foreach (Session gone in followedBooks.Keys.Where(s => !open.Contains(s)).ToList())
			{
				followedBooks.Remove(gone);
			}
			foreach (KeyValuePair<Session, Dictionary<string, string[]>> follower in followedBooks.Where(f => f.Key.LoggedIn))
			{
				foreach (KeyValuePair<string, string[]> book in follower.Value.Where(b => b.Value[0] == quote.Symbol))
				{
					followers.Add(Tuple.Create(follower.Key, book.Key, book.Value[1]));
				}
			}
		}
		foreach (Tuple<Session, string, string> follower in followers)
		{
			SendBook(follower.Item1, follower.Item2, quote, follower.Item3);
		}
	}

	// MBO: "symbol;market;bid orders;price,quantity,firm,order id|...;ask orders;...", the first ten orders of each side.
	// MBP: "symbol;market;bid prices;orders,quantity,price|...;ask prices;...", the best ten prices of each side.
	private string BookLine(string kind, Quote quote, string market)
	{
		List<BookEntry> bids, asks;
		BookEntries(quote, out bids, out asks);
		CultureInfo c = CultureInfo.InvariantCulture;
		if (kind == "MBO")
		{
			Func<List<BookEntry>, string> orders = side => string.Concat(side.Take(BookDepth).Select(e => string.Format(c, "{0:0.00},{1},{2},{3}|", e.Price, e.Quantity, e.Firm, e.Key)));
			return string.Join(";", quote.Symbol, market, bids.Count, orders(bids), asks.Count, orders(asks));
		}
		Func<List<BookEntry>, List<IGrouping<double, BookEntry>>> levels = side => side.GroupBy(e => Math.Round(e.Price, 2)).ToList();
		Func<List<IGrouping<double, BookEntry>>, string> prices = side => string.Concat(side.Take(BookDepth).Select(g => string.Format(c, "{0},{1},{2:0.00}|", g.Count(), g.Sum(e => e.Quantity), g.Key)));
		List<IGrouping<double, BookEntry>> bidLevels = levels(bids), askLevels = levels(asks);
		return string.Join(";", quote.Symbol, market, bidLevels.Count, prices(bidLevels), askLevels.Count, prices(askLevels));
	}

	// The two sides of a symbol's book, best price first and, at one price, oldest first: the resting orders of
	// the data set, and the market's own orders (firm MKT): the quote's bid and ask with size, and nine more levels
	// a tick apart behind each, every level larger than the one before.
	private void BookEntries(Quote quote, out List<BookEntry> bids, out List<BookEntry> asks)
	{
		bids = new List<BookEntry>();
		asks = new List<BookEntry>();
		lock (quote)
		{
			for (int k = 0; k < BookDepth; k++)
			{
				double bid = Quote.Round(quote.Bid - k * BookTick);
				if (bid > 0)
				{
					bids.Add(new BookEntry { Price = bid, Quantity = Lots(quote.BidQty * (2 + k) / 2.0, quote.LotSize), Firm = "MKT", Key = "MKT-B" + (k + 1), Time = quote.Time });
				}
				asks.Add(new BookEntry { Price = Quote.Round(quote.Ask + k * BookTick), Quantity = Lots(quote.AskQty * (2 + k) / 2.0, quote.LotSize), Firm = "MKT", Key = "MKT-A" + (k + 1), Time = quote.Time });
			}
		}
		foreach (Order order in RestingOrders(o => string.Equals(o.Symbol, quote.Symbol, StringComparison.OrdinalIgnoreCase)))
		{
			Client client = Market.Clients.FirstOrDefault(x => x.Code == order.Client);
			(order.IsBuy ? bids : asks).Add(new BookEntry { Price = order.Price, Quantity = order.Remaining, Firm = client != null ? client.Firm : order.Client, Key = order.Id, Time = order.Time });
		}
		bids = bids.OrderByDescending(e => e.Price).ThenBy(e => e.Time).ToList();
		asks = asks.OrderBy(e => e.Price).ThenBy(e => e.Time).ToList();
	}

	private Order[] RestingOrders(Func<Order, bool> filter)
	{
		lock (Market.Orders)
		{
			return Market.Orders.Where(o => o.Remaining > 0 && o.Price > 0 && !ClosedStatuses.Contains((o.Status ?? string.Empty).ToUpperInvariant()) && filter(o)).ToArray();
		}
	}

	private static long Lots(double quantity, double lotSize)
	{
		double lot = Math.Max(1, lotSize);
		return (long)(Math.Max(1, Math.Round(quantity / lot)) * lot);
	}

	// A symbol's settlement record: "SETL|symbol|market|quantity traded|value traded|time of the last trade (HHmmss)".
	private static string RecordLine(Quote quote)
	{
		lock (quote)
		{
			return string.Join("|", "SETL", quote.Symbol, quote.Market, quote.Volume, quote.Ticks.Sum(t => t.Price * t.Quantity).ToString("0.00", CultureInfo.InvariantCulture), quote.Time.ToString("HHmmss", CultureInfo.InvariantCulture));
		}
	}

	// Every symbol's record (the settlement monitor opens).
	[Request("RECORDS")]
	private void MarketRecords(Session session, Match m)
	{
		foreach (Quote quote in Market.Quotes.Values)
		{
			session.Send("RECORD", RecordLine(quote));
		}
	}

	// "DETAIL|symbol": "DETAIL|symbol|name|description|market|ISIN|sector|industry|website|CUSIP|notes|currency|detail".
	[Request(@"DETAIL\|([^|]*)")]
	private void MarketDetail(Session session, Match m)
	{
		Quote quote;
		if (!KnownQuote(session, m.Groups[1].Value.Trim(), out quote))
		{
			return;
		}
		lock (this)
		{
			if (symbolDetails == null)
			{
				symbolDetails = File.ReadAllLines(Path.Combine(DataFolder, "details.txt")).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|').Select(s => s.Trim()).ToArray()).ToDictionary(f => f[0], StringComparer.OrdinalIgnoreCase);
			}
		}
		string[] d;
		if (!symbolDetails.TryGetValue(quote.Symbol, out d))
		{
			d = new[] { quote.Symbol, "-", "-", "-", "-" };
		}
		CultureInfo c = CultureInfo.InvariantCulture;
		session.Send("DETAIL", string.Join("|", "DETAIL", quote.Symbol, quote.Name, quote.Name, quote.Market, d[1], quote.Sector, d[2], d[3], d[4],
			string.Format(c, "Lot size {0:0}, margin {1:0} %", quote.LotSize, quote.Margin), quote.Currency, string.Format(c, "Previous close {0:0.00}, open {1:0.00}", quote.PreviousClose, quote.Open)));
	}

	// "PIVOT|symbol": "symbol|date|day high|day low|close (the last price)".
	[Request(@"PIVOT\|([^|]*)")]
	private void MarketPivot(Session session, Match m)
	{
		Quote quote;
		if (!KnownQuote(session, m.Groups[1].Value.Trim(), out quote))
		{
			return;
		}
		CultureInfo c = CultureInfo.InvariantCulture;
		lock (quote)
		{
			session.Send("PIVOT", string.Join("|", quote.Symbol, DateTime.Today.ToString("dd/MM/yyyy", c), quote.High.ToString("0.00", c), quote.Low.ToString("0.00", c), quote.Last.ToString("0.00", c)));
		}
	}

	// The symbol search's Post (and its hidden Select): the names of the symbols the user holds or has open orders in.
	[Request("POSTSYMBOLS|GETSELECTED")]
	private void MarketSelected(Session session, Match m)
	{
		HashSet<string> symbols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		lock (Market.Positions)
		{
			symbols.UnionWith(Market.Positions.Where(p => string.Equals(p.User, session.User, StringComparison.OrdinalIgnoreCase) && p.Quantity != 0).Select(p => p.Symbol));
		}
		symbols.UnionWith(RestingOrders(o => string.Equals(o.User, session.User, StringComparison.OrdinalIgnoreCase)).Select(o => o.Symbol));
		Quote quote;
		session.Send("SELECTED", string.Join("|", symbols.Where(s => Market.TryGetQuote(s, out quote)).Select(s => Market.Quotes[s].Name)));
	}
}
