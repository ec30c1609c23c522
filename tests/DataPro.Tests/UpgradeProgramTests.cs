/*
 * Runs the upgrade program under mono from a temporary add-in folder against the shared test
 * server and checks what it leaves behind. The constructor copies the program and its libraries
 * beside a text-only "old" add-in dll and points XDG_DATA_HOME into the temp root; Dispose
 * restores the variable and deletes the root. StartUpgrade writes the program's config, aiming
 * hostUpgrade at the fixture server and hostDownload at a chosen address. One test downloads from
 * the fixture and expects the built dll and version 1.9.1; the other downloads a different package
 * from a second DataServer and expects the MD5 failure logged and nothing replaced.
 */
extern alias server;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ElveMex;
using Xunit;
using DataServer = server::DataProServer.DataServer;

namespace DataPro.Tests
{
    /// <summary>
    /// The upgrade program (IxmeBex.exe) run as the add-in's RunUpgrade starts it, from a temp add-in
    /// folder that holds it beside an old add-in dll, with a temp LocalApplicationData (XDG_DATA_HOME).
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class UpgradeProgramTests : IDisposable
    {
        private readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A fresh GUID-named root per test instance keeps the two tests' folders apart.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "DataProUpgrade" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read before the constructor overrides it, so Dispose can put back the earlier value,
        /// null included.
        /// </summary>
        private readonly string xdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly string host;
        private readonly string addIn;

        public UpgradeProgramTests(ServerFixture server)
        {
            host = server.BaseAddress;
            addIn = Directory.CreateDirectory(Path.Combine(root, "addin")).FullName;
            foreach (string f in new[] { "IxmeBex.exe", "AntdUI.dll", "SharpRaven.dll", "Newtonsoft.Json.dll", "libkernel32.so" })
                File.Copy(Path.Combine(bin, f), Path.Combine(addIn, f));
            // The content "old" is what the tests compare against to tell whether the upgrade
            // replaced the dll.
            File.WriteAllText(Path.Combine(addIn, "DataProExcelAddin.dll"), "old");
            // The child process inherits this environment when started, so its log and version
            // files land under root/data.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "data"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
            Directory.Delete(root, true);
        }

        /// <summary>Add-in version 1.0.0 joined to 100, Chinese; the upgrade check goes to the stand-in.</summary>
        private Process StartUpgrade(string downloadHost)
        {
            // Rewritten on each start: {0} fills hostUpgrade with the fixture address, {1} fills
            // hostDownload.
            File.WriteAllText(Path.Combine(addIn, "IxmeBex.exe.config"), string.Format(
                "<configuration><appSettings><add key=\"hostUpgrade\" value=\"{0}\" /><add key=\"hostDownload\" value=\"{1}\" /></appSettings></configuration>", host, downloadHost));
            // The relative "IxmeBex.exe" resolves against WorkingDirectory, the add-in folder
            // holding the copied files.
            return Process.Start(new ProcessStartInfo("mono", "IxmeBex.exe 100 zh_CN") { WorkingDirectory = addIn, UseShellExecute = false });
        }

        [Fact]
        public void UpgradeInstallsThePackageAndWritesTheVersionTheAddinReads()
        {
            // Fails if the program is still running after 60 seconds.
            using (Process p = StartUpgrade(host))
                Assert.True(p.WaitForExit(60000));

            // Byte equality with the dll built beside the tests shows the downloaded package was
            // installed into the add-in folder.
            Assert.Equal(File.ReadAllBytes(Path.Combine(bin, "DataProExcelAddin.dll")), File.ReadAllBytes(Path.Combine(addIn, "DataProExcelAddin.dll")));
            Assert.Equal("1.9.1", ProUtils.dataVersion);
        }

        [Fact]
        public void WrongMd5LeavesTheAddInFolderAsItWas()
        {
            // A second stand-in whose package differs from the one the first announced.
            string other = Path.Combine(root, "other");
            Directory.CreateDirectory(Path.Combine(other, "data", "upgrade"));
            File.Copy(Path.Combine(bin, "data", "dataset.json"), Path.Combine(other, "data", "dataset.json"));
            File.WriteAllText(Path.Combine(other, "data", "upgrade", "readme.txt"), "another package");
            // Port 0 makes the OS pick a free loopback port; the listener is stopped at once so
            // DataServer can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Its upgrade folder holds only readme.txt, so its package differs from the one the
            // fixture announced.
            var download = new DataServer(other);
            download.Start(port);

            // Built from today's local date in yyyy-MM-dd form, under the redirected data folder.
            string log = Path.Combine(root, "data", "Addin.EVRIVO.DataPro", "Log", "log" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            using (Process p = StartUpgrade("http://127.0.0.1:" + port))
            {
                // The program logs the failed check, then shows EVRIVOFailGetUpgrade until closed.
                for (int i = 0; i < 600 && !(File.Exists(log) && File.ReadAllText(log).Contains("MD5 校验失败")); i++)
                    Thread.Sleep(100);
                // The program stays open after the failure, so it is killed; HasExited keeps Kill
                // to a running process.
                if (!p.HasExited)
                    p.Kill();
            }
            download.Stop();

            Assert.Contains("MD5 校验失败", File.ReadAllText(log));
            Assert.Equal("old", File.ReadAllText(Path.Combine(addIn, "DataProExcelAddin.dll")));
            Assert.NotEqual("1.9.1", ProUtils.dataVersion);
        }
    }
}
