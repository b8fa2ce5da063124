using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Selvaria.Properties;

public sealed class PriceGridForm2 : BaseForm
{
    private static CellStyle s_MBOHeaderBackground;
    private static CellRange s_MBOCellRange;

    private bool forceRefresh;

    private System.ComponentModel.IContainer components;
    private C1.Win.C1FlexGrid.C1FlexGrid priceGrid;
    private TextBox sideTextBox;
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
    private ContextMenuStrip sideMenu;
    private ToolStripMenuItem sideMenuItem1;
    private ToolStripMenuItem sideMenuItem2;
    private ToolStripMenuItem sideMenuItem3;
    private ToolStripMenuItem sideMenuItem4;
    private ToolStripMenuItem sideMenuItem5;
    private ToolStripMenuItem sideMenuItem6;
    public PriceGridForm2(MainForm mainForm)
    {
        owner = mainForm;

        InitializeComponent();
        ApplyGridStyles();
    }
    private void OnCodeOrSideChanged(object sender, System.EventArgs e)
    {
        lock (syncLock)
        {
            string text = sideTextBox.Text;
            string empty = string.Empty;
            string text2 = codeTextBox.Text.Trim();
            ClearGrid();
            if (owner.TryGetInstrumentInfo(text2, out text, out empty) || this.forceRefresh)
            {
                this.Text = string.Format("Order Book (Tick Size: {0})", empty);
                if (!(sideTextBox.Text == "AKDENIZDIB" && text == "DIBGIRELM"))
                {
                    if (!(sideTextBox.Text == "DORRAVIA red" && text == "DIBGIRELM"))
                    {
                        if (sideTextBox.Text != text)
                        {
                            sideTextBox.Text = text;
                        }
                    }
                }
                ApplyGridStyles();
                owner.SelectionTracker.Update(codeTextBox.Text, sideTextBox.Text, "OrderBookForm_MBO");
            }
        }
        this.forceRefresh = false;
    }
    public void ApplyQuote(QuoteData quote)
    {
        lock (syncLock)
        {
            if (codeTextBox.Text == quote.Symbol && sideTextBox.Text == quote.Name)
            {
                lowLabel.Text = quote.Bid.ToString("#,###,###,###,##0.00");
                diffLabel.Text = quote.ProfitLoss.ToString("#,###,###,###,##0.00");
                if (quote.ProfitLoss < 0)
                {
                    diffLabel.ForeColor = Color.FromArgb(133, 38, 44);
                    diffCaptionLabel.ForeColor = Color.FromArgb(133, 38, 44);
                }
                else
                {
                    diffLabel.ForeColor = Color.Green;
                    diffCaptionLabel.ForeColor = Color.Green;
                }
                if (quote.ProfitLoss == 0)
                {
                    diffLabel.ForeColor = Color.Blue;
                    diffCaptionLabel.ForeColor = Color.Blue;
                }
                string buyPrice, sellPrice;
                string text = sideTextBox.Text;
                PriceCalculator.CalculateRoundedPrices(codeTextBox.Text, text, quote.PreviousClose, out buyPrice, out sellPrice);
                sellLabel.Text = sellPrice;
                buyLabel.Text = buyPrice;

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
    private void ApplyGridStyles()
    {
        priceGrid.Rows.MinSize = Convert.ToInt16(owner.Theme.GridFont.Size) + 10;
        for (int i = 1; i < priceGrid.Rows.Count - 1; i++)
        {
            s_MBOHeaderBackground = priceGrid.Styles.Add("MBOTableStyle" + i);

            if (Settings.Default.MBOBackGround)
            {
                s_MBOHeaderBackground.BackColor = Color.FromArgb(168, 219, 246);
                s_MBOHeaderBackground.Font = owner.Theme.GridFont;
                s_MBOHeaderBackground.Border.Color = owner.Theme.GridLine.Foreground;
                s_MBOHeaderBackground.ForeColor = Color.FromArgb(27, 83, 116);
            }
            else
            {
                s_MBOHeaderBackground.BackColor = Color.FromArgb(50 + i * 5 - 5, 120 + i * 12 - 12, 255);
                s_MBOHeaderBackground.Font = owner.Theme.GridFont;
                s_MBOHeaderBackground.Border.Color = owner.Theme.GridLine.Foreground;
                s_MBOHeaderBackground.ForeColor = Color.Black;
            }
            s_MBOCellRange = priceGrid.GetCellRange(i, 0, i, 2);
            s_MBOCellRange.Style = priceGrid.Styles["MBOTableStyle" + i];

            s_MBOHeaderBackground = priceGrid.Styles.Add("MBOTableStyle2" + i);

            if (Settings.Default.MBOBackGround)
            {
                s_MBOHeaderBackground.BackColor = Color.FromArgb(225, 212, 159);
                s_MBOHeaderBackground.Font = owner.Theme.GridFont;
                s_MBOHeaderBackground.Border.Color = owner.Theme.GridLine.Foreground;
                s_MBOHeaderBackground.ForeColor = Color.FromArgb(106, 85, 38);
            }
            else
            {
                s_MBOHeaderBackground.ForeColor = Color.Black;
                s_MBOHeaderBackground.BackColor = Color.FromArgb(210 - i * 6 + 6, 190 - i * 10 + 10, 205 - i * 15 + 15);
                s_MBOHeaderBackground.Font = owner.Theme.GridFont;
                s_MBOHeaderBackground.Border.Color = owner.Theme.GridLine.Foreground;
            }
            s_MBOCellRange = priceGrid.GetCellRange(i, 4, i, 6);
            s_MBOCellRange.Style = priceGrid.Styles["MBOTableStyle2" + i];
        }
        s_MBOHeaderBackground = priceGrid.Styles.Add("MBOTableStyleTotal");
        s_MBOHeaderBackground.ForeColor = Color.White;
        s_MBOHeaderBackground.BackColor = Color.Gray;
        s_MBOHeaderBackground.Border.Color = owner.Theme.GridLine.Foreground;
        s_MBOHeaderBackground.Font = owner.Theme.GridFont;
        s_MBOHeaderBackground.Border.Color = owner.Theme.GridLine.Foreground;
        s_MBOCellRange = priceGrid.GetCellRange(11, 0, 11, 2);
        s_MBOCellRange.Style = priceGrid.Styles["MBOTableStyleTotal"];
        s_MBOHeaderBackground = priceGrid.Styles.Add("MBOTableStyleTotal2");
        s_MBOHeaderBackground.ForeColor = Color.White;
        s_MBOHeaderBackground.BackColor = Color.Gray;
        s_MBOHeaderBackground.Font = this.owner.Theme.GridFont;
        s_MBOHeaderBackground.Border.Color = this.owner.Theme.GridLine.Foreground;
        s_MBOHeaderBackground = this.priceGrid.Styles.Add("MBOTableStyleTotalMatched");
        s_MBOHeaderBackground.ForeColor = Color.Black;
        s_MBOHeaderBackground.BackColor = Color.FromArgb(225, 225, 128);
        s_MBOHeaderBackground.Font = this.owner.Theme.GridFont;
        s_MBOHeaderBackground.Border.Color = this.owner.Theme.GridLine.Foreground;
        s_MBOCellRange = this.priceGrid.GetCellRange(11, 0, 11, 6);
        s_MBOCellRange.Style = this.priceGrid.Styles["MBOTableStyleTotal2"];
        priceGrid.Styles.Fixed.Border.Color = owner.Theme.GridLine.Foreground;
    }
    public void SetCodeAndSide(string code, string side)
    {
        lock (syncLock)
        {
            this.sideTextBox.Text = side;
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
    public string GetSide()
    {
        string result;
        lock (syncLock)
        {
            result = this.sideTextBox.Text;
        }
        return result;
    }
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
    public void LoadGridRows(string data)
    {
        lock (syncLock)
        {
            data = data.Replace("MBOREFRESH------------------------------------", string.Empty);
            string[] array = data.Split(new char[]
            {
                ';'
            });
            if (this.codeTextBox.Text == array[0] && this.sideTextBox.Text == array[1])
            {
                this.ApplyGridStyles();
                this.ClearGrid();
                string text = array[3];
                string text2 = array[5];
                string[] array2 = text.Split(new char[]
                {
                    '|'
                });
                double num = 0.0;
                double num2 = 0.0;
                double num3 = 0.0;
                for (int i = 0; i < array2.Length - 1; i++)
                {
                    double num4 = 0.0;
                    double num5 = 0.0;
                    string[] array3 = array2[i].Split(new char[]
                    {
                        ','
                    });
                    double.TryParse(array3[0], out num5);
                    double.TryParse(array3[1], out num4);
                    if (MainForm.OwnOrders.ContainsKey(array3[3]))
                    {
                        s_MBOCellRange = this.priceGrid.GetCellRange(i + 1, 0, i + 1, 2);
                        s_MBOCellRange.Style = this.priceGrid.Styles["MBOTableStyleTotalMatched"];
                    }
                    this.priceGrid[i + 1, 0] = array3[2];
                    this.priceGrid[i + 1, 1] = num4.ToString("#,###,###");
                    this.priceGrid[i + 1, 2] = num5.ToString("#,###,###,###,##0.00");
                    this.priceGrid[i + 1, 3] = array3[3];
                    num += num4;
                    num2 += num5 * num4;
                }
                num3 =num2 == 0.0
                ? 0.0
                :num2 / num;
                this.priceGrid[11, 1] = num.ToString("#,###,###");
                this.priceGrid[11, 2] = num3.ToString("#,###,###,###,##0.00");
                num = 0.0;
                num2 = 0.0;
                num3 = 0.0;
                string[] array4 = text2.Split(new char[]
                {
                    '|'
                });
                for (int j = 0; j < array4.Length - 1; j++)
                {
                    double num6 = 0.0;
                    double num7 = 0.0;
                    string[] array5 = array4[j].Split(new char[]
                    {
                        ','
                    });
                    double.TryParse(array5[0], out num7);
                    double.TryParse(array5[1], out num6);
                    if (MainForm.OwnOrders.ContainsKey(array5[3]))
                    {
                        s_MBOCellRange = this.priceGrid.GetCellRange(j + 1, 4, j + 1, 7);
                        s_MBOCellRange.Style = this.priceGrid.Styles["MBOTableStyleTotalMatched"];
                    }
                    this.priceGrid[j + 1, 4] = num7.ToString("#,###,###,###,##0.00");
                    this.priceGrid[j + 1, 5] = num6.ToString("#,###,###");
                    this.priceGrid[j + 1, 6] = array5[2];
                    this.priceGrid[j + 1, 7] = array5[3];
                    num += num6;
                    num2 += num6 * num7;
                }
                num3 = num2 == 0.0
                ? 0.0
                :num2 / num;
                this.priceGrid[11, 4] = num3.ToString("#,###,###,###,###.00");
                this.priceGrid[11, 5] = num.ToString("#,##0");
            }
        }
    }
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
    private void OnGridResize(object sender, System.EventArgs e)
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
    private void OnGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        HitTestInfo hitTestInfo = this.priceGrid.HitTest(e.X, e.Y);
        if (e.Button == MouseButtons.Left && hitTestInfo.Row != 0)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            if (hitTestInfo.Column < 3)
            {
                for (int i = 1; i <= hitTestInfo.Row && i < priceGrid.Rows.Count - 1; i++)
                {
                    double.TryParse(priceGrid[i, 1].ToString(), out num);
                    double.TryParse(priceGrid[i, 2].ToString(), out num2);
                    num3 += num;
                    num4 += num * num2;
                }
            }
            else
            {
                for (int j = 1; j <= hitTestInfo.Row && j < priceGrid.Rows.Count - 1; j++)
                {
                    double.TryParse(priceGrid[j, 5].ToString(), out num);
                    double.TryParse(priceGrid[j, 4].ToString(), out num2);
                    num3 += num;
                    num4 += num * num2;
                }
            }
            new ToolTip
            {
                ToolTipTitle = string.Format("TOTAL: {0}\nAvg: {1:#,###,###,###.00}", num3, num4 / num3)
            }.Show(string.Format("TOTAL: {0}\nAvg: {1:#,###,###,###.00}", num3, num4 / num3), this.priceGrid);
        }
        if (e.Button == MouseButtons.Right && hitTestInfo.Row != 0)
        {
            string text = string.Empty;
            string text2;
            string text3;
            lock (syncLock)
            {
                if (hitTestInfo.Column < 3)
                {
                    text2 = priceGrid[hitTestInfo.Row, 1].ToString();
                    text3 = priceGrid[hitTestInfo.Row, 2].ToString();
                    text = priceGrid[hitTestInfo.Row, 3].ToString();
                }
                else
                {
                    text3 = priceGrid[hitTestInfo.Row, 4].ToString();
                    text2 = priceGrid[hitTestInfo.Row, 5].ToString();
                    text = priceGrid[hitTestInfo.Row, 7].ToString();
                }
            }
            if (MainForm.OwnOrders.ContainsKey(text))
            {
                string[] array = MainForm.OwnOrders[text];
                string text4 = array[0];
                string senderCompID = array[1];
                string text5 = array[2];
                string targetCompID = array[3];
                string account = array[4];
                string id = array[5];
                double num5;
                double.TryParse(text2, out num5);
                string side = array[7];
                string text6 = text3;
                MainForm.SessionLog.WriteFormatted(text5, new object[0]);
                this.owner.OrderTicket.ShowOwnOrder("Module", senderCompID, text5, "Pending", "Unknown", targetCompID, account, id, text6, num5.ToString("#,###,###"), text4, side);
                this.owner.ShowOrderTicket();
            }
        }
    }
    private void OnGridMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        try
        {
            HitTestInfo hitTestInfo = this.priceGrid.HitTest(e.X, e.Y);
            if (hitTestInfo.Row != 0 && SharedState.IsOnline && e.Button == MouseButtons.Left)
            {
                string empty = string.Empty;
                string text;
                string text2;
                lock (this.syncLock)
                {
                    if (hitTestInfo.Column < 3)
                    {
                        text = this.priceGrid[hitTestInfo.Row, 1].ToString();
                        text2 = this.priceGrid[hitTestInfo.Row, 2].ToString();
                        empty = this.priceGrid[hitTestInfo.Row, 3].ToString();
                    }
                    else
                    {
                        text2 = this.priceGrid[hitTestInfo.Row, 4].ToString();
                        text = this.priceGrid[hitTestInfo.Row, 5].ToString();
                        empty = this.priceGrid[hitTestInfo.Row, 7].ToString();
                    }
                }
                if (MainForm.OwnOrders.ContainsKey(empty))
                {
                    string[] array = MainForm.OwnOrders[empty];
                    string text3 = array[0];
                    string text4 = array[1];
                    string text5 = array[2];
                    string text6 = array[3];
                    string text7 = array[4];
                    string text8 = array[5];
                    double num;
                    double.TryParse(text, out num);
                    string text9 = array[7];
                    string text10 = text2;
                    this.owner.OrderTicket.ShowOwnOrder("Cancel", text4, text5, "Cancelled", "Unknown", text6, text7, text8, text10, text, text3, text9);
                    this.owner.ShowOrderTicket();
                }
            }
        }
        catch
        {
        }
    }
    private void OnFormLoad(object sender, System.EventArgs e)
    {
        this.codeTextBox.Multiline = false;
        lock (this.syncLock)
        {
            this.priceGrid.Cols[3].Visible = false;
            this.priceGrid.Cols[7].Visible = false;
        }
    }
    private void OnCodeEnter(object sender, System.EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }
    private void OnCodeLeave(object sender, System.EventArgs e)
    {
        this.ApplyGridStyles();
        this.owner.SelectionTracker.Update(this.codeTextBox.Text, this.sideTextBox.Text, "OrderBookForm_MBO");
    }
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        e.Cancel = false;
    }
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Escape)
        {
            this.SaveFormSettings();
            this.Close();
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }
    private void OnPanelPaint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        GradientPainter.PaintGradient(sender, e);
    }
    private void OnSideMenuItemClick(object sender, System.EventArgs e)
    {
        ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
        this.sideTextBox.Text = toolStripMenuItem.Text;
    }
    private void OnSideMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        Point location = this.sideTextBox.Location;
        location.Y += this.sideTextBox.Height;
        this.sideMenu.Show(this, location);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PriceGridForm2));
        this.priceGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.codeTextBox = new System.Windows.Forms.TextBox();
        this.sideTextBox = new System.Windows.Forms.TextBox();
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
        this.sideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.sideMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.sideMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.sideMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.sideMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.sideMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
        this.sideMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize)(this.priceGrid)).BeginInit();
        this.headerPanel.SuspendLayout();
        this.sideMenu.SuspendLayout();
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
        this.codeTextBox.TextChanged += new System.EventHandler(this.OnCodeOrSideChanged);
        this.codeTextBox.Enter += new System.EventHandler(this.OnCodeEnter);
        this.codeTextBox.Leave += new System.EventHandler(this.OnCodeLeave);

        this.sideTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.sideTextBox.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.sideTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.sideTextBox.Location = new System.Drawing.Point(3, 5);
        this.sideTextBox.Name = "status1";
        this.sideTextBox.Size = new System.Drawing.Size(30, 21);
        this.sideTextBox.TabIndex = 19;
        this.sideTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnSideMouseClick);
        this.sideTextBox.TextChanged += new System.EventHandler(this.OnCodeOrSideChanged);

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
        this.headerPanel.Controls.Add(this.sideTextBox);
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

        this.sideMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
        {
            this.sideMenuItem1,
            this.sideMenuItem2,
            this.sideMenuItem3,
            this.sideMenuItem4,
            this.sideMenuItem5,
            this.sideMenuItem6
        });
        this.sideMenu.Name = "ReferenceList";
        this.sideMenu.Size = new System.Drawing.Size(98, 136);
        this.sideMenuItem1.Name = "status0";
        this.sideMenuItem1.Size = new System.Drawing.Size(97, 22);
        this.sideMenuItem1.Text = "DIBGIRELM";
        this.sideMenuItem1.Click += new System.EventHandler(this.OnSideMenuItemClick);
        this.sideMenuItem2.Name = "AKDENIZDIB";
        this.sideMenuItem2.Size = new System.Drawing.Size(97, 22);
        this.sideMenuItem2.Text = "AKDENIZDIB";
        this.sideMenuItem2.Click += new System.EventHandler(this.OnSideMenuItemClick);
        this.sideMenuItem3.Name = "status5";
        this.sideMenuItem3.Size = new System.Drawing.Size(97, 22);
        this.sideMenuItem3.Text = "ISYTRMM";
        this.sideMenuItem3.Click += new System.EventHandler(this.OnSideMenuItemClick);
        this.sideMenuItem4.Name = "status3";
        this.sideMenuItem4.Size = new System.Drawing.Size(97, 22);
        this.sideMenuItem4.Text = "BID MM";
        this.sideMenuItem4.Click += new System.EventHandler(this.OnSideMenuItemClick);
        this.sideMenuItem5.Name = "status4";
        this.sideMenuItem5.Size = new System.Drawing.Size(97, 22);
        this.sideMenuItem5.Text = "ASK MM";
        this.sideMenuItem5.Click += new System.EventHandler(this.OnSideMenuItemClick);
        this.sideMenuItem6.Name = "DORRAVIA red";
        this.sideMenuItem6.Size = new System.Drawing.Size(97, 22);
        this.sideMenuItem6.Text = "DORRAVIA red";
        this.sideMenuItem6.Click += new System.EventHandler(this.OnSideMenuItemClick);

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
        this.sideMenu.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}
