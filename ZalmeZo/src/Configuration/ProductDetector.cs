/*
 * Lists Excel installs by scanning each Office version subkey under HKLM and keeping those whose
 * Excel InstallRoot has a Path value.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace Configuration
{
    internal class ProductDetector
    {
        /// <summary>
        /// Adds each Excel that has an InstallRoot under HKLM\SOFTWARE\Microsoft\Office\&lt;version&gt;
        /// (both registry views on a 64-bit system); true when one was found.
        /// </summary>
        public static bool CollectInstalls(bool is64, ToggleState lang, ref List<string> versions)
        {
            bool found = false;
            // On 64-bit Windows both views are scanned, 64-bit first, so a version registered in
            // both views is added twice, once for each bitness.
            foreach (RegistryView view in is64 ? new[] { RegistryView.Registry64, RegistryView.Registry32 } : new[] { RegistryView.Registry32 })
            {
                using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (RegistryKey office = root.OpenSubKey(@"SOFTWARE\Microsoft\Office"))
                {
                    foreach (string version in office?.GetSubKeyNames() ?? new string[0])
                    {
                        using (RegistryKey installRoot = office.OpenSubKey(version + @"\Excel\InstallRoot"))
                        {
                            // Any non-null Path counts; the path text itself is not checked.
                            if (installRoot?.GetValue("Path") != null)
                            {
                                // The bitness comes from the view the key was found in, not from
                                // the OS, so a 32-bit Excel on 64-bit Windows is labelled 32.
                                versions.Add("Excel " + version + " " + OsInfo.Bits(view == RegistryView.Registry64, lang));
                                found = true;
                            }
                        }
                    }
                }
            }
            return found;
        }
    }
}
