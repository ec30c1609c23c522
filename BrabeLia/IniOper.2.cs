/*
 * Reads and writes key values in one ini file through the kernel32 profile-string calls. Each
 * public read or write first calls GetIniFile, which replaces a blank folder or file name with a
 * default, creates the folder and the file when missing, seeds a new file with two entries, and
 * returns the full path for the private overload to use.
 */
using System;
using System.Text;

namespace BrabeLia
{
    public class IniOper
    {
        /// <summary>
        /// Both fields may be swapped for defaults inside GetIniFile when blank, so their final
        /// values are settled only after the first read or write.
        /// </summary>
        private string path = "";
        private string file = "";

        public IniOper(string path)
        {
            this.path = path;
            this.file = "addinTmp.ini";

        }

        public IniOper(string path, string file)
        {
            this.path = path;
            this.file = file;
        }

        private string GetIniFile()
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Strings.SMMINIFILE);
            }
            
            if(string.IsNullOrWhiteSpace(file))
            {
                file = "addinTmp.ini";
            }

            string strAppPath = System.IO.Path.Combine(path, file);
            if (!System.IO.Directory.Exists(path))
            {
                //文件夹不存在,创建文件夹
                System.IO.Directory.CreateDirectory(path);
            }

            if (!System.IO.File.Exists(strAppPath))
            {
                // Disposing closes the stream File.Create opens, so the handle is released before
                // the seeding writes below open the same file.
                System.IO.File.Create(strAppPath).Dispose();

                // Runs only for a newly created file, and must follow File.Create because the
                // private WriteIniData returns false for a file that does not exist.
                InitAddinTemp(strAppPath);

            }
            return strAppPath;
        }


        private void InitAddinTemp(string strAppPath)
        {
            WriteIniData(Strings.MSGVER, Strings.Key_MSGVER, Strings.NoMessageVer, strAppPath);
            WriteIniData(Strings.UPDATEVER, Strings.Key_UPDATEVER, Strings.NoUpdateVer, strAppPath);
        }

        private string ReadIniData(string Section, string Key, string NoText, string strAppPath)
        {
            if (System.IO.File.Exists(strAppPath))
            {
                // Values longer than 1023 characters come back truncated, since the call copies at
                // most size minus one characters plus a terminator; the returned length is not
                // used.
                System.Text.StringBuilder temp = new System.Text.StringBuilder(1024);
                IniExternal.GetPrivateProfileString(Section, Key, NoText, temp, 1024, strAppPath);
                return temp.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public string ReadIniData(string Section, string Key, string NoText)
        {
            string file = GetIniFile();
            return ReadIniData(Section, Key, NoText, file);
        }

        public string ReadIniData(string Section, string Key)
        {
            string file = GetIniFile();
            return ReadIniData(Section, Key, Strings.Empty_Value, file);
        }

        public bool WriteIniData(string Section, string Key, string Value)
        {
            string file = GetIniFile();
            return WriteIniData(Section, Key, Value, file);
        }

        private bool WriteIniData(string Section, string Key, string Value, string strAppPath)
        {
            if (System.IO.File.Exists(strAppPath))
            {
                long OpStation = IniExternal.WritePrivateProfileString(Section, Key, Value, strAppPath);
                // The API reports failure as zero, so any nonzero result maps to true.
                if (OpStation == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
