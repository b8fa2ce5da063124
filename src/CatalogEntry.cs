// A symbol of the chart screen's catalogue (SharedState.ChartCatalog): what the screen shows beside the typed code (the instrument's name), and the key of its market in SharedState.ChartMarkets.
public sealed class CatalogEntry
{
	public string Code;
	public string CategoryKey;
}
