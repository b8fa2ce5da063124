/*
 * Shows outstanding orders in a grid where the user can search them, open one in the order ticket,
 * and cancel or submit the checked rows. RunSearch builds a request from the type combo box and
 * the search text and sends it through the owning MainForm. It does not fill the grid itself.
 * LoadRows turns a '*'-separated list of '|'-separated records into rows. The isLoaded flag and
 * the inherited syncLock are shared by every handler, and searchMode decides both the request
 * format and which bottom panel is visible. OnFormLoad must run before LoadRows accepts data, and
 * it creates the named styles that LoadRows applies to each row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Vtrade;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Data;
using C1.Win.C1Chart;
using Vtrade.Properties;
using System.Drawing.Imaging;
using Vtrade.pk.alravia;

public sealed class OutstandingOrdersForm2 : BaseForm
{
    #region "Variable"

    /// <summary>
    /// These are static scratch holders, so every open instance of the form shares them: cellRange
    /// is reassigned for each row in LoadRows, and cellStyle for each style in CreateStyles.
    /// </summary>
    private static CellRange cellRange; private static CellStyle cellStyle;
    /// <summary>
    /// LoadRows drops incoming data while this is false. OnFormLoad sets it only after the grid and
    /// its styles are prepared, and OnFormClosing clears it so replies that arrive later are
    /// ignored.
    /// </summary>
    private bool isLoaded;
    private IContainer components;
    private C1FlexGrid grid;
    private Panel topPanel;
    private TextBox symbolTextBox;
    private TextBox searchTextBox;
    private Button searchButton;
    private Label symbolLabel;
    private Label countLabel;
    private CheckBox selectAllCheckBox;
    private PrintPreviewDialog printPreviewDialog;
    private PrintDocument printDocument;
    private Button cancelButton;
    private Panel bottomPanel;
    private ComboBox typeComboBox;
    private Panel cancelPanel;
    private Panel submitPanel;
    private Vtrade.pk.alravia.Vtrade webService;
    private Label submitLabel;
    private Button submitButton;

    #endregion "Variable"

    #region "Constructor"

    /// <summary>
    /// The MainForm is stored in the inherited owner field before the controls are built, because
    /// every request, firm lookup and order ticket call goes through it.
    /// </summary>
    public OutstandingOrdersForm2(MainForm mainForm)
    {
        owner = mainForm; InitializeComponent();
    }
    #endregion "Constructor"

    #region "Event"

    /// <summary>
    /// Order List
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void RunSearch(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            // Resets the grid to the header row only and clears the select-all box. The search
            // button stays disabled while the request is built and sent.
            grid.Rows.MinSize = 25; selectAllCheckBox.Checked = false; searchButton.Enabled = false; grid.Rows.Count = 1;
            StringBuilder sb = new StringBuilder();
            string type = GetSelectedType();
            // Search mode and submit mode use different request formats, but both receive the same
            // two arguments: the type code and the raw search text.
            if (searchMode)
            {
                sb.AppendFormat(StringTable.Get(587950332), type, searchTextBox.Text);
            }
            else
            {
                sb.AppendFormat(StringTable.Get(587950315), type, searchTextBox.Text);
            }
            // The replacement runs over the whole formatted request, so it also changes any
            // matching text the user typed into the search box.
            sb.Replace(StringTable.Get(587952329), StringTable.Get(587955988));
            // Rows appear only when LoadRows is later called with data, so the grid stays empty at
            // this point.
            owner.SendRequest(sb.ToString()); searchButton.Enabled = true;
        }
    }
    public string GetSelectedType()
    {
        // The first item's code is the default, so any combo text that matches neither item,
        // including empty text before a selection, also gives the first item's code.
        string type = StringTable.Get(587950210);
        if (typeComboBox.Text == StringTable.Get(587950256)) { type = StringTable.Get(587950210); }
        if (typeComboBox.Text == StringTable.Get(587950243)) { type = StringTable.Get(587949919); }
        return type;
    }
    public void SetFilter(string type, string text)
    {
        lock (syncLock)
        {
            // Only one specific type code selects the second item. Any other value, including
            // null, selects the first.
            if (type == StringTable.Get(587949900)) { typeComboBox.SelectedIndex = 1; }
            else { typeComboBox.SelectedIndex = 0; }
            searchTextBox.Text = text;
        }
        // The search runs after the lock is released. RunSearch takes the lock itself.
        RunSearch(null, null);
    }
    /// <summary>
    /// Both titles are read once per instance, when the field initializers run.
    /// </summary>
    private readonly string searchModeTitle = StringTable.Get(587950106);
    private readonly string submitModeTitle = StringTable.Get(587950124);
    /// <summary>
    /// The form starts in search mode, with the cancel panel visible and the search request format
    /// in use.
    /// </summary>
    private bool searchMode = true;
    public void SetSearchMode(bool enabled)
    {
        // The flag is set before the lock, so a RunSearch already waiting on the lock will use the
        // new mode.
        searchMode = enabled; lock (syncLock)
        {
            if (enabled) { cancelPanel.Visible = true; submitPanel.Visible = false; this.Text = searchModeTitle; }
            else
            {
                cancelPanel.Visible = false;
                submitPanel.Visible = true; this.Text = submitModeTitle;
            }
        }
        // The search always reruns after a mode change, so the grid matches the request format of
        // the new mode.
        RunSearch(null, null);
    }
    public void LoadRows(string data)
    {
        try
        {
            // Data that arrives before the form has loaded, or after it has started closing, is
            // discarded without any notice.
            if (isLoaded)
            {
                // The loop below stops at rows.Length - 1, so the text after the last '*' is never
                // parsed. The data is therefore expected to end with '*'. Input without one loses
                // its final record.
                string[] rows = data.Split(new char[] { '*' });
                // Dropping to the header row first discards the old row contents, so the new rows
                // start empty.
                grid.Rows.Count = 1; lock (syncLock)
                {
                    // The row count equals the number of segments, and row 0 is the header. For
                    // example, "a|...*b|...*" splits into 3 segments and gives the header plus 2
                    // data rows.
                    System.Threading.Thread.Sleep(10); grid.Rows.Count = rows.Length; try
                    {
                        for (int i = 0; i < rows.Length - 1; i++)
                        {
                            try
                            {
                                // Record i goes to grid row i+1. A record needs at least nine
                                // fields: status, symbol, quantity, rate, side, time, client,
                                // order id and exchange id. Too few fields, or a non-numeric
                                // quantity or rate, throws. The catch then skips that record and
                                // leaves its row blank or partly filled.
                                int ind = i + 1; string[] parts = rows[i].Split(new char[] { '|' }); string status = parts[0]; string symbol = parts[1];
                                int quantity = Convert.ToInt32(parts[2]); double rate = Convert.ToDouble(parts[3]); string side = parts[4]; string time = parts[5];
                                string client = parts[6]; string orderId = parts[7]; string exchangeId = parts[8];
                                grid[ind, StringTable.Get(587952303)] = symbol;
                                // The range covers every column of the row, so the style chosen
                                // below colours the whole line.
                                grid[ind, StringTable.Get(587951964)] = client; grid[ind, StringTable.Get(587953802)] = quantity; grid[ind, StringTable.Get(587949937)] = rate; cellRange = grid.GetCellRange(ind, 0, ind, grid.Cols.Count - 1);
                                // Three side codes get one row style and every other side gets the
                                // second, so an unknown side is shown the same way as the second
                                // group.
                                if (side == StringTable.Get(587954944) || side == StringTable.Get(587955005) || side == StringTable.Get(587955145))
                                { cellRange.Style = grid.Styles[StringTable.Get(587954944)]; }
                                else { cellRange.Style = grid.Styles[StringTable.Get(587954954)]; }
                                // Column 0 holds the per-row check box, which OnFormLoad made
                                // editable. Every freshly loaded row starts unchecked.
                                grid[ind, 0] = false;
                                grid[ind, StringTable.Get(587949924)] = status;
                                grid[ind, StringTable.Get(587951887)] = side;
                                grid[ind, StringTable.Get(587952267)] = orderId;
                                grid[ind, StringTable.Get(587952086)] = time;
                                grid[ind, StringTable.Get(587949919)] = exchangeId;
                                // For the two sell-side codes the quantity goes into the second
                                // quantity column and the first gets 0. Every other side is the
                                // reverse. For example, 500 on a sell code writes 0 and 500.
                                bool sells = side == StringTable.Get(587954954) || side == StringTable.Get(587955141); grid[ind, StringTable.Get(587951974)] = sells ? 0 : quantity; grid[ind, StringTable.Get(587951937)] = sells ? quantity : 0;
                                // The firm comes from the owner's lookup by client. The flag
                                // column gets "S" for only one side code and is empty for all
                                // others.
                                grid[ind, StringTable.Get(587950438)] = client; grid[ind, StringTable.Get(587954788)] = owner.GetClientFirm(client); grid[ind, StringTable.Get(587952100)] = side == StringTable.Get(587955141) ? "S" : string.Empty;
                            }
                            catch { }
                        }
                    }
                    catch (Exception) { }
                    // The count is the number of rows minus the header. It includes rows whose
                    // record failed to parse, so 3 records plus the trailing '*' gives 4 rows and
                    // shows 3.
                    searchButton.Enabled = true; countLabel.Text = string.Format(StringTable.Get(587951698), grid.Rows.Count - 1);
                    grid.Refresh();
                }
            }
        }
        catch { }
    }
    /// <summary>
    /// Load form control
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnFormLoad(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            // The base SetDefaultControls call styles the search button first, and its resulting
            // colours are then copied to the cancel and submit buttons so all three match.
            SetDefaultControls(symbolTextBox, searchButton); cancelButton.BackColor = searchButton.BackColor; cancelButton.ForeColor = searchButton.ForeColor;
            submitButton.BackColor = searchButton.BackColor; submitButton.ForeColor = searchButton.ForeColor; countLabel.Text = StringTable.Get(587951684);
            // Column 0 is made editable so its check boxes can be toggled. The styles are built
            // here at the font size stored in the application settings.
            typeComboBox.SelectedIndex = 0; grid.Cols[0].Style.Display = DisplayEnum.Stack; CreateStyles(Settings.Default.OutstandingFontSize); grid.Cols[0].AllowEditing = true;
            // The flag is raised last, inside the lock, so LoadRows can never see a half-prepared
            // grid.
            isLoaded = true;
        }
        // The initial search runs after the lock is released, then focus moves to the symbol box.
        RunSearch(null, null); symbolTextBox.Focus();
    }
    public void CreateStyles(float fontSize)
    {
        // Adds eight named styles with bold fonts at the given size. The font family is taken from
        // the first new style's default font and reused. Several pairs of styles share the same
        // colours, which matches the side codes that LoadRows groups together.
        cellStyle = grid.Styles.Add(StringTable.Get(587954954)); string fontName = cellStyle.Font.FontFamily.Name; cellStyle.BackColor = Color.FromArgb(227, 211, 162);
        cellStyle.ForeColor = Color.FromArgb(126, 95, 1); cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold); cellStyle = grid.Styles.Add(StringTable.Get(587952053)); cellStyle.BackColor = Color.FromArgb(240, 230, 200);
        cellStyle.ForeColor = Color.Black; cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold); cellStyle = grid.Styles.Add(StringTable.Get(587955141));
        cellStyle.BackColor = Color.FromArgb(227, 211, 162); cellStyle.ForeColor = Color.FromArgb(126, 95, 1); cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);
        cellStyle = grid.Styles.Add(StringTable.Get(587954944)); cellStyle.BackColor = Color.FromArgb(167, 220, 246); cellStyle.ForeColor = Color.FromArgb(9, 116, 168);
        cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold); cellStyle = grid.Styles.Add(StringTable.Get(587952002)); cellStyle.BackColor = Color.FromArgb(190, 230, 250);
        cellStyle.ForeColor = Color.Black; cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold); cellStyle = grid.Styles.Add(StringTable.Get(587955005));
        cellStyle.BackColor = Color.FromArgb(167, 220, 246); cellStyle.ForeColor = Color.FromArgb(9, 116, 168); cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);
        cellStyle = grid.Styles.Add(StringTable.Get(587951694)); cellStyle.ForeColor = Color.Black; cellStyle.BackColor = Color.LightGray; cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);
        // The last style reads the family again from its own default font before building its
        // font.
        cellStyle = grid.Styles.Add(StringTable.Get(587951737)); cellStyle.ForeColor = Color.Black; cellStyle.BackColor = Color.LightGray; fontName = cellStyle.Font.FontFamily.Name; cellStyle.Font = new Font(fontName, fontSize, FontStyle.Bold);
    }
    /// <summary>
    /// Order Modification
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnGridDoubleClick(object sender, MouseEventArgs e)
    {
        lock (syncLock)
        {
            // The header row, rows outside the grid and any button other than the left one are
            // ignored.
            HitTestInfo hti = grid.HitTest(e.X, e.Y);
            if (hti.Row != 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    int ind = hti.Row;
                    if (ind > 0)
                    {
                        // A row with no value in this column, or one whose value contains the
                        // given marker text, does not open a ticket.
                        if (grid[ind, StringTable.Get(587953808)] == null || grid[ind, StringTable.Get(587953808)].ToString().Contains(StringTable.Get(587952263))) { return; }
                        // The row goes on only if the status cell equals one specific code. If
                        // that cell is null, ToString throws, the catch swallows it, and the row
                        // still proceeds.
                        string symbol = grid[ind, StringTable.Get(587953808)].ToString(); string side = grid[ind, StringTable.Get(587951887)].ToString(); try { if ((grid[ind, StringTable.Get(587950345)].ToString() ?? string.Empty) != StringTable.Get(587953526)) { return; } }
                        catch { }
                        string firm = grid[ind, StringTable.Get(587954788)].ToString(); grid[ind, StringTable.Get(587950438)].ToString(); string rate = grid[ind, StringTable.Get(587951897)].ToString();
                        // An exchange id equal to a specific code stops here. The same code is
                        // also the default quantity below.
                        string exchangeId = grid[ind, StringTable.Get(587952312)].ToString(); if (exchangeId == StringTable.Get(587954968)) { return; } string orderId = grid[ind, StringTable.Get(587952267)].ToString();
                        grid[ind, StringTable.Get(587952100)].ToString(); string quantity = StringTable.Get(587954968); grid[ind, StringTable.Get(587950438)].ToString();
                        grid[ind, StringTable.Get(587951974)].ToString(); string price = grid[ind, StringTable.Get(587953886)].ToString();
                        // The two sell-side codes take their quantity from the sell column and the
                        // two buy-side codes from the buy column. Any other side keeps the default
                        // quantity.
                        if (grid[ind, StringTable.Get(587951887)].ToString() == StringTable.Get(587955141) || grid[ind, StringTable.Get(587951887)].ToString() == StringTable.Get(587954954))
                        { grid[ind, StringTable.Get(587951937)].ToString(); quantity = grid[ind, StringTable.Get(587951937)].ToString(); }
                        else if (grid[ind, StringTable.Get(587951887)].ToString() == StringTable.Get(587954944) || grid[ind, StringTable.Get(587951887)].ToString() == StringTable.Get(587955005))
                        { grid[ind, StringTable.Get(587951974)].ToString(); quantity = grid[ind, StringTable.Get(587951974)].ToString(); }
                        // The order ticket is filled with the row's values plus fixed codes, then
                        // shown as a child of the main form.
                        owner.OrderTicket.ShowOutstandingOrder(StringTable.Get(587950397), symbol, side, StringTable.Get(587950375), StringTable.Get(587953526), firm, exchangeId, orderId, price, quantity,
                                     string.Empty, string.Empty, rate);
                        owner.ShowChild(owner.OrderTicket);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Remove Summary Rows
    /// </summary>
    private void RemoveSummaryRows()
    {
        try
        {
            // A null cell in this column throws, and the catch then stops the scan, leaving any
            // later summary rows in place.
            for (int i = 1; i < grid.Rows.Count; i++)
            {
                if (grid[i, StringTable.Get(587953808)].ToString().Contains(StringTable.Get(587951656)) ||
                    grid[i, StringTable.Get(587953808)].ToString().Contains(StringTable.Get(587951837)))
                {
                    // After a removal, the next row moves into index i, so i is stepped back to
                    // check that index again.
                    grid.Rows.Remove(i); i--;
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Calculate Summary
    /// </summary>
    private void CalculateSummary()
    {
        // Sorting by symbol last puts each symbol's rows together. A sentinel row with a marker
        // symbol is appended so the final symbol group also reaches the change test and gets its
        // subtotal.
        int symCol = grid.Cols[StringTable.Get(587953808)].DataIndex; int clientCol = grid.Cols[StringTable.Get(587950438)].DataIndex;
        grid.Sort(SortFlags.Ascending, clientCol); grid.Sort(SortFlags.Ascending, symCol); grid.Rows.Add(); grid[grid.Rows.Count - 1, symCol] = StringTable.Get(587951837);
        grid[grid.Rows.Count - 1, clientCol] = StringTable.Get(587951837); grid[grid.Rows.Count - 1, StringTable.Get(587951974)] = 0; grid[grid.Rows.Count - 1, StringTable.Get(587951937)] = 0;
        grid[grid.Rows.Count - 1, StringTable.Get(587951979)] = 0; grid[grid.Rows.Count - 1, StringTable.Get(587951991)] = 0;
        // The first group starts from row 1. With no data rows, row 1 is the sentinel itself, so
        // no subtotal is inserted.
        string symcd = grid[1, StringTable.Get(587953808)].ToString(); int sumbqty = 0; int sumsqty = 0; double sumbrate = 0.0;
        double sumsrate = 0.0;
        for (int i = 1; i < grid.Rows.Count; i++)
        {

            // When the symbol changes, a subtotal row is inserted at i and the row that triggered
            // the change moves to i+1. The loop's i++ then reaches that row with symcd already
            // updated, so it is counted in the new group.
            if (symcd != grid[i, StringTable.Get(587953808)].ToString())
            {
                string sym = symcd; symcd = grid[i, StringTable.Get(587953808)].ToString(); grid.Rows.Insert(i);
                grid[i, StringTable.Get(587953808)] = StringTable.Get(587951811) + sym + StringTable.Get(587952287); grid[i, StringTable.Get(587951974)] = sumbqty; grid[i, StringTable.Get(587951937)] = sumsqty;
                // Each average is weighted by quantity. For example, buys of 100 at 10 and 300 at
                // 12 give 4600 / 400 = 11.5. The guard tests the weighted sum, not the quantity.
                grid[i, StringTable.Get(587951979)] = Math.Round(sumbrate == 0 ? 0 : sumbrate / sumbqty, 2);
                grid[i, StringTable.Get(587951991)] = Math.Round(sumsrate == 0 ? 0 : sumsrate / sumsqty, 2); sumbqty = 0; sumsqty = 0; sumbrate = 0.0; sumsrate = 0.0;
            }
            else
            {
                int bqty = 0; int sqty = 0;
                // The side decides which quantity column is read. TryParse leaves 0 when the cell
                // text is not a number, so such rows add nothing.
                try { if (grid[i, StringTable.Get(587951887)].ToString() == StringTable.Get(587955141) || grid[i, StringTable.Get(587951887)].ToString() == StringTable.Get(587954954)) { int.TryParse(grid[i, StringTable.Get(587951937)].ToString(), out sqty); } else { int.TryParse(grid[i, StringTable.Get(587951974)].ToString(), out bqty); } }
                catch (Exception ex) { ex.ToString(); }
                sumbqty += bqty; sumsqty += sqty; double br = 0; double sr = 0;
                // The rate is read from the column for the row's side and multiplied by that same
                // quantity before it is added.
                try { if (grid[i, StringTable.Get(587951887)].ToString() == StringTable.Get(587955141) || grid[i, StringTable.Get(587951887)].ToString() == StringTable.Get(587954954)) { double.TryParse(grid[i, StringTable.Get(587951991)].ToString(), out sr); } else { double.TryParse(grid[i, StringTable.Get(587951979)].ToString(), out br); } }
                catch (Exception ex1) { ex1.ToString(); } sumbrate += br * bqty; sumsrate += sr * sqty;
            }
        }
        // Removes the sentinel row, which sorted to the end and was counted in the last pass.
        grid.Rows.Remove(grid.Rows.Count - 1);
    }
    /// <summary>
    /// Select All Rows
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnSelectAllChanged(object sender, EventArgs e)
    {
        for (int i = 1; i < grid.Rows.Count; i++)
        {
            // Writes 1 when the box is checked and 0 when it is cleared, into the selection column
            // of every data row.
            grid[i, StringTable.Get(587951757)] = Convert.ToInt32(selectAllCheckBox.Checked);
        }
    }
    /// <summary>
    /// Check Key Press
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnKeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter runs the search. Because '\r' is not in the allowed set below, it is also
        // suppressed, which keeps the multiline search box to one line.
        if (e.KeyChar == '\r')
        {
            RunSearch(sender, null);
        }
        // Allows letters, digits, backspace, '-', '\\', '/' and character 22, which is Ctrl+V.
        // Every other key is swallowed.
        if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
            (e.KeyChar >= 'a' && e.KeyChar <= 'z') ||
            (e.KeyChar >= '0' && e.KeyChar <= '9') ||
            (e.KeyChar == '\b' || e.KeyChar == '-' ||
            e.KeyChar == '\\' || e.KeyChar == '/' || e.KeyChar == (char)22))
        {
            e.Handled = false;
        }
        else
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Select All
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnTextEnter(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }

    /// <summary>
    /// Clear Symbol On Show
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnVisibleChanged(object sender, EventArgs e)
    {
        if (Visible)
        {
            // An editable symbol box is cleared and focused each time the form becomes visible. A
            // read-only one leaves focus with the search box.
            if (symbolTextBox.ReadOnly == false)
            {
                symbolTextBox.Text = string.Empty;
                symbolTextBox.Focus();
            }
            else { searchTextBox.Focus(); }
        }
    }

    /// <summary>
    /// Cancle Order
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CancelSelectedOrders(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            try
            {
                for (int i = 1; i < grid.Rows.Count; i++)
                {
                    try
                    {
                        // The cast throws when the selection cell does not hold a boxed bool, and
                        // the row-level catch then skips that row.
                        if ((bool)grid[i, StringTable.Get(587951757)])
                        {
                            // rowSymbol comes from the grid row, while symbol is the text in the
                            // symbol box and is the same for every selected row.
                            string rowSymbol = grid[i, StringTable.Get(587953808)].ToString(); string side = grid[i, StringTable.Get(587951887)].ToString(); string symbol = symbolTextBox.Text;
                            // Rate and volume fall back to 0 when their cells do not parse.
                            double rate; double.TryParse(grid[i, StringTable.Get(587949929)].ToString(), out rate);
                            double volume; double.TryParse(grid[i, StringTable.Get(587949854)].ToString(), out volume);
                            string orderId = grid[i, StringTable.Get(587952267)].ToString(); string exchangeId = grid[i, StringTable.Get(587949825)].ToString(); string client = grid[i, StringTable.Get(587953489)].ToString();
                            // The default side code is always replaced by one of the branches
                            // below. A side that matches none of them gets the final fallback
                            // code.
                            string sideCode = StringTable.Get(587951804); if (side == StringTable.Get(587954944)) { sideCode = StringTable.Get(587955187); }
                            else if (side == StringTable.Get(587954954)) { sideCode = StringTable.Get(587955172); }
                            else if (side == StringTable.Get(587954976)) { sideCode = StringTable.Get(587955181); }
                            else if (side == StringTable.Get(587955005)) { sideCode = StringTable.Get(587955181); }
                            else if (side == StringTable.Get(587955159)) { sideCode = StringTable.Get(587955187); }
                            else if (side == StringTable.Get(587955141)) { sideCode = StringTable.Get(587955081); }
                            else if (side == StringTable.Get(587955145)) { sideCode = StringTable.Get(587955122); }
                            else { sideCode = StringTable.Get(587955131); }
                            // One request is sent per checked row, with a 10 ms pause between
                            // requests while the lock is held.
                            owner.SendRequest(string.Format(StringTable.Get(587949878),
                                SharedState.ProductName, sideCode, client, rate, rowSymbol, volume, symbol, SharedState.UserName, orderId, exchangeId)); System.Threading.Thread.Sleep(10);
                        }
                    }
                    catch { }
                }
                System.Threading.Thread.Sleep(30);
            }
            catch (Exception) { }
            // Clearing select-all fires OnSelectAllChanged and unchecks every row, but only if the
            // box was checked. CheckedChanged does not fire when the value stays the same.
            selectAllCheckBox.Checked = false;
        }
    }
    /// <summary>
    /// Print
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnBeginPrint(object sender, PrintEventArgs e)
    {
        // The dialog appears only for real printing. A preview goes ahead with the current
        // settings.
        if (!grid.PrintParameters.PrintDocument.PrintController.IsPreview)
        {
            PrintDialog dlg = new PrintDialog();
            grid.PrintParameters.PrintDocument.DocumentName = StringTable.Get(587953279);
            dlg.Document = grid.PrintParameters.PrintDocument;
            dlg.AllowSelection = false;
            dlg.AllowSomePages = true;
            dlg.UseEXDialog = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only the printer name and print range are copied back from the dialog.
                // Cancelling the dialog aborts the print job.
                grid.PrintParameters.PrintDocument.PrinterSettings.PrinterName = dlg.PrinterSettings.PrinterName;
                grid.PrintParameters.PrintDocument.PrinterSettings.PrintRange =
                    dlg.PrinterSettings.PrintRange;

            }
            else
            {
                e.Cancel = true;
            }
        }
    }
    /// <summary>
    /// Form Closed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        lock (syncLock)
        {
            // Clearing the flag under the lock makes any LoadRows that is running finish first.
            // After this, all later data is dropped.
            isLoaded = false;
        }
    }
    /// <summary>
    /// Validation
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnSymbolValidating(object sender, CancelEventArgs e)
    {
        string val;
        // The text is replaced only when SharedState can parse it into a code. Validation is never
        // cancelled, so focus can always leave the box.
        if (SharedState.TryParseCode(symbolTextBox.Text, out val))
        {
            symbolTextBox.Text = val;
        }
    }
    /// <summary>
    /// Paint Top
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnTopPanelPaint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);
    }
    private void OnFormResize(object sender, EventArgs e)
    {
        // Both panels get half the width less 10 pixels between them. For example, a width of 683
        // gives 336 each, because integer division drops the half.
        submitPanel.Width = cancelPanel.Width = (Width - 10) / 2;
    }
    /// <summary>
    /// Works like CancelSelectedOrders, but it always uses one fixed side code, takes the symbol
    /// from the row rather than the text box, adds a quantity cell, and uses its own request
    /// format.
    /// </summary>
    private void SubmitSelectedOrders(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            try
            {
                for (int i = 1; i < grid.Rows.Count; i++)
                {
                    try
                    {
                        if ((bool)grid[i, StringTable.Get(587951757)])
                        {
                            string symbol = grid[i, StringTable.Get(587953808)].ToString(); grid[i, StringTable.Get(587951887)].ToString(); string qty = grid[i, StringTable.Get(587950055)].ToString();
                            double rate; double.TryParse(grid[i, StringTable.Get(587949929)].ToString(), out rate);
                            double volume; double.TryParse(grid[i, StringTable.Get(587949854)].ToString(), out volume);
                            string orderId = grid[i, StringTable.Get(587952267)].ToString(); string exchangeId = grid[i, StringTable.Get(587949825)].ToString(); string client = grid[i, StringTable.Get(587953489)].ToString();
                            string sideCode = StringTable.Get(587955081);
                            owner.SendRequest(string.Format(StringTable.Get(587949972),
                                SharedState.ProductName, sideCode, client, rate, symbol, volume, qty, SharedState.UserName, orderId, exchangeId)); System.Threading.Thread.Sleep(10);
                        }
                    }
                    catch { }
                }
                System.Threading.Thread.Sleep(30);
            }
            catch (Exception) { }
            selectAllCheckBox.Checked = false;
        }
    }

    #endregion "Event"

    #region "Methods"

    /// <summary>
    /// Dispose Event
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // The components container is disposed only on an explicit dispose, never from the
        // finalizer path.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion "Methods"

    #region "Window Form Designer generated code"

    /// <summary>
    /// Layout Control
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OutstandingOrdersForm2));
        printPreviewDialog = new PrintPreviewDialog(); printDocument = new PrintDocument(); webService = new Vtrade.pk.alravia.Vtrade()
        {
            Credentials = null,
            Url = StringTable.Get(587949637),
            UseDefaultCredentials = false
        }
        ; searchButton = new Button(); bottomPanel = new Panel();
        cancelPanel = new Panel(); symbolLabel = new Label(); symbolTextBox = new TextBox(); cancelButton = new Button(); submitPanel = new Panel();
        submitLabel = new Label(); submitButton = new Button(); selectAllCheckBox = new CheckBox(); grid = new C1FlexGrid(); topPanel = new Panel(); countLabel = new Label(); typeComboBox = new ComboBox();
        searchTextBox = new TextBox(); bottomPanel.SuspendLayout(); cancelPanel.SuspendLayout(); submitPanel.SuspendLayout(); ((ISupportInitialize)(grid)).BeginInit(); topPanel.SuspendLayout();
        this.SuspendLayout(); printPreviewDialog.AutoScrollMargin = new Size(0, 0); printPreviewDialog.AutoScrollMinSize = new Size(0, 0);
        printPreviewDialog.ClientSize = new Size(400, 300); printPreviewDialog.Document = printDocument; printPreviewDialog.Enabled = true; printPreviewDialog.Icon = ((Icon)(resources.GetObject(StringTable.Get(587950929))));
        printPreviewDialog.Name = StringTable.Get(587950960); printPreviewDialog.Visible = false; searchButton.BackColor = Color.Transparent; searchButton.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
        searchButton.Location = new Point(341, 16); searchButton.Name = StringTable.Get(587950954); searchButton.Size = new Size(61, 23); searchButton.TabIndex = 11; searchButton.Text = StringTable.Get(587950875);
        searchButton.UseVisualStyleBackColor = false; searchButton.Click += new EventHandler(RunSearch); bottomPanel.Controls.Add(this.cancelPanel); bottomPanel.Controls.Add(this.submitPanel); bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Location = new Point(0, 430); bottomPanel.Name = StringTable.Get(587954383); bottomPanel.Size = new Size(683, 50); bottomPanel.TabIndex = 18; cancelPanel.BackColor = SystemColors.Control;
        cancelPanel.Controls.Add(this.symbolLabel); cancelPanel.Controls.Add(this.symbolTextBox); cancelPanel.Controls.Add(this.cancelButton); cancelPanel.Dock = DockStyle.Left; cancelPanel.Location = new Point(0, 0);
        cancelPanel.Name = StringTable.Get(587949589); cancelPanel.Size = new Size(339, 50); cancelPanel.TabIndex = 14; symbolLabel.AutoSize = true; symbolLabel.BackColor = Color.Transparent;
        symbolLabel.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0))); symbolLabel.Location = new Point(3, 22); symbolLabel.Name = StringTable.Get(587953797);
        symbolLabel.Size = new Size(68, 13); symbolLabel.TabIndex = 8; symbolLabel.Text = StringTable.Get(587949594); symbolTextBox.CharacterCasing = CharacterCasing.Upper;
        symbolTextBox.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0))); symbolTextBox.Location = new Point(77, 19); symbolTextBox.Name = StringTable.Get(587950847);
        symbolTextBox.Size = new Size(60, 20); symbolTextBox.TabIndex = 2; symbolTextBox.Enter += new EventHandler(OnTextEnter); symbolTextBox.KeyPress += new KeyPressEventHandler(OnKeyPress);
        symbolTextBox.Validating += new CancelEventHandler(OnSymbolValidating); cancelButton.BackColor = Color.Transparent; cancelButton.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
        cancelButton.Location = new Point(143, 17); cancelButton.Name = StringTable.Get(587950712); cancelButton.Size = new Size(61, 23); cancelButton.TabIndex = 12; cancelButton.Text = StringTable.Get(587954096);
        cancelButton.UseVisualStyleBackColor = false; cancelButton.Click += new EventHandler(CancelSelectedOrders); submitPanel.BackColor = SystemColors.Control; submitPanel.Controls.Add(this.submitLabel);
        submitPanel.Controls.Add(this.submitButton); submitPanel.Dock = DockStyle.Right; submitPanel.Location = new Point(341, 0); submitPanel.Name = StringTable.Get(587949579); submitPanel.Size = new Size(342, 50);
        submitPanel.TabIndex = 13; submitLabel.AutoSize = true; submitLabel.Font = new Font(StringTable.Get(587955765), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
        submitLabel.Location = new Point(144, 17); submitLabel.Name = StringTable.Get(587955953); submitLabel.Size = new Size(119, 16); submitLabel.TabIndex = 14; submitLabel.Text = StringTable.Get(587949624);
        submitButton.BackColor = Color.Transparent; submitButton.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0))); submitButton.Location = new Point(273, 14);
        submitButton.Name = StringTable.Get(587949776); submitButton.Size = new Size(61, 23); submitButton.TabIndex = 13; submitButton.Text = StringTable.Get(587954096); submitButton.UseVisualStyleBackColor = false;
        submitButton.Click += new EventHandler(SubmitSelectedOrders); selectAllCheckBox.AutoSize = true; selectAllCheckBox.Location = new Point(10, 58); selectAllCheckBox.Name = StringTable.Get(587950858); selectAllCheckBox.Size = new Size(15, 14);
        selectAllCheckBox.TabIndex = 16; selectAllCheckBox.UseVisualStyleBackColor = true; selectAllCheckBox.CheckedChanged += new EventHandler(OnSelectAllChanged);
        grid.AllowDragging = AllowDraggingEnum.None; grid.BackColor = SystemColors.HighlightText; grid.ColumnInfo = resources.GetString(StringTable.Get(587950911));
        grid.Dock = DockStyle.Fill; grid.ExtendLastCol = true; grid.FocusRect = FocusRectEnum.Heavy; grid.Font = new Font(StringTable.Get(587955523), 9.75F,
            FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0))); grid.ForeColor = SystemColors.WindowText; grid.HighLight = HighLightEnum.WithFocus;
        grid.Location = new Point(0, 52); grid.Name = StringTable.Get(587951060); grid.Rows.Count = 1; grid.ScrollTips = true; grid.ShowCursor = true; grid.Size = new Size(683, 428);
        grid.Styles = new CellStyleCollection(resources.GetString(StringTable.Get(587951070))); grid.TabIndex = 15; grid.BeginPrint += new PrintEventHandler(OnBeginPrint);
        grid.MouseDoubleClick += new MouseEventHandler(OnGridDoubleClick); topPanel.Controls.Add(this.countLabel); topPanel.Controls.Add(this.typeComboBox);
        topPanel.Controls.Add(this.searchTextBox); topPanel.Controls.Add(this.searchButton); topPanel.Dock = DockStyle.Top; topPanel.Location = new Point(0, 0); topPanel.Name = StringTable.Get(587951055);
        topPanel.Size = new Size(683, 52); topPanel.TabIndex = 17; topPanel.Paint += new PaintEventHandler(OnTopPanelPaint); countLabel.AutoSize = true;
        countLabel.BackColor = Color.Transparent; countLabel.Dock = DockStyle.Right; countLabel.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
        countLabel.Location = new Point(643, 0); countLabel.Name = StringTable.Get(587950598); countLabel.Size = new Size(40, 13); countLabel.TabIndex = 0; countLabel.Text = StringTable.Get(587950645);
        typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList; typeComboBox.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
        typeComboBox.FormattingEnabled = true; typeComboBox.Items.AddRange(new object[] { StringTable.Get(587950256), StringTable.Get(587950243) }); typeComboBox.Location = new Point(5, 17); typeComboBox.Name = StringTable.Get(587949773);
        typeComboBox.Size = new Size(103, 21); typeComboBox.TabIndex = 1; searchTextBox.CharacterCasing = CharacterCasing.Upper; searchTextBox.Font = new Font(StringTable.Get(587955765), 8.25F,
            FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0))); searchTextBox.Location = new Point(112, 17); searchTextBox.Multiline = true; searchTextBox.Name = StringTable.Get(587949811);
        searchTextBox.Size = new Size(227, 21); searchTextBox.TabIndex = 3; searchTextBox.Enter += new EventHandler(OnTextEnter); searchTextBox.KeyPress += new KeyPressEventHandler(OnKeyPress);
        this.AcceptButton = this.searchButton; this.AutoScaleDimensions = new SizeF(6F, 13F); this.AutoScaleMode = AutoScaleMode.Font; this.ClientSize = new Size(683, 480);
        this.Controls.Add(this.bottomPanel); this.Controls.Add(this.selectAllCheckBox); this.Controls.Add(this.grid); this.Controls.Add(this.topPanel); this.Name = StringTable.Get(587949795);
        this.Text = StringTable.Get(587949700); this.FormClosing += new FormClosingEventHandler(OnFormClosing); this.Load += new EventHandler(OnFormLoad);
        this.VisibleChanged += new EventHandler(OnVisibleChanged); this.Resize += new EventHandler(OnFormResize); bottomPanel.ResumeLayout(false);
        cancelPanel.ResumeLayout(false); cancelPanel.PerformLayout(); submitPanel.ResumeLayout(false); submitPanel.PerformLayout(); ((ISupportInitialize)(grid)).EndInit(); topPanel.ResumeLayout(false);
        topPanel.PerformLayout(); this.ResumeLayout(false); this.PerformLayout();
    }

    #endregion "Window Form Designer generated code"
}
