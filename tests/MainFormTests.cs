using System.IO;
using System.Linq;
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
			Assert.False(session.Find<Panel>("forgotPasswordPanel").Visible);
			foreach (string name in new[] { "tradingMenu", "viewMenu", "orderMenu", "messageOptionsMenu", "utilitiesMenu", "changePasswordMenuItem" })
			{
				Assert.False(session.MenuItem(name).Enabled, name);
			}
			Assert.True(session.MenuItem("fileMenu").Enabled);
			Assert.True(session.MenuItem("helpMenu").Enabled);
		}
	}

	[Fact]
	public void LogsInAgainstTheServerAndEnablesTheMenus()
	{
		using (TestSession session = new TestSession())
		{
			Assert.False(session.Find<Panel>("contentPanel").Visible);
			Assert.True(session.MenuItem("tradingMenu").Enabled);
			Assert.True(session.MenuItem("orderMenu").Enabled);
			Assert.Equal("TRADER1", SharedState.UserName);
			Assert.True(MainForm.Symbols.ContainsKey("OGDC"));
			Assert.True(TestSession.Pump(() => ((StatusStrip)session.Form.Controls.Find("topStatusStrip", true)[0]).Items["indexValueLabel"].Text != "..."));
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
			Assert.False(session.MenuItem("tradingMenu").Enabled);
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

	[Fact]
	public void TheFuturesStoreReadsBackEveryRowAndTheFirstAndLatestDateOfAnAsset()
	{
		string file = MainForm.DataFolder + "ContrFutAdj.txt";
		try
		{
			LocalDataStore store = new LocalDataStore();
			for (int day = 1; day <= 200; day++)
			{
				store.UpsertRecord("WIN" + day % 4, "1", "125000", "150", "0.12", "300", new System.DateTime(2024, 1, 1).AddDays(day).ToString("yyyyMMdd"));
			}
			store.SaveToFile();
			LocalDataStore loaded = new LocalDataStore();
			loaded.LoadFromFile();
			Assert.Equal(50, loaded.FindRows("WIN1").Length);
			string first, last;
			Assert.True(loaded.TryGetDates("WIN1", out first, out last));
			Assert.Equal("01-02-2024", first);
			Assert.Equal("07-16-2024", last);
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void TheConnectionOrbBlinksWhileItsBlinkRuns()
	{
		using (TestSession session = new TestSession(logIn: false))
		{
			StatusOrb orb = session.Find<StatusStrip>("bottomStatusStrip").Items.OfType<StatusOrb>().Single();
			orb.StartBlink(50);
			Assert.True(TestSession.Pump(() => !orb.IsBordered()));
			Assert.True(TestSession.Pump(() => orb.IsBordered()));
		}
	}
}

public class MenuTests
{
	[Fact]
	public void EachMenuItemOpensItsScreenAndOnlyOnce()
	{
		using (TestSession session = new TestSession())
		{
			var screens = new System.Collections.Generic.Dictionary<string, System.Type>
			{
				{ "marketWatchMenuItem", typeof(MainGridForm) }, { "indexWatchMenuItem", typeof(RowGridForm) }, { "newsMenuItem", typeof(PriceGridForm) },
				{ "messageWindowMenuItem", typeof(MessageLogForm) }, { "symbolDetailsMenuItem", typeof(PriceGridForm2) }, { "symbolWindowMenuItem", typeof(TradeDetailForm) },
				{ "chartsMenuItem", typeof(QuoteChartForm) }, { "pivotCalculatorMenuItem", typeof(PivotReportForm) }, { "outstandingOrdersMenuItem", typeof(OutstandingTradesForm) },
				{ "tradeLogMenuItem", typeof(TradelogForm) }, { "stockLedgerMenuItem", typeof(StockLedgerForm) }, { "scripWisePositionMenuItem", typeof(CostEstimateForm) },
				{ "tradeReconciliationMenuItem", typeof(TradeLogForm) }, { "positionExposureMenuItem", typeof(LookupForm) }, { "settlementMonitorMenuItem", typeof(RecordsForm) },
				{ "openPositionsMenuItem", typeof(OutstandingOrdersForm) }, { "symbolInformationMenuItem", typeof(RecordForm) }, { "intradayMenuItem", typeof(ChartForm) },
				{ "marginCalculatorMenuItem", typeof(MarginCalculatorForm) }, { "priceCalculatorMenuItem", typeof(CalculatorForm) }, { "themesMenuItem", typeof(ThemeForm) }, { "shortcutKeysMenuItem", typeof(GridForm) },
			};
			foreach (var entry in screens)
			{
				session.MenuItem(entry.Key).PerformClick();
				Assert.True(TestSession.Pump(() => session.Form.MdiChildren.Any(c => c.GetType() == entry.Value && c.Visible)), entry.Key);
			}
			int open = session.Form.MdiChildren.Length;
			session.MenuItem("marketWatchMenuItem").PerformClick();
			Assert.True(TestSession.Pump(() => session.Form.ActiveMdiChild is MainGridForm));
			Assert.Equal(open, session.Form.MdiChildren.Length);
		}
	}

	[Fact]
	public void ALockedTerminalAsksForThePasswordOpensOnlyForTheUsersOneAndOpensNoScreenMeanwhile()
	{
		using (TestSession session = new TestSession())
		{
			session.MenuItem("priceCalculatorMenuItem").PerformClick();
			CalculatorForm calculator = session.Child<CalculatorForm>();
			session.MenuItem("lockMenuItem").PerformClick();
			Assert.True(session.Find<Panel>("contentPanel").Visible);
			TextBox password = session.Find<TextBox>("loginPasswordTextBox");
			Assert.Equal("Password", password.Text);
			session.Find<Button>("loginButton").PerformClick();
			Assert.True(session.Find<Panel>("contentPanel").Visible);
			Assert.False(PressKey(password, Keys.F2));
			Assert.False(TestSession.Find<TextBox>(calculator, "priceTextBox").Focus(), "a covered screen cannot take the keyboard back, so its keys open nothing");
			Application.DoEvents();
			Assert.Equal(new Form[] { calculator }, session.Form.MdiChildren);
			session.LogIn("TRADER1", "wrong");
			Assert.True(session.Find<Panel>("contentPanel").Visible);
			session.LogIn("TRADER1", "Trade@123");
			Assert.False(session.Find<Panel>("contentPanel").Visible);
			Assert.True(MainForm.IsRunning);
			Assert.True(PressKey(session.Form.Controls.OfType<MdiClient>().First(), Keys.F2));
			session.Child<MainGridForm>();
		}
	}

	// A key pressed in the control, as the message loop hands it over before the control sees it.
	private static bool PressKey(Control control, Keys key)
	{
		Message message = Message.Create(control.Handle, 0x100, (System.IntPtr)key, System.IntPtr.Zero);
		return control.PreProcessMessage(ref message);
	}
}
