/*
 * Shows a market-by-order book for one instrument code and market in a grid, with bid orders on
 * the left half, ask orders on the right half, and size totals and weighted average prices in the
 * last row. Feed text reaches LoadGridRows. It ignores any book whose code and market differ from
 * the two header boxes. Otherwise it restyles and clears the grid, writes one row per order, and
 * highlights orders whose hidden ID is in MainForm.OwnOrders. ApplyQuote and UpdateDetails fill
 * the header labels under the same matching rule, and editing either box runs
 * OnCodeOrMarketChanged, which clears the grid and looks the instrument up again. The public
 * update and accessor methods all take syncLock around control access.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Vtrade.Properties;

public sealed class PriceGridForm2 : BaseForm
{
    /// <summary>
    /// Scratch style reference shared by every instance of this form; ApplyGridStyles and
    /// LoadGridRows overwrite it on each use, so it carries nothing between calls.
    /// </summary>
    private static CellStyle s_MBOCellStyle;
    /// <summary>
    /// Scratch range, used the same way as s_MBOCellStyle.
    /// </summary>
    private static CellRange s_MBOCellRange;

    /// <summary>
    /// When true, lets OnCodeOrMarketChanged retitle, restyle and report the selection even if the
    /// instrument lookup fails; that method sets it back to false at its end.
    /// </summary>
    private bool forceRefresh;

    private IContainer components;
    /// <summary>
    /// Row 0 is the header, rows 1 to 10 hold one order each and row 11 holds totals. Columns 0 to
    /// 3 are the bid side and 4 to 7 the ask side; columns 3 and 7 hold order IDs and are hidden on
    /// load.
    /// </summary>
    private C1FlexGrid priceGrid;
    private TextBox marketTextBox;
    private TextBox codeTextBox;
    private Panel headerPanel;
    private Label lowCaptionLabel;
    private Label sellLabel;
    private Label buyLabel;
    protected Label upIndicatorLabel;
    protected Label downIndicatorLabel;
    private Label lowLabel;
    private Label diffLabel;
    private Label diffCaptionLabel;
    private Label lowLimitLabel;
    private Label highLimitLabel;
    private ContextMenuStrip marketMenu;
    private ToolStripMenuItem dibgirelmMenuItem;
    private ToolStripMenuItem akdenizdibMenuItem;
    private ToolStripMenuItem isytrmmMenuItem;
    private ToolStripMenuItem bidMmMenuItem;
    private ToolStripMenuItem askMmMenuItem;
    private ToolStripMenuItem dorraviaRedMenuItem;
    /// <summary>
    /// owner must be set before ApplyGridStyles, which reads owner.Theme; ClearGrid then blanks
    /// every data and total cell, so the form opens empty.
    /// </summary>
    public PriceGridForm2(MainForm mainForm)
    {
        owner = mainForm;

        InitializeComponent();
        ApplyGridStyles();
        ClearGrid();
    }
    /// <summary>
    /// Both text boxes raise this on every change, including the change it makes to the market box
    /// itself. That nested call runs on the same thread, re-enters syncLock, finds the market
    /// already equal and stops there.
    /// </summary>
    private void OnCodeOrMarketChanged(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            // The value read here is overwritten by the out argument of the lookup below.
            string market = marketTextBox.Text;
            string tickSize = string.Empty;
            string code = codeTextBox.Text.Trim();
            // Clearing before the lookup means an unknown code leaves an empty book.
            ClearGrid();
            if (owner.TryGetInstrumentInfo(code, out market, out tickSize) || this.forceRefresh)
            {
                this.Text = string.Format("Order Book (Tick Size: {0})", tickSize);
                // Keeps a choice of AKDENIZDIB or DORRAVIA red when the lookup returns DIBGIRELM;
                // otherwise the box takes the looked-up market whenever it differs.
                if (!(marketTextBox.Text == "AKDENIZDIB" && market == "DIBGIRELM"))
                {
                    if (!(marketTextBox.Text == "DORRAVIA red" && market == "DIBGIRELM"))
                    {
                        if (marketTextBox.Text != market)
                        {
                            marketTextBox.Text = market;
                        }
                    }
                }
                ApplyGridStyles();
                owner.SelectionTracker.Update(codeTextBox.Text, marketTextBox.Text, "OrderBookForm_MBO");
            }
        }
        // Reset outside the lock, after any nested call from the market box change has finished.
        this.forceRefresh = false;
    }
    /// <summary>
    /// Quotes whose symbol and market don't both match the boxes are ignored.
    /// </summary>
    public void ApplyQuote(QuoteData quote)
    {
        lock (syncLock)
        {
            if (codeTextBox.Text == quote.Symbol && marketTextBox.Text == quote.Market)
            {
                lowLabel.Text = quote.Price.ToString("#,###,###,###,##0.00");
                diffLabel.Text = quote.Change.ToString("#,###,###,###,##0.00");
                // Three colour cases: a negative change is dark red, a positive one green, and
                // zero, checked last, overrides green with blue. For example, -0.25 shows dark red
                // and 0 shows blue.
                if (quote.Change < 0)
                {
                    diffLabel.ForeColor = Color.FromArgb(133, 38, 44);
                    diffCaptionLabel.ForeColor = Color.FromArgb(133, 38, 44);
                }
                else
                {
                    diffLabel.ForeColor = Color.Green;
                    diffCaptionLabel.ForeColor = Color.Green;
                }
                if (quote.Change == 0)
                {
                    diffLabel.ForeColor = Color.Blue;
                    diffCaptionLabel.ForeColor = Color.Blue;
                }
                string buyPrice, sellPrice;
                string market = marketTextBox.Text;
                // The buy and sell labels come from PriceCalculator applied to the previous close,
                // not from the quote's current price.
                PriceCalculator.CalculateRoundedPrices(codeTextBox.Text, market, quote.PreviousClose, out buyPrice, out sellPrice);
                sellLabel.Text = sellPrice;
                buyLabel.Text = buyPrice;

                // With a page record for the code, Weight goes to the upper limit label and Code
                // to the lower one, and the method returns; without one, both labels are blanked.
                if (MainForm.PageRecords.ContainsKey(codeTextBox.Text))
                {
                    PageRecord record = MainForm.PageRecords[codeTextBox.Text];
                    highLimitLabel.Text = string.Format("{0}", record.Weight);
                    lowLimitLabel.Text = string.Format("{0}", record.Code);
                    return;
                }
                highLimitLabel.Text = "";
                lowLimitLabel.Text = "";
            }
        }
    }
    /// <summary>
    /// The loop styles rows 1 to Rows.Count - 2, which is 1 to 10 with 12 rows, leaving header row
    /// 0 and totals row 11 alone. Row height is the theme font size rounded to a whole number plus
    /// 10, so a 9 pt font gives 19.
    /// </summary>
    private void ApplyGridStyles()
    {
        priceGrid.Rows.MinSize = Convert.ToInt16(owner.Theme.GridFont.Size) + 10;
        for (int i = 1; i < priceGrid.Rows.Count - 1; i++)
        {
            s_MBOCellStyle = priceGrid.Styles.Add("MBOTableStyle" + i);

            // With MBOBackGround set, every bid row gets one flat colour. Otherwise blue stays 255
            // while red and green rise by 5 and 12 per row, from (50, 120, 255) at row 1 to (95,
            // 228, 255) at row 10.
            if (Settings.Default.MBOBackGround)
            {
                s_MBOCellStyle.BackColor = Color.FromArgb(168, 219, 246);
                s_MBOCellStyle.Font = owner.Theme.GridFont;
                s_MBOCellStyle.Border.Color = owner.Theme.GridLine.Foreground;
                s_MBOCellStyle.ForeColor = Color.FromArgb(27, 83, 116);
            }
            else
            {
                s_MBOCellStyle.BackColor = Color.FromArgb(50 + i * 5 - 5, 120 + i * 12 - 12, 255);
                s_MBOCellStyle.Font = owner.Theme.GridFont;
                s_MBOCellStyle.Border.Color = owner.Theme.GridLine.Foreground;
                s_MBOCellStyle.ForeColor = Color.Black;
            }
            s_MBOCellRange = priceGrid.GetCellRange(i, 0, i, 2);
            s_MBOCellRange.Style = priceGrid.Styles["MBOTableStyle" + i];

            // Ask-side style for columns 4 to 6 of the same row.
            s_MBOCellStyle = priceGrid.Styles.Add("MBOTableStyle2" + i);

            if (Settings.Default.MBOBackGround)
            {
                s_MBOCellStyle.BackColor = Color.FromArgb(225, 212, 159);
                s_MBOCellStyle.Font = owner.Theme.GridFont;
                s_MBOCellStyle.Border.Color = owner.Theme.GridLine.Foreground;
                s_MBOCellStyle.ForeColor = Color.FromArgb(106, 85, 38);
            }
            else
            {
                s_MBOCellStyle.ForeColor = Color.Black;
                // Without MBOBackGround the ask rows darken by 6, 10 and 15 per row, from (210,
                // 190, 205) at row 1 to (156, 100, 70) at row 10.
                s_MBOCellStyle.BackColor = Color.FromArgb(210 - i * 6 + 6, 190 - i * 10 + 10, 205 - i * 15 + 15);
                s_MBOCellStyle.Font = owner.Theme.GridFont;
                s_MBOCellStyle.Border.Color = owner.Theme.GridLine.Foreground;
            }
            s_MBOCellRange = priceGrid.GetCellRange(i, 4, i, 6);
            s_MBOCellRange.Style = priceGrid.Styles["MBOTableStyle2" + i];
        }
        s_MBOCellStyle = priceGrid.Styles.Add("MBOTableStyleTotal");
        s_MBOCellStyle.ForeColor = Color.White;
        s_MBOCellStyle.BackColor = Color.Gray;
        s_MBOCellStyle.Border.Color = owner.Theme.GridLine.Foreground;
        s_MBOCellStyle.Font = owner.Theme.GridFont;
        s_MBOCellStyle.Border.Color = owner.Theme.GridLine.Foreground;
        s_MBOCellRange = priceGrid.GetCellRange(11, 0, 11, 2);
        s_MBOCellRange.Style = priceGrid.Styles["MBOTableStyleTotal"];
        s_MBOCellStyle = priceGrid.Styles.Add("MBOTableStyleTotal2");
        s_MBOCellStyle.ForeColor = Color.White;
        s_MBOCellStyle.BackColor = Color.Gray;
        s_MBOCellStyle.Font = this.owner.Theme.GridFont;
        s_MBOCellStyle.Border.Color = this.owner.Theme.GridLine.Foreground;
        // Highlight that LoadGridRows puts on the user's own orders; it is rebuilt on each
        // restyle.
        s_MBOCellStyle = this.priceGrid.Styles.Add("MBOTableStyleTotalMatched");
        s_MBOCellStyle.ForeColor = Color.Black;
        s_MBOCellStyle.BackColor = Color.FromArgb(225, 225, 128);
        s_MBOCellStyle.Font = this.owner.Theme.GridFont;
        s_MBOCellStyle.Border.Color = this.owner.Theme.GridLine.Foreground;
        // Set last, this style covers columns 0 to 6 of row 11 and replaces the MBOTableStyleTotal
        // assigned above.
        s_MBOCellRange = this.priceGrid.GetCellRange(11, 0, 11, 6);
        s_MBOCellRange.Style = this.priceGrid.Styles["MBOTableStyleTotal2"];
        priceGrid.Styles.Fixed.Border.Color = owner.Theme.GridLine.Foreground;
    }
    /// <summary>
    /// Each assignment raises OnCodeOrMarketChanged inside the lock held here. The code change runs
    /// second, so its lookup may still replace the market set first.
    /// </summary>
    public void SetCodeAndMarket(string code, string market)
    {
        lock (syncLock)
        {
            this.marketTextBox.Text = market;
            this.codeTextBox.Text = code;
        }
    }
    public string GetCode()
    {
        string result;
        lock (syncLock)
        {
            result = this.codeTextBox.Text;
        }
        return result;
    }
    public string GetMarket()
    {
        string result;
        lock (syncLock)
        {
            result = this.marketTextBox.Text;
        }
        return result;
    }
    /// <summary>
    /// Matches the record's Category against the code box, then fills the limit labels the same way
    /// ApplyQuote does.
    /// </summary>
    public void UpdateDetails(PageRecord record)
    {
        lock (syncLock)
        {
            if (this.codeTextBox.Text == record.Category)
            {
                this.highLimitLabel.Text = string.Format("{0}", record.Weight);
                this.lowLimitLabel.Text = record.Code;
            }
        }
    }
    /// <summary>
    /// After the marker is removed, fields are split on ';': 0 is the code, 1 the market, 3 the bid
    /// list and 5 the ask list. Each list separates orders with '|', and each order holds price,
    /// size, a display field and the order ID, separated by commas.
    /// </summary>
    public void LoadGridRows(string data)
    {
        lock (syncLock)
        {
            data = data.Replace("MBOREFRESH------------------------------------", string.Empty);
            string[] fields = data.Split(new char[]
            {
                ';'
            });
            if (this.codeTextBox.Text == fields[0] && this.marketTextBox.Text == fields[1])
            {
                // Restyling first drops the previous book's own-order highlights. Clearing then
                // drops rows that a shorter new book would not overwrite.
                this.ApplyGridStyles();
                this.ClearGrid();
                string bids = fields[3];
                string asks = fields[5];
                string[] bidOrders = bids.Split(new char[]
                {
                    '|'
                });
                double totalSize = 0.0;
                double totalValue = 0.0;
                double averagePrice = 0.0;
                // Stops one short of the split length, so the empty piece after a trailing '|' is
                // skipped; a list without a trailing '|' also drops its last order. For example,
                // "10,100,A,1|11,300,B,2|" splits into three pieces and fills rows 1 and 2.
                for (int i = 0; i < bidOrders.Length - 1; i++)
                {
                    double size = 0.0;
                    double price = 0.0;
                    string[] order = bidOrders[i].Split(new char[]
                    {
                        ','
                    });
                    // A field that fails to parse leaves 0, so that order adds nothing to the
                    // totals.
                    double.TryParse(order[0], out price);
                    double.TryParse(order[1], out size);
                    if (MainForm.OwnOrders.ContainsKey(order[3]))
                    {
                        s_MBOCellRange = this.priceGrid.GetCellRange(i + 1, 0, i + 1, 2);
                        s_MBOCellRange.Style = this.priceGrid.Styles["MBOTableStyleTotalMatched"];
                    }
                    // Order i goes to row i + 1 because row 0 is the header.
                    this.priceGrid[i + 1, 0] = order[2];
                    this.priceGrid[i + 1, 1] = size.ToString("#,###,###");
                    this.priceGrid[i + 1, 2] = price.ToString("#,###,###,###,##0.00");
                    this.priceGrid[i + 1, 3] = order[3];
                    totalSize += size;
                    totalValue += price * size;
                }
                // Volume-weighted average: 100 at 10.00 and 300 at 11.00 give totalValue 4300 and
                // totalSize 400, so 10.75. A zero total value, as on an empty side, yields 0
                // instead of a division.
                averagePrice =totalValue == 0.0
                ? 0.0
                :totalValue / totalSize;
                this.priceGrid[11, 1] = totalSize.ToString("#,###,###");
                this.priceGrid[11, 2] = averagePrice.ToString("#,###,###,###,##0.00");
                // Reset so the ask side sums from zero.
                totalSize = 0.0;
                totalValue = 0.0;
                averagePrice = 0.0;
                string[] askOrders = asks.Split(new char[]
                {
                    '|'
                });
                for (int j = 0; j < askOrders.Length - 1; j++)
                {
                    double size = 0.0;
                    double price = 0.0;
                    string[] order = askOrders[j].Split(new char[]
                    {
                        ','
                    });
                    double.TryParse(order[0], out price);
                    double.TryParse(order[1], out size);
                    if (MainForm.OwnOrders.ContainsKey(order[3]))
                    {
                        // The ask highlight spans columns 4 to 7, including the hidden ID column.
                        s_MBOCellRange = this.priceGrid.GetCellRange(j + 1, 4, j + 1, 7);
                        s_MBOCellRange.Style = this.priceGrid.Styles["MBOTableStyleTotalMatched"];
                    }
                    // Ask columns mirror the bid side: price, size, display field, ID.
                    this.priceGrid[j + 1, 4] = price.ToString("#,###,###,###,##0.00");
                    this.priceGrid[j + 1, 5] = size.ToString("#,###,###");
                    this.priceGrid[j + 1, 6] = order[2];
                    this.priceGrid[j + 1, 7] = order[3];
                    totalSize += size;
                    totalValue += size * price;
                }
                averagePrice = totalValue == 0.0
                ? 0.0
                :totalValue / totalSize;
                // This average format has no forced leading digit, so 0.5 shows as ".50". The size
                // format "#,##0" shows 0 as "0" where the bid side shows blank.
                this.priceGrid[11, 4] = averagePrice.ToString("#,###,###,###,###.00");
                this.priceGrid[11, 5] = totalSize.ToString("#,##0");
            }
        }
    }
    /// <summary>
    /// Blanks all eight columns of every row below the header, including the totals row, plus both
    /// limit labels; cell styles are left unchanged.
    /// </summary>
    private void ClearGrid()
    {
        highLimitLabel.Text = string.Empty;
        lowLimitLabel.Text = string.Empty;
        for (int i = 1; i < this.priceGrid.Rows.Count; i++)
        {
            priceGrid[i, 0] = string.Empty;
            priceGrid[i, 1] = string.Empty;
            priceGrid[i, 2] = string.Empty;
            priceGrid[i, 3] = string.Empty;
            priceGrid[i, 4] = string.Empty;
            priceGrid[i, 5] = string.Empty;
            priceGrid[i, 6] = string.Empty;
            priceGrid[i, 7] = string.Empty;
        }
    }
    /// <summary>
    /// Each side's three visible columns take 0.12 + 0.2 + 0.18, or half the width. At 389 pixels,
    /// columns 0 and 6 get 46, 1 and 5 get 77, and 2 and 4 get 70.
    /// </summary>
    private void OnGridResize(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            priceGrid.Cols[0].Width = (int)(priceGrid.Width *0.12);
            priceGrid.Cols[1].Width = (int)(priceGrid.Width *0.2);
            priceGrid.Cols[2].Width = (int)(priceGrid.Width *0.18);
            priceGrid.Cols[4].Width = (int)(priceGrid.Width *0.18);
            priceGrid.Cols[5].Width = (int)(priceGrid.Width *0.2);
            priceGrid.Cols[6].Width = (int)(priceGrid.Width *0.12);
        }
    }
    /// <summary>
    /// A left click shows running totals down to the clicked row; a right click opens the order
    /// ticket for the user's own order.
    /// </summary>
    private void OnGridMouseClick(object sender, MouseEventArgs e)
    {
        HitTestInfo hitTestInfo = this.priceGrid.HitTest(e.X, e.Y);
        if (e.Button == MouseButtons.Left && hitTestInfo.Row != 0)
        {
            double size = 0.0;
            double price = 0.0;
            double totalSize = 0.0;
            double totalValue = 0.0;
            if (hitTestInfo.Column < 3)
            {
                // The Rows.Count - 1 bound excludes totals row 11, so clicking it sums rows 1 to
                // 10. Cells are parsed back from their displayed text, and blank cells count as 0.
                for (int i = 1; i <= hitTestInfo.Row && i < priceGrid.Rows.Count - 1; i++)
                {
                    double.TryParse(priceGrid[i, 1].ToString(), out size);
                    double.TryParse(priceGrid[i, 2].ToString(), out price);
                    totalSize += size;
                    totalValue += size * price;
                }
            }
            else
            {
                // The ask side reads size from column 5 and price from column 4.
                for (int j = 1; j <= hitTestInfo.Row && j < priceGrid.Rows.Count - 1; j++)
                {
                    double.TryParse(priceGrid[j, 5].ToString(), out size);
                    double.TryParse(priceGrid[j, 4].ToString(), out price);
                    totalSize += size;
                    totalValue += size * price;
                }
            }
            // Clicking row 2 with 100 at 10.00 and 300 at 11.00 shows TOTAL: 400 and Avg: 10.75;
            // the same text is used as title and body.
            new ToolTip
            {
                ToolTipTitle = string.Format("TOTAL: {0}\nAvg: {1:#,###,###,###.00}", totalSize, totalValue / totalSize)
            }.Show(string.Format("TOTAL: {0}\nAvg: {1:#,###,###,###.00}", totalSize, totalValue / totalSize), this.priceGrid);
        }
        // Only grid reads are locked. The ID from hidden column 3 or 7 must be a key of
        // MainForm.OwnOrders, or the click does nothing.
        if (e.Button == MouseButtons.Right && hitTestInfo.Row != 0)
        {
            string orderId = string.Empty;
            string quantityText;
            string price;
            lock (syncLock)
            {
                if (hitTestInfo.Column < 3)
                {
                    quantityText = priceGrid[hitTestInfo.Row, 1].ToString();
                    price = priceGrid[hitTestInfo.Row, 2].ToString();
                    orderId = priceGrid[hitTestInfo.Row, 3].ToString();
                }
                else
                {
                    price = priceGrid[hitTestInfo.Row, 4].ToString();
                    quantityText = priceGrid[hitTestInfo.Row, 5].ToString();
                    orderId = priceGrid[hitTestInfo.Row, 7].ToString();
                }
            }
            if (MainForm.OwnOrders.ContainsKey(orderId))
            {
                // Reads positions 0 to 5 and 7 of the stored order array.
                string[] order = MainForm.OwnOrders[orderId];
                string exchangeId = order[0];
                string user = order[1];
                string symbol = order[2];
                string board = order[3];
                string client = order[4];
                string orderNo = order[5];
                double quantity;
                // The displayed quantity is parsed and reformatted with the grid's size format
                // before it is passed on.
                double.TryParse(quantityText, out quantity);
                string side = order[7];
                MainForm.SessionLog.WriteFormatted(symbol, new object[0]);
                this.owner.OrderTicket.ShowOwnOrder("Module", user, symbol, "Pending", "Unknown", board, client, orderNo, price, quantity.ToString("#,###,###"), exchangeId, side);
                this.owner.ShowOrderTicket();
            }
        }
    }
    /// <summary>
    /// Same lookup as a right click, but only while SharedState.IsOnline. The ticket opens in
    /// cancel mode with the quantity text passed as shown, and any exception here is caught and
    /// ignored.
    /// </summary>
    private void OnGridMouseDoubleClick(object sender, MouseEventArgs e)
    {
        try
        {
            HitTestInfo hitTestInfo = this.priceGrid.HitTest(e.X, e.Y);
            if (hitTestInfo.Row != 0 && SharedState.IsOnline && e.Button == MouseButtons.Left)
            {
                string orderId = string.Empty;
                string quantityText;
                string price;
                lock (this.syncLock)
                {
                    if (hitTestInfo.Column < 3)
                    {
                        quantityText = this.priceGrid[hitTestInfo.Row, 1].ToString();
                        price = this.priceGrid[hitTestInfo.Row, 2].ToString();
                        orderId = this.priceGrid[hitTestInfo.Row, 3].ToString();
                    }
                    else
                    {
                        price = this.priceGrid[hitTestInfo.Row, 4].ToString();
                        quantityText = this.priceGrid[hitTestInfo.Row, 5].ToString();
                        orderId = this.priceGrid[hitTestInfo.Row, 7].ToString();
                    }
                }
                if (MainForm.OwnOrders.ContainsKey(orderId))
                {
                    string[] order = MainForm.OwnOrders[orderId];
                    string exchangeId = order[0];
                    string user = order[1];
                    string symbol = order[2];
                    string board = order[3];
                    string client = order[4];
                    string orderNo = order[5];
                    double quantity;
                    double.TryParse(quantityText, out quantity);
                    string side = order[7];
                    this.owner.OrderTicket.ShowOwnOrder("Cancel", user, symbol, "Cancelled", "Unknown", board, client, orderNo, price, quantityText, exchangeId, side);
                    this.owner.ShowOrderTicket();
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Hidden ID columns still hold the IDs that the highlights and click handlers read.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.codeTextBox.Multiline = false;
        lock (this.syncLock)
        {
            this.priceGrid.Cols[3].Visible = false;
            this.priceGrid.Cols[7].Visible = false;
        }
    }
    /// <summary>
    /// Selecting all lets typing replace the whole code.
    /// </summary>
    private void OnCodeEnter(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }
    /// <summary>
    /// Reports the selection on leaving the box, whether or not the code changed.
    /// </summary>
    private void OnCodeLeave(object sender, EventArgs e)
    {
        this.ApplyGridStyles();
        this.owner.SelectionTracker.Update(this.codeTextBox.Text, this.marketTextBox.Text, "OrderBookForm_MBO");
    }
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        e.Cancel = false;
    }
    /// <summary>
    /// Escape saves form settings before closing; the key is still passed to the base handler.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Escape)
        {
            this.SaveFormSettings();
            this.Close();
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }
    private void OnPanelPaint(object sender, PaintEventArgs e)
    {
        GradientPainter.PaintGradient(sender, e);
    }
    /// <summary>
    /// Writing the text raises OnCodeOrMarketChanged, which may swap the choice for the looked-up
    /// market.
    /// </summary>
    private void OnMarketMenuItemClick(object sender, EventArgs e)
    {
        ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
        this.marketTextBox.Text = toolStripMenuItem.Text;
    }
    /// <summary>
    /// The box's location is relative to headerPanel, but the menu is placed relative to the form;
    /// the two line up because the panel sits at the form's top-left corner.
    /// </summary>
    private void OnMarketMouseClick(object sender, MouseEventArgs e)
    {
        Point location = this.marketTextBox.Location;
        location.Y += this.marketTextBox.Height;
        this.marketMenu.Show(this, location);
    }
    /// <summary>
    /// components owns the market context menu, so disposing it frees the menu.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Both text boxes force upper case and share OnCodeOrMarketChanged. The grid has 12 rows and
    /// no editing, sorting, dragging or scroll bars.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PriceGridForm2));
        this.priceGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.codeTextBox = new System.Windows.Forms.TextBox();
        this.marketTextBox = new System.Windows.Forms.TextBox();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.lowLimitLabel = new System.Windows.Forms.Label();
        this.highLimitLabel = new System.Windows.Forms.Label();
        this.diffLabel = new System.Windows.Forms.Label();
        this.diffCaptionLabel = new System.Windows.Forms.Label();
        this.upIndicatorLabel = new System.Windows.Forms.Label();
        this.downIndicatorLabel = new System.Windows.Forms.Label();
        this.sellLabel = new System.Windows.Forms.Label();
        this.buyLabel = new System.Windows.Forms.Label();
        this.lowLabel = new System.Windows.Forms.Label();
        this.lowCaptionLabel = new System.Windows.Forms.Label();
        this.marketMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.dibgirelmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.akdenizdibMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.isytrmmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bidMmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.askMmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.dorraviaRedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize)(this.priceGrid)).BeginInit();
        this.headerPanel.SuspendLayout();
        this.marketMenu.SuspendLayout();
        base.SuspendLayout();

        this.priceGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.priceGrid.AllowEditing = false;
        this.priceGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
        this.priceGrid.BackColor = System.Drawing.SystemColors.Window;
        this.priceGrid.ColumnInfo = "11,0,0,0,0,#,0;";
        this.priceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.priceGrid.ForeColor = System.Drawing.SystemColors.WindowText;
        this.priceGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
        this.priceGrid.Location = new System.Drawing.Point(0, 32);
        this.priceGrid.Name = "FormMBO";
        this.priceGrid.Rows.Count = 12;
        this.priceGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.priceGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
        this.priceGrid.Size = new System.Drawing.Size(389, 242);
        this.priceGrid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("<Data xmlns=\"C1ExportData\"><Version Major=\"2\" Minor=\"0\" Build=\"0\" Revision=\"0\"/><" +
    "Styles><Style Name=\"Normal\" Parent=\"\" HorizontalAlignment=\"Near\" VerticalAlignmen" +
    "t=\"Center\" Trimming=\"EllipsisCharacter\" WordWrap=\"False\" DataType=\"System.String\" E" +
    "diting=\"True\" Border=\"\"/><Style Name=\"CaptionText\" Parent=\"Normal\" Editing=\"False\">" +
    "</Style><Style Name=\"RowHeader\" Parent=\"Normal\" HorizontalAlignment=\"Center\">\r\n\t<Bord" +
    "er Left=\"Raised\"/>\r\n</Style><Style Name=\"ColHeader\" Parent=\"Normal\" HorizontalAlignme" +
    "nt=\"Center\" Editing=\"False\"/><Style Name=\"GroupHeader\" Parent=\"Normal\" HorizontalAlignm" +
    "ent=\"Center\"/><Style Name=\"Subtotal0\" Parent=\"Normal\"/><Style Name=\"Subtotal1\" Parent=\"" +
    "Subtotal0\"/><Style Name=\"Subtotal2\" Parent=\"Subtotal0\"/><Style Name=\"Subtotal3\" Parent=\"" +
    "Subtotal0\"/><Style Name=\"Subtotal4\" Parent=\"Subtotal0\"/><Style Name=\"Subtotal5\" Parent=" +
    "\"Subtotal0\"/><Style Name=\"Flat\" Parent=\"Normal\" Border=\"1,Flat,Gainsboro\"/><Style Nam" +
    "e=\"Raised\" Parent=\"Normal\" Border=\"2,Raised,ControlLightLight\"/><Style Name=\"Inset\" Pa" +
    "rent=\"Normal\" Border=\"1,Inset\"/><Style Name=\"Highlight\" Parent=\"Normal\" BackColor=\"Highl" +
    "ight\" ForeColor=\"HighlightText\"/><Style Name=\"Alternate\" Parent=\"Normal\" BackColor=\"Colo" +
    "r [223, 239, 255]\"/><Style Name=\"EmptyArea\" Parent=\"Raised\" BackColor=\"ControlLight\"/><Fix" +
    "ed Parent=\"Normal\" BackColor=\"Control\" ForeColor=\"ControlText\" TextAlign=\"CenterCenter\"><" +
    "Image Align=\"LeftCenter\"/></Fixed></Styles></Data>");
        this.priceGrid.TabIndex = 24;
        this.priceGrid.TabStop = false;
        this.priceGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseClick);
        this.priceGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDoubleClick);
        this.priceGrid.Resize += new System.EventHandler(this.OnGridResize);

        this.codeTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.codeTextBox.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.codeTextBox.Location = new System.Drawing.Point(35, 5);
        this.codeTextBox.MaximumSize = new System.Drawing.Size(85, 23);
        this.codeTextBox.MinimumSize = new System.Drawing.Size(85, 23);
        this.codeTextBox.Name = "status2";
        this.codeTextBox.Size = new System.Drawing.Size(85, 21);
        this.codeTextBox.TabIndex = 22;
        this.codeTextBox.TextChanged += new System.EventHandler(this.OnCodeOrMarketChanged);
        this.codeTextBox.Enter += new System.EventHandler(this.OnCodeEnter);
        this.codeTextBox.Leave += new System.EventHandler(this.OnCodeLeave);

        this.marketTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.marketTextBox.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.marketTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.marketTextBox.Location = new System.Drawing.Point(3, 5);
        this.marketTextBox.Name = "status1";
        this.marketTextBox.Size = new System.Drawing.Size(30, 21);
        this.marketTextBox.TabIndex = 19;
        this.marketTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMarketMouseClick);
        this.marketTextBox.TextChanged += new System.EventHandler(this.OnCodeOrMarketChanged);

        this.headerPanel.Controls.Add(this.lowLimitLabel);
        this.headerPanel.Controls.Add(this.highLimitLabel);
        this.headerPanel.Controls.Add(this.diffLabel);
        this.headerPanel.Controls.Add(this.diffCaptionLabel);
        this.headerPanel.Controls.Add(this.upIndicatorLabel);
        this.headerPanel.Controls.Add(this.downIndicatorLabel);
        this.headerPanel.Controls.Add(this.sellLabel);
        this.headerPanel.Controls.Add(this.buyLabel);
        this.headerPanel.Controls.Add(this.lowLabel);
        this.headerPanel.Controls.Add(this.lowCaptionLabel);
        this.headerPanel.Controls.Add(this.marketTextBox);
        this.headerPanel.Controls.Add(this.codeTextBox);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = "panel3";
        this.headerPanel.Size = new System.Drawing.Size(389, 32);
        this.headerPanel.TabIndex = 23;
        this.headerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPanelPaint);

        this.lowLimitLabel.BackColor = System.Drawing.Color.Transparent;
        this.lowLimitLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lowLimitLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lowLimitLabel.Location = new System.Drawing.Point(269, 17);
        this.lowLimitLabel.Name = "infoLowTickLimit";
        this.lowLimitLabel.Size = new System.Drawing.Size(70, 14);
        this.lowLimitLabel.TabIndex = 101;
        this.lowLimitLabel.Text = "";
        this.lowLimitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.highLimitLabel.BackColor = System.Drawing.Color.Transparent;
        this.highLimitLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.highLimitLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.highLimitLabel.ForeColor = System.Drawing.Color.Blue;
        this.highLimitLabel.Location = new System.Drawing.Point(269, 2);
        this.highLimitLabel.Name = "infoHighTickLimit";
        this.highLimitLabel.Size = new System.Drawing.Size(70, 14);
        this.highLimitLabel.TabIndex = 99;
        this.highLimitLabel.Text = "";
        this.highLimitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.diffLabel.BackColor = System.Drawing.Color.Transparent;
        this.diffLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.diffLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.diffLabel.Location = new System.Drawing.Point(219, 16);
        this.diffLabel.Name = "infoDiff";
        this.diffLabel.Size = new System.Drawing.Size(45, 14);
        this.diffLabel.TabIndex = 98;
        this.diffLabel.Text = "";
        this.diffLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.diffCaptionLabel.AutoSize = true;
        this.diffCaptionLabel.BackColor = System.Drawing.Color.Transparent;
        this.diffCaptionLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.diffCaptionLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.diffCaptionLabel.Location = new System.Drawing.Point(188, 16);
        this.diffCaptionLabel.Name = "label9";
        this.diffCaptionLabel.Size = new System.Drawing.Size(30, 14);
        this.diffCaptionLabel.TabIndex = 97;
        this.diffCaptionLabel.Text = "Diff:";
        this.diffCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.upIndicatorLabel.AutoSize = true;
        this.upIndicatorLabel.BackColor = System.Drawing.Color.Transparent;
        this.upIndicatorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.upIndicatorLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold);
        this.upIndicatorLabel.ForeColor = System.Drawing.Color.Green;
        this.upIndicatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.upIndicatorLabel.Location = new System.Drawing.Point(123, 1);
        this.upIndicatorLabel.Name = "label1";
        this.upIndicatorLabel.Size = new System.Drawing.Size(18, 14);
        this.upIndicatorLabel.TabIndex = 96;
        this.upIndicatorLabel.Text = "B↑";
        this.upIndicatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.downIndicatorLabel.AutoSize = true;
        this.downIndicatorLabel.BackColor = System.Drawing.Color.Transparent;
        this.downIndicatorLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.downIndicatorLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold);
        this.downIndicatorLabel.ForeColor = System.Drawing.Color.FromArgb(133, 38, 44);
        this.downIndicatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.downIndicatorLabel.Location = new System.Drawing.Point(123, 16);
        this.downIndicatorLabel.Name = "label3";
        this.downIndicatorLabel.Size = new System.Drawing.Size(18, 14);
        this.downIndicatorLabel.TabIndex = 95;
        this.downIndicatorLabel.Text = "A↓";
        this.downIndicatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.sellLabel.BackColor = System.Drawing.Color.Transparent;
        this.sellLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.sellLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.sellLabel.ForeColor = System.Drawing.Color.FromArgb(133, 38, 44);
        this.sellLabel.Location = new System.Drawing.Point(142, 16);
        this.sellLabel.Name = "infoSell";
        this.sellLabel.Size = new System.Drawing.Size(45, 14);
        this.sellLabel.TabIndex = 28;
        this.sellLabel.Text = "";
        this.sellLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.buyLabel.BackColor = System.Drawing.Color.Transparent;
        this.buyLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buyLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.buyLabel.ForeColor = System.Drawing.Color.Green;
        this.buyLabel.Location = new System.Drawing.Point(142, 1);
        this.buyLabel.Name = "infoBuy";
        this.buyLabel.Size = new System.Drawing.Size(45, 14);
        this.buyLabel.TabIndex = 27;
        this.buyLabel.Text = "";
        this.buyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lowLabel.BackColor = System.Drawing.Color.Transparent;
        this.lowLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lowLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lowLabel.ForeColor = System.Drawing.Color.Blue;
        this.lowLabel.Location = new System.Drawing.Point(219, 1);
        this.lowLabel.Name = "infoLow";
        this.lowLabel.Size = new System.Drawing.Size(45, 14);
        this.lowLabel.TabIndex = 26;
        this.lowLabel.Text = "";
        this.lowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lowCaptionLabel.AutoSize = true;
        this.lowCaptionLabel.BackColor = System.Drawing.Color.Transparent;
        this.lowCaptionLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lowCaptionLabel.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lowCaptionLabel.ForeColor = System.Drawing.Color.Blue;
        this.lowCaptionLabel.Location = new System.Drawing.Point(188, 1);
        this.lowCaptionLabel.Name = "label8";
        this.lowCaptionLabel.Size = new System.Drawing.Size(27, 14);
        this.lowCaptionLabel.TabIndex = 23;
        this.lowCaptionLabel.Text = "Low↓";
        this.lowCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.marketMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
        {
            this.dibgirelmMenuItem,
            this.akdenizdibMenuItem,
            this.isytrmmMenuItem,
            this.bidMmMenuItem,
            this.askMmMenuItem,
            this.dorraviaRedMenuItem
        });
        this.marketMenu.Name = "ReferenceList";
        this.marketMenu.Size = new System.Drawing.Size(98, 136);
        this.dibgirelmMenuItem.Name = "status0";
        this.dibgirelmMenuItem.Size = new System.Drawing.Size(97, 22);
        this.dibgirelmMenuItem.Text = "DIBGIRELM";
        this.dibgirelmMenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        this.akdenizdibMenuItem.Name = "AKDENIZDIB";
        this.akdenizdibMenuItem.Size = new System.Drawing.Size(97, 22);
        this.akdenizdibMenuItem.Text = "AKDENIZDIB";
        this.akdenizdibMenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        this.isytrmmMenuItem.Name = "status5";
        this.isytrmmMenuItem.Size = new System.Drawing.Size(97, 22);
        this.isytrmmMenuItem.Text = "ISYTRMM";
        this.isytrmmMenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        this.bidMmMenuItem.Name = "status3";
        this.bidMmMenuItem.Size = new System.Drawing.Size(97, 22);
        this.bidMmMenuItem.Text = "BID MM";
        this.bidMmMenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        this.askMmMenuItem.Name = "status4";
        this.askMmMenuItem.Size = new System.Drawing.Size(97, 22);
        this.askMmMenuItem.Text = "ASK MM";
        this.askMmMenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);
        this.dorraviaRedMenuItem.Name = "DORRAVIA red";
        this.dorraviaRedMenuItem.Size = new System.Drawing.Size(97, 22);
        this.dorraviaRedMenuItem.Text = "DORRAVIA red";
        this.dorraviaRedMenuItem.Click += new System.EventHandler(this.OnMarketMenuItemClick);

        base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(389, 274);
        base.Controls.Add(this.priceGrid);
        base.Controls.Add(this.headerPanel);
        base.Name = "OrderBookForm_MBO";
        this.Text = "Fast Order Book DORRAVIA";
        base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        base.Load += new System.EventHandler(this.OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.priceGrid)).EndInit();
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        this.marketMenu.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}
