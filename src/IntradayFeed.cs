// What QuoteChartForm's code box drives (MainForm.grdAcoesTrxGrouped): the code the chart screen shows,
// the server requests for its ticks and the user's orders on it, and the chart and quote panel fed
// from what has arrived.
public sealed class IntradayFeed
{
	private readonly MainForm owner;
	private string code = string.Empty;

	public IntradayFeed(MainForm owner)
	{
		this.owner = owner;
	}

	// A new code in the chart screen: its ticks not yet held (CHART|code|level) and its grid rows are asked for.
	public void hideCodeActionGrid(string code, string market)
	{
		this.code = code;
		int level = MainForm.listEventsByCode.ContainsKey(code) ? MainForm.listEventsByCode[code].GetLevel() : 0;
		owner.avl(string.Format(StringTable.cfj(587942059), code, level));
		owner.avl("CHARTGRID|" + code);
	}

	// The chart screen shows the code's ticks held so far and its latest quote.
	public void updateChart()
	{
		QuoteChartForm form = owner.OpenScreen<QuoteChartForm>();
		if (form == null || code.Length == 0)
		{
			return;
		}
		SampleLog log;
		if (MainForm.listEventsByCode.TryGetValue(code, out log))
		{
			form.ReloadData(log);
		}
		QuoteData quote;
		if (MainForm.ChartQuotes.TryGetValue(code, out quote))
		{
			form.ApplyQuote(quote);
		}
	}
}
