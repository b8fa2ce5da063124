using System.Collections.Generic;
using System.Linq;

// What the other classes read of the logged-in session; filled by MainForm from the server's login reply.
internal static class SharedState
{
	public static string UserName = string.Empty;
	public static string UserRole = string.Empty;
	public static string ProductName = string.Empty;
	public static string AuthToken = string.Empty;
	public static string Phone = string.Empty;
	public static string Region = string.Empty;
	public static string Currency = string.Empty;
	// The XOR-hex form of the password the user logged in with.
	public static string CurrentPassword = string.Empty;
	public static bool IsOnline;
	public static bool IsDebugMode;
	// Quotes by symbol for the chart screen, and the market of each category key.
	public static Dictionary<string, CatalogEntry> ChartCatalog = new Dictionary<string, CatalogEntry>();
	public static Dictionary<string, RecordFields> ChartMarkets = new Dictionary<string, RecordFields>();

	// A typed code (client, login or symbol) in its stored form: trimmed and in capitals; false when there is none or it holds more than letters, digits, '-' and '.'.
	public static bool TryParseCode(string text, out string code)
	{
		code = (text ?? string.Empty).Trim().ToUpperInvariant();
		return code.Length > 0 && code.All(c => char.IsLetterOrDigit(c) || c == '-' || c == '.');
	}

	// A typed symbol checked against the server's symbol list: its stored form and its name; false when it is not listed.
	public static bool TryParseSymbol(string text, out string symbol, out string name)
	{
		SymbolInfo info;
		TryParseCode(text, out symbol);
		name = MainForm.Symbols.TryGetValue(symbol, out info) ? info.Name : string.Empty;
		return info != null;
	}
}
