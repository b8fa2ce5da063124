using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

public class ToolTests
{
	private static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

	[Fact]
	public void ThePriceCalculatorGivesCommissionTaxMarginAndTheNetResult()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("priceCalculatorMenuItem").PerformClick();
			CalculatorForm calculator = session.Child<CalculatorForm>();
			Field<TextBox>(calculator, "priceTextBox").Text = "110";
			Field<TextBox>(calculator, "costTextBox").Text = "100";
			Field<CheckBox>(calculator, "commissionCheckBox").Checked = true;
			Field<TextBox>(calculator, "commissionRateTextBox").Text = "1";
			Field<CheckBox>(calculator, "taxCheckBox").Checked = true;
			Field<TextBox>(calculator, "taxRateTextBox").Text = "10";
			Field<CheckBox>(calculator, "marginCheckBox").Checked = true;
			Field<TextBox>(calculator, "marginRateTextBox").Text = "5";
			Field<Button>(calculator, "calculateButton").PerformClick();
			Assert.Equal("1", Field<Label>(calculator, "commissionResultLabel").Text);
			Assert.Equal("10", Field<Label>(calculator, "taxResultLabel").Text);
			Assert.Equal("0.48", Field<Label>(calculator, "marginResultLabel").Text);
			Assert.Equal("99.13", Field<TextBox>(calculator, "resultTextBox").Text);
			// Unchecked, the commission and the tax take no part.
			Field<CheckBox>(calculator, "commissionCheckBox").Checked = false;
			Field<CheckBox>(calculator, "taxCheckBox").Checked = false;
			Field<Button>(calculator, "calculateButton").PerformClick();
			Assert.Equal("109.52", Field<TextBox>(calculator, "resultTextBox").Text);
		}
	}

	[Fact]
	public void TheMarginCalculatorShowsTheServersFiguresForACode()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("marginCalculatorMenuItem").PerformClick();
			MarginCalculatorForm form = session.Child<MarginCalculatorForm>();
			C1FlexGrid trading = Field<C1FlexGrid>(form, "tradingGrid"), valuation = Field<C1FlexGrid>(form, "valuationGrid");
			Field<TextBox>(form, "codeTextBox").Text = "ogdc";
			Field<Button>(form, "searchButton").PerformClick();
			Quote quote = session.Server.Market.Quotes["OGDC"];
			Assert.True(TestSession.Pump(() => trading[7, 2] != null), "filled");
			Assert.Equal(string.Format("{0:n2}", (decimal)quote.Volume), trading[7, 2]);
			Assert.Equal(string.Format("{0:n2}", (decimal)quote.PreviousClose), trading[1, 2]);
			Assert.Equal("A P", trading[12, 2]);
			Assert.Equal(string.Format("{0:n2}", (decimal)(quote.Last * 6000 - (5000 * 112.40 + 1000 * 118.60))), valuation[1, 1]);
			Assert.Equal(trading[15, 3], valuation[10, 1]);
			Assert.StartsWith("Market Cap: ", Field<ToolStripStatusLabel>(form, "marketCapLabel").Text);

			Field<TextBox>(form, "codeTextBox").Text = "NOSUCH";
			Field<Button>(form, "searchButton").PerformClick();
			Assert.Equal("Invalid Code !", Field<Label>(form, "nameLabel").Text);
			Assert.Equal("0", trading[7, 2]);
		}
	}

	[Fact]
	public void TheShortcutListOpensOnF1()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("shortcutKeysMenuItem").PerformClick();
			C1FlexGrid grid = Field<C1FlexGrid>(session.Child<GridForm>(), "grid");
			Assert.Equal("F1", grid[1, 0]);
			Assert.Equal("Cancel the selected order", grid[14, 1]);
		}
	}

	[Fact]
	public void ATooShortOrDigitlessPasswordIsRefusedWithItsReasonAndAGoodOneIsStoredByTheServer()
	{
		using (TestSession session = new TestSession())
		{
			string refusal = null, digitless = null;
			EventHandler idle = null;
			idle = (sender, e) =>
			{
				PasswordChangeForm dialog = Application.OpenForms.OfType<PasswordChangeForm>().FirstOrDefault(f => f.Visible);
				if (dialog == null)
				{
					return;
				}
				Application.Idle -= idle;
				TestSession.Find<TextBox>(dialog, "txtNewPassword").Text = TestSession.Find<TextBox>(dialog, "txtReEnterNewPassword").Text = "abc12";
				TestSession.Find<Button>(dialog, "btnChange").PerformClick();
				refusal = Field<Label>(dialog, "lblConfirmVld").Text;
				TestSession.Find<TextBox>(dialog, "txtNewPassword").Text = TestSession.Find<TextBox>(dialog, "txtReEnterNewPassword").Text = "abcdefgh";
				TestSession.Find<Button>(dialog, "btnChange").PerformClick();
				digitless = Field<Label>(dialog, "lblConfirmVld").Text;
				TestSession.Find<TextBox>(dialog, "txtNewPassword").Text = TestSession.Find<TextBox>(dialog, "txtReEnterNewPassword").Text = "Trade2025";
				TestSession.Find<Button>(dialog, "btnChange").PerformClick();
			};
			Application.Idle += idle;
			session.MenuItem("changePasswordMenuItem").PerformClick();
			Assert.Equal("Password must be at least 8 characters", refusal);
			Assert.Equal("Password must contain letters and digits only", digitless);
			Assert.True(TestSession.Pump(() => session.Server.Market.Users["TRADER1"].Password == "Trade2025"), "stored");
			Assert.True(TestSession.Pump(() => session.Find<StatusStrip>("bottomStatusStrip").Items["bottomStatusLeftLabel"].Text == "Password has been changed"));
		}
	}

	[Fact]
	public void TheProductGateIsNeverPassed()
	{
		using (TestSession session = new TestSession())
		{
			typeof(MainForm).GetMethod("OnProductActivationMenuItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(session.Form, new object[] { null, EventArgs.Empty });
			SettingsForm gate = Application.OpenForms.OfType<SettingsForm>().Single();
			try
			{
				TestSession.Find<TextBox>(gate, "txt_usr").Text = "wrong";
				TestSession.Find<Button>(gate, "txt_Login").PerformClick();
				Assert.True(TestSession.Pump(() => TestSession.Find<Label>(gate, "lbl_usr_err").Text == "Login or password incorrect."));
				TestSession.Find<TextBox>(gate, "txt_usr").Text = "Trade@123";
				TestSession.Find<Button>(gate, "txt_Login").PerformClick();
				Assert.True(TestSession.Pump(() => TestSession.Find<Label>(gate, "label8").Text.StartsWith("Your Trial Version VTRADE has expired")));
				Assert.True(gate.Visible);
			}
			finally
			{
				typeof(SettingsForm).GetField("m_toggle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gate, false);
				gate.Close();
			}
		}
	}

	[Fact]
	public void AThemeIsSavedLoadedBackAndTakenByTheOpenGrids()
	{
		try
		{
			using (TestSession session = new TestSession())
			{
				session.MenuItem("shortcutKeysMenuItem").PerformClick();
				C1FlexGrid grid = Field<C1FlexGrid>(session.Child<GridForm>(), "grid");
				session.MenuItem("themesMenuItem").PerformClick();
				ThemeForm themes = session.Child<ThemeForm>();
				session.Form.Theme.GetColorsByName("ButtonColors").SetColors(Color.FromArgb(255, 250, 240, 200), Color.FromArgb(255, 10, 20, 30));
				session.Form.Theme.GetColorsByName("GridColors").SetColors(Color.FromArgb(255, 1, 2, 3), Color.FromArgb(255, 40, 50, 60));
				TestSession.Find<Button>(themes, "saveButton").PerformClick();
				ThemeSettings loaded = new ThemeSettings(1);
				loaded.Load();
				foreach (FieldInfo field in typeof(ThemeSettings).GetFields().Where(f => f.FieldType == typeof(ColorPair)))
				{
					Assert.Equal(session.Form.Theme.GetColorsByName(field.Name).ToConfigString(), loaded.GetColorsByName(field.Name).ToConfigString());
				}
				Assert.Equal(session.Form.Theme.TitleFont.Size, loaded.TitleFont.Size);
				Assert.Equal(Color.FromArgb(255, 250, 240, 200).ToArgb(), grid.Styles.Normal.BackColor.ToArgb());
				Assert.Equal(Color.FromArgb(255, 40, 50, 60).ToArgb(), grid.Styles.Normal.Border.Color.ToArgb());
			}
		}
		finally
		{
			File.Delete(StringTable.Get(587927903));
		}
	}

	[Fact]
	public void AnAlertFromTheServerShowsATrayBalloonWhileNoticeIsChecked()
	{
		using (TestSession session = new TestSession())
		{
			Assert.True(session.Form.ShowPositionMessagesMenuItem.Checked);
			Quote quote = session.Server.Market.Quotes["KEL"];
			session.Server.Market.AddTick(quote, quote.PreviousClose + 0.5, 100);
			session.Server.OnQuoteChanged(quote);
			NotifyIcon tray = Field<NotifyIcon>(session.Form, "trayIcon");
			Assert.True(TestSession.Pump(() => tray.BalloonTipTitle.StartsWith("Price alert: KEL rose above")), "balloon");
			Assert.StartsWith("KEL = " + (quote.PreviousClose + 0.5).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), tray.BalloonTipText);
		}
	}

	[Fact]
	public void AnIdleClientSendsAKeepAlive()
	{
		using (TestSession session = new TestSession())
		{
			// The monitor's own idle clock is put back 30 s before its loop first reads it (100 ms after login).
			object monitor = Field<object>(session.Form, "idleMonitor");
			monitor.GetType().GetField("lastActivity", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(monitor, DateTime.Now.AddSeconds(-30));
			Assert.True(TestSession.Pump(() => { lock (session.Server.Heartbeats) { return session.Server.Heartbeats.ContainsKey("TRADER1"); } }, 35000), "keep-alive");
		}
	}
}
