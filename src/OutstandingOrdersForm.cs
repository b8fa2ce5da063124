/*
 * Lists outstanding orders in a C1FlexGrid and lets the user filter, regroup, mark, send, export
 * and print them. RequestOrderList turns the filter boxes and send checkboxes into a
 * stored-procedure call passed to owner.SendRequest. LoadRows rebuilds the grid from a full reply,
 * while AddOrderRow and RemoveRowsMatching change one row at a time. After a sort, grid_AfterSort
 * inserts subtotal rows whose SEMBOL text contains "<", and several handlers use that mark to skip
 * them. Most grid changes run inside lock(syncLock). The Visiblity flag is raised at the end of
 * Acik_Load and dropped on closing, and it gates the three data-entry methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

/// <summary>
/// Uses owner, syncLock and SetDefaultControls without declaring them, so they are inherited. The
/// grid's column keys (SEMBOL, Emir_No, Konum and the rest) come from the ColumnInfo resource
/// loaded in Initialize_Component, and every by-name column lookup in this class depends on that
/// resource defining the key.
/// </summary>
public sealed class OutstandingOrdersForm : BaseForm
{
    /// <summary>
    /// Static scratch range shared by every instance of this form. It applies a style to a whole
    /// row by spanning columns 0 to Cols.Count-1.
    /// </summary>
    static CellRange CR;
    /// <summary>
    /// Static scratch style, used only while CreateStyles registers the named row styles.
    /// </summary>
    static CellStyle CS;
    /// <summary>
    /// Gate for LoadRows, AddOrderRow and RemoveRowsMatching. It is false until Acik_Load finishes
    /// its setup and false again after FormClosing, so data arriving outside that window is dropped
    /// instead of being written to the grid.
    /// </summary>
    bool Visiblity;
    IContainer components;
    C1FlexGrid grid;
    Panel panel1;
    TextBox tbSymbol;
    TextBox tbClient;
    TextBox tbFirm;
    TextBox tbExchangeId;
    Button btnFill;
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
    Button btnExport;
    Button btnClear;
    Button btnPrint;
    CheckBox sendFortis;
    CheckBox sendAnadolu;
    CheckBox sendDeniz;
    CheckBox sendAbh;
    CheckBox sendIsBank;
    /// <summary>
    /// Keeps the main form for SendRequest, GetClientFirm, OrderTicket and ShowChild. The named row
    /// styles are created later in Acik_Load, not here, which is why Visiblity is raised only after
    /// CreateStyles has run.
    /// </summary>
    public OutstandingOrdersForm(MainForm mainForm)
    {
        owner = mainForm;
        Initialize_Component();
    }
    /// <summary>
    /// Clears the grid and asks for a fresh list. The reply is not read here, so the grid stays at
    /// its header row until LoadRows receives the result. This runs from btnFill, from Enter in a
    /// filter box, and once from Acik_Load.
    /// </summary>
    public void RequestOrderList(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            grid.Rows.MinSize = 25;
            // If the box was checked, unchecking it fires Catcher_CheckedChanged, which writes 0
            // into every row's Catcher cell just before those rows are dropped.
            Catcher.Checked = false;
            btnFill.Enabled = false;
            // Row 0 is the header, so a count of 1 removes every data row and subtotal row.
            grid.Rows.Count = 1;
            StringBuilder strprocedure = new StringBuilder();
            // Each free-text filter goes through EscapeSql. cbTip is a DropDownList, so its text
            // is limited to its fixed items or empty, and it is inserted as is.
            strprocedure.AppendFormat("exec rpt_OutstandingOrderList_COKLU @Type='{0}' ,@Symbol='{1}', @AccOwnerID='{2}',@AccountID='{3}',@RefID='{4}',@SendList='{5}'",
                cbTip.Text, EscapeSql(tbSymbol.Text), EscapeSql(tbClient.Text), EscapeSql(tbFirm.Text), EscapeSql(tbExchangeId.Text), OzelListGonder());
            // When Type and the four text filters are all empty, this strips the five empty
            // parameters so only the @SendList part follows the procedure name. If any filter has
            // a value, the pattern does not match and the full parameter list is sent.
            strprocedure.Replace("exec rpt_OutstandingOrderList_COKLU @Type='' ,@Symbol='', @AccOwnerID='',@AccountID='',@RefID=''"
   , "exec rpt_OutstandingOrderList_COKLU");
            owner.SendRequest(strprocedure.ToString());
            // btnFill is disabled only while the request is built and handed to SendRequest.
            btnFill.Enabled = true;
        }
    }
    /// <summary>
    /// Doubles every single quote so a value stays inside its quoted SQL literal; for example AB'C
    /// becomes AB''C. A null value is returned as null.
    /// </summary>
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
    /// <summary>
    /// Removes a grid row whose Emir_No equals emirNo, then refreshes the count. Any exception,
    /// such as a null cell, is swallowed and leaves the label as it was.
    /// </summary>
    public void RemoveRowsMatching(string emirNo)
    {
        if (Visiblity)
        {
            lock (syncLock)
            {
                try
                {
                    for (int i = 1; i < grid.Rows.Count; i++)
                    {
                        // Subtotal rows carry "<" in SEMBOL and hold no real order number, so they
                        // are never matched.
                        if (!((grid[i, "SEMBOL"]).ToString().Contains("<")))
                        {
                            if (((grid[i, "Emir_No"])).ToString() == emirNo)
                            {
                                grid.Rows.Remove(i);
                            }
                        }
                    }
                    // Rows.Count - 1 counts every non-header row, subtotal rows included.
                    lblExecCount.Text = (grid.Rows.Count - 1) + "";
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// Applies one pipe-separated order update. The update is dropped if it fails the client,
    /// symbol or firm filter, or if its order number is already shown; otherwise any row with the
    /// same Konum is removed and a new row is appended at the bottom. Fields read: 1 client, 5
    /// quantity, 6 price, 10 Konum, 11 order number, 12 symbol, 13 and 20 times, 15 status, 17
    /// user, 19 cross. Any exception, such as a message too short for index 20, is swallowed,
    /// possibly after the row has already been appended.
    /// </summary>
    public void AddOrderRow(string rowData)
    {
        try
        {
            if (Visiblity)
            {
                lock (syncLock)
                {
                    string[] Dizi = rowData.Split('|');
                    #region Filtre
                    // An empty box turns its filter off. Otherwise the trimmed box text must equal
                    // the field exactly.
                    if (tbClient.Text.Trim() != string.Empty && tbClient.Text.Trim() != Dizi[1]) return;
                    if (tbSymbol.Text.Trim() != string.Empty && tbSymbol.Text.Trim() != Dizi[12]) return;
                    // The firm lookup runs only after the client and symbol checks pass, and it
                    // runs even when tbFirm is empty.
                    string strFirm = owner.GetClientFirm(Dizi[1]);
                    if (tbFirm.Text.Trim() != string.Empty && tbFirm.Text.Trim() != strFirm) return;
                    string Emir_no = Dizi[11];
                    #endregion

                    #region Varsa Eski Tr Sil
                    // One pass makes both checks. A row sharing Konum that sits above a row with
                    // the same order number is therefore already gone when the early return is
                    // taken.
                    for (int i = 1; i < grid.Rows.Count; i++)
                    {
                        if (!((grid[i, "SEMBOL"]).ToString().Contains("<")))
                        {
                            string GridEmirNo = (grid[i, "Emir_No"]).ToString();
                            string GridBorsaNo = (grid[i, "Konum"]).ToString();
                            if (GridEmirNo == Emir_no)
                            {
                                // An order number already in the grid means the update is ignored,
                                // not merged.
                                return;
                            }
                            if (GridBorsaNo == Dizi[10])
                            {
                                // i-- re-reads the row that shifted up into position i after the
                                // removal.
                                grid.Rows.Remove(i);
                                i--;
                            }
                        }
                    }
                    #endregion

                    #region Griddoldur
                    // The row is appended after the scan, so the grid's sort order is not kept and
                    // no subtotal row is updated.
                    Row R = grid.Rows.Add();
                    string strDurum = Dizi[15];
                    R["SEMBOL"] = Dizi[12];
                    R["Kullaniciİsim"] = Dizi[17];
                    R["Symbol"] = Dizi[6];
                    // NEW and PART orders put quantity and price on the Ask side; every other
                    // status goes to the Bid side with the XAL style. The Symbol column receives
                    // the price text as a hidden copy, which the double-click and send handlers
                    // read as the price.
                    if (strDurum == "NEW" || strDurum == "PART")
                    {
                        R.Style = grid.Styles["NEW"];
                        R["BidQty"] = 0;
                        R["BidP"] = 0d;
                        R["AskQty"] = Dizi[5];
                        R["AskP"] = Convert.ToDouble(Dizi[6]);
                    }
                    else
                    {
                        R.Style = grid.Styles["XAL"];
                        R["BidQty"] = Dizi[5];
                        R["BidP"] = Convert.ToDouble(Dizi[6]);
                        R["AskQty"] = 0;
                        R["AskP"] = 0d;
                    }
                    // Column 0 is the editable check column, and new rows start unmarked.
                    R[0] = false;
                    R["SecurityMenKod"] = Dizi[1];
                    R["Type"] = strDurum;
                    R["Emir_No"] = Emir_no;

                    try
                    {
                        // The exchange time is shifted forward by five hours. The input has
                        // milliseconds only, so the six-digit fraction ends in three zeros (.345
                        // prints as .345000). A malformed field leaves Saat empty instead of
                        // dropping the row.
                        DateTime dt = DateTime.ParseExact(Dizi[13], "yyMMddHHmmssfff", null);
                        dt = dt.AddHours(5);
                        R["Saat"] = dt.ToString("yy.MM.dd.HH:mm:ss.ffffff");
                    }
                    catch
                    {
                    }

                    // A ten-character order number holds the participant code in positions 1 to 3;
                    // for example A123456789 gives 123. The code 100 is replaced by the client
                    // code, and any other length yields 000.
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
                    // Seans is set to TOP for these rows, which grid_MouseDoubleClick requires
                    // before opening a ticket.
                    R["Seans"] = "TOP";
                    R["Group"] = "0";
                    R["Cross"] = Dizi[19];
                    // Unlike Saat, this parse has no guard of its own. A bad field throws to the
                    // outer catch after the row is already in the grid, leaving the row partly
                    // filled and the count label unchanged. The stored text keeps six of the seven
                    // fractional digits, in the form btnClear_Click parses back.
                    DateTime timeStamp = DateTime.ParseExact(Dizi[20], "yyyyMMddHHmmssfffffff", null);
                    R["TimeStamp"] = timeStamp.ToString("HH:mm:ss.ffffff").ToUpper();
                    #endregion
                    // The count includes subtotal rows.
                    lblExecCount.Text = (grid.Rows.Count - 1) + "";
                }
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Replaces the whole grid with a reply of lines separated by Environment.NewLine, where each
    /// line's fields are separated by quote-comma-quote. The rows are sized first and then filled
    /// by index. A line that fails to parse keeps whatever cells were set before the failure.
    /// btnFill is re-enabled and the count is shown with a Sonuç suffix.
    /// </summary>
    public void LoadRows(string reply)
    {
        try
        {
            if (Visiblity)
            {
                // With "\r\n" as the separator, "a\r\nb\r\n" splits into three pieces, giving
                // header plus rows 1 and 2, and the loop stops before the empty third piece. A
                // reply without the trailing separator, such as "a\r\nb", shows only its first
                // line.
                string[] Satirlar = reply.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                // The grid is cleared before the lock is taken and resized inside it.
                grid.Rows.Count = 1;
                lock (syncLock)
                {
                    Thread.Sleep(10);
                    // Sized to the piece count so that row j = Satir + 1 exists for every line
                    // read. The new rows start blank.
                    grid.Rows.Count = Satirlar.Length;
                    try
                    {
                        for (int Satir = 0; Satir < Satirlar.Length - 1; Satir++)
                        {
                            try
                            {
                                int j = Satir + 1;
                                // Field order: 0 symbol, 1 user, 2 price, 3 quantity, 4 client, 5
                                // order number, 6 status, 7 time text, 8 Konum, 9 cross, 10 group,
                                // 11 time stamp. Index 9 also seeds the participant code.
                                string[] Dizi = Satirlar[Satir].Split(new string[] { "','" }, StringSplitOptions.None);
                                string Sembol = Dizi[0];
                                string Kullanici = Dizi[1];
                                double Fiyat = Convert.ToDouble(Dizi[2]);
                                int Adet = Convert.ToInt32(Dizi[3]);
                                string Client = Dizi[4];
                                string EmirNo = Dizi[5];
                                string Durum = Dizi[6];
                                string Saat = Dizi[7];
                                string KatilimciKodu = Dizi[9];
                                string BorsaNo = Dizi[8];
                                string Cross = Dizi[9];
                                string Seans = "TOP";
                                string Group = Dizi[10];
                                string TimeStamp = Dizi[11];
                                // Same participant rule as AddOrderRow, except that other lengths
                                // keep field 9 instead of 000.
                                if (EmirNo.Length == 10)
                                {
                                    KatilimciKodu = EmirNo.Substring(1, 3);
                                    if (KatilimciKodu == "100")
                                    {
                                        KatilimciKodu = Dizi[1];
                                    }
                                }

                                grid[j, "SEMBOL"] = Sembol;
                                grid[j, "Kullaniciİsim"] = Kullanici;
                                grid[j, "Symbol"] = Fiyat;
                                // Here DESK joins NEW and PART on the Ask side. The group field,
                                // not the status, picks the DESK variant of each style.
                                if (Durum == "NEW" || Durum == "PART" || Durum == "DESK")
                                {
                                    if (Group == "DESK")
                                    {
                                        // Styles the whole row, from column 0 to the last column,
                                        // through the shared CR.
                                        CR = grid.GetCellRange(j, 0, j, grid.Cols.Count - 1);
                                        CR.Style = grid.Styles["AlisDESK"];
                                    }
                                    else
                                    {
                                        CR = grid.GetCellRange(j, 0, j, grid.Cols.Count - 1);
                                        CR.Style = grid.Styles["NEW"];

                                    }
                                    grid[j, "BidQty"] = 0;
                                    grid[j, "BidP"] = 0d;
                                    grid[j, "AskQty"] = Adet;
                                    grid[j, "AskP"] = Fiyat;
                                }
                                else
                                {
                                    if (Group == "DESK")
                                    {
                                        CR = grid.GetCellRange(j, 0, j, grid.Cols.Count - 1);
                                        CR.Style = grid.Styles["ALIS2DESK"];
                                    }
                                    else
                                    {
                                        CR = grid.GetCellRange(j, 0, j, grid.Cols.Count - 1);
                                        CR.Style = grid.Styles["XAL"];

                                    }
                                    grid[j, "BidQty"] = Adet;
                                    grid[j, "BidP"] = Fiyat;
                                    grid[j, "AskQty"] = 0;
                                    grid[j, "AskP"] = 0d;
                                }
                                // Rows start unmarked in the check column, as in AddOrderRow.
                                grid[j, 0] = false;
                                grid[j, "SecurityMenKod"] = Client;
                                grid[j, "Type"] = Durum;
                                grid[j, "Seans"] = Seans;
                                grid[j, "Emir_No"] = EmirNo;
                                grid[j, "Saat"] = Saat;
                                grid[j, "KatilimciKodu"] = KatilimciKodu;
                                grid[j, "Konum"] = BorsaNo;
                                grid[j, "Cross"] = Cross;
                                grid[j, "Group"] = Group;
                                grid[j, "TimeStamp"] = TimeStamp;
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                    btnFill.Enabled = true;
                    // Lines that failed to parse still occupy their rows and are counted.
                    lblExecCount.Text = string.Format("{0} Sonuç", grid.Rows.Count - 1);
                    grid.Refresh();
                }
            }
        }
        catch
        {

        }
    }
    /// <summary>
    /// Builds per-symbol subtotals. After sorting, the rows are walked, and at each change of
    /// symbol a row "-&gt; SYM &lt;-" is inserted with that symbol's summed Ask and Bid quantities
    /// and their quantity-weighted average prices. A KIL or XAL row feeds the Bid side; any other
    /// status feeds the Ask side. Example: Ask rows of 100 at 10.00 and 300 at 10.40 give quantity
    /// 400 and price (1000 + 3120) / 400 = 10.30.
    /// </summary>
    private void Katilimci_SirayaSok()
    {
        int KodYeri = grid.Cols["SEMBOL"].DataIndex;
        int HesapYeri = grid.Cols["SecurityMenKod"].DataIndex;
        grid.Sort(SortFlags.Ascending, HesapYeri);
        // The second sort, on SEMBOL, decides the grouping: rows of one symbol end up adjacent
        // whatever the first sort left.
        grid.Sort(SortFlags.Ascending, KodYeri);
        // A zero-valued sentinel row with symbol XXX goes last, so the loop sees one more symbol
        // change after the real rows and emits the final group's subtotal. The sentinel is removed
        // at the end, and temizle deletes any XXX row before the next regroup.
        grid.Rows.Add();
        grid[grid.Rows.Count - 1, KodYeri] = "XXX";
        grid[grid.Rows.Count - 1, HesapYeri] = "XXX";

        grid[grid.Rows.Count - 1, "AskQty"] = 0;
        grid[grid.Rows.Count - 1, "BidQty"] = 0;
        grid[grid.Rows.Count - 1, "AskP"] = 0;
        grid[grid.Rows.Count - 1, "BidP"] = 0;

        // Row 1 exists even when there are no data rows, because the sentinel has just been added.
        string Guncel = (grid[1, "SEMBOL"]).ToString();
        int ASK1 = 0;
        int BID1 = 0;
        double ASK1prc = 0;
        double BID1prc = 0;

        for (int j = 1; j < grid.Rows.Count; j++)
        {
            if (Guncel != (grid[j, "SEMBOL"]).ToString())
            {
                string eskiKod = Guncel;
                Guncel = (grid[j, "SEMBOL"]).ToString();
                // The subtotal is inserted at j, which pushes the row that started the new symbol
                // down to j+1. The next iteration then counts that row under the new symbol.
                grid.Rows.Insert(j);
                grid[j, "SEMBOL"] = "-> " + eskiKod + " <-";
                grid[j, "AskQty"] = ASK1;
                grid[j, "BidQty"] = BID1;
                // The zero test returns 0 for a side with no priced quantity instead of dividing 0
                // by 0.
                grid[j, "AskP"] = Math.Round((ASK1prc == 0 ? 0.0 : ASK1prc / ASK1), 2);
                grid[j, "BidP"] = Math.Round((BID1prc == 0 ? 0.0 : BID1prc / BID1), 2);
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
                    // Only one side is read per row, chosen by Type. TryParse leaves 0 for a blank
                    // or non-numeric cell.
                    if ((grid[j, "Type"]).ToString() == "KIL" || (grid[j, "Type"]).ToString() == "XAL")
                    {
                        int.TryParse((grid[j, "BidQty"]).ToString(), out bid1);
                    }
                    else
                    {
                        int.TryParse((grid[j, "AskQty"]).ToString(), out ask1);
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
                    if ((grid[j, "Type"]).ToString() == "KIL" || (grid[j, "Type"]).ToString() == "XAL")
                    {
                        double.TryParse((grid[j, "BidP"]).ToString(), out bid1prc);
                    }
                    else
                    {
                        double.TryParse((grid[j, "AskP"]).ToString(), out ask1prc);
                    }
                }
                catch (Exception rr)
                {
                    rr.ToString();
                }
                // The running price sum is weighted by quantity, so the division at the next
                // symbol change yields a per-unit average.
                ASK1prc += ask1prc * ask1;
                BID1prc += bid1prc * bid1;
            }
        }
        // Drops the sentinel, which is again the last row.
        grid.Rows.Remove(grid.Rows.Count - 1);
    }
    /// <summary>
    /// Builds subtotals per symbol and owner. After sorting, a bold gray row "-&gt;SYM&lt;-" is
    /// inserted whenever either the symbol or the owner changes, carrying summed quantities and
    /// weighted average prices. A second pass can then add "=&gt; owner &lt;=" rows after rows
    /// whose SEMBOL contains HEADER. Unlike Katilimci_SirayaSok, both the Ask and Bid cells of
    /// every row are added, whatever its Type.
    /// </summary>
    private void Katilimci_ADASIRASINA_GOREHIZALA()
    {
        int KodYeri = grid.Cols["SEMBOL"].DataIndex;
        int HesapYeri = grid.Cols["SecurityMenKod"].DataIndex;
        grid.Sort(SortFlags.Ascending, KodYeri);
        // The sort on SecurityMenKod runs last, but groups are detected on both columns below.
        grid.Sort(SortFlags.Ascending, HesapYeri);
        // The XXUTOP/XXX sentinel closes the last group, and its SEMBOL is also what the later
        // pass searches for.
        grid.Rows.Add();
        grid[grid.Rows.Count - 1, KodYeri] = "XXUTOP";
        grid[grid.Rows.Count - 1, HesapYeri] = "XXX";
        grid[grid.Rows.Count - 1, "AskQty"] = 0;
        grid[grid.Rows.Count - 1, "BidQty"] = 0;
        grid[grid.Rows.Count - 1, "AskP"] = 0;
        grid[grid.Rows.Count - 1, "BidP"] = 0;

        string GuncelKatilimci = (grid[1, "SEMBOL"]).ToString();
        string GuncelOwnerID = (grid[1, "SecurityMenKod"]).ToString();
        int ASK1 = 0;
        int BID1 = 0;
        double ASK1prc = 0;
        double BID1prc = 0;
        int BaslikSatiri;

        for (int j = 1; j < grid.Rows.Count; j++)
        {
            // When either column changes, the inserted row is labelled with the previous symbol
            // and given the previous owner.
            if (GuncelKatilimci != (grid[j, "SEMBOL"]).ToString() || GuncelOwnerID != (grid[j, "SecurityMenKod"]).ToString())
            {
                string eskiAd = GuncelKatilimci;
                GuncelKatilimci = (grid[j, "SEMBOL"]).ToString();
                grid.Rows.Insert(j);
                CR = grid.GetCellRange(j, 0, j, grid.Cols.Count - 1);
                CR.Style = grid.Styles["SatisBOLD"];
                grid[j, "SEMBOL"] = (string.Format("->{0}<-", eskiAd));
                grid[j, "AskQty"] = ASK1;
                grid[j, "BidQty"] = BID1;
                grid[j, "AskP"] = Math.Round((ASK1prc == 0 ? 0.0 : ASK1prc / ASK1), 2);
                grid[j, "BidP"] = Math.Round((BID1prc == 0 ? 0.0 : BID1prc / BID1), 2);
                grid[j, "SecurityMenKod"] = GuncelOwnerID;
                // Instead of zeroing the totals and letting the loop reach the new group's first
                // row, j moves onto that row and the totals are seeded with its values. The for
                // loop's own increment then moves on to the following row.
                j++;
                GuncelOwnerID = (grid[j, "SecurityMenKod"]).ToString();
                int ask1 = 0;
                int bid1 = 0;
                try
                {
                    int.TryParse((grid[j, "AskQty"]).ToString(), out ask1);
                    int.TryParse((grid[j, "BidQty"]).ToString(), out bid1);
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
                    double.TryParse((grid[j, "AskP"]).ToString(), out ask1prc);
                    double.TryParse((grid[j, "BidP"]).ToString(), out bid1prc);
                }
                catch (Exception rr)
                {
                    rr.ToString();
                }
                // Seeded price sums are price times quantity, matching the += form below, so the
                // average stays weighted. Example: a seed row of 200 at 5.00 gives 200 and 1000.
                ASK1prc = ask1prc * ask1;
                BID1prc = bid1prc * bid1;
            }
            else
            {
                int ask1 = 0;
                int bid1 = 0;
                try
                {
                    int.TryParse((grid[j, "AskQty"]).ToString(), out ask1);
                    int.TryParse((grid[j, "BidQty"]).ToString(), out bid1);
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
                    double.TryParse((grid[j, "AskP"]).ToString(), out ask1prc);
                    double.TryParse((grid[j, "BidP"]).ToString(), out bid1prc);
                }
                catch (Exception rr)
                {
                    rr.ToString();
                }
                ASK1prc += ask1prc * ask1;
                BID1prc += bid1prc * bid1;
            }
        }
        // Finds the sentinel, taking its owner as the starting owner and its index as the
        // insertion anchor.
        BaslikSatiri = 0;
        for (int j = 1; j < grid.Rows.Count; j++)
        {
            if ((grid[j, "SEMBOL"]).ToString().Contains("XXUTOP"))
            {
                GuncelOwnerID = (grid[j, "SecurityMenKod"]).ToString();
                BaslikSatiri = j;
                break;
            }
        }
        // For a row whose SEMBOL contains HEADER and whose owner differs, a gray "=> owner <=" row
        // is inserted after the anchor with the totals gathered so far, and that row becomes the
        // new anchor. A row with the same owner only extends the totals.
        for (int j = 1; j < grid.Rows.Count; j++)
        {
            if ((grid[j, "SEMBOL"]).ToString().Contains("HEADER"))
            {
                if (GuncelOwnerID != (grid[j, "SecurityMenKod"]).ToString())
                {
                    string eskiKod = GuncelOwnerID;
                    grid.Rows.Insert(BaslikSatiri + 1);
                    CR = grid.GetCellRange(BaslikSatiri + 1, 0, BaslikSatiri + 1, grid.Cols.Count - 1);
                    CR.Style = grid.Styles["SatisR"];
                    grid[BaslikSatiri + 1, "SEMBOL"] = string.Format("=> {0} <=", eskiKod);
                    grid[BaslikSatiri + 1, "AskQty"] = ASK1;
                    grid[BaslikSatiri + 1, "BidQty"] = BID1;
                    // These owner rows show the rounded price sums themselves, not averages as in
                    // the subtotal rows above.
                    grid[BaslikSatiri + 1, "AskP"] = Math.Round(ASK1prc, 2);
                    grid[BaslikSatiri + 1, "BidP"] = Math.Round(BID1prc, 2);
                    ASK1 = 0;
                    BID1 = 0;
                    ASK1prc = 0;
                    BID1prc = 0;
                    j++;
                    int ask1 = 0;
                    int bid1 = 0;
                    try
                    {
                        int.TryParse((grid[j, "AskQty"]).ToString(), out ask1);
                        int.TryParse((grid[j, "BidQty"]).ToString(), out bid1);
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
                        double.TryParse((grid[j, "AskP"]).ToString(), out ask1prc);
                        double.TryParse((grid[j, "BidP"]).ToString(), out bid1prc);
                    }
                    catch (Exception rr)
                    {
                        rr.ToString();
                    }
                    ASK1prc = ask1prc * ask1;
                    BID1prc = bid1prc * bid1;
                    GuncelOwnerID = (grid[j, "SecurityMenKod"]).ToString();
                    BaslikSatiri = j;
                }
                else
                {
                    BaslikSatiri = j;
                    int ask1 = 0;
                    int bid1 = 0;
                    try
                    {
                        int.TryParse((grid[j, "AskQty"]).ToString(), out ask1);
                        int.TryParse((grid[j, "BidQty"]).ToString(), out bid1);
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
                        double.TryParse((grid[j, "AskP"]).ToString(), out ask1prc);
                        double.TryParse((grid[j, "BidP"]).ToString(), out bid1prc);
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
        // Removes the grid's last row, where the sentinel was appended.
        grid.Rows.Remove(grid.Rows.Count - 1);
    }
    /// <summary>
    /// Builds and lays out the controls and wires their events. Column layout and base styles come
    /// from the form's resource file, not from code.
    /// </summary>
    private void Initialize_Component()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutstandingOrdersForm));
        grid = new C1FlexGrid();
        this.panel1 = new System.Windows.Forms.Panel();
        this.btnPrint = new System.Windows.Forms.Button();
        this.btnExport = new System.Windows.Forms.Button();
        this.btnClear = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.lblExecCount = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.cbTip = new System.Windows.Forms.ComboBox();
        this.tbExchangeId = new System.Windows.Forms.TextBox();
        this.tbFirm = new System.Windows.Forms.TextBox();
        this.tbClient = new System.Windows.Forms.TextBox();
        this.tbSymbol = new System.Windows.Forms.TextBox();
        this.btnFill = new System.Windows.Forms.Button();
        this.Catcher = new System.Windows.Forms.CheckBox();
        this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
        this.printDocument1 = new System.Drawing.Printing.PrintDocument();
        this.sendDeniz = new System.Windows.Forms.CheckBox();
        this.sendIsBank = new System.Windows.Forms.CheckBox();
        this.sendAbh = new System.Windows.Forms.CheckBox();
        this.sendAnadolu = new System.Windows.Forms.CheckBox();
        this.sendFortis = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // grid
        // 
        this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.grid.BackColor = System.Drawing.SystemColors.HighlightText;
        // Column names, captions and order come from this resource string, and every grid[row,
        // "name"] and Cols["name"] lookup in the class relies on it.
        this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
        this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grid.ExtendLastCol = true;
        this.grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
        this.grid.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grid.ForeColor = System.Drawing.SystemColors.WindowText;
        this.grid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
        this.grid.Location = new System.Drawing.Point(0, 41);
        this.grid.Name = "grid";
        this.grid.Rows.Count = 1;
        this.grid.ScrollTips = true;
        this.grid.ShowCursor = true;
        this.grid.Size = new System.Drawing.Size(1077, 490);
        // Replaces the style collection from a resource. CreateStyles later adds the named row
        // styles to this collection.
        this.grid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("GridPaint"));
        this.grid.TabIndex = 15;
        // AfterSort drives the subtotal regrouping, BeginPrint adds the printer dialog, and a
        // double-click opens an order ticket.
        this.grid.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.grid_AfterSort);
        this.grid.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.grid_BeginPrint);
        this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.sendDeniz);
        this.panel1.Controls.Add(this.sendIsBank);
        this.panel1.Controls.Add(this.sendAbh);
        this.panel1.Controls.Add(this.sendAnadolu);
        this.panel1.Controls.Add(this.sendFortis);
        this.panel1.Controls.Add(this.btnPrint);
        this.panel1.Controls.Add(this.btnExport);
        this.panel1.Controls.Add(this.btnClear);
        this.panel1.Controls.Add(this.label2);
        this.panel1.Controls.Add(this.textBox1);
        this.panel1.Controls.Add(this.lblExecCount);
        this.panel1.Controls.Add(this.label12);
        this.panel1.Controls.Add(this.label10);
        this.panel1.Controls.Add(this.label7);
        this.panel1.Controls.Add(this.label6);
        this.panel1.Controls.Add(this.label5);
        this.panel1.Controls.Add(this.cbTip);
        this.panel1.Controls.Add(this.tbExchangeId);
        this.panel1.Controls.Add(this.tbFirm);
        this.panel1.Controls.Add(this.tbClient);
        this.panel1.Controls.Add(this.tbSymbol);
        this.panel1.Controls.Add(this.btnFill);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(1077, 41);
        this.panel1.TabIndex = 17;
        this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
        // 
        // btnPrint
        // 
        this.btnPrint.BackColor = System.Drawing.Color.Transparent;
        this.btnPrint.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnPrint.Location = new System.Drawing.Point(768, 9);
        this.btnPrint.Name = "btnPrint";
        this.btnPrint.Size = new System.Drawing.Size(61, 23);
        this.btnPrint.TabIndex = 14;
        this.btnPrint.Text = "YAZDIR";
        this.btnPrint.UseVisualStyleBackColor = false;
        this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
        // 
        // btnExport
        // 
        this.btnExport.BackColor = System.Drawing.Color.Transparent;
        this.btnExport.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnExport.Location = new System.Drawing.Point(704, 9);
        this.btnExport.Name = "btnExport";
        this.btnExport.Size = new System.Drawing.Size(61, 23);
        this.btnExport.TabIndex = 13;
        this.btnExport.Text = "DAĞIT";
        this.btnExport.UseVisualStyleBackColor = false;
        this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
        // 
        // btnClear
        // 
        this.btnClear.BackColor = System.Drawing.Color.Transparent;
        this.btnClear.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClear.Location = new System.Drawing.Point(571, 9);
        this.btnClear.Name = "btnClear";
        this.btnClear.Size = new System.Drawing.Size(61, 23);
        this.btnClear.TabIndex = 12;
        this.btnClear.Text = "TEMİZLE";
        this.btnClear.UseVisualStyleBackColor = false;
        this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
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
        // tbExchangeId
        // 
        this.tbExchangeId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tbExchangeId.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbExchangeId.Location = new System.Drawing.Point(244, 17);
        this.tbExchangeId.Name = "tbExchangeId";
        this.tbExchangeId.Size = new System.Drawing.Size(43, 20);
        this.tbExchangeId.TabIndex = 5;
        this.tbExchangeId.Enter += new System.EventHandler(this.tb_enter);
        this.tbExchangeId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormKeyPress);
        // 
        // tbFirm
        // 
        this.tbFirm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tbFirm.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbFirm.Location = new System.Drawing.Point(202, 17);
        this.tbFirm.Name = "tbFirm";
        this.tbFirm.Size = new System.Drawing.Size(41, 20);
        this.tbFirm.TabIndex = 4;
        this.tbFirm.Enter += new System.EventHandler(this.tb_enter);
        this.tbFirm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormKeyPress);
        // 
        // tbClient
        // 
        this.tbClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tbClient.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbClient.Location = new System.Drawing.Point(52, 17);
        this.tbClient.Name = "tbClient";
        this.tbClient.Size = new System.Drawing.Size(60, 20);
        this.tbClient.TabIndex = 2;
        this.tbClient.Enter += new System.EventHandler(this.tb_enter);
        this.tbClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormKeyPress);
        this.tbClient.Validating += new System.ComponentModel.CancelEventHandler(this.tbClient_Validating);
        // 
        // tbSymbol
        // 
        this.tbSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.tbSymbol.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbSymbol.Location = new System.Drawing.Point(114, 17);
        this.tbSymbol.Name = "tbSymbol";
        this.tbSymbol.Size = new System.Drawing.Size(87, 20);
        this.tbSymbol.TabIndex = 3;
        this.tbSymbol.Enter += new System.EventHandler(this.tb_enter);
        this.tbSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormKeyPress);
        // 
        // btnFill
        // 
        this.btnFill.BackColor = System.Drawing.Color.Transparent;
        this.btnFill.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnFill.Location = new System.Drawing.Point(507, 9);
        this.btnFill.Name = "btnFill";
        this.btnFill.Size = new System.Drawing.Size(61, 23);
        this.btnFill.TabIndex = 11;
        this.btnFill.Text = "DOLDUR";
        this.btnFill.UseVisualStyleBackColor = false;
        // Clicking btnFill, pressing Enter through the AcceptButton, and Enter in a filter box all
        // lead to RequestOrderList.
        this.btnFill.Click += new System.EventHandler(this.RequestOrderList);
        // 
        // Catcher
        // 
        this.Catcher.AutoSize = true;
        this.Catcher.Location = new System.Drawing.Point(10, 46);
        this.Catcher.Name = "Catcher";
        this.Catcher.Size = new System.Drawing.Size(15, 14);
        this.Catcher.TabIndex = 16;
        this.Catcher.UseVisualStyleBackColor = true;
        // Toggling this box marks or clears every row through Catcher_CheckedChanged.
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
        // Every send checkbox starts checked, so the first request lists all five codes.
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
        this.AcceptButton = this.btnFill;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1077, 531);
        // Catcher is added first and so sits in front of the grid at the grid's top-left corner.
        this.Controls.Add(this.Catcher);
        this.Controls.Add(this.grid);
        // Docking is laid out from the last control added, so panel1, added last, takes its top
        // strip before the grid fills the rest.
        this.Controls.Add(this.panel1);
        this.Name = "Acik";
        this.Text = "AÇIK POZİSYON";
        // Load finishes setup and raises Visiblity, FormClosing lowers it, and VisibleChanged
        // resets the filters each time the form is shown.
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Acik_FormClosing);
        this.Load += new System.EventHandler(this.Acik_Load);
        this.VisibleChanged += new System.EventHandler(this.Acik_VisibleChanged);
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    /// <summary>
    /// Registers the named row styles used by the fill and grouping code, each bold at the given
    /// size. Pairs share colors: KIL with XAL, PART with NEW, and SatisR with SatisBOLD. It is
    /// called from Acik_Load before Visiblity lets rows in.
    /// </summary>
    public void CreateStyles(float size)
    {
        CS = grid.Styles.Add("XAL");
        // The family of the first added style's font is reused for every style, so the styles
        // differ only in color.
        var fName = CS.Font.FontFamily.Name;
        CS.BackColor = Color.FromArgb(227, 211, 162);
        CS.ForeColor = Color.FromArgb(126, 95, 1);
        CS.Font = new Font(fName, size, FontStyle.Bold);

        CS = grid.Styles.Add("ALIS2DESK");
        CS.BackColor = Color.FromArgb(240, 230, 200);
        CS.ForeColor = Color.Black;
        CS.Font = new Font(fName, size, FontStyle.Bold);

        CS = grid.Styles.Add("KIL");
        CS.BackColor = Color.FromArgb(227, 211, 162);
        CS.ForeColor = Color.FromArgb(126, 95, 1);
        CS.Font = new Font(fName, size, FontStyle.Bold);

        CS = grid.Styles.Add("NEW");
        CS.BackColor = Color.FromArgb(167, 220, 246);
        CS.ForeColor = Color.FromArgb(9, 116, 168);
        CS.Font = new Font(fName, size, FontStyle.Bold);

        CS = grid.Styles.Add("AlisDESK");
        CS.BackColor = Color.FromArgb(190, 230, 250);
        CS.ForeColor = Color.Black;
        CS.Font = new Font(fName, size, FontStyle.Bold);

        CS = grid.Styles.Add("PART");
        CS.BackColor = Color.FromArgb(167, 220, 246);
        CS.ForeColor = Color.FromArgb(9, 116, 168);
        CS.Font = new Font(fName, size, FontStyle.Bold);

        CS = grid.Styles.Add("SatisR");
        CS.ForeColor = Color.Black;
        CS.BackColor = Color.LightGray;
        CS.Font = new Font(fName, size, FontStyle.Bold);

        CS = grid.Styles.Add("SatisBOLD");
        CS.ForeColor = Color.Black;
        CS.BackColor = Color.LightGray;
        fName = CS.Font.FontFamily.Name;
        CS.Font = new Font(fName, size, FontStyle.Bold);
    }
    /// <summary>
    /// Opens the order ticket for the double-clicked data row with BUY, LIMIT and TOP fixed. It
    /// passes the row's symbol, status, participant code, Konum, order number, hidden price and
    /// quantity.
    /// </summary>
    private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        lock (syncLock)
        {
            HitTestInfo Konum = grid.HitTest(e.X, e.Y);
            // HitTest returns row 0 for the header and a negative row outside the data; the checks
            // below exclude both.
            if (Konum.Row != 0)
            {
                if (e.Button == MouseButtons.Left)
                {
                    int ii = Konum.Row;
                    if (ii > 0)
                    {
                        // Subtotal rows are identified by "<" and never open a ticket.
                        if (((grid[ii, "SEMBOL"])).ToString().Contains("<")) return;
                        string ADAkodu = ((grid[ii, "SEMBOL"])).ToString();
                        string durum = ((grid[ii, "Type"])).ToString();
                        try
                        {
                            // Only TOP rows go on. A null Seans throws inside the try and is let
                            // through instead of blocking.
                            if (((grid[ii, "Seans"])).ToString() != "TOP") return;
                        }
                        catch
                        {
                        }
                        string KatilimciKodu = ((grid[ii, "KatilimciKodu"])).ToString();
                        string cross = ((grid[ii, "Cross"])).ToString();
                        string borsaNo = ((grid[ii, "Konum"])).ToString();
                        // Rows with Konum 100 are excluded here, as they are from sending in
                        // btnClear_Click.
                        if (borsaNo == "100") return;
                        string emirNo = ((grid[ii, "Emir_No"])).ToString();
                        // The quantity defaults to 100 when the status is none of KIL, XAL, NEW or
                        // PART, for instance DESK.
                        string adet = "100";
                        // The price comes from the hidden Symbol column, which AddOrderRow and
                        // LoadRows fill with the order price.
                        string fiyat = ((grid[ii, "Symbol"])).ToString();
                        if (((grid[ii, "Type"])).ToString() == "KIL" || ((grid[ii, "Type"])).ToString() == "XAL")
                        {
                            adet = ((grid[ii, "BidQty"])).ToString();
                        }
                        else if (((grid[ii, "Type"])).ToString() == "NEW" || ((grid[ii, "Type"])).ToString() == "PART")
                        {
                            adet = ((grid[ii, "AskQty"])).ToString();
                        }
                        owner.OrderTicket.ShowOutstandingOrder("BUY", ADAkodu, durum, "LIMIT", "TOP", KatilimciKodu, borsaNo, emirNo, fiyat, adet, string.Empty, string.Empty, cross);
                        // Shows the ticket that the previous call has just prepared.
                        owner.ShowChild(owner.OrderTicket);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Finishes setup under the lock, then requests the first list outside it; RequestOrderList
    /// takes syncLock itself.
    /// </summary>
    private void Acik_Load(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            // Inherited setup. The buttons below copy whatever colors it gives btnFill.
            SetDefaultControls(tbClient, btnFill);
            btnClear.BackColor = btnFill.BackColor;
            btnClear.ForeColor = btnFill.ForeColor;
            btnExport.BackColor = btnFill.BackColor;
            btnExport.ForeColor = btnFill.ForeColor;
            btnPrint.BackColor = btnFill.BackColor;
            btnPrint.ForeColor = btnFill.ForeColor;
            lblExecCount.Text = "0 Sonuç";
            cbTip.SelectedIndex = 0;
            // Column 0 is displayed as text yet left editable.
            grid.Cols[0].Style.Display = DisplayEnum.TextOnly;
            // Styles must exist before any row is filled, which is why Visiblity is raised only
            // afterwards.
            CreateStyles(Vtrade.Properties.Settings.Default.OutstandingFontSize);
            // Width 0 hides the Symbol column, which holds the price copy, not a symbol.
            grid.Cols["Symbol"].Width = 0;
            grid.Cols[0].AllowEditing = true;
            // From here on, LoadRows, AddOrderRow and RemoveRowsMatching accept data.
            Visiblity = true;
        }
        // Runs with Visiblity already true, so LoadRows can write the reply into the grid.
        RequestOrderList(null, null);
        tbClient.Focus();
    }
    /// <summary>
    /// Each time the form is shown, the symbol, firm and Konum filters are cleared.
    /// </summary>
    private void Acik_VisibleChanged(object sender, EventArgs e)
    {
        if (Visible)
        {
            tbSymbol.Text = "";
            tbExchangeId.Text = "";
            tbFirm.Text = "";
            // A read-only client box keeps its text, and focus goes to the symbol box instead.
            if (!(this.tbClient.ReadOnly))
            {
                tbClient.Text = "";
                tbClient.Focus();
            }
            else
            {
                tbSymbol.Focus();
            }
        }
    }
    /// <summary>
    /// Sends one sp_OutstandingOrderSend call per marked data row. Subtotal rows, unmarked rows and
    /// rows with Konum 100 are not sent, and each marked row is followed by a 30 ms wait.
    /// Afterwards Catcher is unchecked, which clears all marks when it was checked.
    /// </summary>
    private void btnClear_Click(object sender, EventArgs e)
    {
        lock (syncLock)
        {
            try
            {
                for (int j = 1; j < grid.Rows.Count; j++)
                {
                    string Sembol = ((grid[j, "SEMBOL"])).ToString();
                    try
                    {
                        // A null or non-bool Catcher cell throws on the cast, and the catch skips
                        // that row.
                        bool secilmedi = !(bool)grid[j, "Catcher"];
                        if (Sembol.Contains("<") | secilmedi) continue;
                    }
                    catch
                    {
                        continue;
                    }
                    string Eski_Durum = ((grid[j, "Type"])).ToString();
                    string Client = ((grid[j, "SecurityMenKod"])).ToString();
                    double Adet;
                    double Fiyat;
                    double.TryParse((grid[j, "AskQty"]).ToString(), out Adet);
                    // The price is read from the hidden Symbol column. AskQty is the default
                    // quantity, which KIL and XAL rows replace with BidQty below.
                    double.TryParse((grid[j, "Symbol"]).ToString(), out Fiyat);
                    string EmirNo = ((grid[j, "Emir_No"])).ToString();
                    string BorsaNo = ((grid[j, "Konum"])).ToString();
                    string Cross = ((grid[j, "Cross"])).ToString();
                    string Emirsiz = Convert.ToString(grid[j, "Emirsiz"]);
                    // The cell holds only a time, so ParseExact dates it today. A blank or
                    // malformed cell throws out of the loop to the outer catch, and the rows after
                    // it are not sent.
                    DateTime emirsaati = DateTime.ParseExact(((grid[j, "TimeStamp"])).ToString(),
                        "HH:mm:ss.ffffff", System.Globalization.CultureInfo.InvariantCulture);
                    string ParentOzelAliskod = "";
                    // Maps the row status to a one-letter code for the procedure: NEW and INST to
                    // N, XAL to X, FILL and PART to P, KIL to K, DESK to D, and anything else to
                    // O.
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
                        double.TryParse((grid[j, "BidQty"]).ToString(), out Adet);
                    }
                    if (Eski_Durum == "NEW" || Eski_Durum == "PART" || Eski_Durum == "DESK")
                    {
                        double.TryParse((grid[j, "AskQty"]).ToString(), out Adet);
                    }
                    // Rows with Konum 100 are marked but not sent.
                    if (BorsaNo != "100")
                    {
                        // The quantity goes out rounded with no decimals (150.6 as 151) and the
                        // price with two (10.5 as 10.50), both in the current culture's format.
                        // The time stamp is expanded back to 21 digits, with a seventh fractional
                        // digit of 0.
                        owner.SendRequest("exec sp_OutstandingOrderSend '" + EscapeSql(SharedState.ProductName) + "','" + ParentOzelAliskod + "','" + EscapeSql(Emirsiz) + "','" + Adet.ToString("0") + "','" + EscapeSql(Sembol) + "','" + Fiyat.ToString("0.00") + "','" + EscapeSql(Client) + "','" + EscapeSql(Cross) + "','" + emirsaati.ToString("yyyyMMddHHmmssfffffff") + "','" + EscapeSql(SharedState.UserName) + "','" + EscapeSql(EmirNo) + "','" + EscapeSql(BorsaNo) + "'");
                    }
                    // The sleep happens under the lock, so other locked grid updates wait about 30
                    // ms per row.
                    Thread.Sleep(30);
                }
                Thread.Sleep(30);
            }
            catch (Exception)
            {

            }
            // Reached after the loop ends or after an error stops it.
            Catcher.Checked = false;
        }
    }
    /// <summary>
    /// Writes the data rows to a text file chosen by the user. The file starts with an HTML-style
    /// header line, followed by one line of quoted fields per data row, with subtotal rows skipped.
    /// XAL and KIL rows take quantity and price from the Bid side, other rows from the Ask side,
    /// and the total is quantity times price.
    /// </summary>
    private void btnExport_Click(object sender, EventArgs e)
    {
        grid.Refresh();
        // The header holds <BR> breaks, the current date twice, and the time followed by 000.
        string baslik = "<BR>TERMINAL v2<BR>DATE:" + DateTime.Now.ToString("dd.MM.yyyy") + " " +
            "<BR>DATE:" + DateTime.Now.ToString("dd.MM.yyyy") +
            "<BR>TIME: " + DateTime.Now.ToString("HH:mm:ss") + "000";
        SaveFileDialog saveDialog = new SaveFileDialog();
        saveDialog.Filter = "TXT Files (.txt)|*.txt";
        saveDialog.RestoreDirectory = true;
        saveDialog.DefaultExt = "txt";

        // The suggested name ends in a 21-digit time stamp, and the filter offers only .txt files.
        saveDialog.FileName = "AcikEmirler " + DateTime.Now.ToString("yyyyMMddHHmmssfffffff") + ".txt";
        if (DialogResult.OK == saveDialog.ShowDialog())
        {
            var writer = System.IO.File.CreateText(saveDialog.FileName);
            writer.WriteLine(baslik);
            // ii + 1 skips the header, so rows 1 through Count-1 are visited.
            for (int ii = 0; ii < grid.Rows.Count - 1; ii++)
            {
                string Sembol = ((grid[ii + 1, "SEMBOL"])).ToString();
                if (!Sembol.Contains("<"))
                {
                    string emirsiz = Convert.ToString(grid[ii + 1, "Emirsiz"]);
                    string emirNo = ((grid[ii + 1, "Emir_No"])).ToString();
                    string adet = ((grid[ii + 1, "AskQty"])).ToString();
                    string Etype = ((grid[ii + 1, "Type"])).ToString();
                    string saat = ((grid[ii + 1, "Saat"])).ToString();
                    string fiyat = NumberFormatter.FormatPrice(((grid[ii + 1, "AskP"])).ToString());
                    string SecMen = ((grid[ii + 1, "SecurityMenKod"])).ToString();
                    // Secid comes from the ADA column and chooses between the two line layouts
                    // below.
                    string Secid = Convert.ToString(grid[ii + 1, "ADA"]);
                    string emirsaatsn = ((grid[ii + 1, "TimeStamp"])).ToString();
                    if (Etype == "XAL" || Etype == "KIL")
                    {
                        adet = ((grid[ii + 1, "BidQty"])).ToString();
                        fiyat = NumberFormatter.FormatPrice(((grid[ii + 1, "BidP"])).ToString());
                    }
                    // The total is computed from the formatted price text. For example, quantity
                    // 200 and price 10.5 give 2100, written in the current culture.
                    string ToplamTutar = Convert.ToString(Convert.ToDouble(adet) * Convert.ToDouble(fiyat));
                    string satir = string.Empty;
                    // An empty ADA cell gives fifteen comma-separated quoted fields starting with
                    // SharedState.AuthToken. Otherwise the same values, with the ADA code in the
                    // fourth field, are joined by concatenation that starts with ', ' and ends
                    // with , '.
                    if (Secid == string.Empty)
                    {
                        satir = string.Format(@"'{0}','{1}','{2}' ,'{3}','{4}' ,'{5}','{6}','{7}','{8}','{9}' ,'{10}','{11}' ,'{12}', '{13}','{14}'",
                            SharedState.AuthToken, emirsiz, Sembol, SecMen, saat, emirNo, Etype, adet
                            , adet, adet, fiyat, emirsaatsn, ToplamTutar
                            , SecMen, Secid);
                    }
                    else
                    {
                        satir = "', '" + SharedState.AuthToken + "', '" + emirsiz + "', '" + Sembol + "', '" + Secid + "' ,'" + saat + "', '" + emirNo + "' ,'" + Etype + "', '" + adet + "', '" + adet + "', '" + adet + "', '" + fiyat + "', '" + emirsaatsn + "' ,'" + ToplamTutar + "', '" + SecMen + "', '" + Secid + "', '";
                    }
                    // Every single quote, including any inside a value, becomes a double quote, so
                    // 'A','B' is written as "A","B".
                    writer.WriteLine(satir.Replace('\'', '"'));
                }
            }
            writer.Flush();
            writer.Close();

        }
    }
    /// <summary>
    /// Hides the helper columns for the printout and makes them visible again once PrintGrid
    /// returns, whatever their visibility was before.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
        grid.Cols["Cross"].Visible = false;
        grid.Cols["EmirId"].Visible = false;
        grid.Cols["KaynakKod"].Visible = false;
        grid.Cols["Emirsiz"].Visible = false;
        grid.Cols["KatilimciKodu"].Visible = false;
        grid.Cols["Catcher"].Visible = false;

        // With ShowPreviewDialog the grid is first rendered into a preview. Printing from the
        // preview raises BeginPrint, which asks for a printer.
        grid.PrintGrid("AÇIK EMİRLER", PrintGridFlags.ShowPreviewDialog);
        grid.Cols["Cross"].Visible = true;
        grid.Cols["EmirId"].Visible = true;
        grid.Cols["KaynakKod"].Visible = true;
        grid.Cols["Emirsiz"].Visible = true;
        grid.Cols["KatilimciKodu"].Visible = true;
        grid.Cols["Catcher"].Visible = true;
    }
    /// <summary>
    /// Shows a printer dialog only for real printing, because preview rendering is skipped through
    /// IsPreview. OK copies the chosen printer name and print range into the grid's document, and
    /// Cancel sets e.Cancel and stops the job.
    /// </summary>
    private void grid_BeginPrint(object sender, PrintEventArgs e)
    {
        if (!grid.PrintParameters.PrintDocument.PrintController.IsPreview)
        {
            PrintDialog myDialog = new PrintDialog();
            grid.PrintParameters.PrintDocument.DocumentName = "AÇIK EMİRLER";
            myDialog.Document = grid.PrintParameters.PrintDocument;
            myDialog.AllowSelection = false;
            myDialog.AllowSomePages = true;
            myDialog.UseEXDialog = true;
            if (myDialog.ShowDialog() == DialogResult.OK)
            {
                grid.PrintParameters.PrintDocument.PrinterSettings.PrinterName =
                    myDialog.PrinterSettings.PrinterName;
                grid.PrintParameters.PrintDocument.PrinterSettings.PrintRange =
                    myDialog.PrinterSettings.PrintRange;
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
    /// <summary>
    /// Lowers Visiblity under the lock. A data method already inside the lock finishes first, and
    /// calls that check the flag afterwards leave the grid alone.
    /// </summary>
    private void Acik_FormClosing(object sender, FormClosingEventArgs e)
    {
        lock (syncLock)
        {
            Visiblity = false;
        }
    }
    /// <summary>
    /// Replaces the client text with the code that SharedState.TryParseCode returns when it
    /// succeeds. Otherwise the text is kept, and validation is never cancelled.
    /// </summary>
    private void tbClient_Validating(object sender, CancelEventArgs e)
    {
        if (SharedState.TryParseCode(tbClient.Text, out string Str))
        {
            tbClient.Text = Str;
        }
    }
    /// <summary>
    /// The header panel is drawn by the shared MainForm.PaintHeader.
    /// </summary>
    private void Panel1_Paint(object sender, PaintEventArgs e)
    {
        MainForm.PaintHeader(sender, e);
    }
    /// <summary>
    /// Disposes the components container when it exists, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// After a sort, the old sentinel rows are removed and the rows are regrouped by the sorted
    /// column's caption. SEMBOL gives per-symbol subtotals, SecurityMenKod gives subtotals per
    /// symbol and owner, and any other column adds none. Because matching is on Caption, renaming a
    /// caption in the resource turns grouping off for that column.
    /// </summary>
    void grid_AfterSort(object sender, SortColEventArgs e)
    {
        lock (syncLock)
        {
            // Only rows containing XXUTOP or XXX go here; subtotal rows from an earlier grouping
            // stay.
            temizle();
            string column = grid.Cols[e.Col].Caption;
            if (column == "SEMBOL")
            {
                Katilimci_SirayaSok();
            }
            if (column == "SecurityMenKod")
            {
                Katilimci_ADASIRASINA_GOREHIZALA();
            }
        }
    }
    /// <summary>
    /// Deletes every row whose SEMBOL contains XXUTOP or XXX, stepping back after each removal so
    /// the row that moves up is checked too. A data row whose symbol contains those letters is
    /// deleted as well. Any error, such as a null SEMBOL, ends the scan silently.
    /// </summary>
    private void temizle()
    {
        try
        {
            for (int j = 1; j < grid.Rows.Count; j++)
            {
                if ((grid[j, "SEMBOL"]).ToString().Contains("XXUTOP") || (grid[j, "SEMBOL"]).ToString().Contains("XXX"))
                {
                    grid.Rows.Remove(j);
                    j--;
                }
            }
        }
        catch { }
    }
    /// <summary>
    /// Copies the header checkbox into every row's Catcher cell as 1 or 0, subtotal rows included.
    /// btnClear_Click reads these cells as bool.
    /// </summary>
    private void Catcher_CheckedChanged(object sender, EventArgs e)
    {
        for (int i = 1; i < grid.Rows.Count; i++)
        {
            grid[i, "Catcher"] = Convert.ToInt32(Catcher.Checked);
        }
    }
    /// <summary>
    /// Selecting all the text lets a typed filter value replace the old one.
    /// </summary>
    private void tb_enter(object sender, EventArgs e)
    {
        ((TextBox)sender).SelectAll();
    }
    /// <summary>
    /// Enter (code 13) first starts RequestOrderList. The filter boxes then accept letters, digits,
    /// backspace, '-', backslash and '/'. Every other key, Enter included, is marked handled and
    /// not inserted.
    /// </summary>
    private void FormKeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 13)
        {
            RequestOrderList(sender, null);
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
