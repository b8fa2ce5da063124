using System;
using System.IO;
using System.Windows.Forms;

public sealed class FileLogger
{
    private TextWriter writer;
    private readonly object syncRoot = new object();

    public FileLogger(string suffix)
    {
        if (!Directory.Exists(StringTable.Get(587953305))) Directory.CreateDirectory(StringTable.Get(587953305));
        TimeSpan sinceMidnight = DateTime.Now - DateTime.Now.Date;
        writer = File.AppendText(StringTable.Get(587953292) + DateTime.Now.ToString(StringTable.Get(587953328)) + sinceMidnight.Ticks + StringTable.Get(587955988) + suffix + StringTable.Get(587953312));
        WriteFormatted(StringTable.Get(587953323), new object[] { string.Empty });
    }
    public void WriteEntry(string title, string message)
    {
        try
        {
            lock (writer)
            {
                writer.WriteLine(StringTable.Get(587952985), title, DateTime.Now.ToLongTimeString());
                writer.WriteLine(StringTable.Get(587953015), message);
                writer.WriteLine(StringTable.Get(587953005));
                writer.Flush();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.Get(587952943) + ex.ToString());
        }
    }
    public void WriteFormatted(string format, object[] args)
    {
        lock (writer)
        {
            writer.Write(StringTable.Get(587953100), DateTime.Now.ToString(StringTable.Get(587953151)), DateTime.Now.Subtract(MainForm.ServerTimeOffset).ToString(StringTable.Get(587953130)));
            writer.WriteLine(format, args);
            writer.Flush();
        }
    }
    public void Close()
    {
        writer.Close();
        writer.Dispose();
    }
}
