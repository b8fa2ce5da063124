/// <summary>
/// Pairs a string with an integer in two public, mutable fields.
/// </summary>
public sealed class KeyedValue
{
	public string Text;

	public int Number;
}
