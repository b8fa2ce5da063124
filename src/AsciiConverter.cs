#region

using System;

#endregion

public sealed class AsciiConverter
{
    public static string ToAsciiString(byte[] x)
    {
        try
        {
            int y = Array.IndexOf(x, (byte)0);
            if (y < 0) y = x.Length;
            return System.Text.Encoding.ASCII.GetString(x, 0, y);
        }
        catch (Exception uw)
        {
            //SaveLogs
            MainForm.SessionLog.WriteEntry("SaveLogs", uw.ToString());
        }
        return string.Empty;
    }
}
