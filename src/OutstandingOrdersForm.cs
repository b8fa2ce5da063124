using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

public sealed class OutstandingOrdersForm : BaseForm
{
    static CellRange CR;
    static CellStyle CS;
    bool Visiblity;
    IContainer components;
    C1FlexGrid G;
    Panel panel1;
    TextBox tbMarka;
    TextBox tbKonum;
    TextBox tbPlaka;
    TextBox tbOpsAdi;
    Button button3;
    Label label12;
    ComboBox cbTip;
    Label label7;
    Label label6;
    Label label5;
    Label lblExecCount;
    Label label10;
    CheckBox Catcher;
    Label label2;
    TextBox textBox1;
    PrintPreviewDialog printPreviewDialog1;
    PrintDocument printDocument1;
    Button button2;
    Button button1;
    Button button4;
    CheckBox sendFortis;
    CheckBox sendAnadolu;
    CheckBox sendDeniz;
    CheckBox sendAbh;
    CheckBox sendIsBank;
    public OutstandingOrdersForm(MainForm Bg)
    {
        owner = Bg;
        Initialize_Component();
    }
    public void SubmitOrders(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            G.Rows.MinSize = 25;
            Catcher.Checked = false;
            button3.Enabled = false;
            G.Rows.Count = 1;
            StringBuilder strprocedure = new StringBuilder();
            strprocedure.AppendFormat("exec rpt_OutstandingOrderList_COKLU @Type='{0}' ,@Symbol='{1}', @AccOwnerID='{2}',@AccountID='{3}',@RefID='{4}',@SendList='{5}'",
                cbTip.Text, EscapeSql(tbMarka.Text), EscapeSql(tbKonum.Text), EscapeSql(tbPlaka.Text), EscapeSql(tbOpsAdi.Text), OzelListGonder());
            strprocedure.Replace("exec rpt_OutstandingOrderList_COKLU @Type='' ,@Symbol='', @AccOwnerID='',@AccountID='',@RefID=''"
   , "exec rpt_OutstandingOrderList_COKLU");
            owner.SendRequest(strprocedure.ToString());
            button3.Enabled = true;
        }
    }
    private static string EscapeSql(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }
    private string OzelListGonder()
    {
        StringBuilder strList = new StringBuilder();
        if (sendFortis.Checked)
        {
            strList.Append("29,");
        }
        if (sendAnadolu.Checked)
        {
            strList.Append("2,");
        }
        if (sendDeniz.Checked)
        {
            strList.Append("99,");
        }
        if (sendAbh.Checked)
        {
            strList.Append("45,");
        }
        if (sendIsBank.Checked)
        {
            strList.Append("198,");
        }
        return strList.Append(" <-").ToString();
    }
    public void RemoveRowsMatching(string Ara)
    {
        if (Visiblity)
        {
            lock (syncLock)
            {
                try
                {
                    for (int i = 1; i < G.Rows.Count; i++)
                    {
                        if (!((G[i, "SEMBOL"]).ToString().Contains("<")))
                        {
                            if (((G[i, "Emir_No"])).ToString() == Ara)
                            {
                                G.Rows.Remove(i);
                            }
                        }
                    }
                    lblExecCount.Text = (G.Rows.Count - 1) + "";
                }
                catch
                {
                }
            }
        }
    }
    public void AddOrderRow(string parCrossData)
    {
        try
        {
            if (Visiblity)
            {
                lock (syncLock)
                {
                    string[] Dizi = parCrossData.Split('|');
                    #region Filtre
                    if (tbKonum.Text.Trim() != string.Empty && tbKonum.Text.Trim() != Dizi[1]) return;
                    if (tbMarka.Text.Trim() != string.Empty && tbMarka.Text.Trim() != Dizi[12]) return;
                    string strSecurityMenKod = owner.GetClientFirm(Dizi[1]);
                    if (tbPlaka.Text.Trim() != string.Empty && tbPlaka.Text.Trim() != strSecurityMenKod) return;
                    string Emir_no = Dizi[11];
                    #endregion

                    #region Varsa Eski Tr Sil
                    for (int i = 1; i < G.Rows.Count; i++)
                    {
                        if (!((G[i, "SEMBOL"]).ToString().Contains("<")))
                        {
                            string GridEmirNo = (G[i, "Emir_No"]).ToString();
                            string strAracMarka = (G[i, "Konum"]).ToString();
                            if (GridEmirNo == Emir_no)
                            {
                                return;
                            }
                            if (strAracMarka == Dizi[10])
                            {
                                G.Rows.Remove(i);
                                i--;
                            }
                        }
                    }
                    #endregion

                    #region Griddoldur
                    Row R = G.Rows.Add();
                    string strDurum = Dizi[15];
                    R["SEMBOL"] = Dizi[12];
                    R["Kullaniciİsim"] = Dizi[17];
                    R["Symbol"] = Dizi[6];
                    if (strDurum == "NEW" || strDurum == "PART")
                    {
                        R.Style = G.Styles["NEW"];
                        R["BidQty"] = 0;
                        R["BidP"] = 0d;
                        R["AskQty"] = Dizi[5];
                        R["AskP"] = Convert.ToDouble(Dizi[6]);
                    }
                    else
                    {
                        R.Style = G.Styles["XAL"];
                        R["BidQty"] = Dizi[5];
                        R["BidP"] = Convert.ToDouble(Dizi[6]);
                        R["AskQty"] = 0;
                        R["AskP"] = 0d;
                    }
                    R[0] = false;
                    R["SecurityMenKod"] = Dizi[1];
                    R["Type"] = strDurum;
                    R["Emir_No"] = Emir_no;

                    try
                    {
                        DateTime dt = DateTime.ParseExact(Dizi[13], "yyMMddHHmmssfff", null);
                        dt = dt.AddHours(5);
                        R["Saat"] = dt.ToString("yy.MM.dd.HH:mm:ss.ffffff");
                    }
                    catch
                    {
                    }

                    if (Emir_no.Length == 10)
                    {
                        string strKatilimcıKodu = Emir_no.Substring(1, 3);
                        if (strKatilimcıKodu == "100")
                        {
                            strKatilimcıKodu = Dizi[1];
                        }
                        R["KatilimciKodu"] = strKatilimcıKodu;
                    }
                    else
                    {
                        R["KatilimciKodu"] = "000";
                    }
                    R["Konum"] = Dizi[10];
                    R["Seans"] = "TOP";
                    R["Group"] = "0";
                    R["Cross"] = Dizi[19];
                    DateTime timeStamp = DateTime.ParseExact(Dizi[20], "yyyyMMddHHmmssfffffff", null);
                    R["TimeStamp"] = timeStamp.ToString("HH:mm:ss.ffffff").ToUpper();
                    #endregion
                    lblExecCount.Text = (G.Rows.Count - 1) + "";
                }
            }
        }
        catch
        {
        }
    }
    public void LoadRows(string ADA)
    {
        try
        {
            if (Visiblity)
            {
                string[] Haber = ADA.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                G.Rows.Count = 1;
                lock (syncLock)
                {
                    Thread.Sleep(10);
                    G.Rows.Count = Haber.Length;
                    try
                    {
                        for (int Satir = 0; Satir < Haber.Length - 1; Satir++)
                        {
                            try
                            {
                                int j = Satir + 1;
                                string[] Dizi = Haber[Satir].Split(new string[] { "','" }, StringSplitOptions.None);
                                string Bos1 = Dizi[0];
                                string Bos2 = Dizi[1];
                                double Fiyat = Convert.ToDouble(Dizi[2]);
                                int Adet = Convert.ToInt32(Dizi[3]);
                                string Symbol = Dizi[4];
                                string EmirNo = Dizi[5];
                                string Durum = Dizi[6];
                                string TimeStamp = Dizi[7];
                                string Eski_Durum = Dizi[9];
                                string strAuthorised = Dizi[8];
                                string Cross = Dizi[9];
                                string s = "TOP";
                                string strOwnerBID = Dizi[10];
                                string strBorsa = Dizi[11];
                                if (EmirNo.Length == 10)
                                {
                                    Eski_Durum = EmirNo.Substring(1, 3);
                                    if (Eski_Durum == "100")
                                    {
                                        Eski_Durum = Dizi[1];
                                    }
                                }

                                G[j, "SEMBOL"] = Bos1;
                                G[j, "Kullaniciİsim"] = Bos2;
                                G[j, "Symbol"] = Fiyat;
                                if (Durum == "NEW" || Durum == "PART" || Durum == "DESK")
                                {
                                    if (strOwnerBID == "DESK")
                                    {
                                        CR = G.GetCellRange(j, 0, j, G.Cols.Count - 1);
                                        CR.Style = G.Styles["AlisDESK"];
                                    }
                                    else
                                    {
                                        CR = G.GetCellRange(j, 0, j, G.Cols.Count - 1);
                                        CR.Style = G.Styles["NEW"];

                                    }
                                    G[j, "BidQty"] = 0;
                                    G[j, "BidP"] = 0d;
                                    G[j, "AskQty"] = Adet;
                                    G[j, "AskP"] = Fiyat;
                                }
                                else
                                {
                                    if (strOwnerBID == "DESK")
                                    {
                                        CR = G.GetCellRange(j, 0, j, G.Cols.Count - 1);
                                        CR.Style = G.Styles["ALIS2DESK"];
                                    }
                                    else
                                    {
                                        CR = G.GetCellRange(j, 0, j, G.Cols.Count - 1);
                                        CR.Style = G.Styles["XAL"];

                                    }
                                    G[j, "BidQty"] = Adet;
                                    G[j, "BidP"] = Fiyat;
                                    G[j, "AskQty"] = 0;
                                    G[j, "AskP"] = 0d;
                                }
                                G[j, 0] = false;
                                G[j, "SecurityMenKod"] = Symbol;
                                G[j, "Type"] = Durum;
                                G[j, "Seans"] = s;
                                G[j, "Emir_No"] = EmirNo;
                                G[j, "Saat"] = TimeStamp;
                                G[j, "KatilimciKodu"] = Eski_Durum;
                                G[j, "Konum"] = strAuthorised;
                                G[j, "Cross"] = Cross;
                                G[j, "Group"] = strOwnerBID;
                                G[j, "TimeStamp"] = strBorsa;
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                    button3.Enabled = true;
                    lblExecCount.Text = string.Format("{0} Sonuç", G.Rows.Count - 1);
                    G.Refresh();
                }
            }
        }
        catch
        {

        }
    }
    private void Katilimci_SirayaSok()
    {
        int KodYeri = G.Cols["SEMBOL"].DataIndex;
        int Durum = G.Cols["SecurityMenKod"].DataIndex;
        G.Sort(SortFlags.Ascending, Durum);
        G.Sort(SortFlags.Ascending, KodYeri);
        G.Rows.Add();
        G[G.Rows.Count - 1, KodYeri] = "XXX";
        G[G.Rows.Count - 1, Durum] = "XXX";

        G[G.Rows.Count - 1, "AskQty"] = 0;
        G[G.Rows.Count - 1, "BidQty"] = 0;
        G[G.Rows.Count - 1, "AskP"] = 0;
        G[G.Rows.Count - 1, "BidP"] = 0;

        string Guncel = (G[1, "SEMBOL"]).ToString();
        int ASK1 = 0;
        int BID1 = 0;
        double ASK1prc = 0;
        double BID1prc = 0;

        for (int j = 1; j < G.Rows.Count; j++)
        {
            if (Guncel != (G[j, "SEMBOL"]).ToString())
            {
                string eskiKod = Guncel;
                Guncel = (G[j, "SEMBOL"]).ToString();
                G.Rows.Insert(j);
                G[j, "SEMBOL"] = "-> " + eskiKod + " <-";
                G[j, "AskQty"] = ASK1;
                G[j, "BidQty"] = BID1;
                G[j, "AskP"] = System.Math.Round((ASK1prc == 0 ? 0.0 : ASK1prc / ASK1), 2);
                G[j, "BidP"] = System.Math.Round((BID1prc == 0 ? 0.0 : BID1prc / BID1), 2);
                ASK1 = 0;
                BID1 = 0;
                ASK1prc = 0;
                BID1prc = 0;
            }
            else
            {
                int ask1 = 0;
                int bid1 = 0;
                try
                {
                    if ((G[j, "Type"]).ToString() == "KIL" || (G[j, "Type"]).ToString() == "XAL")
                    {
                        int.TryParse((G[j, "BidQty"]).ToString(), out bid1);
                    }
                    else
                    {
                        int.TryParse((G[j, "AskQty"]).ToString(), out ask1);
                    }
                }
                catch (Exception rr)
                {
                    rr.ToString();
                }
                ASK1 += ask1;
                BID1 += bid1;
                double ask1prc = 0;
                double bid1prc = 0;
                try
                {
                    if ((G[j, "Type"]).ToString() == "KIL" || (G[j, "Type"]).ToString() == "XAL")
                    {
                        double.TryParse((G[j, "BidP"]).ToString(), out bid1prc);
                    }
                    else
                    {
                        double.TryParse((G[j, "AskP"]).ToString(), out ask1prc);
                    }
                }
                catch (Exception rr)
                {
                    rr.ToString();
                }
                ASK1prc += ask1prc * ask1;
                BID1prc += bid1prc * bid1;
            }
        }
        G.Rows.Remove(G.Rows.Count - 1);
    }
    private void Katilimci_ADASIRASINA_GOREHIZALA()
    {
        int KodYeri = G.Cols["SEMBOL"].DataIndex;
        int Durum = G.Cols["SecurityMenKod"].DataIndex;
        G.Sort(SortFlags.Ascending, KodYeri);
        G.Sort(SortFlags.Ascending, Durum);
        G.Rows.Add();
        G[G.Rows.Count - 1, KodYeri] = "XXUTOP";
        G[G.Rows.Count - 1, Durum] = "XXX";
        G[G.Rows.Count - 1, "AskQty"] = 0;
        G[G.Rows.Count - 1, "BidQty"] = 0;
        G[G.Rows.Count - 1, "AskP"] = 0;
        G[G.Rows.Count - 1, "BidP"] = 0;

        string GuncelKatilimci = (G[1, "SEMBOL"]).ToString();
        string GuncelOwnerID = (G[1, "SecurityMenKod"]).ToString();
        int ASK1 = 0;
        int BID1 = 0;
        double ASK1prc = 0;
        double BID1prc = 0;
        int BaslikSatiri;

        for (int j = 1; j < G.Rows.Count; j++)
        {
            if (GuncelKatilimci != (G[j, "SEMBOL"]).ToString() || GuncelOwnerID != (G[j, "SecurityMenKod"]).ToString())
            {
                string eskiAd = GuncelKatilimci;
                GuncelKatilimci = (G[j, "SEMBOL"]).ToString();
                G.Rows.Insert(j);
                CR = G.GetCellRange(j, 0, j, G.Cols.Count - 1);
                CR.Style = G.Styles["SatisBOLD"];
                G[j, "SEMBOL"] = (string.Format("->{0}<-", eskiAd));
                G[j, "AskQty"] = ASK1;
                G[j, "BidQty"] = BID1;
                G[j, "AskP"] = System.Math.Round((ASK1prc == 0 ? 0.0 : ASK1prc / ASK1), 2);
                G[j, "BidP"] = System.Math.Round((BID1prc == 0 ? 0.0 : BID1prc / BID1), 2);
                G[j, "SecurityMenKod"] = GuncelOwnerID;
                j++;
                GuncelOwnerID = (G[j, "SecurityMenKod"]).ToString();
                int ask1 = 0;
                int bid1 = 0;
                try
                {
                    int.TryParse((G[j, "AskQty"]).ToString(), out ask1);
                    int.TryParse((G[j, "BidQty"]).ToString(), out bid1);
                }
                catch (Exception rr)
                {
                    rr.ToString();
                }
                ASK1 = ask1;
                BID1 = bid1;
                double ask1prc = 0;
                double bid1prc = 0;
                try
                {
                    double.TryParse((G[j, "AskP"]).ToString(), out ask1prc);
                    double.TryParse((G[j, "BidP"]).ToString(), out bid1prc);
                }
                catch (Exception rr)
                {
                    rr.ToString();
                }
                ASK1prc = ask1prc * ask1;
                BID1prc = bid1prc * bid1;
            }
            else
            {
                int ask1 = 0;
                int bid1 = 0;
                try
                {
                    int.TryParse((G[j, "AskQty"]).ToString(), out ask1);
                    int.TryParse((G[j, "BidQty"]).ToString(), out bid1);
                }
                catch (Exception rr)
                {
                    rr.ToString();
                }
                ASK1 += ask1;
                BID1 += bid1;
                double ask1prc = 0;
                double bid1prc = 0;
                try
                {
                    double.TryParse((G[j, "AskP"]).ToString(), out ask1prc);
                    double.TryParse((G[j, "BidP"]).ToString(), out bid1prc);
                }
                catch (Exception rr)
                {
                    rr.ToString();
                }
                ASK1prc += ask1prc * ask1;
                BID1prc += bid1prc * bid1;
            }
        }
        BaslikSatiri = 0;
        for (int j = 1; j < G.Rows.Count; j++)
        {
            if ((G[j, "SEMBOL"]).ToString().Contains("XXUTOP"))
            {
                GuncelOwnerID = (G[j, "SecurityMenKod"]).ToString();
                BaslikSatiri = j;
                break;
            }
        }
        for (int j = 1; j < G.Rows.Count; j++)
        {
            if ((G[j, "SEMBOL"]).ToString().Contains("HEADER"))
            {
                if (GuncelOwnerID != (G[j, "SecurityMenKod"]).ToString())
                {
                    string eskiKod = GuncelOwnerID;
                    G.Rows.Insert(BaslikSatiri + 1);
                    CR = G.GetCellRange(BaslikSatiri + 1, 0, BaslikSatiri + 1, G.Cols.Count - 1);
                    CR.Style = G.Styles["SatisR"];
                    G[BaslikSatiri + 1, "SEMBOL"] = string.Format("=> {0} <=", eskiKod);
                    G[BaslikSatiri + 1, "AskQty"] = ASK1;
                    G[BaslikSatiri + 1, "BidQty"] = BID1;
                    G[BaslikSatiri + 1, "AskP"] = System.Math.Round(ASK1prc, 2);
                    G[BaslikSatiri + 1, "BidP"] = System.Math.Round(BID1prc, 2);
                    ASK1 = 0;
                    BID1 = 0;
                    ASK1prc = 0;
                    BID1prc = 0;
                    j++;
                    int ask1 = 0;
                    int bid1 = 0;
                    try
                    {
                        int.TryParse((G[j, "AskQty"]).ToString(), out ask1);
                        int.TryParse((G[j, "BidQty"]).ToString(), out bid1);
                    }
                    catch (Exception rr)
                    {
                        rr.ToString();
                    }
                    ASK1 = ask1;
                    BID1 = bid1;
                    double ask1prc = 0;
                    double bid1prc = 0;
                    try
                    {
                        double.TryParse((G[j, "AskP"]).ToString(), out ask1prc);
                        double.TryParse((G[j, "BidP"]).ToString(), out bid1prc);
                    }
                    catch (Exception rr)
                    {
                        rr.ToString();
                    }
                    ASK1prc = ask1prc * ask1;
                    BID1prc = bid1prc * bid1;
                    GuncelOwnerID = (G[j, "SecurityMenKod"]).ToString();
                    BaslikSatiri = j;
                }
                else
                {
                    BaslikSatiri = j;
                    int ask1 = 0;
                    int bid1 = 0;
                    try
                    {
                        int.TryParse((G[j, "AskQty"]).ToString(), out ask1);
                        int.TryParse((G[j, "BidQty"]).ToString(), out bid1);
                    }
                    catch (Exception rr)
                    {
                        rr.ToString();
                    }
                    ASK1 += ask1;
                    BID1 += bid1;
                    double ask1prc = 0;
                    double bid1prc = 0;
                    try
                    {
                        double.TryParse((G[j, "AskP"]).ToString(), out ask1prc);
                        double.TryParse((G[j, "BidP"]).ToString(), out bid1prc);
                    }
                    catch (Exception rr)
                    {
                        rr.ToString();
                    }
                    ASK1prc += ask1prc * ask1;
                    BID1prc += bid1prc * bid1;
                }
            }
        }
        G.Rows.Remove(G.Rows.Count - 1);
    }
    private void Initialize_Component()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutstandingOrdersForm));
        G = new C1FlexGrid();
        this.panel1 = new System.Windows.Forms.Panel();
        this.button4 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.button1 = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.lblExecCount = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.cbTip = new System.Windows.Forms.ComboBox();
        this.tbOpsAdi = new System.Windows.Forms.TextBox();
        this.tbPlaka = new System.Windows.Forms.TextBox();
        this.tbKonum = new System.Windows.Forms.TextBox();
        this.tbMarka = new System.Windows.Forms.TextBox();
        this.button3 = new System.Windows.Forms.Button();
        this.Catcher = new System.Windows.Forms.CheckBox();
        this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
        this.printDocument1 = new System.Drawing.Printing.PrintDocument();
        this.sendDeniz = new System.Windows.Forms.CheckBox();
        this.sendIsBank = new System.Windows.Forms.CheckBox();
        this.sendAbh = new System.Windows.Forms.CheckBox();
        this.sendAnadolu = new System.Windows.Forms.CheckBox();
        this.sendFortis = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.G)).BeginInit();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // G
        // 
        this.G.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.G.BackColor = System.Drawing.SystemColors.HighlightText;
        this.G.ColumnInfo = resources.GetString("G.ColumnInfo");
        this.G.Dock = System.Windows.Forms.DockStyle.Fill;
        this.G.ExtendLastCol = true;
        this.G.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
        this.G.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.G.ForeColor = System.Drawing.SystemColors.WindowText;
        this.G.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
        this.G.Location = new System.Drawing.Point(0, 41);
        this.G.Name = "G";
        this.G.Rows.Count = 1;
        this.G.ScrollTips = true;
        this.G.ShowCursor = true;
        this.G.Size = new System.Drawing.Size(1077, 490);
        this.G.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("GridPaint"));
        this.G.TabIndex = 15;
        this.G.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.G_AfterSort);
        this.G.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.G_BeginPrint);
        this.G.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.G_MouseDoubleClick);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.sendDeniz);
        this.panel1.Controls.Add(this.sendIsBank);
        this.panel1.Controls.Add(this.sendAbh);
        this.panel1.Controls.Add(this.sendAnadolu);
        this.panel1.Controls.Add(this.sendFortis);
        this.panel1.Controls.Add(this.button4);
        this.panel1.Controls.Add(this.button2);
        this.panel1.Controls.Add(this.button1);
        this.panel1.Controls.Add(this.label2);
        this.panel1.Controls.Add(this.textBox1);
        this.panel1.Controls.Add(this.lblExecCount);
        this.panel1.Controls.Add(this.label12);
        this.panel1.Controls.Add(this.label10);
        this.panel1.Controls.Add(this.label7);
        this.panel1.Controls.Add(this.label6);
        this.panel1.Controls.Add(this.label5);
        this.panel1.Controls.Add(this.cbTip);
        this.panel1.Controls.Add(this.tbOpsAdi);
        this.panel1.Controls.Add(this.tbPlaka);
        this.panel1.Controls.Add(this.tbKonum);
        this.panel1.Controls.Add(this.tbMarka);
        this.panel1.Controls.Add(this.button3);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(1077, 41);
        this.panel1.TabIndex = 17;
        this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
        // 
        // button4
        // 
        this.button4.BackColor = System.Drawing.Color.Transparent;
        this.button4.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button4.Location = new System.Drawing.Point(768, 9);
        this.button4.Name = "button4";
        this.button4.Size = new System.Drawing.Size(61, 23);
        this.button4.TabIndex = 14;
        this.button4.Text = "YAZDIR";
        this.button4.UseVisualStyleBackColor = false;
        this.button4.Click += new System.EventHandler(this.button4_Click);
        // 
        // button2
        // 
        this.button2.BackColor = System.Drawing.Color.Transparent;
        this.button2.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button2.Location = new System.Drawing.Point(704, 9);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(61, 23);
        this.button2.TabIndex = 13;
        this.button2.Text = "DAĞIT";
        this.button2.UseVisualStyleBackColor = false;
        this.button2.Click += new System.EventHandler(this.button2_Click);
        // 
        // button1
        // 
        this.button1.BackColor = System.Drawing.Color.Transparent;
        this.button1.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button1.Location = new System.Drawing.Point(571, 9);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(61, 23);
        this.button1.TabIndex = 12;
        this.button1.Text = "TEMİZLE";
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label2.Location = new System.Drawing.Point(289, 3);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(50, 13);
        this.label2.TabIndex = 16;
        this.label2.Text = "ADA";
        // 
        // textBox1
        // 
        this.textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.textBox1.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textBox1.Location = new System.Drawing.Point(288, 17);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(53, 20);
        this.textBox1.TabIndex = 6;
        // 
        // lblExecCount
        // 
        this.lblExecCount.AutoSize = true;
        this.lblExecCount.BackColor = System.Drawing.Color.Transparent;
        this.lblExecCount.Dock = System.Windows.Forms.DockStyle.Right;
        this.lblExecCount.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblExecCount.Location = new System.Drawing.Point(1037, 0);
        this.lblExecCount.Name = "lblExecCount";
        this.lblExecCount.Size = new System.Drawing.Size(40, 13);
        this.lblExecCount.TabIndex = 0;
        this.lblExecCount.Text = "0 Sonuç";
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.BackColor = System.Drawing.Color.Transparent;
        this.label12.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label12.Location = new System.Drawing.Point(244, 3);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(43, 13);
        this.label12.TabIndex = 10;
        this.label12.Text = "KONUM";
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.BackColor = System.Drawing.Color.Transparent;
        this.label10.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label10.Location = new System.Drawing.Point(200, 3);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(44, 13);
        this.label10.TabIndex = 9;
        this.label10.Text = "PLAKA";
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.BackColor = System.Drawing.Color.Transparent;
        this.label7.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label7.Location = new System.Drawing.Point(55, 3);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(54, 13);
        this.label7.TabIndex = 8;
        this.label7.Text = "AŞAMA ";
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.BackColor = System.Drawing.Color.Transparent;
        this.label6.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label6.Location = new System.Drawing.Point(134, 3);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(47, 13);
        this.label6.TabIndex = 13;
        this.label6.Text = "SEMBOL";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.BackColor = System.Drawing.Color.Transparent;
        this.label5.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label5.Location = new System.Drawing.Point(5, 3);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(46, 13);
        this.label5.TabIndex = 14;
        this.label5.Text = "Emirsiz";
        // 
        // cbTip
        // 
        this.cbTip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbTip.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbTip.FormattingEnabled = true;
        this.cbTip.Items.AddRange(new object[] {
        "- TÜMÜ -",
        "KAYMAK",
        "Varantlar",
        "Hisseler",
        "Tahviller",
        "Vadeli Observation"});
        this.cbTip.Location = new System.Drawing.Point(5, 17);
        this.cbTip.Name = "cbTip";
        this.cbTip.Size = new System.Drawing.Size(47, 21);
        this.cbTip.TabIndex = 1;
        // 
        // tbOpsAdi
        // 
        this.tbOpsAdi.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tbOpsAdi.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbOpsAdi.Location = new System.Drawing.Point(244, 17);
        this.tbOpsAdi.Name = "tbOpsAdi";
        this.tbOpsAdi.Size = new System.Drawing.Size(43, 20);
        this.tbOpsAdi.TabIndex = 5;
        this.tbOpsAdi.Enter += new System.EventHandler(this.tb_enter);
        this.tbOpsAdi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormKeyPress);
        // 
        // tbPlaka
        // 
        this.tbPlaka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tbPlaka.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbPlaka.Location = new System.Drawing.Point(202, 17);
        this.tbPlaka.Name = "tbPlaka";
        this.tbPlaka.Size = new System.Drawing.Size(41, 20);
        this.tbPlaka.TabIndex = 4;
        this.tbPlaka.Enter += new System.EventHandler(this.tb_enter);
        this.tbPlaka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormKeyPress);
        // 
        // tbKonum
        // 
        this.tbKonum.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tbKonum.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbKonum.Location = new System.Drawing.Point(52, 17);
        this.tbKonum.Name = "tbKonum";
        this.tbKonum.Size = new System.Drawing.Size(60, 20);
        this.tbKonum.TabIndex = 2;
        this.tbKonum.Enter += new System.EventHandler(this.tb_enter);
        this.tbKonum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormKeyPress);
        this.tbKonum.Validating += new System.ComponentModel.CancelEventHandler(this.tbAdet_Validating);
        // 
        // tbMarka
        // 
        this.tbMarka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tbMarka.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbMarka.Location = new System.Drawing.Point(114, 17);
        this.tbMarka.Name = "tbMarka";
        this.tbMarka.Size = new System.Drawing.Size(87, 20);
        this.tbMarka.TabIndex = 3;
        this.tbMarka.Enter += new System.EventHandler(this.tb_enter);
        this.tbMarka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormKeyPress);
        // 
        // button3
        // 
        this.button3.BackColor = System.Drawing.Color.Transparent;
        this.button3.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button3.Location = new System.Drawing.Point(507, 9);
        this.button3.Name = "button3";
        this.button3.Size = new System.Drawing.Size(61, 23);
        this.button3.TabIndex = 11;
        this.button3.Text = "DOLDUR";
        this.button3.UseVisualStyleBackColor = false;
        this.button3.Click += new System.EventHandler(this.SubmitOrders);
        // 
        // Catcher
        // 
        this.Catcher.AutoSize = true;
        this.Catcher.Location = new System.Drawing.Point(10, 46);
        this.Catcher.Name = "Catcher";
        this.Catcher.Size = new System.Drawing.Size(15, 14);
        this.Catcher.TabIndex = 16;
        this.Catcher.UseVisualStyleBackColor = true;
        this.Catcher.CheckedChanged += new System.EventHandler(this.Catcher_CheckedChanged);
        // 
        // printPreviewDialog1
        // 
        this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
        this.printPreviewDialog1.Document = this.printDocument1;
        this.printPreviewDialog1.Enabled = true;
        this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
        this.printPreviewDialog1.Name = "printPreviewDialog1";
        this.printPreviewDialog1.Visible = false;
        // 
        // sendDeniz
        // 
        this.sendDeniz.AutoSize = true;
        this.sendDeniz.BackColor = System.Drawing.Color.Transparent;
        this.sendDeniz.Checked = true;
        this.sendDeniz.CheckState = System.Windows.Forms.CheckState.Checked;
        this.sendDeniz.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sendDeniz.ForeColor = System.Drawing.Color.Blue;
        this.sendDeniz.Location = new System.Drawing.Point(398, 22);
        this.sendDeniz.Name = "sendDeniz";
        this.sendDeniz.Size = new System.Drawing.Size(51, 17);
        this.sendDeniz.TabIndex = 18;
        this.sendDeniz.Text = "DESK";
        this.sendDeniz.UseVisualStyleBackColor = false;
        // 
        // sendIsBank
        // 
        this.sendIsBank.AutoSize = true;
        this.sendIsBank.BackColor = System.Drawing.Color.Transparent;
        this.sendIsBank.Checked = true;
        this.sendIsBank.CheckState = System.Windows.Forms.CheckState.Checked;
        this.sendIsBank.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sendIsBank.ForeColor = System.Drawing.Color.OrangeRed;
        this.sendIsBank.Location = new System.Drawing.Point(450, 21);
        this.sendIsBank.Name = "sendIsBank";
        this.sendIsBank.Size = new System.Drawing.Size(56, 17);
        this.sendIsBank.TabIndex = 10;
        this.sendIsBank.Text = "IsBank";
        this.sendIsBank.UseVisualStyleBackColor = false;
        // 
        // sendAbh
        // 
        this.sendAbh.AutoSize = true;
        this.sendAbh.BackColor = System.Drawing.Color.Transparent;
        this.sendAbh.Checked = true;
        this.sendAbh.CheckState = System.Windows.Forms.CheckState.Checked;
        this.sendAbh.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sendAbh.ForeColor = System.Drawing.Color.OrangeRed;
        this.sendAbh.Location = new System.Drawing.Point(450, 3);
        this.sendAbh.Name = "sendAbh";
        this.sendAbh.Size = new System.Drawing.Size(47, 17);
        this.sendAbh.TabIndex = 9;
        this.sendAbh.Text = "ABH";
        this.sendAbh.UseVisualStyleBackColor = false;
        // 
        // sendAnadolu
        // 
        this.sendAnadolu.AutoSize = true;
        this.sendAnadolu.BackColor = System.Drawing.Color.Transparent;
        this.sendAnadolu.Checked = true;
        this.sendAnadolu.CheckState = System.Windows.Forms.CheckState.Checked;
        this.sendAnadolu.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sendAnadolu.ForeColor = System.Drawing.Color.Blue;
        this.sendAnadolu.Location = new System.Drawing.Point(346, 22);
        this.sendAnadolu.Name = "sendAnadolu";
        this.sendAnadolu.Size = new System.Drawing.Size(54, 17);
        this.sendAnadolu.TabIndex = 8;
        this.sendAnadolu.Text = "Anadolu";
        this.sendAnadolu.UseVisualStyleBackColor = false;
        // 
        // sendFortis
        // 
        this.sendFortis.AutoSize = true;
        this.sendFortis.BackColor = System.Drawing.Color.Transparent;
        this.sendFortis.Checked = true;
        this.sendFortis.CheckState = System.Windows.Forms.CheckState.Checked;
        this.sendFortis.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sendFortis.ForeColor = System.Drawing.Color.Blue;
        this.sendFortis.Location = new System.Drawing.Point(346, 4);
        this.sendFortis.Name = "sendFortis";
        this.sendFortis.Size = new System.Drawing.Size(47, 17);
        this.sendFortis.TabIndex = 7;
        this.sendFortis.Text = "TEB";
        this.sendFortis.UseVisualStyleBackColor = false;
        // 
        // Acik
        // 
        this.AcceptButton = this.button3;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1077, 531);
        this.Controls.Add(this.Catcher);
        this.Controls.Add(this.G);
        this.Controls.Add(this.panel1);
        this.Name = "Acik";
        this.Text = "AÇIK POZİSYON";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Acik_FormClosing);
        this.Load += new System.EventHandler(this.Acik_Load);
        this.VisibleChanged += new System.EventHandler(this.Acik_VisibleChanged);
        ((System.ComponentModel.ISupportInitialize)(this.G)).EndInit();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    public void CreateStyles(float size)
    {
        CS = G.Styles.Add("XAL");
        var fName = CS.Font.FontFamily.Name;
        CS.BackColor = System.Drawing.Color.FromArgb(227, 211, 162);
        CS.ForeColor = System.Drawing.Color.FromArgb(126, 95, 1);
        CS.Font = new System.Drawing.Font(fName, size, System.Drawing.FontStyle.Bold);

        CS = G.Styles.Add("ALIS2DESK");
        CS.BackColor = System.Drawing.Color.FromArgb(240, 230, 200);
        CS.ForeColor = System.Drawing.Color.Black;
        CS.Font = new System.Drawing.Font(fName, size, System.Drawing.FontStyle.Bold);

        CS = G.Styles.Add("KIL");
        CS.BackColor = System.Drawing.Color.FromArgb(227, 211, 162);
        CS.ForeColor = System.Drawing.Color.FromArgb(126, 95, 1);
        CS.Font = new System.Drawing.Font(fName, size, System.Drawing.FontStyle.Bold);

        CS = G.Styles.Add("NEW");
        CS.BackColor = System.Drawing.Color.FromArgb(167, 220, 246);
        CS.ForeColor = System.Drawing.Color.FromArgb(9, 116, 168);
        CS.Font = new System.Drawing.Font(fName, size, System.Drawing.FontStyle.Bold);

        CS = G.Styles.Add("AlisDESK");
        CS.BackColor = System.Drawing.Color.FromArgb(190, 230, 250);
        CS.ForeColor = System.Drawing.Color.Black;
        CS.Font = new System.Drawing.Font(fName, size, System.Drawing.FontStyle.Bold);

        CS = G.Styles.Add("PART");
        CS.BackColor = System.Drawing.Color.FromArgb(167, 220, 246);
        CS.ForeColor = System.Drawing.Color.FromArgb(9, 116, 168);
        CS.Font = new System.Drawing.Font(fName, size, System.Drawing.FontStyle.Bold);

        CS = G.Styles.Add("SatisR");
        CS.ForeColor = System.Drawing.Color.Black;
        CS.BackColor = System.Drawing.Color.LightGray;
        CS.Font = new System.Drawing.Font(fName, size, System.Drawing.FontStyle.Bold);

        CS = G.Styles.Add("SatisBOLD");
        CS.ForeColor = System.Drawing.Color.Black;
        CS.BackColor = System.Drawing.Color.LightGray;
        fName = CS.Font.FontFamily.Name;
        CS.Font = new System.Drawing.Font(fName, size, System.Drawing.FontStyle.Bold);
    }
    private void G_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        lock (syncLock)
        {
            HitTestInfo Konum = G.HitTest(e.X, e.Y);
            if (Konum.Row != 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    int ii = Konum.Row;
                    if (ii > 0)
                    {
                        if (((G[ii, "SEMBOL"])).ToString().Contains("<")) return;
                        string ADAkodu = ((G[ii, "SEMBOL"])).ToString();
                        string durum = ((G[ii, "Type"])).ToString();
                        try
                        {
                            if (((G[ii, "Seans"])).ToString() != "TOP") return;
                        }
                        catch
                        {
                        }
                        string Adet = ((G[ii, "KatilimciKodu"])).ToString();
                        string cross = ((G[ii, "Cross"])).ToString();
                        string owerBID = ((G[ii, "Konum"])).ToString();
                        if (owerBID == "100") return;
                        string emirNo = ((G[ii, "Emir_No"])).ToString();
                        string ask = "100";
                        string fiyat = ((G[ii, "Symbol"])).ToString();
                        if (((G[ii, "Type"])).ToString() == "KIL" || ((G[ii, "Type"])).ToString() == "XAL")
                        {
                            ask = ((G[ii, "BidQty"])).ToString();
                        }
                        else if (((G[ii, "Type"])).ToString() == "NEW" || ((G[ii, "Type"])).ToString() == "PART")
                        {
                            ask = ((G[ii, "AskQty"])).ToString();
                        }
                        owner.OrderTicket.ShowOutstandingOrder("BUY", ADAkodu, durum, "LIMIT", "TOP", Adet, owerBID, emirNo, fiyat, ask, string.Empty, string.Empty, cross);
                        owner.ShowChild(owner.OrderTicket);
                    }
                }
            }
        }
    }
    private void Acik_Load(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            SetDefaultControls(tbKonum, button3);
            button1.BackColor = button3.BackColor;
            button1.ForeColor = button3.ForeColor;
            button2.BackColor = button3.BackColor;
            button2.ForeColor = button3.ForeColor;
            button4.BackColor = button3.BackColor;
            button4.ForeColor = button3.ForeColor;
            lblExecCount.Text = "0 Sonuç";
            cbTip.SelectedIndex = 0;
            G.Cols[0].Style.Display = DisplayEnum.TextOnly;
            CreateStyles(Selvaria.Properties.Settings.Default.OutstandingFontSize);
            G.Cols["Symbol"].Width = 0;
            G.Cols[0].AllowEditing = true;
            Visiblity = true;
        }
        SubmitOrders(null, null);
        tbKonum.Focus();
    }
    private void Acik_VisibleChanged(object sender, EventArgs e)
    {
        if (Visible)
        {
            tbMarka.Text = "";
            tbOpsAdi.Text = "";
            tbPlaka.Text = "";
            if (!(this.tbKonum.ReadOnly))
            {
                tbKonum.Text = "";
                tbKonum.Focus();
            }
            else
            {
                tbMarka.Focus();
            }
        }
    }
    private void button1_Click(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            try
            {
                for (int j = 1; j < G.Rows.Count; j++)
                {
                    string Button = ((G[j, "SEMBOL"])).ToString();
                    try
                    {
                        bool secilmedi = !(bool)G[j, "Catcher"];
                        if (Button.Contains("<") | secilmedi) continue;
                    }
                    catch
                    {
                        continue;
                    }
                    string Eski_Durum = ((G[j, "Type"])).ToString();
                    string symbol = ((G[j, "SecurityMenKod"])).ToString();
                    double Adet;
                    double Fiyat;
                    double.TryParse((G[j, "AskQty"]).ToString(), out Adet);
                    double.TryParse((G[j, "Symbol"]).ToString(), out Fiyat);
                    string EmirNo = ((G[j, "Emir_No"])).ToString();
                    string OwnerOrg = ((G[j, "Konum"])).ToString();
                    string Cross = ((G[j, "Cross"])).ToString();
                    string Emirsiz = Convert.ToString(G[j, "Emirsiz"]);
                    DateTime emirsaati = DateTime.ParseExact(((G[j, "TimeStamp"])).ToString(),
                        "HH:mm:ss.ffffff", System.Globalization.CultureInfo.InvariantCulture);
                    string ParentOzelAliskod = "";
                    switch (Eski_Durum)
                    {
                        case "NEW":
                            ParentOzelAliskod = "N";
                            break;
                        case "XAL":
                            ParentOzelAliskod = "X";
                            break;
                        case "FILL":
                        case "PART":
                            ParentOzelAliskod = "P";
                            break;
                        case "INST":
                            ParentOzelAliskod = "N";
                            break;
                        case "KIL":
                            ParentOzelAliskod = "K";
                            break;
                        case "DESK":
                            ParentOzelAliskod = "D";
                            break;
                        default:
                            ParentOzelAliskod = "O";
                            break;
                    }
                    if (Eski_Durum == "KIL" || Eski_Durum == "XAL")
                    {
                        double.TryParse((G[j, "BidQty"]).ToString(), out Adet);
                    }
                    if (Eski_Durum == "NEW" || Eski_Durum == "PART" || Eski_Durum == "DESK")
                    {
                        double.TryParse((G[j, "AskQty"]).ToString(), out Adet);
                    }
                    if (OwnerOrg != "100")
                    {
                        owner.SendRequest("exec sp_OutstandingOrderSend '" + EscapeSql(SharedState.ProductName) + "','" + ParentOzelAliskod + "','" + EscapeSql(Emirsiz) + "','" + Adet.ToString("0") + "','" + EscapeSql(Button) + "','" + Fiyat.ToString("0.00") + "','" + EscapeSql(symbol) + "','" + EscapeSql(Cross) + "','" + emirsaati.ToString("yyyyMMddHHmmssfffffff") + "','" + EscapeSql(SharedState.UserName) + "','" + EscapeSql(EmirNo) + "','" + EscapeSql(OwnerOrg) + "'");
                    }
                    System.Threading.Thread.Sleep(30);
                }
                System.Threading.Thread.Sleep(30);
            }
            catch (Exception)
            {

            }
            Catcher.Checked = false;
        }
    }
    private void button2_Click(object sender, EventArgs e)
    {
        G.Refresh();
        string baslik = "<BR>TERMINAL v2<BR>DATE:" + System.DateTime.Now.ToString("dd.MM.yyyy") + " " +
            "<BR>DATE:" + System.DateTime.Now.ToString("dd.MM.yyyy") +
            "<BR>TIME: " + System.DateTime.Now.ToString("HH:mm:ss") + "000";
        System.Windows.Forms.SaveFileDialog ff = new SaveFileDialog();
        ff.Filter = "TXT Files (.txt)|*.txt";
        ff.RestoreDirectory = true;
        ff.DefaultExt = "txt";

        ff.FileName = "AcikEmirler " + DateTime.Now.ToString("yyyyMMddHHmmssfffffff") + ".txt";
        if (DialogResult.OK == ff.ShowDialog())
        {
            var hucre = System.IO.File.CreateText(ff.FileName);
            hucre.WriteLine(baslik);
            for (int ii = 0; ii < G.Rows.Count - 1; ii++)
            {
                string Button = ((G[ii + 1, "SEMBOL"])).ToString();
                if (!Button.Contains("<"))
                {
                    string emirsiz = Convert.ToString(G[ii + 1, "Emirsiz"]);
                    string emirNo = ((G[ii + 1, "Emir_No"])).ToString();
                    string adet = ((G[ii + 1, "AskQty"])).ToString();
                    string Etype = ((G[ii + 1, "Type"])).ToString();
                    string saat = ((G[ii + 1, "Saat"])).ToString();
                    string fiyat = NumberFormatter.FormatPrice(((G[ii + 1, "AskP"])).ToString());
                    string SecMen = ((G[ii + 1, "SecurityMenKod"])).ToString();
                    string Secid = Convert.ToString(G[ii + 1, "ADA"]);
                    string emirsaatsn = ((G[ii + 1, "TimeStamp"])).ToString();
                    if (Etype == "XAL" || Etype == "KIL")
                    {
                        adet = ((G[ii + 1, "BidQty"])).ToString();
                        fiyat = NumberFormatter.FormatPrice(((G[ii + 1, "BidP"])).ToString());
                    }
                    string ToplamTutar = Convert.ToString(Convert.ToDouble(adet) * Convert.ToDouble(fiyat));
                    string satir = string.Empty;
                    if (Secid == string.Empty)
                    {
                        satir = string.Format(@"'{0}','{1}','{2}' ,'{3}','{4}' ,'{5}','{6}','{7}','{8}','{9}' ,'{10}','{11}' ,'{12}', '{13}','{14}'",
                            SharedState.AuthToken, emirsiz, Button, SecMen, saat, emirNo, Etype, adet
                            , adet, adet, fiyat, emirsaatsn, ToplamTutar
                            , SecMen, Secid);
                    }
                    else
                    {
                        satir = "', '" + SharedState.AuthToken + "', '" + emirsiz + "', '" + Button + "', '" + Secid + "' ,'" + saat + "', '" + emirNo + "' ,'" + Etype + "', '" + adet + "', '" + adet + "', '" + adet + "', '" + fiyat + "', '" + emirsaatsn + "' ,'" + ToplamTutar + "', '" + SecMen + "', '" + Secid + "', '";
                    }
                    hucre.WriteLine(satir.Replace('\'', '"'));
                }
            }
            hucre.Flush();
            hucre.Close();

        }
    }
    private void button4_Click(object sender, EventArgs e)
    {
        G.Cols["Cross"].Visible = false;
        G.Cols["EmirId"].Visible = false;
        G.Cols["KaynakKod"].Visible = false;
        G.Cols["Emirsiz"].Visible = false;
        G.Cols["KatilimciKodu"].Visible = false;
        G.Cols["Catcher"].Visible = false;

        G.PrintGrid("AÇIK EMİRLER", C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog);
        G.Cols["Cross"].Visible = true;
        G.Cols["EmirId"].Visible = true;
        G.Cols["KaynakKod"].Visible = true;
        G.Cols["Emirsiz"].Visible = true;
        G.Cols["KatilimciKodu"].Visible = true;
        G.Cols["Catcher"].Visible = true;
    }
    private void G_BeginPrint(object sender, PrintEventArgs e)
    {
        if (!G.PrintParameters.PrintDocument.PrintController.IsPreview)
        {
            PrintDialog myDialog = new PrintDialog();
            G.PrintParameters.PrintDocument.DocumentName = "AÇIK EMİRLER";
            myDialog.Document = G.PrintParameters.PrintDocument;
            myDialog.AllowSelection = false;
            myDialog.AllowSomePages = true;
            myDialog.UseEXDialog = true;
            if (myDialog.ShowDialog() == DialogResult.OK)
            {
                G.PrintParameters.PrintDocument.PrinterSettings.PrinterName =
                    myDialog.PrinterSettings.PrinterName;
                G.PrintParameters.PrintDocument.PrinterSettings.PrintRange =
                    myDialog.PrinterSettings.PrintRange;
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
    private void Acik_FormClosing(object sender, FormClosingEventArgs e)
    {
        lock (syncLock)
        {
            Visiblity = false;
        }
    }
    private void tbAdet_Validating(object sender, CancelEventArgs e)
    {
        if (SharedState.TryParseCode(tbKonum.Text, out string Str))
        {
            tbKonum.Text = Str;
        }
    }
    private void Panel1_Paint(object sender, PaintEventArgs i)
    {
        MainForm.PaintHeader(sender, i);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    void G_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
    {
        lock (syncLock)
        {
            temizle();
            string ilk = G.Cols[e.Col].Caption;
            if (ilk == "SEMBOL")
            {
                Katilimci_SirayaSok();
            }
            if (ilk == "SecurityMenKod")
            {
                Katilimci_ADASIRASINA_GOREHIZALA();
            }
        }
    }
    private void temizle()
    {
        try
        {
            for (int j = 1; j < G.Rows.Count; j++)
            {
                if ((G[j, "SEMBOL"]).ToString().Contains("XXUTOP") || (G[j, "SEMBOL"]).ToString().Contains("XXX"))
                {
                    G.Rows.Remove(j);
                    j--;
                }
            }
        }
        catch { }
    }
    private void Catcher_CheckedChanged(object sender, EventArgs e)
    {
        for (int i = 1; i < G.Rows.Count; i++)
        {
            G[i, "Catcher"] = Convert.ToInt32(Catcher.Checked);
        }
    }
    private void tb_enter(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }
    private void FormKeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 13)
        {
            SubmitOrders(sender, null);
        }
        if (e.KeyChar >= 'A' && e.KeyChar <= 'Z' || e.KeyChar >= 'a' && e.KeyChar <= 'z' || e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8 || e.KeyChar == '-' || e.KeyChar == 92 || e.KeyChar == 47)
        {
            e.Handled = false;
        }
        else
        {
            e.Handled = true;
        }
    }
}
