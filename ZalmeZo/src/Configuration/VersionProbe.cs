/*
 * Reads the Windows build number from the local-machine registry, in the 64-bit or 32-bit view
 * chosen by the flag.
 */
using Microsoft.Win32;

namespace Configuration
{
    internal class VersionProbe
    {
        internal const string WindowsKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        /// <summary>
        /// The Windows build number (CurrentBuildNumber), or -1 when it cannot be read.
        /// </summary>
        public static int ReadVersion(bool is64)
        {
            using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, is64 ? RegistryView.Registry64 : RegistryView.Registry32))
            using (RegistryKey windows = root.OpenSubKey(WindowsKey))
            {
                // A missing key, a missing or non-string value, or non-numeric text all fail
                // TryParse and give -1.
                return int.TryParse(windows?.GetValue("CurrentBuildNumber") as string, out int build) ? build : -1;
            }
        }
    }
}
