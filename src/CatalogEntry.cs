// A symbol of the chart screen's catalogue (SharedState.QuoteMap): what the screen shows beside the typed code (the instrument's name), and the key of its market in SharedState.ResponseMap.
public sealed class CatalogEntry
{
	public string Code;
	public string CategoryKey;
}
