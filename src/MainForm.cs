using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Vtrade.Properties;

// MainForm's code-behind: the designer's fields and handlers, the login panels and the main window's own behaviour.
public sealed partial class MainForm
{
	private IContainer components;
	private MenuStrip mainMenuStrip;
	private ToolStripMenuItem fileMenu, loginMenuItem, lockMenuItem, changePasswordMenuItem, exitMenuItem;
	private ToolStripMenuItem tradingMenu, marketWatchMenuItem, indexWatchMenuItem, newsMenuItem, messageWindowMenuItem, marketByOrderMenuItem, marketByPriceMenuItem, chartsMenuItem, pivotCalculatorMenuItem, outstandingOrdersMenuItem, tradeLogMenuItem, stockLedgerMenuItem, scripWisePositionMenuItem, tradeReconciliationMenuItem, positionExposureMenuItem, clientBalanceReportMenuItem, symbolSearchMenuItem, settlementMonitorMenuItem, openPositionsMenuItem, watchListMenuItem, downloadUpdatesMenuItem, clearMessagesMenuItem, reportsMenu, dailyReportMenuItem, monthlyReportMenuItem, symbolInformationMenuItem, refreshMenuItem, productActivationMenuItem, showAlertsMenuItem;
	private ToolStripMenuItem viewMenu, mainToolbarMenuItem, topStatusBarMenuItem, noticeMenuItem, fullScreenMenuItem, showToolbarButtonsMenuItem, reservedMenuItem, fontSizeMenuItem;
	private ToolStripMenuItem orderMenu, buyMenuItem, sellMenuItem, marginBuyMenuItem, forwardBuyMenuItem, shortSellMenuItem, modifyMenuItem, cancelMenuItem, buyOdlMenuItem, sellOdlMenuItem, buyToCoverOdlMenuItem, shortSellOdlMenuItem;
	private ToolStripMenuItem messageOptionsMenu, saveMessagesMenuItem, beepOnExecutionMenuItem, beepOnCancelMenuItem, scrollMessagesUpMenuItem, showPositionMessagesMenuItem;
	private ToolStripMenuItem utilitiesMenu, intradayMenuItem, quotesMenuItem, pivotsMenuItem, webPortalMenuItem, marginCalculatorMenuItem, priceCalculatorMenuItem, themesMenuItem;
	private ToolStripMenuItem helpMenu, shortcutKeysMenuItem, aboutMenuItem, supportMenuItem;
	private ToolStripMenuItem marketWatchToolbarButton, clockToolbarButton, buyToolbarButton, sellToolbarButton, modifyToolbarButton, cancelToolbarButton, tradeLogToolbarButton, outstandingOrdersToolbarButton, scripWisePositionToolbarButton, positionExposureToolbarButton, reconnectToolbarButton, marginCalculatorToolbarButton, intradayChartToolbarButton, quoteDetailsToolbarButton, pivotPointsToolbarButton;
	private ToolStripSeparator fileSeparator1, fileSeparator2, tradingSeparator1, tradingSeparator2, tradingSeparator3, viewSeparator, orderSeparator, messageOptionsSeparator;
	private StatusStrip bottomStatusStrip, topStatusStrip;
	private ToolStripStatusLabel bottomStatusLeftLabel, bottomStatusCenterLabel, bottomStatusRightLabel, bottomStatusInfoLabel;
	private ToolStripStatusLabel marketStateLabel, topStatusLabel2, topStatusLabel3, indexValueLabel, indexChangeLabel, indexHighLabel, topStatusLabel7, indexLowLabel, topStatusLabel9, topStatusLabel10, indexVolumeLabel, indexChangePercentLabel, indexTradedValueLabel, sessionMessageLabel, advancersLabel, declinersLabel, unchangedLabel;
	private ToolStripSplitButton indexSplitButton;
	private StatusOrb connectionOrb;
	private Panel loginPanel, noticePanel, forgotPasswordPanel, contentPanel, signUpPanel;
	private TextBox loginPasswordTextBox, loginUserTextBox, loginServerTextBox, loginHiddenTextBox;
	private TextBox forgotMobileTextBox, forgotEmailTextBox, forgotPhoneTextBox, forgotUserTextBox, forgotServerTextBox;
	private TextBox signUpNameTextBox, signUpEmailTextBox, signUpPhoneTextBox, signUpCityTextBox, signUpCountryTextBox, signUpServerTextBox;
	private Label loginTitleLabel, loginFooterLabel, noticeLabel, forgotPasswordTitleLabel, forgotPasswordFooterLabel, signUpTitleLabel, signUpFooterLabel;
	private LinkLabel signUpLinkLabel, forgotPasswordLinkLabel;
	private Button loginCloseButton, loginButton, exitButton, forgotPasswordBackButton, forgotPasswordCloseButton, resetPasswordButton, signUpBackButton, signUpCloseButton, signUpSubmitButton;
	private ProgressBar loginProgressBar;
	private GroupBox serverAddressGroupBox;
	private CheckBox serverAddressCheckBox;
	private ImageList optionImageList;
	private System.Windows.Forms.Timer mainTimer;
	private NotifyIcon trayIcon;
	private BackgroundWorker backgroundWorker;
	private PictureBox logoPictureBox;

	// The server's host (from Settings), the port of the last link and the link to it.
	public static string ServerHost = Settings.Default.ServerHost;
	private int serverPort;
	private TcpClient connection;
	// True while logged in; the background loops run while it is set.
	public static bool IsRunning;
	// The symbol list and the latest quote of each symbol, from the server.
	public static Dictionary<string, SymbolInfo> Symbols = new Dictionary<string, SymbolInfo>();
	// Local time less the server's time.
	public static TimeSpan ServerTimeOffset;

	// The application's data folder (ends with a separator) and the download folder.
	public static string DataFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
	public static string DownloadFolder = Path.Combine(DataFolder, "Downloads");
	// Per symbol: its market record, its intraday history; the user's own orders by order number; the outstanding orders by exchange id.
	public static Dictionary<string, PageRecord> PageRecords = new Dictionary<string, PageRecord>();
	public static Dictionary<string, SampleLog> IntradayLogs = new Dictionary<string, SampleLog>();
	public static Dictionary<string, string[]> OwnOrders = new Dictionary<string, string[]>();
	public static Dictionary<string, string[]> OwnOrderRows = new Dictionary<string, string[]>();
	// The symbol the chart screen shows, and the divisor of its lot ratio.
	public static string ChartSymbol = string.Empty;
	public static double TotalLotSize;
	// The session log.
	public static FileLogger SessionLog;
	// The theme the grids are drawn in.
	public ThemeSettings Theme = new ThemeSettings(0);
	// The firm of each client account.
	public static Dictionary<string, string> ClientFirms = new Dictionary<string, string>();
	// The screens, one instance of each.
	private readonly Dictionary<Type, Form> screens = new Dictionary<Type, Form>();

	public MainForm()
	{
		InitializeComponent();
		Theme.Load();
		if (SessionLog == null)
		{
			SessionLog = new FileLogger("session");
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		new SplashForm().Show(this);
		ShowPanel(loginPanel);
	}

	private void OnFormResize(object sender, EventArgs e)
	{
		foreach (Panel panel in new Panel[] { loginPanel, forgotPasswordPanel, signUpPanel })
		{
			panel.Location = new Point(Math.Max(0, (contentPanel.ClientSize.Width - panel.Width) / 2), Math.Max(0, (contentPanel.ClientSize.Height - logoPictureBox.Height - panel.Height) / 2));
		}
	}

	// Shows one of the three login panels and hides the other two.
	private void ShowPanel(Panel panel)
	{
		loginPanel.Visible = panel == loginPanel;
		forgotPasswordPanel.Visible = panel == forgotPasswordPanel;
		signUpPanel.Visible = panel == signUpPanel;
		OnFormResize(this, EventArgs.Empty);
		panel.BringToFront();
	}

	private void OnMainTimerTick(object sender, EventArgs e)
	{
		string clock = DateTime.Now.ToString(StringTable.Get(587952089));
		clockToolbarButton.Text = clock;
		bottomStatusCenterLabel.Text = clock;
	}

	private void OnExitMenuItemClick(object sender, EventArgs e)
	{
		Close();
	}

	private void OnExitButtonClick(object sender, EventArgs e)
	{
		Close();
	}

	private void OnLoginCloseButtonClick(object sender, EventArgs e)
	{
		Close();
	}

	// The text boxes show their Tag as a grey placeholder while empty.
	private void OnInputEnter(object sender, EventArgs e)
	{
		TextBox textBox = (TextBox)sender;
		if (textBox.Text == (string)textBox.Tag)
		{
			textBox.Text = string.Empty;
		}
	}

	private void OnInputLeave(object sender, EventArgs e)
	{
		TextBox textBox = (TextBox)sender;
		if (textBox.Text.Trim().Length == 0)
		{
			textBox.Text = (string)textBox.Tag;
		}
	}

	private void OnInputTextChanged(object sender, EventArgs e)
	{
		TextBox textBox = (TextBox)sender;
		textBox.ForeColor = textBox.Text == (string)textBox.Tag ? Color.Gray : Color.Black;
	}

	private void OnLoginPasswordEnter(object sender, EventArgs e)
	{
		OnInputEnter(sender, e);
	}

	private void OnLoginPasswordLeave(object sender, EventArgs e)
	{
		OnInputLeave(sender, e);
	}

	private void OnLoginPasswordTextChanged(object sender, EventArgs e)
	{
		OnInputTextChanged(sender, e);
		loginPasswordTextBox.PasswordChar = loginPasswordTextBox.Text == (string)loginPasswordTextBox.Tag ? '\0' : '*';
	}

	private void OnServerAddressCheckedChanged(object sender, EventArgs e)
	{
		loginServerTextBox.Enabled = serverAddressCheckBox.Checked;
		serverAddressCheckBox.ImageIndex = serverAddressCheckBox.Checked ? 1 : 0;
	}

	private void OnLoginFieldKeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == (char)Keys.Return)
		{
			e.Handled = true;
			loginButton.PerformClick();
		}
	}

	// Numbers only.
	private void OnForgotMobileTextBoxKeyPress(object sender, KeyPressEventArgs e)
	{
		e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
	}

	private void OnForgotPhoneTextBoxKeyPress(object sender, KeyPressEventArgs e)
	{
		OnForgotMobileTextBoxKeyPress(sender, e);
	}

	private void OnSignUpPhoneTextBoxKeyPress(object sender, KeyPressEventArgs e)
	{
		OnForgotMobileTextBoxKeyPress(sender, e);
	}

	private void OnForgotPasswordLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		forgotPasswordFooterLabel.Text = StringTable.Get(587946906);
		ShowPanel(forgotPasswordPanel);
	}

	private void OnSignUpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		signUpFooterLabel.Text = StringTable.Get(587946906);
		ShowPanel(signUpPanel);
	}

	private void OnBackButtonClick(object sender, EventArgs e)
	{
		ShowPanel(loginPanel);
	}

	// The accent colour of the selected skin.
	public static Color ThemeAccent => AppStartup.SelectedTheme != null && AppStartup.SelectedTheme.AccentColor != Color.Transparent ? AppStartup.SelectedTheme.AccentColor : Color.SteelBlue;

	// Theme painters: a header gradient (PaintHeader) and a form background gradient (PaintBackground), in the colours of the selected skin.
	public static void PaintHeader(object sender, PaintEventArgs e)
	{
		Control control = sender as Control;
		Rectangle bounds = control != null ? control.ClientRectangle : Rectangle.Round(e.Graphics.VisibleClipBounds);
		if (bounds.Width <= 0 || bounds.Height <= 0)
		{
			return;
		}
		Color accent = ThemeAccent;
		using (LinearGradientBrush brush = new LinearGradientBrush(bounds, ControlPaint.LightLight(accent), ControlPaint.Light(accent), LinearGradientMode.Vertical))
		{
			e.Graphics.FillRectangle(brush, bounds);
		}
	}

	public static void PaintBackground(object sender, PaintEventArgs e)
	{
		Control control = sender as Control;
		Rectangle bounds = control != null ? control.ClientRectangle : Rectangle.Round(e.Graphics.VisibleClipBounds);
		if (bounds.Width <= 0 || bounds.Height <= 0)
		{
			return;
		}
		Color back = AppStartup.SelectedTheme != null ? AppStartup.SelectedTheme.BackColor : SystemColors.Control;
		using (LinearGradientBrush brush = new LinearGradientBrush(bounds, Color.White, back, LinearGradientMode.Vertical))
		{
			e.Graphics.FillRectangle(brush, bounds);
		}
	}

	// The strips keep their own rendering; only an accent line is drawn along their edge.
	private void OnBottomStatusStripPaint(object sender, PaintEventArgs e)
	{
		PaintStripLine((Control)sender, e, 0);
	}

	private void OnMainMenuStripPaint(object sender, PaintEventArgs e)
	{
		PaintStripLine((Control)sender, e, ((Control)sender).Height - 1);
	}

	private void OnTopStatusStripPaint(object sender, PaintEventArgs e)
	{
		PaintStripLine((Control)sender, e, ((Control)sender).Height - 1);
	}

	private static void PaintStripLine(Control strip, PaintEventArgs e, int y)
	{
		Color accent = ThemeAccent;
		using (Pen pen = new Pen(accent))
		{
			e.Graphics.DrawLine(pen, 0, y, strip.Width, y);
		}
	}

	private void OnNoticePanelPaint(object sender, PaintEventArgs e)
	{
		PaintHeader(sender, e);
	}

	private void OnLoginPanelPaint(object sender, PaintEventArgs e)
	{
		PaintBackground(sender, e);
	}

	private void OnForgotPasswordPanelPaint(object sender, PaintEventArgs e)
	{
		PaintBackground(sender, e);
	}

	// Menu, toolbar and status-strip handlers.
	// Connects to the server and sends the login off the UI thread, so that the window and its progress bar keep moving.
	private void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
	{
		object[] login = (object[])e.Argument;
		string reason = null;
		TcpClient client = connection != null && connection.Connected ? connection : Open((string)login[0], (int)login[1], out reason);
		BeginInvoke(new Action(() =>
		{
			if (Attach((string)login[0], client, reason))
			{
				SendRequest((string)login[2]);
			}
		}));
	}

	// The connection state is green while connected, red otherwise.
	private void OnBottomStatusInfoLabelTextChanged(object sender, EventArgs e)
	{
		bottomStatusInfoLabel.ForeColor = connectionOrb.GetBaseColor() == Color.Red ? Color.Red : Color.Green;
	}

	private void OnSaveMessagesMenuItemClick(object sender, EventArgs e)
	{
		saveMessagesMenuItem.Checked = Settings.Default.mnuSaveMessages_Checked = !Settings.Default.mnuSaveMessages_Checked;
	}

	private void OnBeepOnExecutionMenuItemClick(object sender, EventArgs e)
	{
		beepOnExecutionMenuItem.Checked = Settings.Default.mnuBeepOnExecution_Checked = !Settings.Default.mnuBeepOnExecution_Checked;
	}

	private void OnBeepOnCancelMenuItemClick(object sender, EventArgs e)
	{
		beepOnCancelMenuItem.Checked = Settings.Default.mnuBeepOnCancel_Checked = !Settings.Default.mnuBeepOnCancel_Checked;
	}

	private void OnScrollMessagesUpMenuItemClick(object sender, EventArgs e)
	{
		scrollMessagesUpMenuItem.Checked = Settings.Default.mnuScrollup_Checked = !Settings.Default.mnuScrollup_Checked;
	}

	private void OnShowPositionMessagesMenuItemClick(object sender, EventArgs e)
	{
		showPositionMessagesMenuItem.Checked = Settings.Default.mnuShowCaps_Checked = !Settings.Default.mnuShowCaps_Checked;
	}

	private void OnShortcutKeysMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<GridForm>();
	}

	private void OnAboutMenuItemClick(object sender, EventArgs e)
	{
		MessageBox.Show(this, StringTable.Get(587935950) + " " + Application.ProductVersion + Environment.NewLine + SharedState.ProductName + " - " + SharedState.UserName + " @ " + ServerHost, aboutMenuItem.Text.Replace("&", string.Empty));
	}

	private void OnSupportMenuItemClick(object sender, EventArgs e)
	{
		MessageBox.Show(this, "Support: " + SharedState.Phone, supportMenuItem.Text.Replace("&", string.Empty));
	}

	private void OnLoginButtonClick(object sender, EventArgs e)
	{
		string user = loginUserTextBox.Text.Trim();
		string password = loginPasswordTextBox.Text;
		if (user.Length == 0 || user == (string)loginUserTextBox.Tag)
		{
			loginFooterLabel.Text = "Enter your user ID";
			loginUserTextBox.Focus();
			return;
		}
		if (password.Length == 0 || password == (string)loginPasswordTextBox.Tag)
		{
			loginFooterLabel.Text = "Enter your password";
			loginPasswordTextBox.Focus();
			return;
		}
		if (IsRunning)
		{
			Unlock(user, password);
			return;
		}
		loginButton.Enabled = false;
		loginProgressBar.Visible = true;
		loginFooterLabel.Text = "Logging in...";
		SharedState.CurrentPassword = HexEncoder.ToXorHex(password);
		string host;
		int port;
		Address(loginServerTextBox, out host, out port);
		backgroundWorker.RunWorkerAsync(new object[] { host, port, "LOGIN|" + user + "|" + SharedState.CurrentPassword });
	}

	private void OnLoginMenuItemClick(object sender, EventArgs e)
	{
		LogOut();
	}

	// "Click to read more": the news.
	private void OnNoticeLabelClick(object sender, EventArgs e)
	{
		ShowScreen<PriceGridForm>();
	}

	private void OnMarketWatchMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<MainGridForm>();
	}

	private void OnIndexWatchMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<RowGridForm>();
	}

	private void OnNewsMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<PriceGridForm>();
	}

	private void OnMessageWindowMenuItemClick(object sender, EventArgs e)
	{
		ShowMessageWindow();
	}

	private void OnMarketByOrderMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<PriceGridForm2>();
	}

	private void OnMarketByPriceMenuItemClick(object sender, EventArgs e)
	{
		ShowChild(MarketByPrice);
	}

	private void OnChartsMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<QuoteChartForm>();
	}

	private void OnPivotCalculatorMenuItemClick(object sender, EventArgs e)
	{
		AskSymbol(ShowScreen<PivotReportForm>());
	}

	private void OnOutstandingOrdersMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<OutstandingTradesForm>();
	}

	private void OnTradeLogMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<TradelogForm>();
	}

	private void OnStockLedgerMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<StockLedgerForm>();
	}

	private void OnScripWisePositionMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<CostEstimateForm>();
	}

	private void OnTradeReconciliationMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<TradeLogForm>();
	}

	private void OnPositionExposureMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<LookupForm>();
	}

	// Client Balance Report: the ledger of a client's buys and sells with their totals.
	private void OnClientBalanceReportMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<StockLedgerForm>();
	}

	private void OnSymbolSearchMenuItemClick(object sender, EventArgs e)
	{
		AskSymbol(ActiveMdiChild);
	}

	private void OnSettlementMonitorMenuItemClick(object sender, EventArgs e)
	{
		ShowMonitor();
	}

	private void OnOpenPositionsMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<OutstandingOrdersForm>();
	}

	// Watch List: the market watch (its title is "Watch List").
	private void OnWatchListMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<MainGridForm>();
	}

	private void OnDownloadUpdatesMenuItemClick(object sender, EventArgs e)
	{
		DownloadLatestUpdates();
	}

	private void OnClearMessagesMenuItemClick(object sender, EventArgs e)
	{
		Screen<MessageLogForm>().messageGrid.Rows.Count = 0;
	}

	private void OnSymbolInformationMenuItemClick(object sender, EventArgs e)
	{
		AskSymbol(ShowScreen<RecordForm>());
	}

	// Refresh: the server sends the symbols, quotes and market figures again.
	private void OnRefreshMenuItemClick(object sender, EventArgs e)
	{
		SendRequest("REFRESH");
	}

	private void OnProductActivationMenuItemClick(object sender, EventArgs e)
	{
		ShowProductGate();
	}

	// Show Alerts: the tray alerts' toggle.
	private void OnShowAlertsMenuItemClick(object sender, EventArgs e)
	{
		ShowPositionMessagesMenuItem.PerformClick();
	}

	// Daily Report: today's trades.
	private void OnDailyReportMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<TradelogForm>();
	}

	// Monthly Report: the ledger, between the dates the user chooses.
	private void OnMonthlyReportMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<StockLedgerForm>();
	}

	private void OnOrderMenuItemClick(object sender, EventArgs e)
	{
		OpenOrderTicket((ToolStripItem)sender, "REG");
	}

	private void OnModifyMenuItemClick(object sender, EventArgs e)
	{
		OpenSelectedOrder(false);
	}

	private void OnCancelMenuItemClick(object sender, EventArgs e)
	{
		OpenSelectedOrder(true);
	}

	// Forgot password: the user ID, registered mobile, e-mail and phone go to the server, which answers in the footer.
	private void OnResetPasswordButtonClick(object sender, EventArgs e)
	{
		SendPanelRequest("RESET", forgotPasswordFooterLabel, forgotServerTextBox, forgotUserTextBox, forgotMobileTextBox, forgotEmailTextBox, forgotPhoneTextBox);
	}

	private void OnShiftOrderMenuItemClick(object sender, EventArgs e)
	{
		OpenOrderTicket((ToolStripItem)sender, "ODL");
	}

	// Lock: the login panel covers the screens until the user's password is typed again; the notice strip and the index button open nothing meanwhile.
	private void OnLockMenuItemClick(object sender, EventArgs e)
	{
		contentPanel.Visible = true;
		mainMenuStrip.Enabled = noticePanel.Enabled = indexSplitButton.Enabled = false;
		Controls.OfType<MdiClient>().First().Visible = false;
		loginUserTextBox.Text = SharedState.UserName;
		loginPasswordTextBox.Text = (string)loginPasswordTextBox.Tag;
		loginUserTextBox.Focus();
		loginFooterLabel.Text = "Locked: enter your password";
		ShowPanel(loginPanel);
	}

	private void OnChangePasswordMenuItemClick(object sender, EventArgs e)
	{
		ShowPasswordChange();
	}

	// Sign up: name, e-mail, phone, city and country go to the server, which answers in the footer.
	private void OnSignUpSubmitButtonClick(object sender, EventArgs e)
	{
		SendPanelRequest("REGISTER", signUpFooterLabel, signUpServerTextBox, signUpNameTextBox, signUpEmailTextBox, signUpPhoneTextBox, signUpCityTextBox, signUpCountryTextBox);
	}

	// The clock: the server's date and time in the status strip.
	private void OnClockToolbarButtonClick(object sender, EventArgs e)
	{
		bottomStatusLeftLabel.Text = "Server time: " + DateTime.Now.Subtract(ServerTimeOffset).ToString("dd-MM-yyyy HH:mm:ss");
	}

	// Reconnect (shown while the link is lost): the same user logs in again.
	private void OnReconnectToolbarButtonClick(object sender, EventArgs e)
	{
		string reason;
		if (Attach(ServerHost, Open(ServerHost, serverPort, out reason), reason))
		{
			SendRequest("LOGIN|" + SharedState.UserName + "|" + SharedState.CurrentPassword);
		}
	}

	// The index button: the index watch.
	private void OnIndexSplitButtonClick(object sender, EventArgs e)
	{
		ShowScreen<RowGridForm>();
	}

	// A right click asks the server for the market figures again.
	private void OnIndexSplitButtonMouseUp(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			SendRequest("INDEX");
		}
	}

	// A click on a tray balloon brings the main window up.
	private void OnTrayIconBalloonTipClicked(object sender, EventArgs e)
	{
		if (WindowState == FormWindowState.Minimized)
		{
			WindowState = FormWindowState.Maximized;
		}
		Activate();
	}

	// Main Toolbar / Show Toolbar Buttons: the toolbar buttons show or hide.
	private void OnToolbarMenuItemClick(object sender, EventArgs e)
	{
		if (sender != mainToolbarMenuItem)
		{
			mainToolbarMenuItem.Checked = !mainToolbarMenuItem.Checked;
		}
		showToolbarButtonsMenuItem.Checked = mainToolbarMenuItem.Checked;
		ShowToolbarButtons(mainToolbarMenuItem.Checked && IsRunning);
	}

	// Top Status Bar.
	private void OnTopStatusBarMenuItemClick(object sender, EventArgs e)
	{
		topStatusStrip.Visible = topStatusBarMenuItem.Checked;
	}

	// Shows or hides the notice strip.
	private void OnNoticeMenuItemClick(object sender, EventArgs e)
	{
		noticeMenuItem.Checked = !noticeMenuItem.Checked;
		noticePanel.Visible = noticeMenuItem.Checked && IsRunning;
	}

	// Full Screen: the window without its frame.
	private void OnFullScreenMenuItemClick(object sender, EventArgs e)
	{
		FormBorderStyle = fullScreenMenuItem.Checked ? FormBorderStyle.None : FormBorderStyle.Sizable;
		WindowState = FormWindowState.Normal;
		WindowState = FormWindowState.Maximized;
	}

	// Font Size: the grids' font.
	private void OnFontSizeMenuItemClick(object sender, EventArgs e)
	{
		using (FontDialog dialog = new FontDialog { Font = Theme.TitleFont })
		{
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				Theme.TitleFont = dialog.Font;
				ApplyThemeToScreens();
			}
		}
	}

	// The utilities menu ticks the utilities that are open.
	private void OnUtilitiesMenuClick(object sender, EventArgs e)
	{
		intradayMenuItem.Checked = OpenScreen<ChartForm>() != null;
		quotesMenuItem.Checked = OpenScreen<QuoteChartForm>() != null;
		pivotsMenuItem.Checked = OpenScreen<PivotReportForm>() != null;
		marginCalculatorMenuItem.Checked = OpenScreen<MarginCalculatorForm>() != null;
		priceCalculatorMenuItem.Checked = OpenScreen<CalculatorForm>() != null;
		themesMenuItem.Checked = OpenScreen<ThemeForm>() != null;
	}

	private void OnIntradayMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<ChartForm>();
	}

	// Quotes (toolbar: Quote Details): the quote and chart screen.
	private void OnQuotesMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<QuoteChartForm>();
	}

	private void OnPivotsMenuItemClick(object sender, EventArgs e)
	{
		OnPivotCalculatorMenuItemClick(sender, e);
	}

	// Web Portal: the company profile site (the id of its Name is the position viewer's second web site), for the symbol on the chart.
	private void OnWebPortalMenuItemClick(object sender, EventArgs e)
	{
		OpenWebPage(StringTable.Get(587938621) + ChartSymbol);
	}

	private void OnMarginCalculatorMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<MarginCalculatorForm>();
	}

	private void OnPriceCalculatorMenuItemClick(object sender, EventArgs e)
	{
		ShowCalculator();
	}

	private void OnThemesMenuItemClick(object sender, EventArgs e)
	{
		ShowScreen<ThemeForm>();
	}

	// Connects to the server if not connected, and starts the thread that receives its messages.
	private bool Connect(TextBox addressBox)
	{
		if (connection != null && connection.Connected)
		{
			return true;
		}
		string host, reason;
		int port;
		Address(addressBox, out host, out port);
		return Attach(host, Open(host, port, out reason), reason);
	}

	// The server: the host and port from Settings, or the host[:port] typed in a login panel's server address box when its check box is ticked.
	private void Address(TextBox addressBox, out string host, out int port)
	{
		string[] address = (serverAddressCheckBox.Checked && addressBox.Text != (string)addressBox.Tag ? addressBox.Text.Trim() : string.Empty).Split(':');
		host = address[0].Length > 0 ? address[0] : Settings.Default.ServerHost;
		if (address.Length < 2 || !int.TryParse(address[1], out port))
		{
			port = Settings.Default.ServerPort;
		}
	}

	private static TcpClient Open(string host, int port, out string reason)
	{
		reason = null;
		try
		{
			return new TcpClient(host, port);
		}
		catch (SocketException e)
		{
			reason = e.Message;
			return null;
		}
	}

	// Makes an open link the server link and starts receiving on it; false (and the reason shown) when there is none.
	private bool Attach(string host, TcpClient client, string reason)
	{
		ServerHost = host;
		if (client == null)
		{
			ShowConnectionState(false, reason);
			return false;
		}
		if (client != connection)
		{
			connection = client;
			serverPort = ((System.Net.IPEndPoint)client.Client.RemoteEndPoint).Port;
			new Thread(Receive) { IsBackground = true }.Start(connection);
		}
		ShowConnectionState(true, null);
		return true;
	}

	// Sends one request: its text, then a NUL byte.
	public void SendRequest(string request)
	{
		if (connection == null || !connection.Connected)
		{
			ShowConnectionState(false, null);
			return;
		}
		idleMonitor?.ResetActivity();
		byte[] bytes = Encoding.UTF8.GetBytes(request + "\0");
		try
		{
			lock (connection)
			{
				connection.GetStream().Write(bytes, 0, bytes.Length);
			}
		}
		catch (Exception e)
		{
			ShowConnectionState(false, e.Message);
		}
	}

	// Reads the server's messages ("KEY\npayload", each ended by a NUL byte) and hands each to the UI thread.
	private void Receive(object state)
	{
		TcpClient client = (TcpClient)state;
		List<byte> message = new List<byte>();
		byte[] buffer = new byte[16384];
		try
		{
			NetworkStream stream = client.GetStream();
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
					string text = Encoding.UTF8.GetString(message.ToArray());
					message.Clear();
					int newLine = text.IndexOf('\n');
					string key = newLine < 0 ? text : text.Substring(0, newLine);
					string payload = newLine < 0 ? string.Empty : text.Substring(newLine + 1);
					BeginInvoke(new Action(() => OnServerMessage(key, payload)));
				}
			}
		}
		catch (Exception)
		{
		}
		if (client == connection && !IsDisposed)
		{
			BeginInvoke(new Action(() => ShowConnectionState(false, null)));
		}
	}

	private void ShowConnectionState(bool connected, string reason)
	{
		connectionOrb.SetBaseColor(connected ? Color.LimeGreen : Color.Red);
		bottomStatusInfoLabel.Text = connected ? "Connected" : StringTable.Get(587933709);
		SharedState.IsOnline = connected && IsRunning;
		reconnectToolbarButton.Visible = !connected && IsRunning;
		if (!connected)
		{
			connection?.Close();
			connection = null;
			bottomStatusLeftLabel.Text = "Disconnected from " + ServerHost + (reason != null ? ": " + reason : string.Empty);
			if (!loginButton.Enabled)
			{
				EndLogin("Cannot reach the server " + ServerHost);
			}
		}
		else
		{
			bottomStatusLeftLabel.Text = "Connected to " + ServerHost;
		}
	}

	// Routes one message from the server to the code (and the open screen) it is for.
	private void OnServerMessage(string key, string payload)
	{
		switch (key)
		{
			case "LOGIN":
				OnLoginReply(payload);
				break;
			case "SYMBOLS":
				LoadSymbols(payload);
				break;
			case "INDEX":
				ShowIndex(payload);
				break;
			case "CLIENTS":
				LoadClients(payload);
				break;
			case "RESET":
			case "REGISTER":
				EndRequest(forgotPasswordPanel.Visible ? forgotPasswordFooterLabel : signUpFooterLabel, payload);
				break;
			default:
				RouteMarketMessage(key, payload);
				RouteOrderMessage(key, payload);
				RouteReportMessage(key, payload);
				RouteChartMessage(key, payload);
				RouteToolMessage(key, payload);
				RouteUpdateMessage(key, payload);
				break;
			case "ERROR":
				bottomStatusLeftLabel.Text = payload;
				if (!loginButton.Enabled)
				{
					EndLogin(payload);
				}
				break;
		}
	}

	// The items the designer disables until the user has logged in.
	private ToolStripItem[] LoggedInItems => new ToolStripItem[] { lockMenuItem, changePasswordMenuItem, tradingMenu, tradeReconciliationMenuItem, clientBalanceReportMenuItem, clearMessagesMenuItem, refreshMenuItem, productActivationMenuItem, reportsMenu, viewMenu, orderMenu, modifyMenuItem, utilitiesMenu, aboutMenuItem, supportMenuItem, marketWatchToolbarButton };

	// The toolbar buttons the designer hides until the toolbar is shown (View > Show Toolbar Buttons).
	private void ShowToolbarButtons(bool visible)
	{
		foreach (ToolStripItem button in new ToolStripItem[] { buyToolbarButton, sellToolbarButton, modifyToolbarButton, cancelToolbarButton, tradeLogToolbarButton, outstandingOrdersToolbarButton, scripWisePositionToolbarButton, positionExposureToolbarButton, intradayChartToolbarButton, quoteDetailsToolbarButton, pivotPointsToolbarButton })
		{
			button.Visible = visible;
		}
	}

	// A locked terminal opens again for the logged-in user's password, without a new login.
	private void Unlock(string user, string password)
	{
		if (user != SharedState.UserName || HexEncoder.ToXorHex(password) != SharedState.CurrentPassword)
		{
			loginFooterLabel.Text = "Invalid user ID or password";
			return;
		}
		loginPasswordTextBox.Text = (string)loginPasswordTextBox.Tag;
		loginFooterLabel.Text = string.Empty;
		contentPanel.Visible = false;
		mainMenuStrip.Enabled = noticePanel.Enabled = indexSplitButton.Enabled = true;
		Controls.OfType<MdiClient>().First().Visible = true;
		FocusScreens();
	}

	// The login reply: "OK|user|role|name|token|phone|region|currency|product|server time (yyyyMMddHHmmss)", or "ERR|reason".
	private void OnLoginReply(string payload)
	{
		string[] f = payload.Split('|');
		if (f[0] != "OK")
		{
			SharedState.CurrentPassword = string.Empty;
			EndLogin(f.Length > 1 ? f[1] : payload);
			return;
		}
		SharedState.UserName = f[1];
		SharedState.UserRole = f[2];
		SharedState.AuthToken = f[4];
		SharedState.Phone = f[5];
		SharedState.Region = f[6];
		SharedState.Currency = f[7];
		SharedState.ProductName = f[8];
		ServerTimeOffset = DateTime.Now.Subtract(DateTime.ParseExact(f[9], "yyyyMMddHHmmss", CultureInfo.InvariantCulture));
		IsRunning = true;
		SharedState.IsOnline = true;
		EndLogin(string.Empty);
		StartTools();
		contentPanel.Visible = false;
		noticePanel.Visible = noticeMenuItem.Checked;
		foreach (ToolStripItem item in LoggedInItems)
		{
			item.Enabled = true;
		}
		productActivationMenuItem.Visible = true;
		ShowToolbarButtons(mainToolbarMenuItem.Checked);
		FocusScreens();
		bottomStatusRightLabel.Text = f[3] + " (" + f[1] + ")";
		Text = StringTable.Get(587935950) + " - " + f[1];
	}

	// The hidden login panel held the keyboard: the window takes it back, so that the shortcut keys work.
	private void FocusScreens()
	{
		ActiveControl = null;
		Controls.OfType<MdiClient>().First().Focus();
	}

	// While the login panel covers the screens (before login and while locked), the menus' shortcut keys open nothing.
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData) => !contentPanel.Visible && base.ProcessCmdKey(ref msg, keyData);

	private void EndLogin(string message)
	{
		loginProgressBar.Visible = false;
		loginButton.Enabled = true;
		loginFooterLabel.Text = message;
	}

	// Logs out: the server link closes, the screens close and the login panel comes back.
	private void LogOut()
	{
		IsRunning = false;
		StopTools();
		SharedState.IsOnline = false;
		if (connection != null)
		{
			SendRequest("LOGOUT");
			TcpClient old = connection;
			connection = null;
			old.Close();
		}
		foreach (Form child in MdiChildren)
		{
			child.Close();
		}
		foreach (ToolStripItem item in LoggedInItems)
		{
			item.Enabled = false;
		}
		productActivationMenuItem.Visible = false;
		ShowToolbarButtons(false);
		connectionOrb.SetBaseColor(Color.Red);
		loginPasswordTextBox.Text = (string)loginPasswordTextBox.Tag;
		contentPanel.Visible = true;
		noticePanel.Visible = false;
		ShowPanel(loginPanel);
	}

	// The symbol list: one "symbol|name|exchange|currency|tick size" line a symbol.
	private void LoadSymbols(string payload)
	{
		foreach (string line in payload.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
		{
			string[] f = line.Split('|');
			SymbolInfo symbol;
			if (!Symbols.TryGetValue(f[0], out symbol))
			{
				Symbols[f[0]] = symbol = new SymbolInfo();
			}
			symbol.Symbol = f[0];
			symbol.Name = f[1];
			symbol.Exchange = f[2];
			symbol.Currency = f[3];
			symbol.TickSize = f[4];
		}
	}

	// Sends the fields of a secondary or tertiary panel as "KIND|field|field|...", after checking that none is empty.
	private void SendPanelRequest(string kind, Label footer, TextBox addressBox, params TextBox[] fields)
	{
		foreach (TextBox field in fields)
		{
			if (field.Text.Trim().Length == 0 || field.Text == (string)field.Tag)
			{
				footer.Text = "Enter " + field.Tag;
				field.Focus();
				return;
			}
		}
		if (!Connect(addressBox))
		{
			footer.Text = "Cannot reach the server " + ServerHost;
			return;
		}
		footer.Text = "Please wait...";
		string request = kind;
		foreach (TextBox field in fields)
		{
			request += "|" + field.Text.Trim();
		}
		SendRequest(request);
	}

	private void EndRequest(Label footer, string answer)
	{
		footer.Text = answer;
	}

	// The market figures of the top status strip: "index|value|change|change %|high|low|volume|traded value|advancers|decliners|unchanged|state".
	private void ShowIndex(string payload)
	{
		string[] f = payload.Split('|');
		double change = QuoteData.Number(f[2]);
		indexSplitButton.Text = f[0];
		indexValueLabel.Text = f[1];
		indexChangeLabel.Text = f[2];
		indexChangeLabel.ForeColor = change < 0 ? Color.Red : change > 0 ? Color.Green : Color.Blue;
		indexChangePercentLabel.Text = f[3] + " %";
		indexChangePercentLabel.ForeColor = indexChangeLabel.ForeColor;
		indexHighLabel.Text = "H: " + f[4];
		indexLowLabel.Text = "L: " + f[5];
		indexVolumeLabel.Text = "Vol: " + f[6];
		indexTradedValueLabel.Text = "Val: " + f[7];
		advancersLabel.Text = StringTable.Get(587938094) + " " + f[8];
		declinersLabel.Text = StringTable.Get(587938263) + " " + f[9];
		unchangedLabel.Text = StringTable.Get(587938264) + " " + f[10];
		marketStateLabel.Text = f[11];
	}

	// The screen of type T, created (not yet shown) when none is open.
	public T Screen<T>() where T : Form
	{
		Form form;
		if (!screens.TryGetValue(typeof(T), out form) || form.IsDisposed)
		{
			form = (Form)Activator.CreateInstance(typeof(T), this);
			screens[typeof(T)] = form;
		}
		return (T)form;
	}

	// The open screen of type T, or null when it is not open.
	public T OpenScreen<T>() where T : Form
	{
		Form form;
		return screens.TryGetValue(typeof(T), out form) && !form.IsDisposed && form.Visible ? (T)form : null;
	}

	// Shows the screen of type T inside the main window, bringing it to the front if it is already open.
	public T ShowScreen<T>() where T : Form
	{
		T form = Screen<T>();
		ShowChild(form);
		return form;
	}

	// Shows a screen inside the main window and brings it to the front.
	public void ShowChild(Form form)
	{
		if (!form.IsMdiChild && !form.Modal)
		{
			form.MdiParent = this;
		}
		form.Show();
		if (form.WindowState == FormWindowState.Minimized)
		{
			form.WindowState = FormWindowState.Normal;
		}
		form.Activate();
		form.BringToFront();
	}

	// Draws a grid in the theme: grid font, row colours and grid lines.
	public void ApplyGridTheme(C1FlexGrid grid)
	{
		grid.Styles.Normal.Font = Theme.GridFont;
		grid.Styles.Normal.BackColor = Theme.NormalRow.Background;
		grid.Styles.Normal.ForeColor = Theme.NormalRow.Foreground;
		grid.Styles.Normal.Border.Color = Theme.GridLine.Foreground;
		grid.Styles.Alternate.BackColor = Theme.AlterRow.Background;
		grid.Styles.Alternate.ForeColor = Theme.AlterRow.Foreground;
		grid.Styles.Highlight.BackColor = Theme.Select.Background;
		grid.Styles.Fixed.Border.Color = Theme.GridLine.Foreground;
	}

	// The market and the name of a listed symbol.
	public bool TryGetInstrumentName(string code, out string market, out string name) => FindInstrument(code, out market, out name, symbol => symbol.Name);

	// The market and the tick size of a listed symbol (the order book's title).
	public bool TryGetInstrumentInfo(string code, out string market, out string tickSize) => FindInstrument(code, out market, out tickSize, symbol => symbol.TickSize);

	private bool FindInstrument(string code, out string market, out string value, Func<SymbolInfo, string> field)
	{
		SymbolInfo symbol;
		bool found = Symbols.TryGetValue((code ?? string.Empty).Trim().ToUpperInvariant(), out symbol);
		market = found ? symbol.Exchange : string.Empty;
		value = found ? field(symbol) : string.Empty;
		return found;
	}

	// Opens a web page in the system's browser.
	public static void OpenWebPage(string url)
	{
		try
		{
			System.Diagnostics.Process.Start(url);
		}
		catch (Exception e)
		{
			SessionLog?.WriteEntry("OpenWebPage", e.Message);
		}
	}

	// Each area of the program takes the server messages that are for its screens (MainForm.<area>.cs).
	partial void RouteMarketMessage(string key, string payload);

	partial void RouteOrderMessage(string key, string payload);

	partial void RouteReportMessage(string key, string payload);

	partial void RouteChartMessage(string key, string payload);

	partial void RouteToolMessage(string key, string payload);

	partial void RouteUpdateMessage(string key, string payload);

	// The client accounts: one "client|firm" line each.
	private void LoadClients(string payload)
	{
		foreach (string line in payload.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
		{
			string[] f = line.Split('|');
			ClientFirms[f[0]] = f[1];
		}
	}

	// The firm of a client account (empty when the account is not known).
	public string GetClientFirm(string client)
	{
		string firm;
		return ClientFirms.TryGetValue(client ?? string.Empty, out firm) ? firm : string.Empty;
	}

	// The order window; ShowOrderTicket shows it once it is filled.
	public OrderTicketForm OrderTicket => Screen<OrderTicketForm>();

	public void ShowOrderTicket() => ShowChild(OrderTicket);

	// A symbol chosen in a screen: the active screen asks the server for that symbol's data.
	public void ChooseSymbol(string code)
	{
		Form screen = ActiveMdiChild;
		if (screen is SearchForm)
		{
			HandOverSymbol(code);
		}
		(screen as ChartForm)?.LoadSymbol(code, 0);
		(screen as QuoteChartForm)?.LoadSymbol(code, 0);
		if (screen is MarginCalculatorForm)
		{
			SendRequest("MARGIN|" + code);
		}
		(screen as OrderTicketForm)?.SetSymbol(code);
		if (screen is CostEstimateForm)
		{
			SharedState2.ScriptSymbol = code;
			SendRequest(string.Format(StringTable.Get(587939243), code));
		}
	}
}
