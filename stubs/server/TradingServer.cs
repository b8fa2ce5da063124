// STAND-IN for the broker's trading server, which can't be had here. It is not the real server: it
// listens on 127.0.0.1, holds the small data set in data/ (users, symbols, quotes, positions, orders,
// trades), keeps the orders clients send, fills those that cross the quote, and answers every request
// the Vtrade client sends, in the format the receiving screen parses.
//
// Message format, both ways: UTF-8 text, each message ended by one NUL byte (\0); a message may hold
// new lines.
//   client -> server: the request text exactly as the client builds it (e.g. "LOGIN|USER|PASSWORD|",
//                     or the query strings the screens send).
//   server -> client: "<KEY>\n<payload>". KEY names the kind of answer or live message (LOGIN, QUOTE,
//                     ...); the payload is what the receiving screen parses, unchanged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

public sealed partial class TradingServer
{
	// Marks a handler: it answers the requests whose whole text matches Pattern.
	[AttributeUsage(AttributeTargets.Method)]
	private sealed class RequestAttribute : Attribute
	{
		public readonly Regex Pattern;

		public RequestAttribute(string pattern)
		{
			Pattern = new Regex("^(?:" + pattern + ")$", RegexOptions.Singleline);
		}
	}

	// Marks a method called after every change of an order (its new state, and the trade when it filled): void (Order, Trade).
	[AttributeUsage(AttributeTargets.Method)]
	private sealed class OnOrderAttribute : Attribute
	{
	}

	// Marks a method called after every change of a quote: void (Quote).
	[AttributeUsage(AttributeTargets.Method)]
	private sealed class OnQuoteAttribute : Attribute
	{
	}

	public sealed class Session
	{
		internal readonly TcpClient Client;
		private readonly object writeLock = new object();
		public string User;
		public DateTime LastRequest = DateTime.Now;

		internal Session(TcpClient client)
		{
			Client = client;
		}

		public bool LoggedIn => User != null;

		public void Send(string key, string payload)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(key + "\n" + payload + "\0");
			lock (writeLock)
			{
				try
				{
					Client.GetStream().Write(bytes, 0, bytes.Length);
				}
				catch (Exception)
				{
				}
			}
		}
	}

	private readonly List<Session> sessions = new List<Session>();
	private readonly List<KeyValuePair<RequestAttribute, MethodInfo>> handlers = new List<KeyValuePair<RequestAttribute, MethodInfo>>();
	private readonly List<MethodInfo> orderListeners = new List<MethodInfo>();
	private readonly List<MethodInfo> quoteListeners = new List<MethodInfo>();
	private TcpListener listener;
	private Timer ticker;
	private static readonly System.Globalization.CultureInfo Invariant = System.Globalization.CultureInfo.InvariantCulture;
	public readonly MarketData Market;
	public readonly TextWriter Log;
	public readonly string DataFolder;

	public TradingServer(string dataFolder, TextWriter log)
	{
		DataFolder = dataFolder;
		Market = new MarketData(dataFolder);
		Log = log ?? TextWriter.Null;
		foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
		{
			RequestAttribute attribute = method.GetCustomAttribute<RequestAttribute>();
			if (attribute != null)
			{
				handlers.Add(new KeyValuePair<RequestAttribute, MethodInfo>(attribute, method));
			}
			if (method.GetCustomAttribute<OnOrderAttribute>() != null)
			{
				orderListeners.Add(method);
			}
			if (method.GetCustomAttribute<OnQuoteAttribute>() != null)
			{
				quoteListeners.Add(method);
			}
		}
	}

	// Starts listening on 127.0.0.1:port (0 picks a free port) and returns the port.
	public int Start(int port, int tickMilliseconds = 2000)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(AcceptLoop) { IsBackground = true }.Start();
		ticker = new Timer(_ => Tick(), null, tickMilliseconds, tickMilliseconds);
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	public void Stop()
	{
		ticker?.Dispose();
		listener?.Stop();
		lock (sessions)
		{
			foreach (Session session in sessions)
			{
				session.Client.Close();
			}
			sessions.Clear();
		}
	}

	public Session[] Sessions
	{
		get
		{
			lock (sessions)
			{
				return sessions.ToArray();
			}
		}
	}

	// Sends a live message to every logged-in client (or only to the given user's).
	public void Broadcast(string key, string payload, string user = null)
	{
		foreach (Session session in Sessions.Where(s => s.LoggedIn && (user == null || s.User == user)))
		{
			session.Send(key, payload);
		}
	}

	private void AcceptLoop()
	{
		while (true)
		{
			TcpClient client;
			try
			{
				client = listener.AcceptTcpClient();
			}
			catch (Exception)
			{
				return;
			}
			Session session = new Session(client);
			lock (sessions)
			{
				sessions.Add(session);
			}
			new Thread(() => ReadLoop(session)) { IsBackground = true }.Start();
		}
	}

	private void ReadLoop(Session session)
	{
		List<byte> message = new List<byte>();
		byte[] buffer = new byte[8192];
		try
		{
			NetworkStream stream = session.Client.GetStream();
			int count;
			while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
			{
				for (int i = 0; i < count; i++)
				{
					if (buffer[i] != 0)
					{
						message.Add(buffer[i]);
						continue;
					}
					Handle(session, Encoding.UTF8.GetString(message.ToArray()));
					message.Clear();
				}
			}
		}
		catch (Exception)
		{
		}
		lock (sessions)
		{
			sessions.Remove(session);
		}
		session.Client.Close();
		Log.WriteLine("{0:HH:mm:ss} {1} disconnected", DateTime.Now, session.User ?? "client");
	}

	// Runs the handler whose pattern matches the request; requests other than LOGIN need a login.
	public void Handle(Session session, string request)
	{
		session.LastRequest = DateTime.Now;
		foreach (KeyValuePair<RequestAttribute, MethodInfo> handler in handlers)
		{
			Match match = handler.Key.Pattern.Match(request);
			if (!match.Success)
			{
				continue;
			}
			if (!session.LoggedIn && !handler.Value.Name.StartsWith("Login"))
			{
				session.Send("ERROR", "Not logged in");
				return;
			}
			Log.WriteLine("{0:HH:mm:ss} {1}: {2}", DateTime.Now, session.User ?? "client", request.Length > 200 ? request.Substring(0, 200) + "..." : request);
			try
			{
				handler.Value.Invoke(this, new object[] { session, match });
			}
			catch (TargetInvocationException e)
			{
				Log.WriteLine("  failed: " + e.InnerException);
				session.Send("ERROR", e.InnerException.Message);
			}
			return;
		}
		Log.WriteLine("{0:HH:mm:ss} {1}: unknown request {2}", DateTime.Now, session.User ?? "client", request);
		session.Send("ERROR", "Unknown request");
	}

	// The market moves: each quote takes a small step and the clients hear of it.
	private void Tick()
	{
		foreach (Quote quote in Market.Step())
		{
			OnQuoteChanged(quote);
		}
		Broadcast("INDEX", IndexLine());
	}

	// The quote of a symbol a request names; an unknown symbol is refused with an ERROR.
	private bool KnownQuote(Session session, string symbol, out Quote quote)
	{
		if (Market.TryGetQuote(symbol, out quote))
		{
			return true;
		}
		session.Send("ERROR", "Unknown symbol " + symbol);
		return false;
	}

	// A price or amount as the replies write it.
	private static string F(double value) => value.ToString("0.00", Invariant);

	// Tells the clients of a quote's change, and every [OnQuote] method.
	public void OnQuoteChanged(Quote quote)
	{
		Broadcast("QUOTE", quote.ToLine());
		foreach (MethodInfo listener in quoteListeners)
		{
			listener.Invoke(this, new object[] { quote });
		}
	}

	// Tells every [OnOrder] method of an order's new state (and of its trade, when it filled).
	public void OnOrderChanged(Order order, Trade trade)
	{
		foreach (MethodInfo listener in orderListeners)
		{
			listener.Invoke(this, new object[] { order, trade });
		}
	}
}
