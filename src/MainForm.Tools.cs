using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

// MainForm's tools and settings: the calculators, the shortcut list, the password change, the product gate,
// the themes, the tray alerts, the keep-alive and the session log.
public sealed partial class MainForm
{
	private CalculatorForm calculator;
	private PasswordChangeForm passwordChange;
	private string passwordBeforeChange;
	private SettingsForm productGate;
	private IdleMonitor idleMonitor;
	private ActivityMonitor activityMonitor;
	private bool toolsClosing;

	// The idle monitor's keep-alive, sent from the UI thread while logged in.
	public void SendKeepAlive(string request)
	{
		if (IsRunning)
		{
			RunOnUiThread(() => SendRequest(request));
		}
	}

	// Runs an action of a background thread (keep-alive, tray balloons) on the UI thread, unless the window is gone.
	public void RunOnUiThread(MethodInvoker action)
	{
		try
		{
			if (IsHandleCreated && !IsDisposed)
			{
				BeginInvoke((MethodInvoker)delegate
				{
					Control focused = ContainsFocus ? ActiveControl : null;
					action();
					// On Mono the tray icon takes the keyboard when it shows or hides: the control that had it takes it back.
					if (focused != null && !ContainsFocus)
					{
						focused.Focus();
					}
				});
			}
		}
		catch (InvalidOperationException)
		{
		}
	}

	// At login: the tray alerts and the keep-alive monitors start.
	private void StartTools()
	{
		TrayBalloons = new BalloonNotifier(Icon, trayIcon, this);
		idleMonitor = new IdleMonitor(this);
		idleMonitor.Start();
		activityMonitor = new ActivityMonitor(new MarketWatchForm(this));
		activityMonitor.Start();
		if (!toolsClosing)
		{
			toolsClosing = true;
			FormClosed += (sender, e) => StopTools();
		}
	}

	// At logout (the idle monitor and the tray alerts end with IsRunning).
	private void StopTools()
	{
		if (activityMonitor != null)
		{
			activityMonitor.Stop();
			activityMonitor = null;
		}
		idleMonitor = null;
	}

	partial void RouteToolMessage(string key, string payload)
	{
		switch (key)
		{
			case "QUOTE":
				activityMonitor?.ResetActivity();
				break;
			case "MARGIN":
				OpenScreen<MarginCalculatorForm>()?.LoadValues(payload);
				break;
			case "CHANGEPWD":
				OnPasswordChangeReply(payload);
				break;
			case "SENDR":
				productGate?.HandleServerMessage(payload);
				break;
			case "ALERT":
				TrayBalloons?.Enqueue(payload.Split('|'));
				break;
		}
	}

	// The server's answer to a password change: a refused change leaves the old password in force and the dialog comes back with the answer.
	private void OnPasswordChangeReply(string payload)
	{
		if (passwordChange == null)
		{
			return;
		}
		if (payload == StringTable.Get(587947582))
		{
			SharedState.CurrentPassword = passwordBeforeChange;
			passwordChange.Dispose();
			passwordChange = new PasswordChangeForm(this);
			passwordChange.SetStatusFor(payload);
			passwordChange.ShowDialog(this);
			return;
		}
		passwordChange.SetStatusFor(payload);
		bottomStatusLeftLabel.Text = StringTable.Get(587943585);
	}

	// File > Change Login Password: the dialog stays until a new password is sent.
	private void ShowPasswordChange()
	{
		passwordBeforeChange = SharedState.CurrentPassword;
		passwordChange?.Dispose();
		passwordChange = new PasswordChangeForm(this);
		passwordChange.ShowDialog(this);
	}

	// Trading > Product Activation: the product's own login, which the licence server answers.
	private void ShowProductGate()
	{
		if (productGate == null || productGate.IsDisposed)
		{
			productGate = new SettingsForm(this);
		}
		if (!productGate.Visible)
		{
			productGate.Show(this);
		}
		productGate.Activate();
	}

	// Utilities > Price Calculator (the calculator needs no server).
	private void ShowCalculator()
	{
		if (calculator == null || calculator.IsDisposed)
		{
			calculator = new CalculatorForm();
		}
		ShowChild(calculator);
	}

	// Draws the grids of the open screens in the theme.
	public void ApplyThemeToScreens()
	{
		foreach (Form child in MdiChildren)
		{
			foreach (C1FlexGrid grid in Grids(child))
			{
				ApplyGridTheme(grid);
				grid.Invalidate();
			}
		}
	}
}
