/*
 * Checks the add-in dll in order and returns at the first failing step, so a missing file is
 * reported as ComponentError even when Excel has also disabled the add-in.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace Configuration
{
    /// <summary>
    /// State of the installed add-in: its dll missing, unreadable, or turned off by Excel.
    /// </summary>
    internal class InstallStatusChecker
    {
        public static Phase Check(string path, ToggleState lang)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return Phase.ComponentError;
            }
            try
            {
                // Opens the file and closes it at once, only to test read access.
                File.OpenRead(path).Dispose();
            }
            catch (UnauthorizedAccessException)
            {
                return Phase.PermissionDenied;
            }
            using (RegistryKey addIn = Registry.CurrentUser.OpenSubKey(InstallProbe.AddInKey))
            {
                // A missing key or value gives null, which does not equal a boxed 3, so it also
                // counts as Warning.
                if (!Equals(addIn?.GetValue("LoadBehavior"), 3) || ArtifactCleaner.DisabledItems(path, false) > 0)
                {
                    return Phase.Warning;
                }
            }
            return Phase.Normal;
        }
    }
}
