using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

// MainForm's market part: the quotes and records the server sends, routed to the market watch, the depth
// screens and the monitor; depth, details and pivots asked for a symbol; the symbol search's hand-over.
public sealed partial class MainForm
{
	// The latest quote of each symbol.
	public static readonly Dictionary<string, QuoteData> LatestQuotes = new Dictionary<string, QuoteData>();
	private SelectionTracker tracker;
	// The screen that asked the symbol search for a symbol (null: the symbol's information is shown).
	private Form symbolAsker;

	public SelectionTracker SelectionTracker => tracker ?? (tracker = new SelectionTracker(this, new Dictionary<string, ToolStripMenuItem> { { "Monitor", settlementMonitorMenuItem } }));

	// The market-by-price screen.
	public TradeDetailForm MarketByPrice => Screen<TradeDetailForm>();

	// Opens the market-by-order screen on a symbol.
	public void ShowMarketByOrder(string symbol, string market)
	{
		ShowScreen<PriceGridForm2>().SetCodeAndMarket(symbol, market);
	}

	partial void RouteMarketMessage(string key, string payload)
	{
		switch (key)
		{
			case "QUOTE":
				OnQuote(payload);
				break;
			case "RECORD":
				OnRecord(payload);
				break;
			case "MBO":
				OpenScreen<PriceGridForm2>()?.LoadGridRows(payload);
				break;
			case "MBP":
				OpenScreen<TradeDetailForm>()?.LoadGridData(payload);
				break;
			case "DETAIL":
				OpenScreen<RecordForm>()?.ShowLine(payload);
				break;
			case "PIVOT":
				string[] f = payload.Split('|');
				OpenScreen<PivotReportForm>()?.ShowPivots(f[0], f[1], f[2], f[3], f[4]);
				break;
			case "SELECTED":
				OpenScreen<SearchForm>()?.MarkSelected(payload);
				break;
		}
	}

	// A quote: "symbol|market|open|high|low|close|enabled|status|currency|price|ask|change|lot size|last quantity|
	// previous close|margin|volume|day high|day low|traded value". Its market-watch row is Scrip, Current (price),
	// Volume, Value (traded value), Low, High, Change, and Previous (price less change).
	private void OnQuote(string payload)
	{
		string[] f = payload.Split('|');
		QuoteData quote = new QuoteData(f);
		LatestQuotes[quote.Symbol] = quote;
		string[] values = { quote.Symbol, f[9], f[16], f.Length > 19 ? f[19] : "0", f[4], f[3], f[11] };
		Measurement row;
		if (MarketWatchForm.Quotes.TryGetValue(quote.Symbol, out row))
		{
			row.Update(values);
		}
		else
		{
			MarketWatchForm.Quotes[quote.Symbol] = row = new Measurement(values);
		}
		OpenScreen<MainGridForm>()?.ApplyRowLocked(row);
		OpenScreen<RowGridForm>()?.ShowRow(row);
		OpenScreen<PriceGridForm2>()?.ApplyQuote(quote);
		OpenScreen<TradeDetailForm>()?.ApplyQuote(quote);
	}

	// A symbol's settlement record: "SETL|symbol|market|quantity|value|HHmmss".
	private void OnRecord(string payload)
	{
		PageRecord record = new PageRecord();
		record.Parse(payload);
		PageRecords[record.Category] = record;
		OpenScreen<RecordsForm>()?.AddRecord(record);
		OpenScreen<PriceGridForm2>()?.UpdateDetails(record);
		OpenScreen<TradeDetailForm>()?.ApplyRange(record);
	}

	// Shows the monitor, ticks its menu entry and asks for every symbol's record.
	private void ShowMonitor()
	{
		ShowScreen<RecordsForm>();
		SelectionTracker.Check("Monitor", true);
		SendRequest("RECORDS");
	}

	// Shows a screen that needs a symbol, and the symbol search to choose it.
	private void AskSymbol(Form asker)
	{
		symbolAsker = asker;
		ShowScreen<SearchForm>();
	}

	// The symbol chosen in the search (by its name or code) goes to the screen that asked for it.
	private void HandOverSymbol(string chosen)
	{
		SymbolInfo symbol = Symbols.Values.FirstOrDefault(s => s.Name == chosen || s.Symbol == chosen);
		if (symbol == null)
		{
			return;
		}
		Form asker = symbolAsker != null && !symbolAsker.IsDisposed && symbolAsker.Visible ? symbolAsker : null;
		if (asker is PriceGridForm2 byOrder)
		{
			ShowChild(asker);
			byOrder.SetCodeAndMarket(symbol.Symbol, symbol.Exchange);
		}
		else if (asker is TradeDetailForm byPrice)
		{
			ShowChild(asker);
			byPrice.SetCodes(symbol.Symbol, symbol.Exchange);
		}
		else if (asker is PivotReportForm)
		{
			ShowChild(asker);
			SendRequest("PIVOT|" + symbol.Symbol);
		}
		else
		{
			ShowScreen<RecordForm>().ShowRecord(symbol);
			SendRequest("DETAIL|" + symbol.Symbol);
		}
	}
}
