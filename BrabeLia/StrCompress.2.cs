/*
 * GZip compression helpers for byte arrays and strings. The string variants encode with the
 * encoding named by Language.utf8(), compress the bytes and Base64 the result, and
 * DecompressString reverses those steps. Errors inside the byte methods are rethrown as a plain
 * Exception that keeps only the original message, not its type or stack trace.
 */
namespace BrabeLia
{
    using GalmeDor;
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Text;

    public class StrCompress
    {
        public static byte[] Compress(byte[] data)
        {
            byte[] result;
            try
            {
                MemoryStream stream = new MemoryStream();
                // leaveOpen is true so that gzip.Close() can write the gzip trailer without
                // closing the MemoryStream; the length must be read only after that Close, or the
                // output would be incomplete.
                GZipStream gzip = new GZipStream(stream, CompressionMode.Compress, true);
                gzip.Write(data, 0, data.Length);
                gzip.Close();
                byte[] buffer = new byte[stream.Length];
                stream.Position = 0L;
                stream.Read(buffer, 0, buffer.Length);
                stream.Close();
                result = buffer;
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
            return result;
        }

        public static byte[] Decompress(byte[] data)
        {
            byte[] result;
            try
            {
                MemoryStream stream = new MemoryStream(data);
                GZipStream gzip = new GZipStream(stream, CompressionMode.Decompress, true);
                MemoryStream destination = new MemoryStream();
                // Reads 4096-byte chunks until Read returns 0, then copies the collected output
                // out; input that is not gzip data throws inside the loop and is rethrown as a
                // plain Exception.
                byte[] buffer = new byte[0x1000];
                while (true)
                {
                    int count = gzip.Read(buffer, 0, buffer.Length);
                    if (count <= 0)
                    {
                        gzip.Close();
                        stream.Close();
                        destination.Position = 0L;
                        buffer = destination.ToArray();
                        destination.Close();
                        result = buffer;
                        break;
                    }
                    destination.Write(buffer, 0, count);
                }
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
            return result;
        }

        public static string CompressString(string str)
        {
            return Convert.ToBase64String(Compress(Encoding.GetEncoding(Language.utf8()).GetBytes(str)));
        }

        public static string DecompressString(string str)
        {
            // Base64 is decoded outside the try in Decompress, so invalid input raises
            // FormatException directly rather than the wrapped Exception.
            byte[] bytes = Decompress(Convert.FromBase64String(str));
            return Encoding.GetEncoding(Language.utf8()).GetString(bytes);
        }
    }
}
