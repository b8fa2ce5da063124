/*
 * Shows a filterable ledger of trade rows in a C1FlexGrid, with buy and sell totals, subtotals per
 * group and printing. RequestQuery builds a query string from the filter boxes and dates and hands
 * it to the owner form; LoadRows parses a delimited text payload into grid rows, while FillRows
 * builds rows from a Hashtable of cached records. Each fill ends with a styled total row, and
 * sorting on the group column replaces those total rows with per-group subtotals and a grand
 * total. The Load handler must run first, because it registers the side-named cell styles that
 * every fill looks up and sets IsFormLoaded, which LoadRows checks before it touches the grid. The
 * public and event entry points that change the grid take the shared syncLock.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

public sealed class StockLedgerForm : BaseForm
{
    /// <summary>
    /// Scratch range shared by every fill, subtotal and styling step; it is static, so all
    /// instances of the form write to the same field.
    /// </summary>
    private static CellRange cellRange;
    /// <summary>
    /// Scratch style used only while the Load handler registers the grid's named styles.
    /// </summary>
    private static CellStyle cellStyle;
    /// <summary>
    /// Set at the end of the Load handler; until then LoadRows leaves the grid alone, because the
    /// styles it indexes by side do not exist yet.
    /// </summary>
    private bool IsFormLoaded = false;
    /// <summary>
    /// Grid data row index (offset by one for the header row) that the next PrintPage call resumes
    /// from, so it keeps its value between the pages of one print job.
    /// </summary>
    int printRowIndex = 0;

    private IContainer components;
    private Panel panelTop;
    private Button btnShow;
    private Label lblLoginID;
    private Label lblUserID;
    private Label lblType;
    private ComboBox cboExchange;
    private TextBox txtClient;
    private TextBox txtUserID;
    private Label lblRecords;
    private Button btnPrtExport;
    private PrintPreviewDialog printPreviewDialog;
    private PrintDocument printDocument;
    private CheckBox chkSell;
    private CheckBox chkBuy;
    private C1FlexGrid grid;
    private ContextMenuStrip cmsMatchMode;
    private ToolStripMenuItem menuExact;
    private ToolStripMenuItem menuStartsWith;
    private ToolStripMenuItem menuEndsWith;
    private Label lblMatchMode;
    private DateTimePicker _ToDate;
    private Label lblFromDate;
    private DateTimePicker _FromDate;
    private Label lblToDate;
    private Label lblSeries;
    private TextBox txtBranch;

    /// <summary>
    /// The owner is stored before the controls are built, so later handlers can call
    /// owner.SendRequest.
    /// </summary>
    public StockLedgerForm(MainForm _owner) { owner = _owner; InitializeComponent(); }

    /// <summary>
    /// Matches FillRows so that Control.Invoke can call it on the UI thread.
    /// </summary>
    private delegate void FillGridDelegate(Hashtable trades, int count);

    /// <summary>
    /// Lets FillRows be requested from any thread: when the grid needs marshalling, the call is run
    /// synchronously on the UI thread through Invoke; otherwise FillRows runs directly.
    /// </summary>
    void InvokeFillRows(Hashtable trades, int count)
    {
        try
        {
            if (grid.InvokeRequired)
            {
                FillGridDelegate d = new FillGridDelegate(FillRows);
                this.Invoke(d, new object[] { trades, count });
            }
            else
            {
                FillRows(trades, count);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Rebuilds the grid from cached records, keeping only those that pass the client, symbol
    /// match-mode, exchange and side filters, then appends a total row. The grid is first sized to
    /// count + 1 rows so rows can be written by index, then cut to drow + 1 so that rows filtered
    /// out leave no blank lines.
    /// </summary>
    void FillRows(Hashtable trades, int count)
    {
        grid.Rows.Count = 1;

        double buyQty = 0;
        double buyValue = 0;
        double sellQty = 0;
        double sellValue = 0;

        grid.Rows.Count = count + 1;

        int drow = 0;
        foreach (DictionaryEntry entry in trades)
        {
            CachedRecord record = (CachedRecord)entry.Value;

            // An empty client box turns off the client filter; the same holds for the symbol box
            // below.
            if (txtClient.Text == record.Client || txtClient.Text == string.Empty)
            {
                // The symbol test depends on the match-mode label: one label value needs equality,
                // another StartsWith, another EndsWith, and the label text comes from the first
                // character of the chosen menu item.
                if (txtUserID.Text == record.Symbol && lblMatchMode.Text == StringTable.Get(587945982)
                    || txtUserID.Text == string.Empty
                    || record.Symbol.StartsWith(txtUserID.Text) && lblMatchMode.Text == StringTable.Get(587945958)
                    || record.Symbol.EndsWith(txtUserID.Text) && lblMatchMode.Text == StringTable.Get(587952287))
                {
                    // One exchange value, the first item in the exchange combo, matches every
                    // record.
                    if (cboExchange.Text == record.Exchange || cboExchange.Text == StringTable.Get(587950638))
                    {
                        // A record is shown only when its side matches a checked box; both boxes
                        // start checked, so by default both side values pass.
                        if (chkBuy.Checked && record.Side == StringTable.Get(587954944) || chkSell.Checked && record.Side == StringTable.Get(587954954))
                        {
                            drow++;
                            grid[drow, StringTable.Get(587952303)] = record.Symbol;
                            cellRange = grid.GetCellRange(drow, 0, drow, grid.Cols.Count - 1);
                            // The style is taken by the side string itself, which works because
                            // the Load handler added styles under those same side values.
                            cellRange.Style = grid.Styles[record.Side];

                            // Both side values in this test count toward the buy columns; the
                            // other columns of the pair get the placeholder string. Value is
                            // quantity times price, so 10 at 100 adds 10 to buyQty and 1000 to
                            // buyValue.
                            if (record.Side == StringTable.Get(587954944) || record.Side == StringTable.Get(587955005))
                            {
                                grid[drow, StringTable.Get(587951937)] = StringTable.Get(587954968);
                                grid[drow, StringTable.Get(587951991)] = StringTable.Get(587954968);
                                grid[drow, StringTable.Get(587951974)] = record.Quantity;
                                grid[drow, StringTable.Get(587951979)] = record.Price;
                                buyQty += Convert.ToDouble(record.Quantity);
                                buyValue += Convert.ToDouble(record.Quantity) * record.Price;
                            }
                            else
                            {
                                grid[drow, StringTable.Get(587951937)] = record.Quantity;
                                grid[drow, StringTable.Get(587951991)] = record.Price;
                                grid[drow, StringTable.Get(587951974)] = StringTable.Get(587954968);
                                grid[drow, StringTable.Get(587951979)] = StringTable.Get(587954968);
                                sellQty += Convert.ToDouble(record.Quantity);
                                sellValue += Convert.ToDouble(record.Quantity) * record.Price;
                            }

                            grid[drow, StringTable.Get(587950438)] = record.Client;
                            grid[drow, StringTable.Get(587945312)] = record.Side;
                            grid[drow, StringTable.Get(587952267)] = record.OrderNo;
                            grid[drow, StringTable.Get(587950367)] = record.Branch;
                            grid[drow, StringTable.Get(587954091)] = record.Broker;
                            grid[drow, StringTable.Get(587953489)] = record.Exchange;
                            grid[drow, StringTable.Get(587945323)] = record.Time;
                            grid[drow, StringTable.Get(587950649)] = record.Firm;
                            grid[drow, StringTable.Get(587949900)] = record.ExchangeOrderId;
                        }
                    }
                }
            }
        }
        // Drops the unused rows left from the count + 1 sizing.
        grid.Rows.Count = drow + 1;
        lblRecords.Text = "Total Records : " + drow;

        // The total row holds the summed quantities, the rounded values, weighted average prices,
        // and the sell-minus-buy difference in value and in quantity. For buys of 10 at 100 and 30
        // at 200, buyQty is 40 and buyValue 7000, so the average is 175; a zero quantity gives 0
        // rather than dividing by zero.
        Row totalRow = grid.Rows.Add();
        totalRow[StringTable.Get(587953808)] = StringTable.Get(587945695);
        totalRow[StringTable.Get(587953489)] = buyQty == 0 ? 0d : Math.Round(buyValue / buyQty, 2);
        totalRow[StringTable.Get(587951974)] = buyQty;
        totalRow[StringTable.Get(587951979)] = Math.Round(buyValue, 2);
        totalRow[StringTable.Get(587951937)] = sellQty;
        totalRow[StringTable.Get(587951991)] = Math.Round(sellValue, 2);
        totalRow[StringTable.Get(587952267)] = sellQty == 0 ? 0d : Math.Round(sellValue / sellQty, 2);
        totalRow[StringTable.Get(587950367)] = Math.Round(sellValue - buyValue, 2);
        totalRow[StringTable.Get(587954091)] = sellQty - buyQty;

        cellRange = grid.GetCellRange(this.grid.Rows.Count - 1, 0, this.grid.Rows.Count - 1, this.grid.Cols.Count - 1);
        cellRange.Style = grid.Styles[StringTable.Get(587951737)];
    }

    /// <summary>
    /// Formats the query template with the client, the symbol and both dates, all dates in the same
    /// format the pickers use, replaces one substring in the result, and passes it to the owner's
    /// SendRequest. Only grid.Rows.MinSize is changed on this form; the returned rows are not
    /// handled here.
    /// </summary>
    void RequestQuery(object sender, EventArgs e)
    {
        object tmpLock;

        tmpLock = syncLock;
        Monitor.Enter(tmpLock);
        try
        {
            grid.Rows.MinSize = 25;

            string query = string.Format(StringTable.Get(587940007), txtClient.Text, txtUserID.Text,
                _FromDate.Value.ToString(StringTable.Get(587954191)),
                _ToDate.Value.ToString(StringTable.Get(587954191)));

            query = query.Replace(StringTable.Get(587952329), StringTable.Get(587955988));

            owner.SendRequest(query);
        }
        finally
        {
            Monitor.Exit(tmpLock);
        }
    }

    /// <summary>
    /// Parses a text payload into grid rows: records are split on one separator with empty entries
    /// dropped, and fields on another with empty entries kept, so field positions stay fixed. Each
    /// record needs at least eleven fields; a shorter one throws, the catch stops the parse, and
    /// the rows added up to that point stay without a total row.
    /// </summary>
    public void LoadRows(string data)
    {
        object tmpLock = syncLock;
        Monitor.Enter(tmpLock);
        try
        {
            if (IsFormLoaded)
            {
                try
                {
                    grid.Rows.Count = 1;
                    string[] lines = data.Split(new string[] { StringTable.Get(587948584) }, StringSplitOptions.RemoveEmptyEntries);

                    double buyQty = 0;
                    double buyValue = 0;
                    double sellQty = 0;
                    double sellValue = 0;

                    for (int i = 0; i < lines.Length; i++)
                    {
                        string[] fields = lines[i].Split(new string[] { StringTable.Get(587952018) }, StringSplitOptions.None);
                        string client = fields[0];
                        string scrip = fields[1];
                        string qty = fields[2];
                        string rate = fields[3];
                        string side = fields[4];
                        string time = fields[5];
                        string remark = fields[6];
                        string orderNo = fields[7];
                        // Branch starts from a looked-up default and is replaced only for
                        // ten-character order numbers: the three characters at index 1 become the
                        // branch. For an order number like X123456789 the prefix is 123, and one
                        // particular prefix value makes the client code the branch instead.
                        string branch = StringTable.Get(587939648);
                        if (orderNo.Length == 10)
                        {
                            string prefix = orderNo.Substring(1, 3);
                            branch = prefix == StringTable.Get(587950357) ? client : prefix;
                        }
                        string exchangeOrderId = fields[8];
                        string exchange = fields[9];
                        string flag = fields[10];

                        // A branch filter of zero or one character after trimming is ignored;
                        // otherwise the branch must match the box text exactly as typed.
                        if (txtBranch.Text.Trim().Length <= 1 || branch == txtBranch.Text)
                        {
                            Row row = grid.Rows.Add();
                            row[StringTable.Get(587952303)] = scrip;

                            // The flag field can override the side read from the record, and each
                            // override maps to a side that has its own registered style and falls
                            // into one of the two totals below.
                            if (flag == StringTable.Get(587952026))
                            {
                                side = StringTable.Get(587955141);
                            }
                            if (flag == StringTable.Get(587939657))
                            {
                                side = StringTable.Get(587955005);
                            }

                            row.Style = grid.Styles[side];

                            // The same side pair as in FillRows counts toward the buy columns;
                            // every other side, including the other override, counts as a sell.
                            if (side == StringTable.Get(587954944) || side == StringTable.Get(587955005))
                            {
                                row[StringTable.Get(587951937)] = StringTable.Get(587954968);
                                row[StringTable.Get(587951991)] = StringTable.Get(587954968);
                                row[StringTable.Get(587951974)] = qty;
                                row[StringTable.Get(587951979)] = rate;
                                buyQty += Convert.ToDouble(qty);
                                buyValue += Convert.ToDouble(qty) * Convert.ToDouble(rate);
                            }
                            else
                            {
                                row[StringTable.Get(587951937)] = qty;
                                row[StringTable.Get(587951991)] = rate;
                                row[StringTable.Get(587951974)] = StringTable.Get(587954968);
                                row[StringTable.Get(587951979)] = StringTable.Get(587954968);
                                sellQty += Convert.ToDouble(qty);
                                sellValue += Convert.ToDouble(qty) * Convert.ToDouble(rate);
                            }

                            row[StringTable.Get(587939697)] = remark;
                            row[StringTable.Get(587950438)] = client;
                            row[StringTable.Get(587945312)] = side;
                            row[StringTable.Get(587952267)] = orderNo;
                            row[StringTable.Get(587953489)] = exchange;
                            row[StringTable.Get(587945323)] = time;
                            row[StringTable.Get(587949900)] = exchangeOrderId;
                        }
                    }

                    // Free merging lets the total row's repeated summary text merge into one cell
                    // across adjacent columns.
                    grid.AllowMerging = AllowMergingEnum.Free;

                    Row totalRow = grid.Rows.Add();
                    totalRow.AllowMerging = true;
                    // Quantities and weighted average prices go in their own columns; the same
                    // summary text, which shows both total values, is written into five columns so
                    // they merge.
                    totalRow[StringTable.Get(587951974)] = buyQty;
                    totalRow[StringTable.Get(587951979)] = buyQty == 0 ? 0d : Math.Round(buyValue / buyQty, 2);
                    totalRow[StringTable.Get(587951937)] = sellQty;
                    totalRow[StringTable.Get(587951991)] = sellQty == 0 ? 0d : Math.Round(sellValue / sellQty, 2);

                    string summary = string.Format(StringTable.Get(587939686), buyValue, sellValue);
                    totalRow[StringTable.Get(587939697)] =
                        totalRow[StringTable.Get(587939599)] =
                        totalRow[StringTable.Get(587953808)] =
                        totalRow[StringTable.Get(587953489)] =
                        totalRow[StringTable.Get(587945312)] = summary;

                    cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
                    cellRange.Style = grid.Styles[StringTable.Get(587951737)];
                }
                catch (Exception)
                {
                }
            }

            // Subtracts the header row and the total row from the row count to report data rows.
            lblRecords.Text = (grid.Rows.Count - 2).ToString();
        }
        finally
        {
            Monitor.Exit(tmpLock);
        }
    }

    /// <summary>
    /// Registers the grid's styles, marks the form as loaded and then sends the first query.
    /// Side-named styles must exist before any fill, since both fill methods index grid.Styles by
    /// the side string; two side values share each colour pair. RequestQuery is called after the
    /// lock is released.
    /// </summary>
    void StockLedgerForm_Load(object sender, EventArgs e)
    {
        object tmpLock = syncLock;
        Monitor.Enter(tmpLock);
        try
        {
            SetDefaultControls(txtClient, btnShow);
            btnPrtExport.BackColor = btnShow.BackColor;
            btnPrtExport.ForeColor = btnShow.ForeColor;
            cboExchange.SelectedIndex = 0;
            lblRecords.Text = StringTable.Get(587951684);

            cellStyle = grid.Styles[CellStyleEnum.GrandTotal];
            cellStyle.BackColor = Color.Black;
            cellStyle.ForeColor = Color.White;
            cellStyle.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

            cellStyle = grid.Styles[CellStyleEnum.Subtotal0];
            cellStyle.BackColor = Color.DarkBlue;
            cellStyle.ForeColor = Color.White;
            cellStyle.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

            cellStyle = grid.Styles[CellStyleEnum.Subtotal1];
            cellStyle.BackColor = Color.DarkRed;
            cellStyle.ForeColor = Color.White;

            cellStyle = grid.Styles.Add(StringTable.Get(587954954));
            cellStyle.BackColor = Color.FromArgb(227, 211, 162);
            cellStyle.ForeColor = Color.FromArgb(126, 95, 1);

            cellStyle = grid.Styles.Add(StringTable.Get(587955141));
            cellStyle.BackColor = Color.FromArgb(227, 211, 162);
            cellStyle.ForeColor = Color.FromArgb(126, 95, 1);

            cellStyle = grid.Styles.Add(StringTable.Get(587954944));
            cellStyle.BackColor = Color.FromArgb(167, 220, 246);
            cellStyle.ForeColor = Color.FromArgb(9, 116, 168);

            cellStyle = grid.Styles.Add(StringTable.Get(587955005));
            cellStyle.BackColor = Color.FromArgb(167, 220, 246);
            cellStyle.ForeColor = Color.FromArgb(9, 116, 168);

            cellStyle = grid.Styles.Add(StringTable.Get(587951694));
            cellStyle.ForeColor = Color.Black;
            cellStyle.BackColor = Color.LightGray;
            // The bold font reuses the family of the style just added, at a fixed size.
            string fontName = cellStyle.Font.FontFamily.Name;
            cellStyle.Font = new Font(fontName, 10, FontStyle.Bold);

            cellStyle = grid.Styles.Add(StringTable.Get(587951737));
            cellStyle.ForeColor = Color.Black;
            cellStyle.BackColor = Color.LightGray;
            fontName = cellStyle.Font.FontFamily.Name;
            cellStyle.Font = new Font(fontName, 9, FontStyle.Bold);

            // Set last, so LoadRows only starts filling once every style above exists.
            IsFormLoaded = true;
        }
        finally
        {
            Monitor.Exit(tmpLock);
        }

        RequestQuery(null, null);
    }

    /// <summary>
    /// Deletes rows whose first cell contains any of three marker strings, which covers the
    /// subtotal and grand total rows added by AddSubTotals. After a removal i is stepped back,
    /// because the next row has shifted into the same index and must be checked too.
    /// </summary>
    void RemoveTotalRows()
    {
        for (int i = 1; i < grid.Rows.Count; i++)
        {
            if (grid[i, 0].ToString().Contains(StringTable.Get(587952263))
                || grid[i, 0].ToString().Contains(StringTable.Get(587951837))
                || grid[i, 0].ToString().Contains(StringTable.Get(587939646)))
            {
                grid.Rows.Remove(i);
                i--;
            }
        }
    }

    /// <summary>
    /// Sorts by the group column, then walks the rows and inserts a subtotal row wherever the group
    /// value changes. A marker row is appended first, so the last real group also meets a change
    /// and gets a subtotal; the marker row then becomes the grand total. With fewer than two rows
    /// (header only) nothing is added.
    /// </summary>
    void AddSubTotals()
    {
        int groupCol = grid.Cols[StringTable.Get(587953808)].Index;
        grid.Sort(SortFlags.Ascending, groupCol);

        if (grid.Rows.Count < 2)
        {
            return;
        }

        grid.Rows.Add();
        // The marker goes in column 0 so RemoveTotalRows finds it on the next sort, and in the
        // group column so it differs from every real group.
        grid[grid.Rows.Count - 1, 0] = StringTable.Get(587951837);
        grid[grid.Rows.Count - 1, groupCol] = StringTable.Get(587951837);

        string group = grid[1, StringTable.Get(587953808)].ToString();
        int groupBuyQty = 0;
        int groupSellQty = 0;
        double groupBuyValue = 0;
        double groupSellValue = 0;
        double totalBuyValue = 0;
        double totalSellValue = 0;
        int totalBuyQty = 0;
        int totalSellQty = 0;

        for (int i = 1; i < grid.Rows.Count; i++)
        {
            if (group != grid[i, StringTable.Get(587953808)].ToString())
            {
                string previousGroup = group;
                group = grid[i, StringTable.Get(587953808)].ToString();

                // The inserted row pushes the row that started the new group down one place; the
                // loop's next step reaches it and, since group now matches, adds its values to the
                // new group's sums.
                Row subTotal = grid.Rows.Insert(i);
                cellRange = grid.GetCellRange(i, 0, i, grid.Cols.Count - 1);
                cellRange.Style = grid.Styles[StringTable.Get(587951737)];
                subTotal.AllowMerging = true;
                subTotal[StringTable.Get(587951974)] = groupBuyQty;
                // Averages are weighted by quantity and rounded to two places; a group with no
                // quantity on one side shows 0 there.
                subTotal[StringTable.Get(587951979)] = groupBuyQty == 0 ? 0d : Math.Round(groupBuyValue / groupBuyQty, 2);
                subTotal[StringTable.Get(587951937)] = groupSellQty;
                subTotal[StringTable.Get(587951991)] = groupSellQty == 0 ? 0d : Math.Round(groupSellValue / groupSellQty, 2);

                string caption = string.Format(StringTable.Get(587939616), previousGroup, groupBuyValue, groupSellValue);
                subTotal[StringTable.Get(587939697)] =
                    subTotal[StringTable.Get(587939599)] =
                    subTotal[StringTable.Get(587953808)] =
                    subTotal[StringTable.Get(587953489)] =
                    subTotal[StringTable.Get(587945312)] = caption;

                // Styles the current last row, the marker row, so it matches the total style even
                // before the loop ends.
                cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
                cellRange.Style = grid.Styles[StringTable.Get(587951737)];

                groupBuyQty = 0;
                groupSellQty = 0;
                groupBuyValue = 0;
                groupSellValue = 0;
            }
            else
            {
                // Buy and sell quantities are read as integers; a blank cell converts to 0, so a
                // row with only one side filled adds nothing to the other side's sums.
                int buy = Convert.ToInt32(grid[i, StringTable.Get(587951974)]);
                int sell = Convert.ToInt32(grid[i, StringTable.Get(587951937)]);
                groupBuyQty += buy;
                groupSellQty += sell;
                totalBuyQty += buy;
                totalSellQty += sell;
                groupBuyValue += Convert.ToDouble(grid[i, StringTable.Get(587951979)]) * buy;
                groupSellValue += Convert.ToDouble(grid[i, StringTable.Get(587951991)]) * sell;
                totalBuyValue += Convert.ToDouble(grid[i, StringTable.Get(587951979)]) * buy;
                totalSellValue += Convert.ToDouble(grid[i, StringTable.Get(587951991)]) * sell;
            }
        }

        // After the loop the last row is the marker row, overwritten here with the grand totals
        // built from every data row.
        int lastRow = grid.Rows.Count - 1;
        grid.Rows[lastRow].AllowMerging = true;
        grid[lastRow, StringTable.Get(587939697)] =
            grid[lastRow, StringTable.Get(587939599)] =
            grid[lastRow, StringTable.Get(587953808)] =
            grid[lastRow, StringTable.Get(587953489)] = StringTable.Get(587945695);
        grid[lastRow, StringTable.Get(587951974)] = totalBuyQty;
        grid[lastRow, StringTable.Get(587951979)] = totalBuyQty == 0 ? 0d : Math.Round(totalBuyValue / totalBuyQty, 2);
        grid[lastRow, StringTable.Get(587951937)] = totalSellQty;
        grid[lastRow, StringTable.Get(587951991)] = totalSellQty == 0 ? 0d : Math.Round(totalSellValue / totalSellQty, 2);

        // The summary text overwrites the label just written into four of these columns and also
        // fills a fifth.
        string summary = string.Format(StringTable.Get(587939686), totalBuyValue, totalSellValue);
        grid[lastRow, StringTable.Get(587939697)] =
            grid[lastRow, StringTable.Get(587939599)] =
            grid[lastRow, StringTable.Get(587953808)] =
            grid[lastRow, StringTable.Get(587953489)] =
            grid[lastRow, StringTable.Get(587945312)] = summary;

        cellRange = grid.GetCellRange(lastRow, 0, lastRow, grid.Cols.Count - 1);
        cellRange.Style = grid.Styles[StringTable.Get(587951737)];
    }

    /// <summary>
    /// Runs after any user sort: old total rows are always removed, since sorting scatters them,
    /// and subtotals are rebuilt only when the sorted column is the group column.
    /// </summary>
    void grid_AfterSort(object sender, SortColEventArgs e)
    {
        object tmpLock = syncLock;
        Monitor.Enter(tmpLock);
        try
        {
            RemoveTotalRows();
            if (grid.Cols[e.Col].Name == StringTable.Get(587953808))
            {
                AddSubTotals();
            }
        }
        catch
        {
        }
        finally
        {
            Monitor.Exit(tmpLock);
        }
    }

    /// <summary>
    /// Enter sends the query; after that, only letters, digits, backspace, '-', '\\' and '/' reach
    /// the box, and every other key, Enter included, is marked handled and dropped.
    /// </summary>
    void txtKeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            RequestQuery(sender, null);
        }

        if (e.KeyChar >= 'A' && e.KeyChar <= 'Z'
            || e.KeyChar >= 'a' && e.KeyChar <= 'z'
            || e.KeyChar >= '0' && e.KeyChar <= '9'
            || e.KeyChar == '\b' || e.KeyChar == '-' || e.KeyChar == '\\' || e.KeyChar == '/')
        {
            e.Handled = false;
            return;
        }

        e.Handled = true;
    }

    /// <summary>
    /// Selecting all the text on entry lets a new value be typed over the old one.
    /// </summary>
    void txtEnter(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }

    /// <summary>
    /// On each show the symbol box is cleared; a read-only client box keeps its value and focus
    /// goes to the symbol box, otherwise the client is cleared and focused.
    /// </summary>
    void StockLedgerForm_VisibleChanged(object sender, EventArgs e)
    {
        if (this.Visible)
        {
            txtUserID.Text = string.Empty;

            if (txtClient.ReadOnly)
            {
                txtUserID.Focus();
            }
            else
            {
                txtClient.Text = string.Empty;
                txtClient.Focus();
            }
        }
    }

    /// <summary>
    /// Hides three columns, prints the grid through the grid's own print dialog, then shows the
    /// columns again.
    /// </summary>
    void btnPrtExport_Click(object sender, EventArgs e)
    {
        printRowIndex = 0;

        grid.Cols[StringTable.Get(587949919)].Visible = false;
        grid.Cols[StringTable.Get(587952267)].Visible = false;
        grid.Cols[StringTable.Get(587952086)].Visible = false;

        grid.PrintGrid(StringTable.Get(587939829), PrintGridFlags.ShowPrintDialog,
                                    StringTable.Get(587939829), string.Empty);

        grid.Cols[StringTable.Get(587949919)].Visible = true;
        grid.Cols[StringTable.Get(587952267)].Visible = true;
        grid.Cols[StringTable.Get(587952086)].Visible = true;
    }

    /// <summary>
    /// Draws one page of a fixed-column report: a header, then rows from printRowIndex on, offset
    /// by one to skip the grid header. When Y reaches the bottom margin the index moves past the
    /// row just drawn and HasMorePages asks for another page, which resumes there; after the last
    /// row the index returns to 0 for the next job.
    /// </summary>
    void printDocument_PrintPage(object sender, PrintPageEventArgs e)
    {
        int X = 50;
        int Y = e.MarginBounds.Top;

        Brush blackbrush = new SolidBrush(Color.Black);
        Font TitleFont = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

        SizeF sf;
        sf = new SizeF();

        sf = e.Graphics.MeasureString(SharedState.Phone, TitleFont);

        // The measured width of the phone text is used to centre it within the margin width,
        // shifted right by a fixed 100.
        int centerOfPage = (e.MarginBounds.Width - (int)sf.Width) / 2;

        e.Graphics.DrawString(SharedState.Phone, TitleFont, blackbrush, centerOfPage + 100, Y);
        Y = Y + 15;
        e.Graphics.DrawString(StringTable.Get(587939809), TitleFont, blackbrush, X, Y);
        Y = Y + 15;

        e.Graphics.DrawString("Date : " + DateTime.Now, TitleFont, blackbrush, X, Y);
        Y = Y + 15;
        e.Graphics.DrawString("__________________________________________________"
                            + "___________________________________________________"
                            + "___"
                            + "___________", TitleFont, blackbrush, X, Y);
        Y = Y + 15;
        e.Graphics.DrawString(StringTable.Get(587939758), TitleFont, blackbrush, X, Y);
        e.Graphics.DrawString(StringTable.Get(587953808), TitleFont, blackbrush, X + 90, Y);
        e.Graphics.DrawString(StringTable.Get(587953489), TitleFont, blackbrush, X + 180, Y);
        e.Graphics.DrawString(StringTable.Get(587952086), TitleFont, blackbrush, X + 230, Y);
        e.Graphics.DrawString(StringTable.Get(587945330), TitleFont, blackbrush, X + 300, Y);
        e.Graphics.DrawString(StringTable.Get(587954159), TitleFont, blackbrush, X + 420, Y);
        e.Graphics.DrawString(StringTable.Get(587953802), TitleFont, blackbrush, X + 470, Y);
        e.Graphics.DrawString(StringTable.Get(587949937), TitleFont, blackbrush, X + 550, Y);
        e.Graphics.DrawString(StringTable.Get(587953723), TitleFont, blackbrush, X + 600, Y);

        Y = Y + 6;
        e.Graphics.DrawString("__________________________________________________"
                                + "___________________________________________________"
                                + "___"
                                + "___________", TitleFont, blackbrush, X, Y);
        Y = Y + 15;

        while (printRowIndex < grid.Rows.Count - 1)
        {
            // Rows whose symbol cell contains the marker are total rows and take the bold layout
            // below; all others print as trade rows.
            string scrip = grid[printRowIndex + 1, StringTable.Get(587952303)].ToString();

            if (!scrip.Contains(StringTable.Get(587952263)))
            {
                TitleFont = new Font(this.Font.FontFamily, 10);

                string date = grid[printRowIndex + 1, StringTable.Get(587939409)].ToString();
                string exchange = grid[printRowIndex + 1, StringTable.Get(587953489)].ToString();
                string orderNo = grid[printRowIndex + 1, StringTable.Get(587952267)].ToString();
                string quantity = grid[printRowIndex + 1, StringTable.Get(587951974)].ToString();
                string side = grid[printRowIndex + 1, StringTable.Get(587945312)].ToString();
                string time = grid[printRowIndex + 1, StringTable.Get(587945323)].ToString();
                string rate = NumberFormatter.FormatPrice(grid[printRowIndex + 1, StringTable.Get(587951979)].ToString());
                string client = grid[printRowIndex + 1, StringTable.Get(587950438)].ToString();

                // For either of these two side values the quantity and rate come from the other
                // pair of columns.
                if (side == StringTable.Get(587954954) || side == StringTable.Get(587955141))
                {
                    quantity = grid[printRowIndex + 1, StringTable.Get(587951937)].ToString();
                    rate = NumberFormatter.FormatPrice(grid[printRowIndex + 1, StringTable.Get(587951991)].ToString());
                }

                e.Graphics.DrawString(date, TitleFont, blackbrush, X, Y);
                e.Graphics.DrawString(scrip, TitleFont, blackbrush, X + 90, Y);
                e.Graphics.DrawString(exchange, TitleFont, blackbrush, X + 180, Y);
                e.Graphics.DrawString(time, TitleFont, blackbrush, X + 230, Y);
                e.Graphics.DrawString(orderNo, TitleFont, blackbrush, X + 300, Y);
                e.Graphics.DrawString(side, TitleFont, blackbrush, X + 420, Y);
                // Numbers are right-aligned by subtracting their measured width: text 30 wide is
                // drawn from X + 490 so that it ends at X + 520.
                SizeF size = e.Graphics.MeasureString(quantity, TitleFont);
                int width = (int)size.Width;
                e.Graphics.DrawString(quantity, TitleFont, blackbrush, X + 520 - width, Y);
                size = e.Graphics.MeasureString(rate, TitleFont);
                width = (int)size.Width;
                e.Graphics.DrawString(rate, TitleFont, blackbrush, X + 590 - width, Y);
                e.Graphics.DrawString(client, TitleFont, blackbrush, X + 600, Y);

                Y = Y + 15;

                if (Y >= e.MarginBounds.Bottom)
                {
                    printRowIndex++;
                    e.HasMorePages = true;
                    return;
                }
            }
            else
            {
                Y = Y + 3;

                if (scrip.Contains(StringTable.Get(587952263)))
                {
                    TitleFont = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

                    string buyRate = grid[printRowIndex + 1, StringTable.Get(587951979)].ToString();
                    string buyQty = grid[printRowIndex + 1, StringTable.Get(587951974)].ToString();
                    string sellQty = grid[printRowIndex + 1, StringTable.Get(587951937)].ToString();
                    string sellRate = grid[printRowIndex + 1, StringTable.Get(587951991)].ToString();
                    string orderNo = grid[printRowIndex + 1, StringTable.Get(587952267)].ToString();
                    int width = 0;

                    e.Graphics.DrawString(scrip, TitleFont, blackbrush, X, Y);
                    SizeF size = e.Graphics.MeasureString(buyRate, TitleFont);
                    width = (int)size.Width;
                    e.Graphics.DrawString(buyRate, TitleFont, blackbrush, X + 220 - width, Y);
                    size = e.Graphics.MeasureString(buyQty, TitleFont);
                    width = (int)size.Width;
                    e.Graphics.DrawString(buyQty, TitleFont, blackbrush, X + 280 - width, Y);
                    size = e.Graphics.MeasureString(sellQty, TitleFont);
                    width = (int)size.Width;
                    e.Graphics.DrawString(sellQty, TitleFont, blackbrush, X + 340 - width, Y);
                    size = e.Graphics.MeasureString(sellRate, TitleFont);
                    width = (int)size.Width;
                    e.Graphics.DrawString(sellRate, TitleFont, blackbrush, X + 400 - width, Y);
                    e.Graphics.DrawString(orderNo, TitleFont, blackbrush, X + 400, Y);

                    // Total rows whose symbol also contains this second marker get extra space
                    // below them.
                    if (scrip.Contains(StringTable.Get(587945224)))
                    {
                        Y = Y + 10;
                    }
                    else
                    {
                        Y = Y + 3;
                    }

                    Y = Y + 15;
                    if (Y >= e.MarginBounds.Bottom)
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
    /// For real printing, not preview, shows a print dialog and copies the chosen printer and page
    /// range onto the document; cancelling the dialog cancels the job.
    /// </summary>
    void printDocument_BeginPrint(object sender, PrintEventArgs e)
    {
        if (!printDocument.PrintController.IsPreview)
        {
            PrintDialog printDialog1 = new PrintDialog();
            printDocument.DocumentName = StringTable.Get(587939398);
            printDialog1.Document = printDocument;
            printDialog1.AllowSelection = false;
            printDialog1.AllowSomePages = true;

            DialogResult result = printDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                printDocument.PrinterSettings.PrinterName = printDialog1.PrinterSettings.PrinterName;
                printDocument.PrinterSettings.PrintRange = printDialog1.PrinterSettings.PrintRange;
            }
            else
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Replaces the typed client with the form returned by SharedState.TryParseCode when parsing
    /// succeeds; on failure the text is left as typed and focus is not held.
    /// </summary>
    void txtClient_Validating(object sender, CancelEventArgs e)
    {
        string client;
        if (SharedState.TryParseCode(txtClient.Text, out client))
        {
            txtClient.Text = client;
        }
    }

    /// <summary>
    /// Opens the match-mode menu at the label's position, given in panelTop coordinates because the
    /// label sits inside that panel.
    /// </summary>
    void lblMatchMode_Click(object sender, EventArgs e)
    {
        Label label = (Label)sender;
        cmsMatchMode.Show(panelTop, label.Location);
    }

    /// <summary>
    /// Keeps exactly one match mode checked and stores its first character in the label, which
    /// FillRows compares to choose exact, starts-with or ends-with matching.
    /// </summary>
    void matchMenu_Click(object sender, EventArgs e)
    {
        menuExact.Checked = false;
        menuStartsWith.Checked = false;
        menuEndsWith.Checked = false;
        ToolStripMenuItem item = (ToolStripMenuItem)sender;
        item.Checked = true;
        lblMatchMode.Text = item.Text.Substring(0, 1);
    }

    /// <summary>
    /// Besides drawing the shared header, hides one grid column each time the panel repaints.
    /// </summary>
    void panelTop_Paint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);

        grid.Cols[StringTable.Get(587939440)].Visible = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls: grid columns and base styles come from resources, sorting is wired to
    /// grid_AfterSort, and btnShow is the accept button that also calls RequestQuery. The
    /// match-mode label and both side boxes start hidden, with both side boxes checked and the
    /// exact match mode selected.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(StockLedgerForm));
        this.panelTop = new Panel();
        this.lblToDate = new Label();
        this._ToDate = new DateTimePicker();
        this.lblFromDate = new Label();
        this._FromDate = new DateTimePicker();
        this.lblMatchMode = new Label();
        this.chkSell = new CheckBox();
        this.chkBuy = new CheckBox();
        this.btnPrtExport = new Button();
        this.lblRecords = new Label();
        this.lblLoginID = new Label();
        this.lblUserID = new Label();
        this.lblType = new Label();
        this.cboExchange = new ComboBox();
        this.txtClient = new TextBox();
        this.txtUserID = new TextBox();
        this.btnShow = new Button();
        this.printPreviewDialog = new PrintPreviewDialog();
        this.printDocument = new PrintDocument();
        this.grid = new C1FlexGrid();
        this.cmsMatchMode = new ContextMenuStrip(this.components);
        this.menuExact = new ToolStripMenuItem();
        this.menuStartsWith = new ToolStripMenuItem();
        this.menuEndsWith = new ToolStripMenuItem();
        this.lblSeries = new Label();
        this.txtBranch = new TextBox();
        this.panelTop.SuspendLayout();
        ((ISupportInitialize)this.grid).BeginInit();
        this.cmsMatchMode.SuspendLayout();
        this.SuspendLayout();
        //
        // panelTop
        //
        this.panelTop.Controls.Add(this.lblSeries);
        this.panelTop.Controls.Add(this.txtBranch);
        this.panelTop.Controls.Add(this.lblToDate);
        this.panelTop.Controls.Add(this._ToDate);
        this.panelTop.Controls.Add(this.lblFromDate);
        this.panelTop.Controls.Add(this._FromDate);
        this.panelTop.Controls.Add(this.lblMatchMode);
        this.panelTop.Controls.Add(this.chkSell);
        this.panelTop.Controls.Add(this.chkBuy);
        this.panelTop.Controls.Add(this.btnPrtExport);
        this.panelTop.Controls.Add(this.lblRecords);
        this.panelTop.Controls.Add(this.lblLoginID);
        this.panelTop.Controls.Add(this.lblUserID);
        this.panelTop.Controls.Add(this.lblType);
        this.panelTop.Controls.Add(this.cboExchange);
        this.panelTop.Controls.Add(this.txtClient);
        this.panelTop.Controls.Add(this.txtUserID);
        this.panelTop.Controls.Add(this.btnShow);
        this.panelTop.Dock = DockStyle.Top;
        this.panelTop.Location = new Point(0, 0);
        this.panelTop.Name = StringTable.Get(587951055);
        this.panelTop.Size = new Size(906, 40);
        this.panelTop.TabIndex = 0;
        this.panelTop.Paint += new PaintEventHandler(this.panelTop_Paint);
        //
        // lblToDate
        //
        this.lblToDate.AutoSize = true;
        this.lblToDate.BackColor = Color.Transparent;
        this.lblToDate.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblToDate.Location = new Point(398, 2);
        this.lblToDate.Name = StringTable.Get(587953705);
        this.lblToDate.Size = new Size(53, 13);
        this.lblToDate.TabIndex = 210;
        this.lblToDate.Text = StringTable.Get(587939431);
        //
        // _ToDate
        //
        this._ToDate.CustomFormat = StringTable.Get(587954191);
        this._ToDate.Format = DateTimePickerFormat.Custom;
        this._ToDate.Location = new Point(374, 17);
        this._ToDate.Name = StringTable.Get(587939349);
        this._ToDate.Size = new Size(101, 20);
        this._ToDate.TabIndex = 209;
        //
        // lblFromDate
        //
        this.lblFromDate.AutoSize = true;
        this.lblFromDate.BackColor = Color.Transparent;
        this.lblFromDate.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblFromDate.Location = new Point(290, 2);
        this.lblFromDate.Name = StringTable.Get(587953891);
        this.lblFromDate.Size = new Size(65, 13);
        this.lblFromDate.TabIndex = 208;
        this.lblFromDate.Text = StringTable.Get(587939353);
        //
        // _FromDate
        //
        this._FromDate.CustomFormat = StringTable.Get(587954191);
        this._FromDate.Format = DateTimePickerFormat.Custom;
        this._FromDate.Location = new Point(272, 17);
        this._FromDate.Name = StringTable.Get(587939337);
        this._FromDate.Size = new Size(101, 20);
        this._FromDate.TabIndex = 207;
        //
        // lblMatchMode
        //
        this.lblMatchMode.AutoSize = true;
        this.lblMatchMode.BackColor = Color.Transparent;
        this.lblMatchMode.BorderStyle = BorderStyle.FixedSingle;
        this.lblMatchMode.FlatStyle = FlatStyle.Flat;
        this.lblMatchMode.Location = new Point(183, 1);
        this.lblMatchMode.Name = StringTable.Get(587945434);
        this.lblMatchMode.Size = new Size(15, 15);
        this.lblMatchMode.TabIndex = 23;
        this.lblMatchMode.Text = StringTable.Get(587945982);
        this.lblMatchMode.TextAlign = ContentAlignment.TopCenter;
        this.lblMatchMode.Visible = false;
        this.lblMatchMode.Click += new EventHandler(this.lblMatchMode_Click);
        //
        // chkSell
        //
        this.chkSell.AutoSize = true;
        this.chkSell.BackColor = Color.Transparent;
        this.chkSell.Checked = true;
        this.chkSell.CheckState = CheckState.Checked;
        this.chkSell.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.chkSell.ForeColor = Color.OrangeRed;
        this.chkSell.Location = new Point(535, 18);
        this.chkSell.Name = StringTable.Get(587950994);
        this.chkSell.Size = new Size(47, 17);
        this.chkSell.TabIndex = 206;
        this.chkSell.Text = StringTable.Get(587950976);
        this.chkSell.UseVisualStyleBackColor = false;
        this.chkSell.Visible = false;
        //
        // chkBuy
        //
        this.chkBuy.AutoSize = true;
        this.chkBuy.BackColor = Color.Transparent;
        this.chkBuy.Checked = true;
        this.chkBuy.CheckState = CheckState.Checked;
        this.chkBuy.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.chkBuy.ForeColor = Color.Blue;
        this.chkBuy.Location = new Point(482, 18);
        this.chkBuy.Name = StringTable.Get(587950987);
        this.chkBuy.Size = new Size(47, 17);
        this.chkBuy.TabIndex = 204;
        this.chkBuy.Text = StringTable.Get(587951032);
        this.chkBuy.UseVisualStyleBackColor = false;
        this.chkBuy.Visible = false;
        //
        // btnPrtExport
        //
        this.btnPrtExport.BackColor = Color.Transparent;
        this.btnPrtExport.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.btnPrtExport.Location = new Point(772, 9);
        this.btnPrtExport.Name = StringTable.Get(587951010);
        this.btnPrtExport.Size = new Size(41, 23);
        this.btnPrtExport.TabIndex = 20;
        this.btnPrtExport.Text = StringTable.Get(587950673);
        this.btnPrtExport.UseVisualStyleBackColor = false;
        this.btnPrtExport.Click += new EventHandler(this.btnPrtExport_Click);
        //
        // lblRecords
        //
        this.lblRecords.AutoSize = true;
        this.lblRecords.BackColor = Color.Transparent;
        this.lblRecords.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblRecords.Location = new Point(815, 16);
        this.lblRecords.Name = StringTable.Get(587950598);
        this.lblRecords.Size = new Size(40, 13);
        this.lblRecords.TabIndex = 21;
        this.lblRecords.Text = StringTable.Get(587950645);
        //
        // lblLoginID
        //
        this.lblLoginID.AutoSize = true;
        this.lblLoginID.BackColor = Color.Transparent;
        this.lblLoginID.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblLoginID.Location = new Point(59, 2);
        this.lblLoginID.Name = StringTable.Get(587953797);
        this.lblLoginID.Size = new Size(54, 13);
        this.lblLoginID.TabIndex = 199;
        this.lblLoginID.Text = StringTable.Get(587953723);
        //
        // lblUserID
        //
        this.lblUserID.AutoSize = true;
        this.lblUserID.BackColor = Color.Transparent;
        this.lblUserID.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblUserID.Location = new Point(130, 2);
        this.lblUserID.Name = StringTable.Get(587953855);
        this.lblUserID.Size = new Size(47, 13);
        this.lblUserID.TabIndex = 199;
        this.lblUserID.Text = StringTable.Get(587953808);
        //
        // lblType
        //
        this.lblType.AutoSize = true;
        this.lblType.BackColor = Color.Transparent;
        this.lblType.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblType.Location = new Point(7, 2);
        this.lblType.Name = StringTable.Get(587955953);
        this.lblType.Size = new Size(46, 13);
        this.lblType.TabIndex = 199;
        this.lblType.Text = StringTable.Get(587953489);
        //
        // cboExchange
        //
        this.cboExchange.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboExchange.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.cboExchange.FormattingEnabled = true;
        this.cboExchange.Items.AddRange(new object[] {
            StringTable.Get(587950638),
            StringTable.Get(587954373),
            StringTable.Get(587954217),
            StringTable.Get(587953429),
            StringTable.Get(587955102),
            StringTable.Get(587950800)});
        this.cboExchange.Location = new Point(6, 17);
        this.cboExchange.Name = StringTable.Get(587950810);
        this.cboExchange.Size = new Size(49, 21);
        this.cboExchange.TabIndex = 11;
        //
        // txtClient
        //
        this.txtClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        this.txtClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
        this.txtClient.CharacterCasing = CharacterCasing.Upper;
        this.txtClient.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.txtClient.Location = new Point(56, 17);
        this.txtClient.Name = StringTable.Get(587950847);
        this.txtClient.Size = new Size(61, 20);
        this.txtClient.TabIndex = 12;
        this.txtClient.Enter += new EventHandler(this.txtEnter);
        this.txtClient.KeyPress += new KeyPressEventHandler(this.txtKeyPress);
        this.txtClient.Validating += new CancelEventHandler(this.txtClient_Validating);
        //
        // txtUserID
        //
        this.txtUserID.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.txtUserID.AutoCompleteSource = AutoCompleteSource.CustomSource;
        this.txtUserID.CharacterCasing = CharacterCasing.Upper;
        this.txtUserID.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.txtUserID.Location = new Point(118, 17);
        this.txtUserID.Name = StringTable.Get(587953907);
        this.txtUserID.Size = new Size(91, 20);
        this.txtUserID.TabIndex = 13;
        this.txtUserID.Enter += new EventHandler(this.txtEnter);
        this.txtUserID.KeyPress += new KeyPressEventHandler(this.txtKeyPress);
        //
        // btnShow
        //
        this.btnShow.BackColor = Color.Transparent;
        this.btnShow.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.btnShow.Location = new Point(634, 9);
        this.btnShow.Name = StringTable.Get(587950954);
        this.btnShow.Size = new Size(75, 23);
        this.btnShow.TabIndex = 17;
        this.btnShow.Text = StringTable.Get(587950875);
        this.btnShow.UseVisualStyleBackColor = false;
        this.btnShow.Click += new EventHandler(this.RequestQuery);
        //
        // printPreviewDialog
        //
        this.printPreviewDialog.AutoScrollMargin = new Size(0, 0);
        this.printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
        this.printPreviewDialog.ClientSize = new Size(400, 300);
        this.printPreviewDialog.Document = this.printDocument;
        this.printPreviewDialog.Enabled = true;
        this.printPreviewDialog.Icon = ((Icon)(resources.GetObject(StringTable.Get(587950929))));
        this.printPreviewDialog.Name = StringTable.Get(587950960);
        this.printPreviewDialog.Visible = false;
        //
        // printDocument
        //
        this.printDocument.BeginPrint += new PrintEventHandler(this.printDocument_BeginPrint);
        this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
        //
        // grid
        //
        this.grid.AllowDragging = AllowDraggingEnum.None;
        this.grid.AllowEditing = false;
        this.grid.AllowMerging = AllowMergingEnum.FixedOnly;
        this.grid.BackColor = SystemColors.HighlightText;
        this.grid.ColumnInfo = resources.GetString(StringTable.Get(587955355));
        this.grid.Dock = DockStyle.Fill;
        this.grid.ExtendLastCol = true;
        this.grid.FocusRect = FocusRectEnum.Heavy;
        this.grid.Font = new Font(StringTable.Get(587955523), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.grid.ForeColor = SystemColors.WindowText;
        this.grid.HighLight = HighLightEnum.WithFocus;
        this.grid.Location = new Point(0, 40);
        this.grid.Name = StringTable.Get(587955386);
        this.grid.Rows.Count = 1;
        this.grid.Rows.MinSize = 25;
        this.grid.ScrollTips = true;
        this.grid.ShowCursor = true;
        this.grid.ShowSort = false;
        this.grid.Size = new Size(906, 461);
        this.grid.Styles = new CellStyleCollection(resources.GetString(StringTable.Get(587955030)));
        this.grid.TabIndex = 22;
        this.grid.AfterSort += new SortColEventHandler(this.grid_AfterSort);
        //
        // cmsMatchMode
        //
        this.cmsMatchMode.Items.AddRange(new ToolStripItem[] {
            this.menuExact,
            this.menuStartsWith,
            this.menuEndsWith});
        this.cmsMatchMode.Name = StringTable.Get(587945461);
        this.cmsMatchMode.Size = new Size(140, 70);
        this.cmsMatchMode.Text = StringTable.Get(587945448);
        //
        // menuExact
        //
        this.menuExact.Checked = true;
        this.menuExact.CheckState = CheckState.Checked;
        this.menuExact.Name = StringTable.Get(587945349);
        this.menuExact.Size = new Size(139, 22);
        this.menuExact.Text = StringTable.Get(587945396);
        this.menuExact.Click += new EventHandler(this.matchMenu_Click);
        //
        // menuStartsWith
        //
        this.menuStartsWith.Name = StringTable.Get(587945403);
        this.menuStartsWith.Size = new Size(139, 22);
        this.menuStartsWith.Text = StringTable.Get(587945386);
        this.menuStartsWith.Click += new EventHandler(this.matchMenu_Click);
        //
        // menuEndsWith
        //
        this.menuEndsWith.Name = StringTable.Get(587945031);
        this.menuEndsWith.Size = new Size(139, 22);
        this.menuEndsWith.Text = StringTable.Get(587945076);
        this.menuEndsWith.Click += new EventHandler(this.matchMenu_Click);
        //
        // lblSeries
        //
        this.lblSeries.AutoSize = true;
        this.lblSeries.BackColor = Color.Transparent;
        this.lblSeries.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblSeries.Location = new Point(219, 2);
        this.lblSeries.Name = StringTable.Get(587953718);
        this.lblSeries.Size = new Size(43, 13);
        this.lblSeries.TabIndex = 212;
        this.lblSeries.Text = StringTable.Get(587950162);
        //
        // txtBranch
        //
        this.txtBranch.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        this.txtBranch.AutoCompleteSource = AutoCompleteSource.CustomSource;
        this.txtBranch.CharacterCasing = CharacterCasing.Upper;
        this.txtBranch.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.txtBranch.Location = new Point(210, 17);
        this.txtBranch.Name = StringTable.Get(587950151);
        this.txtBranch.Size = new Size(61, 20);
        this.txtBranch.TabIndex = 211;
        //
        // StockLedgerForm
        //
        this.AcceptButton = this.btnShow;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(906, 501);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.panelTop);
        this.Name = StringTable.Get(587939391);
        this.Text = StringTable.Get(587939370);
        this.Load += new EventHandler(this.StockLedgerForm_Load);
        this.VisibleChanged += new EventHandler(this.StockLedgerForm_VisibleChanged);
        this.panelTop.ResumeLayout(false);
        this.panelTop.PerformLayout();
        ((ISupportInitialize)this.grid).EndInit();
        this.cmsMatchMode.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
