/// <summary>
/// Field holder; each field stays null until assigned.
/// </summary>
public sealed class RecordFields
{
	public string Key;
	public string Description;
	public string ListedName;
}
