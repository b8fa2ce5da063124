// A symbol of the chart screen's catalogue (SharedState.QuoteMap): its code and the key of its market in SharedState.ResponseMap.
public sealed class CatalogEntry
{
	public string Code;
	public string CategoryKey;
}
