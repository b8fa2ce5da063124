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
}
