using System;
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
using NPOI.XSSF.UserModel;
using Xunit;
using Excel = NetOffice.ExcelApi;

namespace DataPro.Tests
{
    /// <summary>
    /// A workbook file opened as ExcelHost opens the one on its command line (Workbooks.Open), then a ribbon job
    /// run on it through the tab's callback, with the data server stand-in.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class HostWorkbookTests : IDisposable
    {
        private readonly Excel.Application excel = new Excel.Application();
        private readonly EVRIVODataProTab tab;
        private readonly XDocument ribbonXml;
        private readonly Form excelWindow = new Form();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "DataPro.HostWorkbookTests");

        public HostWorkbookTests(ServerFixture server)
        {
            // Logged in from the saved login at load, as in AddinTabTests.
            ProUtils.SaveIniLang(LANG_TYPE.zh_CN);
            IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.ACCOUNT, "demo");
            IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.PASSWORD, "demo123".CreateMD5Hash().ToLower());
            IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.REMEMBER, "True");
            // The README's sample, opened from a copy (the converted file is written beside it) before the add-in
            // loads, as ExcelHost opens the file on its command line.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            var sample = Path.Combine(dir, "old-format.xlsx");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ExcelHost/samples/old-format.xlsx"), sample);
            excel.Workbooks.Open(sample);
            excel.Hwnd = excelWindow.Handle.ToInt32();
            var ribbon = new RibbonUI();
            var loaded = new ManualResetEventSlim();
            ribbon.Invalidated += id => { if (id == null) loaded.Set(); };
            tab = new EVRIVODataProTab();
            Array custom = new object[0];
            tab.OnConnection(excel, ext_ConnectMode.ext_cm_Startup, null, ref custom);
            ribbonXml = XDocument.Parse(tab.GetCustomUI("Microsoft.Excel.Workbook"));
            tab.DataPro_OnLoad(ribbon);
            tab.OnStartupComplete(ref custom);
            Assert.True(loaded.Wait(20000), "the background login did not finish");
        }

        [Fact]
        public void SaveTransferWritesTheOpenedOldWorkbookInTheNewFormatBesideIt()
        {
            var texts = Click("SaveTransfer");

            Assert.StartsWith("转换文件已保存", texts.Single());
            XSSFWorkbook written;
            using (var stream = File.OpenRead(Directory.GetFiles(dir, "old-format_new*.xlsx").Single())) written = new XSSFWorkbook(stream);
            var marker = written.GetSheet("价格指数").GetRow(0).GetCell(1);
            Assert.Equal("DataPro", marker.StringCellValue);
            // The old columns mapped by the server to its indicators, in the block definition the add-in reads.
            Assert.Equal(new[] { "1000101", "1000102" },
                ProXlUtils.ReadProBaseInfo(marker.CellComment.String.String).quotaInfo.Select(q => q.quotaId).Where(id => id != ""));
        }

        public void Dispose()
        {
            Basis.AuthChanged -= tab.RefreshAuth;
            excelWindow.Dispose();
        }

        /// <summary>The button's onAction callback, as the host calls it; the save dialog is saved once and the
        /// message boxes are read and closed.</summary>
        private System.Collections.Generic.List<string> Click(string id)
        {
            var texts = new System.Collections.Generic.List<string>();
            bool saved = false;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.DialogResult = DialogResult.OK;
                    }
                    else if (form is EVRIVOSaveTransferredFile && !saved)
                    {
                        saved = true;
                        // From the message loop, not inside this tick: the timer does not tick again while its
                        // handler runs, and the save shows a message box.
                        form.BeginInvoke((Action)(() => ((IButtonControl)form.AcceptButton).PerformClick()));
                    }
                }
            };
            timer.Start();
            try
            {
                var method = (string)ribbonXml.Descendants().Single(e => (string)e.Attribute("id") == id).Attribute("onAction");
                typeof(EVRIVODataProTab).GetMethod(method).Invoke(tab, new object[] { new RibbonControl(id) });
            }
            finally { timer.Dispose(); }
            return texts;
        }
    }
}
