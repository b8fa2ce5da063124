/*
 * Shows a filterable trade log in a C1FlexGrid. Each data row puts its quantity and price in
 * either a long pair or a short pair of columns, depending on the trade side, and a styled totals
 * row follows the data. Rows come from three paths: Reload filters CachedRecord.Trades and hands
 * the matches to FillRows, AppendRecord adds one row from a positional field array and then calls
 * Reload, and LoadFromText parses a delimited text block. These entry points run under the
 * inherited syncLock and do nothing until the Load handler sets isLoaded; FormClosing clears it
 * again. Sorting on the first, client or broker column strips the old summary rows and inserts new
 * subtotal rows, and printing and CSV export walk the grid, treating summary rows specially.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

/// <summary>
/// Form that owns the trade-log grid, its filter panel and the print and export actions; owner is
/// set by the constructor and used for requests and lookups.
/// </summary>
public sealed class TradelogForm : BaseForm
{
	/// <summary>
	/// Has the same parameters as FillRows, so FillRows can be wrapped in it.
	/// </summary>
	private delegate void FillRowsDelegate(Hashtable rows, int count);

	/// <summary>
	/// Scratch range reused by every method that styles a whole row; being static, it is shared by
	/// all instances of this form.
	/// </summary>
	private static CellRange cellRange;

	/// <summary>
	/// Scratch style that ApplyFontSize reassigns while it walks through the grid's styles; static
	/// like cellRange.
	/// </summary>
	private static CellStyle cellStyle;

	/// <summary>
	/// Set to true at the end of TradelogForm_Load and to false in FormClosing, both under
	/// syncLock; AppendRecord, LoadFromText and Reload skip their work while it is false.
	/// </summary>
	private bool isLoaded;

	/// <summary>
	/// Number of records shown in labelTotal. FillRows sets it from its count argument and
	/// AppendRecord increments it.
	/// </summary>
	private int recordCount;

	/// <summary>
	/// Zero-based cursor into the data rows for printing (grid row = printRowIndex + 1), kept
	/// between PrintPage calls so each page resumes where the last stopped.
	/// </summary>
	private int printRowIndex;

	private IContainer components;

	/// <summary>
	/// Its height is toggled between 40 and 80 by buttonExpand_Click; the time pickers sit below y
	/// = 40, so they only show at 80.
	/// </summary>
	private Panel panelTop;

	private Button buttonShow;

	private Button buttonExportCsv;

	private Label labelBranch;

	private Label labelFirm;

	private Label labelClient;

	private Label labelSymbol;

	private Label labelExchange;

	/// <summary>
	/// The first item, selected on Load, is the value every filter treats as "any exchange".
	/// </summary>
	private ComboBox comboBoxExchange;

	private TextBox textBoxBranch;

	private TextBox textBoxFirm;

	private TextBox textBoxClient;

	private TextBox textBoxSymbol;

	private Label labelTotal;

	private Button buttonPreview;

	private PrintPreviewDialog printPreviewDialog;

	private System.Drawing.Printing.PrintDocument printDocument;

	private Label labelBroker;

	private TextBox textBoxBroker;

	private CheckBox checkBoxShort;

	private CheckBox checkBoxSell;

	private CheckBox checkBoxCBuy;

	private CheckBox checkBoxBuy;

	/// <summary>
	/// Row 0 is the fixed header row; setting Rows.Count to 1 clears all data rows.
	/// </summary>
	private C1FlexGrid grid;

	private ContextMenuStrip contextMenuMatch;

	private ToolStripMenuItem menuItemMatchExact;

	private ToolStripMenuItem menuItemMatchStart;

	private ToolStripMenuItem menuItemMatchEnd;

	/// <summary>
	/// Its text is the first character of the checked match menu item. The filters compare it with
	/// three string-table values to choose exact, StartsWith or EndsWith symbol matching.
	/// </summary>
	private Label labelMatchMode;

	private Button buttonExpand;

	private Label labelTimeEnd;

	private Label labelTime;

	private Label labelBegin;

	/// <summary>
	/// Reload compares each record's Time string with this picker's Text by ordinal-free string
	/// comparison, so both must use the same fixed-width format.
	/// </summary>
	private DateTimePicker timeStart;

	private DateTimePicker timeEnd;

	private Panel panelTotal;

	/// <summary>
	/// Stores mainForm in the inherited owner field before the controls are built; owner later
	/// serves SendRequest, GetClientFirm and the order-list calls.
	/// </summary>
	public TradelogForm(MainForm mainForm)
	{
		owner = mainForm;
		InitializeComponent();
	}

	/// <summary>
	/// Rebuilds every data row from records, a Hashtable that Reload fills with keys 0..count-1. It
	/// re-applies the filter panel to each record, writes the accepted ones from row 1 down, sums
	/// long and short quantities and amounts, and appends a styled totals row. It does not take
	/// syncLock itself and relies on the caller holding it.
	/// </summary>
	private void FillRows(Hashtable records, int count)
	{
		// Drops every row but the header, so the resize that follows produces empty rows rather
		// than keeping old cell values.
		grid.Rows.Count = 1;
		int longQty = 0;
		double longAmount = 0.0;
		double shortQty = 0.0;
		double shortAmount = 0.0;
		// Pre-sizes the grid for all count records plus the header; the totals row is added after
		// these rows.
		grid.Rows.Count = count + 1;
		// The label and recordCount take the count passed in, before this method re-filters.
		labelTotal.Text = StringTable.Get(587940018) + count;
		recordCount = count;
		// From here on, count is reused as the row cursor; it is incremented before each write, so
		// the first accepted record lands in row 1.
		count = 0;
		// Hashtable enumeration order is not guaranteed, so the rows need not follow the order in
		// which Reload added the records.
		foreach (DictionaryEntry item in records)
		{
			CachedRecord record = (CachedRecord)item.Value;
			// An empty client box accepts every client; otherwise the match must be exact.
			if (textBoxClient.Text != record.Client && textBoxClient.Text != string.Empty)
			{
				continue;
			}
			// A record skips the inner test only when its symbol equals the box text and the label
			// shows the exact-mode value; in every other case it must pass the inner test.
			if (textBoxSymbol.Text != record.Symbol || labelMatchMode.Text != StringTable.Get(587945982))
			{
				// The inner test keeps the record when the symbol box is empty, or when the label
				// shows the mode value paired with StartsWith and the symbol starts with the text,
				// or the value paired with EndsWith and the symbol ends with it.
				if (!(textBoxSymbol.Text == string.Empty || (record.Symbol.StartsWith(textBoxSymbol.Text) && labelMatchMode.Text == StringTable.Get(587945958)) || (textBoxSymbol.Text == string.Empty || (record.Symbol.EndsWith(textBoxSymbol.Text) && labelMatchMode.Text == StringTable.Get(587952287)) || textBoxSymbol.Text == string.Empty)))
				{
					continue;
				}
			}
			// Firm, broker and branch boxes filter by exact match when they are not empty, and the
			// exchange combo filters unless it shows its first item. The side test keeps a record
			// only if its Side equals the value paired with one of the four checked side boxes; if
			// all four are unchecked, every record is skipped.
			if ((textBoxFirm.Text != record.Firm && textBoxFirm.Text != string.Empty) || (comboBoxExchange.Text != record.Exchange && comboBoxExchange.Text != StringTable.Get(587950638)) || (textBoxBroker.Text != record.Broker && textBoxBroker.Text != string.Empty) || (textBoxBranch.Text != record.Branch && textBoxBranch.Text != string.Empty) || (!(checkBoxBuy.Checked && record.Side == StringTable.Get(587954944)) && (!(checkBoxSell.Checked && record.Side == StringTable.Get(587954954)) && (!(checkBoxCBuy.Checked && record.Side == StringTable.Get(587955005)) && !(checkBoxShort.Checked && record.Side == StringTable.Get(587955141))))))
			{
				continue;
			}
			count++;
			// Cells are addressed by column name from the string table, so the column names set by
			// ColumnInfo must contain these keys.
			grid[count, StringTable.Get(587952303)] = record.Symbol;
			grid.Rows[count].Style = grid.Styles[record.RowStyle];
			// Sides paired with checkBoxBuy and checkBoxCBuy fill the long quantity and price
			// columns. The opposite pair gets the same filler string, so each row has only one
			// side populated.
			if (record.Side == StringTable.Get(587954944) || record.Side == StringTable.Get(587955005))
			{
				grid[count, StringTable.Get(587951937)] = StringTable.Get(587954968);
				grid[count, StringTable.Get(587951991)] = StringTable.Get(587954968);
				grid[count, StringTable.Get(587951974)] = record.Quantity;
				grid[count, StringTable.Get(587951979)] = record.Price;
				// The long quantity is summed as an int and the short one as a double. A
				// non-numeric quantity throws here, and Reload's catch then leaves only the rows
				// written so far.
				longQty += Convert.ToInt32(record.Quantity);
				longAmount += Convert.ToDouble(record.Quantity) * record.Price;
			}
			else
			{
				grid[count, StringTable.Get(587951937)] = record.Quantity;
				grid[count, StringTable.Get(587951991)] = record.Price;
				grid[count, StringTable.Get(587951974)] = StringTable.Get(587954968);
				grid[count, StringTable.Get(587951979)] = StringTable.Get(587954968);
				shortQty += Convert.ToDouble(record.Quantity);
				shortAmount += Convert.ToDouble(record.Quantity) * record.Price;
			}
			grid[count, StringTable.Get(587950438)] = record.Client;
			grid[count, StringTable.Get(587945312)] = record.Side;
			grid[count, StringTable.Get(587945330)] = record.OrderNo;
			grid[count, StringTable.Get(587950367)] = record.Branch;
			grid[count, StringTable.Get(587954091)] = record.Broker;
			grid[count, StringTable.Get(587953489)] = record.Exchange;
			grid[count, StringTable.Get(587945323)] = record.Time;
			grid[count, StringTable.Get(587950649)] = record.Firm;
			grid[count, StringTable.Get(587949900)] = record.ExchangeOrderId;
		}
		// The totals row is appended after all count + 1 pre-sized rows.
		Row row = grid.Rows.Add();
		// Merging lets the same text written to two adjacent cells of this row show as one span,
		// since Load sets grid.AllowMerging to Free.
		row.AllowMerging = true;
		row[StringTable.Get(587953808)] = StringTable.Get(587945695);
		row[StringTable.Get(587953489)] = StringTable.Get(587945695);
		row[StringTable.Get(587951974)] = longQty;
		// The average long price is the long amount divided by the long quantity, rounded to 2
		// places; for example, 100 @ 10 and 300 @ 12 give 4600 / 400 = 11.5. A zero quantity gives
		// 0.
		row[StringTable.Get(587951979)] = ((longQty != 0) ? Math.Round(longAmount / longQty, 2) : 0.0);
		row[StringTable.Get(587951937)] = shortQty;
		row[StringTable.Get(587951991)] = ((shortQty != 0.0) ? Math.Round(shortAmount / shortQty, 2) : 0.0);
		double roundedLong = Math.Round(longAmount, 2);
		double roundedShort = Math.Round(shortAmount, 2);
		// Each formatted total is written into two columns at once, so the pair can merge into one
		// wide cell.
		row[StringTable.Get(587945330)] = (row[StringTable.Get(587954159)] = string.Format(StringTable.Get(587979395), roundedLong));
		row[StringTable.Get(587950438)] = (row[StringTable.Get(587949900)] = string.Format(StringTable.Get(587979430), roundedShort));
		// The net value is the rounded short amount minus the rounded long amount; for example,
		// 5000 short and 4600 long give 400.
		row[StringTable.Get(587950367)] = (row[StringTable.Get(587954091)] = string.Format(StringTable.Get(587979098), (roundedShort - roundedLong).ToString(StringTable.Get(587953399))));
		// The net quantity is the long quantity minus the short quantity.
		row[StringTable.Get(587950649)] = (row[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), longQty - shortQty));
		// Applies the totals style across every column of the last row.
		cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
		cellRange.Style = grid.Styles[StringTable.Get(587951737)];
	}

	/// <summary>
	/// Adds values to the custom source that textBoxSymbol's Suggest autocomplete reads from.
	/// </summary>
	private void AddAutoComplete(string[] values)
	{
		textBoxSymbol.AutoCompleteCustomSource.AddRange(values);
	}

	/// <summary>
	/// Button, Enter-key and Load handler that sends a query through owner under syncLock. It only
	/// sends; it does not touch the grid rows.
	/// </summary>
	private void RequestQuery(object sender, EventArgs e)
	{
		object syncRoot = syncLock;
		Monitor.Enter(syncRoot);
		try
		{
			// Restores the 25-pixel minimum row height that InitializeComponent also sets.
			grid.Rows.MinSize = 25;
			// Embeds CachedRecord.ReceivedCount into the query template, then applies a fixed text
			// substitution before sending.
			string query = string.Format(StringTable.Get(587979133), CachedRecord.ReceivedCount);
			query = query.Replace(StringTable.Get(587952329), StringTable.Get(587955988));
			owner.SendRequest(query);
		}
		finally
		{
			Monitor.Exit(syncRoot);
		}
	}

	/// <summary>
	/// Builds a filter string: a fixed prefix, one fragment for each checked side box in the order
	/// Buy, CBuy, Sell, Short, and a closing fragment. For example, with only Buy and Sell checked
	/// it gives prefix + buy fragment + sell fragment + closing fragment.
	/// </summary>
	private string BuildSideFilter()
	{
		StringBuilder stringBuilder = new StringBuilder(StringTable.Get(587952370));
		if (checkBoxBuy.Checked)
		{
			stringBuilder.Append(StringTable.Get(587952356));
		}
		if (checkBoxCBuy.Checked)
		{
			stringBuilder.Append(StringTable.Get(587950428));
		}
		if (checkBoxSell.Checked)
		{
			stringBuilder.Append(StringTable.Get(587952361));
		}
		if (checkBoxShort.Checked)
		{
			stringBuilder.Append(StringTable.Get(587950455));
		}
		return stringBuilder.Append(StringTable.Get(587952287)).ToString();
	}

	/// <summary>
	/// Adds one trade, given as a positional array, while the form is loaded. Index 1 is the
	/// client, 8 the quantity, 9 the price, 11 the order number, 12 the symbol, 13 the time, 15 the
	/// side, 17 the exchange and 18 the exchange order id. Any exception, including an array that
	/// is too short, drops the record silently.
	/// </summary>
	public void AppendRecord(string[] fields)
	{
		object syncRoot = syncLock;
		Monitor.Enter(syncRoot);
		try
		{
			if (isLoaded)
			{
				try
				{
					// Here the client and symbol are compared trimmed and exactly, whatever match
					// mode the label shows.
					if ((textBoxClient.Text.Trim() != string.Empty && textBoxClient.Text.Trim() != fields[1]) || (textBoxSymbol.Text.Trim() != string.Empty && textBoxSymbol.Text.Trim() != fields[12]))
					{
						return;
					}
					// The firm is not in the field array; it is looked up from owner by client
					// code and then filtered like the firm box.
					string firm = owner.GetClientFirm(fields[1]);
					if (textBoxFirm.Text.Trim() != string.Empty && textBoxFirm.Text.Trim() != firm)
					{
						return;
					}
					string client = fields[1];
					string symbol = fields[12];
					string quantity = fields[8];
					string price = fields[9];
					// The side is upper-cased before it is compared with the side values.
					string side = fields[15].ToUpper();
					DateTime dateTime = default(DateTime);
					try
					{
						// The time is parsed with an exact format and shifted by 5 hours, so a
						// parsed 09:30 becomes 14:30. If parsing fails, the empty catch leaves the
						// default DateTime (midnight of year 1) without any shift.
						dateTime = DateTime.ParseExact(fields[13].ToString(), StringTable.Get(587951922), null);
						dateTime = dateTime.AddHours(5.0);
					}
					catch
					{
					}
					// Formats the time with the same pattern the two time pickers use as
					// CustomFormat.
					string timeText = dateTime.ToString(StringTable.Get(587952089));
					string exchange = fields[17];
					string orderNo = fields[11];
					string branch = StringTable.Get(587939648);
					// A 10-character order number yields a branch from its characters 1 to 3; for
					// example, "A123456789" gives "123". If those three characters equal a set
					// string, the client code is used instead. Any other length keeps the default
					// branch string.
					if (fields[11].Length == 10)
					{
						string prefix = fields[11].Substring(1, 3);
						branch = ((prefix == StringTable.Get(587950357)) ? fields[1] : prefix);
					}
					else
					{
						branch = StringTable.Get(587939648);
					}
					string broker = string.Empty;
					string exchangeOrderId = fields[18];
					grid.Rows.Add();
					int rowIndex = grid.Rows.Count - 1;
					grid[rowIndex, StringTable.Get(587952303)] = symbol;
					// Sides other than the two long values use the style named by the sell-side
					// value and the short columns.
					if (!(side == StringTable.Get(587954944)) && !(side == StringTable.Get(587955005)))
					{
						cellRange = grid.GetCellRange(rowIndex, 0, rowIndex, grid.Cols.Count - 1);
						cellRange.Style = grid.Styles[StringTable.Get(587954954)];
						grid[rowIndex, StringTable.Get(587951937)] = quantity;
						grid[rowIndex, StringTable.Get(587951991)] = price;
						grid[rowIndex, StringTable.Get(587951974)] = StringTable.Get(587954968);
						grid[rowIndex, StringTable.Get(587951979)] = StringTable.Get(587954968);
					}
					else
					{
						cellRange = grid.GetCellRange(rowIndex, 0, rowIndex, grid.Cols.Count - 1);
						cellRange.Style = grid.Styles[StringTable.Get(587954944)];
						grid[rowIndex, StringTable.Get(587951937)] = StringTable.Get(587954968);
						grid[rowIndex, StringTable.Get(587951991)] = StringTable.Get(587954968);
						grid[rowIndex, StringTable.Get(587951974)] = quantity;
						grid[rowIndex, StringTable.Get(587951979)] = price;
					}
					grid[rowIndex, StringTable.Get(587950438)] = client;
					grid[rowIndex, StringTable.Get(587945312)] = side;
					grid[rowIndex, StringTable.Get(587945330)] = orderNo;
					grid[rowIndex, StringTable.Get(587950367)] = branch;
					grid[rowIndex, StringTable.Get(587954091)] = broker;
					grid[rowIndex, StringTable.Get(587953489)] = exchange;
					grid[rowIndex, StringTable.Get(587945323)] = timeText;
					grid[rowIndex, StringTable.Get(587950649)] = firm;
					grid[rowIndex, StringTable.Get(587949900)] = exchangeOrderId;
					// FillRows, reached through Reload, overwrites both recordCount and the label
					// with its own count.
					recordCount++;
					labelTotal.Text = StringTable.Get(587940018) + recordCount;
					// Reload takes syncLock again while this method still holds it; Monitor is
					// reentrant, so this nested entry does not block.
					Reload();
					return;
				}
				catch
				{
					return;
				}
			}
		}
		finally
		{
			Monitor.Exit(syncRoot);
		}
	}

	/// <summary>
	/// Fills the grid straight from CachedRecord.Trades. It uses exact-match symbol filtering and
	/// applies no side or time filters. The totals row here has a different layout from FillRows:
	/// long average in the exchange column, long quantity and amount in the long pair, short
	/// quantity and amount in the short pair, and short average in the order-number column.
	/// </summary>
	private void ShowCachedRecords(string filter)
	{
		double longQty = 0.0;
		double longAmount = 0.0;
		double shortQty = 0.0;
		double shortAmount = 0.0;
		grid.Rows.Count = 1;
		foreach (KeyValuePair<string, CachedRecord> entry in CachedRecord.Trades)
		{
			CachedRecord value = entry.Value;
			if ((textBoxClient.Text != value.Client && textBoxClient.Text != string.Empty) || (textBoxSymbol.Text != value.Symbol && textBoxSymbol.Text != string.Empty) || (textBoxFirm.Text != value.Firm && textBoxFirm.Text != string.Empty) || (comboBoxExchange.Text != value.Exchange && comboBoxExchange.Text != StringTable.Get(587950638)) || (textBoxBroker.Text != value.Broker && textBoxBroker.Text != string.Empty) || (textBoxBranch.Text != value.Branch && textBoxBranch.Text != string.Empty))
			{
				continue;
			}
			Row row = grid.Rows.Add();
			row[StringTable.Get(587952303)] = value.Symbol;
			// Each row is styled with the style named after its Side value; ApplyFontSize creates
			// those named styles.
			row.Style = grid.Styles[value.Side];
			if (value.Side == StringTable.Get(587954944) || value.Side == StringTable.Get(587955005))
			{
				row[StringTable.Get(587951937)] = StringTable.Get(587954968);
				row[StringTable.Get(587951991)] = StringTable.Get(587954968);
				row[StringTable.Get(587951974)] = value.Quantity;
				row[StringTable.Get(587951979)] = value.Price;
				longQty += Convert.ToDouble(value.Quantity);
				longAmount += Convert.ToDouble(value.Quantity) * value.Price;
			}
			else
			{
				row[StringTable.Get(587951937)] = value.Quantity;
				row[StringTable.Get(587951991)] = value.Price;
				row[StringTable.Get(587951974)] = StringTable.Get(587954968);
				row[StringTable.Get(587951979)] = StringTable.Get(587954968);
				shortQty += Convert.ToDouble(value.Quantity);
				shortAmount += Convert.ToDouble(value.Quantity) * value.Price;
			}
			row[StringTable.Get(587950438)] = value.Client;
			row[StringTable.Get(587945312)] = value.Side;
			row[StringTable.Get(587945330)] = value.OrderNo;
			row[StringTable.Get(587950367)] = value.Branch;
			row[StringTable.Get(587954091)] = value.Broker;
			row[StringTable.Get(587953489)] = value.Exchange;
			row[StringTable.Get(587945323)] = value.Time;
			row[StringTable.Get(587950649)] = value.Firm;
			row[StringTable.Get(587949900)] = value.ExchangeOrderId;
		}
		Row totalRow = grid.Rows.Add();
		totalRow[StringTable.Get(587953808)] = StringTable.Get(587945695);
		totalRow[StringTable.Get(587953489)] = ((longQty != 0.0) ? Math.Round(longAmount / longQty, 2) : 0.0);
		totalRow[StringTable.Get(587951974)] = longQty;
		totalRow[StringTable.Get(587951979)] = Math.Round(longAmount, 2);
		totalRow[StringTable.Get(587951937)] = shortQty;
		totalRow[StringTable.Get(587951991)] = Math.Round(shortAmount, 2);
		totalRow[StringTable.Get(587945330)] = ((shortQty != 0.0) ? Math.Round(shortAmount / shortQty, 2) : 0.0);
		cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
		cellRange.Style = grid.Styles[StringTable.Get(587951737)];
		// Makes the grid visible after it has been filled.
		grid.Visible = true;
	}

	/// <summary>
	/// Runs Reload on the form's UI thread through Control.Invoke, which blocks the calling thread
	/// until Reload returns; it is for callers on other threads.
	/// </summary>
	public void InvokeReload()
	{
		Invoke(new MethodInvoker(Reload));
	}

	/// <summary>
	/// Replaces the grid with rows parsed from text. Lines are split on one separator and fields on
	/// another; positions 0, 1, 2, 3, 4, 6, 8, 9, 11, 12, 13 and 14 are read, and 5, 7 and 10 are
	/// ignored. A line with fewer than 15 fields throws, and the empty catch stops at the rows
	/// written so far.
	/// </summary>
	public void LoadFromText(string text)
	{
		object syncRoot = syncLock;
		Monitor.Enter(syncRoot);
		try
		{
			if (isLoaded)
			{
				try
				{
					grid.Rows.Count = 1;
					// Empty lines are removed, so the row count matches the non-empty lines.
					string[] lines = text.Split(new string[1] { StringTable.Get(587948584) }, StringSplitOptions.RemoveEmptyEntries);
					grid.Rows.Count = lines.Length + 1;
					double longQty = 0.0;
					double longAmount = 0.0;
					double shortQty = 0.0;
					double shortAmount = 0.0;
					for (int i = 0; i < lines.Length; i++)
					{
						string[] parts = lines[i].Split(new string[1] { StringTable.Get(587952018) }, StringSplitOptions.None);
						string client = parts[0];
						string symbol = parts[1];
						string quantity = parts[2];
						string price = parts[3];
						string side = parts[4];
						string timeText = parts[6];
						string exchange = parts[8];
						string orderNo = parts[9];
						string branch = parts[11];
						string broker = parts[12];
						string exchangeOrderId = parts[13];
						string firm = parts[14];
						grid[i + 1, StringTable.Get(587952303)] = symbol;
						cellRange = grid.GetCellRange(i + 1, 0, i + 1, grid.Cols.Count - 1);
						// Whole-row style is chosen by the raw side text, so an unknown side has
						// no named style to apply.
						cellRange.Style = grid.Styles[side];
						if (side == StringTable.Get(587954944) || side == StringTable.Get(587955005))
						{
							grid[i + 1, StringTable.Get(587951937)] = StringTable.Get(587954968);
							grid[i + 1, StringTable.Get(587951991)] = StringTable.Get(587954968);
							grid[i + 1, StringTable.Get(587951974)] = quantity;
							grid[i + 1, StringTable.Get(587951979)] = price;
							longQty += Convert.ToDouble(quantity);
							longAmount += Convert.ToDouble(quantity) * Convert.ToDouble(price);
						}
						else
						{
							grid[i + 1, StringTable.Get(587951937)] = quantity;
							grid[i + 1, StringTable.Get(587951991)] = price;
							grid[i + 1, StringTable.Get(587951974)] = StringTable.Get(587954968);
							grid[i + 1, StringTable.Get(587951979)] = StringTable.Get(587954968);
							shortQty += Convert.ToDouble(quantity);
							shortAmount += Convert.ToDouble(quantity) * Convert.ToDouble(price);
						}
						grid[i + 1, StringTable.Get(587950438)] = client;
						grid[i + 1, StringTable.Get(587945312)] = side;
						grid[i + 1, StringTable.Get(587945330)] = orderNo;
						grid[i + 1, StringTable.Get(587950367)] = branch;
						grid[i + 1, StringTable.Get(587954091)] = broker;
						grid[i + 1, StringTable.Get(587953489)] = exchange;
						grid[i + 1, StringTable.Get(587945323)] = timeText;
						grid[i + 1, StringTable.Get(587950649)] = firm;
						grid[i + 1, StringTable.Get(587949900)] = exchangeOrderId;
					}
					Row row = grid.Rows.Add();
					row[StringTable.Get(587953808)] = StringTable.Get(587945695);
					// The average long price goes in the exchange column; the long pair holds the
					// quantity and the rounded amount, as in ShowCachedRecords.
					row[StringTable.Get(587953489)] = ((longQty != 0.0) ? Math.Round(longAmount / longQty, 2) : 0.0);
					row[StringTable.Get(587951974)] = longQty;
					row[StringTable.Get(587951979)] = Math.Round(longAmount, 2);
					row[StringTable.Get(587951937)] = shortQty;
					row[StringTable.Get(587951991)] = Math.Round(shortAmount, 2);
					// The short average is written by position 6, not by column name.
					row[6] = ((shortQty != 0.0) ? Math.Round(shortAmount / shortQty, 2) : 0.0);
					// The net value is the short amount minus the long amount, rounded once after
					// subtraction.
					row[StringTable.Get(587950367)] = string.Format(StringTable.Get(587979098), Math.Round(shortAmount - longAmount, 2));
					cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
					cellRange.Style = grid.Styles[StringTable.Get(587951737)];
				}
				catch (Exception)
				{
				}
			}
			// Runs even when isLoaded is false or parsing failed. It counts rows minus the header
			// and totals rows: 3 lines give 5 rows and show 3.
			labelTotal.Text = (grid.Rows.Count - 2).ToString();
		}
		finally
		{
			Monitor.Exit(syncRoot);
		}
	}

	/// <summary>
	/// Restores saved column widths before the lock is taken, sets up controls and styles, marks
	/// the form loaded, then releases the lock and sends the first query.
	/// </summary>
	private void TradelogForm_Load(object sender, EventArgs e)
	{
		LoadColumnLayout();
		object syncRoot = syncLock;
		Monitor.Enter(syncRoot);
		try
		{
			// Hides the helper column that GroupByClient uses to tag summary rows with their
			// client.
			grid.Cols[StringTable.Get(587945700)].Visible = false;
			SetDefaultControls(textBoxClient, buttonShow);
			buttonPreview.BackColor = buttonShow.BackColor;
			buttonPreview.ForeColor = buttonShow.ForeColor;
			buttonExportCsv.BackColor = buttonShow.BackColor;
			buttonExportCsv.ForeColor = buttonShow.ForeColor;
			// Selects the combo's first item, which the filters treat as "any exchange".
			comboBoxExchange.SelectedIndex = 0;
			labelTotal.Text = StringTable.Get(587951684);
			// Creates the named row styles used by the fill and grouping code, so it must run
			// before any rows are styled.
			ApplyFontSize(Vtrade.Properties.Settings.Default.TradelogFontSize);
			// isLoaded is set before the first request, so AppendRecord and Reload calls that
			// follow are not ignored.
			isLoaded = true;
			grid.AllowMerging = AllowMergingEnum.Free;
		}
		finally
		{
			Monitor.Exit(syncRoot);
		}
		RequestQuery(null, null);
	}

	/// <summary>
	/// Recolours the grid's built-in total and subtotal styles and adds named styles at the given
	/// font size. Each Styles.Add(name, basedOn) pair gives a second side value the same look as
	/// the first, so the two sides paired with Sell and Short share one look, and the two paired
	/// with Buy and CBuy share another. The last two styles are the light-gray summary and totals
	/// styles.
	/// </summary>
	public void ApplyFontSize(float size)
	{
		cellStyle = grid.Styles[CellStyleEnum.GrandTotal];
		string fontName = cellStyle.Font.FontFamily.Name;
		cellStyle.BackColor = Color.Black;
		cellStyle.ForeColor = Color.White;
		cellStyle.Font = new Font(base.Font.FontFamily, size, FontStyle.Bold);
		cellStyle = grid.Styles[CellStyleEnum.Subtotal0];
		cellStyle.Font = new Font(fontName, size, FontStyle.Bold);
		cellStyle.BackColor = Color.DarkBlue;
		cellStyle.ForeColor = Color.White;
		cellStyle.Font = new Font(base.Font.FontFamily, size, FontStyle.Bold);
		cellStyle.Font = new Font(fontName, size, FontStyle.Bold);
		cellStyle = grid.Styles[CellStyleEnum.Subtotal1];
		cellStyle.BackColor = Color.DarkRed;
		cellStyle.ForeColor = Color.White;
		cellStyle.Font = new Font(fontName, size, FontStyle.Bold);
		cellStyle = grid.Styles.Add(StringTable.Get(587954954));
		cellStyle.BackColor = Color.FromArgb(227, 211, 162);
		cellStyle.ForeColor = Color.FromArgb(126, 95, 1);
		cellStyle.Font = new Font(fontName, size, FontStyle.Bold);
		cellStyle = grid.Styles.Add(StringTable.Get(587955141), cellStyle);
		cellStyle = grid.Styles.Add(StringTable.Get(587988134));
		cellStyle.BackColor = Color.FromArgb(227, 211, 162);
		cellStyle.ForeColor = Color.FromArgb(207, 64, 56);
		cellStyle.Font = new Font(fontName, size, FontStyle.Bold);
		cellStyle = grid.Styles.Add(StringTable.Get(587979119), cellStyle);
		cellStyle = grid.Styles.Add(StringTable.Get(587954944));
		cellStyle.BackColor = Color.FromArgb(167, 220, 246);
		cellStyle.ForeColor = Color.FromArgb(9, 116, 168);
		cellStyle.Font = new Font(fontName, size, FontStyle.Bold);
		cellStyle = grid.Styles.Add(StringTable.Get(587955005), cellStyle);
		cellStyle = grid.Styles.Add(StringTable.Get(587988144));
		cellStyle.BackColor = Color.FromArgb(167, 220, 246);
		cellStyle.ForeColor = Color.FromArgb(0, 0, 255);
		cellStyle.Font = new Font(fontName, size, FontStyle.Bold);
		cellStyle = grid.Styles.Add(StringTable.Get(587979039), cellStyle);
		cellStyle = grid.Styles.Add(StringTable.Get(587951694));
		cellStyle.ForeColor = Color.Black;
		cellStyle.BackColor = Color.LightGray;
		cellStyle.Font = new Font(fontName, size, FontStyle.Bold);
		cellStyle = grid.Styles.Add(StringTable.Get(587951737));
		cellStyle.ForeColor = Color.Black;
		cellStyle.BackColor = Color.LightGray;
		cellStyle.Font = new Font(fontName, size, FontStyle.Bold);
	}

	/// <summary>
	/// Removes every row whose first cell contains either summary marker. After a removal, i is
	/// decremented so the row that shifted up into slot i is checked too; for example, summary rows
	/// at 3 and 4 are both removed. An empty first cell throws a NullReferenceException, which
	/// grid_AfterSort catches.
	/// </summary>
	private void RemoveSummaryRows()
	{
		for (int i = 1; i < grid.Rows.Count; i++)
		{
			if (grid[i, 0].ToString().Contains(StringTable.Get(587952263)) || grid[i, 0].ToString().Contains(StringTable.Get(587951837)))
			{
				grid.Rows.Remove(i);
				i--;
			}
		}
	}

	/// <summary>
	/// Groups rows by the first column. It sorts by client and then by column 0, appends an
	/// end-marker row, and walks down the grid. At each symbol change it inserts a subtotal row for
	/// the previous group, and it fills the end-marker row as the grand total. Columns 2 and 3 are
	/// read as long quantity and price and 4 and 5 as short, so those positions must not move.
	/// </summary>
	private void GroupByFirstColumn()
	{
		int groupLongCount = 0;
		int groupShortCount = 0;
		int clientIndex = grid.Cols[StringTable.Get(587950438)].Index;
		grid.Sort(SortFlags.Ascending, clientIndex);
		grid.Sort(SortFlags.Ascending, 0);
		// With only the header row there is nothing to group.
		if (grid.Rows.Count < 2)
		{
			return;
		}
		// The end marker differs from every symbol, so reaching it closes the last group. Its
		// empty numeric cells convert to 0, so it adds nothing to the sums.
		grid.Rows.Add();
		grid[grid.Rows.Count - 1, 0] = StringTable.Get(587951837);
		grid[grid.Rows.Count - 1, clientIndex] = StringTable.Get(587951837);
		string currentSymbol = grid[1, 0].ToString();
		int groupLongQty = 0;
		int groupShortQty = 0;
		double groupLongAmount = 0.0;
		double groupShortAmount = 0.0;
		double totalLongAmount = 0.0;
		double totalShortAmount = 0.0;
		int totalLongQty = 0;
		int totalShortQty = 0;
		for (int i = 1; i < grid.Rows.Count; i++)
		{
			// The subtotal row is inserted at i, which pushes the first row of the new group down
			// to i + 1. The next iteration then adds that row into the freshly reset sums.
			if (currentSymbol != grid[i, 0].ToString())
			{
				string previousSymbol = currentSymbol;
				currentSymbol = grid[i, 0].ToString();
				grid.AllowMerging = AllowMergingEnum.Free;
				Row row = grid.Rows.Insert(i);
				cellRange = grid.GetCellRange(i, 0, i, grid.Cols.Count - 1);
				cellRange.Style = grid.Styles[StringTable.Get(587951737)];
				row.AllowMerging = true;
				row[StringTable.Get(587953808)] = (row[StringTable.Get(587953489)] = string.Format(StringTable.Get(587950558), previousSymbol));
				// Column 2 gets the group's long quantity formatted together with the number of
				// rows that had a positive long quantity.
				row[2] = string.Format(StringTable.Get(587935935), groupLongQty, groupLongCount);
				// The group average is amount / quantity, rounded to 2 places; for example, 200 @
				// 5 and 300 @ 6 give 2800 / 500 = 5.6. A zero amount gives 0.
				row[3] = Math.Round((groupLongAmount == 0.0) ? 0.0 : (groupLongAmount / groupLongQty), 2);
				row[4] = string.Format(StringTable.Get(587935935), groupShortQty, groupShortCount);
				row[5] = Math.Round((groupShortAmount == 0.0) ? 0.0 : (groupShortAmount / groupShortQty), 2);
				double longRounded = Math.Round(groupLongAmount, 2);
				double shortRounded = Math.Round(groupShortAmount, 2);
				row[StringTable.Get(587945330)] = (row[StringTable.Get(587954159)] = string.Format(StringTable.Get(587979395), longRounded));
				row[StringTable.Get(587950438)] = (row[StringTable.Get(587949900)] = string.Format(StringTable.Get(587979430), shortRounded));
				row[StringTable.Get(587950367)] = (row[StringTable.Get(587954091)] = string.Format(StringTable.Get(587979098), shortRounded - longRounded));
				// Shows the group's net quantity (long minus short) with its total row count.
				row[StringTable.Get(587950649)] = (row[StringTable.Get(587952086)] = string.Format(StringTable.Get(587979022), groupLongQty - groupShortQty, groupLongCount + groupShortCount));
				groupLongQty = 0;
				groupShortQty = 0;
				groupLongAmount = 0.0;
				groupShortAmount = 0.0;
				groupLongCount = 0;
				groupShortCount = 0;
			}
			else
			{
				int longQty = 0;
				int shortQty = 0;
				longQty = Convert.ToInt32(grid[i, 2]);
				shortQty = Convert.ToInt32(grid[i, 4]);
				groupLongQty += longQty;
				groupShortQty += shortQty;
				totalLongQty += longQty;
				totalShortQty += shortQty;
				groupLongAmount += Convert.ToDouble(grid[i, 3]) * longQty;
				groupShortAmount += Convert.ToDouble(grid[i, 5]) * shortQty;
				totalLongAmount += Convert.ToDouble(grid[i, 3]) * longQty;
				totalShortAmount += Convert.ToDouble(grid[i, 5]) * shortQty;
				if (longQty > 0)
				{
					groupLongCount++;
				}
				if (shortQty > 0)
				{
					groupShortCount++;
				}
			}
		}
		// The grand total overwrites the end-marker row. Its amount texts format the unrounded
		// sums, while the subtotal rows format rounded ones.
		Row totalRow = grid.Rows[grid.Rows.Count - 1];
		totalRow.AllowMerging = true;
		totalRow[StringTable.Get(587953808)] = (totalRow[StringTable.Get(587953489)] = StringTable.Get(587945695));
		totalRow[StringTable.Get(587951979)] = Math.Round((totalLongQty == 0) ? 0.0 : (totalLongAmount / totalLongQty), 2);
		totalRow[StringTable.Get(587951991)] = Math.Round((totalShortQty == 0) ? 0.0 : (totalShortAmount / totalShortQty), 2);
		totalRow[StringTable.Get(587951974)] = totalLongQty;
		totalRow[StringTable.Get(587951937)] = totalShortQty;
		totalRow[StringTable.Get(587945330)] = (totalRow[StringTable.Get(587954159)] = string.Format(StringTable.Get(587979395), totalLongAmount));
		totalRow[StringTable.Get(587950438)] = (totalRow[StringTable.Get(587949900)] = string.Format(StringTable.Get(587979430), totalShortAmount));
		totalRow[StringTable.Get(587950367)] = (totalRow[StringTable.Get(587954091)] = string.Format(StringTable.Get(587979098), totalShortAmount - totalLongAmount));
		totalRow[StringTable.Get(587950649)] = (totalRow[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), totalLongQty - totalShortQty));
		cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
		cellRange.Style = grid.Styles[StringTable.Get(587951737)];
	}

	/// <summary>
	/// Groups by client in two passes. Pass one sorts by symbol and then client, and inserts a
	/// subtotal at each change of symbol or client; each subtotal is tagged with its client in the
	/// hidden helper column. Pass two visits only rows whose first cell contains a second marker
	/// and inserts a client-level row when the tagged client changes. The totalRow reference stays
	/// valid across inserts because it holds the Row object, not an index.
	/// </summary>
	private void GroupByClient()
	{
		int symbolIndex = 0;
		int longCount = 0;
		int shortCount = 0;
		int clientIndex = grid.Cols[StringTable.Get(587950438)].Index;
		grid.AllowMerging = AllowMergingEnum.Free;
		grid.Sort(SortFlags.Ascending, symbolIndex);
		grid.Sort(SortFlags.Ascending, clientIndex);
		if (grid.Rows.Count < 2)
		{
			return;
		}
		Row totalRow = grid.Rows.Add();
		totalRow.AllowMerging = true;
		grid[grid.Rows.Count - 1, symbolIndex] = StringTable.Get(587945673);
		grid[grid.Rows.Count - 1, clientIndex] = StringTable.Get(587951837);
		grid[grid.Rows.Count - 1, StringTable.Get(587945700)] = StringTable.Get(587951837);
		string currentSymbol = grid[1, symbolIndex].ToString();
		string currentClient = grid[1, clientIndex].ToString();
		int groupLongQty = 0;
		int groupShortQty = 0;
		double groupLongAmount = 0.0;
		double groupShortAmount = 0.0;
		int totalLongQty = 0;
		int totalShortQty = 0;
		double totalLongAmount = 0.0;
		double totalShortAmount = 0.0;
		for (int i = 1; i < grid.Rows.Count; i++)
		{
			// A change in either key closes the group; a client change with the same symbol still
			// gets its own subtotal.
			if (currentSymbol != grid[i, symbolIndex].ToString() || currentClient != grid[i, clientIndex].ToString())
			{
				string previousSymbol = currentSymbol;
				currentSymbol = grid[i, symbolIndex].ToString();
				Row row = grid.Rows.Insert(i);
				row.AllowMerging = true;
				cellRange = grid.GetCellRange(i, symbolIndex, i, grid.Cols.Count - 1);
				cellRange.Style = grid.Styles[StringTable.Get(587951737)];
				row[0] = (row[1] = string.Format(StringTable.Get(587950558), previousSymbol));
				row[2] = groupLongQty;
				row[3] = Math.Round((groupLongAmount == 0.0) ? 0.0 : (groupLongAmount / groupLongQty), 2);
				row[4] = groupShortQty;
				row[5] = Math.Round((groupShortAmount == 0.0) ? 0.0 : (groupShortAmount / groupShortQty), 2);
				double longRounded = Math.Round(groupLongAmount, 2);
				double shortRounded = Math.Round(groupShortAmount, 2);
				row[StringTable.Get(587945330)] = (row[StringTable.Get(587954159)] = string.Format(StringTable.Get(587979046), longRounded, longCount));
				row[StringTable.Get(587950438)] = (row[StringTable.Get(587949900)] = string.Format(StringTable.Get(587979230), shortRounded, shortCount));
				row[StringTable.Get(587950367)] = (row[StringTable.Get(587954091)] = string.Format(StringTable.Get(587979255), shortRounded - longRounded, longCount + shortCount));
				row[StringTable.Get(587950649)] = (row[StringTable.Get(587952086)] = string.Format(StringTable.Get(587979022), groupLongQty - groupShortQty, longCount + shortCount));
				row[StringTable.Get(587945700)] = currentClient;
				// Skips past the new subtotal row to the first row of the next group and seeds the
				// sums with that row. The counters restart at 0, so this first row is not included
				// in the row counts.
				i++;
				currentClient = grid[i, clientIndex].ToString();
				int longQty = 0;
				int shortQty = 0;
				longQty = Convert.ToInt32(grid[i, 2]);
				shortQty = Convert.ToInt32(grid[i, 4]);
				groupLongQty = longQty;
				groupShortQty = shortQty;
				groupLongAmount = Convert.ToDouble(grid[i, 3]) * longQty;
				groupShortAmount = Convert.ToDouble(grid[i, 5]) * shortQty;
				longCount = 0;
				shortCount = 0;
			}
			else
			{
				int longQty = 0;
				int shortQty = 0;
				longQty = Convert.ToInt32(grid[i, 2]);
				shortQty = Convert.ToInt32(grid[i, 4]);
				groupLongQty += longQty;
				groupShortQty += shortQty;
				groupLongAmount += Convert.ToDouble(grid[i, 3]) * longQty;
				groupShortAmount += Convert.ToDouble(grid[i, 5]) * shortQty;
				if (longQty > 0)
				{
					longCount++;
				}
				if (shortQty > 0)
				{
					shortCount++;
				}
			}
			// The overall sums are added once per visited row. Subtotal rows are stepped over, so
			// each data row counts once, and the end marker adds 0.
			totalLongQty += Convert.ToInt32(grid[i, 2]);
			totalShortQty += Convert.ToInt32(grid[i, 4]);
			totalLongAmount += Convert.ToDouble(grid[i, 3]) * Convert.ToDouble(grid[i, 2]);
			totalShortAmount += Convert.ToDouble(grid[i, 5]) * Convert.ToDouble(grid[i, 4]);
		}
		// Finds the first row whose first cell holds a given marker text and takes the client
		// tagged in its hidden column as the starting client for pass two.
		int groupRow = 0;
		for (int j = 1; j < grid.Rows.Count; j++)
		{
			if (grid[j, 0].ToString().Contains(StringTable.Get(587951656)))
			{
				currentClient = grid[j, StringTable.Get(587945700)].ToString();
				groupRow = j;
				break;
			}
		}
		for (int k = 1; k < grid.Rows.Count; k++)
		{
			if (!grid[k, 0].ToString().Contains(StringTable.Get(587945673)))
			{
				continue;
			}
			if (currentClient != grid[k, StringTable.Get(587945700)].ToString())
			{
				string previousClient = currentClient;
				currentSymbol = grid[k, symbolIndex].ToString();
				// The client-level row goes directly after the last marked row of the previous
				// client, not at the current position.
				Row row = grid.Rows.Insert(groupRow + 1);
				row.AllowMerging = true;
				cellRange = grid.GetCellRange(groupRow + 1, 0, groupRow + 1, grid.Cols.Count - 1);
				cellRange.Style = grid.Styles[StringTable.Get(587951737)];
				row[0] = (row[1] = string.Format(StringTable.Get(587951764), previousClient));
				row[2] = groupLongQty;
				row[3] = Math.Round((groupLongAmount == 0.0) ? 0.0 : (groupLongAmount / groupLongQty), 2);
				row[4] = groupShortQty;
				row[5] = Math.Round((groupShortAmount == 0.0) ? 0.0 : (groupShortAmount / groupShortQty), 2);
				double longRounded = Math.Round(groupLongAmount, 2);
				double shortRounded = Math.Round(groupShortAmount, 2);
				row[StringTable.Get(587945330)] = (row[StringTable.Get(587954159)] = string.Format(StringTable.Get(587979395), longRounded));
				row[StringTable.Get(587950438)] = (row[StringTable.Get(587949900)] = string.Format(StringTable.Get(587979430), shortRounded));
				row[StringTable.Get(587950367)] = (row[StringTable.Get(587954091)] = string.Format(StringTable.Get(587979098), shortRounded - longRounded));
				row[StringTable.Get(587950649)] = (row[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), groupLongQty - groupShortQty));
				row[StringTable.Get(587945700)] = currentClient;
				groupLongQty = 0;
				groupShortQty = 0;
				groupLongAmount = 0.0;
				groupShortAmount = 0.0;
				// Steps past the inserted row so the loop continues with the row that triggered
				// the change.
				k++;
				currentClient = grid[k, StringTable.Get(587945700)].ToString();
				groupRow = k;
			}
			else
			{
				groupRow = k;
			}
			int rowLongQty = Convert.ToInt32(grid[k, 2]);
			int rowShortQty = Convert.ToInt32(grid[k, 4]);
			groupLongQty += rowLongQty;
			groupShortQty += rowShortQty;
			groupLongAmount += Convert.ToDouble(grid[k, 3]) * rowLongQty;
			groupShortAmount += Convert.ToDouble(grid[k, 5]) * rowShortQty;
		}
		// The grand-total values go in by position: 0 and 1 for the label, 2 and 3 for the long
		// pair, 4 and 5 for the short pair.
		totalRow[0] = (totalRow[1] = StringTable.Get(587945695));
		totalRow[2] = totalLongQty;
		totalRow[3] = Math.Round((totalLongQty == 0) ? 0.0 : (totalLongAmount / totalLongQty), 2);
		totalRow[4] = totalShortQty;
		totalRow[5] = Math.Round((totalShortQty == 0) ? 0.0 : (totalShortAmount / totalShortQty), 2);
		totalRow[StringTable.Get(587945330)] = (totalRow[StringTable.Get(587954159)] = string.Format(StringTable.Get(587979395), totalLongAmount));
		totalRow[StringTable.Get(587950438)] = (totalRow[StringTable.Get(587949900)] = string.Format(StringTable.Get(587979430), totalShortAmount));
		totalRow[StringTable.Get(587950367)] = (totalRow[StringTable.Get(587954091)] = string.Format(StringTable.Get(587979098), totalShortAmount - totalLongAmount));
		totalRow[StringTable.Get(587950649)] = (totalRow[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), totalLongQty - totalShortQty));
		totalRow[StringTable.Get(587945700)] = currentClient;
		cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
		cellRange.Style = grid.Styles[StringTable.Get(587951737)];
	}

	/// <summary>
	/// Same two-pass scheme as GroupByClient, with the broker read from the fixed column index 11
	/// instead of a named column. Its subtotal rows put the long amount in column 1 and the short
	/// amount in column 6, next to the quantity and average columns 2 to 5. Broker-level rows use
	/// the second light-gray style from ApplyFontSize.
	/// </summary>
	private void GroupByBroker()
	{
		int symbolIndex = 0;
		int brokerIndex = 11;
		grid.Sort(SortFlags.Ascending, symbolIndex);
		// Sorting by symbol and then by broker leaves rows ordered by broker, with symbols ordered
		// inside each broker.
		grid.Sort(SortFlags.Ascending, brokerIndex);
		if (grid.Rows.Count < 2)
		{
			return;
		}
		grid.Rows.Add();
		grid[grid.Rows.Count - 1, symbolIndex] = StringTable.Get(587945673);
		grid[grid.Rows.Count - 1, brokerIndex] = StringTable.Get(587951837);
		string currentSymbol = grid[1, symbolIndex].ToString();
		string currentBroker = grid[1, brokerIndex].ToString();
		int groupLongQty = 0;
		int groupShortQty = 0;
		double groupLongAmount = 0.0;
		double groupShortAmount = 0.0;
		int totalLongQty = 0;
		int totalShortQty = 0;
		double totalLongAmount = 0.0;
		double totalShortAmount = 0.0;
		for (int i = 1; i < grid.Rows.Count; i++)
		{
			if (currentSymbol != grid[i, symbolIndex].ToString() || currentBroker != grid[i, brokerIndex].ToString())
			{
				string previousSymbol = currentSymbol;
				currentSymbol = grid[i, symbolIndex].ToString();
				grid.Rows.Insert(i);
				cellRange = grid.GetCellRange(i, symbolIndex, i, grid.Cols.Count - 1);
				cellRange.Style = grid.Styles[StringTable.Get(587951737)];
				grid[i, 0] = string.Format(StringTable.Get(587950558), previousSymbol);
				grid[i, 1] = Math.Round(groupLongAmount, 2);
				grid[i, 2] = groupLongQty;
				grid[i, 4] = groupShortQty;
				grid[i, 3] = Math.Round((groupLongAmount == 0.0) ? 0.0 : (groupLongAmount / groupLongQty), 2);
				grid[i, 5] = Math.Round((groupShortAmount == 0.0) ? 0.0 : (groupShortAmount / groupShortQty), 2);
				grid[i, 6] = Math.Round(groupShortAmount, 2);
				grid[i, brokerIndex] = currentBroker;
				// As in GroupByClient, skips the inserted subtotal and seeds the next group from
				// its first row.
				i++;
				currentBroker = grid[i, brokerIndex].ToString();
				int longQty = 0;
				int shortQty = 0;
				longQty = Convert.ToInt32(grid[i, 2]);
				shortQty = Convert.ToInt32(grid[i, 4]);
				groupLongQty = longQty;
				groupShortQty = shortQty;
				groupLongAmount = Convert.ToDouble(grid[i, 3]) * longQty;
				groupShortAmount = Convert.ToDouble(grid[i, 5]) * shortQty;
			}
			else
			{
				int longQty = 0;
				int shortQty = 0;
				longQty = Convert.ToInt32(grid[i, 2]);
				shortQty = Convert.ToInt32(grid[i, 4]);
				groupLongQty += longQty;
				groupShortQty += shortQty;
				groupLongAmount += Convert.ToDouble(grid[i, 3]) * longQty;
				groupShortAmount += Convert.ToDouble(grid[i, 5]) * shortQty;
			}
			totalLongQty += Convert.ToInt32(grid[i, 2]);
			totalShortQty += Convert.ToInt32(grid[i, 4]);
			totalLongAmount += Convert.ToDouble(grid[i, 3]) * Convert.ToDouble(grid[i, 2]);
			totalShortAmount += Convert.ToDouble(grid[i, 5]) * Convert.ToDouble(grid[i, 4]);
		}
		int groupRow = 0;
		for (int j = 1; j < grid.Rows.Count; j++)
		{
			if (grid[j, 0].ToString().Contains(StringTable.Get(587951656)))
			{
				currentBroker = grid[j, brokerIndex].ToString();
				groupRow = j;
				break;
			}
		}
		for (int k = 1; k < grid.Rows.Count; k++)
		{
			if (!grid[k, 0].ToString().Contains(StringTable.Get(587945673)))
			{
				continue;
			}
			if (currentBroker != grid[k, brokerIndex].ToString())
			{
				string previousBroker = currentBroker;
				currentSymbol = grid[k, symbolIndex].ToString();
				grid.Rows.Insert(groupRow + 1);
				cellRange = grid.GetCellRange(groupRow + 1, 0, groupRow + 1, grid.Cols.Count - 1);
				cellRange.Style = grid.Styles[StringTable.Get(587951694)];
				grid[groupRow + 1, 0] = string.Format(StringTable.Get(587951764), previousBroker);
				grid[groupRow + 1, 1] = Math.Round(groupLongAmount, 2);
				grid[groupRow + 1, 2] = groupLongQty;
				// Broker-level averages guard on zero quantity, while symbol-level averages guard
				// on zero amount.
				grid[groupRow + 1, 3] = ((groupLongQty != 0) ? Math.Round(groupLongAmount / groupLongQty, 2) : 0.0);
				grid[groupRow + 1, 4] = groupShortQty;
				grid[groupRow + 1, 5] = ((groupShortQty != 0) ? Math.Round(groupShortAmount / groupShortQty, 2) : 0.0);
				grid[groupRow + 1, 6] = Math.Round(groupShortAmount, 2);
				grid[groupRow + 1, StringTable.Get(587950438)] = previousBroker;
				groupLongQty = 0;
				groupShortQty = 0;
				groupLongAmount = 0.0;
				groupShortAmount = 0.0;
				k++;
				currentBroker = grid[k, brokerIndex].ToString();
				groupRow = k;
			}
			else
			{
				groupRow = k;
			}
			int rowLongQty = Convert.ToInt32(grid[k, 2]);
			int rowShortQty = Convert.ToInt32(grid[k, 4]);
			groupLongQty += rowLongQty;
			groupShortQty += rowShortQty;
			groupLongAmount += Convert.ToDouble(grid[k, 3]) * rowLongQty;
			groupShortAmount += Convert.ToDouble(grid[k, 5]) * rowShortQty;
		}
		grid[grid.Rows.Count - 1, StringTable.Get(587953808)] = StringTable.Get(587945695);
		grid[grid.Rows.Count - 1, 1] = NumberFormatter.FormatNumber((totalLongQty == 0) ? StringTable.Get(587954968) : (totalLongAmount / totalLongQty + string.Empty));
		grid[grid.Rows.Count - 1, 2] = string.Format(StringTable.Get(587979247), totalLongQty);
		grid[grid.Rows.Count - 1, 4] = string.Format(StringTable.Get(587979247), totalShortQty);
		grid[grid.Rows.Count - 1, 3] = string.Format(StringTable.Get(587979247), totalLongAmount);
		grid[grid.Rows.Count - 1, 5] = string.Format(StringTable.Get(587979247), totalShortAmount);
		grid[grid.Rows.Count - 1, 6] = NumberFormatter.FormatNumber((totalShortQty == 0) ? StringTable.Get(587954968) : (totalShortAmount / totalShortQty + string.Empty));
		grid[grid.Rows.Count - 1, StringTable.Get(587950438)] = StringTable.Get(587945706);
		cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
		cellRange.Style = grid.Styles[StringTable.Get(587951737)];
	}

	/// <summary>
	/// Runs under syncLock after a sort: it removes previous summary rows and then regroups
	/// according to the sorted column. Any exception is swallowed, which can leave the grid partly
	/// grouped.
	/// </summary>
	private void grid_AfterSort(object sender, SortColEventArgs e)
	{
		object syncRoot = syncLock;
		Monitor.Enter(syncRoot);
		try
		{
			RemoveSummaryRows();
			// The three checks are independent, so a column that matched more than one of them
			// would be regrouped more than once.
			if (e.Col == 0)
			{
				GroupByFirstColumn();
			}
			if (e.Col == grid.Cols[StringTable.Get(587950438)].Index)
			{
				GroupByClient();
			}
			if (e.Col == grid.Cols[StringTable.Get(587954091)].Index)
			{
				GroupByBroker();
			}
		}
		catch
		{
		}
		finally
		{
			Monitor.Exit(syncRoot);
		}
	}

	/// <summary>
	/// Key filter for the filter text boxes. Enter sends a query. Letters, digits, backspace, '-',
	/// '\\' and '/' pass; every other key, including the Enter just handled, is marked handled and
	/// so never reaches the box.
	/// </summary>
	private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			RequestQuery(sender, null);
		}
		if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b' || e.KeyChar == '-' || e.KeyChar == '\\' || e.KeyChar == '/')
		{
			e.Handled = false;
		}
		else
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Selects all the text on focus, so typing replaces the previous filter value.
	/// </summary>
	private void TextBox_Enter(object sender, EventArgs e)
	{
		((TextBox)sender).SelectAll();
	}

	/// <summary>
	/// Each time the form is shown, the symbol, branch and firm filters are cleared. A read-only
	/// client box keeps its value and focus goes to the symbol box; otherwise the client box is
	/// cleared and focused. The broker box is left as it was.
	/// </summary>
	private void TradelogForm_VisibleChanged(object sender, EventArgs e)
	{
		if (base.Visible)
		{
			textBoxSymbol.Text = (textBoxBranch.Text = (textBoxFirm.Text = string.Empty));
			if (textBoxClient.ReadOnly)
			{
				textBoxSymbol.Focus();
				return;
			}
			textBoxClient.Text = string.Empty;
			textBoxClient.Focus();
		}
	}

	private void buttonPreview_Click(object sender, EventArgs e)
	{
		// Restarts the print cursor so the preview begins at the first data row.
		printRowIndex = 0;
		printPreviewDialog.ShowDialog();
	}

	/// <summary>
	/// Draws one page. Every call redraws the title and column headings, then prints rows from
	/// printRowIndex until top reaches the bottom margin; it then advances the cursor and asks for
	/// another page. Rows containing the summary marker are printed as a two-line bold block
	/// instead of a normal row. Once all rows are done, the cursor resets to 0 so a later print
	/// starts over.
	/// </summary>
	private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
	{
		int left = 50;
		int top = e.MarginBounds.Top;
		Brush brush = new SolidBrush(Color.Black);
		Font font = new Font(base.Font.FontFamily, 10f, FontStyle.Bold);
		SizeF size = default(SizeF);
		size = e.Graphics.MeasureString(SharedState.Phone, font);
		// Centres the title width within the margins and then draws it 100 units further right.
		int titleLeft = (e.MarginBounds.Width - (int)size.Width) / 2;
		e.Graphics.DrawString(SharedState.Phone, font, brush, titleLeft + 100, top);
		top += 15;
		e.Graphics.DrawString(StringTable.Get(587945628), font, brush, left, top);
		top += 15;
		e.Graphics.DrawString(StringTable.Get(587945661) + DateTime.Now, font, brush, left, top);
		top += 15;
		e.Graphics.DrawString(StringTable.Get(587945640), font, brush, left, top);
		top += 15;
		e.Graphics.DrawString(StringTable.Get(587953808), font, brush, left, top);
		e.Graphics.DrawString(StringTable.Get(587953489), font, brush, left + 90, top);
		e.Graphics.DrawString(StringTable.Get(587952086), font, brush, left + 150, top);
		e.Graphics.DrawString(StringTable.Get(587950162), font, brush, left + 220, top);
		e.Graphics.DrawString(StringTable.Get(587945330), font, brush, left + 300, top);
		e.Graphics.DrawString(StringTable.Get(587954159), font, brush, left + 410, top);
		e.Graphics.DrawString(StringTable.Get(587953802), font, brush, left + 470, top);
		e.Graphics.DrawString(StringTable.Get(587949937), font, brush, left + 545, top);
		e.Graphics.DrawString(StringTable.Get(587953723), font, brush, left + 610, top);
		e.Graphics.DrawString(StringTable.Get(587954091), font, brush, left + 680, top);
		top += 6;
		e.Graphics.DrawString(StringTable.Get(587945640), font, brush, left, top);
		top += 15;
		// The loop covers grid rows 1 through Rows.Count - 1, because the data row read is always
		// printRowIndex + 1.
		while (printRowIndex < grid.Rows.Count - 1)
		{
			string symbol = grid[printRowIndex + 1, StringTable.Get(587952303)].ToString();
			if (!symbol.Contains(StringTable.Get(587952263)))
			{
				font = new Font(base.Font.FontFamily, 10f);
				string exchange = grid[printRowIndex + 1, StringTable.Get(587953489)].ToString();
				string orderNo = grid[printRowIndex + 1, StringTable.Get(587945330)].ToString();
				string branch = grid[printRowIndex + 1, StringTable.Get(587950367)].ToString();
				string quantity = grid[printRowIndex + 1, StringTable.Get(587951974)].ToString();
				string side = grid[printRowIndex + 1, StringTable.Get(587945312)].ToString();
				string timeText = grid[printRowIndex + 1, StringTable.Get(587945323)].ToString();
				string price = NumberFormatter.FormatPrice(grid[printRowIndex + 1, StringTable.Get(587951979)].ToString());
				string client = grid[printRowIndex + 1, StringTable.Get(587950438)].ToString();
				string broker = grid[printRowIndex + 1, StringTable.Get(587954091)].ToString();
				// Rows on the two short-side values take their quantity and price from the short
				// columns instead.
				if (side == StringTable.Get(587954954) || side == StringTable.Get(587955141))
				{
					quantity = grid[printRowIndex + 1, StringTable.Get(587951937)].ToString();
					price = NumberFormatter.FormatPrice(grid[printRowIndex + 1, StringTable.Get(587951991)].ToString());
				}
				e.Graphics.DrawString(symbol, font, brush, left, top);
				e.Graphics.DrawString(exchange, font, brush, left + 100, top);
				e.Graphics.DrawString(timeText, font, brush, left + 150, top);
				e.Graphics.DrawString(branch, font, brush, left + 220, top);
				e.Graphics.DrawString(orderNo, font, brush, left + 290, top);
				e.Graphics.DrawString(side, font, brush, left + 420, top);
				size = e.Graphics.MeasureString(quantity, font);
				int width = (int)size.Width;
				e.Graphics.DrawString(quantity, font, brush, left + 530 - width, top);
				size = e.Graphics.MeasureString(price, font);
				width = (int)size.Width;
				e.Graphics.DrawString(price, font, brush, left + 600 - width, top);
				e.Graphics.DrawString(client, font, brush, left + 615, top);
				e.Graphics.DrawString(broker, font, brush, left + 685, top);
				top += 15;
				// The cursor moves past the row just drawn before the page ends, so the next page
				// starts with the row after it.
				if (top >= e.MarginBounds.Bottom)
				{
					printRowIndex++;
					e.HasMorePages = true;
					return;
				}
			}
			else
			{
				top += 3;
				if (symbol.Contains(StringTable.Get(587952263)))
				{
					font = new Font(base.Font.FontFamily, 10f, FontStyle.Bold);
					string longText = string.Format(StringTable.Get(587945246), grid[printRowIndex + 1, 2], grid[printRowIndex + 1, 3]);
					string shortText = string.Format(StringTable.Get(587945246), grid[printRowIndex + 1, 4], grid[printRowIndex + 1, 5]);
					string column6 = grid[printRowIndex + 1, 6].ToString();
					// Empty cells in columns 8 and 12 print a fixed string instead of throwing;
					// columns 6 and 10 are converted to text directly.
					string column8 = ((grid[printRowIndex + 1, 8] == null) ? StringTable.Get(587952072) : grid[printRowIndex + 1, 8].ToString());
					string column10 = grid[printRowIndex + 1, 10].ToString();
					string column12 = ((grid[printRowIndex + 1, 12] == null) ? StringTable.Get(587952072) : grid[printRowIndex + 1, 12].ToString());
					e.Graphics.DrawString(symbol, font, brush, left, top);
					e.Graphics.DrawString(longText, font, brush, left + 200, top);
					e.Graphics.DrawString(shortText, font, brush, left + 200 + 200, top);
					e.Graphics.DrawString(column12, font, brush, left + 200 + 200 + 200, top);
					top += 20;
					e.Graphics.DrawString(column6, font, brush, left + 200, top);
					e.Graphics.DrawString(column8, font, brush, left + 400, top);
					e.Graphics.DrawString(column10, font, brush, left + 600, top);
					top += 5;
					// Rows whose label also contains a second marker get 10 extra units of spacing
					// instead of 3.
					top = ((symbol.Contains(StringTable.Get(587945224))) ? (top + 10) : (top + 3));
					top += 15;
					if (top >= e.MarginBounds.Bottom)
					{
						printRowIndex++;
						e.HasMorePages = true;
						return;
					}
				}
			}
			printRowIndex++;
		}
		printRowIndex = 0;
		e.HasMorePages = false;
	}

	/// <summary>
	/// Exports the visible data rows to a file chosen by the user. It writes a dated header line,
	/// then one formatted line per non-summary row with the quantity and price taken from whichever
	/// side is populated, and finally shows a confirmation.
	/// </summary>
	private void buttonExportCsv_Click(object sender, EventArgs e)
	{
		string dateText = DateTime.Now.ToString(StringTable.Get(587979167)) + StringTable.Get(587979136) + DateTime.Now.ToString(StringTable.Get(587979144)) + StringTable.Get(587979136) + DateTime.Now.ToString(StringTable.Get(587979185));
		string header = StringTable.Get(587979172) + dateText + StringTable.Get(587951362) + dateText + StringTable.Get(587951572) + DateTime.Now.ToString(StringTable.Get(587951581)) + StringTable.Get(587952072);
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		saveFileDialog.Filter = StringTable.Get(587978847);
		saveFileDialog.RestoreDirectory = true;
		saveFileDialog.DefaultExt = StringTable.Get(587951513);
		saveFileDialog.FileName = StringTable.Get(587978825) + DateTime.Now.ToString(StringTable.Get(587952489)) + StringTable.Get(587978873);
		if (DialogResult.OK == saveFileDialog.ShowDialog())
		{
			TextWriter textWriter = File.CreateText(saveFileDialog.FileName);
			textWriter.WriteLine(header);
			// Goes through grid rows 1 to Rows.Count - 1 and skips any row whose symbol contains
			// the summary marker.
			for (int i = 0; i < grid.Rows.Count - 1; i++)
			{
				string symbol = grid[i + 1, StringTable.Get(587952303)].ToString();
				if (symbol.Contains(StringTable.Get(587952263)))
				{
					continue;
				}
				string exchange = grid[i + 1, StringTable.Get(587953489)].ToString();
				string orderNo = grid[i + 1, StringTable.Get(587945330)].ToString();
				string quantity = grid[i + 1, StringTable.Get(587951974)].ToString();
				string side = grid[i + 1, StringTable.Get(587945312)].ToString();
				string timeText = grid[i + 1, StringTable.Get(587945323)].ToString();
				string price = NumberFormatter.FormatPrice(grid[i + 1, StringTable.Get(587951979)].ToString());
				string client = grid[i + 1, StringTable.Get(587950438)].ToString();
				string broker = grid[i + 1, StringTable.Get(587954091)].ToString();
				string exchangeOrderId = grid[i + 1, StringTable.Get(587949900)].ToString();
				if (side == StringTable.Get(587954954) || side == StringTable.Get(587955141))
				{
					quantity = grid[i + 1, StringTable.Get(587951937)].ToString();
					price = NumberFormatter.FormatPrice(grid[i + 1, StringTable.Get(587951991)].ToString());
				}
				// One exchange value is written out under a different name.
				if (exchange == StringTable.Get(587954373))
				{
					exchange = StringTable.Get(587978859);
				}
				// Maps the four side values to output strings; the first three are the captions of
				// checkBoxBuy, checkBoxCBuy and checkBoxSell.
				if (side == StringTable.Get(587954944))
				{
					side = StringTable.Get(587951032);
				}
				else if (side == StringTable.Get(587955005))
				{
					side = StringTable.Get(587950511);
				}
				else if (side == StringTable.Get(587954954))
				{
					side = StringTable.Get(587950976);
				}
				else if (side == StringTable.Get(587955141))
				{
					side = StringTable.Get(587931877);
				}
				// The amount is quantity × price, converted to text with default double
				// formatting; for example, "100" and "12.5" give "1250". Non-numeric text throws
				// here.
				string amount = Convert.ToDouble(quantity) * Convert.ToDouble(price) + string.Empty;
				string line = string.Empty;
				// The template takes SharedState.AuthToken first and the quantity three times.
				line = string.Format(StringTable.Get(587978781), SharedState.AuthToken, exchange, symbol, client, timeText, orderNo, side, quantity, quantity, quantity, price, exchangeOrderId, amount, broker);
				// The template quotes with single quotes, which become double quotes here. Any
				// single quote inside a field value is converted as well.
				textWriter.WriteLine(line.Replace('\'', '"'));
			}
			textWriter.Flush();
			textWriter.Close();
			MessageBox.Show(StringTable.Get(587978986), StringTable.Get(587935950));
		}
	}

	/// <summary>
	/// Does nothing during preview. For a real print started from the preview window, it shows a
	/// PrintDialog, copies the chosen printer name and range into printDocument, and cancels the
	/// print if the dialog is dismissed.
	/// </summary>
	private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
	{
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

	/// <summary>
	/// Clears isLoaded under syncLock, so a running fill finishes first and no later AppendRecord,
	/// LoadFromText or Reload call touches the grid.
	/// </summary>
	private void TradelogForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		object syncRoot = syncLock;
		Monitor.Enter(syncRoot);
		try
		{
			isLoaded = false;
		}
		finally
		{
			Monitor.Exit(syncRoot);
		}
	}

	/// <summary>
	/// Replaces the client text with the code SharedState.TryParseCode resolves; otherwise the text
	/// is kept, and validation is never cancelled.
	/// </summary>
	private void textBoxClient_Validating(object sender, CancelEventArgs e)
	{
		if (SharedState.TryParseCode(textBoxClient.Text, out var resolved))
		{
			textBoxClient.Text = resolved;
		}
	}

	private void labelMatchMode_Click(object sender, EventArgs e)
	{
		Label label = (Label)sender;
		// Opens the match-mode menu at the label's position, measured in panelTop coordinates.
		contextMenuMatch.Show(panelTop, label.Location);
	}

	/// <summary>
	/// Keeps the three match items mutually exclusive and copies the first character of the chosen
	/// item into labelMatchMode. The filters compare only that character, so each item's text must
	/// begin with its mode value.
	/// </summary>
	private void menuItemMatch_Click(object sender, EventArgs e)
	{
		menuItemMatchExact.Checked = false;
		menuItemMatchStart.Checked = false;
		menuItemMatchEnd.Checked = false;
		ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
		toolStripMenuItem.Checked = true;
		labelMatchMode.Text = toolStripMenuItem.Text.Substring(0, 1);
	}

	private void panelTop_Paint(object sender, PaintEventArgs e)
	{
		// Painting of the header panel is delegated to MainForm.PaintHeader.
		MainForm.PaintHeader(sender, e);
	}

	/// <summary>
	/// Saves the grid's ColumnInfo as a single line to a file named from the string table; it runs
	/// after every column resize.
	/// </summary>
	private void SaveColumnLayout()
	{
		string columnInfo = grid.ColumnInfo;
		FileInfo fileInfo = new FileInfo(StringTable.Get(587978888));
		StreamWriter streamWriter = fileInfo.CreateText();
		streamWriter.WriteLine(columnInfo);
		streamWriter.Close();
	}

	/// <summary>
	/// If the layout file exists, reads its first line back into ColumnInfo between BeginInit and
	/// EndInit, then refreshes the grid.
	/// </summary>
	private void LoadColumnLayout()
	{
		if (File.Exists(StringTable.Get(587978888)))
		{
			FileInfo fileInfo = new FileInfo(StringTable.Get(587978888));
			StreamReader streamReader = fileInfo.OpenText();
			string columnInfo = streamReader.ReadLine();
			streamReader.Close();
			grid.BeginInit();
			grid.ColumnInfo = columnInfo;
			grid.EndInit();
			grid.Refresh();
		}
	}

	private void grid_AfterResizeColumn(object sender, RowColEventArgs e)
	{
		SaveColumnLayout();
	}

	private void buttonExpand_Click(object sender, EventArgs e)
	{
		// Every click also resets both time pickers to fixed texts, whether the panel opens or
		// closes.
		timeStart.Text = StringTable.Get(587934126);
		timeEnd.Text = StringTable.Get(587978920);
		// Only a height of exactly 40 counts as collapsed; any other height is collapsed to 40.
		// The grid is docked Fill, so it takes up whatever height the panel frees.
		if (panelTop.Height == 40)
		{
			panelTop.Height = 80;
			buttonExpand.Text = StringTable.Get(587938094);
		}
		else
		{
			panelTop.Height = 40;
			buttonExpand.Text = StringTable.Get(587938263);
		}
	}

	/// <summary>
	/// Key filter for time entry: Enter sends a query, and only digits, backspace and ':' reach the
	/// control.
	/// </summary>
	private void TimeBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			RequestQuery(sender, null);
		}
		if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b' || e.KeyChar == ':')
		{
			e.Handled = false;
		}
		else
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Works only in SharedState.IsDebugMode. A left double-click on the order-number or
	/// exchange-order-id cell of a data row opens the order list, filtered by that column name and
	/// cell value, unless the row's exchange equals one excluded value. Summary rows and any
	/// exception are ignored.
	/// </summary>
	private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		if (SharedState.IsDebugMode)
		{
			HitTestInfo hitTestInfo = grid.HitTest(e.X, e.Y);
			int row = hitTestInfo.Row;
			int col = hitTestInfo.Column;
			// Row 0 is the header; negative rows come from clicks outside the cells.
			if (row <= 0 || e.Button != MouseButtons.Left)
			{
				return;
			}
			try
			{
				string name = grid.Cols[col].Name;
				if (grid[row, StringTable.Get(587953808)].ToString().Contains(StringTable.Get(587952263)))
				{
					return;
				}
				if ((name == StringTable.Get(587949900) || name == StringTable.Get(587945330)) && grid[row, StringTable.Get(587953489)].ToString() != StringTable.Get(587978591))
				{
					string orderId = grid[row, name].ToString();
					owner.ShowOrderList(true);
					owner.OrderList.SetFilter(name, orderId);
				}
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// A right-click on the order-number or exchange-order-id cell of a data row opens the order
	/// list with ShowOrderList(false) and the same column filter. It does so only when the cell in
	/// the column read into sideText equals the sell-side value and the exchange equals one combo
	/// value. Exceptions are shown in a message box.
	/// </summary>
	private void grid_MouseClick(object sender, MouseEventArgs e)
	{
		HitTestInfo hitTestInfo = grid.HitTest(e.X, e.Y);
		int row = hitTestInfo.Row;
		int col = hitTestInfo.Column;
		if (row <= 0 || e.Button != MouseButtons.Right)
		{
			return;
		}
		try
		{
			string name = grid.Cols[col].Name;
			if (!grid[row, StringTable.Get(587953808)].ToString().Contains(StringTable.Get(587952263)))
			{
				string sideText = grid[row, StringTable.Get(587954159)].ToString();
				string exchange = grid[row, StringTable.Get(587953489)].ToString();
				if ((name == StringTable.Get(587949900) || name == StringTable.Get(587945330)) && sideText == StringTable.Get(587954954) && exchange == StringTable.Get(587955102))
				{
					string orderId = grid[row, name].ToString();
					owner.ShowOrderList(false);
					owner.OrderList.SetFilter(name, orderId);
				}
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}
	}

	/// <summary>
	/// Disposes the designer component container along with the form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and lays out the controls and wires their handlers. buttonShow runs RequestQuery and
	/// is the AcceptButton. The symbol label starts on the exact-mode value with the exact menu
	/// item checked. The grid's column layout and base styles are loaded from resources before
	/// ApplyFontSize adds the named styles.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TradelogForm));
		panelTop = new System.Windows.Forms.Panel();
		panelTotal = new System.Windows.Forms.Panel();
		buttonPreview = new System.Windows.Forms.Button();
		labelTotal = new System.Windows.Forms.Label();
		timeEnd = new System.Windows.Forms.DateTimePicker();
		timeStart = new System.Windows.Forms.DateTimePicker();
		labelTimeEnd = new System.Windows.Forms.Label();
		labelTime = new System.Windows.Forms.Label();
		labelBegin = new System.Windows.Forms.Label();
		buttonExpand = new System.Windows.Forms.Button();
		labelMatchMode = new System.Windows.Forms.Label();
		checkBoxShort = new System.Windows.Forms.CheckBox();
		checkBoxSell = new System.Windows.Forms.CheckBox();
		checkBoxCBuy = new System.Windows.Forms.CheckBox();
		checkBoxBuy = new System.Windows.Forms.CheckBox();
		labelBroker = new System.Windows.Forms.Label();
		textBoxBroker = new System.Windows.Forms.TextBox();
		labelBranch = new System.Windows.Forms.Label();
		labelFirm = new System.Windows.Forms.Label();
		labelClient = new System.Windows.Forms.Label();
		labelSymbol = new System.Windows.Forms.Label();
		labelExchange = new System.Windows.Forms.Label();
		comboBoxExchange = new System.Windows.Forms.ComboBox();
		textBoxBranch = new System.Windows.Forms.TextBox();
		textBoxFirm = new System.Windows.Forms.TextBox();
		textBoxClient = new System.Windows.Forms.TextBox();
		textBoxSymbol = new System.Windows.Forms.TextBox();
		buttonExportCsv = new System.Windows.Forms.Button();
		buttonShow = new System.Windows.Forms.Button();
		printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
		printDocument = new System.Drawing.Printing.PrintDocument();
		grid = new C1.Win.C1FlexGrid.C1FlexGrid();
		contextMenuMatch = new System.Windows.Forms.ContextMenuStrip(components);
		menuItemMatchExact = new System.Windows.Forms.ToolStripMenuItem();
		menuItemMatchStart = new System.Windows.Forms.ToolStripMenuItem();
		menuItemMatchEnd = new System.Windows.Forms.ToolStripMenuItem();
		panelTop.SuspendLayout();
		panelTotal.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)grid).BeginInit();
		contextMenuMatch.SuspendLayout();
		SuspendLayout();
		panelTop.BackColor = System.Drawing.SystemColors.Control;
		panelTop.Controls.Add(panelTotal);
		panelTop.Controls.Add(timeEnd);
		panelTop.Controls.Add(timeStart);
		panelTop.Controls.Add(labelTimeEnd);
		panelTop.Controls.Add(labelTime);
		panelTop.Controls.Add(labelBegin);
		panelTop.Controls.Add(buttonExpand);
		panelTop.Controls.Add(labelMatchMode);
		panelTop.Controls.Add(checkBoxShort);
		panelTop.Controls.Add(checkBoxSell);
		panelTop.Controls.Add(checkBoxCBuy);
		panelTop.Controls.Add(checkBoxBuy);
		panelTop.Controls.Add(labelBroker);
		panelTop.Controls.Add(textBoxBroker);
		panelTop.Controls.Add(labelBranch);
		panelTop.Controls.Add(labelFirm);
		panelTop.Controls.Add(labelClient);
		panelTop.Controls.Add(labelSymbol);
		panelTop.Controls.Add(labelExchange);
		panelTop.Controls.Add(comboBoxExchange);
		panelTop.Controls.Add(textBoxBranch);
		panelTop.Controls.Add(textBoxFirm);
		panelTop.Controls.Add(textBoxClient);
		panelTop.Controls.Add(textBoxSymbol);
		panelTop.Controls.Add(buttonExportCsv);
		panelTop.Controls.Add(buttonShow);
		panelTop.Dock = System.Windows.Forms.DockStyle.Top;
		panelTop.Location = new System.Drawing.Point(0, 0);
		panelTop.Name = StringTable.Get(587951055);
		panelTop.Size = new System.Drawing.Size(895, 40);
		panelTop.TabIndex = 0;
		panelTop.Paint += new System.Windows.Forms.PaintEventHandler(panelTop_Paint);
		panelTotal.Controls.Add(buttonPreview);
		panelTotal.Controls.Add(labelTotal);
		panelTotal.Dock = System.Windows.Forms.DockStyle.Right;
		panelTotal.Location = new System.Drawing.Point(816, 0);
		panelTotal.Name = StringTable.Get(587954383);
		panelTotal.Size = new System.Drawing.Size(79, 40);
		panelTotal.TabIndex = 216;
		buttonPreview.BackColor = System.Drawing.Color.Transparent;
		buttonPreview.Dock = System.Windows.Forms.DockStyle.Bottom;
		buttonPreview.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		buttonPreview.Location = new System.Drawing.Point(0, 17);
		buttonPreview.Name = StringTable.Get(587951010);
		buttonPreview.Size = new System.Drawing.Size(79, 23);
		buttonPreview.TabIndex = 20;
		buttonPreview.Text = StringTable.Get(587950673);
		buttonPreview.UseVisualStyleBackColor = false;
		buttonPreview.Click += new System.EventHandler(buttonPreview_Click);
		labelTotal.AutoSize = true;
		labelTotal.BackColor = System.Drawing.Color.Transparent;
		labelTotal.Dock = System.Windows.Forms.DockStyle.Top;
		labelTotal.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelTotal.Location = new System.Drawing.Point(0, 0);
		labelTotal.Name = StringTable.Get(587950598);
		labelTotal.Size = new System.Drawing.Size(40, 13);
		labelTotal.TabIndex = 21;
		labelTotal.Text = StringTable.Get(587950645);
		timeEnd.CustomFormat = StringTable.Get(587952089);
		timeEnd.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold);
		timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		timeEnd.Location = new System.Drawing.Point(137, 57);
		timeEnd.Name = StringTable.Get(587978561);
		timeEnd.ShowUpDown = true;
		timeEnd.Size = new System.Drawing.Size(73, 20);
		timeEnd.TabIndex = 215;
		timeEnd.Value = new System.DateTime(2020, 9, 15, 23, 59, 59, 0);
		timeStart.CustomFormat = StringTable.Get(587952089);
		timeStart.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold);
		timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		timeStart.Location = new System.Drawing.Point(60, 57);
		timeStart.Name = StringTable.Get(587978609);
		timeStart.ShowUpDown = true;
		timeStart.Size = new System.Drawing.Size(73, 20);
		timeStart.TabIndex = 214;
		timeStart.Value = new System.DateTime(2020, 9, 15, 0, 0, 0, 0);
		labelTimeEnd.AutoSize = true;
		labelTimeEnd.BackColor = System.Drawing.Color.Transparent;
		labelTimeEnd.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelTimeEnd.Location = new System.Drawing.Point(154, 42);
		labelTimeEnd.Name = StringTable.Get(587954345);
		labelTimeEnd.Size = new System.Drawing.Size(22, 13);
		labelTimeEnd.TabIndex = 213;
		labelTimeEnd.Text = StringTable.Get(587980252);
		labelTime.AutoSize = true;
		labelTime.BackColor = System.Drawing.Color.Transparent;
		labelTime.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelTime.Location = new System.Drawing.Point(83, 42);
		labelTime.Name = StringTable.Get(587953984);
		labelTime.Size = new System.Drawing.Size(34, 13);
		labelTime.TabIndex = 212;
		labelTime.Text = StringTable.Get(587980073);
		labelBegin.AutoSize = true;
		labelBegin.BackColor = System.Drawing.Color.Transparent;
		labelBegin.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelBegin.Location = new System.Drawing.Point(21, 60);
		labelBegin.Name = StringTable.Get(587953934);
		labelBegin.Size = new System.Drawing.Size(34, 13);
		labelBegin.TabIndex = 209;
		labelBegin.Text = StringTable.Get(587952086);
		buttonExpand.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
		buttonExpand.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
		buttonExpand.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
		buttonExpand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		buttonExpand.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		buttonExpand.ForeColor = System.Drawing.Color.Blue;
		buttonExpand.Location = new System.Drawing.Point(365, 14);
		buttonExpand.Name = StringTable.Get(587978595);
		buttonExpand.Size = new System.Drawing.Size(22, 22);
		buttonExpand.TabIndex = 208;
		buttonExpand.Text = StringTable.Get(587938263);
		buttonExpand.UseVisualStyleBackColor = true;
		buttonExpand.Click += new System.EventHandler(buttonExpand_Click);
		labelMatchMode.AutoSize = true;
		labelMatchMode.BackColor = System.Drawing.Color.Transparent;
		labelMatchMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		labelMatchMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		labelMatchMode.Location = new System.Drawing.Point(183, 2);
		labelMatchMode.Name = StringTable.Get(587945434);
		labelMatchMode.Size = new System.Drawing.Size(15, 15);
		labelMatchMode.TabIndex = 23;
		labelMatchMode.Text = StringTable.Get(587945982);
		labelMatchMode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		labelMatchMode.Click += new System.EventHandler(labelMatchMode_Click);
		checkBoxShort.AutoSize = true;
		checkBoxShort.BackColor = System.Drawing.Color.Transparent;
		checkBoxShort.Checked = true;
		checkBoxShort.CheckState = System.Windows.Forms.CheckState.Checked;
		checkBoxShort.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		checkBoxShort.ForeColor = System.Drawing.Color.OrangeRed;
		checkBoxShort.Location = new System.Drawing.Point(464, 20);
		checkBoxShort.Name = StringTable.Get(587950470);
		checkBoxShort.Size = new System.Drawing.Size(56, 17);
		checkBoxShort.TabIndex = 207;
		checkBoxShort.Text = StringTable.Get(587950517);
		checkBoxShort.UseVisualStyleBackColor = false;
		checkBoxSell.AutoSize = true;
		checkBoxSell.BackColor = System.Drawing.Color.Transparent;
		checkBoxSell.Checked = true;
		checkBoxSell.CheckState = System.Windows.Forms.CheckState.Checked;
		checkBoxSell.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		checkBoxSell.ForeColor = System.Drawing.Color.OrangeRed;
		checkBoxSell.Location = new System.Drawing.Point(464, 2);
		checkBoxSell.Name = StringTable.Get(587950994);
		checkBoxSell.Size = new System.Drawing.Size(47, 17);
		checkBoxSell.TabIndex = 206;
		checkBoxSell.Text = StringTable.Get(587950976);
		checkBoxSell.UseVisualStyleBackColor = false;
		checkBoxCBuy.AutoSize = true;
		checkBoxCBuy.BackColor = System.Drawing.Color.Transparent;
		checkBoxCBuy.Checked = true;
		checkBoxCBuy.CheckState = System.Windows.Forms.CheckState.Checked;
		checkBoxCBuy.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		checkBoxCBuy.ForeColor = System.Drawing.Color.Blue;
		checkBoxCBuy.Location = new System.Drawing.Point(408, 21);
		checkBoxCBuy.Name = StringTable.Get(587950521);
		checkBoxCBuy.Size = new System.Drawing.Size(54, 17);
		checkBoxCBuy.TabIndex = 205;
		checkBoxCBuy.Text = StringTable.Get(587950511);
		checkBoxCBuy.UseVisualStyleBackColor = false;
		checkBoxBuy.AutoSize = true;
		checkBoxBuy.BackColor = System.Drawing.Color.Transparent;
		checkBoxBuy.Checked = true;
		checkBoxBuy.CheckState = System.Windows.Forms.CheckState.Checked;
		checkBoxBuy.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		checkBoxBuy.ForeColor = System.Drawing.Color.Blue;
		checkBoxBuy.Location = new System.Drawing.Point(408, 3);
		checkBoxBuy.Name = StringTable.Get(587950987);
		checkBoxBuy.Size = new System.Drawing.Size(47, 17);
		checkBoxBuy.TabIndex = 204;
		checkBoxBuy.Text = StringTable.Get(587951032);
		checkBoxBuy.UseVisualStyleBackColor = false;
		labelBroker.AutoSize = true;
		labelBroker.BackColor = System.Drawing.Color.Transparent;
		labelBroker.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelBroker.Location = new System.Drawing.Point(309, 3);
		labelBroker.Name = StringTable.Get(587953718);
		labelBroker.Size = new System.Drawing.Size(50, 13);
		labelBroker.TabIndex = 203;
		labelBroker.Text = StringTable.Get(587954091);
		textBoxBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		textBoxBroker.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		textBoxBroker.Location = new System.Drawing.Point(308, 17);
		textBoxBroker.Name = StringTable.Get(587953765);
		textBoxBroker.Size = new System.Drawing.Size(53, 20);
		textBoxBroker.TabIndex = 16;
		textBoxBroker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox_KeyPress);
		labelBranch.AutoSize = true;
		labelBranch.BackColor = System.Drawing.Color.Transparent;
		labelBranch.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelBranch.Location = new System.Drawing.Point(261, 3);
		labelBranch.Name = StringTable.Get(587953705);
		labelBranch.Size = new System.Drawing.Size(43, 13);
		labelBranch.TabIndex = 199;
		labelBranch.Text = StringTable.Get(587950162);
		labelFirm.AutoSize = true;
		labelFirm.BackColor = System.Drawing.Color.Transparent;
		labelFirm.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelFirm.Location = new System.Drawing.Point(212, 3);
		labelFirm.Name = StringTable.Get(587953891);
		labelFirm.Size = new System.Drawing.Size(44, 13);
		labelFirm.TabIndex = 199;
		labelFirm.Text = StringTable.Get(587950649);
		labelClient.AutoSize = true;
		labelClient.BackColor = System.Drawing.Color.Transparent;
		labelClient.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelClient.Location = new System.Drawing.Point(59, 3);
		labelClient.Name = StringTable.Get(587953797);
		labelClient.Size = new System.Drawing.Size(54, 13);
		labelClient.TabIndex = 199;
		labelClient.Text = StringTable.Get(587953723);
		labelSymbol.AutoSize = true;
		labelSymbol.BackColor = System.Drawing.Color.Transparent;
		labelSymbol.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelSymbol.Location = new System.Drawing.Point(130, 3);
		labelSymbol.Name = StringTable.Get(587953855);
		labelSymbol.Size = new System.Drawing.Size(47, 13);
		labelSymbol.TabIndex = 199;
		labelSymbol.Text = StringTable.Get(587953808);
		labelExchange.AutoSize = true;
		labelExchange.BackColor = System.Drawing.Color.Transparent;
		labelExchange.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		labelExchange.Location = new System.Drawing.Point(6, 3);
		labelExchange.Name = StringTable.Get(587955953);
		labelExchange.Size = new System.Drawing.Size(46, 13);
		labelExchange.TabIndex = 199;
		labelExchange.Text = StringTable.Get(587953489);
		comboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		comboBoxExchange.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		comboBoxExchange.FormattingEnabled = true;
		comboBoxExchange.Items.AddRange(new object[10] { StringTable.Get(587950638), StringTable.Get(587954373), StringTable.Get(587955102), StringTable.Get(587954217), StringTable.Get(587952430), StringTable.Get(587978591), StringTable.Get(587953429), StringTable.Get(587950800), StringTable.Get(587954387), StringTable.Get(587985465) });
		comboBoxExchange.Location = new System.Drawing.Point(6, 17);
		comboBoxExchange.Name = StringTable.Get(587950810);
		comboBoxExchange.Size = new System.Drawing.Size(49, 21);
		comboBoxExchange.TabIndex = 11;
		textBoxBranch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		textBoxBranch.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		textBoxBranch.Location = new System.Drawing.Point(259, 17);
		textBoxBranch.Name = StringTable.Get(587950151);
		textBoxBranch.Size = new System.Drawing.Size(46, 20);
		textBoxBranch.TabIndex = 15;
		textBoxBranch.Enter += new System.EventHandler(TextBox_Enter);
		textBoxBranch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox_KeyPress);
		textBoxFirm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		textBoxFirm.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		textBoxFirm.Location = new System.Drawing.Point(211, 17);
		textBoxFirm.Name = StringTable.Get(587950799);
		textBoxFirm.Size = new System.Drawing.Size(46, 20);
		textBoxFirm.TabIndex = 14;
		textBoxFirm.Enter += new System.EventHandler(TextBox_Enter);
		textBoxFirm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox_KeyPress);
		textBoxClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		textBoxClient.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
		textBoxClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		textBoxClient.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		textBoxClient.Location = new System.Drawing.Point(56, 17);
		textBoxClient.Name = StringTable.Get(587950847);
		textBoxClient.Size = new System.Drawing.Size(61, 20);
		textBoxClient.TabIndex = 12;
		textBoxClient.Enter += new System.EventHandler(TextBox_Enter);
		textBoxClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox_KeyPress);
		textBoxClient.Validating += new System.ComponentModel.CancelEventHandler(textBoxClient_Validating);
		textBoxSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		textBoxSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
		textBoxSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		textBoxSymbol.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		textBoxSymbol.Location = new System.Drawing.Point(118, 17);
		textBoxSymbol.Name = StringTable.Get(587953907);
		textBoxSymbol.Size = new System.Drawing.Size(91, 20);
		textBoxSymbol.TabIndex = 13;
		textBoxSymbol.Enter += new System.EventHandler(TextBox_Enter);
		textBoxSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox_KeyPress);
		buttonExportCsv.BackColor = System.Drawing.Color.Transparent;
		buttonExportCsv.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		buttonExportCsv.Location = new System.Drawing.Point(596, 9);
		buttonExportCsv.Name = StringTable.Get(587978526);
		buttonExportCsv.Size = new System.Drawing.Size(54, 23);
		buttonExportCsv.TabIndex = 18;
		buttonExportCsv.Text = StringTable.Get(587942344);
		buttonExportCsv.UseVisualStyleBackColor = false;
		buttonExportCsv.Click += new System.EventHandler(buttonExportCsv_Click);
		buttonShow.BackColor = System.Drawing.Color.Transparent;
		buttonShow.Font = new System.Drawing.Font(StringTable.Get(587955765), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		buttonShow.Location = new System.Drawing.Point(532, 9);
		buttonShow.Name = StringTable.Get(587950954);
		buttonShow.Size = new System.Drawing.Size(63, 23);
		buttonShow.TabIndex = 17;
		buttonShow.Text = StringTable.Get(587950875);
		buttonShow.UseVisualStyleBackColor = false;
		buttonShow.Click += new System.EventHandler(RequestQuery);
		printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
		printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
		printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
		printPreviewDialog.Document = printDocument;
		printPreviewDialog.Enabled = true;
		printPreviewDialog.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.Get(587950929));
		printPreviewDialog.Name = StringTable.Get(587950960);
		printPreviewDialog.Visible = false;
		printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(printDocument_BeginPrint);
		printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument_PrintPage);
		grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
		grid.AllowEditing = false;
		grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
		grid.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
		grid.AutoSearchDelay = 2.0;
		grid.BackColor = System.Drawing.SystemColors.HighlightText;
		grid.ColumnInfo = componentResourceManager.GetString(StringTable.Get(587950911));
		grid.Dock = System.Windows.Forms.DockStyle.Fill;
		grid.ExtendLastCol = true;
		grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
		grid.Font = new System.Drawing.Font(StringTable.Get(587955523), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		grid.ForeColor = System.Drawing.SystemColors.WindowText;
		grid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
		grid.Location = new System.Drawing.Point(0, 40);
		grid.Name = StringTable.Get(587951060);
		grid.Rows.Count = 1;
		grid.Rows.MinSize = 25;
		grid.ScrollTips = true;
		grid.ShowCursor = true;
		grid.ShowSort = false;
		grid.Size = new System.Drawing.Size(895, 499);
		grid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(componentResourceManager.GetString(StringTable.Get(587951070)));
		grid.TabIndex = 22;
		grid.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(grid_AfterSort);
		grid.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(grid_AfterResizeColumn);
		grid.MouseClick += new System.Windows.Forms.MouseEventHandler(grid_MouseClick);
		grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(grid_MouseDoubleClick);
		contextMenuMatch.Items.AddRange(new System.Windows.Forms.ToolStripItem[3] { menuItemMatchExact, menuItemMatchStart, menuItemMatchEnd });
		contextMenuMatch.Name = StringTable.Get(587945461);
		contextMenuMatch.Size = new System.Drawing.Size(140, 70);
		contextMenuMatch.Text = StringTable.Get(587945448);
		menuItemMatchExact.Checked = true;
		menuItemMatchExact.CheckState = System.Windows.Forms.CheckState.Checked;
		menuItemMatchExact.Name = StringTable.Get(587945349);
		menuItemMatchExact.Size = new System.Drawing.Size(139, 22);
		menuItemMatchExact.Text = StringTable.Get(587945396);
		menuItemMatchExact.Click += new System.EventHandler(menuItemMatch_Click);
		menuItemMatchStart.Name = StringTable.Get(587945403);
		menuItemMatchStart.Size = new System.Drawing.Size(139, 22);
		menuItemMatchStart.Text = StringTable.Get(587945386);
		menuItemMatchStart.Click += new System.EventHandler(menuItemMatch_Click);
		menuItemMatchEnd.Name = StringTable.Get(587945031);
		menuItemMatchEnd.Size = new System.Drawing.Size(139, 22);
		menuItemMatchEnd.Text = StringTable.Get(587945076);
		menuItemMatchEnd.Click += new System.EventHandler(menuItemMatch_Click);
		base.AcceptButton = buttonShow;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(895, 539);
		base.Controls.Add(grid);
		base.Controls.Add(panelTop);
		base.Name = StringTable.Get(587953224);
		base.Text = StringTable.Get(587945628);
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(TradelogForm_FormClosing);
		base.Load += new System.EventHandler(TradelogForm_Load);
		base.VisibleChanged += new System.EventHandler(TradelogForm_VisibleChanged);
		panelTop.ResumeLayout(false);
		panelTop.PerformLayout();
		panelTotal.ResumeLayout(false);
		panelTotal.PerformLayout();
		((System.ComponentModel.ISupportInitialize)grid).EndInit();
		contextMenuMatch.ResumeLayout(false);
		ResumeLayout(false);
	}

	/// <summary>
	/// Re-filters CachedRecord.Trades under syncLock while the form is loaded and passes the
	/// matches to FillRows. Besides the filters FillRows applies, it keeps only records whose Time
	/// string lies between the two picker texts inclusive; for example, "10:15:00" passes for
	/// "09:00:00" to "23:59:59" when all use the same fixed-width format. Any exception is
	/// swallowed, leaving the grid as it stands.
	/// </summary>
	private void Reload()
	{
		object syncRoot = syncLock;
		Monitor.Enter(syncRoot);
		try
		{
			if (isLoaded)
			{
				try
				{
					// count doubles as the next Hashtable key, so keys run 0..count-1.
					int count = 0;
					Hashtable hashtable = new Hashtable();
					foreach (KeyValuePair<string, CachedRecord> entry in CachedRecord.Trades)
					{
						CachedRecord value = entry.Value;
						// Symbol matching here accepts an exact match in exact mode, an empty box,
						// a prefix match in StartsWith mode or a suffix match in EndsWith mode.
						// The side test rejects a record unless its side matches a checked box.
						if ((textBoxClient.Text != value.Client && textBoxClient.Text != string.Empty) || !((textBoxSymbol.Text == value.Symbol && labelMatchMode.Text == StringTable.Get(587945982)) || textBoxSymbol.Text == string.Empty || (value.Symbol.StartsWith(textBoxSymbol.Text) && labelMatchMode.Text == StringTable.Get(587945958)) || (value.Symbol.EndsWith(textBoxSymbol.Text) && labelMatchMode.Text == StringTable.Get(587952287))) || (textBoxFirm.Text != value.Firm && textBoxFirm.Text != string.Empty) || (comboBoxExchange.Text != value.Exchange && comboBoxExchange.Text != StringTable.Get(587950638)) || (textBoxBroker.Text != value.Broker && textBoxBroker.Text != string.Empty) || (textBoxBranch.Text != value.Branch && textBoxBranch.Text != string.Empty) || ((!checkBoxBuy.Checked || !(value.Side == StringTable.Get(587954944))) && (!checkBoxSell.Checked || !(value.Side == StringTable.Get(587954954))) && (!checkBoxCBuy.Checked || !(value.Side == StringTable.Get(587955005))) && (!checkBoxShort.Checked || !(value.Side == StringTable.Get(587955141)))) || value.Time.CompareTo(timeStart.Text) < 0 || value.Time.CompareTo(timeEnd.Text) > 0)
						{
							continue;
						}
						hashtable.Add(count, value);
						count++;
					}
					// FillRows receives only records that already pass these filters, so the count
					// it shows matches the rows written.
					FillRows(hashtable, count);
				}
				catch (Exception)
				{
				}
			}
		}
		finally
		{
			Monitor.Exit(syncRoot);
		}
	}
}
