using System.Drawing;
using System.Windows.Forms;

// What every screen shares: its MainForm, a lock for its grid updates, and the theming of its input and default button.
public class BaseForm : Form
{
	protected MainForm owner;
	protected readonly object syncLock = new object();

	// Gives the default button the theme's colours, makes it the form's accept button and puts the caret in the input box.
	protected void SetDefaultControls(TextBox input, Button button)
	{
		if (button != null)
		{
			button.BackColor = MainForm.ThemeAccent;
			button.ForeColor = Color.White;
			AcceptButton = button;
		}
		if (input != null)
		{
			ActiveControl = input;
		}
	}

	// Keeps the settings a screen changed for the next start.
	protected void SaveFormSettings()
	{
		Vtrade.Properties.Settings.Default.Save();
	}
}
