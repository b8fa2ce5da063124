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
    private static C1.Win.C1FlexGrid.CellRange cr;
    private static C1.Win.C1FlexGrid.CellStyle cs;

    bool b = false;
    private System.DateTime dd = DateTime.Now.AddHours(-1);

    public OutstandingTradesForm(MainForm mainform)
    {
        this.owner = mainform;
        InitializeComponent();
    }

    private void Button1_Click(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            System.TimeSpan td = DateTime.Now.Subtract(dd);

            if (td.TotalSeconds > 2)
            {
                dd = DateTime.Now;
                flexGrid1.Rows.MinSize = 25;

                ckhFind.Checked = false;
                btnSearch.Enabled = false;
                flexGrid1.Rows.Count = 1;

                StringBuilder sb = new StringBuilder();

                sb.AppendFormat(StringTable.Get(587981905), cmbStatus.Text, txtSymbol.Text, txtSide.Text, txtClordId.Text, txtFirm.Text, txtTrdMachID.Text, Outstanding1());
                sb.Replace("Exchange=null", "Exchange=");

                owner.SendRequest(sb.ToString());
                btnSearch.Enabled = true;
            }
        }
    }

    private string Outstanding1()
    {
        StringBuilder sb = new StringBuilder(StringTable.Get(587952370));

        if (chkTradePage.Checked)
            sb.Append(StringTable.Get(587952356));

        if (chkActive.Checked)
            sb.Append(StringTable.Get(587950428));

        if (chkTrdaeSD.Checked)
            sb.Append(StringTable.Get(587950402));

        if (chkbuy.Checked)
            sb.Append(StringTable.Get(587952361));

        if (chksell.Checked)
            sb.Append(StringTable.Get(587950455));

        return sb.Append(StringTable.Get(587952287)).ToString();
    }

    public void RemoveRowsByKey(string sec)
    {
        if (b)
        {
            lock (syncLock)
            {
                try
                {
                    for (int i = 1; i < flexGrid1.Rows.Count; i++)
                    {
                        if (!flexGrid1[i, "Symbol"].ToString().Contains("Total"))
                            if (flexGrid1[i, StringTable.Get(587952267)].ToString() == sec)
                            {
                                flexGrid1.Rows.Remove(i);
                                i--;
                            }
                    }
                    lblTotal.Text = String.Concat(flexGrid1.Rows.Count - 1);
                }
                catch { }
            }
        }
    }

    public void AddTradeRow(string recv)
    {
        try
        {
            if (b)
            {
                lock (syncLock)
                {
                    string[] arr = recv.Split('|');

                    if (txtSide.Text.Trim() != String.Empty)
                    {
                        if (txtSide.Text.Trim() != arr[1])
                            return;
                    }

                    if (txtSymbol.Text.Trim() != String.Empty)
                    {
                        if (txtSymbol.Text.Trim() != arr[12])
                            return;
                    }

                    if (cmbStatus.Text.Trim() != "ALL")
                    {
                        if (cmbStatus.Text.Trim() != arr[17])
                            return;
                    }

                    string exch = owner.GetClientFirm(arr[1]);
                    if (txtClordId.Text.Trim() != string.Empty)
                    {
                        if (txtClordId.Text.Trim() != exch)
                            return;
                    }

                    string ClOrdID = arr[11];

                    for (int i = 1; i < flexGrid1.Rows.Count; i++)
                    {
                        if (!flexGrid1[i, "Symbol"].ToString().Contains("Total"))
                        {
                            string orId = flexGrid1[i, StringTable.Get(587952267)].ToString();
                            string recvClOrdId = flexGrid1[i, StringTable.Get(587952312)].ToString();

                            if (orId == ClOrdID)
                            {
                                return;
                            }
                            else if (recvClOrdId == arr[10])
                            {
                                flexGrid1.Rows.Remove(i);
                                i--;
                            }
                        }
                    }

                    Row r = flexGrid1.Rows.Add();
                    string qty = arr[15];
                    r["Symbol"] = arr[12];
                    r["Status"] = arr[17];
                    r["Price"] = arr[6];
                    double d, dd;
                    double.TryParse(arr[6], out d);
                    double.TryParse(arr[5], out dd);

                    if (qty == StringTable.Get(587954944) || qty == StringTable.Get(587955005))
                    {
                        r.Style = flexGrid1.Styles[StringTable.Get(587954944)];
                        r["OrderQty"] = 0;
                        r["OrderRt"] = 0.0;
                        r["TradeQty"] = arr[5];
                        r["TradeRt"] = d;
                    }
                    else
                    {
                        r.Style = flexGrid1.Styles[StringTable.Get(587954954)];
                        r["OrderQty"] = arr[5];
                        r["OrderRt"] = d;
                        r["TradeQty"] = 0;
                        r["TradeRt"] = 0.0;
                    }

                    r[0] = false;
                    r["Exchange"] = arr[1];
                    r["OrderType"] = qty;
                    r[StringTable.Get(587952267)] = ClOrdID;

                    DateTime date;
                    try
                    {
                        date = DateTime.ParseExact(arr[13], StringTable.Get(587951922), null);
                        date = date.AddHours(5);
                        r["Date"] = date.ToString(StringTable.Get(587952089));
                    }
                    catch { }

                    string branch;
                    if (ClOrdID.Length == 10)
                    {
                        branch = ClOrdID.Substring(1, 3);

                        if (branch == StringTable.Get(587950357))
                            branch = arr[1];

                        r["BranchId"] = branch;
                    }
                    else
                        r["BranchId"] = "-";

                    r[StringTable.Get(587954091)] = "-";
                    r[StringTable.Get(587952312)] = arr[10];
                    r[StringTable.Get(587950649)] = exch;

                    r[StringTable.Get(587952112)] = StringTable.Get(587953526);
                    r[StringTable.Get(587952100)] = StringTable.Get(587953206);

                    string seccss = StringTable.Get(587951804);

                    if (qty == StringTable.Get(587954944) || qty == StringTable.Get(587955159))
                        seccss = StringTable.Get(587955187);
                    else if (qty == StringTable.Get(587954954))
                        seccss = StringTable.Get(587955172);
                    else if (qty == StringTable.Get(587954976) || qty == StringTable.Get(587955005))
                        seccss = StringTable.Get(587955181);
                    else if (qty == StringTable.Get(587955141))
                        seccss = StringTable.Get(587955081);
                    else if (qty == StringTable.Get(587955145))
                        seccss = StringTable.Get(587955122);
                    else
                        seccss = StringTable.Get(587955131);

                    string finalcss = string.Format(StringTable.Get(587981922),
                        SharedState.ProductName, seccss, arr[17], dd, arr[12], d, arr[1], "P", ClOrdID, arr[10]);
                    r.UserData = string.Format(StringTable.Get(587954595), RijndaelCipher.Encrypt(finalcss, SharedState.ProductName));
                    lblTotal.Text = String.Concat(flexGrid1.Rows.Count - 1);
                }
            }
        }
        catch
        {
        }
    }

    public void LoadRows(string recv)
    {
        try
        {
            if (b)
            {
                string[] arr = recv.Split(new string[] { StringTable.Get(587952105) }, StringSplitOptions.None);
                flexGrid1.Rows.Count = 1;

                lock (syncLock)
                {
                    System.Threading.Thread.Sleep(10);
                    flexGrid1.Rows.Count = arr.Length;

                    try
                    {
                        for (int i = 0; i < arr.Length - 1; i++)
                        {
                            try
                            {
                                int count = i + 1;
                                string[] arr2 = arr[i].Split(new string[] { StringTable.Get(587952018) }, StringSplitOptions.None);
                                string Security = arr2[0].ToString();
                                string status = arr2[1].ToString();
                                double Px = Convert.ToDouble(arr2[2]);
                                int oty = Convert.ToInt32(arr2[3]);
                                string exch = arr2[4].ToString();
                                string clOrdID = arr2[5].ToString();
                                string OrderType = arr2[6].ToString();
                                string dt = arr2[7].ToString();
                                string branch = arr2[8].ToString();
                                string broker = arr2[9].ToString();
                                string exchres = arr2[10].ToString();
                                string firm = arr2[11].ToString();
                                string extra = arr2[12].ToString();
                                string flag = arr2[13].ToString();

                                try
                                {
                                    string[] objstrArr = new String[] { exch, Security, OrderType, status, exchres, clOrdID, oty.ToString(), broker, Px.ToString(StringTable.Get(587953399)) };
                                    MainForm.OwnOrderRows[exchres] = objstrArr;
                                }
                                catch { }

                                if (clOrdID.Length == 10)
                                {
                                    branch = clOrdID.Substring(1, 3);
                                    if (branch == StringTable.Get(587950357))
                                        branch = arr2[4];
                                }

                                flexGrid1[count, "Symbol"] = Security;
                                flexGrid1[count, "Status"] = status;
                                flexGrid1[count, "Price"] = Px;

                                if (OrderType == StringTable.Get(587954944) || OrderType == StringTable.Get(587955005) || OrderType == StringTable.Get(587955145))
                                {
                                    if (flag == StringTable.Get(587952026))
                                    {
                                        cr = flexGrid1.GetCellRange(count, 0, count, flexGrid1.Cols.Count - 1);
                                        cr.Style = flexGrid1.Styles[StringTable.Get(587952002)];
                                    }
                                    else
                                    {
                                        cr = flexGrid1.GetCellRange(count, 0, count, flexGrid1.Cols.Count - 1);
                                        cr.Style = flexGrid1.Styles[StringTable.Get(587954944)];
                                    }
                                    flexGrid1[count, "OrderQty"] = 0;
                                    flexGrid1[count, "OrderRt"] = 0.0;
                                    flexGrid1[count, "TradeQty"] = oty;
                                    flexGrid1[count, "TradeRt"] = Px;
                                }
                                else
                                {
                                    if (flag == StringTable.Get(587952026))
                                    {
                                        cr = flexGrid1.GetCellRange(count, 0, count, flexGrid1.Cols.Count - 1);
                                        cr.Style = flexGrid1.Styles[StringTable.Get(587952053)];
                                    }
                                    else
                                    {
                                        cr = flexGrid1.GetCellRange(count, 0, count, flexGrid1.Cols.Count - 1);
                                        cr.Style = flexGrid1.Styles[StringTable.Get(587954954)];
                                    }
                                    flexGrid1[count, "OrderQty"] = oty;
                                    flexGrid1[count, "OrderRt"] = Px;
                                    flexGrid1[count, "TradeQty"] = 0;
                                    flexGrid1[count, "TradeRt"] = 0.0;
                                }

                                flexGrid1[count, 0] = false;
                                flexGrid1[count, "Exchange"] = exch;
                                flexGrid1[count, "OrderType"] = OrderType;
                                flexGrid1[count, StringTable.Get(587952057)] = extra;
                                flexGrid1[count, StringTable.Get(587952267)] = clOrdID;
                                flexGrid1[count, "Date"] = dt;
                                flexGrid1[count, "BranchId"] = branch;
                                flexGrid1[count, StringTable.Get(587954091)] = broker;
                                flexGrid1[count, StringTable.Get(587952312)] = exchres;
                                flexGrid1[count, StringTable.Get(587950649)] = firm;
                                flexGrid1[count, StringTable.Get(587952100)] = flag;

                                string css = StringTable.Get(587951804);

                                if (OrderType == StringTable.Get(587954944) || OrderType == StringTable.Get(587955159))
                                    css = StringTable.Get(587955187);
                                else if (OrderType == StringTable.Get(587954954))
                                    css = StringTable.Get(587955172);
                                else if (OrderType == StringTable.Get(587954976) || OrderType == StringTable.Get(587955005))
                                    css = StringTable.Get(587955181);
                                else if (OrderType == StringTable.Get(587955141))
                                    css = StringTable.Get(587955081);
                                else if (OrderType == StringTable.Get(587955145))
                                    css = StringTable.Get(587955122);
                                else
                                    css = StringTable.Get(587955131);

                                string finalcss = string.Format(StringTable.Get(587981922),
                                    SharedState.ProductName, css, status, oty, Security, Px, exch, "P", clOrdID, exchres);
                                flexGrid1.Rows[count].UserData = string.Format(StringTable.Get(587954595), RijndaelCipher.Encrypt(finalcss, SharedState.ProductName));
                            }
                            catch { }
                        }
                        flexGrid1.Sort(SortFlags.Descending, flexGrid1.Cols["Date"].Index);
                    }
                    catch (Exception)
                    { }

                    btnSearch.Enabled = true;

                    lblTotal.Text = String.Format(StringTable.Get(587951698), (flexGrid1.Rows.Count - 1));
                    flexGrid1.Refresh();
                }
            }
        }
        catch { }
    }

    private void OnAfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
    {
        lock (syncLock)
        {
            RemoveTotal();
            string column = flexGrid1.Cols[e.Col].Caption;

            if (column == "Symbol")
                Fill_Symbol();

            if (column == "Exchange")
                Fill_Status();
        }
    }

    private void Outstanding_Grids_Load(object sender, System.EventArgs e)
    {
        LoadLayout();

        lock (syncLock)
        {
            SetDefaultControls(txtSide, btnSearch);
            btnsaveformat.BackColor = btnSearch.BackColor;
            btnsaveformat.ForeColor = btnSearch.ForeColor;
            btnClear.BackColor = btnSearch.BackColor;
            btnClear.ForeColor = btnSearch.ForeColor;
            btnprint.BackColor = btnSearch.BackColor;
            btnprint.ForeColor = btnSearch.ForeColor;
            btnpocheck.BackColor = btnSearch.BackColor;
            btnpocheck.ForeColor = btnSearch.ForeColor;
            lblTotal.Text = StringTable.Get(587951684);
            cmbStatus.SelectedIndex = 0;

            flexGrid1.Cols[0].Style.Display = DisplayEnum.TextOnly;

            CreateCellStyles(Vtrade.Properties.Settings.Default.OutstandingFontSize);

            flexGrid1.Cols["Price"].Width = 0;
            flexGrid1.Cols[0].AllowEditing = true;

            b = true;
        }

        Button1_Click(null, null);
        txtSide.Focus();
    }

    public void CreateCellStyles(float fonsize)
    {
        cs = flexGrid1.Styles.Add(StringTable.Get(587954954));
        string fn = cs.Font.FontFamily.Name;
        cs.BackColor = Color.FromArgb(227, 211, 162);
        cs.ForeColor = Color.FromArgb(126, 95, 1);
        cs.Font = new Font(fn, fonsize, FontStyle.Bold);

        cs = flexGrid1.Styles.Add(StringTable.Get(587952053));
        cs.BackColor = Color.FromArgb(240, 230, 200);
        cs.ForeColor = Color.Black;
        cs.Font = new Font(fn, fonsize, FontStyle.Bold);

        cs = flexGrid1.Styles.Add(StringTable.Get(587955141));
        cs.BackColor = Color.FromArgb(227, 211, 162);
        cs.ForeColor = Color.FromArgb(126, 95, 1);
        cs.Font = new Font(fn, fonsize, FontStyle.Bold);

        cs = flexGrid1.Styles.Add(StringTable.Get(587954944));
        cs.BackColor = Color.FromArgb(167, 220, 246);
        cs.ForeColor = Color.FromArgb(9, 116, 168);
        cs.Font = new Font(fn, fonsize, FontStyle.Bold);

        cs = flexGrid1.Styles.Add(StringTable.Get(587952002));
        cs.BackColor = Color.FromArgb(190, 230, 250);
        cs.ForeColor = Color.Black;
        cs.Font = new Font(fn, fonsize, FontStyle.Bold);

        cs = flexGrid1.Styles.Add(StringTable.Get(587955005));
        cs.BackColor = Color.FromArgb(167, 220, 246);
        cs.ForeColor = Color.FromArgb(9, 116, 168);
        cs.Font = new Font(fn, fonsize, FontStyle.Bold);

        cs = flexGrid1.Styles.Add(StringTable.Get(587951694));
        cs.ForeColor = Color.Black;
        cs.BackColor = Color.LightGray;
        cs.Font = new Font(fn, fonsize, FontStyle.Bold);

        cs = flexGrid1.Styles.Add(StringTable.Get(587951737));
        cs.ForeColor = Color.Black;
        cs.BackColor = Color.LightGray;
        fn = cs.Font.FontFamily.Name;
        cs.Font = new Font(fn, fonsize, FontStyle.Bold);
    }

    private void flexGrid1_MouseClick(object sender, MouseEventArgs e)
    {
        lock (syncLock)
        {
            HitTestInfo ht = flexGrid1.HitTest(e.X, e.Y);
            if (ht.Row != 0 && e.Button == MouseButtons.Right)
            {
                int r = ht.Row;
                if (r <= 0)
                    return;

                if (flexGrid1[r, "Symbol"].ToString().Contains("Total"))
                    return;

                string symname = flexGrid1[r, "Symbol"].ToString();
                string orderType = flexGrid1[r, "OrderType"].ToString();
                string Firm = flexGrid1[r, StringTable.Get(587954788)].ToString();
                string exchResponse = flexGrid1[r, StringTable.Get(587952312)].ToString();
                if (exchResponse == "P")
                    return;

                string exch = flexGrid1[r, "Exchange"].ToString();
                string broker = flexGrid1[r, StringTable.Get(587954091)].ToString();
                string price = flexGrid1[r, "Price"].ToString();
                string pk = "P";
                string exorderid = flexGrid1[r, StringTable.Get(587952267)].ToString();
                if (flexGrid1[r, "OrderType"].ToString() == StringTable.Get(587955141) || flexGrid1[r, "OrderType"].ToString() == StringTable.Get(587954954))
                {
                    pk = flexGrid1[r, "OrderQty"].ToString();
                }
                else if (flexGrid1[r, "OrderType"].ToString() == StringTable.Get(587954944) || flexGrid1[r, "OrderType"].ToString() == StringTable.Get(587955005))
                {
                    pk = flexGrid1[r, "TradeQty"].ToString();
                }

                owner.OrderTicket.ShowOrderToChange(StringTable.Get(587954295), symname, orderType, StringTable.Get(587935455), StringTable.Get(587953526), Firm, exchResponse, exorderid, price, pk, exch, broker);
                owner.ShowOrderTicket();
            }
        }
    }

    private void flexGrid1_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        lock (syncLock)
        {
            HitTestInfo ht = flexGrid1.HitTest(e.X, e.Y);

            if (ht.Row != 0 && SharedState.IsOnline && e.Button == MouseButtons.Left)
            {
                try
                {
                    int r = ht.Row;
                    if (r <= 0)
                        return;

                    if (flexGrid1[r, "Symbol"].ToString().Contains("Total"))
                        return;

                    string symname = flexGrid1[r, "Symbol"].ToString();
                    string orderType = flexGrid1[r, "OrderType"].ToString();

                    try
                    {
                        if ((flexGrid1[r, StringTable.Get(587950345)].ToString() ?? string.Empty) != StringTable.Get(587953526))
                            return;
                    }
                    catch { }

                    string Firm = flexGrid1[r, StringTable.Get(587954788)].ToString();
                    string exchResponse = flexGrid1[r, StringTable.Get(587952312)].ToString();
                    if (exchResponse == "P")
                        return;

                    string exorderid = flexGrid1[r, StringTable.Get(587952267)].ToString();
                    string flag = flexGrid1[r, StringTable.Get(587952100)].ToString();
                    string qty = "P";
                    string exch = flexGrid1[r, "Exchange"].ToString();
                    string broker = flexGrid1[r, StringTable.Get(587954091)].ToString();
                    string price = flexGrid1[r, "Price"].ToString();

                    if (flexGrid1[r, "OrderType"].ToString() == StringTable.Get(587955141) || flexGrid1[r, "OrderType"].ToString() == StringTable.Get(587954954))
                    {
                        qty = flexGrid1[r, "OrderQty"].ToString();
                    }
                    else if (flexGrid1[r, "OrderType"].ToString() == StringTable.Get(587954944) || flexGrid1[r, "OrderType"].ToString() == StringTable.Get(587955005))
                    {
                        qty = flexGrid1[r, "TradeQty"].ToString();
                    }

                    if (flag == StringTable.Get(587952026))
                        owner.OrderTicket.ShowOrderToChange(StringTable.Get(587954303), symname, orderType, StringTable.Get(587982037), StringTable.Get(587953526), Firm, exchResponse, exorderid, price, qty, exch, broker, flag);
                    else
                        owner.OrderTicket.ShowOrderToChange(StringTable.Get(587954303), symname, orderType, StringTable.Get(587935276), StringTable.Get(587953526), Firm, exchResponse, exorderid, price, qty, exch, broker, flag);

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

    private void RemoveTotal()
    {
        try
        {
            for (int i = 1; i < flexGrid1.Rows.Count; i++)
            {
                if (flexGrid1[i, "Symbol"].ToString().Contains(StringTable.Get(587951656)) || flexGrid1[i, "Symbol"].ToString().Contains(StringTable.Get(587951837)))
                {
                    flexGrid1.Rows.Remove(i);
                    i--;
                }
            }
        }
        catch { }
    }

    private void Fill_Symbol()
    {
        int index_symbol = flexGrid1.Cols["Symbol"].DataIndex;
        int index_exch = flexGrid1.Cols["Exchange"].DataIndex;
        flexGrid1.Sort(SortFlags.Ascending, index_exch);
        flexGrid1.Sort(SortFlags.Ascending, index_symbol);
        flexGrid1.Rows.Add();
        flexGrid1[flexGrid1.Rows.Count - 1, index_symbol] = StringTable.Get(587951837);
        flexGrid1[flexGrid1.Rows.Count - 1, index_exch] = StringTable.Get(587951837);
        flexGrid1[flexGrid1.Rows.Count - 1, "TradeQty"] = 0;
        flexGrid1[flexGrid1.Rows.Count - 1, "OrderQty"] = 0;
        flexGrid1[flexGrid1.Rows.Count - 1, "TradeRt"] = 0;
        flexGrid1[flexGrid1.Rows.Count - 1, "OrderRt"] = 0;

        string str1 = flexGrid1[1, "Symbol"].ToString();
        int i = 0;
        int j = 0;
        double OP = 0, TP = 0;
        for (int k = 1; k < flexGrid1.Rows.Count; k++)
        {
            if (str1 != flexGrid1[k, "Symbol"].ToString())
            {
                string oldvalue = str1;
                str1 = flexGrid1[k, "Symbol"].ToString();
                flexGrid1.Rows.Insert(k);
                flexGrid1[k, "Symbol"] = StringTable.Get(587951811) + oldvalue + StringTable.Get(587952287);
                flexGrid1[k, "TradeQty"] = i;
                flexGrid1[k, "OrderQty"] = j;
                flexGrid1[k, "TradeRt"] = Math.Round(OP == 0 ? 0 : OP / i, 2);
                flexGrid1[k, "OrderRt"] = Math.Round(TP == 0 ? 0 : TP / j, 2);
                i = 0; j = 0; OP = 0; TP = 0;
            }
            else
            {
                int i2 = 0;
                int i3 = 0;
                try
                {
                    if (flexGrid1[k, "OrderType"].ToString() == StringTable.Get(587955141) || flexGrid1[k, "OrderType"].ToString() == StringTable.Get(587954954))
                    {
                        Int32.TryParse(flexGrid1[k, "OrderQty"].ToString(), out i3);
                    }
                    else
                    {
                        Int32.TryParse(flexGrid1[k, "TradeQty"].ToString(), out i2);
                    }
                }
                catch { }
                i = i + i2;
                j = j + i3;
                double d1 = 0;
                double d3 = 0;
                try
                {
                    if (flexGrid1[k, "OrderType"].ToString() == StringTable.Get(587955141) || flexGrid1[k, "OrderType"].ToString() == StringTable.Get(587954954))
                    {
                        Double.TryParse(flexGrid1[k, "OrderRt"].ToString(), out d3);
                    }
                    else
                    {
                        Double.TryParse(flexGrid1[k, "TradeRt"].ToString(), out d1);
                    }
                }
                catch { }
                OP = OP + (d1 * i2);
                TP += d3 * i3;
            }
        }

        flexGrid1.Rows.Remove(flexGrid1.Rows.Count - 1);
    }

    private void Fill_Status()
    {
        int index_symbol = flexGrid1.Cols["Symbol"].DataIndex;
        int index_exch = flexGrid1.Cols["Exchange"].DataIndex;
        flexGrid1.Sort(SortFlags.Ascending, index_symbol);
        flexGrid1.Sort(SortFlags.Ascending, index_exch);
        flexGrid1.Rows.Add();
        flexGrid1[flexGrid1.Rows.Count - 1, index_symbol] = StringTable.Get(587951864);
        flexGrid1[flexGrid1.Rows.Count - 1, index_exch] = StringTable.Get(587951837);
        flexGrid1[flexGrid1.Rows.Count - 1, "TradeQty"] = 0;
        flexGrid1[flexGrid1.Rows.Count - 1, "OrderQty"] = 0;
        flexGrid1[flexGrid1.Rows.Count - 1, "TradeRt"] = 0;
        flexGrid1[flexGrid1.Rows.Count - 1, "OrderRt"] = 0;
        string str1 = flexGrid1[1, "Symbol"].ToString();
        string str2 = flexGrid1[1, "Exchange"].ToString();
        int i = 0;
        int j = 0;
        double OP = 0, TP = 0;
        for (int k = 1; k < flexGrid1.Rows.Count; k++)
        {
            if ((str1 != flexGrid1[k, "Symbol"].ToString()) || str2 != flexGrid1[k, "Exchange"].ToString())
            {
                string oldvalue1 = str1;
                str1 = flexGrid1[k, "Symbol"].ToString();
                flexGrid1.Rows.Insert(k);
                cr = flexGrid1.GetCellRange(k, 0, k, flexGrid1.Cols.Count - 1);
                cr.Style = flexGrid1.Styles[StringTable.Get(587951737)];
                flexGrid1[k, "Symbol"] = StringTable.Get(587951811) + oldvalue1 + StringTable.Get(587952287);
                flexGrid1[k, "TradeQty"] = i;
                flexGrid1[k, "OrderQty"] = j;
                flexGrid1[k, "TradeRt"] = Math.Round(OP == 0 ? 0 : OP / i, 2);
                flexGrid1[k, "OrderRt"] = Math.Round(TP == 0 ? 0 : TP / j, 2);
                flexGrid1[k, "Exchange"] = str2;
                k++;
                str2 = flexGrid1[k, "Exchange"].ToString();
                int i2 = 0;
                int i3 = 0;
                try
                {
                    Int32.TryParse(flexGrid1[k, "TradeQty"].ToString(), out i2);
                    Int32.TryParse(flexGrid1[k, "OrderQty"].ToString(), out i3);
                }
                catch { }
                i = i2;
                j = i3;
                double d1 = 0;
                double d3 = 0;
                try
                {
                    Double.TryParse(flexGrid1[k, "TradeRt"].ToString(), out d1);
                    Double.TryParse(flexGrid1[k, "OrderRt"].ToString(), out d3);
                }
                catch { }
                OP = d1 * i2;
                TP = d3 * i3;
            }
            else
            {
                int i2 = 0;
                int i3 = 0;
                try
                {
                    Int32.TryParse(flexGrid1[k, "TradeQty"].ToString(), out i2);
                    Int32.TryParse(flexGrid1[k, "OrderQty"].ToString(), out i3);
                }
                catch { }
                i = i + i2;
                j = j + i3;
                double d1 = 0;
                double d3 = 0;
                try
                {
                    Double.TryParse(flexGrid1[k, "TradeRt"].ToString(), out d1);
                    Double.TryParse(flexGrid1[k, "OrderRt"].ToString(), out d3);
                }
                catch { }
                OP += d1 * i2;
                TP += d3 * i3;
            }
        }

        int totalRow = 0;
        for (int z = 1; z < flexGrid1.Rows.Count; z++)
        {
            if (flexGrid1[z, "Symbol"].ToString().Contains(StringTable.Get(587951656)))
            {
                str2 = flexGrid1[z, "Exchange"].ToString();
                totalRow = z;
                break;
            }
        }

        for (int z = 1; z < flexGrid1.Rows.Count; z++)
        {
            if (flexGrid1[z, "Symbol"].ToString().Contains("Total"))
            {
                if (str2 != flexGrid1[z, "Exchange"].ToString())
                {
                    string oldvalue2 = str2;
                    flexGrid1.Rows.Insert(totalRow + 1);
                    cr = flexGrid1.GetCellRange(totalRow + 1, 0, totalRow + 1, flexGrid1.Cols.Count - 1);
                    cr.Style = flexGrid1.Styles[StringTable.Get(587951694)];
                    flexGrid1[totalRow + 1, "Symbol"] = String.Format(StringTable.Get(587951764), oldvalue2);
                    flexGrid1[totalRow + 1, "TradeQty"] = i;
                    flexGrid1[totalRow + 1, "OrderQty"] = j;
                    flexGrid1[totalRow + 1, "TradeRt"] = Math.Round(OP, 2);
                    flexGrid1[totalRow + 1, "OrderRt"] = Math.Round(TP, 2);
                    z++;
                    int i2 = 0;
                    int i3 = 0;
                    try
                    {
                        Int32.TryParse(flexGrid1[z, "TradeQty"].ToString(), out i2);
                        Int32.TryParse(flexGrid1[z, "OrderQty"].ToString(), out i3);
                    }
                    catch { }
                    i = i2;
                    j = i3;
                    double d1 = 0;
                    double d3 = 0;
                    try
                    {
                        Double.TryParse(flexGrid1[z, "TradeRt"].ToString(), out d1);
                        Double.TryParse(flexGrid1[z, "OrderRt"].ToString(), out d3);
                    }
                    catch { }
                    OP = d1 * i2;
                    TP = d3 * i3;
                    str2 = flexGrid1[z, "Exchange"].ToString();
                    totalRow = z;
                }
                else
                {
                    totalRow = z;
                    int i2 = 0;
                    int i3 = 0;
                    try
                    {
                        Int32.TryParse(flexGrid1[z, "TradeQty"].ToString(), out i2);
                        Int32.TryParse(flexGrid1[z, "OrderQty"].ToString(), out i3);
                    }
                    catch { }
                    i = i + i2;
                    j = j + i3;
                    double d1 = 0;
                    double d3 = 0;
                    try
                    {
                        Double.TryParse(flexGrid1[z, "TradeRt"].ToString(), out d1);
                        Double.TryParse(flexGrid1[z, "OrderRt"].ToString(), out d3);
                    }
                    catch { }
                    OP += d1 * i2;
                    TP += d3 * i3;
                }
            }
        }

        flexGrid1.Rows.Remove(flexGrid1.Rows.Count - 1);
    }

    private void ckcAll_CheckedChanged(object sender, EventArgs e)
    {
        for (int r = 1; r < flexGrid1.Rows.Count; r++)
        {
            flexGrid1[r, "Select"] = Convert.ToInt32(ckhFind.Checked);
        }
    }

    private void txtFirm_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 13)
            Button1_Click(sender, null);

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

    private void TextBox_Enter(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }

    private void Outstanding_VisibleChanged(object sender, EventArgs e)
    {
        if (this.Visible)
        {
            txtSymbol.Text = string.Empty;
            txtFirm.Text = string.Empty;
            txtClordId.Text = string.Empty;
            if (!txtSide.ReadOnly)
            {
                txtSide.Text = string.Empty;
                txtSide.Focus();
                return;
            }
            txtSymbol.Focus();
        }
    }

    private void SendSelectedRows_Click(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            try
            {
                for (int r = 1; r < flexGrid1.Rows.Count; r++)
                {
                    try
                    {
                        string SymName = flexGrid1[r, "Symbol"].ToString();
                        bool flag;
                        try
                        {
                            flag = !(bool)flexGrid1[r, "Select"];
                            if ((SymName.Contains("Total")) | flag)
                                continue;
                        }
                        catch
                        {
                            continue;
                        }
                        string recv = flexGrid1.Rows[r].UserData.ToString();

                        if (recv.Length > 5)
                            owner.SendRequest(recv);
                    }
                    catch
                    {
                    }
                }
                System.Threading.Thread.Sleep(30);
            }
            catch (System.Exception)
            {
            }
            ckhFind.Checked = false;
        }
    }

    private void btnprintpreview_Click(object sender, EventArgs e)
    {
        flexGrid1.Refresh();
        string sDataS = StringTable.Get(587951486) + DateTime.Now.ToString(StringTable.Get(587951379))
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
            textWriter.WriteLine(sDataS);

            for (int r = 0; r < flexGrid1.Rows.Count - 1; r++)
            {
                string SymName = flexGrid1[r + 1, "Symbol"].ToString();
                if (!SymName.Contains("Total"))
                {
                    string Segment = flexGrid1[r + 1, StringTable.Get(587953489)].ToString();
                    string ClOrderID = flexGrid1[r + 1, StringTable.Get(587952267)].ToString();
                    string Qty = flexGrid1[r + 1, "TradeQty"].ToString();
                    string OrderType = flexGrid1[r + 1, StringTable.Get(587951549)].ToString();
                    string Date = flexGrid1[r + 1, "Date"].ToString();
                    string Price = NumberFormatter.FormatPrice(flexGrid1[r + 1, "TradeRt"].ToString());
                    string Exchange = flexGrid1[r + 1, "Exchange"].ToString();
                    string Broker = flexGrid1[r + 1, StringTable.Get(587954091)].ToString();
                    string Extra = Convert.ToString(flexGrid1[r + 1, StringTable.Get(587951520)]);

                    if (OrderType == StringTable.Get(587954954) || OrderType == StringTable.Get(587955141))
                    {
                        Qty = flexGrid1[r + 1, "OrderQty"].ToString();
                        Price = NumberFormatter.FormatPrice(flexGrid1[r + 1, "OrderRt"].ToString());
                    }

                    string Value = String.Concat(Convert.ToDouble(Qty) * Convert.ToDouble(Price));

                    string printData;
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

                    textWriter.WriteLine(printData.Replace('\'', '"'));
                }
            }

            textWriter.Flush();
            textWriter.Close();
        }
    }

    private void btnprint_Click(object sender, EventArgs e)
    {
        flexGrid1.Cols[StringTable.Get(587951336)].Visible = false;
        flexGrid1.Cols[StringTable.Get(587951260)].Visible = false;
        flexGrid1.Cols[StringTable.Get(587950572)].Visible = false;
        flexGrid1.Cols[StringTable.Get(587953489)].Visible = false;
        flexGrid1.Cols["BranchId"].Visible = false;
        flexGrid1.Cols["Select"].Visible = false;
        flexGrid1.PrintGrid(StringTable.Get(587953279), PrintGridFlags.ShowPrintDialog);

        flexGrid1.Cols[StringTable.Get(587951336)].Visible = true;
        flexGrid1.Cols[StringTable.Get(587951260)].Visible = true;
        flexGrid1.Cols[StringTable.Get(587950572)].Visible = true;
        flexGrid1.Cols[StringTable.Get(587953489)].Visible = true;
        flexGrid1.Cols["BranchId"].Visible = true;
        flexGrid1.Cols["Select"].Visible = true;
    }

    private void flexGrid1_BeginPrint(object sender, PrintEventArgs e)
    {
        if (!this.flexGrid1.PrintParameters.PrintDocument.PrintController.IsPreview)
        {
            PrintDialog dlg = new PrintDialog();
            this.flexGrid1.PrintParameters.PrintDocument.DocumentName = StringTable.Get(587953279);
            dlg.Document = this.flexGrid1.PrintParameters.PrintDocument;
            dlg.AllowSelection = false;
            dlg.AllowSomePages = true;
            dlg.UseEXDialog = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                flexGrid1.PrintParameters.PrintDocument.PrinterSettings.PrinterName = dlg.PrinterSettings.PrinterName;
                flexGrid1.PrintParameters.PrintDocument.PrinterSettings.PrintRange = dlg.PrinterSettings.PrintRange;
            }
            else
            {
                // User clicked cancel
                e.Cancel = true;
            }
        }
    }

    private void CashPosition_FormClosing(object sender, FormClosingEventArgs e)
    {
        lock (syncLock)
        {
            b = false;
        }
    }

    private void txtSide_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        string lk;
        if (SharedState.TryParseCode(txtSide.Text, out lk))
            txtSide.Text = lk;
    }

    private void panelHome6_Paint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);
    }

    public void SaveLayout()
    {
        string ss = flexGrid1.ColumnInfo;
        FileInfo t = new FileInfo("OutStandingGridLayout.txt");

        StreamWriter sw = t.CreateText();
        sw.WriteLine(ss);
        sw.Close();
    }

    private void LoadLayout()
    {
        if (System.IO.File.Exists("OutStandingGridLayout.txt"))
        {
            FileInfo t = new FileInfo("OutStandingGridLayout.txt");

            StreamReader sr = t.OpenText();

            string path = sr.ReadLine();

            sr.Close();

            flexGrid1.BeginInit();
            this.flexGrid1.ColumnInfo = path;
            flexGrid1.EndInit();
            flexGrid1.Refresh();
        }
    }

    private void btnpocheck_Click(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            try
            {
                for (int r = 1; r < flexGrid1.Rows.Count; r++)
                {
                    string SymName = flexGrid1[r, "Symbol"].ToString();
                    bool flag;
                    try
                    {
                        flag = !(bool)flexGrid1[r, "Select"];
                        if ((SymName.Contains("Total")) | flag)
                            continue;
                    }
                    catch
                    {
                        continue;
                    }
                    string orderType = flexGrid1[r, "OrderType"].ToString();
                    string exch = flexGrid1[r, "Exchange"].ToString();
                    string Qty = flexGrid1[r, "TradeQty"].ToString();
                    string broker = flexGrid1[r, StringTable.Get(587954091)].ToString();
                    string price = flexGrid1[r, "Price"].ToString();
                    string exorderid = flexGrid1[r, StringTable.Get(587952267)].ToString();
                    string exchResponse = flexGrid1[r, StringTable.Get(587952312)].ToString();
                    string segment = flexGrid1[r, StringTable.Get(587953489)].ToString();

                    if (orderType == StringTable.Get(587955141) || orderType == StringTable.Get(587954954))
                    {
                        Qty = flexGrid1[r, "OrderQty"].ToString();
                    }
                    if (orderType == StringTable.Get(587954944) || orderType == StringTable.Get(587955005))
                    {
                        Qty = flexGrid1[r, "TradeQty"].ToString();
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
                        + StringTable.Get(587951431) + exorderid
                        + StringTable.Get(587952018) + exchResponse
                        + StringTable.Get(587951477));
                    System.Threading.Thread.Sleep(30);
                }

                System.Threading.Thread.Sleep(30);
            }
            catch (System.Exception)
            { }
            ckhFind.Checked = false;
        }
    }
}
