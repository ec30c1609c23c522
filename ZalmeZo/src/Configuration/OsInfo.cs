/*
 * Builds a one-line Windows description from the product name and build number in HKLM, with a
 * bitness text from Bits, which ProductDetector also uses.
 */
using System;
using Microsoft.Win32;

namespace Configuration
{
    internal class OsInfo
    {
        /// <summary>
        /// Windows product name, bitness and build; empty when the name cannot be read.
        /// </summary>
        public static string BuildOsSummary(ToggleState lang)
        {
            bool is64 = Environment.Is64BitOperatingSystem;
            using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, is64 ? RegistryView.Registry64 : RegistryView.Registry32))
            using (RegistryKey windows = root.OpenSubKey(VersionProbe.WindowsKey))
            {
                string name = windows?.GetValue("ProductName") as string;
                if (string.IsNullOrEmpty(name))
                {
                    return string.Empty;
                }
                // A missing CurrentBuildNumber concatenates as empty, so the result ends in "()".
                return name + " " + Bits(is64, lang) + " (" + windows.GetValue("CurrentBuildNumber") + ")";
            }
        }

        internal static string Bits(bool is64, ToggleState lang)
        {
            // Only EN gets "-bit"; any other language gives a space and 位. For example, false with
            // CN gives "32 位".
            return (is64 ? "64" : "32") + (lang == ToggleState.EN ? "-bit" : " 位");
        }
    }
}
