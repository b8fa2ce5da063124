using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

// The chart screens' part of MainForm: the two chart windows, each symbol's ticks (IntradayLogs) kept from the
// server's CHART messages, the chart catalogue (SharedState.ChartCatalog, ChartMarkets) and the quotes the
// chart screen shows.
public sealed partial class MainForm
{
	// The latest quote of each symbol, its market named as the chart screen lists it.
	public static Dictionary<string, QuoteData> ChartQuotes = new Dictionary<string, QuoteData>();
	// The lot size of each symbol; TotalLotSize is their total.
	private static readonly Dictionary<string, double> lotSizes = new Dictionary<string, double>();
	private bool catalogAsked;
	private IntradayFeed intradayFeed;

	// The chart with the quote panel (Trading > Charts) and the tick chart with its table (Utilities > Intraday).
	public QuoteChartForm QuoteChart => Screen<QuoteChartForm>();

	public ChartForm TickChart => Screen<ChartForm>();

	public IntradayFeed IntradayFeed => intradayFeed ?? (intradayFeed = new IntradayFeed(this));

	public void updateLoadingStatus(string text)
	{
		bottomStatusLeftLabel.Text = text;
	}

	partial void RouteChartMessage(string key, string payload)
	{
		switch (key)
		{
			case "CHART":
				LoadTicks(payload);
				break;
			case "QUOTE":
				LoadChartQuote(payload);
				break;
			case "CATALOG":
				LoadCatalog(payload);
				break;
			case "CHARTGRID":
				QuoteChartForm form = OpenScreen<QuoteChartForm>();
				int cut = payload.IndexOf('\n');
				if (form != null && cut > 0 && payload.Substring(0, cut) == ChartSymbol)
				{
					form.FillGrid(payload.Substring(cut + 1));
				}
				break;
		}
	}

	// "symbol|index of the first tick", then one "time|price|running volume" line a tick: the ticks the
	// symbol's SampleLog lacks are added, and the chart windows showing the symbol are drawn again.
	private void LoadTicks(string payload)
	{
		string[] lines = payload.Split('\n');
		string[] head = lines[0].Split('|');
		string symbol = head[0];
		int index = int.Parse(head[1], CultureInfo.InvariantCulture);
		SampleLog log;
		if (!IntradayLogs.TryGetValue(symbol, out log))
		{
			IntradayLogs[symbol] = log = new SampleLog(symbol);
		}
		int level = log.GetLevel();
		if (index > level)
		{
			// Ticks before these are missing: ask for all from the first one lacking.
			SendRequest(string.Format(StringTable.Get(587942059), symbol, level));
			return;
		}
		for (int i = 1; i < lines.Length; i++, index++)
		{
			if (index < level)
			{
				continue;
			}
			string[] f = lines[i].Split('|');
			double price = double.Parse(f[1], NumberStyles.Float, CultureInfo.InvariantCulture);
			log.AddRow(price, f[0], f[2]);
			log.UpdateStats(price, price, ++level);
		}
		ChartForm chart = OpenScreen<ChartForm>();
		if (chart != null && chart.GetSymbolText() == symbol)
		{
			chart.LoadQuotes(log);
		}
		if (ChartSymbol == symbol)
		{
			IntradayFeed.updateChart();
		}
	}

	// A QUOTE: kept for the chart screen, and shown there when it is open; the first one asks for the chart catalogue.
	private void LoadChartQuote(string payload)
	{
		if (!catalogAsked)
		{
			catalogAsked = true;
			SendRequest("CATALOG");
		}
		QuoteData quote = new QuoteData(payload.Split('|'));
		ListedMarket(quote);
		ChartQuotes[quote.Symbol] = quote;
		lotSizes[quote.Symbol] = quote.LotSize;
		TotalLotSize = lotSizes.Values.Sum();
		QuoteChartForm form = OpenScreen<QuoteChartForm>();
		if (form != null)
		{
			form.ApplyQuote(quote);
		}
	}

	// One "symbol|name|market|market description|market as the chart screen lists it" line a symbol.
	private void LoadCatalog(string payload)
	{
		foreach (string line in payload.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
		{
			string[] f = line.Split('|');
			SharedState.ChartCatalog[f[0]] = new CatalogEntry { Code = f[1], CategoryKey = f[2] };
			SharedState.ChartMarkets[f[2]] = new RecordFields { Key = f[2], Description = f[3], ListedName = f[4] };
		}
		foreach (QuoteData quote in ChartQuotes.Values)
		{
			ListedMarket(quote);
		}
	}

	// The quote's market under the name the chart screen's market list gives it.
	private static void ListedMarket(QuoteData quote)
	{
		RecordFields market;
		if (SharedState.ChartMarkets.TryGetValue(quote.Market, out market))
		{
			quote.Market = market.ListedName;
		}
	}
}
