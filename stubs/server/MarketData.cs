// STAND-IN data of the broker's trading server: loads the small data set in data/ and keeps what clients send.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

public sealed class User
{
	public string Name, Password, Role, FullName, Phone, Email, Region, Currency, Product, Branch;
	public double Cash;
}

public sealed class Quote
{
	public string Symbol, Name, Market, Currency, Sector;
	public double PreviousClose, Open, High, Low, Last, Bid, Ask, LotSize, Margin;
	public long BidQty, AskQty, LastQty, Volume;
	public DateTime Time;
	// Every trade of the day: time, price and the running volume.
	public readonly List<Tick> Ticks = new List<Tick>();

	public double Change => Last - PreviousClose;

	public double ChangePercent => PreviousClose == 0 ? 0 : Change / PreviousClose * 100;

	// The QUOTE live message, in the field order of the client's QuoteData: symbol, market, open, high,
	// low, close, enabled, status, currency, price, ask, change, lot size, last quantity, previous close,
	// margin %, volume, day high, day low; then the day's traded value (the market watch's Value).
	public string ToLine()
	{
		lock (this)
		{
			return string.Join("|", Symbol, Market, F(Open), F(High), F(Low), F(Last), "1", "OPEN", Currency, F(Last), F(Ask), F(Change), F(LotSize), LastQty, F(PreviousClose), F(Margin), Volume, F(High), F(Low), F(Ticks.Sum(t => t.Price * t.Quantity)));
		}
	}

	private static string F(double value) => value.ToString("0.00", CultureInfo.InvariantCulture);

	// Prices move in steps of the tick size, 0.05.
	public const double TickSize = 0.05;

	public static double Round(double price) => Math.Round(price * 20, MidpointRounding.AwayFromZero) / 20;
}

public struct Tick
{
	public DateTime Time;
	public double Price;
	public long Quantity, Volume;
}

public sealed class Order
{
	public string Id, User, Client, Symbol, Market, Side, Type, Validity, Status;
	public long Quantity, Filled;
	public double Price;
	public DateTime Time;

	public long Remaining => Quantity - Filled;

	public bool IsBuy => MarketData.IsBuySide(Side);
}

public sealed class Trade
{
	public string Id, OrderId, User, Client, Symbol, Market, Side;
	public long Quantity;
	public double Price;
	public DateTime Time;
}

public sealed class Client
{
	public string Code, Name, Firm, Trader;
}

// A client account's holding in a symbol: now, and at the start of the day (before today's trades).
public sealed class Position
{
	public string User, Symbol;
	public long Quantity, OpeningQuantity;
	public double AveragePrice, OpeningPrice;
}

public sealed class MarketData
{
	public readonly Dictionary<string, User> Users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
	public readonly Dictionary<string, Quote> Quotes = new Dictionary<string, Quote>(StringComparer.OrdinalIgnoreCase);
	public readonly List<Order> Orders = new List<Order>();
	public readonly List<Trade> Trades = new List<Trade>();
	public readonly List<Position> Positions = new List<Position>();
	public readonly List<Client> Clients = new List<Client>();
	private readonly Random random = new Random();
	private int nextOrder = 1000, nextTrade = 5000;
	// The folder of the data set, for the files only some requests read.
	public readonly string Folder;

	public MarketData(string folder)
	{
		Folder = folder;
		foreach (string[] f in Read(folder, "users.txt"))
		{
			Users[f[0]] = new User { Name = f[0], Password = f[1], Role = f[2], FullName = f[3], Phone = f[4], Email = f[5], Region = f[6], Currency = f[7], Product = f[8], Branch = f[9], Cash = Number(f[10]) };
		}
		// The day's trades before the stand-in started; a symbol without any has its opening trade alone.
		ILookup<string, string[]> history = Read(folder, "ticks.txt").ToLookup(f => f[0]);
		DateTime start = DateTime.Now;
		foreach (string[] f in Read(folder, "symbols.txt"))
		{
			Quote q = new Quote { Symbol = f[0], Name = f[1], Market = f[2], Currency = f[3], Sector = f[4], PreviousClose = Number(f[5]), Open = Number(f[6]), LotSize = Number(f[7]), Margin = Number(f[8]), Volume = (long)Number(f[9]) };
			q.High = q.Low = q.Last = q.Open;
			q.Time = DateTime.Today.AddHours(9.5);
			Quotes[q.Symbol] = q;
			if (!history.Contains(q.Symbol))
			{
				AddTick(q, q.Open, q.Volume);
			}
			foreach (string[] t in history[q.Symbol])
			{
				q.Volume = q.Ticks.Count == 0 ? (long)Number(t[3]) : q.Volume;
				AddTick(q, Number(t[2]), (long)Number(t[3]), start.AddMinutes(-Number(t[1])));
			}
		}
		foreach (string[] f in Read(folder, "clients.txt"))
		{
			Clients.Add(new Client { Code = f[0], Name = f[1], Firm = f[2], Trader = f[3] });
		}
		foreach (string[] f in Read(folder, "positions.txt"))
		{
			Positions.Add(new Position { User = f[0], Symbol = f[1], Quantity = (long)Number(f[2]), AveragePrice = Number(f[3]), OpeningQuantity = (long)Number(f[2]), OpeningPrice = Number(f[3]) });
		}
		foreach (string[] f in Read(folder, "orders.txt"))
		{
			Orders.Add(new Order { Id = NewOrderId(), User = f[0], Client = f[1], Symbol = f[2], Market = Quotes[f[2]].Market, Side = f[3], Quantity = (long)Number(f[4]), Price = Number(f[5]), Type = f[6], Validity = f[7], Status = "OPEN", Time = DateTime.Today.Add(TimeSpan.Parse(f[8], CultureInfo.InvariantCulture)) });
		}
		foreach (string[] f in Read(folder, "trades.txt"))
		{
			Quote q = Quotes[f[2]];
			Trade trade = new Trade { Id = NewTradeId(), OrderId = NewOrderId(), User = f[0], Client = f[1], Symbol = f[2], Market = q.Market, Side = f[3], Quantity = (long)Number(f[4]), Price = Number(f[5]), Time = DateTime.Today.Add(TimeSpan.Parse(f[6], CultureInfo.InvariantCulture)) };
			Trades.Add(trade);
			ApplyTrade(trade);
		}
	}

	private static IEnumerable<string[]> Read(string folder, string file)
	{
		return File.ReadAllLines(Path.Combine(folder, file)).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|').Select(s => s.Trim()).ToArray());
	}

	public static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);

	public string NewOrderId()
	{
		lock (this)
		{
			return (nextOrder++).ToString(CultureInfo.InvariantCulture);
		}
	}

	public string NewTradeId()
	{
		lock (this)
		{
			return (nextTrade++).ToString(CultureInfo.InvariantCulture);
		}
	}

	// Every side but SELL and SHORT buys (BUY, MARGIN, FORWARD, CBUY, MTS).
	public static bool IsBuySide(string side) => side != "SELL" && side != "SHORT";

	// The side the client's screens read: FORWARD counts as BUY, MARGIN as CBUY (the Order menu's families).
	public static string ShownSide(string side) => side == "FORWARD" ? "BUY" : side == "MARGIN" ? "CBUY" : side;

	// A trade moves its client's holding in the symbol, and the average price of what is held.
	public void ApplyTrade(Trade trade)
	{
		long quantity = IsBuySide(trade.Side) ? trade.Quantity : -trade.Quantity;
		lock (Positions)
		{
			Position position = Positions.FirstOrDefault(p => p.User == trade.Client && p.Symbol == trade.Symbol);
			if (position == null)
			{
				Positions.Add(position = new Position { User = trade.Client, Symbol = trade.Symbol });
			}
			long total = position.Quantity + quantity;
			if (Math.Sign(position.Quantity) == Math.Sign(quantity) || position.Quantity == 0)
			{
				position.AveragePrice = (position.AveragePrice * Math.Abs(position.Quantity) + trade.Price * Math.Abs(quantity)) / Math.Abs(total);
			}
			else if (Math.Sign(total) == Math.Sign(quantity))
			{
				position.AveragePrice = trade.Price;
			}
			position.Quantity = total;
		}
	}

	public bool TryGetQuote(string symbol, out Quote quote) => Quotes.TryGetValue(symbol ?? string.Empty, out quote);

	// A trade at the given price (now, unless its time is given): last, high, low, volume and the tick history follow.
	public void AddTick(Quote q, double price, long quantity, DateTime? time = null)
	{
		lock (q)
		{
			q.Last = price;
			q.High = Math.Max(q.High, price);
			q.Low = Math.Min(q.Low, price);
			q.LastQty = quantity;
			if (q.Ticks.Count > 0)
			{
				q.Volume += quantity;
			}
			q.Time = time ?? (q.Ticks.Count == 0 ? q.Time : DateTime.Now);
			q.Bid = Quote.Round(price - 0.05);
			q.Ask = Quote.Round(price + 0.05);
			q.BidQty = 500 * (1 + random.Next(20));
			q.AskQty = 500 * (1 + random.Next(20));
			q.Ticks.Add(new Tick { Time = q.Time, Price = price, Quantity = quantity, Volume = q.Volume });
		}
	}

	// One step of the market: a few symbols trade a little up or down. Returns the quotes that changed.
	public List<Quote> Step()
	{
		List<Quote> changed = new List<Quote>();
		foreach (Quote q in Quotes.Values)
		{
			if (random.Next(3) != 0)
			{
				continue;
			}
			double price = Quote.Round(Math.Max(0.05, q.Last + 0.05 * (random.Next(5) - 2)));
			AddTick(q, price, 100 * (1 + random.Next(50)));
			changed.Add(q);
		}
		return changed;
	}
}
