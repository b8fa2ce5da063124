// STAND-IN for the broker's update services, which can't be had here: the console program that runs,
// on 127.0.0.1, the update news page (NewsPage, HTTP) that PriceGridForm reads and the file service
// (FileService, TCP) that TransferForm downloads from. Both are built from the data in data/.
using System;
using System.IO;
using System.Threading;

public static class Program
{
	// Usage: VtradeUpdates.exe [page port (7012)] [file service port (5000)] [data folder] [pause between 256-byte pieces, ms (100)]
	public static int Main(string[] args)
	{
		int pagePort = args.Length > 0 ? int.Parse(args[0]) : 7012;
		int filePort = args.Length > 1 ? int.Parse(args[1]) : 5000;
		string data = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
		int pause = args.Length > 3 ? int.Parse(args[3]) : 100;
		NewsPage page = new NewsPage(Path.Combine(data, "news.txt"), Console.Out);
		FileService files = new FileService(Path.Combine(data, "files"), pause, Console.Out);
		pagePort = page.Start(pagePort);
		filePort = files.Start(filePort);
		Console.WriteLine("Update news page stand-in: http://127.0.0.1:{0}/updates (data: {1})", pagePort, Path.Combine(data, "news.txt"));
		Console.WriteLine("Update file service stand-in listening on 127.0.0.1:{0} (files: {1})", filePort, Path.Combine(data, "files"));
		Thread.Sleep(Timeout.Infinite);
		return 0;
	}
}
