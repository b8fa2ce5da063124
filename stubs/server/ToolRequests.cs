// STAND-IN for the broker's trading server: the requests of the client's tools — the margin calculator's
// figures for a symbol, the password change, the product login (a licence/trial gate the stand-in always
// refuses), the keep-alive — and the price alerts it sends for the tray balloons.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

public sealed partial class TradingServer
{
	// The rupee/dollar rate the margin figures are also shown in.
	public const double DollarRate = 278.50;

	// The margin calculator: "MARGIN|code" -> MARGIN "^"-separated figures of the symbol and the user's holding
	// (code, bid, ask, loan on open buys, loan on the holding, same in dollars, last, last in dollars, volume, open,
	// open in dollars, margin %, margin %, rating, rating, margin on open buys, margin on the holding, same in
	// dollars, unrealized profit, bid less last, change, previous close, holding value, cash).
	[Request(@"MARGIN\|([^|]*)")]
	private void MarginFigures(Session session, Match m)
	{
		Quote q;
		if (!KnownQuote(session, m.Groups[1].Value.Trim(), out q))
		{
			return;
		}
		User user = Market.Users[session.User];
		Position position = Market.Positions.FirstOrDefault(p => p.User == user.Name && string.Equals(p.Symbol, q.Symbol, StringComparison.OrdinalIgnoreCase));
		long held = position != null ? position.Quantity : 0;
		double average = position != null ? position.AveragePrice : 0;
		double openBuys;
		lock (Market.Orders)
		{
			openBuys = Market.Orders.Where(o => o.User == user.Name && o.Symbol == q.Symbol && o.IsBuy && IsOpen(o)).Sum(o => o.Remaining * o.Price);
		}
		string rating = q.Margin <= 25 ? "A+" : q.Margin <= 30 ? "AA" : "BOX MANOK";
		lock (q)
		{
			double value = held * q.Last;
			double loan = value * (100 - q.Margin) / 100, margin = value * q.Margin / 100;
			session.Send("MARGIN", string.Join("^", q.Symbol, F(q.Bid), F(q.Ask), F(openBuys * (100 - q.Margin) / 100), F(loan), F(loan / DollarRate), F(q.Last), F(q.Last / DollarRate),
				q.Volume.ToString(CultureInfo.InvariantCulture), F(q.Open), F(q.Open / DollarRate), F(q.Margin), F(q.Margin), rating, rating, F(openBuys * q.Margin / 100), F(margin), F(margin / DollarRate),
				F((q.Last - average) * held), F(q.Bid - q.Last), F(q.Change), F(q.PreviousClose), F(value), F(user.Cash)));
		}
	}

	// The password change: "CHANGEPWD|user|role|new|new again|current|#", passwords in the client's XOR-hex form.
	// The current one must be the user's, the new one must follow the client's rules and differ; it is kept.
	[Request(@"CHANGEPWD\|([^|]*)\|([^|]*)\|([^|]*)\|([^|]*)\|([^|]*)\|#")]
	private void ChangePassword(Session session, Match m)
	{
		User user = Market.Users[session.User];
		string password = FromXorHex(m.Groups[3].Value);
		bool valid = string.Equals(m.Groups[1].Value, user.Name, StringComparison.OrdinalIgnoreCase) && m.Groups[5].Value == ToXorHex(user.Password) && m.Groups[3].Value == m.Groups[4].Value
			&& password != null && password.Length >= 8 && password.All(char.IsLetterOrDigit) && password.Any(char.IsLetter) && password.Any(char.IsDigit) && password != user.Password;
		if (valid)
		{
			user.Password = password;
		}
		Log.WriteLine("  password of {0} {1}", user.Name, valid ? "changed" : "not changed");
		session.Send("CHANGEPWD", valid ? "PASSWORD_CHANGED" : "PASSWORD_REJECTED");
	}

	// The inverse of ToXorHex (null when the text is not in that form).
	public static string FromXorHex(string hex)
	{
		if (hex.Length % 2 != 0 || !hex.All(Uri.IsHexDigit))
		{
			return null;
		}
		StringBuilder result = new StringBuilder();
		for (int i = 0; i < hex.Length / 2; i++)
		{
			result.Append((char)(Convert.ToInt32(hex.Substring(2 * i, 2), 16) ^ PasswordKey[(i + 1) % PasswordKey.Length]));
		}
		return result.ToString();
	}

	// The product login of the client's settings gate: "sendr|product^user^role^password|#". A licence/trial check:
	// the stand-in never lets it pass — a wrong password is an error, a right one finds the trial expired.
	[Request(@"sendr\|([^^|]*)\^([^^|]*)\^([^^|]*)\^([^^|]*)\|#")]
	private void ProductLogin(Session session, Match m)
	{
		User user;
		if (!Market.Users.TryGetValue(m.Groups[2].Value, out user) || ToXorHex(user.Password) != m.Groups[4].Value)
		{
			session.Send("SENDR", "loginPassError");
			return;
		}
		session.Send("SENDR", "expired|" + TrialNote(user) + "|" + m.Groups[1].Value);
	}

	// The gate's server choice: "apppid N"; every server finds the trial expired.
	[Request(@"apppid (\d+)")]
	private void ProductServer(Session session, Match m)
	{
		User user = Market.Users[session.User];
		session.Send("SENDR", "expired|Server " + m.Groups[1].Value + ": " + TrialNote(user) + "|" + user.Product);
	}

	private static string TrialNote(User user) => "No licence is registered for " + user.Name + "; please contact your broker";

	// The keep-alive: counted.
	[Request("HEARTBEAT")]
	private void Heartbeat(Session session, Match m)
	{
		int count;
		lock (Heartbeats)
		{
			Heartbeats.TryGetValue(session.User, out count);
			Heartbeats[session.User] = ++count;
		}
		Log.WriteLine("  keep-alive #{0} from {1}", count, session.User);
	}

	public readonly Dictionary<string, int> Heartbeats = new Dictionary<string, int>();

	// Price alerts: when a symbol's last price crosses its previous close, every client hears of it:
	// "PRICE|time|symbol|market|title|symbol|last|previous close|direction".
	[OnQuote]
	private void PriceAlert(Quote q)
	{
		int side;
		string line;
		lock (q)
		{
			side = Math.Sign(q.Last - q.PreviousClose);
			line = string.Join("|", "PRICE", DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture), q.Symbol, q.Market, "Price alert: " + q.Symbol + (side > 0 ? " rose above" : " fell below") + " its previous close " + F(q.PreviousClose),
				q.Symbol, F(q.Last), F(q.PreviousClose), side > 0 ? "UP" : "DOWN");
		}
		int before;
		lock (alertSides)
		{
			if (!alertSides.TryGetValue(q.Symbol, out before))
			{
				before = Math.Sign(q.Open - q.PreviousClose);
			}
			if (side != 0)
			{
				alertSides[q.Symbol] = side;
			}
		}
		if (side != 0 && before != 0 && side != before)
		{
			Log.WriteLine("{0:HH:mm:ss} alert: {1}", DateTime.Now, line);
			Broadcast("ALERT", line);
		}
	}

	private readonly Dictionary<string, int> alertSides = new Dictionary<string, int>();
}
