// What QuoteChartForm's code box drives (MainForm.IntradayFeed): the code the chart screen shows,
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
	public void requestCode(string code, string market)
	{
		this.code = code;
		int level = MainForm.IntradayLogs.ContainsKey(code) ? MainForm.IntradayLogs[code].GetLevel() : 0;
		owner.SendRequest(string.Format(StringTable.Get(587942059), code, level));
		owner.SendRequest("CHARTGRID|" + code);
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
		if (MainForm.IntradayLogs.TryGetValue(code, out log))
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
