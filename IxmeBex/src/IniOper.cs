/*
 * Reads and writes keys in a single INI file whose folder and name are fixed at construction,
 * defaulting to the application base directory and "Configuration.ini". Every public call first
 * resolves the full path through GetIniFilePath, which also makes sure the folder and file exist.
 * The read or write is then passed to IniExternal. A failed write returns false, and a read from
 * an absent file returns an empty string.
 */
using System;
using System.IO;
using System.Text;

namespace IxmeBex
{
    public class IniOper
    {
        private string iniPath = "";

        private string iniFile = "";

        public IniOper()
        {
            this.iniPath = AppDomain.CurrentDomain.BaseDirectory;
            this.iniFile = "Configuration.ini";
        }

        public IniOper(string path)
        {
            this.iniPath = path;
            this.iniFile = "Configuration.ini";
        }

        public IniOper(string path, string file)
        {
            this.iniPath = path;
            this.iniFile = file;
        }

        /// <summary>
        /// Blank fields are reset to the defaults and stored back. A missing folder or file is
        /// created empty, so the File.Exists checks in ReadValue and WriteValue normally pass.
        /// </summary>
        private string GetIniFilePath()
        {
            if (string.IsNullOrWhiteSpace(this.iniPath))
                this.iniPath = AppDomain.CurrentDomain.BaseDirectory;
            if (string.IsNullOrWhiteSpace(this.iniFile))
                this.iniFile = "Configuration.ini";
            string path = Path.Combine(this.iniPath, this.iniFile);
            if (!Directory.Exists(this.iniPath))
                Directory.CreateDirectory(this.iniPath);
            if (!File.Exists(path))
                File.Create(path).Dispose();
            return path;
        }

        private string ReadValue(string section, string key, string defaultValue, string filePath)
        {
            if (File.Exists(filePath))
            {
                // The same 1024 is passed as the buffer size, so the capacity and that argument
                // must change together.
                StringBuilder retVal = new StringBuilder(1024);
                IniExternal.GetPrivateProfileString(section, key, defaultValue, retVal, 1024, filePath);
                return retVal.ToString();
            }
            return string.Empty;
        }

        public string ReadIniData(string Section, string Key, string NoText)
        {
            return this.ReadValue(Section, Key, NoText, this.GetIniFilePath());
        }

        public string ReadIniData(string Section, string Key)
        {
            return this.ReadValue(Section, Key, "", this.GetIniFilePath());
        }

        public bool WriteIniData(string Section, string Key, string Value)
        {
            return this.WriteValue(Section, Key, Value, this.GetIniFilePath());
        }

        private bool WriteValue(string section, string key, string value, string filePath)
        {
            if (File.Exists(filePath))
            {
                // A zero result counts as failure, and any other value counts as success.
                if (IniExternal.WritePrivateProfileString(section, key, value, filePath) == 0L)
                    return false;
                return true;
            }
            return false;
        }
    }
}
