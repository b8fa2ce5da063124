using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
	[Fact]
	public void StartsOnTheLoginPanelWithTheMenusThatNeedALoginDisabled()
	{
		using (TestSession session = new TestSession(logIn: false))
		{
			Assert.True(session.Find<Panel>("loginPanel").Visible);
			Assert.False(session.Find<Panel>("secondaryPanel").Visible);
			foreach (string name in new[] { "operationsMenu", "viewMenu", "orderMenu", "extraMenu", "windowMenu", "systemMenuItem3" })
			{
				Assert.False(session.MenuItem(name).Enabled, name);
			}
			Assert.True(session.MenuItem("systemMenu").Enabled);
			Assert.True(session.MenuItem("helpMenu").Enabled);
		}
	}

	[Fact]
	public void LogsInAgainstTheServerAndEnablesTheMenus()
	{
		using (TestSession session = new TestSession())
		{
			Assert.False(session.Find<Panel>("contentPanel").Visible);
			Assert.True(session.MenuItem("operationsMenu").Enabled);
			Assert.True(session.MenuItem("orderMenu").Enabled);
			Assert.Equal("TRADER1", SharedState.UserName);
			Assert.True(MainForm.amb.ContainsKey("OGDC"));
			Assert.True(TestSession.Pump(() => ((StatusStrip)session.Form.Controls.Find("topStatusStrip", true)[0]).Items["topStatusLabel4"].Text != "..."));
		}
	}

	[Fact]
	public void AWrongPasswordIsRefusedWithItsReasonAndTheLoginPanelStays()
	{
		using (TestSession session = new TestSession(logIn: false))
		{
			session.LogIn("TRADER1", "wrong");
			Label footer = session.Find<Label>("statusLabel");
			Assert.True(TestSession.Pump(() => footer.Text.Contains("Invalid")));
			Assert.True(session.Find<Panel>("loginPanel").Visible);
			Assert.False(session.MenuItem("operationsMenu").Enabled);
		}
	}

	[Fact]
	public void AnEmptyPasswordIsRefusedBeforeAnythingIsSent()
	{
		using (TestSession session = new TestSession(logIn: false))
		{
			session.Find<TextBox>("loginUserTextBox").Text = "TRADER1";
			session.Find<Button>("loginButton").PerformClick();
			Assert.Equal("Enter your password", session.Find<Label>("statusLabel").Text);
			Assert.Empty(session.Server.Sessions);
		}
	}
}
