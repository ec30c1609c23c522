/*
 * Startup lets only one copy of the application run. It exits at once if the named mutex already
 * existed or more than one process with that name is found, and otherwise continues normal
 * startup.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;

namespace ZalmeZo
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {

        protected override void OnStartup(StartupEventArgs e)
        {
            bool createdNew;
            _ = new System.Threading.Mutex(true, b.d.MutexProcessZalmeZoEn(), out createdNew);

            Process[] processes = Process.GetProcessesByName(b.d.MutexProcessZalmeZoEn());

            if (!createdNew || processes.Length > 1)
            {
                Environment.Exit(0);
                return;
            }
            base.OnStartup(e);
        }
    }
}
