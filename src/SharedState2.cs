internal sealed class SharedState2
{
	/// <summary>
	/// Starts as an empty string rather than null.
	/// </summary>
	public static string ScriptSymbol = string.Empty;
}
