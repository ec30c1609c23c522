/*
 * Static entry points that build a fresh IniOper on every call, rooted at a folder under the
 * machine-wide CommonApplicationData directory, and forward the read or write to it; IniOper then
 * makes sure that folder and the ini file exist before using them.
 */
using System;

namespace BrabeLia
{
    public class IniHelper
    {
        /// <summary>
        /// 读配置
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string ReadIniData(string Section, string Key)
        {
            // Passes an empty string as the fallback, so a missing key reads back as empty.
            return ReadIniData(Section, Key, "");
        }

        public static string ReadIniData(string Section, string Key, string noText)
        {
            IniOper iniOper = new IniOper(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Strings.SMMINIFILE));
            return iniOper.ReadIniData(Section, Key, noText);
        }

        public static string ReadAddInVer(string Key)
        {
            // Unlike the other methods, names Strings.SMMVERINIFILE as the file inside that folder
            // instead of IniOper's default file, and reads from the Strings.SMMVERINIPATH section.
            IniOper iniOper = new IniOper(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Strings.SMMINIFILE), Strings.SMMVERINIFILE);
            return iniOper.ReadIniData(Strings.SMMVERINIPATH, Key);
        }


        /// <summary>
        /// 写入配置
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool WriteIniData(string Section, string Key, string Value)
        {
            IniOper iniOper = new IniOper(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Strings.SMMINIFILE));
            return iniOper.WriteIniData(Section, Key, Value);
        }
    }
}
