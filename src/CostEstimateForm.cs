/*
 * Shows two C1FlexGrid tables for one entered script symbol: an upper chain grid with three fixed
 * header rows and a lower summary grid with two. A symbol typed and confirmed through
 * ViewButton_Click goes to owner.ChooseSymbol, and Form_Load can send a request through
 * OpenScript; LoadScript then fills both grids from a line-based reply and calls each AfterSort
 * handler to append a computed total row. Data-row changes run under syncLock, and the AfterSort
 * handlers delete and rebuild the total row so it stays last after a user sort. Double-clicks and
 * one shared context menu pass the selected row's symbol to other windows of owner. The print
 * handlers lay out both grids by hand and keep their place between pages in instance fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
public sealed class CostEstimateForm : BaseForm
{
	/// <summary>
	/// Static, so every instance shares it. AddGridStyles reuses it as a scratch handle while it
	/// adds styles, so afterwards it refers only to the last style added.
	/// </summary>
	private static CellStyle gridStyle;
	/// <summary>
	/// Next chain data row to print, counted from the first row below the three header rows. It
	/// keeps its value between PrintPage calls so each page resumes where the last one stopped.
	/// </summary>
	private int chainPrintRow;
	/// <summary>
	/// Next summary data row to print, counted from the first row below the two header rows, and
	/// carried across PrintPage calls like chainPrintRow.
	/// </summary>
	private int summaryPrintRow;
	/// <summary>
	/// True while the chain section still has rows to print. PrintPage clears it when the chain
	/// rows run out, so later pages print only the summary section. PrintButton_Click and
	/// PrintDocument_BeginPrint set it back to true.
	/// </summary>
	private bool printFirstSection = true;
	/// <summary>
	/// Designer container that owns gridContextMenu; Dispose releases it.
	/// </summary>
	private IContainer components;
	private C1FlexGrid summaryGrid;
	private TextBox scriptTextBox;
	private Label scriptLabel;
	private Button viewButton;
	private C1FlexGrid chainGrid;
	private ContextMenuStrip gridContextMenu;
	private ToolStripMenuItem symbolDetailsMenuItem;
	private ToolStripMenuItem symbolWindowMenuItem;
	private ToolStripSeparator menuSeparator1;
	private ToolStripMenuItem firstChartMenuItem;
	private ToolStripMenuItem secondChartMenuItem;
	private ToolStripMenuItem firstWebsiteMenuItem;
	private ToolStripMenuItem secondChartAlternateMenuItem;
	private ToolStripSeparator menuSeparator2;
	private Label statusLabel;
	private Button printButton;
	private System.Drawing.Printing.PrintDocument printDocument;
	private PrintPreviewDialog printPreviewDialog;
	private Panel topPanel;
	private ToolStripMenuItem secondWebsiteMenuItem;
	private SplitContainer splitContainer;
	private ToolStripMenuItem copyMenuItem;
	/// <summary>
	/// owner is assigned before InitializeComponent because the load, header and menu handlers all
	/// reach other windows and settings through it.
	/// </summary>
	public CostEstimateForm(MainForm mainForm)
	{
		owner = mainForm;
		InitializeComponent();
	}
	/// <summary>
	/// Adds named styles to chainGrid.Styles. The first three take their foreground colours from
	/// owner's theme. Two pairs share a back and fore colour, and one style in each pair also gets
	/// a Format string. This must run before SetupChainGridHeaders and SetupSummaryGridHeaders,
	/// which look the styles up by name, and Form_Load keeps that order. The summary grid borrows
	/// these style objects from chainGrid.Styles.
	/// </summary>
	private void AddGridStyles()
	{
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587939228));
		gridStyle.ForeColor = owner.Theme.GainColors.Foreground;
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587955988));
		gridStyle.ForeColor = owner.Theme.LossColors.Foreground;
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587945982));
		gridStyle.ForeColor = owner.Theme.NeutralColors.Foreground;
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587954954));
		gridStyle.BackColor = Color.FromArgb(227, 211, 162);
		gridStyle.ForeColor = Color.FromArgb(126, 95, 1);
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587939204));
		gridStyle.BackColor = Color.FromArgb(227, 211, 162);
		gridStyle.ForeColor = Color.FromArgb(126, 95, 1);
		gridStyle.Format = StringTable.Get(587953399);
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587954944));
		gridStyle.BackColor = Color.FromArgb(167, 220, 246);
		gridStyle.ForeColor = Color.FromArgb(9, 116, 168);
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587939211));
		gridStyle.BackColor = Color.FromArgb(167, 220, 246);
		gridStyle.ForeColor = Color.FromArgb(9, 116, 168);
		gridStyle.Format = StringTable.Get(587953399);
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587939257));
		gridStyle.BackColor = Color.White;
		gridStyle.ForeColor = Color.Black;
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587939310));
		gridStyle.ForeColor = Color.FromArgb(126, 95, 1);
		gridStyle = chainGrid.Styles.Add(StringTable.Get(587939321));
		gridStyle.ForeColor = Color.FromArgb(9, 116, 168);
	}
	/// <summary>
	/// Invoke moves the work onto the UI thread and blocks the calling thread until the delegate
	/// has run. TryParseSymbol's bool result is ignored, so its status message is shown whether
	/// parsing succeeded or not.
	/// </summary>
	public void ShowStatusOnUiThread(string text)
	{
		this.Invoke((MethodInvoker)delegate()
		{
			scriptTextBox.Text = text;
			string symbol, status;
			SharedState.TryParseSymbol(scriptTextBox.Text, out symbol, out status);
			statusLabel.Text = status;
		}
		);
	}
	/// <summary>
	/// Unlike ShowStatusOnUiThread this sets the controls directly, so WinForms rules require the
	/// caller to be on the UI thread already. The text is set while syncLock is held.
	/// </summary>
	public void ShowCodeResult(string code)
	{
		lock (syncLock)
		{
			scriptTextBox.Text = code;
			string symbol, status;
			SharedState.TryParseSymbol(code, out symbol, out status);
			statusLabel.Text = status;
		}
	}
	/// <summary>
	/// Only sends the request, built from a format string and the current textbox text. Nothing
	/// here waits for or reads the reply.
	/// </summary>
	private void OpenScript()
	{
		lock (syncLock)
		{
			owner.SendRequest(string.Format(StringTable.Get(587939243), scriptTextBox.Text));
		}
	}
	// The script reply: one row a symbol, 'P' rows (the position) fill chainGrid and 'H' rows (the holding) summaryGrid, then both get their total rows.
	public void LoadScript(string data)
	{
		lock (syncLock)
		{
			// Setting Rows.Count back to the fixed header counts (3 and 2) drops every data row
			// and any old total row before the new data is added.
			chainGrid.Rows.Count = 3;
			summaryGrid.Rows.Count = 2;
			// Empty lines are skipped. Fields inside a line keep their empty entries so that every
			// value stays at its fixed column position.
			foreach (string line in data.Split(new string[] { StringTable.Get(587948584) }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] fields = line.Split(new string[] { StringTable.Get(587952018) }, StringSplitOptions.None);
				// Any first field other than "P" sends the line to summaryGrid, not only "H".
				C1FlexGrid grid = fields[0] == "P" ? chainGrid : summaryGrid;
				Row row = grid.Rows.Add();
				// Field i goes to column i-1, so field 0, the grid selector, is not stored. The
				// bound i <= Cols.Count keeps the column index inside the grid. Extra fields are
				// dropped, and a short line leaves its trailing cells empty.
				for (int i = 1; i < fields.Length && i <= grid.Cols.Count; i++)
				{
					double number;
					row[i - 1] = i > 1 && double.TryParse(fields[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number) ? (object)number : fields[i];
				}
			}
		}
		// The totals are built after the lock is released. Each handler takes syncLock itself, and
		// neither reads its event argument, so passing null is accepted.
		ChainGrid_AfterSort(chainGrid, null);
		SummaryGrid_AfterSort(summaryGrid, null);
	}
	private void ViewButton_Click(object sender, EventArgs e)
	{
		statusLabel.Text = string.Empty;
		// TryParseSymbol returns the cleaned symbol and a status message for the label.
		if (!SharedState.TryParseSymbol(scriptTextBox.Text, out string symbol, out string status))
		{
			// On a rejected symbol both grids are cut back to their header rows, so no rows from
			// an earlier symbol stay on screen.
			lock (syncLock) { summaryGrid.Rows.Count = 2; chainGrid.Rows.Count = 3; }
			statusLabel.Text = StringTable.Get(587956185);
		}
		else
		{
			scriptTextBox.Text = symbol;
			statusLabel.Text = status;
			// The parsed symbol is trimmed before it goes to owner.ChooseSymbol, so surrounding
			// spaces never reach the request.
			scriptTextBox.Text = scriptTextBox.Text.Trim();
			owner.ChooseSymbol(scriptTextBox.Text);
		}
	}
	/// <summary>
	/// Sets each column to a fixed fraction of its grid's current width, truncated by the int cast.
	/// The chain fractions add up to 0.985 and the summary ones to 0.98 (0.1 + 11 × 0.08);
	/// ExtendLastCol gives the remaining width to the last column. Example: an 897-pixel summary
	/// grid gives column 0 89 pixels (89.7 truncated) and each other column 71 (71.76 truncated).
	/// Chain columns are looked up by the names set through ColumnInfo in InitializeComponent.
	/// </summary>
	private void Form_Resize(object sender, EventArgs e)
	{
		lock (syncLock)
		{
			lock(summaryGrid)
			{
				chainGrid.Left = 0;
				chainGrid.Cols[StringTable.Get(587952303)].Width = (int)((chainGrid.Width) * 0.085);
				chainGrid.Cols[StringTable.Get(587939163)].Width = (int)((chainGrid.Width) * 0.065);
				chainGrid.Cols[StringTable.Get(587939150)].Width = (int)((chainGrid.Width) * 0.055);
				chainGrid.Cols[StringTable.Get(587939186)].Width = (int)((chainGrid.Width) * 0.065);
				chainGrid.Cols[StringTable.Get(587939173)].Width = (int)((chainGrid.Width) * 0.055);
				chainGrid.Cols[StringTable.Get(587939177)].Width = (int)((chainGrid.Width) * 0.065);
				chainGrid.Cols[StringTable.Get(587939100)].Width = (int)((chainGrid.Width) * 0.055);
				chainGrid.Cols[StringTable.Get(587954788)].Width = (int)((chainGrid.Width) * 0.055);
				chainGrid.Cols[StringTable.Get(587938887)].Width = (int)((chainGrid.Width) * 0.075);
				chainGrid.Cols[StringTable.Get(587938932)].Width = (int)((chainGrid.Width) * 0.075);
				chainGrid.Cols[StringTable.Get(587939108)].Width = (int)((chainGrid.Width) * 0.075);
				chainGrid.Cols[StringTable.Get(587939119)].Width = (int)((chainGrid.Width) * 0.065);
				chainGrid.Cols[StringTable.Get(587939283)].Width = (int)((chainGrid.Width) * 0.065);
				chainGrid.Cols[StringTable.Get(587939264)].Width = (int)((chainGrid.Width) * 0.065);
				chainGrid.Cols[StringTable.Get(587939316)].Width = (int)((chainGrid.Width) * 0.065);
				summaryGrid.Cols[0].Width = (int)((summaryGrid.Width) * 0.1);
				summaryGrid.Cols[1].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[2].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[3].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[4].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[5].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[6].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[7].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[8].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[9].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[10].Width = (int)((summaryGrid.Width) * 0.08);
				summaryGrid.Cols[11].Width = (int)((summaryGrid.Width) * 0.08);
			}
		}
	}
	private void ScriptTextBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Accepts ASCII letters, digits, backspace (code 8), '-', '\\' and '/'. Every other
		// character is marked handled, so the textbox discards it. Lowercase letters pass this
		// check, and the Upper CharacterCasing set in InitializeComponent turns them into
		// capitals.
		if ((((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'z')) || ((e.KeyChar >= '0') && (e.KeyChar <= '9')) || (e.KeyChar == 8) || (e.KeyChar == '-') || (e.KeyChar == '\\') || (e.KeyChar == '/')))
		{
			e.Handled = false;
		}
		else
		{
			e.Handled = true;
		}
		// Any keystroke, accepted or not, clears the old status message.
		statusLabel.Text = string.Empty;
	}
	private void Form_Load(object sender, EventArgs e)
	{
		// SetDefaultControls receives the textbox and the View button. The print button then
		// copies the View button's colours.
		SetDefaultControls(scriptTextBox, viewButton);
		printButton.BackColor = viewButton.BackColor;
		printButton.ForeColor = viewButton.ForeColor;
		// The styles must exist before the header setup below assigns them to columns.
		AddGridStyles();
		// Users in the first two roles send a request right away with whatever the textbox holds.
		if (SharedState.UserRole == StringTable.Get(587953166) || SharedState.UserRole == StringTable.Get(587953206))
		{
			OpenScript();
		}
		// Users in these three roles first get the textbox filled from SharedState2.ScriptSymbol
		// and send a request only if that value is non-empty. A role outside both groups sends
		// nothing on load.
		if (SharedState.UserRole == StringTable.Get(587954960) || SharedState.UserRole == StringTable.Get(587953214) || SharedState.UserRole == StringTable.Get(587953190))
		{
			scriptTextBox.Text = SharedState2.ScriptSymbol;
			if (scriptTextBox.Text != string.Empty)
			{
				OpenScript();
			}
		}
		// Column widths are set once here. After that, only the form's Resize event updates them.
		Form_Resize(sender, e);
		SetupSummaryGridHeaders();
		SetupChainGridHeaders();
		scriptTextBox.Focus();
	}
	/// <summary>
	/// Builds three fixed header rows. With AllowMergingEnum.FixedOnly, C1FlexGrid merges
	/// neighbouring fixed cells that hold the same text wherever merging is enabled for that row or
	/// column. A group caption repeated across several columns in row 0 therefore shows as one wide
	/// caption, and a caption repeated down rows 0 to 2 shows as one tall cell.
	/// </summary>
	private void SetupChainGridHeaders()
	{
		// Cutting Rows.Count to 3 also removes any data rows and the total row.
		chainGrid.Rows.Count = 3;
		chainGrid.Rows.Fixed = 3;
		chainGrid.AllowMerging = AllowMergingEnum.FixedOnly;
		for (int i = 0; i < chainGrid.Cols.Count; i++)
		{
			chainGrid.Cols[i].AllowMerging = true;
		}
		for (int i = 0; i < chainGrid.Rows.Count; i++)
		{
			chainGrid.Rows[i].AllowMerging = true;
		}
		chainGrid.Rows[0].AllowMerging = true;
		chainGrid.Rows[1].AllowMerging = true;
		chainGrid.Cols[0].AllowMerging = true;
		chainGrid.Cols[7].AllowMerging = true;
		chainGrid.Cols[8].AllowMerging = true;
		chainGrid.Cols[9].AllowMerging = true;
		chainGrid[0, StringTable.Get(587953808)] = StringTable.Get(587938939);
		chainGrid[0, StringTable.Get(587939163)] = StringTable.Get(587938921);
		chainGrid[0, StringTable.Get(587939150)] = StringTable.Get(587938921);
		chainGrid[0, StringTable.Get(587939186)] = StringTable.Get(587938921);
		chainGrid[0, StringTable.Get(587939173)] = StringTable.Get(587938921);
		chainGrid[0, StringTable.Get(587939177)] = StringTable.Get(587938921);
		chainGrid[0, StringTable.Get(587939100)] = StringTable.Get(587938921);
		chainGrid[0, StringTable.Get(587954788)] = StringTable.Get(587938840);
		chainGrid[0, StringTable.Get(587938868)] = StringTable.Get(587938873);
		chainGrid[0, StringTable.Get(587939031)] = StringTable.Get(587938873);
		chainGrid[0, StringTable.Get(587939108)] = StringTable.Get(587938873);
		chainGrid[0, StringTable.Get(587939119)] = StringTable.Get(587948359);
		chainGrid[0, StringTable.Get(587939283)] = StringTable.Get(587948359);
		chainGrid[0, StringTable.Get(587939264)] = StringTable.Get(587948359);
		chainGrid[0, StringTable.Get(587939316)] = StringTable.Get(587948359);
		chainGrid[1, StringTable.Get(587953808)] = StringTable.Get(587953808);
		chainGrid[1, StringTable.Get(587939163)] = StringTable.Get(587951032);
		chainGrid[1, StringTable.Get(587939150)] = StringTable.Get(587951032);
		chainGrid[1, StringTable.Get(587939186)] = StringTable.Get(587950976);
		chainGrid[1, StringTable.Get(587939173)] = StringTable.Get(587950976);
		chainGrid[1, StringTable.Get(587939177)] = StringTable.Get(587939014);
		chainGrid[1, StringTable.Get(587939100)] = StringTable.Get(587939014);
		chainGrid[1, StringTable.Get(587954788)] = StringTable.Get(587938840);
		chainGrid[1, StringTable.Get(587938868)] = StringTable.Get(587938887);
		chainGrid[1, StringTable.Get(587939031)] = StringTable.Get(587939016);
		chainGrid[1, StringTable.Get(587939108)] = StringTable.Get(587952263);
		chainGrid[1, StringTable.Get(587939119)] = StringTable.Get(587951032);
		chainGrid[1, StringTable.Get(587939283)] = StringTable.Get(587951032);
		chainGrid[1, StringTable.Get(587939264)] = StringTable.Get(587950976);
		chainGrid[1, StringTable.Get(587939316)] = StringTable.Get(587950976);
		chainGrid[2, StringTable.Get(587949328)] = StringTable.Get(587953808);
		chainGrid[2, StringTable.Get(587939163)] = StringTable.Get(587939071);
		chainGrid[2, StringTable.Get(587939150)] = StringTable.Get(587949937);
		chainGrid[2, StringTable.Get(587939186)] = StringTable.Get(587939071);
		chainGrid[2, StringTable.Get(587939173)] = StringTable.Get(587949937);
		chainGrid[2, StringTable.Get(587939177)] = StringTable.Get(587939071);
		chainGrid[2, StringTable.Get(587939100)] = StringTable.Get(587949937);
		chainGrid[2, StringTable.Get(587954788)] = StringTable.Get(587938840);
		chainGrid[2, StringTable.Get(587938868)] = StringTable.Get(587938887);
		chainGrid[2, StringTable.Get(587939031)] = StringTable.Get(587939016);
		chainGrid[2, StringTable.Get(587939108)] = StringTable.Get(587952263);
		chainGrid[2, StringTable.Get(587939119)] = StringTable.Get(587939071);
		chainGrid[2, StringTable.Get(587939283)] = StringTable.Get(587949937);
		chainGrid[2, StringTable.Get(587939264)] = StringTable.Get(587939071);
		chainGrid[2, StringTable.Get(587939316)] = StringTable.Get(587949937);
		// When owner's ColourSidesMenuItem is checked, columns 1 to 4 and 11 to 14 get the
		// coloured styles, paired two by two. Otherwise they get the plain style. Column 0 and
		// columns 5 to 10 are not restyled in either case.
		if (owner.ColourSidesMenuItem.Checked)
		{
			chainGrid.Cols[1].Style = chainGrid.Styles[StringTable.Get(587954944)];
			chainGrid.Cols[2].Style = chainGrid.Styles[StringTable.Get(587939211)];
			chainGrid.Cols[3].Style = chainGrid.Styles[StringTable.Get(587954954)];
			chainGrid.Cols[4].Style = chainGrid.Styles[StringTable.Get(587939204)];
			chainGrid.Cols[11].Style = chainGrid.Styles[StringTable.Get(587954944)];
			chainGrid.Cols[12].Style = chainGrid.Styles[StringTable.Get(587939211)];
			chainGrid.Cols[13].Style = chainGrid.Styles[StringTable.Get(587954954)];
			chainGrid.Cols[14].Style = chainGrid.Styles[StringTable.Get(587939204)];
		}
		else
		{
			chainGrid.Cols[1].Style = chainGrid.Styles[StringTable.Get(587939257)];
			chainGrid.Cols[2].Style = chainGrid.Styles[StringTable.Get(587939257)];
			chainGrid.Cols[3].Style = chainGrid.Styles[StringTable.Get(587939257)];
			chainGrid.Cols[4].Style = chainGrid.Styles[StringTable.Get(587939257)];
			chainGrid.Cols[11].Style = chainGrid.Styles[StringTable.Get(587939257)];
			chainGrid.Cols[12].Style = chainGrid.Styles[StringTable.Get(587939257)];
			chainGrid.Cols[13].Style = chainGrid.Styles[StringTable.Get(587939257)];
			chainGrid.Cols[14].Style = chainGrid.Styles[StringTable.Get(587939257)];
		}
	}
	/// <summary>
	/// Builds the two fixed header rows with the same merge rule as the chain grid. Only row 0 and
	/// columns 3 and 8 are switched to merge here.
	/// </summary>
	private void SetupSummaryGridHeaders()
	{
		summaryGrid.Rows.Count = 2;
		summaryGrid.Rows.Fixed = 2;
		summaryGrid.Rows[0].AllowMerging = true;
		summaryGrid.Cols[3].AllowMerging = true;
		summaryGrid.Cols[8].AllowMerging = true;
		summaryGrid[0, 0] = StringTable.Get(587953176);
		summaryGrid[0, 1] = StringTable.Get(587953176);
		summaryGrid[0, 2] = StringTable.Get(587953176);
		summaryGrid[0, 3] = StringTable.Get(587938840);
		summaryGrid[0, 4] = StringTable.Get(587939041);
		summaryGrid[0, 5] = StringTable.Get(587939041);
		summaryGrid[0, 6] = StringTable.Get(587938972);
		summaryGrid[0, 7] = StringTable.Get(587938972);
		summaryGrid[0, 8] = StringTable.Get(587938959);
		summaryGrid[0, 9] = StringTable.Get(587938959);
		summaryGrid[0, 10] = StringTable.Get(587946414);
		summaryGrid[0, 11] = StringTable.Get(587946414);
		summaryGrid[1, 0] = StringTable.Get(587953808);
		summaryGrid[1, 1] = StringTable.Get(587939071);
		summaryGrid[1, 2] = StringTable.Get(587939526);
		summaryGrid[1, 3] = StringTable.Get(587938840);
		summaryGrid[1, 4] = StringTable.Get(587939071);
		summaryGrid[1, 5] = StringTable.Get(587949937);
		summaryGrid[1, 6] = StringTable.Get(587948359);
		summaryGrid[1, 7] = StringTable.Get(587949937);
		summaryGrid[1, 8] = StringTable.Get(587939003);
		summaryGrid[1, 9] = StringTable.Get(587939461);
		summaryGrid[1, 10] = StringTable.Get(587953489);
		summaryGrid[1, 11] = StringTable.Get(587938985);
		summaryGrid.AllowMerging = AllowMergingEnum.FixedOnly;
		// Styles come from chainGrid.Styles because AddGridStyles registers them only there.
		if (owner.ColourSidesMenuItem.Checked)
		{
			summaryGrid.Cols[1].Style = chainGrid.Styles[StringTable.Get(587954944)];
			summaryGrid.Cols[2].Style = chainGrid.Styles[StringTable.Get(587939211)];
			summaryGrid.Cols[4].Style = chainGrid.Styles[StringTable.Get(587954954)];
			summaryGrid.Cols[5].Style = chainGrid.Styles[StringTable.Get(587954954)];
			summaryGrid.Cols[6].Style = chainGrid.Styles[StringTable.Get(587954954)];
			summaryGrid.Cols[7].Style = chainGrid.Styles[StringTable.Get(587954954)];
		}
		else
		{
			summaryGrid.Cols[1].Style = chainGrid.Styles[StringTable.Get(587939257)];
			summaryGrid.Cols[2].Style = chainGrid.Styles[StringTable.Get(587939257)];
			summaryGrid.Cols[4].Style = chainGrid.Styles[StringTable.Get(587939257)];
			summaryGrid.Cols[5].Style = chainGrid.Styles[StringTable.Get(587939257)];
			summaryGrid.Cols[6].Style = chainGrid.Styles[StringTable.Get(587939257)];
			summaryGrid.Cols[7].Style = chainGrid.Styles[StringTable.Get(587939257)];
		}
	}
	private void ScriptTextBox_Enter(object sender, EventArgs e)
	{
		((TextBox)sender).SelectAll();
	}
	private void SummaryGrid_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		try
		{
			// Row > 1 skips the two header rows, but the total row is still included.
			if (summaryGrid.Row > 1)
			{
				string symbol = summaryGrid[summaryGrid.Row, 0].ToString();
				string script = scriptTextBox.Text;
				// Quantity is the first column minus the other two, each converted with
				// Convert.ToInt32. A boxed double is rounded to the nearest whole number, with
				// halves going to the even one. Example: 100, 20 and 30 give "50", and 12.5
				// becomes 12.
				string quantity = (Convert.ToInt32(summaryGrid[summaryGrid.Row, StringTable.Get(587938654)]) - Convert.ToInt32(summaryGrid[summaryGrid.Row, StringTable.Get(587939576)]) - Convert.ToInt32(summaryGrid[summaryGrid.Row, StringTable.Get(587948359)])).ToString();
				owner.OrderTicket.ShowClientOrder(StringTable.Get(587954960), symbol, StringTable.Get(587954954), StringTable.Get(587938636), StringTable.Get(587953526), string.Empty, string.Empty, string.Empty, string.Empty, quantity, script, string.Empty);
				owner.ShowOrderTicket();
			}
		}
		catch
		{
		}
	}
	/// <summary>
	/// TryGetInstrumentName fills market, which is passed on to ShowMarketByOrder. The name output
	/// is not used.
	/// </summary>
	private void ShowSymbolDetails(object sender, EventArgs e)
	{
		string symbol = GetSelectedSymbol(sender);
		string market = string.Empty;
		string name = string.Empty;
		owner.TryGetInstrumentName(symbol, out market, out name);
		owner.ShowMarketByOrder(symbol, market);
	}
	private void ShowSymbolWindow(object sender, EventArgs e)
	{
		string symbol = GetSelectedSymbol(sender);
		string market = string.Empty;
		string name = string.Empty;
		owner.TryGetInstrumentName(symbol, out market, out name);
		owner.MarketByPrice.SetCodes(symbol, market);
		owner.ShowChild(owner.MarketByPrice);
	}
	/// <summary>
	/// ShowChild runs before LoadSymbol here, while the TickChart handlers load the symbol first
	/// and then show the window.
	/// </summary>
	private void ShowFirstChart(object sender, EventArgs e)
	{
		string symbol = GetSelectedSymbol(sender);
		owner.ShowChild(owner.QuoteChart);
		owner.QuoteChart.LoadSymbol(symbol, 0);
	}
	private void ShowSecondChart(object sender, EventArgs e)
	{
		string symbol = GetSelectedSymbol(sender);
		owner.TickChart.LoadSymbol(symbol, 0);
		owner.ShowChild(owner.TickChart);
	}
	private void OpenFirstWebsite(object sender, EventArgs e)
	{
		string symbol = GetSelectedSymbol(sender);
		// The symbol is appended as is to a fixed prefix string and passed to
		// MainForm.OpenWebPage.
		MainForm.OpenWebPage(StringTable.Get(587938685) + symbol);
	}
	private void OpenSecondWebsite(object sender, EventArgs e)
	{
		string symbol = GetSelectedSymbol(sender);
		MainForm.OpenWebPage(StringTable.Get(587938621) + symbol);
	}
	/// <summary>
	/// Same as ShowSecondChart but passes 1 to LoadSymbol instead of 0.
	/// </summary>
	private void ShowSecondChartAlternate(object sender, EventArgs e)
	{
		string symbol = GetSelectedSymbol(sender);
		owner.TickChart.LoadSymbol(symbol, 1);
		owner.ShowChild(owner.TickChart);
	}
	/// <summary>
	/// Both grids share gridContextMenu. The grid that was right-clicked is found through the menu
	/// item's Owner strip and its SourceControl, and the symbol is column 0 of that grid's current
	/// row. The casts throw if sender is anything other than an item of a ContextMenuStrip.
	/// </summary>
	private static string GetSelectedSymbol(object sender)
	{
		var grid = (C1FlexGrid)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
		string symbol = grid[grid.Row, 0].ToString();
		return symbol;
	}
	/// <summary>
	/// Runs after a user sort and after LoadScript. It sums the data rows and appends a new total
	/// row, so the totals stay at the bottom whatever the sort order.
	/// </summary>
	private void ChainGrid_AfterSort(object sender, SortColEventArgs e)
	{
		lock (syncLock)
		{
			double buyQty = 0;
			double sellQty = 0;
			double netQty = 0;
			double buyAmount = 0;
			double sellAmount = 0;
			double netAmount = 0;
			double todayBuyAmount = 0;
			double todaySellAmount = 0;
			double booked = 0;
			double unbooked = 0;
			double profitLoss = 0;
			double todayBuyQty = 0;
			double todaySellQty = 0;
			// Starts at 3, below the header rows. A row whose first cell holds the total-row
			// marker text is removed, and i is decremented so the row that moves up into slot i is
			// still checked.
			for (int i = 3; i < chainGrid.Rows.Count; i++)
			{
				if (chainGrid[i, 0].ToString() == StringTable.Get(587938815))
				{
					chainGrid.Rows.Remove(i);
					i--;
					continue;
				}
				double rowBuyQty = Convert.ToDouble(chainGrid[i, StringTable.Get(587939163)]);
				double rowBuyRate = Convert.ToDouble(chainGrid[i, StringTable.Get(587939150)]);
				buyQty = buyQty + rowBuyQty;
				// Amount is quantity times rate, added up so that an average weighted by quantity
				// can be computed below.
				buyAmount = buyAmount + (rowBuyQty * rowBuyRate);
				double rowSellQty = Convert.ToDouble(chainGrid[i, StringTable.Get(587939186)]);
				double rowSellRate = Convert.ToDouble(chainGrid[i, StringTable.Get(587939173)]);
				sellQty = sellQty + rowSellQty;
				sellAmount = sellAmount + (rowSellQty * rowSellRate);
				double rowNetQty = Convert.ToDouble(chainGrid[i, StringTable.Get(587939177)]);
				double rowNetRate = Convert.ToDouble(chainGrid[i, StringTable.Get(587939100)]);
				netQty = netQty + rowNetQty;
				netAmount = netAmount + (rowNetQty * rowNetRate);
				booked += Convert.ToDouble(chainGrid[i, StringTable.Get(587938868)]);
				unbooked += Convert.ToDouble(chainGrid[i, StringTable.Get(587939031)]);
				profitLoss += Convert.ToDouble(chainGrid[i, StringTable.Get(587939108)]);
				double rowTodayBuyQty = Convert.ToDouble(chainGrid[i, StringTable.Get(587939119)]);
				double rowTodayBuyRate = Convert.ToDouble(chainGrid[i, StringTable.Get(587939283)]);
				todayBuyQty += rowTodayBuyQty;
				todayBuyAmount += rowTodayBuyQty * rowTodayBuyRate;
				double rowTodaySellQty = Convert.ToDouble(chainGrid[i, StringTable.Get(587939264)]);
				double rowTodaySellRate = Convert.ToDouble(chainGrid[i, StringTable.Get(587939316)]);
				todaySellQty += rowTodaySellQty;
				todaySellAmount += rowTodaySellQty * rowTodaySellRate;
			}
			Row totalRow;
			totalRow = chainGrid.Rows.Add();
			CellStyle totalStyle;
			totalStyle = chainGrid.Styles.Add(StringTable.Get(587938797));
			totalStyle.Font = new Font(totalStyle.Font.FontFamily, totalStyle.Font.Size, FontStyle.Bold);
			totalStyle.BackColor = Color.LightGray;
			CellRange totalRange;
			// The range covers every column of the row just added, so the whole total row gets the
			// bold light-grey style.
			totalRange = chainGrid.GetCellRange(chainGrid.Rows.Count - 1, 0, chainGrid.Rows.Count - 1, chainGrid.Cols.Count - 1);
			totalRange.Style = chainGrid.Styles[StringTable.Get(587938797)];
			totalRow[StringTable.Get(587949328)] = StringTable.Get(587938815);
			totalRow[StringTable.Get(587939163)] = buyQty;
			// Average rate is total amount divided by total quantity, rounded to two places, and 0
			// when the quantity is zero so no NaN appears. Example: 10 at 5 and 30 at 7 give 260 /
			// 40 = 6.5.
			totalRow[StringTable.Get(587939150)] = (buyQty == 0) ? 0 : Math.Round(buyAmount / buyQty, 2);
			totalRow[StringTable.Get(587939186)] = sellQty;
			totalRow[StringTable.Get(587939173)] = (sellQty == 0) ? 0 : Math.Round(sellAmount / sellQty, 2);
			totalRow[StringTable.Get(587939177)] = netQty;
			totalRow[StringTable.Get(587939100)] = (netQty == 0) ? 0 : Math.Round(netAmount / netQty, 2);
			totalRow[StringTable.Get(587938868)] = booked;
			totalRow[StringTable.Get(587939031)] = unbooked;
			totalRow[StringTable.Get(587939108)] = profitLoss;
			totalRow[StringTable.Get(587939119)] = todayBuyQty;
			totalRow[StringTable.Get(587939283)] = (todayBuyQty != 0) ? Math.Round(todayBuyAmount / todayBuyQty, 2) : 0;
			totalRow[StringTable.Get(587939264)] = todaySellQty;
			totalRow[StringTable.Get(587939316)] = (todaySellQty != 0) ? Math.Round(todaySellAmount / todaySellQty, 2) : 0;
			// Setting the cursor to fixed row 1 may throw, and any exception there is ignored.
			try
			{
				chainGrid.Row = 1;
			}
			catch { }
		}
	}
	/// <summary>
	/// Does the same for summaryGrid below its two header rows. Columns are read partly by index
	/// and partly by name.
	/// </summary>
	private void SummaryGrid_AfterSort(object sender, SortColEventArgs e)
	{
		lock (syncLock)
		{
			double quantityTotal = 0;
			double weightedAverage = 0;
			double balanceTotal = 0;
			double marketValueTotal = 0;
			double costValueTotal = 0;
			double profitLossTotal = 0;
			double todayBuyQtyTotal = 0;
			double pendingSellQtyTotal = 0;
			for (int i = 2; i < summaryGrid.Rows.Count; i++)
			{
				if (summaryGrid[i, 0].ToString() == StringTable.Get(587938815))
				{
					summaryGrid.Rows.Remove(i);
					i--;
					continue;
				}
				quantityTotal += Convert.ToDouble(summaryGrid[i, 1]);
				weightedAverage += Convert.ToDouble(summaryGrid[i, 2]) * Convert.ToDouble(summaryGrid[i, 1]);
				pendingSellQtyTotal += Convert.ToDouble(summaryGrid[i, 4]);
				todayBuyQtyTotal += Convert.ToDouble(summaryGrid[i, 6]);
				balanceTotal += Convert.ToDouble(summaryGrid[i, StringTable.Get(587939003)]);
				marketValueTotal += Convert.ToDouble(summaryGrid[i, StringTable.Get(587938717)]);
				costValueTotal += Convert.ToDouble(summaryGrid[i, StringTable.Get(587939509)]);
				profitLossTotal += Convert.ToDouble(summaryGrid[i, StringTable.Get(587939493)]);
			}
			// Example: 100 at 10 and 300 at 14 give (1000 + 4200) / 400 = 13. A zero total
			// quantity gives 0 instead of NaN.
			weightedAverage = (quantityTotal == 0) ? 0 : weightedAverage / quantityTotal;
			Row totalRow;
			totalRow = summaryGrid.Rows.Add();
			CellStyle totalStyle;
			totalStyle = summaryGrid.Styles.Add(StringTable.Get(587938797));
			totalStyle.Font = new Font(totalStyle.Font.FontFamily, totalStyle.Font.Size, FontStyle.Bold);
			totalStyle.BackColor = Color.LightGray;
			CellRange totalRange;
			totalRange = summaryGrid.GetCellRange(summaryGrid.Rows.Count - 1, 0, summaryGrid.Rows.Count - 1, summaryGrid.Cols.Count - 1);
			totalRange.Style = summaryGrid.Styles[StringTable.Get(587938797)];
			totalRow[0] = StringTable.Get(587938815);
			totalRow[1] = quantityTotal;
			totalRow[2] = Math.Round(weightedAverage, 2);
			// Columns 3 and 5 are not summed and get a fixed 0 in the total row.
			totalRow[3] = 0;
			totalRow[4] = pendingSellQtyTotal;
			totalRow[5] = 0;
			totalRow[6] = todayBuyQtyTotal;
			totalRow[StringTable.Get(587938717)] = marketValueTotal;
			totalRow[StringTable.Get(587939003)] = balanceTotal;
			// Cost and profit totals are stored as whatever NumberFormatter.FormatNumber returns,
			// while the other totals stay doubles.
			totalRow[StringTable.Get(587939509)] = NumberFormatter.FormatNumber(costValueTotal);
			totalRow[StringTable.Get(587939493)] = NumberFormatter.FormatNumber(profitLossTotal);
			try
			{
				summaryGrid.Row = 1;
			}
			catch { }
		}
	}
	private void ChainGrid_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		// Ignores the click if either the clicked point or the current row is in the header rows.
		if (chainGrid.HitTest(e.X, e.Y).Row < chainGrid.Rows.Fixed || chainGrid.Row < chainGrid.Rows.Fixed) return;
		// Once the headers are set, Fixed is 3, so Row > 1 always holds here and the choice
		// depends only on the column. Columns after 10 open today's trades.
		if (chainGrid.Row > 1 && chainGrid.Col > 10)
		{
			owner.ShowTodaysTrades();
		}
		else
		{
			string symbol = chainGrid[chainGrid.Row, 0].ToString();
			string script = scriptTextBox.Text;
			// Column 5's text is the net quantity. A leading marker string picks the first order
			// form and is removed before the quantity is sent. Any other text goes to the second
			// form unchanged.
			string netQty = chainGrid[chainGrid.Row, 5].ToString();
			if (netQty.StartsWith(StringTable.Get(587955988)))
			{
				netQty = netQty.Replace(StringTable.Get(587955988), string.Empty);
				owner.OrderTicket.ShowClientOrder(StringTable.Get(587954960), symbol, StringTable.Get(587954944), StringTable.Get(587938701), StringTable.Get(587953526), string.Empty, string.Empty, string.Empty, string.Empty, netQty, script, string.Empty);
			}
			else
			{
				owner.OrderTicket.ShowClientOrder(StringTable.Get(587954960), symbol, StringTable.Get(587954954), StringTable.Get(587938636), StringTable.Get(587953526), string.Empty, string.Empty, string.Empty, string.Empty, netQty, script, string.Empty);
			}
			owner.ShowOrderTicket();
		}
	}
	/// <summary>
	/// Resets all paging state before the preview is shown, because the preview asks for pages
	/// through PrintPage from the start.
	/// </summary>
	private void PrintButton_Click(object sender, EventArgs e)
	{
		chainPrintRow = 0;
		summaryPrintRow = 0;
		printFirstSection = true;
		printPreviewDialog.ShowDialog();
	}
	/// <summary>
	/// Called once for each page. The title is drawn on every page. While printFirstSection is
	/// true, the chain heading, column captions and data rows follow. When the chain rows run out,
	/// the summary section is drawn on the same page, and on every later page it is redrawn with
	/// its own captions. Each value except the symbol is right-aligned by subtracting its measured
	/// width from a fixed x.
	/// </summary>
	private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
	{
		int left = 30;
		int top = e.MarginBounds.Top;
		int titleLeft;
		Brush brush = new SolidBrush(Color.Black);
		Font font = new Font(this.Font.FontFamily, 14, FontStyle.Bold |
FontStyle.Underline);
		SizeF size;
		size = new SizeF();
		size = e.Graphics.MeasureString(SharedState.Phone, font);
		// Centres the title in the margin width and then shifts it 100 pixels right. Example:
		// margin width 650 and text width 250 put it at x = 300.
		titleLeft = (e.MarginBounds.Width - (int)size.Width) / 2;
		e.Graphics.DrawString(SharedState.Phone, font, brush, titleLeft + 100, top);
		font = new Font(this.Font.FontFamily, 10, FontStyle.Bold |
FontStyle.Underline);
		top = top + 10;
		if (printFirstSection)
		{
			top = top + 15;
			e.Graphics.DrawString(StringTable.Get(587938749) + scriptTextBox.Text, font, brush, left, top);
			e.Graphics.DrawString(StringTable.Get(587945661) + DateTime.Now, font, brush, left + 530, top);
			top = top + 30;
			font = new Font(this.Font.FontFamily, 12, FontStyle.Bold |
FontStyle.Underline);
			e.Graphics.DrawString(StringTable.Get(587938939), font, brush, left, top);
			font = new Font(this.Font.FontFamily, 10, FontStyle.Bold |
FontStyle.Underline);
			top = top + 15;
			top = top + 15;
			e.Graphics.DrawString(StringTable.Get(587953808), font, brush, left, top);
			e.Graphics.DrawString(StringTable.Get(587938732), font, brush, left + 100, top);
			e.Graphics.DrawString(StringTable.Get(587938385), font, brush, left + 170, top);
			e.Graphics.DrawString(StringTable.Get(587939576), font, brush, left + 255, top);
			e.Graphics.DrawString(StringTable.Get(587938374), font, brush, left + 310, top);
			e.Graphics.DrawString(StringTable.Get(587938379), font, brush, left + 405, top);
			e.Graphics.DrawString(StringTable.Get(587938401), font, brush, left + 555, top);
			top = top + 5;
			top = top + 15;
			font = new Font(this.Font.FontFamily, 10);
			// Data rows run from header offset 3 to the last row, and the total row is printed
			// too.
			while (chainPrintRow < chainGrid.Rows.Count - 3)
			{
				int row = chainPrintRow + 3;
				string symbol = chainGrid[row, 0].ToString();
				// The total row gets a 5-pixel extra gap (-10 then +15) and bold underlined text.
				if (symbol == StringTable.Get(587938815))
				{
					top = top - 10;
					top = top + 15;
					font = new Font(this.Font.FontFamily, 10, FontStyle.Bold |
FontStyle.Underline);
				}
				string value1 = chainGrid[row, 1].ToString();
				string value2 = Math.Round(Convert.ToDouble(chainGrid[row, 2]), 2).ToString();
				string value3 = chainGrid[row, 3].ToString();
				string value4 = Math.Round(Convert.ToDouble(chainGrid[row, 4]), 2).ToString();
				string value11 = chainGrid[row, 11].ToString();
				string value12 = chainGrid[row, 12].ToString();
				string value13 = chainGrid[row, 13].ToString();
				string value14 = chainGrid[row, 14].ToString();
				e.Graphics.DrawString(symbol, font, brush, left, top);
				size = e.Graphics.MeasureString(value1, font);
				int width = (int)size.Width;
				// Right-aligned at left + 150. Example: a value 40 pixels wide starts at 30 + 150
				// - 40 = 140 and ends at 180.
				e.Graphics.DrawString(value1, font, brush, left + 150 - width, top);
				size = e.Graphics.MeasureString(value2, font);
				width = (int)size.Width;
				e.Graphics.DrawString(value2, font, brush, left + 220 - width, top);
				size = e.Graphics.MeasureString(value3, font);
				width = (int)size.Width;
				e.Graphics.DrawString(value3, font, brush, left + 290 - width, top);
				size = e.Graphics.MeasureString(value4, font);
				width = (int)size.Width;
				e.Graphics.DrawString(value4, font, brush, left + 360 - width, top);
				size = e.Graphics.MeasureString(value11, font);
				width = (int)size.Width;
				e.Graphics.DrawString(value11, font, brush, left + 460 - width, top);
				size = e.Graphics.MeasureString(value12, font);
				width = (int)size.Width;
				e.Graphics.DrawString(value12, font, brush, left + 520 - width, top);
				size = e.Graphics.MeasureString(value13, font);
				width = (int)size.Width;
				e.Graphics.DrawString(value13, font, brush, left + 610 - width, top);
				size = e.Graphics.MeasureString(value14, font);
				width = (int)size.Width;
				e.Graphics.DrawString(value14, font, brush, left + 670 - width, top);
				top = top + 15;
				// The row just drawn counts as done before the method returns. HasMorePages makes
				// PrintPage run again, and that next call resumes at chainPrintRow.
				if (top >= e.MarginBounds.Bottom)
				{
					chainPrintRow++;
					e.HasMorePages = true;
					return;
				}
				chainPrintRow++;
			}
		}
		// The chain section is finished, so later pages skip it. chainPrintRow returns to 0 for
		// the next print run.
		printFirstSection = false;
		chainPrintRow = 0;
		top = top + 15;
		font = new Font(this.Font.FontFamily, 12, FontStyle.Bold |
FontStyle.Underline);
		e.Graphics.DrawString(StringTable.Get(587953176), font, brush, left, top);
		font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
		top = top + 15;
		top = top + 15;
		e.Graphics.DrawString(StringTable.Get(587953808), font, brush, left, top);
		e.Graphics.DrawString(StringTable.Get(587953176), font, brush, left + 100, top);
		e.Graphics.DrawString(StringTable.Get(587939526), font, brush, left + 170, top);
		e.Graphics.DrawString(StringTable.Get(587939576), font, brush, left + 260, top);
		e.Graphics.DrawString(StringTable.Get(587939576), font, brush, left + 320, top);
		e.Graphics.DrawString(StringTable.Get(587938328), font, brush, left + 400, top);
		e.Graphics.DrawString(StringTable.Get(587938312), font, brush, left + 510, top);
		e.Graphics.DrawString(StringTable.Get(587953489), font, brush, left + 600, top);
		e.Graphics.DrawString(StringTable.Get(587938985), font, brush, left + 710, top);
		top = top + 6;
		top = top + 15;
		font = new Font(this.Font.FontFamily, 10, FontStyle.Bold |
FontStyle.Underline);
		e.Graphics.DrawString(StringTable.Get(587939071), font, brush, left + 100, top);
		e.Graphics.DrawString(StringTable.Get(587949937), font, brush, left + 170, top);
		e.Graphics.DrawString(StringTable.Get(587939071), font, brush, left + 260, top);
		e.Graphics.DrawString(StringTable.Get(587949937), font, brush, left + 320, top);
		e.Graphics.DrawString(StringTable.Get(587938365), font, brush, left + 400, top);
		e.Graphics.DrawString(StringTable.Get(587938348), font, brush, left + 510, top);
		e.Graphics.DrawString(StringTable.Get(587946414), font, brush, left + 600, top);
		e.Graphics.DrawString(StringTable.Get(587946414), font, brush, left + 710, top);
		top = top + 6;
		top = top + 15;
		font = new Font(this.Font.FontFamily, 10);
		// Data rows run from header offset 2. As in the chain loop, a row that reaches the bottom
		// margin ends the page, and the next page resumes at summaryPrintRow.
		while (summaryPrintRow < summaryGrid.Rows.Count - 2)
		{
			string symbol = summaryGrid[summaryPrintRow + 2, 0].ToString();
			string value1 = summaryGrid[summaryPrintRow + 2, 1].ToString();
			// The average column is formatted with a format string. Columns 4 to 7 print as empty
			// when their cell is null.
			string value2 = string.Format(StringTable.Get(587946174), summaryGrid[summaryPrintRow + 2, 2]);
			string value4 = summaryGrid[summaryPrintRow + 2, 4] == null ? string.Empty : summaryGrid[summaryPrintRow + 2, 4].ToString();
			string value5 = summaryGrid[summaryPrintRow + 2, 5] == null ? string.Empty : summaryGrid[summaryPrintRow + 2, 5].ToString();
			string value6 = summaryGrid[summaryPrintRow + 2, 6] == null ? string.Empty : summaryGrid[summaryPrintRow + 2, 6].ToString();
			string value7 = summaryGrid[summaryPrintRow + 2, 7] == null ? string.Empty : summaryGrid[summaryPrintRow + 2, 7].ToString();
			string value8 = summaryGrid[summaryPrintRow + 2, 8].ToString();
			string value9 = summaryGrid[summaryPrintRow + 2, 9].ToString();
			if (symbol == StringTable.Get(587938815))
			{
				top = top - 10;
				top = top + 15;
				font = new Font(this.Font.FontFamily, 10, FontStyle.Bold |
FontStyle.Underline);
			}
			e.Graphics.DrawString(symbol, font, brush, left, top);
			size = e.Graphics.MeasureString(value1, font);
			int width = (int)size.Width;
			e.Graphics.DrawString(value1, font, brush, left + 150 - width, top);
			size = e.Graphics.MeasureString(value2, font);
			width = (int)size.Width;
			e.Graphics.DrawString(value2, font, brush, left + 220 - width, top);
			size = e.Graphics.MeasureString(value4, font);
			width = (int)size.Width;
			e.Graphics.DrawString(value4, font, brush, left + 290 - width, top);
			size = e.Graphics.MeasureString(value5, font);
			width = (int)size.Width;
			e.Graphics.DrawString(value5, font, brush, left + 360 - width, top);
			size = e.Graphics.MeasureString(value6, font);
			width = (int)size.Width;
			e.Graphics.DrawString(value6, font, brush, left + 460 - width, top);
			size = e.Graphics.MeasureString(value7, font);
			width = (int)size.Width;
			e.Graphics.DrawString(value7, font, brush, left + 550 - width, top);
			size = e.Graphics.MeasureString(value8, font);
			width = (int)size.Width;
			e.Graphics.DrawString(value8, font, brush, left + 650 - width, top);
			size = e.Graphics.MeasureString(value9, font);
			width = (int)size.Width;
			e.Graphics.DrawString(value9, font, brush, left + 770 - width, top);
			top = top + 15;
			if (top >= e.MarginBounds.Bottom)
			{
				summaryPrintRow++;
				e.HasMorePages = true;
				return;
			}
			summaryPrintRow++;
		}
		// After the last page every paging field is back at its starting value, so the same
		// document can be previewed or printed again.
		summaryPrintRow = 0;
		e.HasMorePages = false;
	}
	/// <summary>
	/// During preview, IsPreview is true and no dialog is shown. For a real print job, the user's
	/// printer and print range are copied to the document, and cancelling the dialog cancels the
	/// job.
	/// </summary>
	private void PrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
	{
		printFirstSection = true;
		if (!printDocument.PrintController.IsPreview)
		{
			PrintDialog printDialog = new PrintDialog();
			printDocument.DocumentName = StringTable.Get(587953224);
			printDialog.Document = printDocument;
			printDialog.AllowSelection = false;
			printDialog.AllowSomePages = true;
			printDialog.UseEXDialog = true;
			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				printDocument.PrinterSettings.PrinterName = printDialog.PrinterSettings.PrinterName;
				printDocument.PrinterSettings.PrintRange = printDialog.PrinterSettings.PrintRange;
			}
			else
			{
				e.Cancel = true;
			}
		}
	}
	private void Form_FormClosing(object sender, FormClosingEventArgs e)
	{
		Close();
	}
	/// <summary>
	/// Selecting the text each time the form becomes active means the next symbol typed replaces
	/// the old one.
	/// </summary>
	private void Form_Activated(object sender, EventArgs e)
	{
		scriptTextBox.SelectAll();
		scriptTextBox.Focus();
	}
	private void TopPanel_Paint(object sender, PaintEventArgs e)
	{
		GradientPainter.PaintGradient(sender, e);
	}
	/// <summary>
	/// Header rows 0 and 1 and the total row are painted with a vertical gradient from translucent
	/// white to grey before the cell content and border are drawn. Handled stops the grid's default
	/// drawing for those cells. All other cells are drawn normally.
	/// </summary>
	private void SummaryGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
	{
		string symbol = summaryGrid[e.Row, 0].ToString();
		if (e.Row == 0 || e.Row == 1 || symbol == StringTable.Get(587938815))
		{
			System.Drawing.Drawing2D.LinearGradientBrush headerBrush;
			headerBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.FromArgb(200, 255, 255, 255), Color.FromArgb(255, 180, 180, 180), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			e.Graphics.FillRectangle(headerBrush, e.Bounds);
			e.DrawCell(DrawCellFlags.Content);
			e.DrawCell(DrawCellFlags.Border | DrawCellFlags.Content);
			e.Handled = true;
		}
	}
	/// <summary>
	/// Copies the symbol of the row under the context menu to the clipboard.
	/// </summary>
	private void CopySymbol_Click(object sender, EventArgs e)
	{
		Clipboard.SetText(GetSelectedSymbol(sender));
	}
	/// <summary>
	/// Does the same as SummaryGrid_OwnerDrawCell for the three chain header rows and the chain
	/// total row.
	/// </summary>
	private void ChainGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
	{
		string symbol = chainGrid[e.Row, 0].ToString();
		if (e.Row == 0 || e.Row == 1 || e.Row == 2 || symbol == StringTable.Get(587938815))
		{
			System.Drawing.Drawing2D.LinearGradientBrush headerBrush;
			headerBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.FromArgb(200, 255, 255, 255), Color.FromArgb(255, 180, 180, 180), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			e.Graphics.FillRectangle(headerBrush, e.Bounds);
			e.DrawCell(DrawCellFlags.Content);
			e.DrawCell(DrawCellFlags.Border | DrawCellFlags.Content);
			e.Handled = true;
		}
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Builds the controls and wires their events. Both grids share gridContextMenu, are read-only,
	/// select whole rows and use owner-draw mode so their OwnerDrawCell handlers run. Their column
	/// names come from ColumnInfo resource strings. chainGrid starts with one row, and the header
	/// rows are built later by the setup methods. The View button is the AcceptButton, and the
	/// form's Load, Resize and Activated events call the handlers above.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostEstimateForm));
		summaryGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
		gridContextMenu = new ContextMenuStrip(components);
		symbolDetailsMenuItem = new ToolStripMenuItem();
		symbolWindowMenuItem = new ToolStripMenuItem();
		menuSeparator1 = new ToolStripSeparator();
		firstChartMenuItem = new ToolStripMenuItem();
		secondChartMenuItem = new ToolStripMenuItem();
		firstWebsiteMenuItem = new ToolStripMenuItem();
		secondWebsiteMenuItem = new ToolStripMenuItem();
		secondChartAlternateMenuItem = new ToolStripMenuItem();
		menuSeparator2 = new ToolStripSeparator();
		scriptTextBox = new TextBox();
		scriptLabel = new Label();
		topPanel = new Panel();
		printButton = new Button();
		statusLabel = new Label();
		viewButton = new Button();
		chainGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
		printDocument = new System.Drawing.Printing.PrintDocument();
		printPreviewDialog = new PrintPreviewDialog();
		splitContainer = new SplitContainer();
		copyMenuItem = new ToolStripMenuItem();
		((System.ComponentModel.ISupportInitialize)(summaryGrid)).BeginInit();
		gridContextMenu.SuspendLayout();
		topPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(chainGrid)).BeginInit();
		splitContainer.Panel1.SuspendLayout();
		splitContainer.Panel2.SuspendLayout();
		splitContainer.SuspendLayout();
		this.SuspendLayout();
		summaryGrid.AllowDragging = AllowDraggingEnum.None;
		summaryGrid.AllowEditing = false;
		summaryGrid.AllowMerging = AllowMergingEnum.Nodes;
		summaryGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
		summaryGrid.AutoSearch = AutoSearchEnum.FromTop;
		summaryGrid.AutoSearchDelay = 2;
		summaryGrid.BackColor = Color.White;
		summaryGrid.ColumnInfo = resources.GetString(StringTable.Get(587938513));
		summaryGrid.ContextMenuStrip = gridContextMenu;
		summaryGrid.Dock = DockStyle.Fill;
		summaryGrid.DrawMode = DrawModeEnum.OwnerDraw;
		summaryGrid.ExtendLastCol = true;
		summaryGrid.FocusRect = FocusRectEnum.None;
		summaryGrid.Font = new Font(StringTable.Get(587955523), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
		summaryGrid.ForeColor = SystemColors.WindowText;
		summaryGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
		summaryGrid.Location = new Point(0, 0);
		summaryGrid.Name = StringTable.Get(587938549);
		summaryGrid.Rows.Count = 2;
		summaryGrid.Rows.Fixed = 2;
		summaryGrid.ScrollTips = true;
		summaryGrid.SelectionMode = SelectionModeEnum.Row;
		summaryGrid.ShowCursor = true;
		summaryGrid.Size = new Size(897, 284);
		summaryGrid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString(StringTable.Get(587938534)));
		summaryGrid.TabIndex = 11;
		summaryGrid.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(SummaryGrid_AfterSort);
		summaryGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(SummaryGrid_OwnerDrawCell);
		summaryGrid.MouseDoubleClick += new MouseEventHandler(SummaryGrid_MouseDoubleClick);
		gridContextMenu.Items.AddRange(new ToolStripItem[] { symbolDetailsMenuItem, symbolWindowMenuItem, menuSeparator1,
		firstChartMenuItem, secondChartMenuItem, firstWebsiteMenuItem, secondWebsiteMenuItem, secondChartAlternateMenuItem,
		menuSeparator2, copyMenuItem });
		gridContextMenu.Name = StringTable.Get(587949317);
		gridContextMenu.Size = new Size(199, 214);
		symbolDetailsMenuItem.Image = (Image)ImageResources.SymbolIcon();
		symbolDetailsMenuItem.Name = StringTable.Get(587949363);
		symbolDetailsMenuItem.Size = new Size(198, 22);
		symbolDetailsMenuItem.Text = StringTable.Get(587949344);
		symbolDetailsMenuItem.Click += new EventHandler(ShowSymbolDetails);
		symbolWindowMenuItem.Image = (Image)ImageResources.SymbolIcon();
		symbolWindowMenuItem.Name = StringTable.Get(587949508);
		symbolWindowMenuItem.Size = new Size(198, 22);
		symbolWindowMenuItem.Text = StringTable.Get(587949513);
		symbolWindowMenuItem.Click += new EventHandler(ShowSymbolWindow);
		menuSeparator1.Name = StringTable.Get(587949549);
		menuSeparator1.Size = new Size(195, 6);
		firstChartMenuItem.Image = (Image)ImageResources.FirstChartIcon();
		firstChartMenuItem.Name = StringTable.Get(587949447);
		firstChartMenuItem.Size = new Size(198, 22);
		firstChartMenuItem.Text = StringTable.Get(587949502);
		firstChartMenuItem.Click += new EventHandler(ShowFirstChart);
		secondChartMenuItem.Image = (Image)ImageResources.SecondChartIcon();
		secondChartMenuItem.Name = StringTable.Get(587949483);
		secondChartMenuItem.Size = new Size(198, 22);
		secondChartMenuItem.Text = StringTable.Get(587949121);
		secondChartMenuItem.Click += new EventHandler(ShowSecondChart);
		firstWebsiteMenuItem.Image = (Image)ImageResources.WebsiteIcon();
		firstWebsiteMenuItem.Name = StringTable.Get(587949181);
		firstWebsiteMenuItem.Size = new Size(198, 22);
		firstWebsiteMenuItem.Text = StringTable.Get(587949163);
		firstWebsiteMenuItem.Click += new EventHandler(OpenFirstWebsite);
		secondWebsiteMenuItem.Image = (Image)ImageResources.WebsiteIcon();
		secondWebsiteMenuItem.Name = StringTable.Get(587949057);
		secondWebsiteMenuItem.Size = new Size(198, 22);
		secondWebsiteMenuItem.Text = StringTable.Get(587949117);
		secondWebsiteMenuItem.Click += new EventHandler(OpenSecondWebsite);
		secondChartAlternateMenuItem.Image = (Image)resources.GetObject(StringTable.Get(587949269));
		secondChartAlternateMenuItem.Name = StringTable.Get(587949257);
		secondChartAlternateMenuItem.Size = new Size(198, 22);
		secondChartAlternateMenuItem.Text = StringTable.Get(587949287);
		secondChartAlternateMenuItem.Click += new EventHandler(ShowSecondChartAlternate);
		menuSeparator2.Name = StringTable.Get(587949241);
		menuSeparator2.Size = new Size(195, 6);
		scriptTextBox.CharacterCasing = CharacterCasing.Upper;
		scriptTextBox.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
		scriptTextBox.Location = new Point(57, 1);
		scriptTextBox.Name = StringTable.Get(587950847);
		scriptTextBox.Size = new Size(71, 20);
		scriptTextBox.TabIndex = 0;
		scriptTextBox.Enter += new EventHandler(ScriptTextBox_Enter);
		scriptTextBox.KeyPress += new KeyPressEventHandler(ScriptTextBox_KeyPress);
		scriptLabel.AutoSize = true;
		scriptLabel.BackColor = Color.Transparent;
		scriptLabel.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
		scriptLabel.Location = new Point(11, 5);
		scriptLabel.Name = StringTable.Get(587947869);
		scriptLabel.Size = new Size(39, 13);
		scriptLabel.TabIndex = 15;
		scriptLabel.Text = StringTable.Get(587949924);
		topPanel.Controls.Add(printButton);
		topPanel.Controls.Add(statusLabel);
		topPanel.Controls.Add(scriptLabel);
		topPanel.Controls.Add(scriptTextBox);
		topPanel.Controls.Add(viewButton);
		topPanel.Dock = DockStyle.Top;
		topPanel.Location = new Point(0, 0);
		topPanel.Name = StringTable.Get(587946669);
		topPanel.Size = new Size(901, 24);
		topPanel.TabIndex = 17;
		topPanel.Paint += new PaintEventHandler(TopPanel_Paint);
		printButton.BackColor = Color.Transparent;
		printButton.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold);
		printButton.Location = new Point(224, 1);
		printButton.Name = StringTable.Get(587951010);
		printButton.Size = new Size(75, 21);
		printButton.TabIndex = 24;
		printButton.Text = StringTable.Get(587950673);
		printButton.UseVisualStyleBackColor = false;
		printButton.Click += new EventHandler(PrintButton_Click);
		statusLabel.BackColor = Color.Transparent;
		statusLabel.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold);
		statusLabel.Location = new Point(307, 4);
		statusLabel.Name = StringTable.Get(587938462);
		statusLabel.Size = new Size(259, 15);
		statusLabel.TabIndex = 23;
		statusLabel.Text = StringTable.Get(587952072);
		viewButton.BackColor = Color.Transparent;
		viewButton.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold);
		viewButton.Location = new Point(139, 1);
		viewButton.Name = StringTable.Get(587950954);
		viewButton.Size = new Size(75, 21);
		viewButton.TabIndex = 1;
		viewButton.Text = StringTable.Get(587950875);
		viewButton.UseVisualStyleBackColor = false;
		viewButton.Click += new EventHandler(ViewButton_Click);
		chainGrid.AllowDragging = AllowDraggingEnum.None;
		chainGrid.AllowEditing = false;
		chainGrid.AllowMerging = AllowMergingEnum.Nodes;
		chainGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
		chainGrid.AutoSearch = AutoSearchEnum.FromTop;
		chainGrid.AutoSearchDelay = 2;
		chainGrid.BackColor = Color.White;
		chainGrid.ColumnInfo = resources.GetString(StringTable.Get(587938447));
		chainGrid.ContextMenuStrip = gridContextMenu;
		chainGrid.Dock = DockStyle.Fill;
		chainGrid.DrawMode = DrawModeEnum.OwnerDraw;
		chainGrid.ExtendLastCol = true;
		chainGrid.FocusRect = FocusRectEnum.None;
		chainGrid.Font = new Font(StringTable.Get(587955523), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
		chainGrid.ForeColor = SystemColors.WindowText;
		chainGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
		chainGrid.Location = new Point(0, 0);
		chainGrid.Name = StringTable.Get(587938467);
		chainGrid.Rows.Count = 1;
		chainGrid.ScrollTips = true;
		chainGrid.SelectionMode = SelectionModeEnum.Row;
		chainGrid.ShowCursor = true;
		chainGrid.Size = new Size(897, 259);
		chainGrid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString(StringTable.Get(587938140)));
		chainGrid.TabIndex = 11;
		chainGrid.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(ChainGrid_AfterSort);
		chainGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(ChainGrid_OwnerDrawCell);
		chainGrid.MouseDoubleClick += new MouseEventHandler(ChainGrid_MouseDoubleClick);
		printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(PrintDocument_BeginPrint);
		printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDocument_PrintPage);
		printPreviewDialog.AutoScrollMargin = new Size(0, 0);
		printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
		printPreviewDialog.ClientSize = new Size(400, 300);
		printPreviewDialog.Document = printDocument;
		printPreviewDialog.Enabled = true;
		printPreviewDialog.Icon = (Icon)resources.GetObject(StringTable.Get(587950929));
		printPreviewDialog.Name = StringTable.Get(587950960);
		printPreviewDialog.Visible = false;
		splitContainer.BorderStyle = BorderStyle.Fixed3D;
		splitContainer.Dock = DockStyle.Fill;
		splitContainer.Location = new Point(0, 24);
		splitContainer.Name = StringTable.Get(587938164);
		splitContainer.Orientation = Orientation.Horizontal;
		splitContainer.Panel1.Controls.Add(chainGrid);
		splitContainer.Panel1.RightToLeft = RightToLeft.No;
		splitContainer.Panel2.Controls.Add(summaryGrid);
		splitContainer.Panel2.RightToLeft = RightToLeft.No;
		splitContainer.Size = new Size(901, 557);
		splitContainer.SplitterDistance = 263;
		splitContainer.SplitterWidth = 6;
		splitContainer.TabIndex = 18;
		copyMenuItem.Name = StringTable.Get(587938146);
		copyMenuItem.Size = new Size(198, 22);
		copyMenuItem.Text = StringTable.Get(587938078);
		copyMenuItem.Click += new EventHandler(CopySymbol_Click);
		AcceptButton = viewButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new Size(901, 581);
		this.Controls.Add(splitContainer);
		this.Controls.Add(topPanel);
		this.Name = StringTable.Get(587953176);
		this.Text = StringTable.Get(587938056);
		Activated += new EventHandler(Form_Activated);
		FormClosing += new FormClosingEventHandler(Form_FormClosing);
		Load += new EventHandler(Form_Load);
		Resize += new EventHandler(Form_Resize);
		((System.ComponentModel.ISupportInitialize)(summaryGrid)).EndInit();
		gridContextMenu.ResumeLayout(false);
		topPanel.ResumeLayout(false);
		topPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(chainGrid)).EndInit();
		splitContainer.Panel1.ResumeLayout(false);
		splitContainer.Panel2.ResumeLayout(false);
		splitContainer.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
