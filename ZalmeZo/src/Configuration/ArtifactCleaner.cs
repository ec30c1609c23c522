using System;
using System.Text;
using Microsoft.Win32;

namespace Configuration
{
    /// <summary>
    /// Removes what Excel leaves once it has turned the add-in off: the disabled-item entries that
    /// name the add-in's dll, and a LoadBehavior other than 3 (load at startup) on its add-in key.
    /// </summary>
    internal class ArtifactCleaner
    {
        public static void CleanAll(string addinPath)
        {
            using (RegistryKey addIn = Registry.CurrentUser.OpenSubKey(InstallProbe.AddInKey, true))
            {
                addIn?.SetValue("LoadBehavior", 3);
            }
            DisabledItems(addinPath, true);
        }

        /// <summary>
        /// Counts the entries of every Office version's Excel DisabledItems list whose data (UTF-16)
        /// holds the add-in path; removes them when remove is set.
        /// </summary>
        internal static int DisabledItems(string addinPath, bool remove)
        {
            int count = 0;
            using (RegistryKey office = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office"))
            {
                foreach (string version in office?.GetSubKeyNames() ?? new string[0])
                {
                    using (RegistryKey items = office.OpenSubKey(version + @"\Excel\Resiliency\DisabledItems", remove))
                    {
                        foreach (string name in items?.GetValueNames() ?? new string[0])
                        {
                            if (items.GetValue(name) is byte[] data && Encoding.Unicode.GetString(data).IndexOf(addinPath, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                count++;
                                if (remove)
                                {
                                    items.DeleteValue(name);
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
    }
}
