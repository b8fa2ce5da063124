// STAND-IN for the broker's trading server: the chart screens' requests (ChartForm, QuoteChartForm),
// answered from the quotes' tick history, the user's orders and the market list in data/markets.txt.
//   CHART|symbol|level  -> CHART      "symbol|first index\n" then one "HH:mm:ss|price|running volume"
//                                     line a tick, from the tick the client lacks (level = ticks it has);
//                                     later ticks of that symbol follow live, one message each.
//                                     An unknown symbol -> ERROR.
//   CATALOG             -> CATALOG    one "symbol|name|market|market description|market as the chart
//                                     screen lists it" line a symbol.
//   CHARTGRID|symbol    -> CHARTGRID  "symbol\n" then up to three "value|symbol|side quantity|price|
//                                     validity" records, joined by '*': the user's open orders on the
//                                     symbol, newest first.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

public sealed partial class TradingServer
{
	// The symbols whose charts each session has asked for: their new ticks are sent to it live.
	private readonly Dictionary<Session, HashSet<string>> chartWatch = new Dictionary<Session, HashSet<string>>();

	[Request(@"CHART\|([^|]*)\|(\d+)")]
	private void Chart(Session session, Match m)
	{
		Quote quote;
		if (!KnownQuote(session, m.Groups[1].Value, out quote))
		{
			return;
		}
		lock (chartWatch)
		{
			HashSet<string> symbols;
			if (!chartWatch.TryGetValue(session, out symbols))
			{
				chartWatch[session] = symbols = new HashSet<string>();
			}
			symbols.Add(quote.Symbol);
		}
		session.Send("CHART", TickLines(quote, int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)));
	}

	// A new tick goes to the sessions that watch the symbol's chart.
	[OnQuote]
	private void ChartTick(Quote quote)
	{
		string lines = null;
		foreach (Session session in Sessions.Where(s => s.LoggedIn))
		{
			lock (chartWatch)
			{
				HashSet<string> symbols;
				if (!chartWatch.TryGetValue(session, out symbols) || !symbols.Contains(quote.Symbol))
				{
					continue;
				}
			}
			if (lines == null)
			{
				lock (quote)
				{
					lines = TickLines(quote, quote.Ticks.Count - 1);
				}
			}
			session.Send("CHART", lines);
		}
	}

	private static string TickLines(Quote quote, int from)
	{
		StringBuilder text = new StringBuilder();
		lock (quote)
		{
			from = Math.Max(0, Math.Min(from, quote.Ticks.Count));
			text.Append(quote.Symbol).Append('|').Append(from);
			for (int i = from; i < quote.Ticks.Count; i++)
			{
				Tick tick = quote.Ticks[i];
				text.Append('\n').Append(string.Join("|", tick.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture), tick.Price.ToString("0.00", CultureInfo.InvariantCulture), tick.Volume.ToString(CultureInfo.InvariantCulture)));
			}
		}
		return text.ToString();
	}

	[Request("CATALOG")]
	private void Catalog(Session session, Match m)
	{
		Dictionary<string, string[]> markets = File.ReadAllLines(Path.Combine(Market.Folder, "markets.txt")).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|').Select(s => s.Trim()).ToArray()).ToDictionary(f => f[0]);
		session.Send("CATALOG", string.Join("\n", Market.Quotes.Values.Where(q => markets.ContainsKey(q.Market)).Select(q => string.Join("|", q.Symbol, q.Name, q.Market, markets[q.Market][1], markets[q.Market][2]))));
	}

	[Request(@"CHARTGRID\|([^|]*)")]
	private void ChartGrid(Session session, Match m)
	{
		Quote quote;
		if (!KnownQuote(session, m.Groups[1].Value, out quote))
		{
			return;
		}
		Order[] orders;
		lock (Market.Orders)
		{
			orders = Market.Orders.Where(o => o.User == session.User && o.Symbol == quote.Symbol && o.Remaining > 0 && IsOpen(o)).OrderByDescending(o => o.Time).Take(3).ToArray();
		}
		CultureInfo c = CultureInfo.InvariantCulture;
		session.Send("CHARTGRID", quote.Symbol + "\n" + string.Join("*", orders.Select(o => string.Join("|", (o.Remaining * o.Price).ToString("0.00", c), o.Symbol, o.Side + " " + o.Remaining.ToString(c), o.Price.ToString("0.00", c), o.Validity))));
	}
}
