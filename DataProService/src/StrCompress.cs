/*
 * Converts byte arrays and strings to and from GZip format. The string forms pair UTF-8 encoding
 * with Base64 so compressed data travels as text. Any failure in Compress or Decompress is
 * rethrown as a plain Exception carrying only the message.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace DataProService
{
    public class StrCompress
    {
        public static byte[] Compress(byte[] data)
        {
            try
            {
                var compressedStream = new MemoryStream();
                // leaveOpen is true so the MemoryStream can still be read after Close flushes the
                // GZip footer into it.
                var zipStream = new GZipStream(compressedStream, CompressionMode.Compress, true);
                zipStream.Write(data, 0, data.Length);
                zipStream.Close();

                var compressedData = new byte[compressedStream.Length];
                compressedStream.Position = 0;
                compressedStream.Read(compressedData, 0, compressedData.Length);
                compressedStream.Close();
                return compressedData;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static byte[] Decompress(byte[] data)
        {
            try
            {
                var compressedStream = new MemoryStream(data);
                var zipStream = new GZipStream(compressedStream, CompressionMode.Decompress, true);
                var resultStream = new MemoryStream();
                var buffer = new byte[4096];

                int bytesRead;
                // Reads in 4096-byte chunks until GZipStream returns 0 at the end of the
                // compressed data.
                while ((bytesRead = zipStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    resultStream.Write(buffer, 0, bytesRead);
                }

                zipStream.Close();
                compressedStream.Close();
                resultStream.Position = 0;

                // ToArray copies only the written bytes, so the result is exactly the decompressed
                // length.
                buffer = resultStream.ToArray();
                resultStream.Close();
                return buffer;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static string CompressString(string str)
        {
            var input = Encoding.GetEncoding("UTF-8").GetBytes(str);
            var compressedBytes = Compress(input);
            return Convert.ToBase64String(compressedBytes);
        }

        public static string DecompressString(string str)
        {
            // Expects the Base64 text CompressString produces. Input that is not Base64 throws
            // FormatException before decompression.
            var input = Convert.FromBase64String(str);
            var decompressedBytes = Decompress(input);
            return Encoding.GetEncoding("UTF-8").GetString(decompressedBytes);
        }
    }
}
