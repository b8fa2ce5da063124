using System;
using System.IO;
using System.IO.Compression;
using System.Text;

internal sealed class Compressor
{
    public Compressor() : base() { }

    public static string Compress(string text)
    {
        byte[] tnq = Encoding.UTF8.GetBytes(text);
        MemoryStream rep = new MemoryStream();
        using (GZipStream tny = new GZipStream(rep, CompressionMode.Compress, true))
        {
            tny.Write(tnq, 0, tnq.Length);
        }
        rep.Position = 0;
        byte[] agq = new byte[rep.Length];
        rep.Read(agq, 0, agq.Length);

        byte[] gq = new byte[agq.Length + 4];
        Buffer.BlockCopy(agq, 0, gq, 4, agq.Length);
        Buffer.BlockCopy(BitConverter.GetBytes(tnq.Length), 0, gq, 0, 4);
        return Convert.ToBase64String(gq);
    }

    public static string Decompress(string text)
    {
        byte[] qg = Convert.FromBase64String(text);
        using (MemoryStream ms = new MemoryStream())
        {
            int pal = BitConverter.ToInt32(qg, 0);
            ms.Write(qg, 4, qg.Length - 4);
            byte[] faq = new byte[pal];
            ms.Position = 0;
            using (GZipStream tnv = new GZipStream(ms, CompressionMode.Decompress))
            {
                for (int got = 0, n; got < faq.Length && (n = tnv.Read(faq, got, faq.Length - got)) > 0; got += n) { }
            }
            return Encoding.UTF8.GetString(faq);
        }
    }
}
