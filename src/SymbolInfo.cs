// One instrument of the server's symbol list (MainForm.Symbols); the details arrive later with the detail line.
public sealed class SymbolInfo
{
	public string Symbol, Name, Exchange, Currency, TickSize;
	public string Description, Isin, Sector, Industry, Website, Cusip, Notes;
	// True once the details have been read from the server.
	public bool HasDetails;
}
