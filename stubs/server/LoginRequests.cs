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

	[Request(@"LOGIN\|([^|]*)\|([^|]*)")]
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
		SendSessionData(session, user);
	}

	// What a client holds of the market after login: its accounts, the symbols, their quotes and the market figures.
	private void SendSessionData(Session session, User user)
	{
		session.Send("CLIENTS", string.Join("\n", Market.Clients.Where(c => c.Trader == user.Name || user.Role == "A").Select(c => c.Code + "|" + c.Firm)));
		session.Send("SYMBOLS", string.Join("\n", Market.Quotes.Values.Select(q => string.Join("|", q.Symbol, q.Name, q.Market, q.Currency, F(Quote.TickSize)))));
		foreach (Quote quote in Market.Quotes.Values)
		{
			session.Send("QUOTE", quote.ToLine());
		}
		session.Send("INDEX", IndexLine());
	}

	[Request("REFRESH")]
	private void Refresh(Session session, System.Text.RegularExpressions.Match m)
	{
		SendSessionData(session, Market.Users[session.User]);
	}

	[Request("INDEX")]
	private void Index(Session session, System.Text.RegularExpressions.Match m)
	{
		session.Send("INDEX", IndexLine());
	}

	[Request("LOGOUT")]
	private void Logout(Session session, System.Text.RegularExpressions.Match m)
	{
		session.User = null;
	}

	// Forgot password: the registered mobile and e-mail must be the user's.
	[Request(@"RESET\|([^|]*)\|([^|]*)\|([^|]*)\|([^|]*)")]
	private void LoginReset(Session session, System.Text.RegularExpressions.Match m)
	{
		User user;
		if (!Market.Users.TryGetValue(m.Groups[1].Value, out user) || Digits(user.Phone) != Digits(m.Groups[2].Value) || !string.Equals(user.Email, m.Groups[3].Value, StringComparison.OrdinalIgnoreCase))
		{
			session.Send("RESET", "The details do not match our records");
			return;
		}
		session.Send("RESET", "Password reset instructions were sent to " + user.Email);
	}

	// Sign up: the request is kept and numbered.
	[Request(@"REGISTER\|([^|]*)\|([^|]*)\|([^|]*)\|([^|]*)\|([^|]*)")]
	private void LoginRegister(Session session, System.Text.RegularExpressions.Match m)
	{
		if (!m.Groups[2].Value.Contains("@"))
		{
			session.Send("REGISTER", "Enter a valid e-mail address");
			return;
		}
		int number;
		lock (Registrations)
		{
			Registrations.Add(string.Join("|", m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value, m.Groups[5].Value));
			number = Registrations.Count;
		}
		session.Send("REGISTER", "Thank you " + m.Groups[1].Value + ", request #" + number + " received; we will contact you at " + m.Groups[2].Value);
	}

	public readonly System.Collections.Generic.List<string> Registrations = new System.Collections.Generic.List<string>();

	private static string Digits(string text) => new string(text.Where(char.IsDigit).ToArray());

	// The market figures of the client's top status strip, computed from the quotes.
	public string IndexLine()
	{
		Quote[] quotes = Market.Quotes.Values.ToArray();
		double previous = quotes.Sum(q => q.PreviousClose * q.LotSize), now = quotes.Sum(q => q.Last * q.LotSize);
		double baseValue = 45000;
		double value = baseValue * now / previous, high = baseValue * quotes.Sum(q => q.High * q.LotSize) / previous, low = baseValue * quotes.Sum(q => q.Low * q.LotSize) / previous;
		CultureInfo c = CultureInfo.InvariantCulture;
		return string.Join("|", "KSE100", value.ToString("#,##0.00", c), (value - baseValue).ToString("0.00", c), ((value - baseValue) / baseValue * 100).ToString("0.00", c), high.ToString("#,##0.00", c), low.ToString("#,##0.00", c),
			quotes.Sum(q => q.Volume).ToString("#,##0", c), quotes.Sum(q => q.Volume * q.Last).ToString("#,##0", c), quotes.Count(q => q.Change > 0), quotes.Count(q => q.Change < 0), quotes.Count(q => q.Change == 0), "Market Open");
	}
}
