public sealed class RecordFields
{
	public string FirstValue;
	public string SecondValue;
	public string ThirdValue;
}
