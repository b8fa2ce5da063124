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
    private static CellRange crg;
    private static CellStyle csTemp;
    private bool IsFormLoaded = false;
    int printRecords = 0;

    private IContainer components;
    private Panel panelTop;
    private Button btnShow;
    private Label lblLoginID;
    private Label lblUserID;
    private Label lblType;
    private ComboBox cboType;
    private TextBox txtLoginID;
    private TextBox txtUserID;
    private Label lblRecords;
    private Button btnPrtExport;
    private PrintPreviewDialog printPreviewDialog;
    private PrintDocument printDocument;
    private CheckBox chkSell;
    private CheckBox chkBuy;
    private C1FlexGrid c1FlexGridPayment;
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
    private TextBox txtSeries;

    public StockLedgerForm(MainForm _owner) { owner = _owner; InitializeComponent(); }

    private delegate void FillGridDelegate(System.Collections.Hashtable tb, int records);

    void ldShow(System.Collections.Hashtable tb, int records)
    {
        try
        {
            if (c1FlexGridPayment.InvokeRequired)
            {
                FillGridDelegate d = new FillGridDelegate(Noload1);
                this.Invoke(d, new object[] { tb, records });
            }
            else
            {
                Noload1(tb, records);
            }
        }
        catch (Exception)
        {
        }
    }

    void Noload1(System.Collections.Hashtable tb, int records)
    {
        c1FlexGridPayment.Rows.Count = 1;

        double buyQty = 0;
        double buyValue = 0;
        double sellQty = 0;
        double sellValue = 0;

        c1FlexGridPayment.Rows.Count = records + 1;

        int drow = 0;
        foreach (DictionaryEntry entry in tb)
        {
            CachedRecord record = (CachedRecord)entry.Value;

            if (txtLoginID.Text == record.Client || txtLoginID.Text == string.Empty)
            {
                if (txtUserID.Text == record.Symbol && lblMatchMode.Text == StringTable.Get(587945982)
                    || txtUserID.Text == string.Empty
                    || record.Symbol.StartsWith(txtUserID.Text) && lblMatchMode.Text == StringTable.Get(587945958)
                    || record.Symbol.EndsWith(txtUserID.Text) && lblMatchMode.Text == StringTable.Get(587952287))
                {
                    if (cboType.Text == record.Exchange || cboType.Text == StringTable.Get(587950638))
                    {
                        if (chkBuy.Checked && record.Side == StringTable.Get(587954944) || chkSell.Checked && record.Side == StringTable.Get(587954954))
                        {
                            drow++;
                            c1FlexGridPayment[drow, StringTable.Get(587952303)] = record.Symbol;
                            crg = c1FlexGridPayment.GetCellRange(drow, 0, drow, c1FlexGridPayment.Cols.Count - 1);
                            crg.Style = c1FlexGridPayment.Styles[record.Side];

                            if (record.Side == StringTable.Get(587954944) || record.Side == StringTable.Get(587955005))
                            {
                                c1FlexGridPayment[drow, StringTable.Get(587951937)] = StringTable.Get(587954968);
                                c1FlexGridPayment[drow, StringTable.Get(587951991)] = StringTable.Get(587954968);
                                c1FlexGridPayment[drow, StringTable.Get(587951974)] = record.Quantity;
                                c1FlexGridPayment[drow, StringTable.Get(587951979)] = record.Price;
                                buyQty += Convert.ToDouble(record.Quantity);
                                buyValue += Convert.ToDouble(record.Quantity) * record.Price;
                            }
                            else
                            {
                                c1FlexGridPayment[drow, StringTable.Get(587951937)] = record.Quantity;
                                c1FlexGridPayment[drow, StringTable.Get(587951991)] = record.Price;
                                c1FlexGridPayment[drow, StringTable.Get(587951974)] = StringTable.Get(587954968);
                                c1FlexGridPayment[drow, StringTable.Get(587951979)] = StringTable.Get(587954968);
                                sellQty += Convert.ToDouble(record.Quantity);
                                sellValue += Convert.ToDouble(record.Quantity) * record.Price;
                            }

                            c1FlexGridPayment[drow, StringTable.Get(587950438)] = record.Client;
                            c1FlexGridPayment[drow, StringTable.Get(587945312)] = record.Side;
                            c1FlexGridPayment[drow, StringTable.Get(587952267)] = record.OrderNo;
                            c1FlexGridPayment[drow, StringTable.Get(587950367)] = record.Branch;
                            c1FlexGridPayment[drow, StringTable.Get(587954091)] = record.Broker;
                            c1FlexGridPayment[drow, StringTable.Get(587953489)] = record.Exchange;
                            c1FlexGridPayment[drow, StringTable.Get(587945323)] = record.Time;
                            c1FlexGridPayment[drow, StringTable.Get(587950649)] = record.Firm;
                            c1FlexGridPayment[drow, StringTable.Get(587949900)] = record.ExchangeOrderId;
                        }
                    }
                }
            }
        }
        c1FlexGridPayment.Rows.Count = drow + 1;
        lblRecords.Text = "Total Records : " + drow;

        Row totaldata = c1FlexGridPayment.Rows.Add();
        totaldata[StringTable.Get(587953808)] = StringTable.Get(587945695);
        totaldata[StringTable.Get(587953489)] = buyQty == 0 ? 0d : Math.Round(buyValue / buyQty, 2);
        totaldata[StringTable.Get(587951974)] = buyQty;
        totaldata[StringTable.Get(587951979)] = Math.Round(buyValue, 2);
        totaldata[StringTable.Get(587951937)] = sellQty;
        totaldata[StringTable.Get(587951991)] = Math.Round(sellValue, 2);
        totaldata[StringTable.Get(587952267)] = sellQty == 0 ? 0d : Math.Round(sellValue / sellQty, 2);
        totaldata[StringTable.Get(587950367)] = Math.Round(sellValue - buyValue, 2);
        totaldata[StringTable.Get(587954091)] = sellQty - buyQty;

        crg = c1FlexGridPayment.GetCellRange(this.c1FlexGridPayment.Rows.Count - 1, 0, this.c1FlexGridPayment.Rows.Count - 1, this.c1FlexGridPayment.Cols.Count - 1);
        crg.Style = c1FlexGridPayment.Styles[StringTable.Get(587951737)];
    }

    void ldhide(object s, EventArgs e)
    {
        object tmpLock;

        tmpLock = syncLock;
        System.Threading.Monitor.Enter(tmpLock);
        try
        {
            c1FlexGridPayment.Rows.MinSize = 25;

            string query = string.Format(StringTable.Get(587940007), txtLoginID.Text, txtUserID.Text,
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
                    c1FlexGridPayment.Rows.Count = 1;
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
                        string type = fields[4];
                        string field5 = fields[5];
                        string field6 = fields[6];
                        string code = fields[7];
                        string series = StringTable.Get(587939648);
                        if (code.Length == 10)
                        {
                            string part = code.Substring(1, 3);
                            series = part == StringTable.Get(587950357) ? client : part;
                        }
                        string field8 = fields[8];
                        string exchange = fields[9];
                        string flag = fields[10];

                        if (txtSeries.Text.Trim().Length <= 1 || series == txtSeries.Text)
                        {
                            Row row = c1FlexGridPayment.Rows.Add();
                            row[StringTable.Get(587952303)] = scrip;

                            if (flag == StringTable.Get(587952026))
                            {
                                type = StringTable.Get(587955141);
                            }
                            if (flag == StringTable.Get(587939657))
                            {
                                type = StringTable.Get(587955005);
                            }

                            row.Style = c1FlexGridPayment.Styles[type];

                            if (type == StringTable.Get(587954944) || type == StringTable.Get(587955005))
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

                            row[StringTable.Get(587939697)] = field6;
                            row[StringTable.Get(587950438)] = client;
                            row[StringTable.Get(587945312)] = type;
                            row[StringTable.Get(587952267)] = code;
                            row[StringTable.Get(587953489)] = exchange;
                            row[StringTable.Get(587945323)] = field5;
                            row[StringTable.Get(587949900)] = field8;
                        }
                    }

                    c1FlexGridPayment.AllowMerging = AllowMergingEnum.Free;

                    Row totaldata = c1FlexGridPayment.Rows.Add();
                    totaldata.AllowMerging = true;
                    totaldata[StringTable.Get(587951974)] = buyQty;
                    totaldata[StringTable.Get(587951979)] = buyQty == 0 ? 0d : Math.Round(buyValue / buyQty, 2);
                    totaldata[StringTable.Get(587951937)] = sellQty;
                    totaldata[StringTable.Get(587951991)] = sellQty == 0 ? 0d : Math.Round(sellValue / sellQty, 2);

                    string summary = string.Format(StringTable.Get(587939686), buyValue, sellValue);
                    totaldata[StringTable.Get(587939697)] =
                        totaldata[StringTable.Get(587939599)] =
                        totaldata[StringTable.Get(587953808)] =
                        totaldata[StringTable.Get(587953489)] =
                        totaldata[StringTable.Get(587945312)] = summary;

                    crg = c1FlexGridPayment.GetCellRange(c1FlexGridPayment.Rows.Count - 1, 0, c1FlexGridPayment.Rows.Count - 1, c1FlexGridPayment.Cols.Count - 1);
                    crg.Style = c1FlexGridPayment.Styles[StringTable.Get(587951737)];
                }
                catch (Exception)
                {
                }
            }

            lblRecords.Text = (c1FlexGridPayment.Rows.Count - 2).ToString();
        }
        finally
        {
            Monitor.Exit(tmpLock);
        }
    }

    void StockLedgerForm_Load(object sender, EventArgs e)
    {
        object tmpLock = syncLock;
        Monitor.Enter(tmpLock);
        try
        {
            SetDefaultControls(txtLoginID, btnShow);
            btnPrtExport.BackColor = btnShow.BackColor;
            btnPrtExport.ForeColor = btnShow.ForeColor;
            cboType.SelectedIndex = 0;
            lblRecords.Text = StringTable.Get(587951684);

            csTemp = c1FlexGridPayment.Styles[CellStyleEnum.GrandTotal];
            csTemp.BackColor = Color.Black;
            csTemp.ForeColor = Color.White;
            csTemp.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

            csTemp = c1FlexGridPayment.Styles[CellStyleEnum.Subtotal0];
            csTemp.BackColor = Color.DarkBlue;
            csTemp.ForeColor = Color.White;
            csTemp.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

            csTemp = c1FlexGridPayment.Styles[CellStyleEnum.Subtotal1];
            csTemp.BackColor = Color.DarkRed;
            csTemp.ForeColor = Color.White;

            csTemp = c1FlexGridPayment.Styles.Add(StringTable.Get(587954954));
            csTemp.BackColor = Color.FromArgb(227, 211, 162);
            csTemp.ForeColor = Color.FromArgb(126, 95, 1);

            csTemp = c1FlexGridPayment.Styles.Add(StringTable.Get(587955141));
            csTemp.BackColor = Color.FromArgb(227, 211, 162);
            csTemp.ForeColor = Color.FromArgb(126, 95, 1);

            csTemp = c1FlexGridPayment.Styles.Add(StringTable.Get(587954944));
            csTemp.BackColor = Color.FromArgb(167, 220, 246);
            csTemp.ForeColor = Color.FromArgb(9, 116, 168);

            csTemp = c1FlexGridPayment.Styles.Add(StringTable.Get(587955005));
            csTemp.BackColor = Color.FromArgb(167, 220, 246);
            csTemp.ForeColor = Color.FromArgb(9, 116, 168);

            csTemp = c1FlexGridPayment.Styles.Add(StringTable.Get(587951694));
            csTemp.ForeColor = Color.Black;
            csTemp.BackColor = Color.LightGray;
            string fontName = csTemp.Font.FontFamily.Name;
            csTemp.Font = new Font(fontName, 10, FontStyle.Bold);

            csTemp = c1FlexGridPayment.Styles.Add(StringTable.Get(587951737));
            csTemp.ForeColor = Color.Black;
            csTemp.BackColor = Color.LightGray;
            fontName = csTemp.Font.FontFamily.Name;
            csTemp.Font = new Font(fontName, 9, FontStyle.Bold);

            IsFormLoaded = true;
        }
        finally
        {
            Monitor.Exit(tmpLock);
        }

        ldhide(null, (EventArgs)null);
    }

    void RemoveTotalRows()
    {
        for (int i = 1; i < c1FlexGridPayment.Rows.Count; i++)
        {
            if (c1FlexGridPayment[i, 0].ToString().Contains(StringTable.Get(587952263))
                || c1FlexGridPayment[i, 0].ToString().Contains(StringTable.Get(587951837))
                || c1FlexGridPayment[i, 0].ToString().Contains(StringTable.Get(587939646)))
            {
                c1FlexGridPayment.Rows.Remove(i);
                i--;
            }
        }
    }

    void AddSubTotals()
    {
        int groupCol = c1FlexGridPayment.Cols[StringTable.Get(587953808)].Index;
        c1FlexGridPayment.Sort(SortFlags.Ascending, groupCol);

        if (c1FlexGridPayment.Rows.Count < 2)
        {
            return;
        }

        c1FlexGridPayment.Rows.Add();
        c1FlexGridPayment[c1FlexGridPayment.Rows.Count - 1, 0] = StringTable.Get(587951837);
        c1FlexGridPayment[c1FlexGridPayment.Rows.Count - 1, groupCol] = StringTable.Get(587951837);

        string group = c1FlexGridPayment[1, StringTable.Get(587953808)].ToString();
        int groupBuyQty = 0;
        int groupSellQty = 0;
        double groupBuyValue = 0;
        double groupSellValue = 0;
        double totalBuyValue = 0;
        double totalSellValue = 0;
        int totalBuyQty = 0;
        int totalSellQty = 0;

        for (int i = 1; i < c1FlexGridPayment.Rows.Count; i++)
        {
            if (group != c1FlexGridPayment[i, StringTable.Get(587953808)].ToString())
            {
                string previousGroup = group;
                group = c1FlexGridPayment[i, StringTable.Get(587953808)].ToString();

                Row subTotal = c1FlexGridPayment.Rows.Insert(i);
                crg = c1FlexGridPayment.GetCellRange(i, 0, i, c1FlexGridPayment.Cols.Count - 1);
                crg.Style = c1FlexGridPayment.Styles[StringTable.Get(587951737)];
                subTotal.AllowMerging = true;
                subTotal[StringTable.Get(587951974)] = groupBuyQty;
                subTotal[StringTable.Get(587951979)] = groupBuyQty == 0 ? 0d : Math.Round(groupBuyValue / groupBuyQty, 2);
                subTotal[StringTable.Get(587951937)] = groupSellQty;
                subTotal[StringTable.Get(587951991)] = groupSellQty == 0 ? 0d : Math.Round(groupSellValue / groupSellQty, 2);

                string caption = string.Format(StringTable.Get(587939616), previousGroup, groupBuyValue, groupSellValue);
                subTotal[StringTable.Get(587939697)] =
                    subTotal[StringTable.Get(587939599)] =
                    subTotal[StringTable.Get(587953808)] =
                    subTotal[StringTable.Get(587953489)] =
                    subTotal[StringTable.Get(587945312)] = caption;

                crg = c1FlexGridPayment.GetCellRange(c1FlexGridPayment.Rows.Count - 1, 0, c1FlexGridPayment.Rows.Count - 1, c1FlexGridPayment.Cols.Count - 1);
                crg.Style = c1FlexGridPayment.Styles[StringTable.Get(587951737)];

                groupBuyQty = 0;
                groupSellQty = 0;
                groupBuyValue = 0;
                groupSellValue = 0;
            }
            else
            {
                int buy = Convert.ToInt32(c1FlexGridPayment[i, StringTable.Get(587951974)]);
                int sell = Convert.ToInt32(c1FlexGridPayment[i, StringTable.Get(587951937)]);
                groupBuyQty += buy;
                groupSellQty += sell;
                totalBuyQty += buy;
                totalSellQty += sell;
                groupBuyValue += Convert.ToDouble(c1FlexGridPayment[i, StringTable.Get(587951979)]) * buy;
                groupSellValue += Convert.ToDouble(c1FlexGridPayment[i, StringTable.Get(587951991)]) * sell;
                totalBuyValue += Convert.ToDouble(c1FlexGridPayment[i, StringTable.Get(587951979)]) * buy;
                totalSellValue += Convert.ToDouble(c1FlexGridPayment[i, StringTable.Get(587951991)]) * sell;
            }
        }

        int lastRow = c1FlexGridPayment.Rows.Count - 1;
        c1FlexGridPayment.Rows[lastRow].AllowMerging = true;
        c1FlexGridPayment[lastRow, StringTable.Get(587939697)] =
            c1FlexGridPayment[lastRow, StringTable.Get(587939599)] =
            c1FlexGridPayment[lastRow, StringTable.Get(587953808)] =
            c1FlexGridPayment[lastRow, StringTable.Get(587953489)] = StringTable.Get(587945695);
        c1FlexGridPayment[lastRow, StringTable.Get(587951974)] = totalBuyQty;
        c1FlexGridPayment[lastRow, StringTable.Get(587951979)] = totalBuyQty == 0 ? 0d : Math.Round(totalBuyValue / totalBuyQty, 2);
        c1FlexGridPayment[lastRow, StringTable.Get(587951937)] = totalSellQty;
        c1FlexGridPayment[lastRow, StringTable.Get(587951991)] = totalSellQty == 0 ? 0d : Math.Round(totalSellValue / totalSellQty, 2);

        string summary = string.Format(StringTable.Get(587939686), totalBuyValue, totalSellValue);
        c1FlexGridPayment[lastRow, StringTable.Get(587939697)] =
            c1FlexGridPayment[lastRow, StringTable.Get(587939599)] =
            c1FlexGridPayment[lastRow, StringTable.Get(587953808)] =
            c1FlexGridPayment[lastRow, StringTable.Get(587953489)] =
            c1FlexGridPayment[lastRow, StringTable.Get(587945312)] = summary;

        crg = c1FlexGridPayment.GetCellRange(lastRow, 0, lastRow, c1FlexGridPayment.Cols.Count - 1);
        crg.Style = c1FlexGridPayment.Styles[StringTable.Get(587951737)];
    }

    void c1FlexGridPayment_AfterSort(object sender, SortColEventArgs e)
    {
        object tmpLock = syncLock;
        Monitor.Enter(tmpLock);
        try
        {
            RemoveTotalRows();
            if (c1FlexGridPayment.Cols[e.Col].Name == StringTable.Get(587953808))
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

    void txtKeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r')
        {
            ldhide(sender, (EventArgs)null);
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

    void txtEnter(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }

    void txt_TextChanged(object sender, EventArgs e)
    {
        if (this.Visible)
        {
            txtUserID.Text = string.Empty;

            if (txtLoginID.ReadOnly)
            {
                txtUserID.Focus();
            }
            else
            {
                txtLoginID.Text = string.Empty;
                txtLoginID.Focus();
            }
        }
    }

    void btnPrtExport_Click(object sender, EventArgs e)
    {
        printRecords = 0;

        c1FlexGridPayment.Cols[StringTable.Get(587949919)].Visible = false;
        c1FlexGridPayment.Cols[StringTable.Get(587952267)].Visible = false;
        c1FlexGridPayment.Cols[StringTable.Get(587952086)].Visible = false;

        c1FlexGridPayment.PrintGrid(StringTable.Get(587939829), PrintGridFlags.ShowPrintDialog,
                                    StringTable.Get(587939829), string.Empty);

        c1FlexGridPayment.Cols[StringTable.Get(587949919)].Visible = true;
        c1FlexGridPayment.Cols[StringTable.Get(587952267)].Visible = true;
        c1FlexGridPayment.Cols[StringTable.Get(587952086)].Visible = true;
    }

    void prtExportDoc(object sender, PrintPageEventArgs e)
    {
        int X = 50;
        int Y = e.MarginBounds.Top;

        Brush blackbrush = new SolidBrush(Color.Black);
        Font TitleFont = new Font(this.Font.FontFamily, 10, FontStyle.Bold);

        SizeF sf;
        sf = new SizeF();

        sf = e.Graphics.MeasureString(SharedState.Phone, TitleFont);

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

        while (printRecords < c1FlexGridPayment.Rows.Count - 1)
        {
            string scrip = c1FlexGridPayment[printRecords + 1, StringTable.Get(587952303)].ToString();

            if (!scrip.Contains(StringTable.Get(587952263)))
            {
                TitleFont = new Font(this.Font.FontFamily, 10);

                string Dates = c1FlexGridPayment[printRecords + 1, StringTable.Get(587939409)].ToString();
                string exchange = c1FlexGridPayment[printRecords + 1, StringTable.Get(587953489)].ToString();
                string code = c1FlexGridPayment[printRecords + 1, StringTable.Get(587952267)].ToString();
                string Qty = c1FlexGridPayment[printRecords + 1, StringTable.Get(587951974)].ToString();
                string type = c1FlexGridPayment[printRecords + 1, StringTable.Get(587945312)].ToString();
                string detail = c1FlexGridPayment[printRecords + 1, StringTable.Get(587945323)].ToString();
                string Rate = NumberFormatter.FormatPrice(c1FlexGridPayment[printRecords + 1, StringTable.Get(587951979)].ToString());
                string LoginID = c1FlexGridPayment[printRecords + 1, StringTable.Get(587950438)].ToString();

                if (type == StringTable.Get(587954954) || type == StringTable.Get(587955141))
                {
                    Qty = c1FlexGridPayment[printRecords + 1, StringTable.Get(587951937)].ToString();
                    Rate = NumberFormatter.FormatPrice(c1FlexGridPayment[printRecords + 1, StringTable.Get(587951991)].ToString());
                }

                e.Graphics.DrawString(Dates, TitleFont, blackbrush, X, Y);
                e.Graphics.DrawString(scrip, TitleFont, blackbrush, X + 90, Y);
                e.Graphics.DrawString(exchange, TitleFont, blackbrush, X + 180, Y);
                e.Graphics.DrawString(detail, TitleFont, blackbrush, X + 230, Y);
                e.Graphics.DrawString(code, TitleFont, blackbrush, X + 300, Y);
                e.Graphics.DrawString(type, TitleFont, blackbrush, X + 420, Y);
                SizeF size = e.Graphics.MeasureString(Qty, TitleFont);
                int width = (int)size.Width;
                e.Graphics.DrawString(Qty, TitleFont, blackbrush, X + 520 - width, Y);
                size = e.Graphics.MeasureString(Rate, TitleFont);
                width = (int)size.Width;
                e.Graphics.DrawString(Rate, TitleFont, blackbrush, X + 590 - width, Y);
                e.Graphics.DrawString(LoginID, TitleFont, blackbrush, X + 600, Y);

                Y = Y + 15;

                if (Y >= e.MarginBounds.Bottom)
                {
                    printRecords++;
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

                    string buyRate = c1FlexGridPayment[printRecords + 1, StringTable.Get(587951979)].ToString();
                    string buyQty = c1FlexGridPayment[printRecords + 1, StringTable.Get(587951974)].ToString();
                    string sellQty = c1FlexGridPayment[printRecords + 1, StringTable.Get(587951937)].ToString();
                    string sellRate = c1FlexGridPayment[printRecords + 1, StringTable.Get(587951991)].ToString();
                    string code = c1FlexGridPayment[printRecords + 1, StringTable.Get(587952267)].ToString();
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
                    e.Graphics.DrawString(code, TitleFont, blackbrush, X + 400, Y);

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
                        printRecords++;
                        e.HasMorePages = true;
                        return;
                    }
                }
            }
            printRecords++;
        }
        printRecords = 0;
        e.HasMorePages = false;
    }

    void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
        if (printDocument.PrintController.IsPreview == false)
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

    void txtLoginID_Validating(object sender, CancelEventArgs e)
    {
        string loginID;
        if (SharedState.TryParseCode(txtLoginID.Text, out loginID))
        {
            txtLoginID.Text = loginID;
        }
    }

    void lblMatchMode_Click(object sender, EventArgs e)
    {
        Label label = (Label)sender;
        cmsMatchMode.Show(panelTop, label.Location);
    }

    void matchMenu_Click(object sender, EventArgs e)
    {
        menuExact.Checked = false;
        menuStartsWith.Checked = false;
        menuEndsWith.Checked = false;
        ToolStripMenuItem item = (ToolStripMenuItem)sender;
        item.Checked = true;
        lblMatchMode.Text = item.Text.Substring(0, 1);
    }

    void panelTop_Paint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);

        c1FlexGridPayment.Cols[StringTable.Get(587939440)].Visible = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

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
        this.cboType = new ComboBox();
        this.txtLoginID = new TextBox();
        this.txtUserID = new TextBox();
        this.btnShow = new Button();
        this.printPreviewDialog = new PrintPreviewDialog();
        this.printDocument = new PrintDocument();
        this.c1FlexGridPayment = new C1FlexGrid();
        this.cmsMatchMode = new ContextMenuStrip(this.components);
        this.menuExact = new ToolStripMenuItem();
        this.menuStartsWith = new ToolStripMenuItem();
        this.menuEndsWith = new ToolStripMenuItem();
        this.lblSeries = new Label();
        this.txtSeries = new TextBox();
        this.panelTop.SuspendLayout();
        ((ISupportInitialize)this.c1FlexGridPayment).BeginInit();
        this.cmsMatchMode.SuspendLayout();
        this.SuspendLayout();
        //
        // panelTop
        //
        this.panelTop.Controls.Add(this.lblSeries);
        this.panelTop.Controls.Add(this.txtSeries);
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
        this.panelTop.Controls.Add(this.cboType);
        this.panelTop.Controls.Add(this.txtLoginID);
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
        // cboType
        //
        this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboType.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.cboType.FormattingEnabled = true;
        this.cboType.Items.AddRange(new object[] {
            StringTable.Get(587950638),
            StringTable.Get(587954373),
            StringTable.Get(587954217),
            StringTable.Get(587953429),
            StringTable.Get(587955102),
            StringTable.Get(587950800)});
        this.cboType.Location = new Point(6, 17);
        this.cboType.Name = StringTable.Get(587950810);
        this.cboType.Size = new Size(49, 21);
        this.cboType.TabIndex = 11;
        //
        // txtLoginID
        //
        this.txtLoginID.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        this.txtLoginID.AutoCompleteSource = AutoCompleteSource.CustomSource;
        this.txtLoginID.CharacterCasing = CharacterCasing.Upper;
        this.txtLoginID.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.txtLoginID.Location = new Point(56, 17);
        this.txtLoginID.Name = StringTable.Get(587950847);
        this.txtLoginID.Size = new Size(61, 20);
        this.txtLoginID.TabIndex = 12;
        this.txtLoginID.Enter += new EventHandler(this.txtEnter);
        this.txtLoginID.KeyPress += new KeyPressEventHandler(this.txtKeyPress);
        this.txtLoginID.Validating += new CancelEventHandler(this.txtLoginID_Validating);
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
        this.btnShow.Click += new EventHandler(this.ldhide);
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
        this.printDocument.PrintPage += new PrintPageEventHandler(this.prtExportDoc);
        //
        // c1FlexGridPayment
        //
        this.c1FlexGridPayment.AllowDragging = AllowDraggingEnum.None;
        this.c1FlexGridPayment.AllowEditing = false;
        this.c1FlexGridPayment.AllowMerging = AllowMergingEnum.FixedOnly;
        this.c1FlexGridPayment.BackColor = SystemColors.HighlightText;
        this.c1FlexGridPayment.ColumnInfo = resources.GetString(StringTable.Get(587955355));
        this.c1FlexGridPayment.Dock = DockStyle.Fill;
        this.c1FlexGridPayment.ExtendLastCol = true;
        this.c1FlexGridPayment.FocusRect = FocusRectEnum.Heavy;
        this.c1FlexGridPayment.Font = new Font(StringTable.Get(587955523), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.c1FlexGridPayment.ForeColor = SystemColors.WindowText;
        this.c1FlexGridPayment.HighLight = HighLightEnum.WithFocus;
        this.c1FlexGridPayment.Location = new Point(0, 40);
        this.c1FlexGridPayment.Name = StringTable.Get(587955386);
        this.c1FlexGridPayment.Rows.Count = 1;
        this.c1FlexGridPayment.Rows.MinSize = 25;
        this.c1FlexGridPayment.ScrollTips = true;
        this.c1FlexGridPayment.ShowCursor = true;
        this.c1FlexGridPayment.ShowSort = false;
        this.c1FlexGridPayment.Size = new Size(906, 461);
        this.c1FlexGridPayment.Styles = new CellStyleCollection(resources.GetString(StringTable.Get(587955030)));
        this.c1FlexGridPayment.TabIndex = 22;
        this.c1FlexGridPayment.AfterSort += new SortColEventHandler(this.c1FlexGridPayment_AfterSort);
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
        // txtSeries
        //
        this.txtSeries.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        this.txtSeries.AutoCompleteSource = AutoCompleteSource.CustomSource;
        this.txtSeries.CharacterCasing = CharacterCasing.Upper;
        this.txtSeries.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.txtSeries.Location = new Point(210, 17);
        this.txtSeries.Name = StringTable.Get(587950151);
        this.txtSeries.Size = new Size(61, 20);
        this.txtSeries.TabIndex = 211;
        //
        // StockLedgerForm
        //
        this.AcceptButton = this.btnShow;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(906, 501);
        this.Controls.Add(this.c1FlexGridPayment);
        this.Controls.Add(this.panelTop);
        this.Name = StringTable.Get(587939391);
        this.Text = StringTable.Get(587939370);
        this.Load += new EventHandler(this.StockLedgerForm_Load);
        this.VisibleChanged += new EventHandler(this.txt_TextChanged);
        this.panelTop.ResumeLayout(false);
        this.panelTop.PerformLayout();
        ((ISupportInitialize)this.c1FlexGridPayment).EndInit();
        this.cmsMatchMode.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
