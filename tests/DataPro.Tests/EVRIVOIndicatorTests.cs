/*
 * Runs the indicator picker form against the server fixture. Each test makes a new workbook with
 * NewSheet, which also sets Basis.ExcelApp so the form writes into that workbook, and opens the
 * form with Open. It then calls the form's private handlers by name through Call and Get, brought
 * in with SheetWithBlock and Dates from IndicatorEditTests. Results are checked in the cells, in
 * the definition read back from the block's cell, or in the form's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// <summary>Indicator picker (IdIndicator, IdEditSelected) against the server stand-in and the in-memory Excel.</summary>
    [Collection(ServerCollection.Name)]
    public class EVRIVOIndicatorTests
    {
        public EVRIVOIndicatorTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
            Basis.LocalConf = new ProLocalConfig();
            Basis.EVRIVOBaseUsername = "demo";
            Basis.EVRIVOBaseToken = LoginHelper.Login("demo", "demo123".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN).token;
        }

        /// <summary>
        /// Runs up to 400 rounds of DoEvents and a 10 ms sleep, about 4 seconds, and stops early
        /// once done is true. It asserts nothing, so a timeout shows up in the caller's next
        /// assertion.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 400 && !done(); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>The picker as the ribbon opens it, shown and loaded.</summary>
        private static EVRIVOIndicator Open(ProDefine define = null, Range range = null)
        {
            // Edit mode, the last argument, is on exactly when a definition is passed.
            var form = new EVRIVOIndicator(Basis.EVRIVOBaseLang, define, range, define != null);
            form.Show();
            Pump(() => Get<bool>(form, "isLoaded") && Get<DevExpress.XtraWaitForm.ProgressPanel>(form, "progressPanel1").Visible == false);
            return form;
        }

        private static Worksheet NewSheet()
        {
            var app = new Application();
            Basis.ExcelApp = app;
            var sheet = (Worksheet)app.Workbooks.Add().ActiveSheet;
            // B2 is the anchor: the written block's names start one column to its right, and its
            // definition is read back from it.
            sheet.Cells[2, 2].Select();
            return sheet;
        }

        [Fact]
        public void InsertingTwoIndicatorsWritesTheBlockAndTheDefinitionComment()
        {
            // These saved settings fix the dates to January through March 2022 with sort option 0,
            // which gives the three month-end dates asserted below.
            ProLocalConfigService.LocalConfig.Save(new ProLocalDataConfig
            {
                OptionDateRange = DATE_RANGE_TYPE.BETWEEN, OptionStartDate = "2022-01-01", OptionEndDate = "2022-03-31", OptionSort = "0"
            });
            var sheet = NewSheet();
            var form = Open();
            Assert.Contains("宏观经济", Get<TreeList>(form, "treeList1").Nodes.Select(n => n.GetValue("TypeName")));

            Assert.Equal("", Call(form, "OpenPath", "1000101", "1000101", 1, ""));
            Assert.Equal("", Call(form, "OpenPath", "1000102", "1000102", 1, ""));
            Call(form, "InsertDataButton_ItemClick", null, null);

            Assert.True(form.IsDisposed);
            Assert.Equal(new object[] { "中国:CPI:当月同比", "中国:PPI:当月同比" }, new[] { sheet.Cells[2, 3].Value2, sheet.Cells[2, 4].Value2 });
            Assert.Equal(new[] { new DateTime(2022, 1, 31), new DateTime(2022, 2, 28), new DateTime(2022, 3, 31) }, Dates(sheet));
            // Values run from row 6 down in column C, the first indicator's column, one row per
            // date.
            Assert.Equal(new object[] { 0.9, 1.1, 1.0 }, new[] { sheet.Cells[6, 3].Value2, sheet.Cells[7, 3].Value2, sheet.Cells[8, 3].Value2 });
            var (define, _) = ProXlUtils.ReadProBaseInfo(sheet.Cells[2, 2]);
            Assert.Equal(DATE_RANGE_TYPE.BETWEEN, define.DateRangeType);
            Assert.Equal("2022-01-01", define.startDate);
            // Entries with an empty quota id are dropped before comparing with the two inserted
            // ids.
            Assert.Equal(new[] { "1000101", "1000102" }, define.quotaInfo.Select(q => q.quotaId).Where(id => id != ""));
        }

        [Fact]
        public void EditModeRewritesTheBlockWithTheChangedSort()
        {
            // The block starts in ascending order, so reversed dates after the edit show that the
            // new sort took effect.
            var sheet = SheetWithBlock("2022-01-01", "2022-04-30", "1000101");
            Assert.Equal(new DateTime(2022, 1, 31), Dates(sheet).First());
            var (define, _) = ProXlUtils.ReadProBaseInfo(sheet.Cells[2, 2]);
            define.dataSort = SORT_TYPE.REVERT;
            sheet.Cells[2, 2].Select();

            // B2:C9 is the existing block, handed to the form along with the changed definition.
            var form = Open(define, sheet.Range("B2:C9"));
            Assert.Equal("1000101", Assert.Single(Get<List<ProQuotaInfoShow>>(form, "selectedIndicators")).QuotaId);
            Call(form, "InsertDataButton_ItemClick", null, null);

            Assert.Equal(new[] { new DateTime(2022, 4, 30), new DateTime(2022, 3, 31), new DateTime(2022, 2, 28), new DateTime(2022, 1, 31) }, Dates(sheet));
            Assert.Equal(SORT_TYPE.REVERT, ProXlUtils.ReadProBaseInfo(sheet.Cells[2, 2]).Item1.dataSort);
        }

        [Fact]
        public void SearchShowsTheServersHitsInTheResultsPanel()
        {
            NewSheet();
            var form = Open();
            Get<ButtonEdit>(form, "txbKeyWord").EditValue = "CPI";
            Call(form, "_LoadSearchPage", true);
            var panel = Get<EVRIVOQuotaSearchResultsPanel>(form, "_searchPanel");
            // The results panel is waited on for rows before counting the server's two hits for
            // CPI.
            Pump(() => panel.RowCount > 0);

            Assert.Equal(2, panel.RowCount);
            form.Close();
        }

        [Fact]
        public void AGroupListedByTheFormOpensWithItsIndicators()
        {
            NewSheet();
            var op = new ProDataOperation();
            Assert.Equal("", op.AddMyGroup("指标测试组") ?? "");
            // The last group of that name in the list is taken as the one just added.
            string groupId = op.GetMyGroupList().Last(g => g.gName == "指标测试组").groupId;
            Assert.True(string.IsNullOrEmpty(op.UpdateMyGroup(groupId, "指标测试组", ProXlUtils.quotaIdToCalc("1000201"))));

            var form = Open();
            var groups = Get<TreeList>(form, "treeList2");
            // Focusing the node and then calling the click handler stands in for a user clicking
            // the group.
            groups.FocusedNode = groups.FindNodeByFieldValue("GroupId", groupId);
            Call(form, "treeList2_Click", null, EventArgs.Empty);

            Assert.Equal("1000201", Assert.Single(Get<List<ProQuotaInfoShow>>(form, "selectedIndicators")).QuotaId);
            Assert.Equal(groupId, Get<string>(form, "currentGroupId"));
            // The group is deleted again so it does not stay on the server for later tests.
            Assert.True(string.IsNullOrEmpty(op.DeleteMyGroup(groupId)));
            form.Close();
        }

        [Fact]
        public void WithNoGroupsTheGroupTreeStillShowsItsRoot()
        {
            NewSheet();
            var op = new ProDataOperation();
            // A null group list is treated as empty. Deleting every group leaves the tree with
            // only its root node.
            foreach (var group in op.GetMyGroupList() ?? new List<proMyGroupList>()) op.DeleteMyGroup(group.groupId);

            var form = Open();

            Assert.Equal(1, Get<TreeList>(form, "treeList2").Nodes.Count);
            form.Close();
        }
    }
}
