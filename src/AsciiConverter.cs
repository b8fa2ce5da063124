/*
 * Decodes a byte buffer as ASCII text that ends at the first zero byte; any exception is logged
 * and gives an empty string.
 */
using System;

public sealed class AsciiConverter
{
    public static string ToAsciiString(byte[] bytes)
    {
        try
        {
            int length = Array.IndexOf(bytes, (byte)0);
            // With no zero byte, the whole buffer is decoded.
            if (length < 0) length = bytes.Length;
            return System.Text.Encoding.ASCII.GetString(bytes, 0, length);
        }
        catch (Exception ex)
        {
            //SaveLogs
            MainForm.SessionLog.WriteEntry("SaveLogs", ex.ToString());
        }
        return string.Empty;
    }
}
