/*
 * Shows trading messages in a two-tab window: one grid holds formatted order, position and status
 * lines, and the other holds position summaries grouped into tree nodes. Each Add method takes
 * split message fields and creates a row, at the top or the bottom depending on a setting. It then
 * picks a named cell style and writes the timestamp, the text and, for some order messages, the
 * raw message into hidden column 2. Clicking a row reads that hidden raw text back, splits it on
 * '|' and fills the owner's order ticket. All grid writers lock on messageGrid, and ApplyFontSize
 * runs in the constructor because it registers the named styles the Add methods look up.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Vtrade.Properties;

using C1.Win.C1FlexGrid;

public sealed class MessageLogForm : BaseForm
{
    /// <summary>
    /// Static scratch objects shared by all instances; each use assigns them and applies them at
    /// once, so no later code depends on their previous value.
    /// </summary>
    static CellRange cellRange;
    static CellStyle cellStyle;
    /// <summary>
    /// One writer for the whole process: the constructor opens it only while it is still null, so
    /// later instances append to the file the first one opened.
    /// </summary>
    static TextWriter MessageFileHandler;

    /// <summary>
    /// Scratch range and style for the summary grid; summaryStyle only serves while ApplyFontSize
    /// registers CELL1STYLE and CELL2STYLE.
    /// </summary>
    static CellRange summaryRange;
    static CellStyle summaryStyle;

    /// <summary>
    /// One-based index of the message row created last: 1 when rows are inserted at the top,
    /// otherwise the row count after Add. Code subtracts 1 to address the row, e.g. with 4 rows an
    /// Add makes 5, and row index 4 is styled and selected.
    /// </summary>
    int newRowNumber;
    /// <summary>
    /// Row reused by SetStatusText so that status updates overwrite one line instead of adding new
    /// ones; null until the first status text arrives.
    /// </summary>
    Row statusRow;

    Point startPoint = new Point(0, 0);

    /// <summary>
    /// Styles are built from the saved font size before any message can look them up. The shared
    /// log writer is opened in append mode with a name made from today's date as yyyy-MM-dd
    /// followed by -MessageLog.txt, relative to the current directory.
    /// </summary>
    public MessageLogForm(MainForm mainForm)
    {
        this.owner = mainForm;
        this.InitializeComponent();

        ApplyFontSize(Settings.Default.MessageFontSize);

        MessageFileHandler = MessageFileHandler ?? File.AppendText(String.Format("{0}-MessageLog.txt", DateTime.Now.ToString("yyyy-MM-dd")));
    }

    public void SetStatusText(string text)
    {
        // Creates and styles the status row only on the first call; later calls only replace the
        // text in the same Row object.
        if (this.statusRow == null)
        {
            if (Settings.Default.mnuScrollup_Checked)
            {
                statusRow = this.messageGrid.Rows.Insert(0);
                newRowNumber = 1;
                this.messageGrid.Row = 0;
            }
            else
            {
                statusRow = this.messageGrid.Rows.Add();
                newRowNumber = this.messageGrid.Rows.Count;
                this.messageGrid.Row = this.messageGrid.Rows.Count - 1;
            }

            // Styles the whole row from column 0 to the last column; newRowNumber - 1 turns the
            // one-based number into the row index.
            cellRange = this.messageGrid.GetCellRange(newRowNumber - 1, 0, newRowNumber - 1, this.messageGrid.Cols.Count - 1);
            cellRange.Style = this.messageGrid.Styles[StringTable.Get(587924369)];

            this.messageGrid.Row = newRowNumber - 1;
        }

        // Column 0 (time) is blanked, so status lines carry no timestamp.
        statusRow[0] = String.Empty;
        statusRow[1] = text;
    }

    /// <summary>
    /// Uses the same row placement as NewMessageRow, but sets the style through Row.Style and
    /// swallows any exception, so a failure leaves at most an empty row.
    /// </summary>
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
                    newRowNumber = 1;
                    this.messageGrid.Row = 0;
                }
                else
                {
                    row = this.messageGrid.Rows.Add();
                    newRowNumber = this.messageGrid.Rows.Count;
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
                // Position messages are shown only while the caps menu option is checked;
                // otherwise the call does nothing.
                if (Settings.Default.mnuShowCaps_Checked)
                {
                    Row row = NewMessageRow();

                    string format = null;

                    // fields[0] chooses between the two sentences, which differ only in the
                    // alım/satım word, and it is also used as the row's style name below.
                    if (fields[0] == StringTable.Get(587936860))
                        format = "Dönem yanı açık pozisyon : {0} yapılan alım işlemi sonucu {1} kağıdından {2} adet olmuştur.";
                    else
                        format = "Dönem yanı açık pozisyon : {0} yapılan satım işlemi sonucu {1} kağıdından {2} adet olmuştur.";

                    // fields[1] holds '|'-separated parts; the first one, trimmed, is the
                    // instrument code shown in the text and in column 2, and it is passed to the
                    // owner to get the security name.
                    string[] parts = fields[1].Split(new char[] { '|' });
                    parts[0] = parts[0].Trim();

                    string market, securityName;
                    owner.TryGetInstrumentName(parts[0], out market, out securityName);

                    row[0] = DateTime.Now.ToString("dd-MM-yy HH:mm:ss");

                    decimal result;
                    // A numeric quantity is printed as a decimal, e.g. "00150" shows as 150; text
                    // that does not parse is inserted unchanged.
                    if (decimal.TryParse(fields[2], out result))
                        row[1] = String.Format(format, parts[0], securityName, result);
                    else
                        row[1] = String.Format(format, parts[0], securityName, fields[2]);

                    row[2] = parts[0];

                    row.Style = this.messageGrid.Styles[fields[0]];

                    this.messageGrid.Row = newRowNumber - 1;
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Turns one split order record into a row. The branch is chosen in this order: the 999 system
    /// code, then fields[0], then a field count under 18, and finally the event code in fields[2]
    /// together with the keyword text in fields[14].
    /// </summary>
    public void AddOrderMessage(String[] fields, string rawMessage)
    {
        lock (this.messageGrid)
        {
            try
            {
                // The row is created before any branch, so the early returns and the swallowed
                // exceptions below can leave an empty row in the grid.
                Row row = NewMessageRow();

                string message = String.Empty;
                DateTime time = DateTime.Now;

                // System messages (code 999 with fewer than 10 fields) show fields[5] as plain
                // text in the info style, with no timestamp and no file logging.
                if ((fields[2] == "999") && (fields.Length < 10))
                {
                    // For C011 the second-to-last space-separated word goes to the session label,
                    // e.g. "a b c d" gives "c". A one-word text makes the index -1, and the outer
                    // catch ends the call.
                    if (fields[3] == "C011")
                    {
                        string[] words = fields[5].Split(new char[] { ' ' });
                        owner.SessionMessageLabel.Text = words[words.Length - 2];
                    }
                    row[0] = String.Empty;
                    row[1] = fields[5];

                    cellRange = this.messageGrid.GetCellRange(newRowNumber - 1, 0, newRowNumber - 1, this.messageGrid.Cols.Count - 1);
                    cellRange.Style = this.messageGrid.Styles[StringTable.Get(587924369)];
                    this.messageGrid.Row = newRowNumber - 1;

                    return;
                }

                // Expiry-added message. String.Format uses only {0} and {1}, but all six arguments
                // are still evaluated, so fields needs at least 12 entries or the outer catch
                // leaves the row empty.
                if (fields[0] == StringTable.Get(587924089))
                {
                    time = DateTime.Now;
                    cellRange = this.messageGrid.GetCellRange(newRowNumber - 1, 0, newRowNumber - 1, this.messageGrid.Cols.Count - 1);
                    cellRange.Style = this.messageGrid.Styles[StringTable.Get(587924089)];
                    message = String.Format("Yeni vade eklendi {0} {1}", fields[6], fields[9], fields[8], fields[10], fields[11], fields[2]);

                    row[0] = time.ToString("dd-MM-yy HH:mm:ss");
                    row[1] = message;

                    return;
                }

                string timeText = String.Empty;
                // Records with fewer than 18 fields are treated as expiry removals; the time comes
                // from fields[7] and is shifted forward five hours, like the other server times
                // below.
                if (fields.Length < 18)
                {
                    timeText = fields[7];
                    // ParseExact with a null provider uses the current culture; a text that does
                    // not match throws, and the outer catch leaves only the empty row.
                    time = DateTime.ParseExact(timeText, "dd-MM-yy HH:mm:ss", null);
                    time = time.AddHours(5);

                    row[0] = time.ToString("dd-MM-yy HH:mm:ss");

                    cellRange = this.messageGrid.GetCellRange(newRowNumber - 1, 0, newRowNumber - 1, this.messageGrid.Cols.Count - 1);
                    cellRange.Style = this.messageGrid.Styles[StringTable.Get(587924089)];

                    message = String.Format("Vade silindi {0} {1}", fields[6], fields[8]);
                    row[1] = message;

                    return;
                }

                // orderType is the display label and may be replaced below, while styleKey keeps
                // the raw fields[15], so styles are looked up by the code itself plus a suffix.
                string orderType = fields[15];
                string styleKey = fields[15];
                // Each of the two labels is mapped from two codes; any other code is shown as it
                // is.
                if (fields[15] == StringTable.Get(587954944))
                    orderType = "Pay Bazında - WMW";
                else if (fields[15] == StringTable.Get(587955005))
                    orderType = "Derivative Bazında - WMW";
                else if (fields[15] == StringTable.Get(587954954))
                    orderType = "Pay Bazında - WMW";
                else if (fields[15] == StringTable.Get(587955141))
                    orderType = "Derivative Bazında - WMW";

                timeText = fields[13];

                // The server time is parsed from fields[13], and on success the gap to local now
                // is published as MainForm.ServerTimeOffset. For example, 10:00:00 shifted to
                // 15:00:00 against a local 15:00:02 gives 2 seconds. On failure, time stays
                // DateTime.MinValue and the offset keeps its last value.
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

                // Writes to the same row as row[0] by index; after a failed parse this shows the
                // default time text.
                this.messageGrid[this.newRowNumber - 1, 0] = time.ToString("dd-MM-yy HH:mm:ss");

                // detail stays empty in every branch shown, so its format slot prints nothing.
                string detail = String.Empty;
                string expiryNote = String.Empty;

                // A 10-character fields[11] carries an expiry in characters 1 to 3, e.g.
                // "ABCDEFGHIJ" gives "BCD"; the value "20N" is replaced by fields[1].
                if (fields[11].Length == 10)
                {
                    string expiry = fields[11].Substring(1, 3);
                    if (expiry == "20N")
                        expiry = fields[1];
                    expiryNote = String.Format("Vadesi sonlanan [{0}] vadesinin yapılan işlemleri", expiry);
                }

                string code = fields[2];
                // Event codes sort the record into order events, rejections and everything else.
                // Code 999 appears here because the system-message branch above only took records
                // with fewer than 10 fields.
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

                    // These checks are independent ifs, not else-ifs, so when fields[14] holds
                    // several keywords, the last match sets the style and the message.
                    if (fields[14].Contains("YöneticiPayBazındaGerçekleşme"))
                    {
                        // A fields[17] equal to "Sayısal" picks the style with the Yonetici
                        // suffix.
                        if (fields[17] == "Sayısal")
                            row.Style = this.messageGrid.Styles[styleKey + "Yonetici"];
                        else
                            row.Style = this.messageGrid.Styles[styleKey];

                        // This is the only branch that writes row[1] at once and may beep; the
                        // same text is written again below together with the raw message.
                        message = String.Format(StringTable.Get(587923795), orderType, fields[11], fields[8].Replace("/09 ", String.Empty), fields[12], fields[9], fields[7].Replace("/09 ", String.Empty), fields[1], detail, expiryNote, fields[17]);
                        row[1] = message;
                        if (Settings.Default.mnuBeepOnExecution_Checked)
                            Console.Beep(810, 50);
                    }

                    if (fields[14].Contains("EmriGerçekleşmiştirESBAŞARI"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587923745)];
                        message = String.Format(StringTable.Get(587923755), orderType, fields[11], fields[5].Replace("/09 ", String.Empty), fields[12], fields[6], fields[1], detail, expiryNote, fields[17]);
                    }

                    if (fields[14].Contains("EmriGerçekleştirilmemiştir"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587923745)];
                        // fields[16], compared with a table key, chooses which of the two bracket
                        // labels is appended to the order type.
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

                    // The Ydk305 keyword contains the previous keyword, so for such text both
                    // blocks run, and this block's style, note and message win.
                    if (fields[14].Contains("İptaliptaldieminiziseansKapalıYdk305"))
                    {
                        row.Style = this.messageGrid.Styles[styleKey + StringTable.Get(587988673)];

                        // If fields[18] equals fields[11], the note is formatted with an empty
                        // value. Otherwise characters 1 to 3 of fields[18] are used, but only when
                        // fields[11] is 10 characters long, and "20N" falls back to fields[1].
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
                            Console.Beep(250, 55);
                    }

                    // A text of five characters or fewer, including the empty text when no keyword
                    // matched, leaves columns 1 and 2 empty. Otherwise the raw message goes into
                    // hidden column 2 for the click handlers.
                    if (message.Length > 5)
                    {
                        row[1] = message;
                        row[2] = rawMessage;
                    }
                }
                else if (isRejection)
                {
                    row.Style = this.messageGrid.Styles[StringTable.Get(587924089)];

                    // Texts over 55 characters are cut at the first "Teklif" and then at the first
                    // "Piyasa", each replaced by a short label; the row height is raised to 40 to
                    // fit the longer line.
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
                    // Other codes carry only a time of day; ParseExact without a date part uses
                    // the current date, and column 1 gets the still empty message.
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

                // Only records that reach this point are saved, since the system, expiry-added and
                // expiry-removed branches return earlier. Flushing after each line keeps the file
                // current even if the process stops.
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

                // Selects the new row so the grid follows the latest message.
                this.messageGrid.Row = newRowNumber - 1;
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Row creation shared by the position and order message methods. With scroll-up on, the row is
    /// inserted at the top and newRowNumber becomes 1; otherwise it is appended and newRowNumber
    /// becomes the new row count. In both cases the grid selection moves to the new row.
    /// </summary>
    private Row NewMessageRow()
    {
        Row row;

        if (Settings.Default.mnuScrollup_Checked)
        {
            row = this.messageGrid.Rows.Insert(0);
            newRowNumber = 1;
            this.messageGrid.Row = 0;
        }
        else
        {
            row = this.messageGrid.Rows.Add();
            newRowNumber = this.messageGrid.Rows.Count;
            this.messageGrid.Row = this.messageGrid.Rows.Count - 1;
        }

        return row;
    }

    /// <summary>
    /// Locks messageGrid, not summaryGrid, so summary updates are serialized with the message
    /// methods.
    /// </summary>
    public void AddPosition(string line)
    {
        C1FlexGrid obj = this.messageGrid;
        lock (obj)
        {
            // Existing subtotal nodes are removed first, so the Subtotal call at the end rebuilds
            // them from the data rows instead of adding to the old nodes.
            this.summaryGrid.Subtotal(AggregateEnum.Clear);
            try
            {
                string[] parts = line.Split(new Char[] { '|' });
                Row row = this.summaryGrid.Rows.Insert(0);

                // Records with 9 or more parts have an extra value at index 4, so the later values
                // sit one index higher. A record with fewer than 8 parts throws, and the catch
                // leaves the inserted row as filled so far, with subtotals still cleared.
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

                // The same parts array is queued for the tray balloons.
                MainForm.TrayBalloons.Enqueue(parts);
                this.summaryGrid.Tree.Column = 5;

                // The newest row, at index 0, gets CELL1STYLE (red on light blue); switching to
                // tab 0 later resets data rows to CELL2STYLE.
                summaryRange = this.summaryGrid.GetCellRange(0, 0, 0, this.summaryGrid.Cols.Count - 1);
                summaryRange.Style = this.summaryGrid.Styles["CELL1STYLE"];

                this.summaryGrid.Sort(SortFlags.Descending, 1);

                this.summaryGrid.Subtotal(AggregateEnum.None, 0, 4, 4, 4, "{0}");

                // Column 4 feeds the Subtotal call above but is hidden from view.
                this.summaryGrid.Cols[4].Visible = false;
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// The minimum row height is the rounded font size plus 10, and the column 0 width is seven
    /// times the size; e.g. 9 gives rows of at least 19 and a time column 63 wide. Column 2, which
    /// holds raw messages for the click handlers, is hidden.
    /// </summary>
    public void ApplyFontSize(float fontSize)
    {
        this.messageGrid.Rows.MinSize = Convert.ToInt16(fontSize) + 10;

        this.messageGrid.Cols[0].Width = ((int)fontSize) * 7;
        this.messageGrid.Cols[2].Visible = false;

        // Registers the two summary styles used by AddPosition and by the tab switch handler.
        summaryStyle = this.summaryGrid.Styles.Add("CELL1STYLE");
        summaryStyle.BackColor = Color.AliceBlue;
        summaryStyle.ForeColor = Color.Red;

        summaryStyle = this.summaryGrid.Styles.Add("CELL2STYLE");
        summaryStyle.BackColor = Color.White;
        summaryStyle.ForeColor = Color.Black;

        // Message styles are registered by name; the two-argument Add bases a new style on the one
        // just built, so each such pair shares colors and font.
        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587954944));
        cellStyle.BackColor = Color.FromArgb(167, 220, 246);
        cellStyle.ForeColor = Color.FromArgb(13, 81, 115);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587955005), cellStyle);
        cellStyle = this.messageGrid.Styles.Add("BANKER");
        cellStyle.BackColor = Color.FromArgb(167, 220, 246);
        cellStyle.ForeColor = Color.FromArgb(0, 0, 255);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("CHOCO");
        cellStyle.BackColor = Color.FromArgb(227, 211, 162);
        cellStyle.ForeColor = Color.FromArgb(207, 64, 56);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587954954));
        cellStyle.BackColor = Color.FromArgb(227, 211, 162);
        cellStyle.ForeColor = Color.FromArgb(89, 75, 29);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587955141), cellStyle);

        cellStyle = this.messageGrid.Styles.Add("ORO");
        cellStyle.BackColor = Color.FromArgb(192, 192, 192);
        cellStyle.ForeColor = Color.FromArgb(13, 81, 115);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("ORCH", cellStyle);
        cellStyle = this.messageGrid.Styles.Add("PRI");
        cellStyle.BackColor = Color.FromArgb(192, 192, 192);
        cellStyle.ForeColor = Color.FromArgb(89, 75, 29);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("PRICHO", cellStyle);

        cellStyle = this.messageGrid.Styles.Add("RONY");
        cellStyle.ForeColor = Color.FromArgb(10, 81, 115);
        cellStyle.BackColor = Color.WhiteSmoke;
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("RONCH", cellStyle);
        cellStyle = this.messageGrid.Styles.Add("RORC");
        cellStyle.ForeColor = Color.FromArgb(165, 130, 14);
        cellStyle.BackColor = Color.WhiteSmoke;
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("RORCH", cellStyle);
        cellStyle = this.messageGrid.Styles.Add("PROY");
        cellStyle.ForeColor = Color.FromArgb(89, 75, 29);
        cellStyle.BackColor = Color.FromArgb(253, 208, 224);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("PROCH", cellStyle);
        cellStyle = this.messageGrid.Styles.Add("RED1");
        cellStyle.ForeColor = Color.FromArgb(13, 81, 115);
        cellStyle.BackColor = Color.FromArgb(253, 208, 224);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("RED1CHO", cellStyle);

        // Style that AddOrderMessage looks up for rejections, expiry additions and removals, and
        // the shutdown keyword.
        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587924089));
        cellStyle.ForeColor = Color.Black;
        cellStyle.BackColor = Color.AliceBlue;
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        // Style used for status, info and system rows.
        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587924369));
        cellStyle.ForeColor = Color.FromArgb(225, 225, 0);
        cellStyle.BackColor = Color.FromArgb(36, 83, 125);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("BEKLEYEN");
        cellStyle.ForeColor = Color.FromArgb(5, 60, 160);
        cellStyle.BackColor = Color.White;
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("BEKLER");
        cellStyle.ForeColor = Color.FromArgb(193, 18, 160);
        cellStyle.BackColor = Color.White;
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        // Registered under the same key that AddPositionMessage compares fields[0] with, so those
        // position rows can find this style.
        cellStyle = this.messageGrid.Styles.Add(StringTable.Get(587936860));
        cellStyle.ForeColor = Color.FromArgb(5, 60, 160);
        cellStyle.BackColor = Color.White;
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("S");
        cellStyle.ForeColor = Color.FromArgb(193, 18, 160);
        cellStyle.BackColor = Color.White;
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("BB");
        cellStyle.ForeColor = Color.FromArgb(5, 60, 160);
        cellStyle.BackColor = Color.FromArgb(166, 210, 255);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);

        cellStyle = this.messageGrid.Styles.Add("SS");
        cellStyle.ForeColor = Color.FromArgb(193, 18, 160);
        cellStyle.BackColor = Color.FromArgb(247, 204, 240);
        cellStyle.Font = new Font("Tahoma", fontSize, FontStyle.Bold);
    }

    private void MessageLogForm_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// A left click reopens an order from its hidden raw text, only while online. On rows whose
    /// column 2 is null, ToString throws and the handler returns quietly.
    /// </summary>
    private void CopyOrderOnLeftClick(object sender, MouseEventArgs e)
    {
        lock (this.messageGrid)
        {
            if ((e.Button == MouseButtons.Left) && SharedState.IsOnline)
            {
                // Get The Row in which the mouse up happened 
                HitTestInfo rowHitInfo = this.messageGrid.HitTest(e.X, e.Y);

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

                // The raw text must contain "A" and be at least 10 characters long, and it needs
                // at least 39 '|'-separated parts, since index 38 is read.
                if (!text.Contains("A"))
                {
                    return;
                }

                if (text.Length < 10)
                {
                    return;
                }

                string[] data = text.Split(new char[] { '|' });

                string symbol = data[12];
                string side = data[15];
                string market = data[17];
                string client = data[10];
                string orderNo = data[11];

                string sideCode = "B";

                double price;
                double.TryParse(data[5], out price);

                string quantity = data[6];
                string reference = data[1];
                string transactionId = data[38];

                // data[16] maps "1" to B, "2" to S and a table key to C; any other value keeps the
                // default B.
                if (data[16] == "1")
                    sideCode = "B";
                else if (data[16] == "2")
                    sideCode = "S";
                else if (data[16] == StringTable.Get(587935268))
                    sideCode = "C";

                // Only side code B continues, so a left click reopens only that side, with mode
                // "B" passed to the ticket.
                if (sideCode != "B")
                {
                    return;
                }

                owner.OrderTicket.ShowClientOrder("B", symbol, side, StringTable.Get(587935276), sideCode, market, client, orderNo, price.ToString("f4"), quantity, reference, transactionId);

                owner.ShowOrderTicket();
            }
        }
    }

    /// <summary>
    /// Runs on the same MouseUp event as the left handler but acts only on right clicks, with no
    /// online check and no side filter; it passes mode "BD".
    /// </summary>
    private void CopyOrderOnRightClick(object sender, MouseEventArgs e)
    {
        lock (this.messageGrid)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Get The Row in which the mouse up happened 
                HitTestInfo rowHitInfo = this.messageGrid.HitTest(e.X, e.Y);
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

                string symbol = data[12];
                string side = data[15];
                string market = data[17];
                string client = data[10];
                string orderNo = data[11];

                string sideCode = "B";
                string reference = data[1];

                double price;
                double.TryParse(data[5], out price);

                string quantity = data[6];
                string transactionId = data[38];

                if (data[16] == "1")
                    sideCode = "B";
                else if (data[16] == "2")
                    sideCode = "S";
                else if (data[16] == StringTable.Get(587935268))
                    sideCode = "C";

                owner.OrderTicket.ShowClientOrder("BD", symbol, side, StringTable.Get(587935455), sideCode, market, client, orderNo, price.ToString("f4"), quantity, reference, transactionId);

                owner.ShowOrderTicket();
            }
        }
    }

    private void messageGrid_KeyDown(object sender, KeyEventArgs e)
    {
        // Ctrl+C copies the column 1 text of the selected row; empty text is skipped because
        // Clipboard.SetText rejects an empty string.
        if (e.Control && e.KeyCode == Keys.C && this.messageGrid.Row >= 0 && Convert.ToString(this.messageGrid[this.messageGrid.Row, 1]) != string.Empty)
        {
            Clipboard.SetText(this.messageGrid[this.messageGrid.Row, 1].ToString());
        }
    }

    /// <summary>
    /// Index 0 is the orders page and 1 the positions page, in the order InitializeComponent adds
    /// them.
    /// </summary>
    public void SelectTab(int index)
    {
        tabControl.SelectedIndex = index;
    }

    private void tabControl_SelectedIndexChanged(Object sender, EventArgs ev)
    {
        // Returning to the orders tab resets every non-node row of the summary grid to CELL2STYLE,
        // clearing the highlight AddPosition gave its newest row.
        if (tabControl.SelectedIndex == 0)
        {
            for (int i = 0; i < this.summaryGrid.Rows.Count; i++)
            {
                if (!this.summaryGrid.Rows[i].IsNode)
                {
                    summaryRange = this.summaryGrid.GetCellRange(i, 0, i, this.summaryGrid.Cols.Count - 1);
                    summaryRange.Style = this.summaryGrid.Styles["CELL2STYLE"];
                }
            }
        }
    }

    private void summaryGrid_MouseDoubleClick(Object sender, MouseEventArgs e)
    {
        try
        {
            HitTestInfo hitTest = this.summaryGrid.HitTest(e.X, e.Y);

            // Double-clicking a non-node row opens a web page whose address is a table prefix plus
            // the column 1 value; any exception is swallowed.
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

    /// <summary>
    /// Switches to the positions page only while MainForm.IsRunning is set.
    /// </summary>
    internal void ShowPositionTabIfNeeded()
    {
        if (MainForm.IsRunning)
        {
            this.tabControl.SelectedIndex = 1;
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

    /// <summary>
    /// Both grids start with no rows and no fixed rows: messageGrid has 3 columns (time, text, raw)
    /// and summaryGrid has 6. Both MouseUp handlers are attached to messageGrid, and summaryGrid's
    /// tree column starts at 4 until AddPosition moves it to 5.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageLogForm));
        this.tabControl = new System.Windows.Forms.TabControl();
        this.ordersPage = new System.Windows.Forms.TabPage();
        this.messageGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.positionsPage = new System.Windows.Forms.TabPage();
        this.summaryGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
        this.tabControl.SuspendLayout();
        this.ordersPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.messageGrid)).BeginInit();
        this.positionsPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.ordersPage);
        this.tabControl.Controls.Add(this.positionsPage);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Location = new System.Drawing.Point(0, 0);
        this.tabControl.Margin = new System.Windows.Forms.Padding(0);
        this.tabControl.Multiline = true;
        this.tabControl.Name = "tabControl";
        this.tabControl.Padding = new System.Drawing.Point(0, 0);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(807, 157);
        this.tabControl.TabIndex = 2;
        this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
        // 
        // ordersPage
        // 
        this.ordersPage.Controls.Add(this.messageGrid);
        this.ordersPage.Location = new System.Drawing.Point(4, 22);
        this.ordersPage.Margin = new System.Windows.Forms.Padding(0);
        this.ordersPage.Name = "ordersPage";
        this.ordersPage.Size = new System.Drawing.Size(799, 131);
        this.ordersPage.TabIndex = 0;
        this.ordersPage.Text = "Emir Ekranı";
        this.ordersPage.UseVisualStyleBackColor = true;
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
        // positionsPage
        // 
        this.positionsPage.Controls.Add(this.summaryGrid);
        this.positionsPage.Location = new System.Drawing.Point(4, 22);
        this.positionsPage.Margin = new System.Windows.Forms.Padding(0);
        this.positionsPage.Name = "positionsPage";
        this.positionsPage.Size = new System.Drawing.Size(799, 131);
        this.positionsPage.TabIndex = 1;
        this.positionsPage.Text = "Pozisyon";
        this.positionsPage.UseVisualStyleBackColor = true;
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
        this.Controls.Add(this.tabControl);
        this.Name = "MessageLogForm";
        this.Text = "Emir Ekranı";
        this.Load += new System.EventHandler(this.MessageLogForm_Load);
        this.tabControl.ResumeLayout(false);
        this.ordersPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.messageGrid)).EndInit();
        this.positionsPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).EndInit();
        this.ResumeLayout(false);
    }

    private IContainer components;
    private TabControl tabControl;
    private TabPage ordersPage;
    private TabPage positionsPage;
    public C1FlexGrid messageGrid;
    public C1FlexGrid summaryGrid;
}
