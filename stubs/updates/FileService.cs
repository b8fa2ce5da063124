// STAND-IN for the broker's update file service (the service TransferForm downloads from, on the
// trading server's host, port 5000), which can't be had here. It listens on 127.0.0.1 and serves the
// files of one folder (data/files) over the plain-text protocol TransferForm speaks; the words are the
// client's StringTable strings (ids in brackets). Each message is one send, words split by spaces.
//   client: "HELLO " [587943682]                       service: "WELCOME" [587943720]
//   client: "GETFILE <name>" [587944108]               service: "FILE <file> <size in bytes>" [587943526]
//     <name> is a file of the folder, or the start of the names of several (the client asks by its
//     product name): the one with the highest version number in its name is sent.
//   client: "RECEIVING <name> NOW" [587943530, 587943451]   service: the file's bytes, in 256-byte pieces
//   client: "RECVOK" [587943501]                       service: "ACKED" [587943538], then it closes
//   When no file fits, or the client answers out of turn, the service says "DISCONNECTED" [587943486] and closes.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

public sealed class FileService
{
	private readonly string folder;
	private readonly int pause;
	private readonly TextWriter log;
	private TcpListener listener;

	// pause: milliseconds between the 256-byte pieces of a file (a slow link, so that the client's progress shows).
	public FileService(string folder, int pause, TextWriter log)
	{
		this.folder = folder;
		this.pause = pause;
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

	// The file asked for: the file of that name, else the highest version among the files whose names start with it.
	public FileInfo Find(string name)
	{
		FileInfo[] files = new DirectoryInfo(folder).GetFiles();
		FileInfo exact = files.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
		if (exact != null || name.Length == 0)
		{
			return exact;
		}
		return files.Where(f => f.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase)).OrderBy(f => VersionKey(f.Name), StringComparer.Ordinal).ThenBy(f => f.Name, StringComparer.Ordinal).LastOrDefault();
	}

	// The numbers in a name, each padded to ten digits, so that names sort by version ("1.10" after "1.9").
	private static string VersionKey(string name) => string.Join(".", Regex.Matches(name, @"\d+").Cast<Match>().Select(m => m.Value.PadLeft(10, '0')));

	private void AcceptLoop()
	{
		while (true)
		{
			Socket client;
			try
			{
				client = listener.AcceptSocket();
			}
			catch (Exception)
			{
				return;
			}
			new Thread(() => Serve(client)) { IsBackground = true }.Start();
		}
	}

	private void Serve(Socket client)
	{
		using (client)
		{
			try
			{
				string message;
				while ((message = Receive(client)) != null)
				{
					if (message.StartsWith("HELLO "))
					{
						Send(client, "WELCOME");
						message = message.Substring("HELLO ".Length);
					}
					if (message.StartsWith("GETFILE "))
					{
						SendFile(client, message.Substring("GETFILE ".Length).Trim());
						return;
					}
				}
			}
			catch (Exception e)
			{
				log.WriteLine("{0:HH:mm:ss} files: {1}", DateTime.Now, e.Message);
			}
		}
	}

	private void SendFile(Socket client, string name)
	{
		FileInfo file = Find(name);
		if (file == null)
		{
			log.WriteLine("{0:HH:mm:ss} files: no file for \"{1}\"", DateTime.Now, name);
			Send(client, "DISCONNECTED");
			return;
		}
		Send(client, "FILE " + file.Name + " " + file.Length.ToString(CultureInfo.InvariantCulture));
		string answer = Receive(client);
		if (answer == null || !answer.StartsWith("RECEIVING "))
		{
			Send(client, "DISCONNECTED");
			return;
		}
		byte[] bytes = File.ReadAllBytes(file.FullName);
		for (int sent = 0; sent < bytes.Length; sent += 256)
		{
			client.Send(bytes, sent, Math.Min(256, bytes.Length - sent), SocketFlags.None);
			Thread.Sleep(pause);
		}
		log.WriteLine("{0:HH:mm:ss} files: sent {1} ({2} bytes) for \"{3}\"", DateTime.Now, file.Name, bytes.Length, name);
		if (Receive(client) == "RECVOK")
		{
			Send(client, "ACKED");
		}
	}

	private string Receive(Socket client)
	{
		byte[] buffer = new byte[10240];
		int count = client.Receive(buffer);
		string message = count > 0 ? Encoding.ASCII.GetString(buffer, 0, count) : null;
		log.WriteLine("{0:HH:mm:ss} files: <- {1}", DateTime.Now, message ?? "(closed)");
		return message;
	}

	private void Send(Socket client, string message)
	{
		byte[] bytes = Encoding.ASCII.GetBytes(message);
		client.Send(bytes);
		log.WriteLine("{0:HH:mm:ss} files: -> {1}", DateTime.Now, message);
	}
}
