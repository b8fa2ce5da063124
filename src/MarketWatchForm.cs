using System.Collections.Generic;

// The market watch's data: the latest row of each symbol (filled by MainForm from the server's quotes),
// and its link to the server for the keep-alive.
public sealed class MarketWatchForm
{
	public static Dictionary<string, Measurement> Quotes = new Dictionary<string, Measurement>();
	private readonly MainForm owner;

	public MarketWatchForm(MainForm owner)
	{
		this.owner = owner;
	}

	public void Send(string request)
	{
		owner.SendRequest(request);
	}
}
