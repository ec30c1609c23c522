/*
 * Prevents a second instance of the application at startup. OnStartup tries to create a named
 * mutex and counts running processes with a table-supplied name. If either check finds another
 * instance, the process ends before any window opens.
 */
using System;
using System.Diagnostics;
using System.Windows;
using Application = System.Windows.Application;
using static App.Strings.StringTable;

namespace ZalmeZo
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // 防重复启动
            _ = new System.Threading.Mutex(true, GetString50(), out bool createdNew);
            // This second check also catches a duplicate process when the mutex test alone passes.
            var runingProList = Process.GetProcessesByName(GetString50());
            // Exits if the mutex already existed or if more than one process has the name, which
            // includes this one.
            if (!createdNew || runingProList.Length > 1)
            {
                // Environment.Exit ends the process at once, so base.OnStartup and the main window
                // never run.
                Environment.Exit(0);
                return;
            }
            base.OnStartup(e);
        }
    }
}
