extern alias upgrade;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ElveMex;
using Xunit;
using File_Info = upgrade::IxmeBex.File_Info;
using Program = upgrade::IxmeBex.Program;

namespace DataPro.Tests
{
    /// <summary>
    /// Job U1: the upgrade program (009 IxmeBex) against the server stand-in, with a temp add-in folder holding an
    /// old add-in dll and a temp LocalApplicationData (XDG_DATA_HOME) for AddInVer.ini.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class UpgradeProgramTests : IDisposable
    {
        private readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string root = Path.Combine(Path.GetTempPath(), "DataProUpgrade" + Guid.NewGuid().ToString("N"));
        private readonly string xdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly string host;
        private readonly string addIn;
        private readonly Dictionary<string, string> previous;

        public UpgradeProgramTests(ServerFixture server)
        {
            host = server.BaseAddress;
            addIn = Directory.CreateDirectory(Path.Combine(root, "addin")).FullName;
            File.WriteAllText(Path.Combine(addIn, "DataProExcelAddin.dll"), "old");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "data"));
            previous = TestConfig.SetAppSettings(new Dictionary<string, string> { ["hostUpgrade"] = host, ["hostDownload"] = host });
        }

        public void Dispose()
        {
            TestConfig.SetAppSettings(previous);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
            Directory.Delete(root, true);
        }

        [Fact]
        public void UpgradeCommandInstallsThePackageAndWritesTheVersionTheAddinReads()
        {
            foreach (string f in new[] { "IxmeBex.exe", "AntdUI.dll", "SharpRaven.dll", "Newtonsoft.Json.dll", "libkernel32.so" })
                File.Copy(Path.Combine(bin, f), Path.Combine(addIn, f));
            File.WriteAllText(Path.Combine(addIn, "IxmeBex.exe.config"), File.ReadAllText(Path.Combine(bin, "IxmeBex.exe.config")).Replace("http://127.0.0.1:5080", host));

            // As RunUpgrade starts it from the add-in folder: add-in version 1.0.0 -> 100, Chinese.
            using (Process p = Process.Start(new ProcessStartInfo("mono", "IxmeBex.exe 100 zh_CN") { WorkingDirectory = addIn, UseShellExecute = false }))
                Assert.True(p.WaitForExit(60000));

            Assert.Equal(File.ReadAllBytes(Path.Combine(bin, "DataProExcelAddin.dll")), File.ReadAllBytes(Path.Combine(addIn, "DataProExcelAddin.dll")));
            Assert.Equal("1.9.1", ProUtils.dataVersion);
        }

        [Fact]
        public void WrongMd5LeavesTheAddInFolderAsItWas()
        {
            var file = new File_Info { FileName = "DataProExcelAddin.exe", SubUrl = "pkg", FileHash = "00000000000000000000000000000000", Version = "1.9.1" };

            Assert.False(Program.Install(file, addIn));

            Assert.Equal(new[] { Path.Combine(addIn, "DataProExcelAddin.dll") }, Directory.GetFiles(addIn));
            Assert.Equal("old", File.ReadAllText(Path.Combine(addIn, "DataProExcelAddin.dll")));
            Assert.NotEqual("1.9.1", ProUtils.dataVersion);
        }
    }
}
