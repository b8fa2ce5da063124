using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

public class UpdateTests
{
	private static readonly string Data = Path.Combine(TestSession.RepositoryFolder(), "stubs", "updates", "data");

	private static C1FlexGrid CheckUpdate(TestSession session)
	{
		session.MenuItem("newsMenuItem").PerformClick();
		PriceGridForm news = session.Child<PriceGridForm>();
		((Button)news.Controls.Find("checkUpdateButton", true).Single()).PerformClick();
		return (C1FlexGrid)news.Controls.Find("c1FlexGrid1", true).Single();
	}

	[Fact]
	public void CheckUpdateFillsTheGridFromBothBlocksOfTheServedPageInTheTypesColours()
	{
		NewsPage page = new NewsPage(Path.Combine(Data, "news.txt"), null);
		Vtrade.Properties.Settings.Default["UpdatesUrl"] = "http://127.0.0.1:" + page.Start(0) + "/updates";
		try
		{
			using (TestSession session = new TestSession())
			{
				C1FlexGrid grid = CheckUpdate(session);
				string[] articles = { "N-2420", "N-2419", "N-2418", "N-2417", "N-2401", "N-2398", "N-2390" };
				Assert.Equal(articles.Length + 1, grid.Rows.Count);
				Assert.Equal(articles, Enumerable.Range(1, articles.Length).Select(r => grid[r, "ARTICLE"]));
				Assert.Equal(new object[] { "LUCK", "PSX", "2024-06-13", "15:45", "RELEASED", "LUCK results announced", "http://127.0.0.1/notices/N-2401" }, new[] { "SYM", "RECD", "WHEN", "TIME", "TYPE", "HEADLINE", "LINK" }.Select(c => grid[5, c]));
				Assert.StartsWith("Quarterly profit", (string)grid[5, "DES"]);
				Assert.Equal(session.Form.Theme.Warning.Foreground, grid.Rows[1].Style.ForeColor);
				Assert.Equal(session.Form.Theme.Released.Foreground, grid.Rows[2].Style.ForeColor);
				Assert.Equal(session.Form.Theme.Critical.Foreground, grid.Rows[4].Style.ForeColor);
			}
		}
		finally
		{
			page.Stop();
		}
	}

	[Fact]
	public void WithThePageServerStoppedCheckUpdateLeavesOnlyTheHeaderAndCanBeClickedAgain()
	{
		NewsPage page = new NewsPage(Path.Combine(Data, "news.txt"), null);
		Vtrade.Properties.Settings.Default["UpdatesUrl"] = "http://127.0.0.1:" + page.Start(0) + "/updates";
		page.Stop();
		using (TestSession session = new TestSession())
		{
			C1FlexGrid grid = CheckUpdate(session);
			Assert.Equal(1, grid.Rows.Count);
			Assert.True(session.Child<PriceGridForm>().Controls.Find("checkUpdateButton", true).Single().Enabled);
		}
	}

	[Fact]
	public void DownloadLatestUpdatesBringsTheNewestPackageWholeIntoTheDownloadFolder()
	{
		FileService service = new FileService(Path.Combine(Data, "files"), 50, null);
		service.Start(5000);
		try
		{
			using (TestSession session = new TestSession())
			{
				string target = Path.Combine(MainForm.DownloadFolder, "Vtrade-1.0.2.zip");
				File.Delete(target);
				session.MenuItem("downloadUpdatesMenuItem").PerformClick();
				List<Thread> dialogThreads = new List<Thread>();
				TransferForm dialog = Application.OpenForms.OfType<TransferForm>().Single();
				dialog.Controls["progressLabel"].TextChanged += (sender, e) => dialogThreads.Add(Thread.CurrentThread);
				dialog.FormClosed += (sender, e) => dialogThreads.Add(Thread.CurrentThread);
				Assert.True(TestSession.Pump(() => !Application.OpenForms.OfType<TransferForm>().Any()), "the download dialog closes when the file is in");
				Assert.Equal(File.ReadAllBytes(Path.Combine(Data, "files", "Vtrade-1.0.2.zip")), File.ReadAllBytes(target));
				Assert.True(dialogThreads.Count > 1, "the progress is shown");
				Assert.All(dialogThreads, thread => Assert.Same(Thread.CurrentThread, thread));
			}
		}
		finally
		{
			service.Stop();
		}
	}

	// A file service that takes the dialog's greeting and closes the connection; with a file, it first announces 100000 bytes and sends 3000.
	private static Thread CuttingService(bool withFile)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 5000);
		listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
		listener.Start();
		Thread service = new Thread(() =>
		{
			using (Socket client = listener.AcceptSocket())
			{
				byte[] buffer = new byte[1024];
				client.Receive(buffer);
				if (withFile)
				{
					client.Send(Encoding.ASCII.GetBytes("WELCOME"));
					client.Receive(buffer);
					client.Send(Encoding.ASCII.GetBytes("FILE Vtrade-9.9.9.zip 100000"));
					client.Receive(buffer);
					client.Send(new byte[3000]);
				}
			}
			listener.Stop();
		}) { IsBackground = true };
		service.Start();
		return service;
	}

	[Fact]
	public void ADownloadWhoseConnectionClosesStopsListeningOrReportsTheErrorAndCloses()
	{
		using (TestSession session = new TestSession())
		{
			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				Thread service = CuttingService(false);
				session.MenuItem("downloadUpdatesMenuItem").PerformClick();
				Assert.True(service.Join(5000));
				TestSession.Pump(() => false, 500);
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.DoesNotContain("Action : ", output.ToString());

			CuttingService(true);
			session.MenuItem("downloadUpdatesMenuItem").PerformClick();
			Form box = null;
			Assert.True(TestSession.Pump(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null), "the error is shown");
			box.BeginInvoke((MethodInvoker)box.Close);
			Assert.True(TestSession.Pump(() => Application.OpenForms.OfType<TransferForm>().Count() == 1), "the cut download's dialog closes");
			File.Delete(Path.Combine(MainForm.DownloadFolder, "Vtrade-9.9.9.zip"));
		}
	}
}
