/*
 * Reads and writes keys in one INI file through the Win32 profile-string functions. The folder and
 * file name are fixed at construction, with fallbacks to the default folder and file. Every public
 * read or write first resolves the path, which creates the folder and the file when they are
 * missing. A newly created file is immediately seeded with two initial entries. The private
 * overloads take an explicit path so that seeding can write without resolving the path again.
 */
using System;
using System.Text;
using System.IO;
namespace BrabeLia
{
    /// <summary>
    /// 操作当前用户配置文件中的项
    /// </summary>
    public class IniOper
    {
        /// <summary>
        /// Folder holding the file; an empty or whitespace value is replaced by the default folder
        /// in GetConfigPath.
        /// </summary>
        private string _filePath = string.Empty;
        /// <summary>
        /// File name inside _filePath; an empty or whitespace value falls back to
        /// IniConfig.IniConfigFile.
        /// </summary>
        private string _fileName = string.Empty;

        /// <summary>
        /// 资源管理工具配置文件
        /// </summary>
        /// <param name="path">文件相对路径</param>
        public IniOper(string path)
        {
            this._filePath = path;
            // Callers of this overload always get the main configuration file.
            this._fileName = IniConfig.IniConfigFile;
        }

        /// <summary>
        /// 资源管理工具配置文件
        /// </summary>
        /// <param name="path">文件相对路径</param>
        /// <param name="file">配置文件名称</param>
        public IniOper(string path, string file)
        {
            this._filePath = path;
            this._fileName = file;
        }

        /// <summary>
        /// 获取访问配置文件路径
        /// </summary>
        /// <returns></returns>
        private string GetConfigPath()
        {
            // Fallbacks are written back into the fields, so they are resolved only once per
            // instance.
            if (string.IsNullOrWhiteSpace(_filePath))
            {
                _filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), IniConfig.EVRIVOFolderName, IniConfig.IniConfigFolder);
            }
            if (string.IsNullOrWhiteSpace(_fileName))
            {
                _fileName = IniConfig.IniConfigFile;
            }
            string path = Path.Combine(this._filePath, this._fileName);
            // CreateDirectory builds any missing parent folders too.
            if (!Directory.Exists(_filePath))
            {
                Directory.CreateDirectory(_filePath);
            }
            if (!File.Exists(path))
            {
                // Creates an empty file and disposes the stream at once, so the handle is released
                // before the profile API opens the file.
                File.Create(path).Dispose();
                // Seeding only follows creation, so an existing file keeps its contents.
                InitConfig(path);
            }
            return path;
        }

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        /// <param name="path"></param>
        private void InitConfig(string path)
        {
            // Passes the path directly to the private overload; the public overload would call
            // GetConfigPath again.
            this.WriteIniData(IniConfig.Section_UserInfo, IniConfig.Section_UserInfo, IniConfig.InitConfigValue, path);
            this.WriteIniData(IniConfig.Section_Login, IniConfig.Key_PassWord, IniConfig.InitConfigValue, path);
        }

        /// <summary>
        /// 从配置文件中读取数据
        /// </summary>
        /// <param name="Section">文件中对应的形象</param>
        /// <param name="Key">文件中对应的键</param>
        /// <param name="NoText">如果没读取到数据就返回改值</param>
        /// <returns></returns>
        private string ReadIniData(string Section, string Key, string NoText, string path)
        {
            if (File.Exists(path))
            {
                // Values longer than the 1024-character buffer are truncated by the API.
                StringBuilder temp = new StringBuilder(1024);
                // The API's returned length is ignored; when the key is absent, the API copies
                // NoText into the buffer, so that default is what gets returned.
                IniExternal.GetPrivateProfileString(Section, Key, NoText, temp, 1024, path);
                return temp.ToString();
            }
            else
            {
                // Reached only if the file vanished after GetConfigPath created it.
                return string.Empty;
            }
        }

        /// <summary>
        /// 从配置文件中读取数据
        /// </summary>
        /// <param name="Section">文件中对应的形象</param>
        /// <param name="Key">文件中对应的键</param>
        /// <param name="NoText">如果没读取到数据就返回改值</param>
        /// <returns></returns>
        public string ReadIniData(string Section, string Key, string NoText)
        {
            return ReadIniData(Section, Key, NoText, GetConfigPath());
        }

        /// <summary>
        /// 从配置文件中读取数据
        /// </summary>
        /// <param name="Section">文件中对应的形象</param>
        /// <param name="Key">文件中对应的键</param>
        /// <returns></returns>
        public string ReadIniData(string Section, string Key)
        {
            // Same as the three-argument form, with IniConfig.DefaultConfig as the fallback value.
            return ReadIniData(Section, Key, IniConfig.DefaultConfig, GetConfigPath());
        }

        /// <summary>
        /// 往配置文件中写入数据
        /// </summary>
        /// <param name="Section">文件中对应的形象</param>
        /// <param name="Key">文件中对应的键</param>
        /// <param name="Value">要写入的值</param>
        /// <returns></returns>
        public bool WriteIniData(string Section, string Key, string Value)
        {
            return WriteIniData(Section, Key, Value, GetConfigPath());
        }

        /// <summary>
        /// 往配置文件中写入数据
        /// </summary>
        /// <param name="Section">文件中对应的形象</param>
        /// <param name="Key">文件中对应的键</param>
        /// <param name="Value">要写入的值</param>
        /// <returns></returns>
        private bool WriteIniData(string Section, string Key, string Value, string path)
        {
            if (File.Exists(path))
            {
                // WritePrivateProfileString returns zero on failure and nonzero on success, which
                // maps directly to false and true.
                long written = IniExternal.WritePrivateProfileString(Section, Key, Value, path);
                if (written == 0)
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
                // No write is attempted when the file is missing, so the result is simply false.
                return false;
            }
        }
    }
}
