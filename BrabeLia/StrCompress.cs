/*
 * GZip compression helpers for byte arrays and strings. A string is encoded with the encoding
 * named by OsSMM.UTF8, compressed, and carried as Base64 text. DecompressString reverses
 * CompressString.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace BrabeLia
{
    public class StrCompress
    {
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] Compress(byte[] data)
        {
            try
            {
                var ms = new MemoryStream();
                // leaveOpen is true, so closing the GZip stream writes its final block and footer
                // while ms stays readable. Reading before that Close would return incomplete data.
                var zip = new GZipStream(ms, CompressionMode.Compress, true);
                zip.Write(data, 0, data.Length);
                zip.Close();
                var buffer = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(buffer, 0, buffer.Length);
                ms.Close();
                return buffer;
            }
            catch (Exception ex)
            {
                // Failures surface as a plain Exception carrying only the original message,
                // without the original type or inner exception.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] data)
        {
            try
            {
                var ms = new MemoryStream(data);
                var zip = new GZipStream(ms, CompressionMode.Decompress, true);
                var decompressed = new MemoryStream();
                // Reads in 4096-byte chunks until Read returns 0, so output of any size is
                // collected.
                var buffer = new byte[0x1000];
                while (true)
                {
                    var bytesRead = zip.Read(buffer, 0, buffer.Length);
                    if (bytesRead <= 0)
                    {
                        break;
                    }
                    decompressed.Write(buffer, 0, bytesRead);
                }
                zip.Close();
                ms.Close();
                decompressed.Position = 0;
                buffer = decompressed.ToArray();
                decompressed.Close();
                return buffer;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 字符串压缩
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string CompressString(string str)
        {
            return Convert.ToBase64String(Compress(Encoding.GetEncoding(OsSMM.UTF8).GetBytes(str)));
        }

        /// <summary>
        /// 字符串解压
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string DecompressString(string str)
        {
            // The input must be Base64 of GZip data; otherwise FromBase64String or the GZip reader
            // throws.
            var buffer = Decompress(Convert.FromBase64String(str));
            return Encoding.GetEncoding(OsSMM.UTF8).GetString(buffer);
        }
    }
}
