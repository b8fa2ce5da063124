using System;
using System.IO;
using System.IO.Compression;
using System.Text;

internal sealed class Compressor
{
    public Compressor() { }

    public static string Compress(string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        MemoryStream output = new MemoryStream();
        using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress, true))
        {
            gzip.Write(bytes, 0, bytes.Length);
        }
        output.Position = 0;
        byte[] compressed = new byte[output.Length];
        output.Read(compressed, 0, compressed.Length);

        byte[] packed = new byte[compressed.Length + 4];
        Buffer.BlockCopy(compressed, 0, packed, 4, compressed.Length);
        Buffer.BlockCopy(BitConverter.GetBytes(bytes.Length), 0, packed, 0, 4);
        return Convert.ToBase64String(packed);
    }

    public static string Decompress(string text)
    {
        byte[] packed = Convert.FromBase64String(text);
        using (MemoryStream input = new MemoryStream())
        {
            int length = BitConverter.ToInt32(packed, 0);
            input.Write(packed, 4, packed.Length - 4);
            byte[] bytes = new byte[length];
            input.Position = 0;
            using (GZipStream gzip = new GZipStream(input, CompressionMode.Decompress))
            {
                for (int got = 0, n; got < bytes.Length && (n = gzip.Read(bytes, got, bytes.Length - got)) > 0; got += n) { }
            }
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
