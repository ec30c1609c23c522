/*
 * Declares the kernel32 profile-string functions as static P/Invoke methods: one writes a key into
 * an INI section, the other copies a key's value, or def when the key is absent, into retVal.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace IxmeBex
{
    public class IniExternal
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        public static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
    }
}
