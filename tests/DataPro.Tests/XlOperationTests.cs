/*
 * These tests write an indicator block with ProXlOperation into a new workbook, with its top-left
 * corner at row 2, column 2. They then read it back from the cells, or through
 * ProXlUtils.ReadProBaseInfo, which decodes the definition comment left on the corner cell. Each
 * test begins with NewSheet, which resets the shared Basis statics so that no language, config or
 * application carries over from an earlier test. Define, Heads and WriteBlock build one fixed
 * block: a date column with an empty quota id, followed by the single indicator Q1. The refresh
 * test writes twice at the same position and checks how the second batch merges into the first.
 */
using System.Collections.Generic;
using System.Linq;
using ElveMex;
using GalmeDor;
using NetOffice.ExcelApi;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>Indicator blocks in a sheet (ProXlOperation / ProXlUtils): write, find again, merge on refresh.</summary>
    public class XlOperationTests
    {
        private const double Jan = 45292, Feb = 45323, Mar = 45352; // 2024-01-01, 2024-02-01, 2024-03-01 as OLE dates

        /// <summary>
        /// Sets Basis to Chinese, a new local config and a new Application, then returns the active
        /// sheet of a new workbook in that application.
        /// </summary>
        private static Worksheet NewSheet()
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
            Basis.LocalConf = new ProLocalConfig();
            var app = new Application();
            Basis.ExcelApp = app;
            return (Worksheet)app.Workbooks.Add().ActiveSheet;
        }

        private static ProDefine Define(SORT_TYPE sort) => new ProDefine
        {
            titles = ProUtils.GetTitles(LANG_TYPE.zh_CN),
            dataSort = sort,
            lang = LANG_TYPE.zh_CN,
            IndicatorType = INDICATOR_TYPE.STD,
            uniqueName = "block-1",
        };

        /// <summary>
        /// The first head has an empty QuotaId and stands over the date column; the second head's
        /// name, update time, unit and frequency fill the title rows of column C.
        /// </summary>
        private static List<ProQuotaDataHead> Heads() => new List<ProQuotaDataHead>
        {
            new ProQuotaDataHead { QuotaId = "", QuotaName = "日度" },
            new ProQuotaDataHead { QuotaId = "Q1", RealId = "R1", QuotaName = "GDP", Unit = "亿元", Frequency = "月", LastUpdate = "2024-03-01", ValueType = "number" },
        };

        /// <summary>
        /// Each row is a date followed by one value for Q1, and the block is always placed at row
        /// 2, column 2.
        /// </summary>
        private static void WriteBlock(Worksheet sh, ProDefine def, params object[][] rows)
        {
            var data = new ProRespIndicatorData { LatestUpdate = 1709251200, Heads = Heads(), Content = new List<object[]>(rows) };
            new ProXlOperation(sh).WriteStandardDataToXl(def, data, 2, 2, false);
        }

        [Fact]
        public void WritingABlockPutsTitlesDatesValuesAndTheDefinitionComment()
        {
            var sh = NewSheet();
            // The four title rows take rows 2 to 5, so data starts at row 6: Jan goes to row 6 and
            // Feb to row 7.
            WriteBlock(sh, Define(SORT_TYPE.NATIVE), new object[] { Jan, 1.5 }, new object[] { Feb, 2.5 });

            // The four default titles run down column B, the indicator's values down column C.
            Assert.Equal(new object[] { "指标名称", "更新时间", "单位", "频率" },
                new[] { sh.Cells[2, 2].Value2, sh.Cells[3, 2].Value2, sh.Cells[4, 2].Value2, sh.Cells[5, 2].Value2 });
            Assert.Equal(new object[] { "GDP", "2024-03-01", "亿元", "月" },
                new[] { sh.Cells[2, 3].Value2, sh.Cells[3, 3].Value2, sh.Cells[4, 3].Value2, sh.Cells[5, 3].Value2 });
            Assert.Equal(Jan, sh.Cells[6, 2].Value2);
            Assert.Equal(1.5, sh.Cells[6, 3].Value2);
            Assert.Equal(Feb, sh.Cells[7, 2].Value2);
            Assert.Equal(2.5, sh.Cells[7, 3].Value2);
            Assert.StartsWith(ProConstants.PRO_DEFINE_COMMENT_PREFIX_IND_CN, sh.Cells[2, 2].Comment.Text());

            // A block written in English has its title rows in English (Resources/en.json).
            var english = Define(SORT_TYPE.NATIVE);
            english.lang = LANG_TYPE.en_US;
            english.titles = ProUtils.GetTitles(LANG_TYPE.en_US);
            var sh2 = NewSheet();
            // The language static is switched only for this write and set back in the finally
            // block, so it stays Chinese for the rest of the test run.
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.en_US);
            try { WriteBlock(sh2, english, new object[] { Jan, 1.5 }); }
            finally { Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN); }
            Assert.Equal(new object[] { "Indicator", "Updated", "Unit", "Frequency" },
                new[] { sh2.Cells[2, 2].Value2, sh2.Cells[3, 2].Value2, sh2.Cells[4, 2].Value2, sh2.Cells[5, 2].Value2 });
        }

        [Fact]
        public void ReadProBaseInfoFindsTheBlockAgainFromItsComment()
        {
            var sh = NewSheet();
            var saved = TestConfig.PointHostsAt("http://127.0.0.1:9"); // the quota look-up on decoding finds no server
            // PointHostsAt returned the earlier host settings, and the finally block writes them
            // back so that later tests read the original config.
            try
            {
                WriteBlock(sh, Define(SORT_TYPE.REVERT), new object[] { Feb, 2.5 }, new object[] { Jan, 1.5 });

                var found = ProXlUtils.ReadProBaseInfo(sh);

                var def = Assert.Single(found);
                Assert.Equal(2, def.startPos.startRow);
                Assert.Equal(2, def.startPos.startCol);
                Assert.Equal("block-1", def.uniqueName);
                Assert.Equal(SORT_TYPE.REVERT, def.dataSort);
                Assert.Equal(1709251200, def.LastUpdate);
                Assert.Equal("2-6", def.FinalRowAndCol); // 2 columns, 4 title rows + 2 data rows
                // The date column keeps its empty id in quotaInfo, so both heads come back in
                // their written order.
                Assert.Equal(new[] { "", "Q1" }, def.quotaInfo.ConvertAll(q => q.quotaId));
                Assert.Equal("R1", def.quotaInfo[1].RealId);
                // Only titles with checkState set are compared, in the same order as the title
                // rows.
                Assert.Equal(new[] { ProSetting.表头指标名称, ProSetting.表头最新更新, ProSetting.表头单位, ProSetting.表头频率 },
                    def.titles.FindAll(t => t.checkState).ConvertAll(t => t.titleId));
            }
            finally
            {
                TestConfig.SetAppSettings(saved);
            }
        }

        [Fact]
        public void AMultiDimensionalTitleWithoutDataShiftsNoColumnUnderAnotherHeader()
        {
            var sh = NewSheet();
            var def = Define(SORT_TYPE.REVERT);
            // The data heads below list only date and qty, so the middle title "gone" has no
            // column of data behind it.
            def.titles = new List<TitleInfo>
            {
                new TitleInfo { titleId = "date", titleName = "日期", checkState = true },
                new TitleInfo { titleId = "gone", titleName = "无数据", checkState = true },
                new TitleInfo { titleId = "qty", titleName = "数量", checkState = true },
            };
            var data = new ProRespEntQuotaData
            {
                Heads = new List<ProEntQuotaDataHead>
                {
                    new ProEntQuotaDataHead { columnName = "date", columnShow = "日期" },
                    new ProEntQuotaDataHead { columnName = "qty", columnShow = "数量" },
                },
                Content = new List<List<string>> { new List<string> { "2024-01", "7" } },
                BaseInfo = new proEntQuotaDataBaseInfo { quotaId = "M1" },
            };

            new ProXlOperation(sh).VWriteToXlMmd(def, data, 2, 2, true);

            // The qty column is not fixed in advance: the test finds the header cell among columns
            // 2 to 4 whose text is 数量 and reads the cell beneath it. The string "7" is expected to
            // arrive as the number 7.
            int qtyCol = new[] { 2, 3, 4 }.Single(c => (string)sh.Cells[2, c].Value2 == "数量");
            Assert.Equal(7d, sh.Cells[3, qtyCol].Value2);
        }

        [Theory]
        [InlineData(SORT_TYPE.NATIVE)]
        [InlineData(SORT_TYPE.REVERT)]
        public void ASecondWriteMergesByDateInTheBlocksSortOrder(SORT_TYPE sort)
        {
            var sh = NewSheet();
            bool asc = sort == SORT_TYPE.NATIVE;
            var def = Define(sort);
            var first = new List<object[]> { new object[] { Jan, 1.5 }, new object[] { Feb, 2.5 } };
            var second = new List<object[]> { new object[] { Feb, 9.5 }, new object[] { Mar, 3.5 } };
            // For REVERT, both batches are reversed so the newest date comes first, matching the
            // order a REVERT block keeps.
            if (!asc) { first.Reverse(); second.Reverse(); }
            WriteBlock(sh, def, first.ToArray());

            // The two batches overlap on Feb. The merged result should be Jan 1.5, Feb 9.5 (the
            // new value replaces 2.5) and Mar 3.5, giving three data rows.
            string result = new ProXlOperation(sh).UpdateDataToXlStd(def,
                new ProRespIndicatorDataOLE { LatestUpdate = 1709251300, Heads = Heads(), Content = second }, 2, 2);

            // A merge that goes through is expected to return ProSetting.空值标记.
            Assert.Equal(ProSetting.空值标记, result);
            var expected = new List<object[]> { new object[] { Jan, 1.5 }, new object[] { Feb, 9.5 }, new object[] { Mar, 3.5 } };
            if (!asc) expected.Reverse();
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(expected[i][0], sh.Cells[6 + i, 2].Value2);
                Assert.Equal(expected[i][1], sh.Cells[6 + i, 3].Value2);
            }
            // Row 9, just below the third data row, stays empty, showing that the merge added no
            // duplicate Feb row.
            Assert.Null(sh.Cells[9, 2].Value2);
            // The definition read from the corner cell now carries the second batch's
            // LatestUpdate, so the refresh also rewrote the stored comment.
            Assert.Equal(1709251300, ProXlUtils.ReadProBaseInfo(sh.Cells[2, 2]).Item1.LastUpdate);
        }
    }
}
