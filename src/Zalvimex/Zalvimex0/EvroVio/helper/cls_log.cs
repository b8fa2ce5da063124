using System;
using System.IO;
using System.Windows.Forms;

public sealed class FileLogger
{
    private TextWriter writer;
    private readonly object syncRoot = new object();

    public FileLogger(string suffix)
    {
        if (!Directory.Exists(StringTable.cfj(587953305))) Directory.CreateDirectory(StringTable.cfj(587953305));
        TimeSpan tss = DateTime.Now - DateTime.Now.Date;
        writer = File.AppendText(StringTable.cfj(587953292) + DateTime.Now.ToString(StringTable.cfj(587953328)) + tss.Ticks + StringTable.cfj(587955988) + suffix + StringTable.cfj(587953312));
        WriteFormatted(StringTable.cfj(587953323), new object[] { string.Empty });
    }
    public void WriteEntry(string title, string message)
    {
        try
        {
            lock (writer)
            {
                writer.WriteLine(StringTable.cfj(587952985), title, DateTime.Now.ToLongTimeString());
                writer.WriteLine(StringTable.cfj(587953015), message);
                writer.WriteLine(StringTable.cfj(587953005));
                writer.Flush();
            }
        }
        catch (System.Exception ex)
        {
            MessageBox.Show(StringTable.cfj(587952943) + ex.ToString());
        }
    }
    public void WriteFormatted(string log_lvl, object[] log_msg)
    {
        lock (writer)
        {
            writer.Write(StringTable.cfj(587953100), DateTime.Now.ToString(StringTable.cfj(587953151)), DateTime.Now.Subtract(MainForm.alp).ToString(StringTable.cfj(587953130)));
            writer.WriteLine(log_lvl, log_msg);
            writer.Flush();
        }
    }
    public void mb(string title, string message) => WriteEntry(title, message);
    public void sendErrorLog(string title, string message) => WriteEntry(title, message);
    public void Write(string log_lvl, object[] log_msg) => WriteFormatted(log_lvl, log_msg);
    public void Close()
    {
        writer.Close();
        writer.Dispose();
    }
}
