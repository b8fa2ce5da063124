/*
 * Shows outstanding orders in a grid that can be filtered, fills it from a bulk reply (LoadRows)
 * and from single pipe-delimited pushes (AddTradeRow, RemoveRowsByKey), and lets the user act on
 * the rows. Searches go out through owner.SendRequest. Each data row then carries an encrypted
 * cancel request in its UserData, which SendSelectedRows_Click sends for checked rows. After a
 * sort on the Symbol or Exchange column, subtotal rows are rebuilt. Right-clicks and double-clicks
 * open the owner's order ticket, filled in from the row. The isLoaded flag is set at the end of
 * Load and cleared on closing, and it gates the three public row-loading methods, which change the
 * grid under syncLock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using C1.Win.C1FlexGrid;

public sealed partial class OutstandingTradesForm : BaseForm
{
    /// <summary>
    /// Scratch range reused for styling whole rows. It is static, so every instance of the form
    /// shares it, and each use assigns it right before reading it.
    /// </summary>
    private static CellRange cellRange;
    /// <summary>
    /// Scratch holder used only while CreateCellStyles adds styles. It is also static and shared.
    /// </summary>
    private static CellStyle cellStyle;

    /// <summary>
    /// Gate for LoadRows, AddTradeRow and RemoveRowsByKey. It stays false until the Load handler
    /// finishes its setup, and turns false again once the form starts closing, so data arriving
    /// outside that window is dropped.
    /// </summary>
    bool isLoaded = false;
    /// <summary>
    /// Time of the last accepted search. Starting it one hour back lets the very first search pass
    /// the two-second throttle.
    /// </summary>
    private DateTime lastSearch = DateTime.Now.AddHours(-1);

    /// <summary>
    /// Keeps the main form as owner. The owner supplies SendRequest, the client firm lookup and the
    /// order ticket used throughout the form.
    /// </summary>
    public OutstandingTradesForm(MainForm mainform)
    {
        this.owner = mainform;
        InitializeComponent();
    }

    /// <summary>
    /// Sends one search request built from the filter boxes. Calls that arrive within two seconds
    /// of the last accepted one are dropped without notice, for example Enter pressed in a text box
    /// together with the form's AcceptButton.
    /// </summary>
    private void btnSearch_Click(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            TimeSpan td = DateTime.Now.Subtract(lastSearch);

            // Example: a click 1.5 s after the last accepted search does nothing, while one 2.1 s
            // after it goes through and resets the timer.
            if (td.TotalSeconds > 2)
            {
                lastSearch = DateTime.Now;
                ordersGrid.Rows.MinSize = 25;

                // Unchecking select-all goes through chkSelectAll_CheckedChanged when it was
                // checked, and this happens before the grid is cut back to its header.
                chkSelectAll.Checked = false;
                btnSearch.Enabled = false;
                // Leaves only the header row. The grid stays empty until a reply is loaded into
                // it.
                ordersGrid.Rows.Count = 1;

                StringBuilder sb = new StringBuilder();

                // The format fills its slots in order: board, symbol, account, firm, ClOrdId, the
                // box beside label13, then the side list from SelectedSides. Empty boxes become
                // empty values.
                sb.AppendFormat(StringTable.Get(587981905), cmbBoard.Text, txtSymbol.Text, txtAccount.Text, txtFirm.Text, txtClOrdId.Text, txtTrdMachID.Text, SelectedSides());
                // Turns a literal null exchange token in the built request into an empty value.
                sb.Replace("Exchange=null", "Exchange=");

                // The request goes to the owner. This method neither waits for the reply nor reads
                // it.
                owner.SendRequest(sb.ToString());
                // Search is re-enabled right after sending, so the button is disabled only while
                // the request is built and sent.
                btnSearch.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Builds the side-filter part of the request. It starts with a fixed prefix, adds one token
    /// per checked box in the fixed order OPEN, ACTIVE, chkMts, chkSell, chkShort, and ends with a
    /// fixed suffix. With no box checked only the prefix and suffix remain; with all five checked,
    /// as in the designer defaults, all five tokens appear.
    /// </summary>
    private string SelectedSides()
    {
        StringBuilder sb = new StringBuilder(StringTable.Get(587952370));

        if (chkBuy.Checked)
            sb.Append(StringTable.Get(587952356));

        if (chkActive.Checked)
            sb.Append(StringTable.Get(587950428));

        if (chkMts.Checked)
            sb.Append(StringTable.Get(587950402));

        if (chkSell.Checked)
            sb.Append(StringTable.Get(587952361));

        if (chkShort.Checked)
            sb.Append(StringTable.Get(587950455));

        return sb.Append(StringTable.Get(587952287)).ToString();
    }

    /// <summary>
    /// Removes every data row whose ClOrdId column equals clOrdId and skips rows whose Symbol
    /// contains Total. Any exception ends the scan without notice and leaves the remaining rows as
    /// they are.
    /// </summary>
    public void RemoveRowsByKey(string clOrdId)
    {
        if (isLoaded)
        {
            lock (syncLock)
            {
                try
                {
                    for (int i = 1; i < ordersGrid.Rows.Count; i++)
                    {
                        if (!ordersGrid[i, "Symbol"].ToString().Contains("Total"))
                            if (ordersGrid[i, StringTable.Get(587952267)].ToString() == clOrdId)
                            {
                                ordersGrid.Rows.Remove(i);
                                // Steps back so the row that moved up into index i is checked too.
                                // Example: with matches at rows 3 and 4, removing row 3 moves the
                                // second match to row 3, and it is still found.
                                i--;
                            }
                    }
                    // The count includes any subtotal rows still present, because only the header
                    // is subtracted.
                    lblTotal.Text = String.Concat(ordersGrid.Rows.Count - 1);
                }
                catch { }
            }
        }
    }

    /// <summary>
    /// Applies one pushed update. The message is ignored if it fails an active filter or if its
    /// ClOrdID is already listed. Otherwise it is appended as a new row, styled, and given its
    /// cancel request. Any exception, including a message that is too short, is swallowed and the
    /// update is lost.
    /// </summary>
    public void AddTradeRow(string recv)
    {
        try
        {
            if (isLoaded)
            {
                lock (syncLock)
                {
                    // Field positions used below: 1 is matched against the account box, stored in
                    // Exchange and used for the firm lookup; 5 is quantity; 6 is price; 10 is the
                    // exchange order id; 11 is ClOrdID; 12 is symbol; 13 is time; 15 is side; 17
                    // is status, also matched against the board box. A message with fewer than 18
                    // fields fails on an index and is dropped.
                    string[] fields = recv.Split('|');

                    // A filter applies only when its box is filled, or when the board is not ALL.
                    // It compares the trimmed box text against the field exactly as received.
                    if (txtAccount.Text.Trim() != String.Empty)
                    {
                        if (txtAccount.Text.Trim() != fields[1])
                            return;
                    }

                    if (txtSymbol.Text.Trim() != String.Empty)
                    {
                        if (txtSymbol.Text.Trim() != fields[12])
                            return;
                    }

                    if (cmbBoard.Text.Trim() != "ALL")
                    {
                        if (cmbBoard.Text.Trim() != fields[17])
                            return;
                    }

                    // The firm comes from the owner's lookup on field 1, not from the message, and
                    // is later stored in the firm column.
                    string firm = owner.GetClientFirm(fields[1]);
                    if (txtFirm.Text.Trim() != string.Empty)
                    {
                        if (txtFirm.Text.Trim() != firm)
                            return;
                    }

                    string ClOrdID = fields[11];

                    // Duplicate check. An existing row with this ClOrdID stops the update. A row
                    // with the same exchange id but a different ClOrdID is removed so the new row
                    // takes its place. Example: with a row (A, 77), a message (B, 77) leaves one
                    // row for B, and a message (A, 78) is ignored.
                    for (int i = 1; i < ordersGrid.Rows.Count; i++)
                    {
                        if (!ordersGrid[i, "Symbol"].ToString().Contains("Total"))
                        {
                            string rowClOrdId = ordersGrid[i, StringTable.Get(587952267)].ToString();
                            string rowExchId = ordersGrid[i, StringTable.Get(587952312)].ToString();

                            if (rowClOrdId == ClOrdID)
                            {
                                return;
                            }
                            else if (rowExchId == fields[10])
                            {
                                ordersGrid.Rows.Remove(i);
                                i--;
                            }
                        }
                    }

                    // The new row goes at the bottom. Nothing is re-sorted and no subtotal rows
                    // are rebuilt.
                    Row r = ordersGrid.Rows.Add();
                    string side = fields[15];
                    r["Symbol"] = fields[12];
                    r["Status"] = fields[17];
                    r["Price"] = fields[6];
                    double price, quantity;
                    // TryParse leaves 0 when the text is not a number, so a bad price or quantity
                    // becomes 0 in the rate columns and the cancel request. Price itself keeps the
                    // raw text.
                    double.TryParse(fields[6], out price);
                    double.TryParse(fields[5], out quantity);

                    // Two side values put the figures in the trade columns with the trade-side
                    // style. Every other side, unknown ones included, goes to the order columns
                    // with the order-side style. These style names are created in
                    // CreateCellStyles.
                    if (side == StringTable.Get(587954944) || side == StringTable.Get(587955005))
                    {
                        r.Style = ordersGrid.Styles[StringTable.Get(587954944)];
                        r["OrderQty"] = 0;
                        r["OrderRt"] = 0.0;
                        // TradeQty keeps the raw text of field 5, while TradeRt gets the parsed
                        // number.
                        r["TradeQty"] = fields[5];
                        r["TradeRt"] = price;
                    }
                    else
                    {
                        r.Style = ordersGrid.Styles[StringTable.Get(587954954)];
                        r["OrderQty"] = fields[5];
                        r["OrderRt"] = price;
                        r["TradeQty"] = 0;
                        r["TradeRt"] = 0.0;
                    }

                    // Column 0 starts unchecked for every new row.
                    r[0] = false;
                    r["Exchange"] = fields[1];
                    r["OrderType"] = side;
                    r[StringTable.Get(587952267)] = ClOrdID;

                    DateTime date;
                    try
                    {
                        // The time text must match the format exactly. On any mismatch the Date
                        // cell stays empty and the row is still added. A parsed time is moved
                        // forward five hours before display, for example 04:30 becomes 09:30.
                        date = DateTime.ParseExact(fields[13], StringTable.Get(587951922), null);
                        date = date.AddHours(5);
                        r["Date"] = date.ToString(StringTable.Get(587952089));
                    }
                    catch { }

                    string branch;
                    // Only a 10-character ClOrdID yields a branch, taken from characters 1 to 3:
                    // A123456789 gives 123. One reserved branch value is replaced by field 1. An
                    // id of any other length shows a dash.
                    if (ClOrdID.Length == 10)
                    {
                        branch = ClOrdID.Substring(1, 3);

                        if (branch == StringTable.Get(587950357))
                            branch = fields[1];

                        r["BranchId"] = branch;
                    }
                    else
                        r["BranchId"] = "-";

                    r[StringTable.Get(587954091)] = "-";
                    r[StringTable.Get(587952312)] = fields[10];
                    r[StringTable.Get(587950649)] = firm;

                    r[StringTable.Get(587952112)] = StringTable.Get(587953526);
                    // The flag column, which LoadRows fills from the reply and the double-click
                    // handler reads, gets a fixed value for pushed rows.
                    r[StringTable.Get(587952100)] = StringTable.Get(587953206);

                    // Maps the side to a code for the cancel request. The default set first is
                    // always overwritten, because the chain ends in an else. The same mapping is
                    // repeated in LoadRows, and the two must stay in step.
                    string sideCode = StringTable.Get(587951804);

                    if (side == StringTable.Get(587954944) || side == StringTable.Get(587955159))
                        sideCode = StringTable.Get(587955187);
                    else if (side == StringTable.Get(587954954))
                        sideCode = StringTable.Get(587955172);
                    else if (side == StringTable.Get(587954976) || side == StringTable.Get(587955005))
                        sideCode = StringTable.Get(587955181);
                    else if (side == StringTable.Get(587955141))
                        sideCode = StringTable.Get(587955081);
                    else if (side == StringTable.Get(587955145))
                        sideCode = StringTable.Get(587955122);
                    else
                        sideCode = StringTable.Get(587955131);

                    // The cancel request takes the parsed quantity and price, the status from
                    // field 17, the fixed value P and both order ids. It is encrypted by
                    // RijndaelCipher.Encrypt with the product name and wrapped by a second format,
                    // then stored in UserData. SendSelectedRows_Click later sends it unchanged.
                    string cancelRequest = string.Format(StringTable.Get(587981922),
                        SharedState.ProductName, sideCode, fields[17], quantity, fields[12], price, fields[1], "P", ClOrdID, fields[10]);
                    r.UserData = string.Format(StringTable.Get(587954595), RijndaelCipher.Encrypt(cancelRequest, SharedState.ProductName));
                    // Shows the bare row count minus the header, unlike LoadRows, which formats
                    // the count through a template.
                    lblTotal.Text = String.Concat(ordersGrid.Rows.Count - 1);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Replaces the whole grid with a bulk reply. Records are split by one separator and fields
    /// within a record by another. Each record needs at least 14 fields; a short or unparsable
    /// record throws inside its own try, so its row stays blank while the others load. After
    /// filling, the rows are sorted newest first by Date.
    /// </summary>
    public void LoadRows(string recv)
    {
        try
        {
            if (isLoaded)
            {
                // The part after the last separator counts as a record but is never read, because
                // the loop stops at Length - 1. Example: two records followed by a separator split
                // into three parts; the grid gets three rows, the header plus two, and rows 1 and
                // 2 are filled.
                string[] records = recv.Split(new string[] { StringTable.Get(587952105) }, StringSplitOptions.None);
                ordersGrid.Rows.Count = 1;

                lock (syncLock)
                {
                    System.Threading.Thread.Sleep(10);
                    // One row per record plus the header, counting the trailing empty part as the
                    // header's share.
                    ordersGrid.Rows.Count = records.Length;

                    try
                    {
                        for (int i = 0; i < records.Length - 1; i++)
                        {
                            try
                            {
                                int row = i + 1;
                                string[] fields = records[i].Split(new string[] { StringTable.Get(587952018) }, StringSplitOptions.None);
                                string Security = fields[0].ToString();
                                string status = fields[1].ToString();
                                double Px = Convert.ToDouble(fields[2]);
                                int qty = Convert.ToInt32(fields[3]);
                                string exch = fields[4].ToString();
                                string clOrdID = fields[5].ToString();
                                string OrderType = fields[6].ToString();
                                string dt = fields[7].ToString();
                                string branch = fields[8].ToString();
                                string broker = fields[9].ToString();
                                string exchId = fields[10].ToString();
                                string firm = fields[11].ToString();
                                string extra = fields[12].ToString();
                                string flag = fields[13].ToString();

                                try
                                {
                                    // Mirrors the record into the shared MainForm.OwnOrderRows
                                    // map, keyed by exchange id, and overwrites any earlier entry
                                    // with that id. A failure here does not stop the row from
                                    // loading.
                                    string[] ownRow = new String[] { exch, Security, OrderType, status, exchId, clOrdID, qty.ToString(), broker, Px.ToString(StringTable.Get(587953399)) };
                                    MainForm.OwnOrderRows[exchId] = ownRow;
                                }
                                catch { }

                                // Same branch rule as AddTradeRow, except that the reserved value
                                // falls back to the exchange field. Ids of any other length keep
                                // the branch sent in field 8.
                                if (clOrdID.Length == 10)
                                {
                                    branch = clOrdID.Substring(1, 3);
                                    if (branch == StringTable.Get(587950357))
                                        branch = fields[4];
                                }

                                ordersGrid[row, "Symbol"] = Security;
                                ordersGrid[row, "Status"] = status;
                                ordersGrid[row, "Price"] = Px;

                                // Three order types count as trade side here, one more than in
                                // AddTradeRow. A record whose flag equals one constant gets the
                                // lighter flagged variant of its side's style. Each style covers
                                // every cell of the row through the shared cellRange.
                                if (OrderType == StringTable.Get(587954944) || OrderType == StringTable.Get(587955005) || OrderType == StringTable.Get(587955145))
                                {
                                    if (flag == StringTable.Get(587952026))
                                    {
                                        cellRange = ordersGrid.GetCellRange(row, 0, row, ordersGrid.Cols.Count - 1);
                                        cellRange.Style = ordersGrid.Styles[StringTable.Get(587952002)];
                                    }
                                    else
                                    {
                                        cellRange = ordersGrid.GetCellRange(row, 0, row, ordersGrid.Cols.Count - 1);
                                        cellRange.Style = ordersGrid.Styles[StringTable.Get(587954944)];
                                    }
                                    ordersGrid[row, "OrderQty"] = 0;
                                    ordersGrid[row, "OrderRt"] = 0.0;
                                    ordersGrid[row, "TradeQty"] = qty;
                                    ordersGrid[row, "TradeRt"] = Px;
                                }
                                else
                                {
                                    if (flag == StringTable.Get(587952026))
                                    {
                                        cellRange = ordersGrid.GetCellRange(row, 0, row, ordersGrid.Cols.Count - 1);
                                        cellRange.Style = ordersGrid.Styles[StringTable.Get(587952053)];
                                    }
                                    else
                                    {
                                        cellRange = ordersGrid.GetCellRange(row, 0, row, ordersGrid.Cols.Count - 1);
                                        cellRange.Style = ordersGrid.Styles[StringTable.Get(587954954)];
                                    }
                                    ordersGrid[row, "OrderQty"] = qty;
                                    ordersGrid[row, "OrderRt"] = Px;
                                    ordersGrid[row, "TradeQty"] = 0;
                                    ordersGrid[row, "TradeRt"] = 0.0;
                                }

                                // Column 0 starts unchecked, and the remaining fields are copied
                                // as they came. The stored flag is what the double-click handler
                                // uses to choose its ticket action.
                                ordersGrid[row, 0] = false;
                                ordersGrid[row, "Exchange"] = exch;
                                ordersGrid[row, "OrderType"] = OrderType;
                                ordersGrid[row, StringTable.Get(587952057)] = extra;
                                ordersGrid[row, StringTable.Get(587952267)] = clOrdID;
                                ordersGrid[row, "Date"] = dt;
                                ordersGrid[row, "BranchId"] = branch;
                                ordersGrid[row, StringTable.Get(587954091)] = broker;
                                ordersGrid[row, StringTable.Get(587952312)] = exchId;
                                ordersGrid[row, StringTable.Get(587950649)] = firm;
                                ordersGrid[row, StringTable.Get(587952100)] = flag;

                                // Same side-code mapping as AddTradeRow. The cancel request here
                                // uses the strictly parsed qty and Px.
                                string sideCode = StringTable.Get(587951804);

                                if (OrderType == StringTable.Get(587954944) || OrderType == StringTable.Get(587955159))
                                    sideCode = StringTable.Get(587955187);
                                else if (OrderType == StringTable.Get(587954954))
                                    sideCode = StringTable.Get(587955172);
                                else if (OrderType == StringTable.Get(587954976) || OrderType == StringTable.Get(587955005))
                                    sideCode = StringTable.Get(587955181);
                                else if (OrderType == StringTable.Get(587955141))
                                    sideCode = StringTable.Get(587955081);
                                else if (OrderType == StringTable.Get(587955145))
                                    sideCode = StringTable.Get(587955122);
                                else
                                    sideCode = StringTable.Get(587955131);

                                string cancelRequest = string.Format(StringTable.Get(587981922),
                                    SharedState.ProductName, sideCode, status, qty, Security, Px, exch, "P", clOrdID, exchId);
                                ordersGrid.Rows[row].UserData = string.Format(StringTable.Get(587954595), RijndaelCipher.Encrypt(cancelRequest, SharedState.ProductName));
                            }
                            catch { }
                        }
                        // The sort runs after every row is filled. If it fails, the failure is
                        // swallowed and the rows stay in reply order.
                        ordersGrid.Sort(SortFlags.Descending, ordersGrid.Cols["Date"].Index);
                    }
                    catch (Exception)
                    { }

                    // Search is re-enabled and the total is written as the row count minus one
                    // through a template. No subtotal rows exist at this point, because the grid
                    // was rebuilt.
                    btnSearch.Enabled = true;

                    lblTotal.Text = String.Format(StringTable.Get(587951698), (ordersGrid.Rows.Count - 1));
                    ordersGrid.Refresh();
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Drops the existing subtotal rows and rebuilds them only when the sorted column's caption is
    /// Symbol or Exchange. A sort on any other column leaves the grid without subtotals.
    /// </summary>
    private void OnAfterSort(object sender, SortColEventArgs e)
    {
        lock (syncLock)
        {
            RemoveTotal();
            string column = ordersGrid.Cols[e.Col].Caption;

            if (column == "Symbol")
                Fill_Symbol();

            if (column == "Exchange")
                Fill_Exchange();
        }
    }

    /// <summary>
    /// Order matters here. The saved layout is applied first, so the style and column settings
    /// below override it. isLoaded is set only after setup, so no data lands in an unprepared grid.
    /// The initial search runs once the lock is released.
    /// </summary>
    private void Outstanding_Grids_Load(object sender, EventArgs e)
    {
        LoadLayout();

        lock (syncLock)
        {
            SetDefaultControls(txtAccount, btnSearch);
            btnCancel.BackColor = btnSearch.BackColor;
            btnCancel.ForeColor = btnSearch.ForeColor;
            btnExport.BackColor = btnSearch.BackColor;
            btnExport.ForeColor = btnSearch.ForeColor;
            btnprint.BackColor = btnSearch.BackColor;
            btnprint.ForeColor = btnSearch.ForeColor;
            btnpocheck.BackColor = btnSearch.BackColor;
            btnpocheck.ForeColor = btnSearch.ForeColor;
            lblTotal.Text = StringTable.Get(587951684);
            cmbBoard.SelectedIndex = 0;

            // Column 0 shows text rather than a check box, and it is made editable below.
            ordersGrid.Cols[0].Style.Display = DisplayEnum.TextOnly;

            // Styles are built at the font size saved in application settings. Rows loaded later
            // look them up by name.
            CreateCellStyles(Vtrade.Properties.Settings.Default.OutstandingFontSize);

            // Price is hidden with zero width but is still read by the ticket handlers and the POC
            // check.
            ordersGrid.Cols["Price"].Width = 0;
            ordersGrid.Cols[0].AllowEditing = true;

            isLoaded = true;
        }

        btnSearch_Click(null, null);
        txtAccount.Focus();
    }

    /// <summary>
    /// Adds eight named row styles. The order-column style and one other share a colour pair, and
    /// so do the trade-column style and its other partner. Each side has a lighter flagged variant
    /// with black text, and the last two styles are light gray for totals. All use a bold font at
    /// fontSize.
    /// </summary>
    public void CreateCellStyles(float fontSize)
    {
        cellStyle = ordersGrid.Styles.Add(StringTable.Get(587954954));
        // The font family is read once, from the first new style's default font, and reused for
        // every style except the last, which reads its own.
        string fontName = cellStyle.Font.FontFamily.Name;
        cellStyle.BackColor = Color.FromArgb(227, 211, 162);
        cellStyle.ForeColor = Color.FromArgb(126, 95, 1);
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = ordersGrid.Styles.Add(StringTable.Get(587952053));
        cellStyle.BackColor = Color.FromArgb(240, 230, 200);
        cellStyle.ForeColor = Color.Black;
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = ordersGrid.Styles.Add(StringTable.Get(587955141));
        cellStyle.BackColor = Color.FromArgb(227, 211, 162);
        cellStyle.ForeColor = Color.FromArgb(126, 95, 1);
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = ordersGrid.Styles.Add(StringTable.Get(587954944));
        cellStyle.BackColor = Color.FromArgb(167, 220, 246);
        cellStyle.ForeColor = Color.FromArgb(9, 116, 168);
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = ordersGrid.Styles.Add(StringTable.Get(587952002));
        cellStyle.BackColor = Color.FromArgb(190, 230, 250);
        cellStyle.ForeColor = Color.Black;
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = ordersGrid.Styles.Add(StringTable.Get(587955005));
        cellStyle.BackColor = Color.FromArgb(167, 220, 246);
        cellStyle.ForeColor = Color.FromArgb(9, 116, 168);
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = ordersGrid.Styles.Add(StringTable.Get(587951694));
        cellStyle.ForeColor = Color.Black;
        cellStyle.BackColor = Color.LightGray;
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cellStyle = ordersGrid.Styles.Add(StringTable.Get(587951737));
        cellStyle.ForeColor = Color.Black;
        cellStyle.BackColor = Color.LightGray;
        fontName = cellStyle.Font.FontFamily.Name;
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);
    }

    /// <summary>
    /// A right-click on a data row opens the owner's order ticket to change that order. Header
    /// clicks, subtotal rows and rows whose exchange id is the placeholder P are ignored. The
    /// quantity comes from OrderQty for two order types and from TradeQty for two trade types, and
    /// stays P otherwise.
    /// </summary>
    private void ordersGrid_MouseClick(object sender, MouseEventArgs e)
    {
        lock (syncLock)
        {
            HitTestInfo ht = ordersGrid.HitTest(e.X, e.Y);
            if (ht.Row != 0 && e.Button == MouseButtons.Right)
            {
                int r = ht.Row;
                // Catches the negative row a hit test reports for a point outside the rows, which
                // the != 0 test above lets through.
                if (r <= 0)
                    return;

                if (ordersGrid[r, "Symbol"].ToString().Contains("Total"))
                    return;

                string symname = ordersGrid[r, "Symbol"].ToString();
                string orderType = ordersGrid[r, "OrderType"].ToString();
                string Firm = ordersGrid[r, StringTable.Get(587954788)].ToString();
                string exchId = ordersGrid[r, StringTable.Get(587952312)].ToString();
                if (exchId == "P")
                    return;

                string exch = ordersGrid[r, "Exchange"].ToString();
                string broker = ordersGrid[r, StringTable.Get(587954091)].ToString();
                string price = ordersGrid[r, "Price"].ToString();
                string qty = "P";
                string clOrdId = ordersGrid[r, StringTable.Get(587952267)].ToString();
                if (ordersGrid[r, "OrderType"].ToString() == StringTable.Get(587955141) || ordersGrid[r, "OrderType"].ToString() == StringTable.Get(587954954))
                {
                    qty = ordersGrid[r, "OrderQty"].ToString();
                }
                else if (ordersGrid[r, "OrderType"].ToString() == StringTable.Get(587954944) || ordersGrid[r, "OrderType"].ToString() == StringTable.Get(587955005))
                {
                    qty = ordersGrid[r, "TradeQty"].ToString();
                }

                owner.OrderTicket.ShowOrderToChange(StringTable.Get(587954295), symname, orderType, StringTable.Get(587935455), StringTable.Get(587953526), Firm, exchId, clOrdId, price, qty, exch, broker);
                owner.ShowOrderTicket();
            }
        }
    }

    /// <summary>
    /// A left double-click while online opens the ticket with one of two actions, chosen by the
    /// row's flag. One column must hold a specific value or nothing happens; if reading that column
    /// throws, the check is skipped. Any other exception returns without notice.
    /// </summary>
    private void ordersGrid_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        lock (syncLock)
        {
            HitTestInfo ht = ordersGrid.HitTest(e.X, e.Y);

            if (ht.Row != 0 && SharedState.IsOnline && e.Button == MouseButtons.Left)
            {
                try
                {
                    int r = ht.Row;
                    if (r <= 0)
                        return;

                    if (ordersGrid[r, "Symbol"].ToString().Contains("Total"))
                        return;

                    string symname = ordersGrid[r, "Symbol"].ToString();
                    string orderType = ordersGrid[r, "OrderType"].ToString();

                    try
                    {
                        if ((ordersGrid[r, StringTable.Get(587950345)].ToString() ?? string.Empty) != StringTable.Get(587953526))
                            return;
                    }
                    catch { }

                    string Firm = ordersGrid[r, StringTable.Get(587954788)].ToString();
                    string exchId = ordersGrid[r, StringTable.Get(587952312)].ToString();
                    // Rows whose exchange id is the placeholder P cannot be changed from here.
                    if (exchId == "P")
                        return;

                    string clOrdId = ordersGrid[r, StringTable.Get(587952267)].ToString();
                    string flag = ordersGrid[r, StringTable.Get(587952100)].ToString();
                    string qty = "P";
                    string exch = ordersGrid[r, "Exchange"].ToString();
                    string broker = ordersGrid[r, StringTable.Get(587954091)].ToString();
                    string price = ordersGrid[r, "Price"].ToString();

                    if (ordersGrid[r, "OrderType"].ToString() == StringTable.Get(587955141) || ordersGrid[r, "OrderType"].ToString() == StringTable.Get(587954954))
                    {
                        qty = ordersGrid[r, "OrderQty"].ToString();
                    }
                    else if (ordersGrid[r, "OrderType"].ToString() == StringTable.Get(587954944) || ordersGrid[r, "OrderType"].ToString() == StringTable.Get(587955005))
                    {
                        qty = ordersGrid[r, "TradeQty"].ToString();
                    }

                    // Flagged rows get a different action constant. Both calls also pass the flag
                    // itself to the ticket.
                    if (flag == StringTable.Get(587952026))
                        owner.OrderTicket.ShowOrderToChange(StringTable.Get(587954303), symname, orderType, StringTable.Get(587982037), StringTable.Get(587953526), Firm, exchId, clOrdId, price, qty, exch, broker, flag);
                    else
                        owner.OrderTicket.ShowOrderToChange(StringTable.Get(587954303), symname, orderType, StringTable.Get(587935276), StringTable.Get(587953526), Firm, exchId, clOrdId, price, qty, exch, broker, flag);

                    owner.ShowOrderTicket();
                    return;
                }
                catch
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Deletes every row whose Symbol contains either marker, which covers subtotal rows and any
    /// leftover sentinel. The index steps back after each removal, so adjacent marked rows are all
    /// caught.
    /// </summary>
    private void RemoveTotal()
    {
        try
        {
            for (int i = 1; i < ordersGrid.Rows.Count; i++)
            {
                if (ordersGrid[i, "Symbol"].ToString().Contains(StringTable.Get(587951656)) || ordersGrid[i, "Symbol"].ToString().Contains(StringTable.Get(587951837)))
                {
                    ordersGrid.Rows.Remove(i);
                    i--;
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Rebuilds per-symbol subtotals. Rows are sorted by exchange and then by symbol so each
    /// symbol's rows sit together. A sentinel with zero figures is appended so the last group also
    /// meets a change of symbol. Each change inserts a subtotal above the next group, and the
    /// sentinel is removed at the end.
    /// </summary>
    private void Fill_Symbol()
    {
        int index_symbol = ordersGrid.Cols["Symbol"].DataIndex;
        int index_exch = ordersGrid.Cols["Exchange"].DataIndex;
        ordersGrid.Sort(SortFlags.Ascending, index_exch);
        ordersGrid.Sort(SortFlags.Ascending, index_symbol);
        // Sentinel row. Its marker differs from every real symbol, which forces a final subtotal.
        ordersGrid.Rows.Add();
        ordersGrid[ordersGrid.Rows.Count - 1, index_symbol] = StringTable.Get(587951837);
        ordersGrid[ordersGrid.Rows.Count - 1, index_exch] = StringTable.Get(587951837);
        ordersGrid[ordersGrid.Rows.Count - 1, "TradeQty"] = 0;
        ordersGrid[ordersGrid.Rows.Count - 1, "OrderQty"] = 0;
        ordersGrid[ordersGrid.Rows.Count - 1, "TradeRt"] = 0;
        ordersGrid[ordersGrid.Rows.Count - 1, "OrderRt"] = 0;

        // The running symbol starts from row 1, so no subtotal is inserted above the first group.
        // On an empty grid row 1 is the sentinel itself.
        string symbol = ordersGrid[1, "Symbol"].ToString();
        int buyQty = 0;
        int sellQty = 0;
        double buyValue = 0, sellValue = 0;
        for (int k = 1; k < ordersGrid.Rows.Count; k++)
        {
            if (symbol != ordersGrid[k, "Symbol"].ToString())
            {
                string oldvalue = symbol;
                symbol = ordersGrid[k, "Symbol"].ToString();
                // Inserting at k pushes the row that triggered the change down to k + 1. The next
                // pass of the loop then sees a matching symbol and counts that row into the new
                // group.
                ordersGrid.Rows.Insert(k);
                ordersGrid[k, "Symbol"] = StringTable.Get(587951811) + oldvalue + StringTable.Get(587952287);
                // TradeQty holds the summed trade-side quantity and OrderQty the summed order-side
                // quantity.
                ordersGrid[k, "TradeQty"] = buyQty;
                ordersGrid[k, "OrderQty"] = sellQty;
                // Average rate = value / quantity, rounded to two places. Example: trade rows of
                // 100 at 10 and 300 at 12 give 1000 + 3600 = 4600 over 400, which is 11.5. A zero
                // value gives 0, which also avoids dividing by a zero quantity.
                ordersGrid[k, "TradeRt"] = Math.Round(buyValue == 0 ? 0 : buyValue / buyQty, 2);
                ordersGrid[k, "OrderRt"] = Math.Round(sellValue == 0 ? 0 : sellValue / sellQty, 2);
                buyQty = 0; sellQty = 0; buyValue = 0; sellValue = 0;
            }
            else
            {
                int rowBuyQty = 0;
                int rowSellQty = 0;
                try
                {
                    // Rows of the two order types add their OrderQty and OrderRt; every other row
                    // adds its TradeQty and TradeRt. A cell that does not parse adds 0.
                    if (ordersGrid[k, "OrderType"].ToString() == StringTable.Get(587955141) || ordersGrid[k, "OrderType"].ToString() == StringTable.Get(587954954))
                    {
                        Int32.TryParse(ordersGrid[k, "OrderQty"].ToString(), out rowSellQty);
                    }
                    else
                    {
                        Int32.TryParse(ordersGrid[k, "TradeQty"].ToString(), out rowBuyQty);
                    }
                }
                catch { }
                buyQty = buyQty + rowBuyQty;
                sellQty = sellQty + rowSellQty;
                double rowBuyRate = 0;
                double rowSellRate = 0;
                try
                {
                    if (ordersGrid[k, "OrderType"].ToString() == StringTable.Get(587955141) || ordersGrid[k, "OrderType"].ToString() == StringTable.Get(587954954))
                    {
                        Double.TryParse(ordersGrid[k, "OrderRt"].ToString(), out rowSellRate);
                    }
                    else
                    {
                        Double.TryParse(ordersGrid[k, "TradeRt"].ToString(), out rowBuyRate);
                    }
                }
                catch { }
                buyValue = buyValue + (rowBuyRate * rowBuyQty);
                sellValue += rowSellRate * rowSellQty;
            }
        }

        // Removes the sentinel, which is now the last row after its own subtotal was inserted
        // above it.
        ordersGrid.Rows.Remove(ordersGrid.Rows.Count - 1);
    }

    /// <summary>
    /// Rebuilds subtotals per exchange and symbol, then totals per exchange. Rows are sorted by
    /// symbol and then by exchange, and a zero sentinel is appended. A first pass inserts a styled
    /// subtotal whenever the symbol or the exchange changes. A second pass visits only rows whose
    /// Symbol contains Total and adds one total per exchange.
    /// </summary>
    private void Fill_Exchange()
    {
        int index_symbol = ordersGrid.Cols["Symbol"].DataIndex;
        int index_exch = ordersGrid.Cols["Exchange"].DataIndex;
        ordersGrid.Sort(SortFlags.Ascending, index_symbol);
        ordersGrid.Sort(SortFlags.Ascending, index_exch);
        ordersGrid.Rows.Add();
        // This sentinel uses a different Symbol marker from Fill_Symbol but the same Exchange
        // marker.
        ordersGrid[ordersGrid.Rows.Count - 1, index_symbol] = StringTable.Get(587951864);
        ordersGrid[ordersGrid.Rows.Count - 1, index_exch] = StringTable.Get(587951837);
        ordersGrid[ordersGrid.Rows.Count - 1, "TradeQty"] = 0;
        ordersGrid[ordersGrid.Rows.Count - 1, "OrderQty"] = 0;
        ordersGrid[ordersGrid.Rows.Count - 1, "TradeRt"] = 0;
        ordersGrid[ordersGrid.Rows.Count - 1, "OrderRt"] = 0;
        string symbol = ordersGrid[1, "Symbol"].ToString();
        string exchange = ordersGrid[1, "Exchange"].ToString();
        int buyQty = 0;
        int sellQty = 0;
        double buyValue = 0, sellValue = 0;
        for (int k = 1; k < ordersGrid.Rows.Count; k++)
        {
            // A change in either key closes the group. Unlike Fill_Symbol, the row that caused the
            // change is counted right away: k steps past the new subtotal, the sums are seeded
            // from that row, and the loop's own increment then moves to the row after it.
            if ((symbol != ordersGrid[k, "Symbol"].ToString()) || exchange != ordersGrid[k, "Exchange"].ToString())
            {
                string oldvalue1 = symbol;
                symbol = ordersGrid[k, "Symbol"].ToString();
                ordersGrid.Rows.Insert(k);
                cellRange = ordersGrid.GetCellRange(k, 0, k, ordersGrid.Cols.Count - 1);
                cellRange.Style = ordersGrid.Styles[StringTable.Get(587951737)];
                ordersGrid[k, "Symbol"] = StringTable.Get(587951811) + oldvalue1 + StringTable.Get(587952287);
                ordersGrid[k, "TradeQty"] = buyQty;
                ordersGrid[k, "OrderQty"] = sellQty;
                ordersGrid[k, "TradeRt"] = Math.Round(buyValue == 0 ? 0 : buyValue / buyQty, 2);
                ordersGrid[k, "OrderRt"] = Math.Round(sellValue == 0 ? 0 : sellValue / sellQty, 2);
                ordersGrid[k, "Exchange"] = exchange;
                k++;
                exchange = ordersGrid[k, "Exchange"].ToString();
                int rowBuyQty = 0;
                int rowSellQty = 0;
                try
                {
                    // Both TradeQty and OrderQty are summed for every row, whatever its order
                    // type.
                    Int32.TryParse(ordersGrid[k, "TradeQty"].ToString(), out rowBuyQty);
                    Int32.TryParse(ordersGrid[k, "OrderQty"].ToString(), out rowSellQty);
                }
                catch { }
                // The sums restart from the row that caused the change. When that row is the
                // sentinel, the sums end at zero, so the second pass starts from zero.
                buyQty = rowBuyQty;
                sellQty = rowSellQty;
                double rowBuyRate = 0;
                double rowSellRate = 0;
                try
                {
                    Double.TryParse(ordersGrid[k, "TradeRt"].ToString(), out rowBuyRate);
                    Double.TryParse(ordersGrid[k, "OrderRt"].ToString(), out rowSellRate);
                }
                catch { }
                buyValue = rowBuyRate * rowBuyQty;
                sellValue = rowSellRate * rowSellQty;
            }
            else
            {
                int rowBuyQty = 0;
                int rowSellQty = 0;
                try
                {
                    Int32.TryParse(ordersGrid[k, "TradeQty"].ToString(), out rowBuyQty);
                    Int32.TryParse(ordersGrid[k, "OrderQty"].ToString(), out rowSellQty);
                }
                catch { }
                buyQty = buyQty + rowBuyQty;
                sellQty = sellQty + rowSellQty;
                double rowBuyRate = 0;
                double rowSellRate = 0;
                try
                {
                    Double.TryParse(ordersGrid[k, "TradeRt"].ToString(), out rowBuyRate);
                    Double.TryParse(ordersGrid[k, "OrderRt"].ToString(), out rowSellRate);
                }
                catch { }
                buyValue += rowBuyRate * rowBuyQty;
                sellValue += rowSellRate * rowSellQty;
            }
        }

        // Takes the first row whose Symbol holds the first marker as the starting group: its
        // exchange becomes the running exchange and its position the insert point.
        int totalRow = 0;
        for (int z = 1; z < ordersGrid.Rows.Count; z++)
        {
            if (ordersGrid[z, "Symbol"].ToString().Contains(StringTable.Get(587951656)))
            {
                exchange = ordersGrid[z, "Exchange"].ToString();
                totalRow = z;
                break;
            }
        }

        // Only rows containing Total are visited. When a subtotal's exchange differs from the
        // running one, an exchange total is inserted right after totalRow, the last subtotal seen
        // for that exchange. The sums then restart from the current subtotal, which the insert has
        // shifted to z + 1.
        for (int z = 1; z < ordersGrid.Rows.Count; z++)
        {
            if (ordersGrid[z, "Symbol"].ToString().Contains("Total"))
            {
                if (exchange != ordersGrid[z, "Exchange"].ToString())
                {
                    string oldvalue2 = exchange;
                    ordersGrid.Rows.Insert(totalRow + 1);
                    cellRange = ordersGrid.GetCellRange(totalRow + 1, 0, totalRow + 1, ordersGrid.Cols.Count - 1);
                    cellRange.Style = ordersGrid.Styles[StringTable.Get(587951694)];
                    ordersGrid[totalRow + 1, "Symbol"] = String.Format(StringTable.Get(587951764), oldvalue2);
                    ordersGrid[totalRow + 1, "TradeQty"] = buyQty;
                    ordersGrid[totalRow + 1, "OrderQty"] = sellQty;
                    // Here TradeRt and OrderRt hold the summed value, quantity times average rate,
                    // not an average. Example: subtotals of 100 at 10 and 200 at 11 give 1000 +
                    // 2200 = 3200.
                    ordersGrid[totalRow + 1, "TradeRt"] = Math.Round(buyValue, 2);
                    ordersGrid[totalRow + 1, "OrderRt"] = Math.Round(sellValue, 2);
                    z++;
                    int rowBuyQty = 0;
                    int rowSellQty = 0;
                    try
                    {
                        Int32.TryParse(ordersGrid[z, "TradeQty"].ToString(), out rowBuyQty);
                        Int32.TryParse(ordersGrid[z, "OrderQty"].ToString(), out rowSellQty);
                    }
                    catch { }
                    buyQty = rowBuyQty;
                    sellQty = rowSellQty;
                    double rowBuyRate = 0;
                    double rowSellRate = 0;
                    try
                    {
                        Double.TryParse(ordersGrid[z, "TradeRt"].ToString(), out rowBuyRate);
                        Double.TryParse(ordersGrid[z, "OrderRt"].ToString(), out rowSellRate);
                    }
                    catch { }
                    buyValue = rowBuyRate * rowBuyQty;
                    sellValue = rowSellRate * rowSellQty;
                    exchange = ordersGrid[z, "Exchange"].ToString();
                    totalRow = z;
                }
                else
                {
                    // Same exchange: this subtotal becomes the insert point and its figures are
                    // added.
                    totalRow = z;
                    int rowBuyQty = 0;
                    int rowSellQty = 0;
                    try
                    {
                        Int32.TryParse(ordersGrid[z, "TradeQty"].ToString(), out rowBuyQty);
                        Int32.TryParse(ordersGrid[z, "OrderQty"].ToString(), out rowSellQty);
                    }
                    catch { }
                    buyQty = buyQty + rowBuyQty;
                    sellQty = sellQty + rowSellQty;
                    double rowBuyRate = 0;
                    double rowSellRate = 0;
                    try
                    {
                        Double.TryParse(ordersGrid[z, "TradeRt"].ToString(), out rowBuyRate);
                        Double.TryParse(ordersGrid[z, "OrderRt"].ToString(), out rowSellRate);
                    }
                    catch { }
                    buyValue += rowBuyRate * rowBuyQty;
                    sellValue += rowSellRate * rowSellQty;
                }
            }
        }

        // Removes the grid's last row, where the sentinel was appended.
        ordersGrid.Rows.Remove(ordersGrid.Rows.Count - 1);
    }

    /// <summary>
    /// Writes 1 or 0 into the Select column of every row, subtotal rows included.
    /// SendSelectedRows_Click and btnpocheck_Click read that column as a bool.
    /// </summary>
    private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
    {
        for (int r = 1; r < ordersGrid.Rows.Count; r++)
        {
            ordersGrid[r, "Select"] = Convert.ToInt32(chkSelectAll.Checked);
        }
    }

    private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter starts a search. A second call within two seconds is dropped by the throttle in
        // btnSearch_Click.
        if (e.KeyChar == 13)
            btnSearch_Click(sender, null);

        // Only letters, digits, backspace, '-', '\\' and '/' reach the box. Every other key, Enter
        // included, is marked handled and swallowed. CharacterCasing upper-cases the accepted
        // letters.
        if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z')
            || (e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == '-') ||
            (e.KeyChar == '\\') || (e.KeyChar == '/'))
        {
            e.Handled = false;
        }
        else
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Selects all the text on entry, so typing replaces the previous filter.
    /// </summary>
    private void TextBox_Enter(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }

    /// <summary>
    /// Each time the form is shown, the symbol, ClOrdId and firm boxes are cleared. Account is
    /// cleared and focused only when it is editable; otherwise focus goes to symbol. The board, the
    /// box beside label13 and the side boxes keep their values.
    /// </summary>
    private void Outstanding_VisibleChanged(object sender, EventArgs e)
    {
        if (this.Visible)
        {
            txtSymbol.Text = string.Empty;
            txtClOrdId.Text = string.Empty;
            txtFirm.Text = string.Empty;
            if (!txtAccount.ReadOnly)
            {
                txtAccount.Text = string.Empty;
                txtAccount.Focus();
                return;
            }
            txtSymbol.Focus();
        }
    }

    /// <summary>
    /// Sends the stored cancel request of each checked data row. It skips rows marked Total,
    /// unchecked rows, rows whose Select cell cannot be cast to bool, and rows whose UserData is
    /// missing or 5 characters or shorter. A failure on one row does not stop the rest.
    /// </summary>
    private void SendSelectedRows_Click(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            try
            {
                for (int r = 1; r < ordersGrid.Rows.Count; r++)
                {
                    try
                    {
                        string SymName = ordersGrid[r, "Symbol"].ToString();
                        bool flag;
                        try
                        {
                            // The cast needs a boxed bool; any other cell content throws, and the
                            // row is skipped.
                            flag = !(bool)ordersGrid[r, "Select"];
                            if ((SymName.Contains("Total")) | flag)
                                continue;
                        }
                        catch
                        {
                            continue;
                        }
                        string request = ordersGrid.Rows[r].UserData.ToString();

                        // Requests go out one after another with no pause; the only sleep comes
                        // after the loop.
                        if (request.Length > 5)
                            owner.SendRequest(request);
                    }
                    catch
                    {
                    }
                }
                System.Threading.Thread.Sleep(30);
            }
            catch (Exception)
            {
            }
            // Unchecking fires chkSelectAll_CheckedChanged only if the box was checked. Otherwise
            // the row checks stay set.
            chkSelectAll.Checked = false;
        }
    }

    /// <summary>
    /// Writes the grid to a text file the user picks. The first line is a header stamped with the
    /// current time, followed by one line per non-Total row. Qty and Price come from the trade
    /// columns, or from the order columns for the two order types, and Value is their product.
    /// </summary>
    private void btnExport_Click(object sender, EventArgs e)
    {
        ordersGrid.Refresh();
        string header = StringTable.Get(587951486) + DateTime.Now.ToString(StringTable.Get(587951379))
            + StringTable.Get(587951362) + DateTime.Now.ToString(StringTable.Get(587951379))
            + StringTable.Get(587951572) + DateTime.Now.ToString(StringTable.Get(587951581)) + "-";

        SaveFileDialog dlg = new SaveFileDialog();
        dlg.Filter = StringTable.Get(587951564);
        dlg.RestoreDirectory = true;
        dlg.DefaultExt = StringTable.Get(587951513);
        dlg.FileName = StringTable.Get(587951491) + DateTime.Now.ToString(StringTable.Get(587952489)) + StringTable.Get(587953312);

        if (DialogResult.OK == dlg.ShowDialog())
        {
            TextWriter textWriter = File.CreateText(dlg.FileName);
            textWriter.WriteLine(header);

            // r counts from 0 while r + 1 addresses the row, so every data row is visited once.
            for (int r = 0; r < ordersGrid.Rows.Count - 1; r++)
            {
                string SymName = ordersGrid[r + 1, "Symbol"].ToString();
                if (!SymName.Contains("Total"))
                {
                    string Segment = ordersGrid[r + 1, StringTable.Get(587953489)].ToString();
                    string ClOrderID = ordersGrid[r + 1, StringTable.Get(587952267)].ToString();
                    string Qty = ordersGrid[r + 1, "TradeQty"].ToString();
                    string OrderType = ordersGrid[r + 1, StringTable.Get(587951549)].ToString();
                    string Date = ordersGrid[r + 1, "Date"].ToString();
                    string Price = NumberFormatter.FormatPrice(ordersGrid[r + 1, "TradeRt"].ToString());
                    string Exchange = ordersGrid[r + 1, "Exchange"].ToString();
                    string Broker = ordersGrid[r + 1, StringTable.Get(587954091)].ToString();
                    string Extra = Convert.ToString(ordersGrid[r + 1, StringTable.Get(587951520)]);

                    if (OrderType == StringTable.Get(587954954) || OrderType == StringTable.Get(587955141))
                    {
                        Qty = ordersGrid[r + 1, "OrderQty"].ToString();
                        Price = NumberFormatter.FormatPrice(ordersGrid[r + 1, "OrderRt"].ToString());
                    }

                    // Value multiplies Qty by the formatted Price text parsed back to a number.
                    string Value = String.Concat(Convert.ToDouble(Qty) * Convert.ToDouble(Price));

                    string printData;
                    // An empty broker uses one template. A filled one builds the line piece by
                    // piece with its own separators and puts Broker in place of Exchange in the
                    // fourth slot.
                    if (Broker == string.Empty)
                    {
                        printData = string.Format(StringTable.Get(587951191), new object[] { SharedState.AuthToken, Segment, SymName, Exchange, Date, ClOrderID, OrderType, Qty, Qty, Qty, Price, Extra, Value, Exchange, Broker });
                    }
                    else
                    {
                        printData = StringTable.Get(587951150) + SharedState.AuthToken
                            + StringTable.Get(587951318) + Segment
                            + StringTable.Get(587951318) + SymName
                            + StringTable.Get(587951318) + Broker
                            + StringTable.Get(587951320) + Date
                            + StringTable.Get(587951318) + ClOrderID
                            + StringTable.Get(587951309) + OrderType
                            + StringTable.Get(587951318) + Qty
                            + StringTable.Get(587951318) + Qty
                            + StringTable.Get(587951318) + Qty
                            + StringTable.Get(587951318) + Price
                            + StringTable.Get(587951318) + Extra
                            + StringTable.Get(587951352) + Value
                            + StringTable.Get(587951318) + Exchange
                            + StringTable.Get(587951318) + Broker
                            + StringTable.Get(587951150);
                    }

                    // The templates use single quotes; this replace turns every one of them into a
                    // double quote in the output.
                    textWriter.WriteLine(printData.Replace('\'', '"'));
                }
            }

            textWriter.Flush();
            textWriter.Close();
        }
    }

    /// <summary>
    /// Hides six columns for printing, prints through the grid with its print dialog, and shows the
    /// same columns again after PrintGrid returns.
    /// </summary>
    private void btnprint_Click(object sender, EventArgs e)
    {
        ordersGrid.Cols[StringTable.Get(587951336)].Visible = false;
        ordersGrid.Cols[StringTable.Get(587951260)].Visible = false;
        ordersGrid.Cols[StringTable.Get(587950572)].Visible = false;
        ordersGrid.Cols[StringTable.Get(587953489)].Visible = false;
        ordersGrid.Cols["BranchId"].Visible = false;
        ordersGrid.Cols["Select"].Visible = false;
        ordersGrid.PrintGrid(StringTable.Get(587953279), PrintGridFlags.ShowPrintDialog);

        ordersGrid.Cols[StringTable.Get(587951336)].Visible = true;
        ordersGrid.Cols[StringTable.Get(587951260)].Visible = true;
        ordersGrid.Cols[StringTable.Get(587950572)].Visible = true;
        ordersGrid.Cols[StringTable.Get(587953489)].Visible = true;
        ordersGrid.Cols["BranchId"].Visible = true;
        ordersGrid.Cols["Select"].Visible = true;
    }

    private void ordersGrid_BeginPrint(object sender, PrintEventArgs e)
    {
        // Only a real print, not a preview, shows a separate print dialog bound to the grid's
        // document. The chosen printer and page range are copied back, and cancelling the dialog
        // cancels the print job.
        if (!this.ordersGrid.PrintParameters.PrintDocument.PrintController.IsPreview)
        {
            PrintDialog dlg = new PrintDialog();
            this.ordersGrid.PrintParameters.PrintDocument.DocumentName = StringTable.Get(587953279);
            dlg.Document = this.ordersGrid.PrintParameters.PrintDocument;
            dlg.AllowSelection = false;
            dlg.AllowSomePages = true;
            dlg.UseEXDialog = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ordersGrid.PrintParameters.PrintDocument.PrinterSettings.PrinterName = dlg.PrinterSettings.PrinterName;
                ordersGrid.PrintParameters.PrintDocument.PrinterSettings.PrintRange = dlg.PrinterSettings.PrintRange;
            }
            else
            {
                // User clicked cancel
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Clearing isLoaded under the lock stops pushed updates from touching the closing form once
    /// any update already in progress has finished.
    /// </summary>
    private void Outstanding_FormClosing(object sender, FormClosingEventArgs e)
    {
        lock (syncLock)
        {
            isLoaded = false;
        }
    }

    /// <summary>
    /// Replaces the account text with the parsed code when SharedState.TryParseCode succeeds.
    /// Validation is never cancelled, so text that does not parse stays as typed.
    /// </summary>
    private void txtAccount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        string code;
        if (SharedState.TryParseCode(txtAccount.Text, out code))
            txtAccount.Text = code;
    }

    /// <summary>
    /// Header painting is shared with the main form.
    /// </summary>
    private void panelHome6_Paint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);
    }

    /// <summary>
    /// Saves the grid's ColumnInfo as one line to a file in the current working directory.
    /// LoadLayout reads it back when the form loads.
    /// </summary>
    public void SaveLayout()
    {
        string layout = ordersGrid.ColumnInfo;
        FileInfo file = new FileInfo("OutStandingGridLayout.txt");

        StreamWriter sw = file.CreateText();
        sw.WriteLine(layout);
        sw.Close();
    }

    private void LoadLayout()
    {
        // Only the first line is read. Without the file, the designer's ColumnInfo stays in
        // effect.
        if (File.Exists("OutStandingGridLayout.txt"))
        {
            FileInfo file = new FileInfo("OutStandingGridLayout.txt");

            StreamReader sr = file.OpenText();

            string layout = sr.ReadLine();

            sr.Close();

            ordersGrid.BeginInit();
            this.ordersGrid.ColumnInfo = layout;
            ordersGrid.EndInit();
            ordersGrid.Refresh();
        }
    }

    /// <summary>
    /// Sends one request per checked data row, built from that row's columns. It uses the same
    /// selection rules as SendSelectedRows_Click and pauses 30 ms after each request. The button
    /// starts hidden in the designer layout.
    /// </summary>
    private void btnpocheck_Click(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            try
            {
                for (int r = 1; r < ordersGrid.Rows.Count; r++)
                {
                    string SymName = ordersGrid[r, "Symbol"].ToString();
                    bool flag;
                    try
                    {
                        flag = !(bool)ordersGrid[r, "Select"];
                        if ((SymName.Contains("Total")) | flag)
                            continue;
                    }
                    catch
                    {
                        continue;
                    }
                    string orderType = ordersGrid[r, "OrderType"].ToString();
                    string exch = ordersGrid[r, "Exchange"].ToString();
                    string Qty = ordersGrid[r, "TradeQty"].ToString();
                    string broker = ordersGrid[r, StringTable.Get(587954091)].ToString();
                    string price = ordersGrid[r, "Price"].ToString();
                    string clOrdId = ordersGrid[r, StringTable.Get(587952267)].ToString();
                    string exchId = ordersGrid[r, StringTable.Get(587952312)].ToString();
                    string segment = ordersGrid[r, StringTable.Get(587953489)].ToString();

                    // Qty defaults to TradeQty and switches to OrderQty for the two order types.
                    // The second check sets TradeQty again for the two trade types.
                    if (orderType == StringTable.Get(587955141) || orderType == StringTable.Get(587954954))
                    {
                        Qty = ordersGrid[r, "OrderQty"].ToString();
                    }
                    if (orderType == StringTable.Get(587954944) || orderType == StringTable.Get(587955005))
                    {
                        Qty = ordersGrid[r, "TradeQty"].ToString();
                    }

                    owner.SendRequest(StringTable.Get(587951781) + SharedState.ProductName
                        + StringTable.Get(587951278) + orderType
                        + StringTable.Get(587952018) + segment
                        + StringTable.Get(587952018) + Qty
                        + StringTable.Get(587952018) + SymName
                        + StringTable.Get(587952018) + price
                        + StringTable.Get(587952018) + exch
                        + StringTable.Get(587951453) + broker
                        + StringTable.Get(587952018) + SharedState.UserName
                        + StringTable.Get(587951431) + clOrdId
                        + StringTable.Get(587952018) + exchId
                        + StringTable.Get(587951477));
                    // The pause spaces out the requests. The whole loop runs under syncLock, so
                    // other grid work under that lock waits meanwhile.
                    System.Threading.Thread.Sleep(30);
                }

                System.Threading.Thread.Sleep(30);
            }
            catch (Exception)
            { }
            chkSelectAll.Checked = false;
        }
    }
}
