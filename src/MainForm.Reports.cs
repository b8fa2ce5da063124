using System;
using System.Globalization;
using System.Windows.Forms;
using Vtrade.Properties;

// MainForm's part for the reports: the trade log, trade reconciliation, message window, stock ledger and scrip-wise position.
public sealed partial class MainForm
{
	// The tray balloons: the server's alerts and the message window's position summaries, while "Show Position Messages" (ShowPositionMessagesMenuItem) is ticked.
	public static BalloonNotifier TrayBalloons;

	// The session the report caches belong to (the server's token of the login).
	private string reportSession;

	// The check item the scrip-wise position reads to colour its buy and sell columns.
	public ToolStripMenuItem ColourSidesMenuItem => reservedMenuItem;

	// The status label the message window's session messages write to.
	public ToolStripStatusLabel SessionMessageLabel => sessionMessageLabel;

	// The check item that lets position summaries show as balloons.
	public ToolStripMenuItem ShowPositionMessagesMenuItem => showPositionMessagesMenuItem;

	// Today's trades (double-click on the scrip-wise position's "Today" columns).
	public void ShowTodaysTrades() => ShowScreen<TradelogForm>();

	partial void RouteReportMessage(string key, string payload)
	{
		if (reportSession != SharedState.AuthToken)
		{
			StartReportSession();
		}
		switch (key)
		{
			case "TRADELOG":
				LoadTradeLog(payload);
				break;
			case "TRADE":
				AddTrade(payload.Split('|'));
				break;
			case "MESSAGE":
				Screen<MessageLogForm>().AddOrderMessage(payload.Split('|'), payload);
				break;
			case "POSITION":
				string[] parts = payload.Split('|');
				Screen<MessageLogForm>().AddPositionMessage(new string[] { parts[1], payload, parts[5] }, payload);
				Screen<MessageLogForm>().AddPosition(payload);
				break;
			case "RECON":
				OpenScreen<TradeLogForm>()?.InvokeFillGrid(payload);
				break;
			case "LEDGER":
				OpenScreen<StockLedgerForm>()?.LoadRows(payload);
				break;
			case "SCRIPT":
				OpenScreen<CostEstimateForm>()?.LoadScript(payload);
				break;
		}
	}

	// A new login: the trades of the last one are dropped.
	private void StartReportSession()
	{
		reportSession = SharedState.AuthToken;
		CachedRecord.Trades.Clear();
		CachedRecord.ReceivedCount = string.Empty;
		ShowMessageOptions();
	}

	// The trade-log reply: its trades join the cache; the first (whole) list is shown as it came, later ones re-filter the cache.
	private void LoadTradeLog(string payload)
	{
		bool whole = CachedRecord.ReceivedCount.Length == 0;
		string[] lines = payload.Split(new string[] { StringTable.Get(587948584) }, StringSplitOptions.RemoveEmptyEntries);
		foreach (string line in lines)
		{
			string[] f = line.Split(new string[] { StringTable.Get(587952018) }, StringSplitOptions.None);
			CachedRecord.Trades[f[5]] = new CachedRecord { Client = f[0], Symbol = f[1], Quantity = f[2], Price = QuoteData.Number(f[3]), Side = f[4], Time = f[6], Exchange = f[8], OrderNo = f[9], Branch = f[11], Broker = f[12], ExchangeOrderId = f[13], Firm = f[14], RowStyle = f[4] };
		}
		CachedRecord.ReceivedCount = ((whole ? 0 : int.Parse(CachedRecord.ReceivedCount, CultureInfo.InvariantCulture)) + lines.Length).ToString(CultureInfo.InvariantCulture);
		TradelogForm form = OpenScreen<TradelogForm>();
		if (form != null && whole)
		{
			form.LoadFromText(payload);
		}
		else if (form != null)
		{
			form.InvokeReload();
		}
	}

	// A live trade: kept in the cache (in the bold style of its side) and added to the open trade log.
	private void AddTrade(string[] f)
	{
		DateTime time;
		string side = f[15].ToUpper();
		string branch = f[11].Length == 10 ? (f[11].Substring(1, 3) == StringTable.Get(587950357) ? f[1] : f[11].Substring(1, 3)) : StringTable.Get(587939648);
		DateTime.TryParseExact(f[13], StringTable.Get(587951922), CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
		CachedRecord.Trades[f[2]] = new CachedRecord { Client = f[1], Symbol = f[12], Quantity = f[8], Price = QuoteData.Number(f[9]), Side = side, Time = time.AddHours(5.0).ToString(StringTable.Get(587952089)), Exchange = f[17], OrderNo = f[11], Branch = branch, Broker = f[10], ExchangeOrderId = f[18], Firm = GetClientFirm(f[1]), RowStyle = side + "Bold" };
		OpenScreen<TradelogForm>()?.AppendRecord(f);
	}

	// The message window, with its Message Options menu while it is open.
	private void ShowMessageWindow()
	{
		MessageLogForm form = ShowScreen<MessageLogForm>();
		form.FormClosed -= OnMessageWindowClosed;
		form.FormClosed += OnMessageWindowClosed;
		ShowMessageOptions();
		messageOptionsMenu.Visible = messageOptionsMenu.Enabled = true;
	}

	// The Message Options items show the settings they switch.
	private void ShowMessageOptions()
	{
		saveMessagesMenuItem.Checked = Settings.Default.mnuSaveMessages_Checked;
		beepOnExecutionMenuItem.Checked = Settings.Default.mnuBeepOnExecution_Checked;
		beepOnCancelMenuItem.Checked = Settings.Default.mnuBeepOnCancel_Checked;
		scrollMessagesUpMenuItem.Checked = Settings.Default.mnuScrollup_Checked;
		showPositionMessagesMenuItem.Checked = Settings.Default.mnuShowCaps_Checked;
	}

	private void OnMessageWindowClosed(object sender, FormClosedEventArgs e)
	{
		messageOptionsMenu.Visible = messageOptionsMenu.Enabled = false;
	}
}
