// STAND-IN for the broker's trading server: sign-in, sign-out and the account requests of the login panels.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

public sealed partial class TradingServer
{
	// The client sends passwords XOR-ed with this key and written in hex (its HexEncoder.ToXorHex).
	public const string PasswordKey = "Vtrade2018Key";

	public static string ToXorHex(string text)
	{
		StringBuilder result = new StringBuilder();
		for (int i = 0; i < text.Length; i++)
		{
			result.Append(((int)(text[i] ^ PasswordKey[(i + 1) % PasswordKey.Length])).ToString("x2"));
		}
		return result.ToString().ToUpperInvariant();
	}

	[Request(@"LOGIN\|([^|]*)\|([^|]*)\|([^|]*)")]
	private void Login(Session session, System.Text.RegularExpressions.Match m)
	{
		User user;
		if (!Market.Users.TryGetValue(m.Groups[1].Value, out user) || ToXorHex(user.Password) != m.Groups[2].Value)
		{
			session.Send("LOGIN", "ERR|Invalid user ID or password");
			return;
		}
		session.User = user.Name;
		session.Send("LOGIN", string.Join("|", "OK", user.Name, user.Role, user.FullName, Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant(), user.Phone, user.Region, user.Currency, user.Product, DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture)));
		session.Send("SYMBOLS", string.Join("\n", Market.Quotes.Values.Select(q => string.Join("|", q.Symbol, q.Name, q.Market, q.Currency))));
		foreach (Quote quote in Market.Quotes.Values)
		{
			session.Send("QUOTE", quote.ToLine());
		}
	}

	[Request("LOGOUT")]
	private void Logout(Session session, System.Text.RegularExpressions.Match m)
	{
		session.User = null;
	}
}
