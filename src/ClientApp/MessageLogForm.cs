using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Selvaria.Properties;

using C1.Win.C1FlexGrid;

using Selvaria;

public sealed class MessageLogForm : BaseForm
{
    static CellRange cellRange;
    static CellStyle cellStyle;
    static TextWriter MessageFileHandler;

    static CellRange cellRange2;
    static CellStyle cellStyle2;

    int i;
    C1.Win.C1FlexGrid.Row row;

    Point startPoint = new Point(0, 0);

    public MessageLogForm(MainForm mainForm)
    {
        this.owner = mainForm;
        this.InitializeComponent();

        ApplyFontSize(Settings.Default.MessageFontSize);

        MessageFileHandler = MessageFileHandler ?? File.AppendText(String.Format("{0}-MessageLog.txt", DateTime.Now.ToString("yyyy-MM-dd")));
    }

    public void SetStatusText(string text)
    {
        if (this.row == null)
        {
            if (Settings.Default.mnuScrollup_Checked)
            {
                row = this.messageGrid.Rows.Insert(0);
                i = 1;
                this.messageGrid.Row = 0;
            }
            else
            {
                row = this.messageGrid.Rows.Add();
                i = this.messageGrid.Rows.Count;
                this.messageGrid.Row = this.messageGrid.Rows.Count - 1;
            }

            cellRange = this.messageGrid.GetCellRange(i - 1, 0, i - 1, this.messageGrid.Cols.Count - 1);
            cellRange.Style = this.messageGrid.Styles[StringTable.Get(587924369)];

            this.messageGrid.Row = i - 1;
        }

        row[0] = String.Empty;
        row[1] = text;
    }

    public void AddInfoMessage(string text)
    {
        try
        {
            lock (this.messageGrid)
            {
                Row row;
                if (Settings.Default.mnuScrollup_Checked)
                {
                    row = this.messageGrid.Rows.Insert(0);
                    i = 1;
                    this.messageGrid.Row = 0;
                }
                else
                {
                    row = this.messageGrid.Rows.Add();
                    i = this.messageGrid.Rows.Count;
                    this.messageGrid.Row = this.messageGrid.Rows.Count - 1;
                }

                row.Style = this.messageGrid.Styles[StringTable.Get(587924369)];

                row[0] = String.Empty;
                row[1] = text;
            }
        }
        catch
        {
        }
    }

    public void AddPositionMessage(String[] fields, string rawMessage)
    {
        lock (this.messageGrid)
        {
            try
            {
                if (Settings.Default.mnuShowCaps_Checked)
                {
                    Row row = NewMessageRow();

                    string format = null;

                    if (fields[0] == StringTable.Get(587936860))
                        format = "Dönem yanı açık pozisyon : {0} yapılan alım işlemi sonucu {1} kağıdından {2} adet olmuştur.";
                    else
                        format = "Dönem yanı açık pozisyon : {0} yapılan satım işlemi sonucu {1} kağıdından {2} adet olmuştur.";

                    string[] parts = fields[1].Split(new char[] { '|' });
                    parts[0] = parts[0].Trim();

                    string market, securityName;
                    owner.TryGetInstrumentName(parts[0], out market, out securityName);

                    row[0] = DateTime.Now.ToString("dd-MM-yy HH:mm:ss");

                    decimal result;
                    if (decimal.TryParse(fields[2], out result))
                        row[1] = String.Format(format, parts[0], securityName, result);
                    else
                        row[1] = String.Format(format, parts[0], securityName, fields[2]);

                    row[2] = parts[0];

                    row.Style = this.messageGrid.Styles[fields[0]];

                    this.messageGrid.Row = i - 1;
                }
            }
            catch
            {
            }
        }
    }

    public void AddOrderMessage(String[] fields, string rawMessage)
    {
        lock (this.messageGrid)
        {
            try
            {
                Row row = NewMessageRow();

                string message = String.Empty;
                DateTime time = DateTime.Now;

                if ((fields[2] == "999") && (fields.Length < 10))
                {
                    if (fields[3] == "C011")
                    {
                        string[] words = fields[5].Split(new char[] { ' ' });
                        owner.SessionMessageLabel.Text = words[words.Length - 2];
                    }
                    row[0] = String.Empty;
                    row[1] = fields[5];

                    cellRange = this.messageGrid.GetCellRange(i - 1, 0, i - 1, this.messageGrid.Cols.Count - 1);
                    cellRange.Style = this.messageGrid.Styles[StringTable.Get(587924369)];
                    this.messageGrid.Row = i - 1;

                    return;
                }

                if (fields[0] == StringTable.Get(587924089))
                {
                    time = DateTime.Now;
                    cellRange = this.messageGrid.GetCellRange(i - 1, 0, i - 1, this.messageGrid.Cols.Count - 1);
                    cellRange.Style = this.messageGrid.Styles[StringTable.Get(587924089)];
                    message = String.Format("Yeni vade eklendi {0} {1}", fields[6], fields[9], fields[8], fields[10], fields[11], fields[2]);

                    row[0] = time.ToString("dd-MM-yy HH:mm:ss");
                    row[1] = message;

                    return;
                }

                string timeText = String.Empty;
                if (fields.Length < 18)
                {
                    timeText = fields[7];
                    time = DateTime.ParseExact(timeText, "dd-MM-yy HH:mm:ss", null);
                    time = time.AddHours(5);

                    row[0] = time.ToString("dd-MM-yy HH:mm:ss");

                    cellRange = this.messageGrid.GetCellRange(i - 1, 0, i - 1, this.messageGrid.Cols.Count - 1);
                    cellRange.Style = this.messageGrid.Styles[StringTable.Get(587924089)];

                    message = String.Format("Vade silindi {0} {1}", fields[6], fields[8]);
                    row[1] = message;

                    return;
                }

                string orderType = fields[15];
                string styleKey = fields[15];
                if (fields[15] == StringTable.Get(587954944))
                    orderType = "Pay Bazında - WMW";
                else if (fields[15] == StringTable.Get(587955005))
                    orderType = "Derivative Bazında - WMW";
                else if (fields[15] == StringTable.Get(587954954))
                    orderType = "Pay Bazında - WMW";
                else if (fields[15] == StringTable.Get(587955141))
                    orderType = "Derivative Bazında - WMW";

                timeText = fields[13];

                time = default(DateTime);
                try
                {
                    time = DateTime.ParseExact(timeText, "dd-MM-yy HH:mm:ss", null);
                    time = time.AddHours(5);
                    DateTime now = DateTime.Now;
                    MainForm.ServerTimeOffset = now.Subtract(time);
                }
                catch
                {
                }

                this.messageGrid[this.i - 1, 0] = time.ToString("dd-MM-yy HH:mm:ss");

                string detail = String.Empty;
                string expiryNote = String.Empty;

                if (fields[11].Length == 10)
                {
                    string expiry = fields[11].Substring(1, 3);
                    if (expiry == "20N")
                        expiry = fields[1];
                    expiryNote = String.Format("Vadesi sonlanan [{0}] vadesinin yapılan işlemleri", expiry);
                }

                string code = fields[2];
                bool isOrderEvent = code == StringTable.Get(587953206)
                    || code == StringTable.Get(587936544)
                    || code == StringTable.Get(587930213)
                    || code == "999"
                    || code == StringTable.Get(587953166)
                    || code == StringTable.Get(587954960)
                    || code == StringTable.Get(587953190);
                bool isRejection = code == StringTable.Get(587924098)
                    || code == StringTable.Get(587924106)
                    || code == StringTable.Get(587924156);

                if (isOrderEvent)
                {
                    message = String.Empty;

                    if (fields[14].Contains("YöneticiPayBazındaGerçekleşme"))
                    {
                        if (fields[17] == "Sayısal")
                            row.Style = this.messageGrid.Styles[styleKey + "Yonetici"];
                        else
                            row.Style = this.messageGrid.Styles[styleKey];

                        message = String.Format(StringTable.Get(587923795), orderType, fields[11], fields[8].Replace("/09 ", String.Empty), fields[12], fields[9], fields[7].Replace("/09 ", String.Empty), fields[1], detail, expiryNote, fields[17]);
                        row[1] = message;
                        if (Settings.Default.mnuBeepOnExecution_Checked)
                            System.Console.Beep(810, 50);
                    }

                    if (fields[14].Contains("EmriGerçekleşmiştirESBAŞARI"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587923745)];
                        message = String.Format(StringTable.Get(587923755), orderType, fields[11], fields[5].Replace("/09 ", String.Empty), fields[12], fields[6], fields[1], detail, expiryNote, fields[17]);
                    }

                    if (fields[14].Contains("EmriGerçekleştirilmemiştir"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587923745)];
                        string quota = fields[16] == StringTable.Get(587935268) ? "[İŞLEM KOTASI]" : "[MESAJ KOTASI]";
                        message = String.Format(StringTable.Get(587923900), orderType + quota, fields[11], fields[5].Replace("/09 ", String.Empty), fields[12], fields[6], fields[1], detail, expiryNote);
                    }

                    if (fields[14].Contains("İşlemGönderimShutDowna"))
                    {
                        row.Style = this.messageGrid.Styles[StringTable.Get(587924089)];
                        message = String.Format(StringTable.Get(587923563), orderType, fields[11], fields[5].Replace("/09 ", String.Empty), fields[12], fields[6], fields[1], detail, expiryNote, fields[17]);
                    }

                    if (fields[14].Contains("EmiriN011PGİptalEttinizdateNow"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587923745)];

                        string quota = fields[16] == StringTable.Get(587935268) ? "[İŞLEM KOTASI]" : "[MESAJ KOTASI]";

                        message = String.Format(StringTable.Get(587923697), orderType + quota, fields[11], fields[5].Replace("/09 ", String.Empty), fields[12], fields[6], fields[1], detail, expiryNote);
                    }

                    if (fields[14].Contains("PRİMARİAYRIŞMAPAZARIGENELEMRİ"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587943091)];

                        if (fields[11].Length == 10)
                        {
                            string expiry = fields[11].Substring(1, 3);
                            if (expiry == "20N")
                                expiry = fields[1];
                            expiryNote = String.Format(StringTable.Get(587923642), expiry);
                        }

                        message = String.Format(StringTable.Get(587988816), orderType, fields[11], fields[5].Replace("/09 ", String.Empty), fields[12], fields[6], fields[1], detail, expiryNote, fields[17]);
                    }

                    if (fields[14].Contains("EmriGerçekleşmemiştirRESNedeniSuresiDolan"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587943091)];
                        message = String.Format(StringTable.Get(587988797), orderType, fields[11], fields[5].Replace("/09 ", String.Empty), fields[12], fields[6], fields[1], detail, expiryNote);
                    }

                    if (fields[14].Contains("EmriGerçekleşmemiştirRESNedeniSeansKapalı"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587943091)];
                        message = String.Format(StringTable.Get(587988882), orderType, fields[11], fields[5].Replace("/09 ", String.Empty), fields[12], fields[6], fields[1], detail, expiryNote);
                    }

                    if (fields[14].Contains("EmriiptalediniziseansKapalı"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587943091)];
                        message = String.Format(StringTable.Get(587988599), orderType, fields[11], fields[5].Replace("/09 ", String.Empty), fields[12], fields[6], fields[1], detail, expiryNote);
                    }

                    if (fields[14].Contains("İptaliptaldieminiziseansKapalı"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587988673)];
                        message = String.Format(StringTable.Get(587988726), orderType, fields[11], fields[7], fields[12], fields[6], fields[1], detail, expiryNote, fields[17]);
                    }

                    if (fields[14].Contains("İptaliptaldieminiziseansKapalıYdk305"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587988673)];

                        if (fields[18] == fields[11])
                            expiryNote = String.Format(StringTable.Get(587988294), "");
                        else if (fields[11].Length == 10)
                        {
                            string cancelledExpiry = fields[18].Substring(1, 3);
                            if (cancelledExpiry == "20N")
                                cancelledExpiry = fields[1];
                            expiryNote = String.Format(StringTable.Get(587988294), cancelledExpiry);
                        }

                        message = String.Format(StringTable.Get(587988327), orderType, fields[11], fields[7], fields[12], fields[6], fields[1], detail, expiryNote, fields[17]);

                        if (Settings.Default.mnuBeepOnCancel_Checked)
                            System.Console.Beep(250, 55);
                    }

                    if (message.Length > 5)
                    {
                        row[1] = message;
                        row[2] = rawMessage;
                    }
                }
                else if (isRejection)
                {
                    row.Style = this.messageGrid.Styles[StringTable.Get(587924089)];

                    if (fields[14].Length > 55)
                    {
                        if (fields[14].Contains("Teklif"))
                        {
                            int index = fields[14].IndexOf("Teklif");
                            fields[14] = fields[14].Substring(0, index) + "Bağlan: ";
                        }

                        if (fields[14].Contains("Piyasa"))
                        {
                            int index = fields[14].IndexOf("Piyasa");
                            fields[14] = fields[14].Substring(0, index) + "Satışçı: ";
                        }

                        message = String.Format(StringTable.Get(587988411), orderType, fields[11], fields[5], fields[12], fields[6], fields[1], fields[14], fields[17]);
                        row[1] = message;
                        row.Height = 40;
                    }
                    else
                    {
                        message = String.Format(StringTable.Get(587987995), orderType, fields[11], fields[5], fields[12], fields[6], fields[1], fields[14], fields[17]);
                        row[1] = message;
                    }
                }
                else
                {
                    timeText = fields[13];

                    time = default(DateTime);
                    try
                    {
                        time = DateTime.ParseExact(timeText, "HH:mm:ss.ff", null);
                        time = time.AddHours(5);
                    }
                    catch
                    {
                    }

                    row[0] = time.ToString("dd-MM-yy HH:mm:ss");

                    row[1] = message;
                }

                if (Settings.Default.mnuSaveMessages_Checked)
                {
                    try
                    {
                        MessageFileHandler.WriteLine("{0}  {1}", time.ToString("dd-MM-yy HH:mm:ss"), message);
                        MessageFileHandler.Flush();
                    }
                    catch
                    {
                    }
                }

                this.messageGrid.Row = i - 1;
            }
            catch (Exception)
            {
            }
        }
    }

    private Row NewMessageRow()
    {
        Row row;

        if (Settings.Default.mnuScrollup_Checked)
        {
            row = this.messageGrid.Rows.Insert(0);
            i = 1;
            this.messageGrid.Row = 0;
        }
        else
        {
            row = this.messageGrid.Rows.Add();
            i = this.messageGrid.Rows.Count;
            this.messageGrid.Row = this.messageGrid.Rows.Count - 1;
        }

        return row;
    }

    public void AddPosition(string line)
    {
        C1FlexGrid obj = this.messageGrid;
        lock (obj)
        {
            this.summaryGrid.Subtotal(AggregateEnum.Clear);
            try
            {
                string[] parts = line.Split(new Char[] { '|' });
                Row row = this.summaryGrid.Rows.Insert(0);

                if (parts.Length >= 9)
                {
                    row[0] = parts[3];
                    row[1] = parts[2];
                    row[2] = parts[4];
                    row[3] = parts[7];
                    row[4] = parts[8];
                    row[5] = String.Format("Toplam {0} , {1} Açık Pozisyon bulunmaktadır.", parts[5].Trim(), parts[6].Trim());
                }
                else
                {
                    row[0] = parts[3];
                    row[1] = parts[2];
                    row[2] = String.Empty;
                    row[3] = parts[6];
                    row[4] = parts[7];
                    row[5] = String.Format("Toplam {0} , {1} Açık Pozisyon bulunmaktadır.", parts[4].Trim(), parts[5].Trim());
                }

                MainForm.TrayBalloons.Enqueue(parts);
                this.summaryGrid.Tree.Column = 5;

                cellRange2 = this.summaryGrid.GetCellRange(0, 0, 0, this.summaryGrid.Cols.Count - 1);
                cellRange2.Style = this.summaryGrid.Styles["CELL1STYLE"];

                this.summaryGrid.Sort(SortFlags.Descending, 1);

                this.summaryGrid.Subtotal(AggregateEnum.None, 0, 4, 4, 4, "{0}");

                this.summaryGrid.Cols[4].Visible = false;
            }
            catch (Exception)
            {
            }
        }
    }

    public void ApplyFontSize(float fontSize)
    {
        this.messageGrid.Rows.MinSize = Convert.ToInt16(fontSize) + 10;

        this.messageGrid.Cols[0].Width = ((int)fontSize) * 7;
        this.messageGrid.Cols[2].Visible = false;

        cellStyle2 = this.summaryGrid.Styles.Add("CELL1STYLE");
        cellStyle2.BackColor = System.Drawing.Color.AliceBlue;
        cellStyle2.ForeColor = System.Drawing.Color.Red;

        cellStyle2 = this.summaryGrid.Styles.Add("CELL2STYLE");
        cellStyle2.BackColor = System.Drawing.Color.White;
        cellStyle2.ForeColor = System.Drawing.Color.Black;

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587954944));
        cellStyle.BackColor = System.Drawing.Color.FromArgb(167, 220, 246);
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(13, 81, 115);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587955005), cellStyle);
        cellStyle = this.messageGrid.Styles.Add("BANKER");
        cellStyle.BackColor = System.Drawing.Color.FromArgb(167, 220, 246);
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("CHOCO");
        cellStyle.BackColor = System.Drawing.Color.FromArgb(227, 211, 162);
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(207, 64, 56);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587954954));
        cellStyle.BackColor = System.Drawing.Color.FromArgb(227, 211, 162);
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(89, 75, 29);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587955141), cellStyle);

        cellStyle = this.messageGrid.Styles.Add("ORO");
        cellStyle.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(13, 81, 115);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("ORCH", cellStyle);
        cellStyle = this.messageGrid.Styles.Add("PRI");
        cellStyle.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(89, 75, 29);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("PRICHO", cellStyle);

        cellStyle = this.messageGrid.Styles.Add("RONY");
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(10, 81, 115);
        cellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("RONCH", cellStyle);
        cellStyle = this.messageGrid.Styles.Add("RORC");
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(165, 130, 14);
        cellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("RORCH", cellStyle);
        cellStyle = this.messageGrid.Styles.Add("PROY");
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(89, 75, 29);
        cellStyle.BackColor = System.Drawing.Color.FromArgb(253, 208, 224);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("PROCH", cellStyle);
        cellStyle = this.messageGrid.Styles.Add("RED1");
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(13, 81, 115);
        cellStyle.BackColor = System.Drawing.Color.FromArgb(253, 208, 224);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("RED1CHO", cellStyle);

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587924089));
        cellStyle.ForeColor = System.Drawing.Color.Black;
        cellStyle.BackColor = System.Drawing.Color.AliceBlue;
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587924369));
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(225, 225, 0);
        cellStyle.BackColor = System.Drawing.Color.FromArgb(36, 83, 125);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("BEKLEYEN");
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(5, 60, 160);
        cellStyle.BackColor = System.Drawing.Color.White;
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("BEKLER");
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(193, 18, 160);
        cellStyle.BackColor = System.Drawing.Color.White;
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587936860));
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(5, 60, 160);
        cellStyle.BackColor = System.Drawing.Color.White;
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("S");
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(193, 18, 160);
        cellStyle.BackColor = System.Drawing.Color.White;
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("BB");
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(5, 60, 160);
        cellStyle.BackColor = System.Drawing.Color.FromArgb(166, 210, 255);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("SS");
        cellStyle.ForeColor = System.Drawing.Color.FromArgb(193, 18, 160);
        cellStyle.BackColor = System.Drawing.Color.FromArgb(247, 204, 240);
        cellStyle.Font = new System.Drawing.Font("Tahoma", fontSize, FontStyle.Bold);
    }

    private void MessageLogForm_Load(object sender, EventArgs e)
    {
    }

    private void CopyOrderOnLeftClick(object sender, MouseEventArgs e)
    {
        lock (this.messageGrid)
        {
            if ((e.Button == MouseButtons.Left) && SharedState.IsOnline)
            {
                // Get The Row in which the mouse up happened 
                C1.Win.C1FlexGrid.HitTestInfo rowHitInfo = this.messageGrid.HitTest(e.X, e.Y);

                if (rowHitInfo.Row < 0) return;
                int row = rowHitInfo.Row;
                string text;

                try
                {
                    text = this.messageGrid[row, 2].ToString();
                }
                catch (Exception exd)
                {
                    exd.ToString();
                    return;
                }

                if (!text.Contains("A"))
                {
                    return;
                }

                if (text.Length < 10)
                {
                    return;
                }

                string[] data = text.Split(new char[] { '|' });

                string vade = data[12];
                string ayarla = data[15];
                string tip = data[17];
                string client = data[10];
                string dur = data[11];

                string ips = "B";

                double prce;
                double.TryParse(data[5], out prce);

                string pricest = data[6];
                string msgiid = data[1];
                string islem = data[38];

                if (data[16] == "1")
                    ips = "B";
                else if (data[16] == "2")
                    ips = "S";
                else if (data[16] == StringTable.Get(587935268))
                    ips = "C";

                if (ips != "B")
                {
                    return;
                }

                owner.OrderTicket.ShowClientOrder("B", vade, ayarla, StringTable.Get(587935276), ips, tip, client, dur, pricest, prce.ToString("f4"), msgiid, islem);

                owner.ShowOrderTicket();
            }
        }
    }

    private void CopyOrderOnRightClick(object sender, MouseEventArgs e)
    {
        lock (this.messageGrid)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Get The Row in which the mouse up happened 
                C1.Win.C1FlexGrid.HitTestInfo rowHitInfo = this.messageGrid.HitTest(e.X, e.Y);
                if (rowHitInfo.Row < 0) return;
                int row = rowHitInfo.Row;
                string text;

                try
                {
                    text = this.messageGrid[row, 2].ToString();
                }
                catch (Exception exd)
                {
                    exd.ToString();
                    return;
                }

                if (text.Length < 5)
                {
                    return;
                }

                string[] data = text.Split(new char[] { '|' });

                if (data.Length < 2)
                    return;

                string vade = data[12];
                string ayarla = data[15];
                string tip = data[17];
                string client = data[10];
                string dur = data[11];

                string ips = "B";
                string msgiid = data[1];

                double prce;
                double.TryParse(data[5], out prce);

                string pricest = data[6];
                string islem = data[38];

                if (data[16] == "1")
                    ips = "B";
                else if (data[16] == "2")
                    ips = "S";
                else if (data[16] == StringTable.Get(587935268))
                    ips = "C";

                owner.OrderTicket.ShowClientOrder("BD", vade, ayarla, StringTable.Get(587935455), ips, tip, client, dur, pricest, prce.ToString("f4"), msgiid, islem);

                owner.ShowOrderTicket();
            }
        }
    }

    private void messageGrid_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control && e.KeyCode == Keys.C && this.messageGrid.Row >= 0 && Convert.ToString(this.messageGrid[this.messageGrid.Row, 1]) != string.Empty)
        {
            Clipboard.SetText(this.messageGrid[this.messageGrid.Row, 1].ToString());
        }
    }

    public void SelectTab(int index)
    {
        tabControl1.SelectedIndex = index;
    }

    private void tabControl1_SelectedIndexChanged(Object sender, EventArgs ev)
    {
        if (tabControl1.SelectedIndex == 0)
        {
            for (int i = 0; i < this.summaryGrid.Rows.Count; i++)
            {
                if (!this.summaryGrid.Rows[i].IsNode)
                {
                    cellRange2 = this.summaryGrid.GetCellRange(i, 0, i, this.summaryGrid.Cols.Count - 1);
                    cellRange2.Style = this.summaryGrid.Styles["CELL2STYLE"];
                }
            }
        }
    }

    private void summaryGrid_MouseDoubleClick(Object sender, MouseEventArgs e)
    {
        try
        {
            C1.Win.C1FlexGrid.HitTestInfo hitTest = this.summaryGrid.HitTest(e.X, e.Y);

            if (!this.summaryGrid.Rows[hitTest.Row].IsNode)
            {
                string security = this.summaryGrid[hitTest.Row, 1].ToString();
                MainForm.OpenWebPage(StringTable.Get(587987549) + security);
            }
        }
        catch
        {
        }
    }

    internal void ShowPositionTabIfNeeded()
    {
        if (MainForm.IsRunning)
        {
            this.tabControl1.SelectedIndex = 1;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageLogForm));
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.messageGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.summaryGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.messageGrid)).BeginInit();
        this.tabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl1.Location = new System.Drawing.Point(0, 0);
        this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
        this.tabControl1.Multiline = true;
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.Padding = new System.Drawing.Point(0, 0);
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(807, 157);
        this.tabControl1.TabIndex = 2;
        this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.messageGrid);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Size = new System.Drawing.Size(799, 131);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "Emir Ekranı";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // messageGrid
        // 
        this.messageGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.messageGrid.AllowEditing = false;
        this.messageGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
        this.messageGrid.BackColor = System.Drawing.SystemColors.Window;
        this.messageGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
        this.messageGrid.ColumnInfo = "0,0,1,0,0,75%,Columns:";
        this.messageGrid.Cols.Count = 3;
        this.messageGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.messageGrid.ExtendLastCol = true;
        this.messageGrid.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.messageGrid.ForeColor = System.Drawing.SystemColors.WindowText;
        this.messageGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
        this.messageGrid.Location = new System.Drawing.Point(0, 0);
        this.messageGrid.Margin = new System.Windows.Forms.Padding(0);
        this.messageGrid.Name = "_gridEmir";
        this.messageGrid.Rows.Count = 0;
        this.messageGrid.Rows.Fixed = 0;
        this.messageGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.messageGrid.Size = new System.Drawing.Size(799, 131);
        this.messageGrid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("_gridEmir.Styles"));
        this.messageGrid.TabIndex = 2;
        this.messageGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CopyOrderOnLeftClick);
        this.messageGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CopyOrderOnRightClick);
        this.messageGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.messageGrid_KeyDown);
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.summaryGrid);
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Size = new System.Drawing.Size(799, 131);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "Pozisyon";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // summaryGrid
        // 
        this.summaryGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.summaryGrid.AllowEditing = false;
        this.summaryGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
        this.summaryGrid.BackColor = System.Drawing.SystemColors.Window;
        this.summaryGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
        this.summaryGrid.ColumnInfo = "0,0,1,0,0,75%,Columns:";
        this.summaryGrid.Cols.Count = 6;
        this.summaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.summaryGrid.ExtendLastCol = true;
        this.summaryGrid.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.summaryGrid.ForeColor = System.Drawing.SystemColors.WindowText;
        this.summaryGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
        this.summaryGrid.Location = new System.Drawing.Point(0, 0);
        this.summaryGrid.Name = "_gridVade";
        this.summaryGrid.Rows.Count = 0;
        this.summaryGrid.Rows.Fixed = 0;
        this.summaryGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.summaryGrid.Size = new System.Drawing.Size(799, 131);
        this.summaryGrid.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("_gridVade.Styles"));
        this.summaryGrid.TabIndex = 3;
        this.summaryGrid.Tree.Column = 4;
        this.summaryGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.summaryGrid_MouseDoubleClick);
        // 
        // MessageLogForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(807, 157);
        this.Controls.Add(this.tabControl1);
        this.Name = "MessageLogForm";
        this.Text = "Emir Ekranı";
        this.Load += new System.EventHandler(this.MessageLogForm_Load);
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.messageGrid)).EndInit();
        this.tabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).EndInit();
        this.ResumeLayout(false);
    }

    private IContainer components;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    public C1FlexGrid messageGrid;
    public C1FlexGrid summaryGrid;
}
