using System;
using System.Collections.Generic;
using System.Linq;
using BrabeLia;
using DevExpress.XtraEditors;
using ElveMex;
using GalmeDor;
using JaldeRix.Views;
using LanvoVia;
using Xunit;
using static DataPro.Tests.IndicatorEditTests;

namespace DataPro.Tests
{
    /// <summary>001 derived-indicator dialogs (frequency conversion, computation, X-over-X): the indicator each makes is kept and answered by the data server.</summary>
    [Collection(ServerCollection.Name)]
    public class DerivedIndicatorTests
    {
        public DerivedIndicatorTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
            Basis.LocalConf = new ProLocalConfig();
            Basis.EVRIVOBaseUsername = "demo";
            Basis.EVRIVOBaseToken = LoginHelper.Login("demo", "demo123".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN).token;
        }

        private static List<ProQuotaInfoShow> Quotas(params string[] ids) =>
            new ProDataOperation().GetQuotaInfo(string.Join(",", ids), DATA_CALC_TYPE.SOURCE).Item1;

        /// <summary>The derived indicator is in the local store and the server gives it values.</summary>
        private static ProRespIndicatorData Answer(ProQuotaInfoShow q)
        {
            Assert.True(ProQuotaFullInfoService.QuotaFullInfo.Exists(q.QuotaId));
            var request = new proReqExportQuotaData
            {
                quotaMores = new List<proReqQuotaIdMore> { new proReqQuotaIdMore { IndicatorId = q.QuotaId, RealId = q.RealId, quotaName = q.QuotaName, ReferType = q.ReferType, ReferInfo = q.ReferInfo, precision = q.Precision } },
                startDt = "2024-01-01", endDt = "2024-12-31", dataSort = SORT_TYPE.ASC
            };
            var (data, _, code) = new ProDataOperation().GetStandardData(request);
            Assert.Equal(200, code);
            Assert.Equal(q.QuotaId, data.Heads[1].QuotaId);
            Assert.NotEmpty(data.Content);
            return data;
        }

        [Fact]
        public void FrequencyConversionMakesAMonthlySeriesOfADailyIndicator()
        {
            var form = new EVRIVOFrequencyConversion(Basis.EVRIVOBaseLang, Quotas("3000101"));
            form.Show();
            Call(form, "gridViewDropdown_RowCellClick", null, null);
            Assert.Equal(EVRIVOParamValue.FREQ_MONTH_EN, Get<ComboBoxEdit>(form, "frequencyEdit").Properties.Items[2]);
            Get<ComboBoxEdit>(form, "frequencyEdit").SelectedIndex = 2;
            Get<RadioGroup>(form, "radioFrequency").SelectedIndex = 1;

            Call(form, "btnQuota_Click", null, EventArgs.Empty);

            Assert.Equal(DATA_CALC_TYPE.FREQUENCY, form.SelectQuotaInfo.ReferType);
            var data = Answer(form.SelectQuotaInfo);
            Assert.Equal(3, data.Content.Count); // the daily series of the data set runs from January to March 2024
        }

        [Fact]
        public void ComputationMakesTheFormulaOfTheChosenIndicators()
        {
            var quotas = Quotas("1000101", "1000102");
            var form = new SMMQuotaComputation(Basis.EVRIVOBaseLang, quotas);
            form.Show();
            var tree = Get<DevExpress.XtraTreeList.TreeList>(form, "TreeListQuotaSlt");
            tree.FocusedNode = tree.Nodes[0];
            Call(form, "TreeListQuotaSlt_DoubleClick", null, EventArgs.Empty);
            Call(form, "Division_Click", null, EventArgs.Empty);
            tree.FocusedNode = tree.Nodes[1];
            Call(form, "TreeListQuotaSlt_DoubleClick", null, EventArgs.Empty);
            Get<TextEdit>(form, "TextEditIndName").EditValue = "CPI/PPI";

            Call(form, "XtraFormOK_Click", null, EventArgs.Empty);

            Assert.Equal("#1000101##/##1000102#", form.SelectQuotaInfo.ReferInfo);
            Assert.Equal(DATA_CALC_TYPE.EXPRESS, form.SelectQuotaInfo.ReferType);
            Answer(form.SelectQuotaInfo);
        }

        [Fact]
        public void XOverXMakesTheGrowthOfTheChosenIndicator()
        {
            var quotas = Quotas("1000201");
            var form = new SMMXOverX(Basis.EVRIVOBaseLang, quotas);
            form.Show();
            Set(form, "rowClicked", true);
            Set(form, "selectedQuota", quotas[0]);
            Get<SearchLookUpEdit>(form, "searchLookUpQuota").EditValue = quotas[0].QuotaName;
            Get<CheckEdit>(form, "checkRow2Right").Checked = true;

            Call(form, "ButtonOk_Click", null, EventArgs.Empty);

            Assert.Equal(DATA_CALC_TYPE.LRR, form.SelectQuotaInfo.ReferType);
            Assert.Contains("1000201", form.SelectQuotaInfo.ReferInfo);
            Answer(form.SelectQuotaInfo);
        }
    }
}
