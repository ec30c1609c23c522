/*
 * Static front end over IniOper for the current user's main configuration file, kept in a folder
 * under LocalApplicationData. One shared IniOper is built lazily on first use and then serves
 * every ReadIniData and WriteIniData call. Reading the add-in version is the exception: it builds
 * a fresh IniOper on each call for a separate version file in the same folder.
 */
using System;
using System.IO;

namespace BrabeLia
{
    public class IniHelper
    {
        /// <summary>
        /// Guards the one-time creation of iniOper.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Shared instance; null until GetIni first runs.
        /// </summary>
        private static IniOper iniOper = null;

        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        private static IniOper GetIni()
        {
            // Fast path once the instance exists; the second null check inside the lock stops two
            // threads that both saw null from each building one.
            if (iniOper != null)
                return iniOper;
            else
            {
                lock (locker)
                {
                    if (iniOper == null)
                    {
                        // The one-argument constructor makes the file name
                        // IniConfig.IniConfigFile; neither the folder nor the file is touched
                        // until the first read or write.
                        iniOper = new IniOper(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), IniConfig.EVRIVOFolderName, IniConfig.IniConfigFolder));
                    }

                    return iniOper;
                }
            }
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string ReadIniData(string Section, string Key)
        {
            // Missing keys yield IniConfig.DefaultConfig.
            return ReadIniData(Section, Key, IniConfig.DefaultConfig);
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string ReadIniData(string Section, string Key, string noText)
        {
            return GetIni().ReadIniData(Section, Key, noText);
        }

        /// <summary>
        /// 读取插件版本
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string ReadAddInVer(string Key)
        {
            // Not cached, so each call rebuilds the path; if the version file is missing,
            // IniOper's path lookup creates it and seeds it with the same initial entries as the
            // main file.
            IniOper verOper = new IniOper(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), IniConfig.EVRIVOFolderName, IniConfig.IniConfigFolder), IniConfig.AddInVerFile);
            return verOper.ReadIniData(IniConfig.Section_AddInVer, Key);
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool WriteIniData(string Section, string Key, string Value)
        {
            return GetIni().WriteIniData(Section, Key, Value);
        }
    }
}
