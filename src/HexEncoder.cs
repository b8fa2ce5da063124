/// <summary>
/// Converts a string to upper-case hex by XOR-ing each character with a key character, starting
/// from the key's second character and wrapping around; one-digit results get a fixed string table
/// prefix.
/// </summary>
internal sealed class HexEncoder
{
	public HexEncoder()
	{
	}

	public static string ToXorHex(string text)
	{
		string result = string.Empty;
		string key = StringTable.Get(587942830);
		int keyChar = 0;

		{
			string hex;
			int i = 0;
			for (; i < text.Length; i++)
			{
				char c = text.ToCharArray()[i];
				keyChar = key.Substring((i + 1) % key.Length, 1).ToCharArray()[0];

				hex = System.Convert.ToString(c ^ keyChar, 16);
				if (hex.Length == 1)
				{
					hex = StringTable.Get(587954968) + hex;
				}

				result += hex;
			}
		}
		return result.ToUpper();
	}
}
