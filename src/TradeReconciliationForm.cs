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
    private static CellRange cr;
    private static CellStyle cs;
    private bool status;
    private int Rcount;

    private IContainer components;
    private Panel panel1;
    private Button btnShow;
    private Label lblProductName;
    private Label lblExchangeToken;
    private Label lblExchange;
    private ComboBox cmbExchange;
    private TextBox txtPrdouctName;
    private TextBox txtExchageToken;
    private Label lblStatus;
    private Button btnPrint;
    private PrintPreviewDialog printPreviewVtradeDialog;
    private PrintDocument VtradeReport;
    private C1.Win.C1FlexGrid.C1FlexGrid C1VtradeDetails;
    private ContextMenuStrip cms01;
    private ToolStripMenuItem contextMenuStrip1ToolStripMenuItem;
    private ToolStripMenuItem enterForceOrderToolStripMenuItem1;
    private ToolStripMenuItem removedToolStripMenuItem2;
    private Label lbldd;
    private RadioButton rdoTrade;
    private RadioButton rdoExec;

    delegate void TableUpdateHandler(Hashtable Savehash, int Ttype);

    public TradeLogForm(MainForm mybase)
    {
        owner = mybase;
        InitializeComponent();
    }

    #region MakeAutoSugestion
    private void autolistView(String[] autote)
    {
        txtExchageToken.AutoCompleteCustomSource.AddRange(autote);
    }
    #endregion

    #region OnLoad
    private void BalanceUtznLoad(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            C1VtradeDetails.Rows.MinSize = 25;
            var fform = string.Format(StringTable.Get(587945921), SharedState.UserName);
            owner.SendRequest(fform);
        }
    }

    private void TradeLogLoad(object sender, EventArgs e)
    {
        SetDefaultControls(null, btnShow);
        btnPrint.BackColor = btnShow.BackColor;
        btnPrint.ForeColor = btnShow.ForeColor;
        C1VtradeDetails.Cols[StringTable.Get(587945875)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587945910)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587945897)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587945537)].Visible = false;
        PrepareGrid();
        lock (syncLock)
        {
            SetDefaultControls(txtPrdouctName, btnShow);
            cmbExchange.SelectedIndex = 0;
            lblStatus.Text = StringTable.Get(587951684);
            ApplyGridFontSize(Settings.Default.TradelogFontSize);
            status = true;
        }
        BalanceUtznLoad(null, null);
    }

    public void ApplyGridFontSize(float fontSize)
    {
        cs = C1VtradeDetails.Styles[CellStyleEnum.GrandTotal];
        string fontName = cs.Font.FontFamily.Name;
        cs.BackColor = Color.Black;
        cs.ForeColor = Color.White;
        cs.Font = new Font(Font.FontFamily, fontSize, FontStyle.Bold);

        cs = C1VtradeDetails.Styles[CellStyleEnum.Subtotal0];
        cs.BackColor = Color.DarkBlue;
        cs.ForeColor = Color.White;
        cs.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cs = C1VtradeDetails.Styles[CellStyleEnum.Subtotal1];
        cs.BackColor = Color.DarkRed;
        cs.ForeColor = Color.White;
        cs.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cs = C1VtradeDetails.Styles.Add(StringTable.Get(587954954));
        cs.BackColor = Color.FromArgb(227, 211, 162);
        cs.ForeColor = Color.FromArgb(126, 95, 1);
        cs.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cs = C1VtradeDetails.Styles.Add(StringTable.Get(587955141));
        cs.BackColor = Color.FromArgb(227, 211, 162);
        cs.ForeColor = Color.FromArgb(126, 95, 1);
        cs.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cs = C1VtradeDetails.Styles.Add(StringTable.Get(587954944));
        cs.BackColor = Color.FromArgb(167, 220, 246);
        cs.ForeColor = Color.FromArgb(9, 116, 168);
        cs.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cs = C1VtradeDetails.Styles.Add(StringTable.Get(587955005));
        cs.BackColor = Color.FromArgb(167, 220, 246);
        cs.ForeColor = Color.FromArgb(9, 116, 168);
        cs.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cs = C1VtradeDetails.Styles.Add(StringTable.Get(587951694));
        cs.ForeColor = Color.Black;
        cs.BackColor = Color.LightGray;
        cs.Font = new Font(fontName, fontSize, FontStyle.Bold);

        cs = C1VtradeDetails.Styles.Add(StringTable.Get(587951737));
        cs.ForeColor = Color.Black;
        cs.BackColor = Color.LightGray;
        cs.Font = new Font(fontName, fontSize, FontStyle.Bold);
    }
    #endregion

    #region VTRADE DATA
    public void RunOnUiThread(string s)
    {
        Invoke((MethodInvoker)(() => getDataToGrid(s)));
    }

    private void getDataToGrid(string s)
    {
        C1VtradeDetails.Rows.Count = 1;
        var data = s.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
        double qty = 0, ExchageQty = 0, lotSize = 0, avgp = 0, exctotval = 0, avgtotval = 0, Torder = 0;
        foreach (var op in data)
        {
            var token = op.Split(',');
            var symbol = token[0].ToString();
            var exchtoken = token[1].ToString();
            if ((txtPrdouctName.Text == symbol) || (txtPrdouctName.Text == string.Empty))
            {
                if (txtExchageToken.Text == exchtoken && lbldd.Text == StringTable.Get(587945982) || (txtExchageToken.Text == string.Empty) || (exchtoken.StartsWith(txtExchageToken.Text) && lbldd.Text == StringTable.Get(587945958)) || (txtExchageToken.Text == string.Empty) || (exchtoken.EndsWith(txtExchageToken.Text) && lbldd.Text == StringTable.Get(587952287)) || (txtExchageToken.Text == string.Empty))
                {
                    var Vtradeqty = 0.00;
                    double.TryParse(token[2], out Vtradeqty);

                    var ExchangeQty = 0.00;
                    double.TryParse(token[3], out ExchangeQty);

                    var Vtradeamt = 0.00;
                    double.TryParse(token[4], out Vtradeamt);

                    var ExchangeAmt = 0.00;
                    double.TryParse(token[5], out ExchangeAmt);

                    var Tradeprice = Vtradeqty == 0 ? 0 : (Vtradeamt / Vtradeqty);
                    var ExchangePrice = ExchangeQty == 0 ? 0 : (ExchangeAmt / ExchangeQty);
                    var lot = Math.Min(Vtradeqty, ExchangeQty);
                    var diff = (ExchangePrice - Tradeprice) * lot;

                    var row = C1VtradeDetails.Rows.Add();
                    row[StringTable.Get(587949924)] = symbol;
                    row[StringTable.Get(587953808)] = exchtoken;
                    row[StringTable.Get(587951974)] = Vtradeqty;
                    row[StringTable.Get(587945966)] = Tradeprice;
                    row[StringTable.Get(587945875)] = Vtradeamt;
                    row[StringTable.Get(587951937)] = ExchangeQty;
                    row[StringTable.Get(587945856)] = ExchangePrice;
                    row[StringTable.Get(587945910)] = ExchangeAmt;
                    row[StringTable.Get(587945892)] = Vtradeqty - ExchangeQty;
                    row[StringTable.Get(587945897)] = Vtradeamt - ExchangeAmt;
                    row[StringTable.Get(587945566)] = ExchangeQty + Vtradeqty;
                    row[StringTable.Get(587945537)] = ExchangeAmt + Vtradeamt;
                    row[StringTable.Get(587945588)] = diff;
                    qty += Vtradeqty;
                    ExchageQty += ExchangeQty;
                    lotSize += Vtradeamt;
                    avgp += ExchangeAmt;
                    exctotval += Tradeprice;
                    avgtotval += ExchangePrice;
                    Torder += diff;
                }
            }
        }
        var exctotal = C1VtradeDetails.Rows.Add();
        exctotal[StringTable.Get(587949924)] = StringTable.Get(587952263);
        exctotal[StringTable.Get(587953808)] = StringTable.Get(587945598);
        exctotal[StringTable.Get(587951974)] = qty;
        exctotal[StringTable.Get(587945875)] = lotSize;
        exctotal[StringTable.Get(587951937)] = ExchageQty;
        exctotal[StringTable.Get(587945910)] = avgp;
        exctotal[StringTable.Get(587945892)] = qty - ExchageQty;
        exctotal[StringTable.Get(587945897)] = lotSize - avgp;
        exctotal[StringTable.Get(587945566)] = ExchageQty + qty;
        exctotal[StringTable.Get(587945537)] = avgp + lotSize;
        exctotal[StringTable.Get(587945588)] = Torder;
    }
    #endregion

    #region Calculation
    private void RemoveTotalRows()
    {
        for (int i = 1; i < C1VtradeDetails.Rows.Count; i++)
        {
            if (C1VtradeDetails[i, 0].ToString().Contains(StringTable.Get(587952263)) || C1VtradeDetails[i, 0].ToString().Contains(StringTable.Get(587951837)))
            {
                C1VtradeDetails.Rows.Remove(i);
                i--;
            }
        }
    }

    private void calumation()
    {
        int index = C1VtradeDetails.Cols[StringTable.Get(587950438)].Index;
        C1VtradeDetails.Sort(SortFlags.Ascending, index);
        C1VtradeDetails.Sort(SortFlags.Ascending, 0);
        if (C1VtradeDetails.Rows.Count < 2) return;

        C1VtradeDetails.Rows.Add();
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, 0] = StringTable.Get(587951837);
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, index] = StringTable.Get(587951837);

        string order = C1VtradeDetails[1, 0].ToString();
        var oqty = 0;
        var oavgp = 0;
        double vtradeqty = 0;
        double ExsgngAvgp = 0;
        double gqty = 0;
        double gavgp = 0;
        var grdtradeqty = 0;
        var grdexecqty = 0;
        for (var i = 1; i < C1VtradeDetails.Rows.Count; i++)
        {
            if (order != C1VtradeDetails[i, 0].ToString())
            {
                var told = order;
                order = C1VtradeDetails[i, 0].ToString();

                C1VtradeDetails.AllowMerging = AllowMergingEnum.Free;
                var r = C1VtradeDetails.Rows.Insert(i);
                cr = C1VtradeDetails.GetCellRange(i, 0, i, C1VtradeDetails.Cols.Count - 1);
                cr.Style = C1VtradeDetails.Styles[StringTable.Get(587951737)];
                r.AllowMerging = true;
                r[StringTable.Get(587953808)] = r[StringTable.Get(587953489)] = string.Format(StringTable.Get(587950558), told);

                r[2] = oqty;
                r[3] = Math.Round((vtradeqty == 0 ? 0 : vtradeqty / oqty), 2);

                r[4] = oavgp;
                r[5] = Math.Round((ExsgngAvgp == 0 ? 0 : ExsgngAvgp / oavgp), 2);

                var tradeAmt = Math.Round(vtradeqty, 2);
                var execAmt = Math.Round(ExsgngAvgp, 2);

                r[StringTable.Get(587952267)] = r[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), tradeAmt);
                r[StringTable.Get(587950438)] = r[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), execAmt);
                r[StringTable.Get(587950367)] = r[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (execAmt - tradeAmt));
                r[StringTable.Get(587950649)] = r[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (oqty - oavgp));

                oqty = 0;
                oavgp = 0;
                vtradeqty = 0;
                ExsgngAvgp = 0;
            }
            else
            {
                var toqty = 0;
                var toavgp = 0;
                toqty = Convert.ToInt32(C1VtradeDetails[i, 2]);
                toavgp = Convert.ToInt32(C1VtradeDetails[i, 4]);
                oqty += toqty;
                oavgp += toavgp;
                grdtradeqty += toqty;
                grdexecqty += toavgp;
                vtradeqty += Convert.ToDouble(C1VtradeDetails[i, 3]) * toqty;
                ExsgngAvgp += Convert.ToDouble(C1VtradeDetails[i, 5]) * toavgp;
                gqty += Convert.ToDouble(C1VtradeDetails[i, 3]) * toqty;
                gavgp += Convert.ToDouble(C1VtradeDetails[i, 5]) * toavgp;
            }
        }
        Row rlst = C1VtradeDetails.Rows[C1VtradeDetails.Rows.Count - 1];
        rlst.AllowMerging = true;
        rlst[StringTable.Get(587953808)] = StringTable.Get(587945695);
        rlst[StringTable.Get(587953489)] = StringTable.Get(587945695);
        rlst[StringTable.Get(587951979)] = Math.Round((grdtradeqty == 0 ? 0 : gqty / grdtradeqty), 2);
        rlst[StringTable.Get(587951991)] = Math.Round((grdexecqty == 0 ? 0 : gavgp / grdexecqty), 2);
        rlst[StringTable.Get(587951974)] = grdtradeqty;
        rlst[StringTable.Get(587951937)] = grdexecqty;

        rlst[StringTable.Get(587952267)] = rlst[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), gqty);
        rlst[StringTable.Get(587950438)] = rlst[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), gavgp);
        rlst[StringTable.Get(587950367)] = rlst[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (gavgp - gqty));
        rlst[StringTable.Get(587950649)] = rlst[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (grdtradeqty - grdexecqty));

        cr = C1VtradeDetails.GetCellRange(C1VtradeDetails.Rows.Count - 1, 0, C1VtradeDetails.Rows.Count - 1, C1VtradeDetails.Cols.Count - 1);
        cr.Style = C1VtradeDetails.Styles[StringTable.Get(587951737)];
    }
    private void new4Calumation()
    {
        int temp = 0;
        int index = C1VtradeDetails.Cols[StringTable.Get(587950438)].Index;
        C1VtradeDetails.AllowMerging = AllowMergingEnum.Free;
        C1VtradeDetails.Sort(SortFlags.Ascending, temp);
        C1VtradeDetails.Sort(SortFlags.Ascending, index);
        if (C1VtradeDetails.Rows.Count < 2) return;

        Row rdwn1 = C1VtradeDetails.Rows.Add();
        rdwn1.AllowMerging = true;
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, temp] = StringTable.Get(587945673);
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, index] = StringTable.Get(587951837);
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, StringTable.Get(587945700)] = StringTable.Get(587951837);

        string order = C1VtradeDetails[1, temp].ToString();
        string exchTok = C1VtradeDetails[1, index].ToString();

        int oqty = 0;
        int oavgp = 0;
        var ogqty = 0.00;
        var ogavgp = 0.00;
        int grdtradeqty = 0;
        int grdexecqty = 0;
        var gqty = 0.00;
        var gavgp = 0.00;
        for (int i = 1; i < C1VtradeDetails.Rows.Count; i++)
        {
            if ((order != C1VtradeDetails[i, temp].ToString()) || (exchTok != C1VtradeDetails[i, index].ToString()))
            {
                var told = order;
                order = C1VtradeDetails[i, temp].ToString();

                Row r1 = C1VtradeDetails.Rows.Insert(i);
                r1.AllowMerging = true;

                cr = C1VtradeDetails.GetCellRange(i, temp, i, C1VtradeDetails.Cols.Count - 1);
                cr.Style = C1VtradeDetails.Styles[StringTable.Get(587951737)];

                r1[0] = r1[1] = string.Format(StringTable.Get(587950558), told);

                r1[2] = oqty;
                r1[3] = Math.Round((ogqty == 0 ? 0 : ogqty / oqty), 2);

                r1[4] = oavgp;
                r1[5] = Math.Round((ogavgp == 0 ? 0 : ogavgp / oavgp), 2);

                var tradeAmt = Math.Round(ogqty, 2);
                var execAmt = Math.Round(ogavgp, 2);

                r1[StringTable.Get(587952267)] = r1[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), tradeAmt);
                r1[StringTable.Get(587950438)] = r1[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), execAmt);
                r1[StringTable.Get(587950367)] = r1[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (execAmt - tradeAmt));
                r1[StringTable.Get(587950649)] = r1[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (oqty - oavgp));

                r1[StringTable.Get(587945700)] = exchTok;

                i++;
                exchTok = C1VtradeDetails[i, index].ToString();

                var toqty = 0;
                var toavgp = 0;
                toqty = Convert.ToInt32(C1VtradeDetails[i, 2]);
                toavgp = Convert.ToInt32(C1VtradeDetails[i, 4]);
                oqty = toqty;
                oavgp = toavgp;
                ogqty = Convert.ToDouble(C1VtradeDetails[i, 3]) * toqty;
                ogavgp = Convert.ToDouble(C1VtradeDetails[i, 5]) * toavgp;
            }
            else
            {
                var toqty = 0;
                var toavgp = 0;
                toqty = Convert.ToInt32(C1VtradeDetails[i, 2]);
                toavgp = Convert.ToInt32(C1VtradeDetails[i, 4]);
                oqty += toqty;
                oavgp += toavgp;
                ogqty += Convert.ToDouble(C1VtradeDetails[i, 3]) * toqty;
                ogavgp += Convert.ToDouble(C1VtradeDetails[i, 5]) * toavgp;
            }
            grdtradeqty += Convert.ToInt32(C1VtradeDetails[i, 2]);
            grdexecqty += Convert.ToInt32(C1VtradeDetails[i, 4]);
            gqty += Convert.ToDouble(C1VtradeDetails[i, 3]) * Convert.ToDouble(C1VtradeDetails[i, 2]);
            gavgp += Convert.ToDouble(C1VtradeDetails[i, 5]) * Convert.ToDouble(C1VtradeDetails[i, 4]);
        }

        int order_last_row = 0;
        for (int i = 1; i < C1VtradeDetails.Rows.Count; i++)
        {
            if (C1VtradeDetails[i, 0].ToString().Contains(StringTable.Get(587951656)))
            {
                exchTok = C1VtradeDetails[i, StringTable.Get(587945700)].ToString();
                order_last_row = i;
                break;
            }
        }

        for (int i = 1; i < C1VtradeDetails.Rows.Count; i++)
        {
            if (C1VtradeDetails[i, 0].ToString().Contains(StringTable.Get(587945673)))
            {
                if (exchTok != C1VtradeDetails[i, StringTable.Get(587945700)].ToString())
                {
                    var texchtok = exchTok;

                    order = C1VtradeDetails[i, temp].ToString();
                    Row r1 = C1VtradeDetails.Rows.Insert(order_last_row + 1);
                    r1.AllowMerging = true;
                    cr = C1VtradeDetails.GetCellRange(order_last_row + 1, 0, order_last_row + 1, C1VtradeDetails.Cols.Count - 1);
                    cr.Style = C1VtradeDetails.Styles[StringTable.Get(587951737)];
                    r1[0] = r1[1] = string.Format(StringTable.Get(587951764), texchtok);

                    r1[2] = oqty;
                    r1[3] = Math.Round((ogqty == 0 ? 0 : ogqty / oqty), 2);

                    r1[4] = oavgp;
                    r1[5] = Math.Round((ogavgp == 0 ? 0 : ogavgp / oavgp), 2);

                    var tradeAmt = Math.Round(ogqty, 2);
                    var execAmt = Math.Round(ogavgp, 2);

                    r1[StringTable.Get(587952267)] = r1[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), tradeAmt);
                    r1[StringTable.Get(587950438)] = r1[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), execAmt);
                    r1[StringTable.Get(587950367)] = r1[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (execAmt - tradeAmt));
                    r1[StringTable.Get(587950649)] = r1[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (oqty - oavgp));

                    r1[StringTable.Get(587945700)] = exchTok;

                    oqty = 0;
                    oavgp = 0;
                    ogqty = 0.00;
                    ogavgp = 0.00;
                    i++;
                    exchTok = C1VtradeDetails[i, StringTable.Get(587945700)].ToString();
                    order_last_row = i;
                }
                else
                {
                    order_last_row = i;
                }
                var toqty = 0;
                var toavgp = 0;
                toqty = Convert.ToInt32(C1VtradeDetails[i, 2]);
                toavgp = Convert.ToInt32(C1VtradeDetails[i, 4]);
                oqty += toqty;
                oavgp += toavgp;
                ogqty += Convert.ToDouble(C1VtradeDetails[i, 3]) * toqty;
                ogavgp += Convert.ToDouble(C1VtradeDetails[i, 5]) * toavgp;
            }
        }
        //Footer
        rdwn1[0] = rdwn1[1] = StringTable.Get(587945695);
        rdwn1[2] = grdtradeqty;
        rdwn1[3] = Math.Round((grdtradeqty == 0 ? 0 : gqty / grdtradeqty), 2);
        rdwn1[4] = grdexecqty;
        rdwn1[5] = Math.Round((grdexecqty == 0 ? 0 : gavgp / grdexecqty), 2);
        rdwn1[StringTable.Get(587952267)] = rdwn1[StringTable.Get(587954159)] = string.Format(StringTable.Get(587945569), gqty);
        rdwn1[StringTable.Get(587950438)] = rdwn1[StringTable.Get(587949900)] = string.Format(StringTable.Get(587945503), gavgp);
        rdwn1[StringTable.Get(587950367)] = rdwn1[StringTable.Get(587954091)] = string.Format(StringTable.Get(587945526), (gavgp - gqty));
        rdwn1[StringTable.Get(587950649)] = rdwn1[StringTable.Get(587952086)] = string.Format(StringTable.Get(587945516), (grdtradeqty - grdexecqty));
        rdwn1[StringTable.Get(587945700)] = exchTok;

        cr = C1VtradeDetails.GetCellRange(C1VtradeDetails.Rows.Count - 1, 0, C1VtradeDetails.Rows.Count - 1, C1VtradeDetails.Cols.Count - 1);
        cr.Style = C1VtradeDetails.Styles[StringTable.Get(587951737)];
    }
    private void new43Calumation()
    {
        var temp = 0;
        var index = 11;
        C1VtradeDetails.Sort(SortFlags.Ascending, temp);
        C1VtradeDetails.Sort(SortFlags.Ascending, index);

        if (C1VtradeDetails.Rows.Count < 2) return;

        C1VtradeDetails.Rows.Add();
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, temp] = StringTable.Get(587945673);
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, index] = StringTable.Get(587951837);

        var order = C1VtradeDetails[1, temp].ToString();
        var i_row = C1VtradeDetails[1, index].ToString();
        int oqty = 0;
        int oavgp = 0;
        double ogqty = 0;
        double ogavgp = 0;
        int grdtradeqty = 0;
        int grdexecqty = 0;
        double gqty = 0;
        double gavgp = 0;
        for (var i = 1; i < C1VtradeDetails.Rows.Count; i++)
        {
            if ((order != C1VtradeDetails[i, temp].ToString()) || (i_row != C1VtradeDetails[i, index].ToString()))
            {
                var told = order; order = C1VtradeDetails[i, temp].ToString();
                C1VtradeDetails.Rows.Insert(i);
                cr = C1VtradeDetails.GetCellRange(i, temp, i, C1VtradeDetails.Cols.Count - 1);
                cr.Style = C1VtradeDetails.Styles[StringTable.Get(587951737)];

                C1VtradeDetails[i, 0] = string.Format(StringTable.Get(587950558), told);
                C1VtradeDetails[i, 1] = Math.Round(ogqty, 2);

                C1VtradeDetails[i, 2] = oqty;
                C1VtradeDetails[i, 4] = oavgp;

                C1VtradeDetails[i, 3] = Math.Round((ogqty == 0 ? 0 : ogqty / oqty), 2);
                C1VtradeDetails[i, 5] = Math.Round((ogavgp == 0 ? 0 : ogavgp / oavgp), 2);

                C1VtradeDetails[i, 6] = Math.Round(ogavgp, 2);
                C1VtradeDetails[i, index] = i_row;

                i++;
                i_row = C1VtradeDetails[i, index].ToString();

                var toqty = 0;
                var toavgp = 0;
                toqty = Convert.ToInt32(C1VtradeDetails[i, 2]);
                toavgp = Convert.ToInt32(C1VtradeDetails[i, 4]);
                oqty = toqty;
                oavgp = toavgp;
                ogqty = Convert.ToDouble(C1VtradeDetails[i, 3]) * toqty;
                ogavgp = Convert.ToDouble(C1VtradeDetails[i, 5]) * toavgp;
            }
            else
            {
                var toqty = 0;
                var toavgp = 0;
                toqty = Convert.ToInt32(C1VtradeDetails[i, 2]);
                toavgp = Convert.ToInt32(C1VtradeDetails[i, 4]);
                oqty += toqty;
                oavgp += toavgp;
                ogqty += Convert.ToDouble(C1VtradeDetails[i, 3]) * toqty;
                ogavgp += Convert.ToDouble(C1VtradeDetails[i, 5]) * toavgp;
            }
            grdtradeqty += Convert.ToInt32(C1VtradeDetails[i, 2]);
            grdexecqty += Convert.ToInt32(C1VtradeDetails[i, 4]);
            gqty += Convert.ToDouble(C1VtradeDetails[i, 3]) * Convert.ToDouble(C1VtradeDetails[i, 2]);
            gavgp += Convert.ToDouble(C1VtradeDetails[i, 5]) * Convert.ToDouble(C1VtradeDetails[i, 4]);
        }
        //Total 
        int order_last_row = 0;
        for (var i = 1; i < C1VtradeDetails.Rows.Count; i++)
        {
            if (C1VtradeDetails[i, 0].ToString().Contains(StringTable.Get(587951656)))
            {
                i_row = C1VtradeDetails[i, index].ToString();
                order_last_row = i;
                break;
            }
        }

        for (var i = 1; i < C1VtradeDetails.Rows.Count; i++)
        {
            if (C1VtradeDetails[i, 0].ToString().Contains(StringTable.Get(587945673)))
            {
                if (i_row != C1VtradeDetails[i, index].ToString())
                {
                    var ti_rows = i_row; order = C1VtradeDetails[i, temp].ToString();
                    C1VtradeDetails.Rows.Insert(order_last_row + 1);
                    cr = C1VtradeDetails.GetCellRange(order_last_row + 1, 0, order_last_row + 1, C1VtradeDetails.Cols.Count - 1);
                    cr.Style = C1VtradeDetails.Styles[StringTable.Get(587951694)];

                    C1VtradeDetails[order_last_row + 1, 0] = string.Format(StringTable.Get(587951764), ti_rows);
                    C1VtradeDetails[order_last_row + 1, 1] = Math.Round(ogqty, 2);

                    C1VtradeDetails[order_last_row + 1, 2] = oqty;
                    C1VtradeDetails[order_last_row + 1, 3] = (oqty == 0 ? 0.0 : Math.Round(ogqty / oqty, 2));

                    C1VtradeDetails[order_last_row + 1, 4] = oavgp;
                    C1VtradeDetails[order_last_row + 1, 5] = (oavgp == 0 ? 0.0 : Math.Round(ogavgp / oavgp, 2));

                    C1VtradeDetails[order_last_row + 1, 6] = Math.Round(ogavgp, 2);
                    C1VtradeDetails[order_last_row + 1, StringTable.Get(587950438)] = ti_rows;

                    oqty = 0;
                    oavgp = 0;
                    ogqty = 0;
                    ogavgp = 0;
                    i++;
                    i_row = C1VtradeDetails[i, index].ToString();
                    order_last_row = i;
                }
                else
                {
                    order_last_row = i;
                }

                var toqty = 0;
                var toavgp = 0;
                toqty = Convert.ToInt32(C1VtradeDetails[i, 2]);
                toavgp = Convert.ToInt32(C1VtradeDetails[i, 4]);
                oqty += toqty;
                oavgp += toavgp;
                ogqty += Convert.ToDouble(C1VtradeDetails[i, 3]) * toqty;
                ogavgp += Convert.ToDouble(C1VtradeDetails[i, 5]) * toavgp;
            }
        }
        //Footer        
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, StringTable.Get(587953808)] = StringTable.Get(587945695);
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, 1] = NumberFormatter.FormatNumber(grdtradeqty == 0 ? StringTable.Get(587954968) : ("" + (gqty / grdtradeqty)));
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, 2] = NumberFormatter.FormatNumber("" + grdtradeqty);
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, 4] = NumberFormatter.FormatNumber("" + grdexecqty);
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, 3] = NumberFormatter.FormatAmount("" + gqty);
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, 5] = NumberFormatter.FormatAmount("" + gavgp);
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, 6] = NumberFormatter.FormatNumber(grdexecqty == 0 ? StringTable.Get(587954968) : ("" + (gavgp / grdexecqty)));
        C1VtradeDetails[C1VtradeDetails.Rows.Count - 1, StringTable.Get(587950438)] = StringTable.Get(587945706);

        cr = C1VtradeDetails.GetCellRange(C1VtradeDetails.Rows.Count - 1, 0, C1VtradeDetails.Rows.Count - 1, C1VtradeDetails.Cols.Count - 1);
        cr.Style = C1VtradeDetails.Styles[StringTable.Get(587951737)];
    }
    #endregion

    #region GrpChange
    private void C1VtradeDetails_SortColEvent(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
    {
        lock (syncLock)
        {
            try
            {
                RemoveTotalRows();

                if (e.Col == 0)
                    calumation();

                if (e.Col == C1VtradeDetails.Cols[StringTable.Get(587950438)].Index)
                    new4Calumation();

                if (e.Col == C1VtradeDetails.Cols[StringTable.Get(587954091)].Index)
                    new43Calumation();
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
        if (e.KeyChar == 13)
        {
            BalanceUtznLoad(sender, null);
        }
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
    private void txt_GotFocus(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }
    #endregion

    #region RefreshClick
    private void RefreshClick(object sender, EventArgs e)
    {
        if (!Visible) return;
        txtExchageToken.Text = string.Empty;

        if (txtPrdouctName.ReadOnly)
        {
            txtExchageToken.Focus();
            return;
        }
        txtPrdouctName.Text = string.Empty;
        txtPrdouctName.Focus();
    }
    #endregion

    #region Pritn Click
    private void PrintClick(object sender, EventArgs e)
    {
        Rcount = 0;
        printPreviewVtradeDialog.ShowDialog();
    }
    #endregion

    #region Print Page                      
    private void OrderBookPrintPage(object sender, PrintPageEventArgs e)
    {
        var left = 50;
        var line_offset = e.MarginBounds.Top;
        Brush brush = new SolidBrush(Color.Black);
        var font = new Font(Font.FontFamily, 10, FontStyle.Bold);
        SizeF textsize;
        textsize = new SizeF();
        textsize = e.Graphics.MeasureString(SharedState.Phone, font);
        int center = (e.MarginBounds.Width - (int)textsize.Width) / 2;

        e.Graphics.DrawString(SharedState.Phone, font, brush, center + 100, line_offset);
        line_offset = line_offset + 15;
        e.Graphics.DrawString(StringTable.Get(587945628), font, brush, left, line_offset);
        line_offset = line_offset + 15;

        e.Graphics.DrawString(StringTable.Get(587945661) + DateTime.Now, font, brush, left, line_offset);
        line_offset = line_offset + 15;

        e.Graphics.DrawString(StringTable.Get(587945640), font, brush, left, line_offset);
        line_offset = line_offset + 15;

        e.Graphics.DrawString(StringTable.Get(587953808), font, brush, left, line_offset);
        e.Graphics.DrawString(StringTable.Get(587953489), font, brush, left + 90, line_offset);
        e.Graphics.DrawString(StringTable.Get(587952086), font, brush, left + 150, line_offset);
        e.Graphics.DrawString(StringTable.Get(587950162), font, brush, left + 220, line_offset);
        e.Graphics.DrawString(StringTable.Get(587945330), font, brush, left + 300, line_offset);

        e.Graphics.DrawString(StringTable.Get(587954159), font, brush, left + 410, line_offset);
        e.Graphics.DrawString(StringTable.Get(587953802), font, brush, left + 470, line_offset);
        e.Graphics.DrawString(StringTable.Get(587949937), font, brush, left + 545, line_offset);
        e.Graphics.DrawString(StringTable.Get(587953723), font, brush, left + 610, line_offset);
        e.Graphics.DrawString(StringTable.Get(587954091), font, brush, left + 680, line_offset);
        line_offset = line_offset + 6;
        e.Graphics.DrawString(StringTable.Get(587945640), font, brush, left, line_offset);
        line_offset = line_offset + 15;
        while (Rcount < C1VtradeDetails.Rows.Count - 1)
        {
            var str_symbol = C1VtradeDetails[Rcount + 1, StringTable.Get(587952303)].ToString();
            if (!str_symbol.Contains(StringTable.Get(587952263)))
            {
                font = new Font(Font.FontFamily, 10);
                var toqty = C1VtradeDetails[Rcount + 1, StringTable.Get(587953489)].ToString();
                var toavgpt = C1VtradeDetails[Rcount + 1, StringTable.Get(587952267)].ToString();
                var Toexqty = C1VtradeDetails[Rcount + 1, StringTable.Get(587950367)].ToString();
                var Totradeavgp = C1VtradeDetails[Rcount + 1, StringTable.Get(587951974)].ToString();
                var OTOBseExg = C1VtradeDetails[Rcount + 1, StringTable.Get(587945312)].ToString();
                var Toesgavgp = C1VtradeDetails[Rcount + 1, StringTable.Get(587945323)].ToString();
                var Toexecavgp = NumberFormatter.FormatPrice(C1VtradeDetails[Rcount + 1, StringTable.Get(587951979)].ToString());
                var TOavgp = C1VtradeDetails[Rcount + 1, StringTable.Get(587950438)].ToString();
                var TOmin = C1VtradeDetails[Rcount + 1, StringTable.Get(587954091)].ToString();

                if (OTOBseExg == StringTable.Get(587954954) || OTOBseExg == StringTable.Get(587955141))
                {
                    Totradeavgp = C1VtradeDetails[Rcount + 1, StringTable.Get(587951937)].ToString();
                    Toexecavgp = NumberFormatter.FormatPrice(C1VtradeDetails[Rcount + 1, StringTable.Get(587951991)].ToString());
                }

                e.Graphics.DrawString(str_symbol, font, brush, left, line_offset);
                e.Graphics.DrawString(toqty, font, brush, left + 100, line_offset);
                e.Graphics.DrawString(Toesgavgp, font, brush, left + 150, line_offset);
                e.Graphics.DrawString(Toexqty, font, brush, left + 220, line_offset);
                e.Graphics.DrawString(toavgpt, font, brush, left + 290, line_offset);
                e.Graphics.DrawString(OTOBseExg, font, brush, left + 420, line_offset);
                textsize = e.Graphics.MeasureString(Totradeavgp, font);
                var tempF = (int)textsize.Width;
                e.Graphics.DrawString(Totradeavgp, font, brush, left + 530 - tempF, line_offset);
                textsize = e.Graphics.MeasureString(Toexecavgp, font);
                tempF = (int)textsize.Width;
                e.Graphics.DrawString(Toexecavgp, font, brush, left + 600 - tempF, line_offset);
                e.Graphics.DrawString(TOavgp, font, brush, left + 615, line_offset);
                e.Graphics.DrawString(TOmin, font, brush, left + 685, line_offset);

                line_offset = line_offset + 15;
                if (line_offset >= e.MarginBounds.Bottom)
                {
                    Rcount++;
                    e.HasMorePages = true;
                    return;
                }
            }
            else
            {
                line_offset = line_offset + 3;
                if (str_symbol.Contains(StringTable.Get(587952263)))
                {
                    font = new Font(Font.FontFamily, 10, FontStyle.Bold);
                    var Totalfirst = string.Format(StringTable.Get(587945246), C1VtradeDetails[Rcount + 1, 2], C1VtradeDetails[Rcount + 1, 3]);
                    var Totalsecond = string.Format(StringTable.Get(587945246), C1VtradeDetails[Rcount + 1, 4], C1VtradeDetails[Rcount + 1, 5]);
                    var AvgDiff = C1VtradeDetails[Rcount + 1, 6].ToString();
                    var OrderPend = C1VtradeDetails[Rcount + 1, 8].ToString();
                    var OrderTotal = C1VtradeDetails[Rcount + 1, 10].ToString();
                    var OrderDone = C1VtradeDetails[Rcount + 1, 12].ToString();

                    e.Graphics.DrawString(str_symbol, font, brush, left, line_offset);
                    SizeF arg = e.Graphics.MeasureString(Totalfirst, font);
                    var width = arg.Width;
                    e.Graphics.DrawString(Totalfirst, font, brush, left + 200, line_offset);

                    arg = e.Graphics.MeasureString(Totalsecond, font);
                    width = arg.Width;
                    e.Graphics.DrawString(Totalsecond, font, brush, left + 200 + 200, line_offset);

                    arg = e.Graphics.MeasureString(OrderDone, font);
                    width = arg.Width;
                    e.Graphics.DrawString(OrderDone, font, brush, left + 200 + 200 + 200, line_offset);

                    line_offset = line_offset + 20;

                    arg = e.Graphics.MeasureString(AvgDiff, font);
                    width = arg.Width;
                    e.Graphics.DrawString(AvgDiff, font, brush, left + 200, line_offset);

                    arg = e.Graphics.MeasureString(OrderPend, font);
                    width = arg.Width;
                    e.Graphics.DrawString(OrderPend, font, brush, left + 400, line_offset);

                    arg = e.Graphics.MeasureString(OrderTotal, font);
                    width = arg.Width;
                    e.Graphics.DrawString(OrderTotal, font, brush, left + 600, line_offset);

                    line_offset = line_offset + 5;
                    if (str_symbol.Contains(StringTable.Get(587945224)))
                    {
                        line_offset = line_offset + 10;
                    }
                    else
                    {
                        line_offset = line_offset + 3;
                    }
                    line_offset = line_offset + 15;
                    if (line_offset >= e.MarginBounds.Bottom)
                    {
                        Rcount++;
                        e.HasMorePages = true;
                        return;
                    }
                }
            }
            Rcount++;
        }
        Rcount = 0;
        e.HasMorePages = false;
    }
    #endregion

    #region Print
    private void OnPrintPage(object sender, PrintEventArgs e)
    {
        if (VtradeReport.PrintController.IsPreview) return;
        var printDialog1 = new PrintDialog();
        VtradeReport.DocumentName = StringTable.Get(587953224);
        printDialog1.Document = VtradeReport;
        printDialog1.AllowSelection = false;
        printDialog1.AllowSomePages = true;
        printDialog1.UseEXDialog = true;
        if (printDialog1.ShowDialog() == DialogResult.OK)
        {
            VtradeReport.PrinterSettings.PrinterName = printDialog1.PrinterSettings.PrinterName;
            VtradeReport.PrinterSettings.PrintRange = printDialog1.PrinterSettings.PrintRange;
        }
        else
        {
            e.Cancel = true;
        }
    }
    #endregion

    #region Validating
    private void txtProduct_Validated(object sender, CancelEventArgs e)
    {
        string strValue;
        if (SharedState.TryParseCode(txtPrdouctName.Text, out strValue)) txtPrdouctName.Text = strValue;
    }
    #endregion

    #region Context Click&&MouseClick
    private void ContexClick(object sender, EventArgs e)
    {
        var lbl01 = (Label)sender;
        cms01.Show(this.panel1, lbl01.Location);
    }
    void MouseClick(object sender, EventArgs e)
    {
        contextMenuStrip1ToolStripMenuItem.Checked = false;
        enterForceOrderToolStripMenuItem1.Checked = false;
        removedToolStripMenuItem2.Checked = false;
        var menu01 = (ToolStripMenuItem)sender;
        menu01.Checked = true;
        lbldd.Text = menu01.Text.Substring(0, 1);
    }
    #endregion

    #region Painting
    private void PnlTitle_Paint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);
    }
    #endregion

    #region GrpCell
    private void C1VtradeDetails_EnterCell(object sender, RowColEventArgs e)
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
    private void rdoExec_CheckedChanged(object sender, EventArgs e)
    {
        C1VtradeDetails.Cols[StringTable.Get(587951974)].Visible = true;
        C1VtradeDetails.Cols[StringTable.Get(587945875)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587951937)].Visible = true;
        C1VtradeDetails.Cols[StringTable.Get(587945910)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587945892)].Visible = true;
        C1VtradeDetails.Cols[StringTable.Get(587945897)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587945566)].Visible = true;
        C1VtradeDetails.Cols[StringTable.Get(587945537)].Visible = false;
    }

    private void rdoTrade_CheckedChanged(object sender, EventArgs e)
    {
        C1VtradeDetails.Cols[StringTable.Get(587951974)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587945875)].Visible = true;
        C1VtradeDetails.Cols[StringTable.Get(587951937)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587945910)].Visible = true;
        C1VtradeDetails.Cols[StringTable.Get(587945892)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587945897)].Visible = true;
        C1VtradeDetails.Cols[StringTable.Get(587945566)].Visible = false;
        C1VtradeDetails.Cols[StringTable.Get(587945537)].Visible = true;
    }
    #endregion

    #region Designer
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
        components = new Container();
        var resources = new ComponentResourceManager(typeof(TradeLogForm));
        panel1 = new Panel();
        rdoTrade = new RadioButton();
        rdoExec = new RadioButton();
        lbldd = new Label();
        btnPrint = new Button();
        lblStatus = new Label();
        lblProductName = new Label();
        lblExchangeToken = new Label();
        lblExchange = new Label();
        cmbExchange = new ComboBox();
        txtPrdouctName = new TextBox();
        txtExchageToken = new TextBox();
        btnShow = new Button();
        printPreviewVtradeDialog = new PrintPreviewDialog();
        VtradeReport = new PrintDocument();
        C1VtradeDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
        cms01 = new ContextMenuStrip(components);
        contextMenuStrip1ToolStripMenuItem = new ToolStripMenuItem();
        enterForceOrderToolStripMenuItem1 = new ToolStripMenuItem();
        removedToolStripMenuItem2 = new ToolStripMenuItem();
        panel1.SuspendLayout();
        ((ISupportInitialize)C1VtradeDetails).BeginInit();
        cms01.SuspendLayout();
        SuspendLayout();
        // 
        // panel1
        // 
        panel1.Controls.Add(rdoTrade);
        panel1.Controls.Add(rdoExec);
        panel1.Controls.Add(lbldd);
        panel1.Controls.Add(btnPrint);
        panel1.Controls.Add(lblStatus);
        panel1.Controls.Add(lblProductName);
        panel1.Controls.Add(lblExchangeToken);
        panel1.Controls.Add(lblExchange);
        panel1.Controls.Add(cmbExchange);
        panel1.Controls.Add(txtPrdouctName);
        panel1.Controls.Add(txtExchageToken);
        panel1.Controls.Add(btnShow);
        panel1.Dock = DockStyle.Top;
        panel1.Location = new Point(0, 0);
        panel1.Name = StringTable.Get(587951055);
        panel1.Size = new Size(895, 40);
        panel1.TabIndex = 0;
        panel1.Paint += PnlTitle_Paint;
        // 
        // rdoTrade
        // 
        rdoTrade.AutoSize = true;
        rdoTrade.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold);
        rdoTrade.Location = new Point(321, 12);
        rdoTrade.Name = StringTable.Get(587945275);
        rdoTrade.Size = new Size(57, 17);
        rdoTrade.TabIndex = 204;
        rdoTrade.TabStop = true;
        rdoTrade.Text = StringTable.Get(587946414);
        rdoTrade.UseVisualStyleBackColor = true;
        rdoTrade.CheckedChanged += rdoTrade_CheckedChanged;
        // 
        // rdoExec
        // 
        rdoExec.AutoSize = true;
        rdoExec.Checked = true;
        rdoExec.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold);
        rdoExec.Location = new Point(236, 12);
        rdoExec.Name = StringTable.Get(587945258);
        rdoExec.Size = new Size(66, 17);
        rdoExec.TabIndex = 23;
        rdoExec.TabStop = true;
        rdoExec.Text = StringTable.Get(587953802);
        rdoExec.UseVisualStyleBackColor = true;
        rdoExec.CheckedChanged += rdoExec_CheckedChanged;
        // 
        // lbldd
        // 
        lbldd.AutoSize = true;
        lbldd.BackColor = Color.Transparent;
        lbldd.BorderStyle = BorderStyle.FixedSingle;
        lbldd.FlatStyle = FlatStyle.Flat;
        lbldd.Location = new Point(183, 2);
        lbldd.Name = StringTable.Get(587945434);
        lbldd.Size = new Size(15, 15);
        lbldd.TabIndex = 23;
        lbldd.Text = StringTable.Get(587945982);
        lbldd.TextAlign = ContentAlignment.TopCenter;
        lbldd.Click += ContexClick;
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
        btnPrint.Click += PrintClick;
        // 
        // lblStatus
        // 
        lblStatus.AutoSize = true;
        lblStatus.BackColor = Color.Transparent;
        lblStatus.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblStatus.Location = new Point(815, 16);
        lblStatus.Name = StringTable.Get(587950598);
        lblStatus.Size = new Size(40, 13);
        lblStatus.TabIndex = 21;
        lblStatus.Text = StringTable.Get(587950645);
        lblStatus.Visible = false;
        // 
        // lblProductName
        // 
        lblProductName.AutoSize = true;
        lblProductName.BackColor = Color.Transparent;
        lblProductName.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblProductName.Location = new Point(59, 3);
        lblProductName.Name = StringTable.Get(587953797);
        lblProductName.Size = new Size(54, 13);
        lblProductName.TabIndex = 199;
        lblProductName.Text = StringTable.Get(587953723);
        // 
        // lblExchangeToken
        // 
        lblExchangeToken.AutoSize = true;
        lblExchangeToken.BackColor = Color.Transparent;
        lblExchangeToken.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblExchangeToken.Location = new Point(130, 3);
        lblExchangeToken.Name = StringTable.Get(587953855);
        lblExchangeToken.Size = new Size(47, 13);
        lblExchangeToken.TabIndex = 199;
        lblExchangeToken.Text = StringTable.Get(587953808);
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
        // txtPrdouctName
        // 
        txtPrdouctName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        txtPrdouctName.AutoCompleteSource = AutoCompleteSource.CustomSource;
        txtPrdouctName.CharacterCasing = CharacterCasing.Upper;
        txtPrdouctName.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        txtPrdouctName.Location = new Point(56, 17);
        txtPrdouctName.Name = StringTable.Get(587950847);
        txtPrdouctName.Size = new Size(61, 20);
        txtPrdouctName.TabIndex = 12;
        txtPrdouctName.KeyPress += CheckKeyPress;
        txtPrdouctName.Enter += txt_GotFocus;
        txtPrdouctName.Validating += txtProduct_Validated;
        // 
        // txtExchageToken
        // 
        txtExchageToken.AutoCompleteMode = AutoCompleteMode.Suggest;
        txtExchageToken.AutoCompleteSource = AutoCompleteSource.CustomSource;
        txtExchageToken.CharacterCasing = CharacterCasing.Upper;
        txtExchageToken.Font = new Font(StringTable.Get(587955765), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        txtExchageToken.Location = new Point(118, 17);
        txtExchageToken.Name = StringTable.Get(587953907);
        txtExchageToken.Size = new Size(91, 20);
        txtExchageToken.TabIndex = 13;
        txtExchageToken.KeyPress += CheckKeyPress;
        txtExchageToken.Enter += txt_GotFocus;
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
        btnShow.Click += BalanceUtznLoad;
        // 
        // printPreviewVtradeDialog
        // 
        printPreviewVtradeDialog.AutoScrollMargin = new Size(0, 0);
        printPreviewVtradeDialog.AutoScrollMinSize = new Size(0, 0);
        printPreviewVtradeDialog.ClientSize = new Size(400, 300);
        printPreviewVtradeDialog.Document = VtradeReport;
        printPreviewVtradeDialog.Enabled = true;
        printPreviewVtradeDialog.Icon = ((Icon)(resources.GetObject(StringTable.Get(587950929))));
        printPreviewVtradeDialog.Name = StringTable.Get(587950960);
        printPreviewVtradeDialog.Visible = false;
        // 
        // VtradeReport
        // 
        VtradeReport.PrintPage += OrderBookPrintPage;
        VtradeReport.BeginPrint += OnPrintPage;
        // 
        // C1VtradeDetails
        // 
        C1VtradeDetails.AllowDragging = AllowDraggingEnum.None;
        C1VtradeDetails.AllowEditing = false;
        C1VtradeDetails.AllowMerging = AllowMergingEnum.FixedOnly;
        C1VtradeDetails.AutoSearch = AutoSearchEnum.FromTop;
        C1VtradeDetails.AutoSearchDelay = 2D;
        C1VtradeDetails.BackColor = Color.FromArgb(215, 215, 215);
        C1VtradeDetails.ColumnInfo = resources.GetString(StringTable.Get(587950911));
        C1VtradeDetails.Dock = DockStyle.Fill;
        C1VtradeDetails.ExtendLastCol = true;
        C1VtradeDetails.FocusRect = FocusRectEnum.Heavy;
        C1VtradeDetails.Font = new Font(StringTable.Get(587955523), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        C1VtradeDetails.ForeColor = SystemColors.WindowText;
        C1VtradeDetails.HighLight = HighLightEnum.WithFocus;
        C1VtradeDetails.Location = new Point(0, 40);
        C1VtradeDetails.Name = StringTable.Get(587951060);
        C1VtradeDetails.Rows.Count = 1;
        C1VtradeDetails.Rows.MinSize = 25;
        C1VtradeDetails.ScrollTips = true;
        C1VtradeDetails.ShowCursor = true;
        C1VtradeDetails.ShowSort = false;
        C1VtradeDetails.Size = new Size(895, 448);
        C1VtradeDetails.Styles = new CellStyleCollection(resources.GetString(StringTable.Get(587951070)));
        C1VtradeDetails.TabIndex = 22;
        C1VtradeDetails.AfterSort += C1VtradeDetails_SortColEvent;
        C1VtradeDetails.AfterResizeColumn += C1VtradeDetails_EnterCell;
        // 
        // cms01
        // 
        cms01.Items.AddRange(new ToolStripItem[] {
            contextMenuStrip1ToolStripMenuItem,
            enterForceOrderToolStripMenuItem1,
            removedToolStripMenuItem2});
        cms01.Name = StringTable.Get(587945461);
        cms01.Size = new Size(148, 70);
        cms01.Text = StringTable.Get(587945448);
        // 
        // contextMenuStrip1ToolStripMenuItem
        // 
        contextMenuStrip1ToolStripMenuItem.Checked = true;
        contextMenuStrip1ToolStripMenuItem.CheckState = CheckState.Checked;
        contextMenuStrip1ToolStripMenuItem.Name = StringTable.Get(587945349);
        contextMenuStrip1ToolStripMenuItem.Size = new Size(147, 22);
        contextMenuStrip1ToolStripMenuItem.Text = StringTable.Get(587945396);
        contextMenuStrip1ToolStripMenuItem.Click += MouseClick;
        // 
        // enterForceOrderToolStripMenuItem1
        // 
        enterForceOrderToolStripMenuItem1.Name = StringTable.Get(587945403);
        enterForceOrderToolStripMenuItem1.Size = new Size(147, 22);
        enterForceOrderToolStripMenuItem1.Text = StringTable.Get(587945386);
        enterForceOrderToolStripMenuItem1.Click += MouseClick;
        // 
        // removedToolStripMenuItem2
        // 
        removedToolStripMenuItem2.Name = StringTable.Get(587945031);
        removedToolStripMenuItem2.Size = new Size(147, 22);
        removedToolStripMenuItem2.Text = StringTable.Get(587945076);
        removedToolStripMenuItem2.Click += MouseClick;
        // 
        // TradeLogForm
        // 
        AcceptButton = btnShow;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(895, 488);
        Controls.Add(C1VtradeDetails);
        Controls.Add(panel1);
        Name = StringTable.Get(587945063);
        Text = StringTable.Get(587944988);
        Load += TradeLogLoad;
        VisibleChanged += RefreshClick;
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ((ISupportInitialize)C1VtradeDetails).EndInit();
        cms01.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion
}
