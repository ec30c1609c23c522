using System;

namespace IxmeBex
{
    public class IniHelper
    {
        private static string configFolder = AppDomain.CurrentDomain.BaseDirectory + "Configuration";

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
