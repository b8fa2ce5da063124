// STAND-IN for the broker's trading server: the console program that hosts TradingServer on 127.0.0.1.
using System;
using System.IO;
using System.Threading;

public static class Program
{
	// Usage: VtradeServer.exe <port> [data folder]
	public static int Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 7011;
		string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
		TradingServer server = new TradingServer(data, Console.Out);
		port = server.Start(port);
		Console.WriteLine("Trading server stand-in listening on 127.0.0.1:{0} (data: {1})", port, data);
		Thread.Sleep(Timeout.Infinite);
		return 0;
	}
}
