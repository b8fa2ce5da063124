using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Hosts the server stand-in in the test and drives a MainForm against it, as a user would.
public sealed class TestSession : IDisposable
{
	public readonly TradingServer Server;
	public readonly MainForm Form;

	public TestSession(bool logIn = true, string user = "TRADER1", string password = "Trade@123")
	{
		Server = new TradingServer(Path.Combine(RepositoryFolder(), "stubs", "server", "data"), null);
		Vtrade.Properties.Settings.Default.ServerHost = "127.0.0.1";
		Vtrade.Properties.Settings.Default.ServerPort = Server.Start(0, 3600000);
		Form = new MainForm();
		Form.Show();
		Application.DoEvents();
		if (logIn)
		{
			LogIn(user, password);
			Assert.True(Pump(() => MainForm.IsRunning), "logged in");
		}
	}

	public static string RepositoryFolder([CallerFilePath] string path = "") => Path.GetDirectoryName(Path.GetDirectoryName(path));

	public void LogIn(string user, string password)
	{
		Find<TextBox>("loginUserTextBox").Text = user;
		Find<TextBox>("loginPasswordTextBox").Text = password;
		Find<Button>("loginButton").PerformClick();
	}

	public T Find<T>(string name) where T : Control => Find<T>(Form, name);

	public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).First();

	// The first row below the fixed row whose cell in the column shows the text (0 when none does).
	public static int Row(C1.Win.C1FlexGrid.C1FlexGrid grid, string column, string text) => Enumerable.Range(1, Math.Max(0, grid.Rows.Count - 1)).FirstOrDefault(r => Convert.ToString(grid[r, column]) == text);

	// A double-click on a row of the grid, as the user does.
	public static void DoubleClickRow(C1.Win.C1FlexGrid.C1FlexGrid grid, int row) => MouseOnRow(grid, row, "OnMouseDoubleClick", MouseButtons.Left, 2);

	// The mouse on a row of the grid as the control reports it to its handlers (OnMouseUp, OnMouseClick...).
	public static void MouseOnRow(C1.Win.C1FlexGrid.C1FlexGrid grid, int row, string handler, MouseButtons button, int clicks = 1)
	{
		int y = Enumerable.Range(0, grid.Height).First(i => grid.HitTest(10, i).Row == row);
		Raise(grid, handler, new MouseEventArgs(button, clicks, 10, y, 0));
	}

	// A click on a column's caption, as the user sorts by it.
	public static void ClickCaption(C1.Win.C1FlexGrid.C1FlexGrid grid, string column)
	{
		int[] xs = Enumerable.Range(0, grid.Width).Where(x => grid.HitTest(x, 5).Column == grid.Cols[column].Index).ToArray();
		foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
		{
			Raise(grid, handler, new MouseEventArgs(MouseButtons.Left, 1, xs[xs.Length / 2], 5, 0));
		}
	}

	// An event of the control raised through its protected On... method, as the control raises it for the user.
	public static void Raise(Control control, string handler, EventArgs e) => typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { e });

	public ToolStripItem MenuItem(string name) => Items(Form.MainMenuStrip.Items).Single(i => i.Name == name);

	private static System.Collections.Generic.IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
	{
		foreach (ToolStripItem item in items)
		{
			yield return item;
			if (item is ToolStripDropDownItem dropDown)
			{
				foreach (ToolStripItem child in Items(dropDown.DropDownItems))
				{
					yield return child;
				}
			}
		}
	}

	// Runs the message loop until the condition holds (true) or the time runs out (false).
	public static bool Pump(Func<bool> condition, int milliseconds = 5000)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!condition())
		{
			if (watch.ElapsedMilliseconds > milliseconds)
			{
				return false;
			}
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
		return true;
	}

	// The open MDI child of the given type, once it is there.
	public T Child<T>() where T : Form
	{
		Pump(() => Form.MdiChildren.OfType<T>().Any());
		return Form.MdiChildren.OfType<T>().Single();
	}

	public void Dispose()
	{
		Form.Close();
		Form.Dispose();
		Server.Stop();
		MainForm.IsRunning = false;
	}
}
