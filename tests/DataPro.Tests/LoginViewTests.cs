/*
 * Drives the login, proxy and feedback forms by setting their designer controls through reflection
 * and invoking their handlers, then checks the saved ini entries, the local config and the files
 * the test server stores. NewLogin shows a filled-in login form. WithMessageBoxes answers message
 * boxes from a WinForms timer and records their text, so calls that block on a box can return.
 * FeedbackDirs lists the server's upload folders before and after a submit, so the new one can be
 * found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrabeLia;
using ElveMex;
using GalmeDor;
using JaldeRix;
using JaldeRix.Views;
using Newtonsoft.Json.Linq;
using SMMAddinAssembly;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>JaldeRix views against the server stand-in: login form, proxy settings, feedback upload.</summary>
    [Collection(ServerCollection.Name)]
    public class LoginViewTests
    {
        /// <summary>
        /// Kept for Dir, which FeedbackDirs reads.
        /// </summary>
        private readonly ServerFixture server;

        public LoginViewTests(ServerFixture server)
        {
            this.server = server;
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
        }

        [Fact]
        public void LoginSavesTokenAndTheAutoLoginTheTabReads()
        {
            // Auto-login is ticked, so a successful login writes the account, the password and the
            // remember flag to the ini file.
            var form = NewLogin("demo", "demo123", true);
            Call(form, "btn_login_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.False(string.IsNullOrEmpty(form.GetLogininfo().token));
            // The flag is stored as the string True.
            Assert.Equal("True", IniHelper.ReadIniData(OsSMM.SPECIAL, OsSMM.REMEMBER));
            string account = IniHelper.ReadIniData(OsSMM.SPECIAL, OsSMM.ACCOUNT), password = IniHelper.ReadIniData(OsSMM.SPECIAL, OsSMM.PASSWORD);
            Assert.Equal("demo", account);
            // the tab's auto-login hands the saved entries to LoginHelper, which must get in with them
            Assert.Equal(1, LoginHelper.Login(account, password, LANG_TYPE.zh_CN, true).loginState);
        }

        [Fact]
        public void WrongPasswordShowsServerMessageAndClearsTheSavedLogin()
        {
            // The saved entries are written first, so the test can see the failed login clear
            // them.
            IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.ACCOUNT, "demo");
            IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.REMEMBER, "True");
            var form = NewLogin("demo", "wrong", true);
            // The error box has to be answered for btn_login_Click to return.
            var boxes = WithMessageBoxes(() => Call(form, "btn_login_Click"));

            Assert.Contains(boxes, text => text.Contains("账号或密码错误"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.True(string.IsNullOrEmpty(form.GetLogininfo().token));
            // A failed login sets the remember flag to False and the account to an empty string.
            Assert.Equal("False", IniHelper.ReadIniData(OsSMM.SPECIAL, OsSMM.REMEMBER));
            Assert.Equal("", IniHelper.ReadIniData(OsSMM.SPECIAL, OsSMM.ACCOUNT));
            form.Dispose();
        }

        [Fact]
        public void ProxySettingsAreSavedToLocalConf()
        {
            var form = NewLogin("", "", false);
            // The handler creates proxyView inside the form, so the Get below finds it only after
            // the click.
            Call(form, "btn_proxy_HyperlinkClick", new DevExpress.Utils.HyperlinkClickEventArgs());
            var proxy = Get<EVRIVOProxy>(form, "proxyView");
            // Mode index 1 turns the proxy on, as UseProxy confirms. Only the address is typed, so
            // the port 65001 read back comes from the form itself.
            Get<DevExpress.XtraEditors.ComboBoxEdit>(proxy, "cmbMode").SelectedIndex = 1;
            Get<DevExpress.XtraEditors.TextEdit>(proxy, "txtAddress").Text = "10.0.0.8";
            Call(proxy, "btnOk_Click");
            try
            {
                var saved = ProLocalConfigService.LocalConfig.Current;
                Assert.True(saved.UseProxy);
                Assert.Equal("10.0.0.8", saved.Proxy.ProxyAddress);
                Assert.Equal("65001", saved.Proxy.ProxyPort);
                // After OK the proxy view is removed from pl_content.
                Assert.DoesNotContain(proxy, Get<Control>(form, "pl_content").Controls.Cast<Control>());
            }
            finally
            {
                // Turning the proxy off and resetting the config file keeps the proxy out of later
                // tests in this process.
                Basis.UseProxy = false;
                ProLocalConfigService.LocalConfig.ResetLocalConf();
                form.Dispose();
            }
        }

        [Fact]
        public void FeedbackUploadReachesTheServerWithZippedLogs()
        {
            // The feedback upload uses the token and username held on Basis.
            Basis.EVRIVOBaseToken = LoginHelper.Login("demo", "demo123".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN).token;
            Basis.EVRIVOBaseUsername = "demo";
            // Writing a log line gives the upload a log to zip.
            EvroRel.LogUtil.Info("test", "feedback");
            var form = new EVRIVOCommitLog();
            form.Show();
            Get<DevExpress.XtraEditors.TextEdit>(form, "txtTitle").Text = "Title 1";
            Get<DevExpress.XtraEditors.MemoEdit>(form, "txtContent").Text = "Refresh fails";
            // The folders that already exist are listed first, so the new upload can be told apart
            // from earlier runs.
            var before = FeedbackDirs();

            var boxes = WithMessageBoxes(() =>
            {
                // The form disposes itself when the upload ends. The loop pumps messages for up to
                // 60 seconds, so the timer can answer the success box and the form's events can
                // run.
                Call(form, "OnOkClick");
                for (var end = DateTime.Now.AddSeconds(60); !form.IsDisposed && DateTime.Now < end;)
                    Application.DoEvents();
            });

            Assert.Contains("提交成功", boxes); // Submitted successfully, through Resources/zh.json
            var dir = Assert.Single(FeedbackDirs().Except(before));
            var fields = JObject.Parse(File.ReadAllText(Path.Combine(dir, "fields.json")));
            // post_content is encrypted with the encrypt_key sent beside it; SMMCodecCore.Decrypt
            // gives the JSON that holds the title and the username.
            var post = JObject.Parse(SMMCodecCore.Decrypt((string)fields["post_content"], (string)fields["encrypt_key"]));
            Assert.Equal("Title 1", (string)post["title"]);
            Assert.Equal("demo", (string)post["username"]);
            // The logs arrive as exactly one zip with at least one entry.
            var zip = Assert.Single(Directory.GetFiles(dir, "*.zip"));
            using (var archive = ZipFile.OpenRead(zip))
                Assert.NotEmpty(archive.Entries);
        }

        private string[] FeedbackDirs()
        {
            var root = Path.Combine(server.Dir, "feedback");
            // A missing feedback folder means no uploads yet, returned as an empty array.
            return Directory.Exists(root) ? Directory.GetDirectories(root) : new string[0];
        }

        /// <summary>
        /// Shows a login form and fills the account, the password and the auto-login check without
        /// pressing login.
        /// </summary>
        private static EVRIVOLogin NewLogin(string account, string password, bool autoLogin)
        {
            var form = new EVRIVOLogin(Basis.EVRIVOBaseLang);
            form.Show();
            Get<DevExpress.XtraEditors.TextEdit>(form, "txt_userName").Text = account;
            Get<DevExpress.XtraEditors.TextEdit>(form, "txt_passWord").Text = password;
            Get<DevExpress.XtraEditors.CheckEdit>(form, "chk_autologin").Checked = autoLogin;
            return form;
        }

        /// <summary>Runs the action while a timer answers each message box (Yes/OK) and records its text.</summary>
        private static List<string> WithMessageBoxes(Action action)
        {
            var texts = new List<string>();
            // A System.Windows.Forms.Timer ticks on the UI thread every 200 ms, and it keeps
            // ticking while a modal box pumps messages.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Boxes are matched by the type name MessageBoxForm. ToList copies the matches
                // first, because setting DialogResult closes each modal form.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text comes from the private field msgbox_text. Every box gets Yes, so
                    // confirmations are accepted and notices close.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            // Disposing the timer in finally stops the answering even when the action throws.
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// Unlike IndicatorEditTests.Get, this reads only non-public instance fields.
        /// </summary>
        private static T Get<T>(object target, string field) =>
            (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        /// <summary>Calls the form's own event handler as the control would.</summary>
        private static void Call(object target, string method, EventArgs e = null) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, e ?? EventArgs.Empty });
    }
}
