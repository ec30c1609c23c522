/*
 * Produces lower-case hex MD5 digests of either a string's ASCII bytes or a file's contents. Each
 * 16-byte hash becomes 32 characters. The file variant is what download compares with
 * File_Info.FileHash.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IxmeBex
{
    public class md5Helper
    {
        public static string CreateMD5Hash(string input)
        {
            MD5 mD = MD5.Create();
            // Characters outside ASCII are encoded as '?' before hashing.
            byte[] bytes = Encoding.ASCII.GetBytes(input);
            byte[] array = mD.ComputeHash(bytes);
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                // "x2" pads each byte to two lower-case digits, e.g. 0x0A becomes "0a".
                stringBuilder.Append(array[i].ToString("x2"));
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// 返回文件的MD5
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                // FileShare.ReadWrite lets the file be hashed while another handle still has it
                // open for writing.
                FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
                byte[] array = mD5CryptoServiceProvider.ComputeHash(stream);
                stream.Close();
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < array.Length; i++)
                {
                    stringBuilder.Append(array[i].ToString("x2"));
                }
                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception that carries only the original message, not its
                // type.
                throw new Exception("GetMD5HashFromFile() fail, error:" + ex.Message);
            }
        }
    }
}
