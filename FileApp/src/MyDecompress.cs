/*
 * Decompresses a GZip byte array by copying the stream into a memory buffer, then decodes the
 * bytes as UTF-8 text. Any exception, such as one from non-GZip input, is logged as a warning and
 * yields null.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

public class MyDecompress
{
    public static string AlternativeDecompress(byte[] data)
    {
        try
        {
            using (MemoryStream memoryStream = new MemoryStream(data))
            {
                using (GZipStream gZipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                {
                    MemoryStream data2 = new MemoryStream();
                    gZipStream.CopyTo(data2);
                    return Encoding.UTF8.GetString(data2.ToArray());
                }
            }
        }
        catch (Exception ex)
        {
            Device.Log.Warning("Falied to extract binray-straem in Alternative Decommpress ... (" + ex.Message + ")");
            return null;
        }
    }
}
