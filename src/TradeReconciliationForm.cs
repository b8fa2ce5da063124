/*
 * Shows a reconciliation grid that compares terminal and exchange quantities and amounts per
 * client and symbol. RequestQuery sends a query built from the current user name through the
 * owning MainForm. InvokeFillGrid later passes reply text to FillGrid on the UI thread, which
 * rebuilds the rows using the client box, the symbol box and the match-mode label as filters. Each
 * user sort runs grid_AfterSort, which removes earlier total rows and, depending on the sorted
 * column, inserts group subtotal rows and a footer. Printing walks the grid through the shared
 * printRowIndex across PrintPage calls. Load, query and regrouping all run under the base form's
 * syncLock.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Vtrade.Properties;

public sealed class TradeLogForm : BaseForm
{
    /// <summary>
    /// Static scratch slots that every styling step overwrites. They hold only the most recent
    /// range or style and are shared by all instances of this form.
    /// </summary>
    private static CellRange cellRange;
    private static CellStyle cellStyle;
    /// <summary>
    /// Set to true at the end of the load handler, inside the lock.
    /// </summary>
    private bool isLoaded;
    /// <summary>
    /// Zero-based offset into the data rows; the grid row printed is printRowIndex + 1 because row
    /// 0 is the header. It persists between PrintPage calls so each page resumes where the last one
    /// stopped. btnPrint_Click resets it, and so does the end of the final page.
    /// </summary>
    private int printRowIndex;

    private IContainer components;
    private Panel panelTop;
    private Button btnShow;
    private Label lblClient;
    private Label lblSymbol;
    private Label lblExchange;
    private ComboBox cmbExchange;
    private TextBox txtClient;
    private TextBox txtSymbol;
    private Label lblRecords;
    private Button btnPrint;
    private PrintPreviewDialog printPreviewDialog;
    private PrintDocument printDocument;
    private C1FlexGrid grid;
    private ContextMenuStrip cmsMatchMode;
    private ToolStripMenuItem menuExact;
    private ToolStripMenuItem menuStartsWith;
    private ToolStripMenuItem menuEndsWith;
    private Label lblMatchMode;
    private RadioButton rdoValue;
    private RadioButton rdoVolume;

    delegate void TableUpdateHandler(Hashtable rows, int count);

    /// <summary>
    /// owner must be assigned before the form loads, because the Load handler calls RequestQuery,
    /// which sends through owner.
    /// </summary>
    public TradeLogForm(MainForm mainForm)
    {
        owner = mainForm;
        InitializeComponent();
    }

    #region MakeAutoSugestion
    /// <summary>
    /// Appends to the symbol box's suggestion list without clearing entries added by earlier calls.
    /// </summary>
    private void AddAutoComplete(String[] values)
    {
        txtSymbol.AutoCompleteCustomSource.AddRange(values);
    }
    #endregion

    #region OnLoad
    /// <summary>
    /// Also wired to the Show button and to the Enter key in both text boxes. It only sends the
    /// request and leaves the grid rows unchanged; rows change only when FillGrid runs.
    /// </summary>
    private void RequestQuery(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            // Row minimum height is reapplied on every request; the designer sets the same value.
            grid.Rows.MinSize = 25;
            var query = string.Format(StringTable.Get(587945921), SharedState.UserName);
            owner.SendRequest(query);
        }
    }

    /// <summary>
    /// Loads in this order: styles the buttons, hides the four columns that
    /// rdoVolume_CheckedChanged also hides (matching the designer's default of rdoVolume checked),
    /// then sets up controls and styles under the lock, then requests data.
    /// </summary>
    private void TradeLogForm_Load(object sender, EventArgs e)
    {
        SetDefaultControls(null, btnShow);
        btnPrint.BackColor = btnShow.BackColor;
        btnPrint.ForeColor = btnShow.ForeColor;
        grid.Cols[StringTable.Get(587945875)].Visible = false;
        grid.Cols[StringTable.Get(587945910)].Visible = false;
        grid.Cols[StringTable.Get(587945897)].Visible = false;
        grid.Cols[StringTable.Get(587945537)].Visible = false;
        PrepareGrid();
        lock (syncLock)
        {
            SetDefaultControls(txtClient, btnShow);
            // Selects the first of the six exchange entries added in InitializeComponent.
            cmbExchange.SelectedIndex = 0;
            lblRecords.Text = StringTable.Get(587951684);
            // Styles have to exist before any grouping code looks them up by name.
            ApplyGridFontSize(Settings.Default.TradelogFontSize);
            isLoaded = true;
        }
        // Called after the lock is released; RequestQuery takes the same lock itself, and Monitor
        // locks are re-entrant in any case.
        RequestQuery(null, null);
    }

    /// <summary>
    /// Public, so it can be called again to change the font size. It restyles the built-in
    /// GrandTotal and Subtotal styles and adds named custom styles, all in bold at fontSize. The
    /// grouping and print code later looks these names up.
    /// </summary>
    public void ApplyGridFontSize(float fontSize)
    {
        cellStyle = grid.Styles[CellStyleEnum.GrandTotal];
        string fontName = cellStyle.Font.FontFamily.Name;
        cellStyle.BackColor = Color.Black;
        cellStyle.ForeColor = Color.White;
        cellStyle.Font = new Font(Font.FontFamily, fontSize, FontStyle.Bold);

        cellStyle = grid.Styles[CellStyleEnum.Subtotal0];
        cellStyle.BackColor = Color.DarkBlue;
        cellStyle.ForeColor = Color.White;
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = grid.Styles[CellStyleEnum.Subtotal1];
        cellStyle.BackColor = Color.DarkRed;
        cellStyle.ForeColor = Color.White;
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        // The two styles below share colors. Their names are the same two strings that
        // printDocument_PrintPage compares the side column against.
        cellStyle = grid.Styles.Add(StringTable.Get(587954954));
        cellStyle.BackColor = Color.FromArgb(227, 211, 162);
        cellStyle.ForeColor = Color.FromArgb(126, 95, 1);
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = grid.Styles.Add(StringTable.Get(587955141));
        cellStyle.BackColor = Color.FromArgb(227, 211, 162);
        cellStyle.ForeColor = Color.FromArgb(126, 95, 1);
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = grid.Styles.Add(StringTable.Get(587954944));
        cellStyle.BackColor = Color.FromArgb(167, 220, 246);
        cellStyle.ForeColor = Color.FromArgb(9, 116, 168);
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = grid.Styles.Add(StringTable.Get(587955005));
        cellStyle.BackColor = Color.FromArgb(167, 220, 246);
        cellStyle.ForeColor = Color.FromArgb(9, 116, 168);
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        // GroupByBroker applies this style to its group-level rows.
        cellStyle = grid.Styles.Add(StringTable.Get(587951694));
        cellStyle.ForeColor = Color.Black;
        cellStyle.BackColor = Color.LightGray;
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        // The grouping methods apply this style to subtotal rows and to the footer row.
        cellStyle = grid.Styles.Add(StringTable.Get(587951737));
        cellStyle.ForeColor = Color.Black;
        cellStyle.BackColor = Color.LightGray;
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);
    }
    #endregion

    #region VTRADE DATA
    /// <summary>
    /// Control.Invoke runs FillGrid on the thread that owns the form, so callers on other threads
    /// can deliver reply text. The caller blocks until FillGrid returns.
    /// </summary>
    public void InvokeFillGrid(string text)
    {
        Invoke((MethodInvoker)(() => FillGrid(text)));
    }

    /// <summary>
    /// Row count 1 keeps only the header, which discards earlier data and any inserted total rows.
    /// Records are separated by '*', and empty records are dropped. Each record needs at least six
    /// comma fields: client, symbol, terminal qty, exchange qty, terminal amount, exchange amount.
    /// A shorter record throws IndexOutOfRangeException.
    /// </summary>
    private void FillGrid(string text)
    {
        grid.Rows.Count = 1;
        var lines = text.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
        double terminalQtyTotal = 0, exchangeQtyTotal = 0, terminalAmountTotal = 0, exchangeAmountTotal = 0, terminalPriceTotal = 0, exchangePriceTotal = 0, priceDiffTotal = 0;
        foreach (var line in lines)
        {
            var fields = line.Split(',');
            var client = fields[0];
            var symbol = fields[1];
            // A record passes the client filter when the client box is empty or holds exactly the
            // record's client.
            if ((txtClient.Text == client) || (txtClient.Text == string.Empty))
            {
                // Because && binds tighter than ||, a record passes when the symbol box is empty,
                // or when the label holds one of three mode strings and the symbol matches
                // exactly, by prefix or by suffix. The label text comes from menuMatch_Click.
                if (txtSymbol.Text == symbol && lblMatchMode.Text == StringTable.Get(587945982) || (txtSymbol.Text == string.Empty) || (symbol.StartsWith(txtSymbol.Text) && lblMatchMode.Text == StringTable.Get(587945958)) || (txtSymbol.Text == string.Empty) || (symbol.EndsWith(txtSymbol.Text) && lblMatchMode.Text == StringTable.Get(587952287)) || (txtSymbol.Text == string.Empty))
                {
                    var terminalQty = 0.00;
                    // TryParse sets the out value to 0 on failure, so an unparsable number counts
                    // as zero and does not throw.
                    double.TryParse(fields[2], out terminalQty);

                    var exchangeQty = 0.00;
                    double.TryParse(fields[3], out exchangeQty);

                    var terminalAmount = 0.00;
                    double.TryParse(fields[4], out terminalAmount);

                    var exchangeAmount = 0.00;
                    double.TryParse(fields[5], out exchangeAmount);

                    // Average price is amount divided by quantity, with 0 when quantity is 0,
                    // which avoids Infinity or NaN. Example: amount 1000 for qty 10 gives 100.
                    var terminalPrice = terminalQty == 0 ? 0 : (terminalAmount / terminalQty);
                    var exchangePrice = exchangeQty == 0 ? 0 : (exchangeAmount / exchangeQty);
                    // The price gap is weighted only by the quantity both sides share. Example:
                    // terminal 10 @ 100 and exchange 8 @ 101 give lot 8 and diff (101 - 100) * 8 =
                    // 8.
                    var lot = Math.Min(terminalQty, exchangeQty);
                    var diff = (exchangePrice - terminalPrice) * lot;

                    var row = grid.Rows.Add();
                    row[StringTable.Get(587949924)] = client;
                    row[StringTable.Get(587953808)] = symbol;
                    row[StringTable.Get(587951974)] = terminalQty;
                    row[StringTable.Get(587945966)] = terminalPrice;
                    row[StringTable.Get(587945875)] = terminalAmount;
                    row[StringTable.Get(587951937)] = exchangeQty;
                    row[StringTable.Get(587945856)] = exchangePrice;
                    row[StringTable.Get(587945910)] = exchangeAmount;
                    // Differences are terminal minus exchange. The two columns after them hold the
                    // combined sums of both sides.
                    row[StringTable.Get(587945892)] = terminalQty - exchangeQty;
                    row[StringTable.Get(587945897)] = terminalAmount - exchangeAmount;
                    row[StringTable.Get(587945566)] = exchangeQty + terminalQty;
                    row[StringTable.Get(587945537)] = exchangeAmount + terminalAmount;
                    row[StringTable.Get(587945588)] = diff;
                    terminalQtyTotal += terminalQty;
                    exchangeQtyTotal += exchangeQty;
                    terminalAmountTotal += terminalAmount;
                    exchangeAmountTotal += exchangeAmount;
                    terminalPriceTotal += terminalPrice;
                    exchangePriceTotal += exchangePrice;
                    priceDiffTotal += diff;
                }
            }
        }
        // The total row is appended even when no record passed the filters; its values are then
        // all zero. The marker string in the client column is what RemoveTotalRows and the print
        // routine look for.
        var totalRow = grid.Rows.Add();
        totalRow[StringTable.Get(587949924)] = StringTable.Get(587952263);
        totalRow[StringTable.Get(587953808)] = StringTable.Get(587945598);
        totalRow[StringTable.Get(587951974)] = terminalQtyTotal;
        totalRow[StringTable.Get(587945875)] = terminalAmountTotal;
        totalRow[StringTable.Get(587951937)] = exchangeQtyTotal;
        totalRow[StringTable.Get(587945910)] = exchangeAmountTotal;
        totalRow[StringTable.Get(587945892)] = terminalQtyTotal - exchangeQtyTotal;
        totalRow[StringTable.Get(587945897)] = terminalAmountTotal - exchangeAmountTotal;
        totalRow[StringTable.Get(587945566)] = exchangeQtyTotal + terminalQtyTotal;
        totalRow[StringTable.Get(587945537)] = exchangeAmountTotal + terminalAmountTotal;
        totalRow[StringTable.Get(587945588)] = priceDiffTotal;
    }
    #endregion

    #region Calculation
    /// <summary>
    /// Scans data rows from index 1 and removes every row whose first column contains either marker
    /// string. After a removal, i is decremented so the row that moved up into position i is
    /// checked too; without this, two adjacent marked rows would leave the second in place.
    /// </summary>
    private void RemoveTotalRows()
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
    /// Sorts by clientIndex and then by column 0, so rows end up ordered by column 0. It then walks
    /// the rows and inserts a subtotal row each time column 0 changes, followed by a footer with
    /// overall sums.
    /// </summary>
    private void GroupByFirstColumn()
    {
        int clientIndex = grid.Cols[StringTable.Get(587950438)].Index;
        grid.Sort(SortFlags.Ascending, clientIndex);
        grid.Sort(SortFlags.Ascending, 0);
        if (grid.Rows.Count < 2) return;

        // Appends a sentinel row whose column 0 differs from any data value. Reaching it forces
        // one last change, which flushes the final group, and the sentinel itself becomes the
        // footer row.
        grid.Rows.Add();
        grid[grid.Rows.Count - 1, 0] = StringTable.Get(587951837);
        grid[grid.Rows.Count - 1, clientIndex] = StringTable.Get(587951837);

        string currentSymbol = grid[1, 0].ToString();
        var groupTradeQty = 0;
        var groupExecQty = 0;
        double groupTradeAmount = 0;
        double groupExecAmount = 0;
        double totalTradeAmount = 0;
        double totalExecAmount = 0;
        var totalTradeQty = 0;
        var totalExecQty = 0;
        for (var i = 1; i < grid.Rows.Count; i++)
        {
            // A change inserts the subtotal at i, which pushes the new group's first row to i + 1.
            // The loop's own i++ then lands on that row, and it is added in the else branch. When
            // the sentinel is reached, its empty cells convert to 0, so it adds nothing.
            if (currentSymbol != grid[i, 0].ToString())
            {
                var previousSymbol = currentSymbol;
                currentSymbol = grid[i, 0].ToString();

                grid.AllowMerging = AllowMergingEnum.Free;
                var row = grid.Rows.Insert(i);
                cellRange = grid.GetCellRange(i, 0, i, grid.Cols.Count - 1);
                cellRange.Style = grid.Styles[StringTable.Get(587951737)];
                row.AllowMerging = true;
                // The same text goes into two adjacent columns. With AllowMergingEnum.Free and row
                // merging on, equal adjacent cells can display as one.
                row[StringTable.Get(587953808)] = row[StringTable.Get(587953489)] = string.Format(StringTable.Get(587950558), previousSymbol);

                row[2] = groupTradeQty;
                // Columns 2 and 4 are read as quantities and columns 3 and 5 as prices. A group
                // average is amount divided by quantity, rounded to 2 places. Example: 10 @ 100
                // and 5 @ 106 give amount 1530, qty 15, average 102.
                row[3] = Math.Round((groupTradeAmount == 0 ? 0 : groupTradeAmount / groupTradeQty), 2);

                row[4] = groupExecQty;
                row[5] = Math.Round((groupExecAmount == 0 ? 0 : groupExecAmount / groupExecQty), 2);

                var tradeAmt = Math.Round(groupTradeAmount, 2);
                var execAmt = Math.Round(groupExecAmount, 2);

                row[StringTable.Get(587952267)] = row[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), tradeAmt);
                row[StringTable.Get(587950438)] = row[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), execAmt);
                row[StringTable.Get(587950367)] = row[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (execAmt - tradeAmt));
                row[StringTable.Get(587950649)] = row[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (groupTradeQty - groupExecQty));

                groupTradeQty = 0;
                groupExecQty = 0;
                groupTradeAmount = 0;
                groupExecAmount = 0;
            }
            else
            {
                var tradeQty = 0;
                var execQty = 0;
                // Convert.ToInt32 rounds a fractional quantity to the nearest integer, and a null
                // cell becomes 0.
                tradeQty = Convert.ToInt32(grid[i, 2]);
                execQty = Convert.ToInt32(grid[i, 4]);
                groupTradeQty += tradeQty;
                groupExecQty += execQty;
                totalTradeQty += tradeQty;
                totalExecQty += execQty;
                groupTradeAmount += Convert.ToDouble(grid[i, 3]) * tradeQty;
                groupExecAmount += Convert.ToDouble(grid[i, 5]) * execQty;
                totalTradeAmount += Convert.ToDouble(grid[i, 3]) * tradeQty;
                totalExecAmount += Convert.ToDouble(grid[i, 5]) * execQty;
            }
        }
        // The last row is the sentinel appended before the loop; it receives the overall totals.
        Row totalRow = grid.Rows[grid.Rows.Count - 1];
        totalRow.AllowMerging = true;
        totalRow[StringTable.Get(587953808)] = StringTable.Get(587945695);
        totalRow[StringTable.Get(587953489)] = StringTable.Get(587945695);
        totalRow[StringTable.Get(587951979)] = Math.Round((totalTradeQty == 0 ? 0 : totalTradeAmount / totalTradeQty), 2);
        totalRow[StringTable.Get(587951991)] = Math.Round((totalExecQty == 0 ? 0 : totalExecAmount / totalExecQty), 2);
        totalRow[StringTable.Get(587951974)] = totalTradeQty;
        totalRow[StringTable.Get(587951937)] = totalExecQty;

        totalRow[StringTable.Get(587952267)] = totalRow[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), totalTradeAmount);
        totalRow[StringTable.Get(587950438)] = totalRow[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), totalExecAmount);
        totalRow[StringTable.Get(587950367)] = totalRow[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (totalExecAmount - totalTradeAmount));
        totalRow[StringTable.Get(587950649)] = totalRow[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (totalTradeQty - totalExecQty));

        cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
        cellRange.Style = grid.Styles[StringTable.Get(587951737)];
    }
    /// <summary>
    /// Groups rows by client and symbol in two passes. The first pass inserts a subtotal whenever
    /// either symbol or client changes. The second pass inserts client-level rows built from the
    /// marked rows. totalRow is the Row object added before both passes, so it still addresses the
    /// sentinel after rows are inserted above it.
    /// </summary>
    private void GroupByClient()
    {
        int symbolIndex = 0;
        int clientIndex = grid.Cols[StringTable.Get(587950438)].Index;
        grid.AllowMerging = AllowMergingEnum.Free;
        // Sorting by symbol first and then by client orders rows by client. Grouping depends on
        // rows with the same key being adjacent.
        grid.Sort(SortFlags.Ascending, symbolIndex);
        grid.Sort(SortFlags.Ascending, clientIndex);
        if (grid.Rows.Count < 2) return;

        // Sentinel and footer row; its marker values make the last comparison differ so the final
        // group is flushed.
        Row totalRow = grid.Rows.Add();
        totalRow.AllowMerging = true;
        grid[grid.Rows.Count - 1, symbolIndex] = StringTable.Get(587945673);
        grid[grid.Rows.Count - 1, clientIndex] = StringTable.Get(587951837);
        grid[grid.Rows.Count - 1, StringTable.Get(587945700)] = StringTable.Get(587951837);

        string currentSymbol = grid[1, symbolIndex].ToString();
        string currentClient = grid[1, clientIndex].ToString();

        int groupTradeQty = 0;
        int groupExecQty = 0;
        var groupTradeAmount = 0.00;
        var groupExecAmount = 0.00;
        int totalTradeQty = 0;
        int totalExecQty = 0;
        var totalTradeAmount = 0.00;
        var totalExecAmount = 0.00;
        for (int i = 1; i < grid.Rows.Count; i++)
        {
            if ((currentSymbol != grid[i, symbolIndex].ToString()) || (currentClient != grid[i, clientIndex].ToString()))
            {
                var previousSymbol = currentSymbol;
                currentSymbol = grid[i, symbolIndex].ToString();

                // The subtotal is stamped with currentClient before currentClient is advanced, so
                // it records the client of the group that just ended.
                Row row = grid.Rows.Insert(i);
                row.AllowMerging = true;

                cellRange = grid.GetCellRange(i, symbolIndex, i, grid.Cols.Count - 1);
                cellRange.Style = grid.Styles[StringTable.Get(587951737)];

                row[0] = row[1] = string.Format(StringTable.Get(587950558), previousSymbol);

                row[2] = groupTradeQty;
                row[3] = Math.Round((groupTradeAmount == 0 ? 0 : groupTradeAmount / groupTradeQty), 2);

                row[4] = groupExecQty;
                row[5] = Math.Round((groupExecAmount == 0 ? 0 : groupExecAmount / groupExecQty), 2);

                var tradeAmt = Math.Round(groupTradeAmount, 2);
                var execAmt = Math.Round(groupExecAmount, 2);

                row[StringTable.Get(587952267)] = row[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), tradeAmt);
                row[StringTable.Get(587950438)] = row[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), execAmt);
                row[StringTable.Get(587950367)] = row[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (execAmt - tradeAmt));
                row[StringTable.Get(587950649)] = row[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (groupTradeQty - groupExecQty));

                row[StringTable.Get(587945700)] = currentClient;

                // Skips past the inserted row to the new group's first row and seeds the group
                // sums from that row alone, since the else branch does not run for it.
                i++;
                currentClient = grid[i, clientIndex].ToString();

                var tradeQty = 0;
                var execQty = 0;
                tradeQty = Convert.ToInt32(grid[i, 2]);
                execQty = Convert.ToInt32(grid[i, 4]);
                groupTradeQty = tradeQty;
                groupExecQty = execQty;
                groupTradeAmount = Convert.ToDouble(grid[i, 3]) * tradeQty;
                groupExecAmount = Convert.ToDouble(grid[i, 5]) * execQty;
            }
            else
            {
                var tradeQty = 0;
                var execQty = 0;
                tradeQty = Convert.ToInt32(grid[i, 2]);
                execQty = Convert.ToInt32(grid[i, 4]);
                groupTradeQty += tradeQty;
                groupExecQty += execQty;
                groupTradeAmount += Convert.ToDouble(grid[i, 3]) * tradeQty;
                groupExecAmount += Convert.ToDouble(grid[i, 5]) * execQty;
            }
            // Overall totals add every row the loop visits, but not the inserted subtotal rows,
            // which i++ steps over. Quantity times price rebuilds each row's amount.
            totalTradeQty += Convert.ToInt32(grid[i, 2]);
            totalExecQty += Convert.ToInt32(grid[i, 4]);
            totalTradeAmount += Convert.ToDouble(grid[i, 3]) * Convert.ToDouble(grid[i, 2]);
            totalExecAmount += Convert.ToDouble(grid[i, 5]) * Convert.ToDouble(grid[i, 4]);
        }

        // Finds the first row whose first column contains the searched string and takes its client
        // as the starting point of the second pass.
        int groupRow = 0;
        for (int i = 1; i < grid.Rows.Count; i++)
        {
            if (grid[i, 0].ToString().Contains(StringTable.Get(587951656)))
            {
                currentClient = grid[i, StringTable.Get(587945700)].ToString();
                groupRow = i;
                break;
            }
        }

        // For each row whose first column holds the marker text, a change of client inserts a
        // client-level row just below the last marked row of the previous client and restarts the
        // sums. The current row is then added after the if/else.
        for (int i = 1; i < grid.Rows.Count; i++)
        {
            if (grid[i, 0].ToString().Contains(StringTable.Get(587945673)))
            {
                if (currentClient != grid[i, StringTable.Get(587945700)].ToString())
                {
                    var previousClient = currentClient;

                    currentSymbol = grid[i, symbolIndex].ToString();
                    // Inserting at groupRow + 1 shifts every later row down by one, which is why i
                    // is advanced right after.
                    Row row = grid.Rows.Insert(groupRow + 1);
                    row.AllowMerging = true;
                    cellRange = grid.GetCellRange(groupRow + 1, 0, groupRow + 1, grid.Cols.Count - 1);
                    cellRange.Style = grid.Styles[StringTable.Get(587951737)];
                    row[0] = row[1] = string.Format(StringTable.Get(587951764), previousClient);

                    row[2] = groupTradeQty;
                    row[3] = Math.Round((groupTradeAmount == 0 ? 0 : groupTradeAmount / groupTradeQty), 2);

                    row[4] = groupExecQty;
                    row[5] = Math.Round((groupExecAmount == 0 ? 0 : groupExecAmount / groupExecQty), 2);

                    var tradeAmt = Math.Round(groupTradeAmount, 2);
                    var execAmt = Math.Round(groupExecAmount, 2);

                    row[StringTable.Get(587952267)] = row[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), tradeAmt);
                    row[StringTable.Get(587950438)] = row[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), execAmt);
                    row[StringTable.Get(587950367)] = row[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (execAmt - tradeAmt));
                    row[StringTable.Get(587950649)] = row[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (groupTradeQty - groupExecQty));

                    row[StringTable.Get(587945700)] = currentClient;

                    groupTradeQty = 0;
                    groupExecQty = 0;
                    groupTradeAmount = 0.00;
                    groupExecAmount = 0.00;
                    i++;
                    currentClient = grid[i, StringTable.Get(587945700)].ToString();
                    groupRow = i;
                }
                else
                {
                    groupRow = i;
                }
                var tradeQty = 0;
                var execQty = 0;
                tradeQty = Convert.ToInt32(grid[i, 2]);
                execQty = Convert.ToInt32(grid[i, 4]);
                groupTradeQty += tradeQty;
                groupExecQty += execQty;
                groupTradeAmount += Convert.ToDouble(grid[i, 3]) * tradeQty;
                groupExecAmount += Convert.ToDouble(grid[i, 5]) * execQty;
            }
        }
        //Footer
        totalRow[0] = totalRow[1] = StringTable.Get(587945695);
        totalRow[2] = totalTradeQty;
        totalRow[3] = Math.Round((totalTradeQty == 0 ? 0 : totalTradeAmount / totalTradeQty), 2);
        totalRow[4] = totalExecQty;
        totalRow[5] = Math.Round((totalExecQty == 0 ? 0 : totalExecAmount / totalExecQty), 2);
        totalRow[StringTable.Get(587952267)] = totalRow[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), totalTradeAmount);
        totalRow[StringTable.Get(587950438)] = totalRow[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), totalExecAmount);
        totalRow[StringTable.Get(587950367)] = totalRow[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (totalExecAmount - totalTradeAmount));
        totalRow[StringTable.Get(587950649)] = totalRow[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (totalTradeQty - totalExecQty));
        totalRow[StringTable.Get(587945700)] = currentClient;

        cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
        cellRange.Style = grid.Styles[StringTable.Get(587951737)];
    }
    /// <summary>
    /// Same two-pass layout as GroupByClient, but the group key is fixed to column index 11 and
    /// cells are written by index. Column 1 gets the trade amount, and column 6 the exec amount.
    /// </summary>
    private void GroupByBroker()
    {
        var symbolIndex = 0;
        var groupIndex = 11;
        grid.Sort(SortFlags.Ascending, symbolIndex);
        grid.Sort(SortFlags.Ascending, groupIndex);

        if (grid.Rows.Count < 2) return;

        // Sentinel row; its marked group column forces a final flush and it later becomes the
        // footer.
        grid.Rows.Add();
        grid[grid.Rows.Count - 1, symbolIndex] = StringTable.Get(587945673);
        grid[grid.Rows.Count - 1, groupIndex] = StringTable.Get(587951837);

        var currentSymbol = grid[1, symbolIndex].ToString();
        var currentGroup = grid[1, groupIndex].ToString();
        int groupTradeQty = 0;
        int groupExecQty = 0;
        double groupTradeAmount = 0;
        double groupExecAmount = 0;
        int totalTradeQty = 0;
        int totalExecQty = 0;
        double totalTradeAmount = 0;
        double totalExecAmount = 0;
        for (var i = 1; i < grid.Rows.Count; i++)
        {
            if ((currentSymbol != grid[i, symbolIndex].ToString()) || (currentGroup != grid[i, groupIndex].ToString()))
            {
                // Subtotal row for the symbol and group block that just ended. i then advances to
                // the new block's first row, and that row seeds the sums.
                var previousSymbol = currentSymbol; currentSymbol = grid[i, symbolIndex].ToString();
                grid.Rows.Insert(i);
                cellRange = grid.GetCellRange(i, symbolIndex, i, grid.Cols.Count - 1);
                cellRange.Style = grid.Styles[StringTable.Get(587951737)];

                grid[i, 0] = string.Format(StringTable.Get(587950558), previousSymbol);
                grid[i, 1] = Math.Round(groupTradeAmount, 2);

                grid[i, 2] = groupTradeQty;
                grid[i, 4] = groupExecQty;

                grid[i, 3] = Math.Round((groupTradeAmount == 0 ? 0 : groupTradeAmount / groupTradeQty), 2);
                grid[i, 5] = Math.Round((groupExecAmount == 0 ? 0 : groupExecAmount / groupExecQty), 2);

                grid[i, 6] = Math.Round(groupExecAmount, 2);
                grid[i, groupIndex] = currentGroup;

                i++;
                currentGroup = grid[i, groupIndex].ToString();

                var tradeQty = 0;
                var execQty = 0;
                tradeQty = Convert.ToInt32(grid[i, 2]);
                execQty = Convert.ToInt32(grid[i, 4]);
                groupTradeQty = tradeQty;
                groupExecQty = execQty;
                groupTradeAmount = Convert.ToDouble(grid[i, 3]) * tradeQty;
                groupExecAmount = Convert.ToDouble(grid[i, 5]) * execQty;
            }
            else
            {
                var tradeQty = 0;
                var execQty = 0;
                tradeQty = Convert.ToInt32(grid[i, 2]);
                execQty = Convert.ToInt32(grid[i, 4]);
                groupTradeQty += tradeQty;
                groupExecQty += execQty;
                groupTradeAmount += Convert.ToDouble(grid[i, 3]) * tradeQty;
                groupExecAmount += Convert.ToDouble(grid[i, 5]) * execQty;
            }
            // Overall totals are taken from every visited row apart from the inserted subtotal
            // rows.
            totalTradeQty += Convert.ToInt32(grid[i, 2]);
            totalExecQty += Convert.ToInt32(grid[i, 4]);
            totalTradeAmount += Convert.ToDouble(grid[i, 3]) * Convert.ToDouble(grid[i, 2]);
            totalExecAmount += Convert.ToDouble(grid[i, 5]) * Convert.ToDouble(grid[i, 4]);
        }
        //Total 
        int groupRow = 0;
        for (var i = 1; i < grid.Rows.Count; i++)
        {
            if (grid[i, 0].ToString().Contains(StringTable.Get(587951656)))
            {
                currentGroup = grid[i, groupIndex].ToString();
                groupRow = i;
                break;
            }
        }

        // Second pass: a change of the group column among the marked rows inserts a group-level
        // row below the previous group's last marked row, using the lighter style added in
        // ApplyGridFontSize.
        for (var i = 1; i < grid.Rows.Count; i++)
        {
            if (grid[i, 0].ToString().Contains(StringTable.Get(587945673)))
            {
                if (currentGroup != grid[i, groupIndex].ToString())
                {
                    var previousGroup = currentGroup; currentSymbol = grid[i, symbolIndex].ToString();
                    grid.Rows.Insert(groupRow + 1);
                    cellRange = grid.GetCellRange(groupRow + 1, 0, groupRow + 1, grid.Cols.Count - 1);
                    cellRange.Style = grid.Styles[StringTable.Get(587951694)];

                    grid[groupRow + 1, 0] = string.Format(StringTable.Get(587951764), previousGroup);
                    grid[groupRow + 1, 1] = Math.Round(groupTradeAmount, 2);

                    grid[groupRow + 1, 2] = groupTradeQty;
                    // Here the zero test is on quantity, so a group with no quantity shows 0.0
                    // rather than dividing.
                    grid[groupRow + 1, 3] = (groupTradeQty == 0 ? 0.0 : Math.Round(groupTradeAmount / groupTradeQty, 2));

                    grid[groupRow + 1, 4] = groupExecQty;
                    grid[groupRow + 1, 5] = (groupExecQty == 0 ? 0.0 : Math.Round(groupExecAmount / groupExecQty, 2));

                    grid[groupRow + 1, 6] = Math.Round(groupExecAmount, 2);
                    grid[groupRow + 1, StringTable.Get(587950438)] = previousGroup;

                    groupTradeQty = 0;
                    groupExecQty = 0;
                    groupTradeAmount = 0;
                    groupExecAmount = 0;
                    i++;
                    currentGroup = grid[i, groupIndex].ToString();
                    groupRow = i;
                }
                else
                {
                    groupRow = i;
                }

                var tradeQty = 0;
                var execQty = 0;
                tradeQty = Convert.ToInt32(grid[i, 2]);
                execQty = Convert.ToInt32(grid[i, 4]);
                groupTradeQty += tradeQty;
                groupExecQty += execQty;
                groupTradeAmount += Convert.ToDouble(grid[i, 3]) * tradeQty;
                groupExecAmount += Convert.ToDouble(grid[i, 5]) * execQty;
            }
        }
        //Footer        
        grid[grid.Rows.Count - 1, StringTable.Get(587953808)] = StringTable.Get(587945695);
        // Footer cells are formatted strings from NumberFormatter. When a quantity total is 0, a
        // fixed string is passed in place of the average.
        grid[grid.Rows.Count - 1, 1] = NumberFormatter.FormatNumber(totalTradeQty == 0 ? StringTable.Get(587954968) : ("" + (totalTradeAmount / totalTradeQty)));
        grid[grid.Rows.Count - 1, 2] = NumberFormatter.FormatNumber("" + totalTradeQty);
        grid[grid.Rows.Count - 1, 4] = NumberFormatter.FormatNumber("" + totalExecQty);
        grid[grid.Rows.Count - 1, 3] = NumberFormatter.FormatAmount("" + totalTradeAmount);
        grid[grid.Rows.Count - 1, 5] = NumberFormatter.FormatAmount("" + totalExecAmount);
        grid[grid.Rows.Count - 1, 6] = NumberFormatter.FormatNumber(totalExecQty == 0 ? StringTable.Get(587954968) : ("" + (totalExecAmount / totalExecQty)));
        grid[grid.Rows.Count - 1, StringTable.Get(587950438)] = StringTable.Get(587945706);

        cellRange = grid.GetCellRange(grid.Rows.Count - 1, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);
        cellRange.Style = grid.Styles[StringTable.Get(587951737)];
    }
    #endregion

    #region GrpChange
    /// <summary>
    /// Runs after each sort. It first strips rows left by earlier grouping so totals are never
    /// grouped twice, then regroups by the sorted column: column 0, the client-keyed column or the
    /// broker-keyed column. A sort on any other column leaves the rows ungrouped.
    /// </summary>
    private void grid_AfterSort(object sender, SortColEventArgs e)
    {
        lock (syncLock)
        {
            // Any exception is discarded. The grid then keeps whatever rows had been removed or
            // inserted before the failure.
            try
            {
                RemoveTotalRows();

                if (e.Col == 0)
                    GroupByFirstColumn();

                if (e.Col == grid.Cols[StringTable.Get(587950438)].Index)
                    GroupByClient();

                if (e.Col == grid.Cols[StringTable.Get(587954091)].Index)
                    GroupByBroker();
            }
            catch
            {
            }
        }
    }
    #endregion

    #region KeyPress
    private void CheckKeyPress(object sender, KeyPressEventArgs e)
    {
        // 13 is the Enter key, which requests data again from either text box.
        if (e.KeyChar == 13)
        {
            RequestQuery(sender, null);
        }
        // Lets through letters A–Z and a–z, digits 0–9, Backspace (8), '-' (45), '\' (92) and '/'
        // (47). Every other key, including Enter, is marked handled and so never reaches the text
        // box.
        if ((e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122) || (e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8) || e.KeyChar == 45 || e.KeyChar == 92 || e.KeyChar == 47)
        {
            e.Handled = false;
        }
        else
        {
            e.Handled = true;
        }
    }
    #endregion

    #region GotFocus
    /// <summary>
    /// Wired to the Enter event of both text boxes. Selecting all lets typing replace the previous
    /// filter.
    /// </summary>
    private void txt_GotFocus(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }
    #endregion

    #region VisibleChanged
    /// <summary>
    /// Runs on every show. The symbol filter is always cleared. A read-only client box keeps its
    /// text and focus moves to the symbol box; otherwise the client box is cleared and focused.
    /// </summary>
    private void TradeLogForm_VisibleChanged(object sender, EventArgs e)
    {
        if (!Visible) return;
        txtSymbol.Text = string.Empty;

        if (txtClient.ReadOnly)
        {
            txtSymbol.Focus();
            return;
        }
        txtClient.Text = string.Empty;
        txtClient.Focus();
    }
    #endregion

    #region Pritn Click
    private void btnPrint_Click(object sender, EventArgs e)
    {
        // Restarts printing from the first data row before the preview renders pages.
        printRowIndex = 0;
        printPreviewDialog.ShowDialog();
    }
    #endregion

    #region Print Page                      
    /// <summary>
    /// Draws one page: a header block and column titles at fixed x offsets, then rows from
    /// printRowIndex onward. Rows containing the total marker take the else branch and print as two
    /// bold lines; all other rows print as one plain line. When the running y reaches the bottom
    /// margin, the index moves past the drawn row and HasMorePages asks for another call, which
    /// resumes there.
    /// </summary>
    private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
    {
        var left = 50;
        var top = e.MarginBounds.Top;
        Brush brush = new SolidBrush(Color.Black);
        var font = new Font(Font.FontFamily, 10, FontStyle.Bold);
        SizeF size;
        size = new SizeF();
        size = e.Graphics.MeasureString(SharedState.Phone, font);
        // Centers the phone text within the margin width, then draws it 100 units further right.
        int titleLeft = (e.MarginBounds.Width - (int)size.Width) / 2;

        e.Graphics.DrawString(SharedState.Phone, font, brush, titleLeft + 100, top);
        top = top + 15;
        e.Graphics.DrawString(StringTable.Get(587945628), font, brush, left, top);
        top = top + 15;

        e.Graphics.DrawString(StringTable.Get(587945661) + DateTime.Now, font, brush, left, top);
        top = top + 15;

        e.Graphics.DrawString(StringTable.Get(587945640), font, brush, left, top);
        top = top + 15;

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
        top = top + 6;
        e.Graphics.DrawString(StringTable.Get(587945640), font, brush, left, top);
        top = top + 15;
        while (printRowIndex < grid.Rows.Count - 1)
        {
            var symbol = grid[printRowIndex + 1, StringTable.Get(587952303)].ToString();
            if (!symbol.Contains(StringTable.Get(587952263)))
            {
                font = new Font(Font.FontFamily, 10);
                var exchange = grid[printRowIndex + 1, StringTable.Get(587953489)].ToString();
                var orderNo = grid[printRowIndex + 1, StringTable.Get(587952267)].ToString();
                var branch = grid[printRowIndex + 1, StringTable.Get(587950367)].ToString();
                var quantity = grid[printRowIndex + 1, StringTable.Get(587951974)].ToString();
                var side = grid[printRowIndex + 1, StringTable.Get(587945312)].ToString();
                var time = grid[printRowIndex + 1, StringTable.Get(587945323)].ToString();
                var price = NumberFormatter.FormatPrice(grid[printRowIndex + 1, StringTable.Get(587951979)].ToString());
                var client = grid[printRowIndex + 1, StringTable.Get(587950438)].ToString();
                var broker = grid[printRowIndex + 1, StringTable.Get(587954091)].ToString();

                // When the side column equals either of the two style-name strings, quantity and
                // price come from the exchange columns instead of the terminal ones.
                if (side == StringTable.Get(587954954) || side == StringTable.Get(587955141))
                {
                    quantity = grid[printRowIndex + 1, StringTable.Get(587951937)].ToString();
                    price = NumberFormatter.FormatPrice(grid[printRowIndex + 1, StringTable.Get(587951991)].ToString());
                }

                e.Graphics.DrawString(symbol, font, brush, left, top);
                e.Graphics.DrawString(exchange, font, brush, left + 100, top);
                e.Graphics.DrawString(time, font, brush, left + 150, top);
                e.Graphics.DrawString(branch, font, brush, left + 220, top);
                e.Graphics.DrawString(orderNo, font, brush, left + 290, top);
                e.Graphics.DrawString(side, font, brush, left + 420, top);
                // Quantity and price are right-aligned: the measured width is subtracted from the
                // column's right edge (x 530 and 600).
                size = e.Graphics.MeasureString(quantity, font);
                var width = (int)size.Width;
                e.Graphics.DrawString(quantity, font, brush, left + 530 - width, top);
                size = e.Graphics.MeasureString(price, font);
                width = (int)size.Width;
                e.Graphics.DrawString(price, font, brush, left + 600 - width, top);
                e.Graphics.DrawString(client, font, brush, left + 615, top);
                e.Graphics.DrawString(broker, font, brush, left + 685, top);

                top = top + 15;
                if (top >= e.MarginBounds.Bottom)
                {
                    printRowIndex++;
                    e.HasMorePages = true;
                    return;
                }
            }
            else
            {
                top = top + 3;
                if (symbol.Contains(StringTable.Get(587952263)))
                {
                    font = new Font(Font.FontFamily, 10, FontStyle.Bold);
                    // The total line shows columns 2 with 3 and 4 with 5 through one format
                    // string, then column 12. A second line below holds columns 6, 8 and 10.
                    var terminalText = string.Format(StringTable.Get(587945246), grid[printRowIndex + 1, 2], grid[printRowIndex + 1, 3]);
                    var exchangeText = string.Format(StringTable.Get(587945246), grid[printRowIndex + 1, 4], grid[printRowIndex + 1, 5]);
                    var column6 = grid[printRowIndex + 1, 6].ToString();
                    var column8 = grid[printRowIndex + 1, 8].ToString();
                    var column10 = grid[printRowIndex + 1, 10].ToString();
                    var column12 = grid[printRowIndex + 1, 12].ToString();

                    e.Graphics.DrawString(symbol, font, brush, left, top);
                    SizeF totalSize = e.Graphics.MeasureString(terminalText, font);
                    var width = totalSize.Width;
                    e.Graphics.DrawString(terminalText, font, brush, left + 200, top);

                    totalSize = e.Graphics.MeasureString(exchangeText, font);
                    width = totalSize.Width;
                    e.Graphics.DrawString(exchangeText, font, brush, left + 200 + 200, top);

                    totalSize = e.Graphics.MeasureString(column12, font);
                    width = totalSize.Width;
                    e.Graphics.DrawString(column12, font, brush, left + 200 + 200 + 200, top);

                    top = top + 20;

                    totalSize = e.Graphics.MeasureString(column6, font);
                    width = totalSize.Width;
                    e.Graphics.DrawString(column6, font, brush, left + 200, top);

                    totalSize = e.Graphics.MeasureString(column8, font);
                    width = totalSize.Width;
                    e.Graphics.DrawString(column8, font, brush, left + 400, top);

                    totalSize = e.Graphics.MeasureString(column10, font);
                    width = totalSize.Width;
                    e.Graphics.DrawString(column10, font, brush, left + 600, top);

                    top = top + 5;
                    if (symbol.Contains(StringTable.Get(587945224)))
                    {
                        top = top + 10;
                    }
                    else
                    {
                        top = top + 3;
                    }
                    top = top + 15;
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
        // Resetting at the end means a second render, such as printing from the preview window,
        // starts from the top again. BeginPrint does not reset the index.
        printRowIndex = 0;
        e.HasMorePages = false;
    }
    #endregion

    #region Print
    /// <summary>
    /// Preview rendering skips the dialog. A real print shows a PrintDialog, copies the chosen
    /// printer and page range onto the document, and cancels the job if the dialog is not
    /// confirmed.
    /// </summary>
    private void printDocument_BeginPrint(object sender, PrintEventArgs e)
    {
        if (printDocument.PrintController.IsPreview) return;
        var printDialog = new PrintDialog();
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
    #endregion

    #region Validating
    /// <summary>
    /// Replaces the text with the parsed code only when parsing succeeds. Validation is never
    /// cancelled, so focus can leave the box with unparsed text.
    /// </summary>
    private void txtClient_Validating(object sender, CancelEventArgs e)
    {
        string client;
        if (SharedState.TryParseCode(txtClient.Text, out client)) txtClient.Text = client;
    }
    #endregion

    #region Context Click&&Menu Click
    private void lblMatchMode_Click(object sender, EventArgs e)
    {
        var label = (Label)sender;
        // The label is a child of panelTop, so its Location is already in panelTop coordinates.
        cmsMatchMode.Show(this.panelTop, label.Location);
    }
    /// <summary>
    /// Shared by all three menu items. It keeps exactly one item checked and copies the first
    /// character of its text to lblMatchMode. FillGrid compares that character with its three mode
    /// strings, so the menu texts must begin with them. An empty item text would throw here.
    /// </summary>
    void menuMatch_Click(object sender, EventArgs e)
    {
        menuExact.Checked = false;
        menuStartsWith.Checked = false;
        menuEndsWith.Checked = false;
        var item = (ToolStripMenuItem)sender;
        item.Checked = true;
        lblMatchMode.Text = item.Text.Substring(0, 1);
    }
    #endregion

    #region Painting
    private void panelTop_Paint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);
    }
    #endregion

    #region GrpCell
    private void grid_AfterResizeColumn(object sender, RowColEventArgs e)
    {
        SetForeColorforPvtPnl();
    }
    
    void SetForeColorforPvtPnl()
    {
        
    }

    void PrepareGrid()
    {

    }
    #endregion

    #region Radio Button Change
    /// <summary>
    /// Shows the four quantity-side columns and hides their amount counterparts. Neither handler
    /// reads Checked, so each also runs when its button is unchecked, and the visible set depends
    /// on which handler runs last.
    /// </summary>
    private void rdoVolume_CheckedChanged(object sender, EventArgs e)
    {
        grid.Cols[StringTable.Get(587951974)].Visible = true;
        grid.Cols[StringTable.Get(587945875)].Visible = false;
        grid.Cols[StringTable.Get(587951937)].Visible = true;
        grid.Cols[StringTable.Get(587945910)].Visible = false;
        grid.Cols[StringTable.Get(587945892)].Visible = true;
        grid.Cols[StringTable.Get(587945897)].Visible = false;
        grid.Cols[StringTable.Get(587945566)].Visible = true;
        grid.Cols[StringTable.Get(587945537)].Visible = false;
    }

    /// <summary>
    /// Mirror of rdoVolume_CheckedChanged: shows the four amount-side columns and hides the
    /// quantity-side ones.
    /// </summary>
    private void rdoValue_CheckedChanged(object sender, EventArgs e)
    {
        grid.Cols[StringTable.Get(587951974)].Visible = false;
        grid.Cols[StringTable.Get(587945875)].Visible = true;
        grid.Cols[StringTable.Get(587951937)].Visible = false;
        grid.Cols[StringTable.Get(587945910)].Visible = true;
        grid.Cols[StringTable.Get(587945892)].Visible = false;
        grid.Cols[StringTable.Get(587945897)].Visible = true;
        grid.Cols[StringTable.Get(587945566)].Visible = false;
        grid.Cols[StringTable.Get(587945537)].Visible = true;
    }
    #endregion

    #region Designer
    /// <summary>
    /// Disposes the component container that owns cmsMatchMode, then lets the base form dispose its
    /// controls.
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
    /// Builds the controls. rdoVolume and menuExact start checked, and lblMatchMode starts with the
    /// exact-match string, so the initial filter mode is exact. The grid's column layout and style
    /// collection load from resources; those define the keyed columns the rest of the form
    /// addresses by name. btnShow is also the AcceptButton, and grid sort and column resize are
    /// routed to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(TradeLogForm));
        panelTop = new Panel();
        rdoValue = new RadioButton();
        rdoVolume = new RadioButton();
        lblMatchMode = new Label();
        btnPrint = new Button();
        lblRecords = new Label();
        lblClient = new Label();
        lblSymbol = new Label();
        lblExchange = new Label();
        cmbExchange = new ComboBox();
        txtClient = new TextBox();
        txtSymbol = new TextBox();
        btnShow = new Button();
        printPreviewDialog = new PrintPreviewDialog();
        printDocument = new PrintDocument();
        grid = new C1.Win.C1FlexGrid.C1FlexGrid();
        cmsMatchMode = new ContextMenuStrip(components);
        menuExact = new ToolStripMenuItem();
        menuStartsWith = new ToolStripMenuItem();
        menuEndsWith = new ToolStripMenuItem();
        panelTop.SuspendLayout();
        ((ISupportInitialize)grid).BeginInit();
        cmsMatchMode.SuspendLayout();
        SuspendLayout();
        // 
        // panelTop
        // 
        panelTop.Controls.Add(rdoValue);
        panelTop.Controls.Add(rdoVolume);
        panelTop.Controls.Add(lblMatchMode);
        panelTop.Controls.Add(btnPrint);
        panelTop.Controls.Add(lblRecords);
        panelTop.Controls.Add(lblClient);
        panelTop.Controls.Add(lblSymbol);
        panelTop.Controls.Add(lblExchange);
        panelTop.Controls.Add(cmbExchange);
        panelTop.Controls.Add(txtClient);
        panelTop.Controls.Add(txtSymbol);
        panelTop.Controls.Add(btnShow);
        panelTop.Dock = DockStyle.Top;
        panelTop.Location = new Point(0, 0);
        panelTop.Name = StringTable.Get(587951055);
        panelTop.Size = new Size(895, 40);
        panelTop.TabIndex = 0;
        panelTop.Paint += panelTop_Paint;
        // 
        // rdoValue
        // 
        rdoValue.AutoSize = true;
        rdoValue.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold);
        rdoValue.Location = new Point(321, 12);
        rdoValue.Name = StringTable.Get(587945275);
        rdoValue.Size = new Size(57, 17);
        rdoValue.TabIndex = 204;
        rdoValue.TabStop = true;
        rdoValue.Text = StringTable.Get(587946414);
        rdoValue.UseVisualStyleBackColor = true;
        rdoValue.CheckedChanged += rdoValue_CheckedChanged;
        // 
        // rdoVolume
        // 
        rdoVolume.AutoSize = true;
        rdoVolume.Checked = true;
        rdoVolume.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold);
        rdoVolume.Location = new Point(236, 12);
        rdoVolume.Name = StringTable.Get(587945258);
        rdoVolume.Size = new Size(66, 17);
        rdoVolume.TabIndex = 23;
        rdoVolume.TabStop = true;
        rdoVolume.Text = StringTable.Get(587953802);
        rdoVolume.UseVisualStyleBackColor = true;
        rdoVolume.CheckedChanged += rdoVolume_CheckedChanged;
        // 
        // lblMatchMode
        // 
        lblMatchMode.AutoSize = true;
        lblMatchMode.BackColor = Color.Transparent;
        lblMatchMode.BorderStyle = BorderStyle.FixedSingle;
        lblMatchMode.FlatStyle = FlatStyle.Flat;
        lblMatchMode.Location = new Point(183, 2);
        lblMatchMode.Name = StringTable.Get(587945434);
        lblMatchMode.Size = new Size(15, 15);
        lblMatchMode.TabIndex = 23;
        lblMatchMode.Text = StringTable.Get(587945982);
        lblMatchMode.TextAlign = ContentAlignment.TopCenter;
        lblMatchMode.Click += lblMatchMode_Click;
        // 
        // btnPrint
        // 
        btnPrint.BackColor = Color.Transparent;
        btnPrint.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        btnPrint.Location = new Point(773, 9);
        btnPrint.Name = StringTable.Get(587951010);
        btnPrint.Size = new Size(41, 23);
        btnPrint.TabIndex = 20;
        btnPrint.Text = StringTable.Get(587950673);
        btnPrint.UseVisualStyleBackColor = false;
        btnPrint.Visible = false;
        btnPrint.Click += btnPrint_Click;
        // 
        // lblRecords
        // 
        lblRecords.AutoSize = true;
        lblRecords.BackColor = Color.Transparent;
        lblRecords.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblRecords.Location = new Point(815, 16);
        lblRecords.Name = StringTable.Get(587950598);
        lblRecords.Size = new Size(40, 13);
        lblRecords.TabIndex = 21;
        lblRecords.Text = StringTable.Get(587950645);
        lblRecords.Visible = false;
        // 
        // lblClient
        // 
        lblClient.AutoSize = true;
        lblClient.BackColor = Color.Transparent;
        lblClient.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblClient.Location = new Point(59, 3);
        lblClient.Name = StringTable.Get(587953797);
        lblClient.Size = new Size(54, 13);
        lblClient.TabIndex = 199;
        lblClient.Text = StringTable.Get(587953723);
        // 
        // lblSymbol
        // 
        lblSymbol.AutoSize = true;
        lblSymbol.BackColor = Color.Transparent;
        lblSymbol.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblSymbol.Location = new Point(130, 3);
        lblSymbol.Name = StringTable.Get(587953855);
        lblSymbol.Size = new Size(47, 13);
        lblSymbol.TabIndex = 199;
        lblSymbol.Text = StringTable.Get(587953808);
        // 
        // lblExchange
        // 
        lblExchange.AutoSize = true;
        lblExchange.BackColor = Color.Transparent;
        lblExchange.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblExchange.Location = new Point(6, 3);
        lblExchange.Name = StringTable.Get(587955953);
        lblExchange.Size = new Size(46, 13);
        lblExchange.TabIndex = 199;
        lblExchange.Text = StringTable.Get(587953489);
        // 
        // cmbExchange
        // 
        cmbExchange.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbExchange.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        cmbExchange.FormattingEnabled = true;
        cmbExchange.Items.AddRange(new object[] {
            StringTable.Get(587950638),
            StringTable.Get(587954373),
            StringTable.Get(587954217),
            StringTable.Get(587953429),
            StringTable.Get(587955102),
            StringTable.Get(587950800)});
        cmbExchange.Location = new Point(6, 17);
        cmbExchange.Name = StringTable.Get(587950810);
        cmbExchange.Size = new Size(49, 21);
        cmbExchange.TabIndex = 11;
        // 
        // txtClient
        // 
        txtClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        txtClient.AutoCompleteSource = AutoCompleteSource.CustomSource;
        txtClient.CharacterCasing = CharacterCasing.Upper;
        txtClient.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        txtClient.Location = new Point(56, 17);
        txtClient.Name = StringTable.Get(587950847);
        txtClient.Size = new Size(61, 20);
        txtClient.TabIndex = 12;
        txtClient.KeyPress += CheckKeyPress;
        txtClient.Enter += txt_GotFocus;
        txtClient.Validating += txtClient_Validating;
        // 
        // txtSymbol
        // 
        txtSymbol.AutoCompleteMode = AutoCompleteMode.Suggest;
        txtSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
        txtSymbol.CharacterCasing = CharacterCasing.Upper;
        txtSymbol.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        txtSymbol.Location = new Point(118, 17);
        txtSymbol.Name = StringTable.Get(587953907);
        txtSymbol.Size = new Size(91, 20);
        txtSymbol.TabIndex = 13;
        txtSymbol.KeyPress += CheckKeyPress;
        txtSymbol.Enter += txt_GotFocus;
        // 
        // btnShow
        // 
        btnShow.BackColor = Color.Transparent;
        btnShow.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        btnShow.Location = new Point(416, 9);
        btnShow.Name = StringTable.Get(587950954);
        btnShow.Size = new Size(75, 23);
        btnShow.TabIndex = 17;
        btnShow.Text = StringTable.Get(587950875);
        btnShow.UseVisualStyleBackColor = false;
        btnShow.Click += RequestQuery;
        // 
        // printPreviewDialog
        // 
        printPreviewDialog.AutoScrollMargin = new Size(0, 0);
        printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
        printPreviewDialog.ClientSize = new Size(400, 300);
        printPreviewDialog.Document = printDocument;
        printPreviewDialog.Enabled = true;
        printPreviewDialog.Icon = ((Icon)(resources.GetObject(StringTable.Get(587950929))));
        printPreviewDialog.Name = StringTable.Get(587950960);
        printPreviewDialog.Visible = false;
        // 
        // printDocument
        // 
        printDocument.PrintPage += printDocument_PrintPage;
        printDocument.BeginPrint += printDocument_BeginPrint;
        // 
        // grid
        // 
        grid.AllowDragging = AllowDraggingEnum.None;
        grid.AllowEditing = false;
        grid.AllowMerging = AllowMergingEnum.FixedOnly;
        grid.AutoSearch = AutoSearchEnum.FromTop;
        grid.AutoSearchDelay = 2D;
        grid.BackColor = Color.FromArgb(215, 215, 215);
        grid.ColumnInfo = resources.GetString(StringTable.Get(587950911));
        grid.Dock = DockStyle.Fill;
        grid.ExtendLastCol = true;
        grid.FocusRect = FocusRectEnum.Heavy;
        grid.Font = new Font(StringTable.Get(587955523), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        grid.ForeColor = SystemColors.WindowText;
        grid.HighLight = HighLightEnum.WithFocus;
        grid.Location = new Point(0, 40);
        grid.Name = StringTable.Get(587951060);
        grid.Rows.Count = 1;
        grid.Rows.MinSize = 25;
        grid.ScrollTips = true;
        grid.ShowCursor = true;
        grid.ShowSort = false;
        grid.Size = new Size(895, 448);
        grid.Styles = new CellStyleCollection(resources.GetString(StringTable.Get(587951070)));
        grid.TabIndex = 22;
        grid.AfterSort += grid_AfterSort;
        grid.AfterResizeColumn += grid_AfterResizeColumn;
        // 
        // cmsMatchMode
        // 
        cmsMatchMode.Items.AddRange(new ToolStripItem[] {
            menuExact,
            menuStartsWith,
            menuEndsWith});
        cmsMatchMode.Name = StringTable.Get(587945461);
        cmsMatchMode.Size = new Size(148, 70);
        cmsMatchMode.Text = StringTable.Get(587945448);
        // 
        // menuExact
        // 
        menuExact.Checked = true;
        menuExact.CheckState = CheckState.Checked;
        menuExact.Name = StringTable.Get(587945349);
        menuExact.Size = new Size(147, 22);
        menuExact.Text = StringTable.Get(587945396);
        menuExact.Click += menuMatch_Click;
        // 
        // menuStartsWith
        // 
        menuStartsWith.Name = StringTable.Get(587945403);
        menuStartsWith.Size = new Size(147, 22);
        menuStartsWith.Text = StringTable.Get(587945386);
        menuStartsWith.Click += menuMatch_Click;
        // 
        // menuEndsWith
        // 
        menuEndsWith.Name = StringTable.Get(587945031);
        menuEndsWith.Size = new Size(147, 22);
        menuEndsWith.Text = StringTable.Get(587945076);
        menuEndsWith.Click += menuMatch_Click;
        // 
        // TradeLogForm
        // 
        AcceptButton = btnShow;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(895, 488);
        Controls.Add(grid);
        Controls.Add(panelTop);
        Name = StringTable.Get(587945063);
        Text = StringTable.Get(587944988);
        Load += TradeLogForm_Load;
        VisibleChanged += TradeLogForm_VisibleChanged;
        panelTop.ResumeLayout(false);
        panelTop.PerformLayout();
        ((ISupportInitialize)grid).EndInit();
        cmsMatchMode.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion
}
