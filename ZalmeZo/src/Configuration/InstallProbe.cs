using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Configuration
{
    /// <summary>
    /// Reads what the add-in's RegisterFunction leaves: the Excel add-in key under HKCU, and the
    /// ProgId's CLSID whose InprocServer32 CodeBase is the installed dll.
    /// </summary>
    internal class InstallProbe
    {
        internal const string ProgId = "Addin.EVRIVO.DataPro.Connect.1";
        internal const string AddInKey = @"Software\Microsoft\Office\Excel\Addins\" + ProgId;

        /// <returns>(registered for Excel and its dll present, dll path, dll file version)</returns>
        public static (bool, string, string) Probe(bool is64)
        {
            // A 64-bit system keeps the registration of a 32-bit Office in the 32-bit view.
            string path = ReadCodeBase(is64 ? RegistryView.Registry64 : RegistryView.Registry32);
            if (string.IsNullOrEmpty(path) && is64)
            {
                path = ReadCodeBase(RegistryView.Registry32);
            }
            using (RegistryKey addIn = Registry.CurrentUser.OpenSubKey(AddInKey))
            {
                if (addIn == null || string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return (false, path ?? string.Empty, string.Empty);
                }
            }
            return (true, path, FileVersionInfo.GetVersionInfo(path).FileVersion);
        }

        private static string ReadCodeBase(RegistryView view)
        {
            using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, view))
            using (RegistryKey progId = root.OpenSubKey(ProgId + @"\CLSID"))
            {
                string clsid = progId?.GetValue(string.Empty) as string;
                if (string.IsNullOrEmpty(clsid))
                {
                    return null;
                }
                using (RegistryKey server = root.OpenSubKey(@"CLSID\" + clsid + @"\InprocServer32"))
                {
                    string codeBase = server?.GetValue("CodeBase") as string;
                    return string.IsNullOrEmpty(codeBase) ? null : new Uri(codeBase).LocalPath;
                }
            }
        }
    }
}
