/*
 * Looks for a Click-to-Run Office in HKLM and, when one reports a version, appends one line to the
 * caller's list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Configuration
{
    internal class InstallDetector
    {
        /// <summary>
        /// Adds a Click-to-Run Office (its reported version and platform); true when one was found.
        /// </summary>
        public static bool Detect(ref List<string> versions)
        {
            // Picks the registry view by the OS bitness, so a 32-bit process on 64-bit Windows
            // still reads the 64-bit key.
            using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32))
            using (RegistryKey clickToRun = root.OpenSubKey(@"SOFTWARE\Microsoft\Office\ClickToRun\Configuration"))
            {
                string version = clickToRun?.GetValue("VersionToReport") as string;
                if (string.IsNullOrEmpty(version))
                {
                    return false;
                }
                // A missing Platform value concatenates as empty, leaving a trailing space.
                versions.Add("Click-to-Run " + version + " " + clickToRun.GetValue("Platform"));
                return true;
            }
        }
    }
}
