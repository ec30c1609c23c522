/*
 * Tests the WPF-free logic behind ZalmeZo's repair windows against the current user's registry and
 * the add-in assembly the tests load. The add-in's own registration methods are called by
 * reflection to create and remove its registration, and InstallProbe, InstallStatusChecker and
 * ArtifactCleaner are checked against that state, with Excel DisabledItems values written by hand.
 * The last test reads IP-echo JSON into TResponse<string> and checks IpEcho.FormatIp's text.
 */
using System;
using System.Text;
using System.Text.Json;
using Configuration;
using Microsoft.Win32;
using Xunit;
using ZalmeZo;

namespace DataPro.Tests
{
    // ZalmeZo (WPF, not run here): the logic its windows call, which is free of WPF types.
    public class ZalmeZoRepairTests
    {
        private const string Office16 = @"Software\Microsoft\Office\16.0";

        // The add-in's own RegisterFunction/UnregisterFunction (EVRIVODataProTab), by name.
        private static Type AddinClass => typeof(GalmeDor.Basis).Assembly.GetType("DataProExcelAddin.EVRIVODataProTab", true);

        /// <summary>
        /// CodeBase is a file URI; LocalPath gives the file path the registration and checks are
        /// compared with.
        /// </summary>
        private static string AddinPath => new Uri(typeof(GalmeDor.Basis).Assembly.CodeBase).LocalPath;

        /// <summary>
        /// Calls the named static method with the add-in Type as its single argument.
        /// </summary>
        private static void Addin(string function) => AddinClass.GetMethod(function).Invoke(null, new object[] { AddinClass });

        [Fact]
        public void ProbeReadsTheAddinsOwnRegistration()
        {
            Addin("RegisterFunction");
            (bool activated, string path, string version) = InstallProbe.Probe(true);
            Addin("UnregisterFunction");

            Assert.True(activated);
            Assert.Equal(AddinPath, path);
            Assert.NotNull(version);
            // Once unregistered, the probe reports the add-in as not activated.
            Assert.False(InstallProbe.Probe(true).Item1);
        }

        [Fact]
        public void RepairRemovesOnlyWhatExcelLeftAgainstTheAddin()
        {
            Addin("RegisterFunction");
            using (RegistryKey addIn = Registry.CurrentUser.OpenSubKey(InstallProbe.AddInKey, true))
            {
                // Overrides the LoadBehavior RegisterFunction wrote; with the disabled item below,
                // the checker is expected to report Warning.
                addIn.SetValue("LoadBehavior", 2);
            }
            using (RegistryKey items = Registry.CurrentUser.CreateSubKey(Office16 + @"\Excel\Resiliency\DisabledItems"))
            {
                // a1 holds the add-in path upper-cased, so matching must ignore case; b2 names an
                // unrelated dll and must survive the cleanup.
                items.SetValue("a1", Encoding.Unicode.GetBytes("\u0001\0" + AddinPath.ToUpperInvariant() + "\0DataPro\0"), RegistryValueKind.Binary);
                items.SetValue("b2", Encoding.Unicode.GetBytes("\u0001\0C:\\Other\\other.dll\0Other\0"), RegistryValueKind.Binary);
            }
            try
            {
                Assert.Equal(Phase.Warning, InstallStatusChecker.Check(AddinPath, ToggleState.CN));

                ArtifactCleaner.CleanAll(AddinPath);

                Assert.Equal(Phase.Normal, InstallStatusChecker.Check(AddinPath, ToggleState.CN));
                using (RegistryKey items = Registry.CurrentUser.OpenSubKey(Office16 + @"\Excel\Resiliency\DisabledItems"))
                {
                    Assert.Equal(new[] { "b2" }, items.GetValueNames());
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(Office16, false);
                Addin("UnregisterFunction");
            }
        }

        [Fact]
        public void MissingAddinFileIsAComponentError()
        {
            // Appending ".missing" names a file that does not exist.
            Assert.Equal(Phase.ComponentError, InstallStatusChecker.Check(AddinPath + ".missing", ToggleState.EN));
        }

        [Theory]
        [InlineData("{\"Code\":0,\"Msg\":\"\",\"Data\":\"{\\\"X-Real-Ip\\\":\\\"127.0.0.1\\\"}\"}", "IP: 127.0.0.1")]
        [InlineData("{\"code\":0,\"msg\":\"\",\"data\":\"unknown\"}", "IP: ")]
        [InlineData("{\"code\":0,\"msg\":\"\",\"data\":null}", "IP: -")]
        public void IpEchoReplyIsReadAsTheWindowReadsIt(string body, string shown)
        {
            // Case-insensitive binding lets both "Code"/"Data" and "code"/"data" bodies fill data.
            var reply = JsonSerializer.Deserialize<TResponse<string>>(body, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

            // Data holding JSON with X-Real-Ip shows that address, "unknown" shows nothing after
            // "IP: ", and null shows "-", each ending in a newline.
            Assert.Equal(shown + Environment.NewLine, IpEcho.FormatIp(reply.data));
        }
    }
}
