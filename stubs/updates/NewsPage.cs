// STAND-IN for the broker's update news page (the page PriceGridForm's Check Update downloads), which
// can't be had here. It serves GET /updates over plain HTTP on 127.0.0.1, built on every request from
// the items in its data file (data/news.txt), in the shape PriceGridForm's parser reads:
//   - two blocks, each between "<!--TCL1 -->" and "<!--TCL2 -->"; the second follows the heading
//     with class="myhdr1". The first holds the items of the newest date, the second the older ones.
//   - one record per item, ended by '*': "<p>n|<U>symbol</U>received|date|time|type|article|headline|link|description"
//     (n is the item's place on the page; "<p>" and "<U>" are dropped by the parser, "</U>" splits symbol and received).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class NewsPage
{
	private readonly string dataFile;
	private readonly TextWriter log;
	private TcpListener listener;

	public NewsPage(string dataFile, TextWriter log)
	{
		this.dataFile = dataFile;
		this.log = log ?? TextWriter.Null;
	}

	// Starts listening on 127.0.0.1:port (0 picks a free port) and returns the port.
	public int Start(int port)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(AcceptLoop) { IsBackground = true }.Start();
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	public void Stop()
	{
		listener?.Stop();
	}

	// The page: the items of data/news.txt ("article|date|time|type|symbol|received|headline|link|description"), newest first.
	public string BuildPage()
	{
		List<string[]> items = File.ReadAllLines(dataFile).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|').Select(s => s.Trim()).ToArray()).OrderByDescending(f => f[1] + " " + f[2], StringComparer.Ordinal).ToList();
		string newest = items.Count > 0 ? items[0][1] : string.Empty;
		StringBuilder page = new StringBuilder();
		page.Append("<html>\n<head><title>Vtrade Updates</title></head>\n<body>\n");
		page.Append("<h2 class=\"myhdr0\">Latest updates</h2>\n");
		AppendBlock(page, items.Where(f => f[1] == newest), 1);
		page.Append("<h2 class=\"myhdr1\">Earlier updates</h2>\n");
		AppendBlock(page, items.Where(f => f[1] != newest), items.Count(f => f[1] == newest) + 1);
		page.Append("</body>\n</html>\n");
		return page.ToString();
	}

	private static void AppendBlock(StringBuilder page, IEnumerable<string[]> items, int number)
	{
		page.Append("<!--TCL1 -->\n");
		foreach (string[] f in items)
		{
			page.Append("<p>" + (number++).ToString(CultureInfo.InvariantCulture) + "|<U>" + f[4] + "</U>" + f[5] + "|" + f[1] + "|" + f[2] + "|" + f[3] + "|" + f[0] + "|" + f[6] + "|" + f[7] + "|" + f[8] + "*\n");
		}
		page.Append("<!--TCL2 -->\n");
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
			new Thread(() => Serve(client)) { IsBackground = true }.Start();
		}
	}

	// Answers one HTTP request: the page for GET /updates, 404 for any other path.
	private void Serve(TcpClient client)
	{
		using (client)
		{
			try
			{
				NetworkStream stream = client.GetStream();
				StringBuilder request = new StringBuilder();
				byte[] buffer = new byte[4096];
				int count;
				while (!request.ToString().Contains("\r\n\r\n") && (count = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					request.Append(Encoding.ASCII.GetString(buffer, 0, count));
				}
				string[] line = request.ToString().Split('\r')[0].Split(' ');
				string path = line.Length > 1 ? line[1] : string.Empty;
				bool found = line[0] == "GET" && path.Split('?')[0].TrimEnd('/') == "/updates";
				byte[] body = Encoding.UTF8.GetBytes(found ? BuildPage() : "<html><body>Not found</body></html>\n");
				byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(head, 0, head.Length);
				stream.Write(body, 0, body.Length);
				log.WriteLine("{0:HH:mm:ss} page: {1} {2} -> {3}", DateTime.Now, line[0], path, found ? "200" : "404");
			}
			catch (Exception e)
			{
				log.WriteLine("{0:HH:mm:ss} page: {1}", DateTime.Now, e.Message);
			}
		}
	}
}
