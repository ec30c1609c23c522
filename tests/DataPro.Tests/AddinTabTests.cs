/*
 * Drives the add-in's ribbon tab along the same path the Office host takes. The constructor
 * connects the tab to an in-memory Excel application, parses the ribbon XML the tab returns, hands
 * it a RibbonUI, and blocks until the whole-ribbon invalidation that the background auto-login
 * raises. Each test finds a control by id in that XML, reads the callback name from an attribute
 * such as onAction or getLabel, and invokes that public method by reflection. While a click runs,
 * a WinForms timer records message box texts and passes other modal dialogs to the test. Dispose
 * removes the tab's handler from the static AuthChanged event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BrabeLia;
using DataProExcelAddin;
using ElveMex;
using GalmeDor;
using JaldeRix.Views;
using NetOffice.OfficeApi;
using NetOffice.Tools;
using Xunit;
using Excel = NetOffice.ExcelApi;

namespace DataPro.Tests
{
    /// <summary>
    /// The add-in's ribbon jobs (EVRIVODataProTab) driven as the host drives them: the callbacks the ribbon XML names,
    /// with the in-memory Excel and the data server stand-in. Modal boxes and dialogs are answered by a timer.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class AddinTabTests : IDisposable
    {
        private static readonly XNamespace Ns = "http://schemas.microsoft.com/office/2009/07/customui";
        private readonly Excel.Application excel = new Excel.Application();
        private readonly EVRIVODataProTab tab;
        private readonly XDocument ribbonXml;
        /// <summary>
        /// Its Invalidated event carries null only for a whole-ribbon invalidation, and that null
        /// is the signal the constructor waits on.
        /// </summary>
        private readonly RibbonUI ribbon = new RibbonUI();
        /// <summary>
        /// Gives the application a real window handle for its Hwnd. It is disposed with the test.
        /// </summary>
        private readonly Form excelWindow = new Form();

        public AddinTabTests(ServerFixture server)
        {
            // Saved login for the auto-login of the load; the language comes from the ini as well.
            ProUtils.SaveIniLang(LANG_TYPE.zh_CN);
            IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.ACCOUNT, "demo");
            // The saved password is the lowercased MD5 hash of the plain text, the same form
            // DerivedIndicatorTests passes to LoginHelper.Login.
            IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.PASSWORD, "demo123".CreateMD5Hash().ToLower());
            IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.REMEMBER, "True");
            // Sheet() reads ActiveSheet, so a workbook must be open before any test runs.
            excel.Workbooks.Add();
            excel.Hwnd = excelWindow.Handle.ToInt32();
            var loaded = new ManualResetEventSlim();
            // The handler is subscribed before the tab connects, so the invalidation raised when
            // the login ends cannot be missed.
            ribbon.Invalidated += id => { if (id == null) loaded.Set(); };
            // The tab is found by the ProgId the host uses for the add-in. Single throws if no
            // exported type, or more than one, carries that ProgId.
            tab = (EVRIVODataProTab)Activator.CreateInstance(typeof(EVRIVODataProTab).Assembly.GetExportedTypes()
                .Single(t => t.GetCustomAttribute<System.Runtime.InteropServices.ProgIdAttribute>()?.Value == "Addin.EVRIVO.DataPro.Connect.1"));
            Array custom = new object[0];
            // The calls follow the host's order. The XML must be parsed before any callback
            // lookup, and DataPro_OnLoad must receive the ribbon before the login invalidates it.
            tab.OnConnection(excel, ext_ConnectMode.ext_cm_Startup, null, ref custom);
            ribbonXml = XDocument.Parse(tab.GetCustomUI("Microsoft.Excel.Workbook"));
            tab.DataPro_OnLoad(ribbon);
            tab.OnStartupComplete(ref custom);
            // If the login takes longer than 20 seconds, the constructor fails, and with it every
            // test in the class.
            Assert.True(loaded.Wait(20000), "the background login did not finish");
        }

        [Fact]
        public void LoadShowsTheRibbonOfTheXmlAndLogsInFromTheSavedLogin()
        {
            var ids = ribbonXml.Descendants().Select(e => (string)e.Attribute("id")).Where(id => id != null).ToList();
            // A duplicate id would make Callback's Single throw for that control.
            Assert.Equal(ids.Count, ids.Distinct().Count());
            foreach (var id in ids)
            {
                // The id is passed as the failure message, so a failing assertion names the
                // control with no label.
                Assert.False(string.IsNullOrEmpty(Label(id)), id);
            }
            // The labels are Chinese because the constructor saved zh_CN as the ini language.
            Assert.Equal("指标数据", Label("Indicator"));
            Assert.False(Visible("LoginGroup"));
            Assert.True(Visible("UserGroup"));
            Assert.Equal("用户名: demo", Label("UserName"));
            Assert.False(string.IsNullOrEmpty(Basis.EVRIVOBaseToken));
        }

        [Fact]
        public void AnUnreadableSettingsFolderStillLetsTheHostCreateTheTab()
        {
            // This is the real settings folder under local application data. It is moved aside and
            // restored in finally.
            string config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), IniConfig.EVRIVOFolderName, IniConfig.IniConfigFolder);
            Directory.Move(config, config + ".aside");
            File.WriteAllText(config, ""); // a file where the settings folder should be: every ini read throws
            try
            {
                // Only construction is under test here: it must not throw. The new tab subscribes
                // RefreshAuth to the static AuthChanged event, so that handler is removed at once.
                var second = new EVRIVODataProTab();
                Basis.AuthChanged -= second.RefreshAuth;
            }
            finally
            {
                // The file is deleted before the folder is moved back, because the move fails
                // while the path is taken.
                File.Delete(config);
                Directory.Move(config + ".aside", config);
            }
        }

        [Fact]
        public void DataButtonWhileLoggedOutOnlyAsksToLogIn()
        {
            // An empty token is how the add-in represents being logged out.
            Basis.EVRIVOBaseToken = "";
            var boxes = Click("Indicator");

            Assert.Equal(new[] { "请先登录" }, boxes);
            // The login prompt is the only result: no indicator picker form opened.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "EVRIVOIndicator");
        }

        [Fact]
        public void LogoutClearsTokenSavedLoginAndShowsTheLoginGroup()
        {
            Click("Logout");

            Assert.True(string.IsNullOrEmpty(Basis.EVRIVOBaseToken));
            // After logout the remember flag reads back as the string "False", so the next load
            // does not auto-login.
            Assert.Equal("False", IniHelper.ReadIniData(OsSMM.SPECIAL, OsSMM.REMEMBER));
            Assert.True(Visible("LoginGroup"));
            Assert.False(Visible("UserGroup"));
        }

        [Fact]
        public void EnglishRelabelsTheRibbonSavesTheChoiceAndLogsOut()
        {
            try
            {
                var boxes = Click("English");

                Assert.Equal(new[] { "语言已切换" }, boxes);
                Assert.Equal(LANG_TYPE.en_US, ProUtils.GetNowIniLang());
                Assert.Equal("Indicators", Label("Indicator"));
                Assert.False(Enabled("English"));
                Assert.True(string.IsNullOrEmpty(Basis.EVRIVOBaseToken));
            }
            finally
            {
                // Switching back runs in finally, so later tests in the shared process find
                // Chinese in the ini and on the ribbon.
                Click("Chinese");
            }
            Assert.Equal("指标数据", Label("Indicator"));
        }

        [Fact]
        public void AuthorisationLostDuringARefreshWarnsAndLogsOut()
        {
            IndicatorEditTests.WriteBlock(Sheet(), "2024-01-01", "2024-03-31", "1000101");
            // The server does not know this token, so the request it authorises is refused.
            Basis.EVRIVOBaseToken = "token-of-a-restarted-server";

            var boxes = Click("RefreshSheet");

            // Contains, not Equal, lets the refresh show other boxes around the warning.
            Assert.Contains("登录已失效，请重新登录", boxes);
            Assert.Equal("False", IniHelper.ReadIniData(OsSMM.SPECIAL, OsSMM.REMEMBER));
            Assert.True(Visible("LoginGroup"));
        }

        [Fact]
        public void AuthorisationLostWhileThePickerLoadsItsTreeWarnsAndLogsOut()
        {
            Basis.EVRIVOBaseToken = "token-of-a-restarted-server";

            // The answer closes the picker if it opens. The expected result is exactly one box,
            // the warning.
            var boxes = Click("Indicator", picker => picker.Close());

            Assert.Equal(new[] { "登录已失效，请重新登录" }, boxes);
            Assert.True(Visible("LoginGroup"));
        }

        [Fact]
        public void RestoreDataRedrawsTheSelectedBlockFromTheServer()
        {
            var sheet = IndicatorEditTests.WriteBlock(Sheet(), "2024-01-01", "2024-06-30", "1000101");
            object value = sheet.Cells[6, 3].Value2;
            sheet.Cells[6, 3].Value2 = "typed over";
            // Selecting B2, inside the block, chooses which block Restore redraws.
            sheet.Cells[2, 2].Select();

            // The restore dialog's confirm handler is invoked by reflection, as a click on it
            // would.
            Click("RestoreData", form => IndicatorEditTests.Call(form, "btnZo_Click", null, EventArgs.Empty));

            Assert.Equal(value, sheet.Cells[6, 3].Value2);
        }

        [Fact]
        public void ClearCacheEmptiesTheRecordedEndOfABlockTheProgramWrote()
        {
            var sheet = IndicatorEditTests.WriteBlock(Sheet(), "2024-01-01", "2024-03-31", "1000101");
            // The block definition read from the sheet holds the end of the block; Clear Cache
            // must empty it.
            Assert.NotEmpty(ProXlUtils.ReadProBaseInfo(sheet).Single().FinalRowAndCol);

            Click("ClearCache");

            Assert.Empty(ProXlUtils.ReadProBaseInfo(sheet).Single().FinalRowAndCol);
        }

        [Fact]
        public void ClearFormulaPutsPlaceholdersInBlockCellsOfEverySheet()
        {
            // Worksheets.Add makes the new sheet active, so Sheet() now returns it, and the array
            // holds the new sheet twice.
            var sheets = new[] { Sheet(), (Excel.Worksheet)excel.ActiveWorkbook.Worksheets.Add() };
            foreach (var sh in sheets)
            {
                IndicatorEditTests.WriteBlock(sh, "2024-01-01", "2024-03-31", "1000101");
                sh.Cells[20, 8].Formula = "=GOSMMDATAPRO(\"a\",\"b\")";
                // A comment with the indicator-definition prefix marks this formula cell as a
                // DataPro function.
                sh.Cells[20, 8].AddComment(ProConstants.PRO_DEFINE_COMMENT_PREFIX_IND_CN + "e30=");
                // This ordinary formula must survive the clear unchanged.
                sh.Cells[21, 9].Formula = "=SUM(A1)";
            }
            object value = sheets[1].Cells[6, 3].Value2;

            Click("ClearFormula");

            foreach (var sh in sheets)
            {
                // The DataPro formula cell is left holding the number 0.
                Assert.Equal(0d, sh.Cells[20, 8].Value);
                Assert.Equal("=SUM(A1)", sh.Cells[21, 9].Formula);
                Assert.Equal("指标名称", sh.Cells[2, 2].Value);
                // Block data cells keep their values; only formulas are replaced.
                Assert.Equal(value, sh.Cells[6, 3].Value2);
            }
        }

        [Fact]
        public void RefreshSelectedRefreshesOnlyTheSheetsTicked()
        {
            var first = Sheet();
            var second = (Excel.Worksheet)excel.ActiveWorkbook.Worksheets.Add();
            Excel.Worksheet[] chosen = null;
            Click("RefreshSelected", form =>
            {
                // The answer runs while the dialog is still open, so the selection is read before
                // the dialog closes.
                var list = (CheckedListBox)form.Controls.OfType<CheckedListBox>().Single();
                list.SetItemChecked(list.Items.IndexOf(first.Name), false);
                form.DialogResult = DialogResult.OK;
                chosen = ((EVRIVOSheets)form).GetSelectSheets();
            });

            Assert.Equal(new[] { second }, chosen);
            // The unticked sheet ends with calculation still enabled.
            Assert.True(first.EnableCalculation);
        }

        [Fact]
        public void CopyInfoPutsTheVersionOnTheClipboard()
        {
            Click("CopyInfo");

            Assert.Equal(Basis.EVRIVOBaseLang.VersionString, Clipboard.GetText());
            // The info message is not modal, so WithDialogs never closes it; the test closes the
            // last one itself.
            var message = Application.OpenForms.OfType<EvrivoMessage>().Last();
            message.Close();
        }

        [Fact]
        public void IndicatorFunctionWritesTheFunctionIntoTheActiveCell()
        {
            Sheet().Cells[4, 3].Select();
            // The function dialog is not modal either: Click returns while it stays open, and it
            // is found by its form name.
            Click("Function");
            var form = Application.OpenForms["EVRIVOIndicatorFunction"];
            try
            {
                form.Controls[0].Controls.OfType<TextBox>().First().Text = "Q1001";
                // Clicking the dialog's only button writes the function into the selected cell,
                // C4.
                form.Controls[0].Controls.OfType<Button>().Single().PerformClick();

                // The function as ProXlUtils writes it: =GOSMMDATAPRO("name","id;group;sort;lang;start;...").
                Assert.StartsWith("=GOSMMDATAPRO(\"Q1001\",\"Q1001;;long;", (string)Sheet().Cells[4, 3].Formula);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SaveTransferNeedsASavedWorkbookFirst()
        {
            // The new workbook has never been saved, so it has no file path to write beside.
            var boxes = Click("SaveTransfer");

            Assert.Equal(new[] { "请先保存工作簿" }, boxes);
        }

        [Fact]
        public void SaveTransferWritesAnOpenedOldWorkbookInTheNewFormatBesideIt()
        {
            // The README's sample, opened from a copy as ExcelHost opens the file on its command line.
            var dir = Path.Combine(Path.GetTempPath(), "DataPro.SaveTransfer");
            // The folder is recreated empty, so the file search below finds only this run's
            // output.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ExcelHost/samples/old-format.xlsx"), Path.Combine(dir, "old-format.xlsx"));
            excel.Workbooks.Open(Path.Combine(dir, "old-format.xlsx"));
            // The timer keeps ticking while the save dialog is open. Without this flag, each tick
            // would click the dialog again.
            bool saved = false;

            // The save dialog is saved once, from the message loop (the save shows a message box).
            var boxes = Click("SaveTransfer", form => { if (!saved) { saved = true; form.BeginInvoke((Action)(() => ((IButtonControl)form.AcceptButton).PerformClick())); } });

            // Exactly one box is expected: the confirmation that the transferred file was saved.
            Assert.StartsWith("转换文件已保存", boxes.Single());
            NPOI.XSSF.UserModel.XSSFWorkbook written;
            // Single fails unless exactly one file matches old-format_new*.xlsx. NPOI reads it
            // straight from disk.
            using (var stream = File.OpenRead(Directory.GetFiles(dir, "old-format_new*.xlsx").Single())) written = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);
            // B1 of the converted sheet holds the "DataPro" marker, and that cell's comment holds
            // the block definition.
            var marker = written.GetSheet("价格指数").GetRow(0).GetCell(1);
            Assert.Equal("DataPro", marker.StringCellValue);
            // The old columns mapped by the server to its indicators, in the block definition the add-in reads.
            Assert.Equal(new[] { "1000101", "1000102" },
                ProXlUtils.ReadProBaseInfo(marker.CellComment.String.String).quotaInfo.Select(q => q.quotaId).Where(id => id != ""));
        }

        /// <summary>The tab's handler of the static AuthChanged event goes with the tab.</summary>
        public void Dispose()
        {
            Basis.AuthChanged -= tab.RefreshAuth;
            excelWindow.Dispose();
        }

        private Excel.Worksheet Sheet() => (Excel.Worksheet)excel.ActiveSheet;

        private IRibbonControl Control(string id) => new RibbonControl(id);

        /// <summary>
        /// TrimEnd drops trailing whitespace, which some labels may carry.
        /// </summary>
        private string Label(string id) => ((string)Callback(id, "getLabel")).TrimEnd();

        private bool Visible(string id) => (bool)Callback(id, "getVisible");

        private bool Enabled(string id) => (bool)Callback(id, "getEnabled");

        /// <summary>As the host does: the callback the ribbon XML names for the control.</summary>
        private object Callback(string id, string attribute)
        {
            // Single throws if the id is not in the XML.
            var method = (string)ribbonXml.Descendants().Single(e => (string)e.Attribute("id") == id).Attribute(attribute);
            // Each callback takes the one control argument. A fresh RibbonControl carrying the id
            // is passed, as the host would pass one.
            return typeof(EVRIVODataProTab).GetMethod(method).Invoke(tab, new object[] { Control(id) });
        }

        private List<string> Click(string id, Action<Form> answer = null) => WithDialogs(() => Callback(id, "onAction"), answer);

        /// <summary>Runs the action; message boxes are read and closed, other modal forms go to answer.</summary>
        internal static List<string> WithDialogs(Action action, Action<Form> answer = null)
        {
            var texts = new List<string>();
            // A WinForms timer ticks on the UI thread. The modal dialog's message loop keeps
            // pumping while action is blocked inside ShowDialog, so the ticks still run.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The forms are copied with ToList before any is answered, because closing a form
                // changes OpenForms during the enumeration.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // The message box text is read by reflection from the form's private
                        // msgbox_text field.
                        texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        // Yes answers both OK and yes/no prompts, and setting it closes the box.
                        form.DialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        // With no answer given, any other modal form stays open, and the action
                        // never returns.
                        answer?.Invoke(form);
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }
    }
}
