/*
 * Reads values from INI files through the Win32 GetPrivateProfileString function. IniFile stores a
 * path, and ReadSetting forwards a section and key, with a table-supplied default, to ReadValue.
 * ReadValue returns an empty string when the file does not exist and otherwise fills a fixed
 * 1024-character buffer. IniConfigReader is a static shortcut that creates an IniFile for the
 * given path and reads a key from one fixed section.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using static App.Strings.StringTable;

namespace Configuration
{
    /// <summary>
    /// 导入 ini 文件 
    /// 读写Ini文件
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// The constructor always replaces this initial value with the path it is given.
        /// </summary>
        private string _sPath = GetString132();//文件路径

        public IniFile(string path)
        {
            _sPath = path;
        }

        private string GetPath()
        {
            return _sPath;
        }

        /// <summary>
        /// 读
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="def"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private string ReadValue(string section, string key, string def, string filePath)
        {
            // A missing file returns an empty string without calling the native function, and not
            // the default value.
            if (File.Exists(filePath))
            {
                // The buffer and the size argument must agree, and the API truncates values that
                // do not fit.
                StringBuilder temp = new StringBuilder(1024);
                // When the section or key is absent, the API copies the default value into the
                // buffer.
                NativeIniMethods.GetPrivateProfileString(section, key, def, temp, 1024, filePath);
                return temp.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public string ReadSetting(string section, string key)
        {
            return ReadValue(section, key, GetString132(), GetPath());
        }
    }

    /// <summary>
    /// 导入 Kernel32 DLL
    /// 静态库导入
    /// </summary>
    public class NativeIniMethods
    {
        /// <summary>
        /// Declares the Win32 profile-writing function from kernel32, with the section, key, value
        /// and file path passed as strings.
        /// </summary>
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// The size argument is the capacity of the StringBuilder, and the API writes the result
        /// into that builder.
        /// </summary>
        [DllImport("kernel32")]
        public static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
    }

    /// <summary>
    /// 读取本地ini文件
    /// </summary>
    public class IniConfigReader
    {
        /// <summary>
        /// 从Ini文件中，将指定的Key的值读出，不存在则返回空值
        /// </summary>
        /// <param name="strKey">Key名</param>
        /// <param name="path">Ini文件的路径</param>
        /// <returns>Key的值</returns>
        public static string ReadIniValue(string strKey, string path)
        {
            IniFile iniFile = new IniFile(path);
            // Every lookup uses the same section from the string table, so only the key varies.
            return iniFile.ReadSetting(GetString134(), strKey);
        }
    }
}
