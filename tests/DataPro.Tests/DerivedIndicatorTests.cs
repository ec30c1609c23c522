/*
 * Each test opens the indicator picker on a fresh sheet and adds indicators to it. It then calls a
 * picker button handler that opens a derived-indicator dialog, which a timer fills in once it
 * shows modally. The derived indicator is the last entry of the picker's selectedIndicators.
 * Inserting data writes it as a column, and Derive reads back rows 6 to 11. The constructor logs
 * in to the test server and saves January to June 2023 as the date range, and every expected value
 * depends on that range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrabeLia;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using ElveMex;
using GalmeDor;
using JaldeRix.Views;
using LanvoVia;
using NetOffice.ExcelApi;
using Xunit;
using static DataPro.Tests.IndicatorEditTests;

namespace DataPro.Tests
{
    /// <summary>Derived-indicator dialogs (frequency conversion, computation, X-over-X) opened by the indicator picker:
    /// the indicator each makes joins the picker's list and 插入数据 writes the values the server computes for it.</summary>
    [Collection(ServerCollection.Name)]
    public class DerivedIndicatorTests
    {
        public DerivedIndicatorTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
            Basis.LocalConf = new ProLocalConfig();
            Basis.EVRIVOBaseUsername = "demo";
            // A real token from the test server, so the picker's requests are authorised.
            Basis.EVRIVOBaseToken = LoginHelper.Login("demo", "demo123".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN).token;
            ProLocalConfigService.LocalConfig.Save(new ProLocalDataConfig
            {
                OptionDateRange = DATE_RANGE_TYPE.BETWEEN, OptionStartDate = "2023-01-01", OptionEndDate = "2023-06-30", OptionSort = "0"
            });
        }

        /// <summary>Opens the picker on a new sheet (B2 selected), chooses the indicators, clicks the picker's button and,
        /// once the dialog it opens is shown, fills it in; then inserts and returns the derived column's values.</summary>
        private static (ProQuotaInfoShow made, double[] values) Derive<T>(string[] ids, string button, string title, Action<T> fill) where T : Form
        {
            var app = new NetOffice.ExcelApi.Application();
            // The picker writes into whatever Basis.ExcelApp holds, so each test gets its own new
            // application and sheet.
            Basis.ExcelApp = app;
            var sheet = (Worksheet)app.Workbooks.Add().ActiveSheet;
            sheet.Cells[2, 2].Select();
            var picker = new EVRIVOIndicator(Basis.EVRIVOBaseLang, null, null, false);
            picker.Show();
            // Messages are pumped for up to 400 × 10 ms, about four seconds, until the tree has
            // loaded. The loop does not fail if loading takes longer.
            for (int i = 0; i < 400 && !Get<bool>(picker, "isLoaded"); i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            Call(picker, "RefreshGridData", new List<ProQuotaInfoShow>()); // not the list the last picker left
            // OpenPath returns an empty string when it has added the indicator.
            foreach (var id in ids) Assert.Equal("", Call(picker, "OpenPath", id, id, 1, ""));

            Exception failed = null;
            string shownTitle = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var shown = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (shown == null) return;
                // The timer stops before fill runs, so the dialog is filled exactly once.
                timer.Stop();
                shownTitle = shown.Text;
                // An exception from fill closes the dialog so the blocked button call can return.
                // The exception is rethrown after the timer is gone.
                try { fill((T)shown); } catch (Exception ex) { failed = ex; shown.Close(); }
            };
            timer.Start();
            // The handler blocks in ShowDialog until fill clicks OK or the dialog is closed.
            try { Call(picker, button, null, null); } finally { timer.Dispose(); }
            if (failed != null) throw failed;
            Assert.Equal(title, shownTitle);

            var made = Get<List<ProQuotaInfoShow>>(picker, "selectedIndicators").Last();
            WithAnsweredBoxes(() => Call(picker, "InsertDataButton_ItemClick", null, null));
            // The headers sit in row 2 from column C. There are ids.Length + 1 candidate columns,
            // and exactly one must carry the derived name.
            int column = Enumerable.Range(3, ids.Length + 1).Single(c => (string)sheet.Cells[2, c].Value2 == made.QuotaName);
            // Empty cells are dropped, so a quarterly result gives two values where a monthly one
            // gives six. Values are rounded to four places before comparison.
            var values = Enumerable.Range(6, 6).Select(r => sheet.Cells[r, column].Value2).Where(v => v != null).Select(v => Math.Round(Convert.ToDouble(v), 4)).ToArray();
            return (made, values);
        }

        [Fact]
        public void FrequencyConversionGivesTheQuarterlyAverageOfAMonthlyIndicator()
        {
            var (made, values) = Derive<EVRIVOFrequencyConversion>(new[] { "1000101" }, "FreqConversionButton_ItemClick", "频率转换", d =>
            {
                Call(d, "gridViewDropdown_RowCellClick", null, null);
                Assert.Equal(EVRIVOParamValue.FREQ_SEASON_EN, Get<ComboBoxEdit>(d, "frequencyEdit").EditValue);
                // Index 1 picks the conversion method that yields the averages asserted below.
                Get<RadioGroup>(d, "radioFrequency").SelectedIndex = 1;
                Get<SimpleButton>(d, "btnQuota").PerformClick();
            });

            Assert.Equal(DATA_CALC_TYPE.FREQUENCY, made.ReferType);
            Assert.Equal(new[] { 1.3, 1.1333 }, values); // CPI 2023: (1.1 + 1.3 + 1.5) / 3, (1.7 + 1.1 + 0.6) / 3
        }

        [Fact]
        public void ComputationGivesTheFormulaOfTheChosenIndicators()
        {
            var (made, values) = Derive<SMMQuotaComputation>(new[] { "1000101", "1000102" }, "IndicatorComputationButton_ItemClick", "指标计算", d =>
            {
                var tree = Get<TreeList>(d, "TreeListQuotaSlt");
                tree.FocusedNode = tree.Nodes[0];
                Call(d, "TreeListQuotaSlt_DoubleClick", null, EventArgs.Empty);
                Call(d, "Division_Click", null, EventArgs.Empty);
                tree.FocusedNode = tree.Nodes[1];
                Call(d, "TreeListQuotaSlt_DoubleClick", null, EventArgs.Empty);
                // Two decimals, matching the precision of the expected values.
                Get<SpinEdit>(d, "SpinEditDecPrecision").EditValue = 2m;
                Get<TextEdit>(d, "TextEditIndName").EditValue = "CPI/PPI";
                Get<SimpleButton>(d, "simpleButtonOK").PerformClick();
            });

            // Each indicator id and each operator is wrapped in # inside ReferInfo.
            Assert.Equal("#1000101##/##1000102#", made.ReferInfo);
            Assert.Equal(new[] { 0.42, 0.93, 1.07, 0.68, 1.22, 1.0 }, values); // CPI / PPI, January to June 2023
        }

        [Fact]
        public void TheSquareButtonSquaresTheIndicatorBeforeIt()
        {
            var (made, values) = Derive<SMMQuotaComputation>(new[] { "1000101" }, "IndicatorComputationButton_ItemClick", "指标计算", d =>
            {
                var tree = Get<TreeList>(d, "TreeListQuotaSlt");
                tree.FocusedNode = tree.Nodes[0];
                Call(d, "TreeListQuotaSlt_DoubleClick", null, EventArgs.Empty);
                Call(d, "Square_Click", null, EventArgs.Empty);
                Get<SpinEdit>(d, "SpinEditDecPrecision").EditValue = 2m;
                Get<TextEdit>(d, "TextEditIndName").EditValue = "CPI²";
                Get<SimpleButton>(d, "simpleButtonOK").PerformClick();
            });

            Assert.Equal("#1000101##^2#", made.ReferInfo);
            Assert.Equal(new[] { 1.21, 1.69, 2.25, 2.89, 1.21, 0.36 }, values); // CPI squared, January to June 2023
        }

        [Fact]
        public void XOverXGivesTheYearOnYearGrowthRate()
        {
            var (made, values) = Derive<SMMXOverX>(new[] { "1000102" }, "XOverXButton_ItemClick", "同比环比", d =>
            {
                Call(d, "GridViewQuota_RowCellClick", null, null);
                Get<SearchLookUpEdit>(d, "searchLookUpQuota").EditValue = "中国:PPI:当月同比";
                Get<CheckEdit>(d, "checkRow1Left").Checked = true;
                Get<CheckEdit>(d, "checkRow2Left").Checked = true;
                Get<SimpleButton>(d, "buttonOk").PerformClick();
            });

            Assert.Equal(DATA_CALC_TYPE.YOY, made.ReferType);
            // (2.6 − 3.5) / 3.5 × 100 = −25.7143.
            Assert.Equal(-25.7143, values[0]); // PPI: 2.6 in January 2023 against 3.5 a year before
            Assert.Equal(6, values.Length);
        }
    }
}
