/*
 * Computes MD5 digests as lower-case hex strings, either of a string's ASCII bytes or of a file's
 * contents; DownLoad compares the file form with the expected hash.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IxmeBex
{
    public class MD5Util
    {
        public static string CreateMD5Hash(string input)
        {
            MD5 md5 = MD5.Create();
            // Encoding.ASCII turns each non-ASCII character into '?', so strings that differ only
            // in such characters hash the same.
            byte[] bytes = Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(bytes);
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // The x2 format writes each byte as two lower-case hex digits, giving 32
                // characters for the 16-byte digest.
                stringBuilder.Append(hash[i].ToString("x2"));
            }
            return stringBuilder.ToString();
        }

        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                FileStream inputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] hash = md5.ComputeHash(inputStream);
                inputStream.Close();
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    stringBuilder.Append(hash[i].ToString("x2"));
                }
                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception that carries only the original
                // message.
                throw new Exception("GetMD5HashFromFile() fail, error:" + ex.Message);
            }
        }
    }
}
