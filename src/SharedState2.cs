internal sealed class SharedState2
{
	public static string SharedValue = string.Empty;
}
