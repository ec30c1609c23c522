/*
 * Reads and writes keys in the 软件版本 section of AddInVer.ini through IniOper, creating a fresh
 * IniOper for every call. The folder path is resolved once, when the type is initialised, under
 * the current user's local application data.
 */
using System;
using System.IO;

namespace IxmeBex
{
    public class IniHelper
    {
        // The add-in reads AddInVer.ini from its own per-user folder (BrabeLia IniHelper.ReadAddInVer, IniConfig).
        private static string configFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Addin.EVRIVO.DataPro", "Config");

        public static string ReadAddInVer(string Key)
        {
            IniOper iniOper = new IniOper(configFolder, "AddInVer.ini");
            return iniOper.ReadIniData("软件版本", Key);
        }

        public static bool WriteAddInVer(string Key, string Value)
        {
            IniOper iniOper = new IniOper(configFolder, "AddInVer.ini");
            return iniOper.WriteIniData("软件版本", Key, Value);
        }
    }
}
