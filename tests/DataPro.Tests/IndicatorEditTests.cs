/*
 * Drives the block editor and its dialogs by reflection against a block written into a fresh Excel
 * sheet, then checks the rewritten cells and the block definition stored with it. The constructor
 * logs in and fills the Basis state every test needs. SheetWithBlock opens a workbook and
 * publishes it as Basis.ExcelApp, and WriteBlock then fetches data with GetStandardData and writes
 * it at B2 through ProXlOperation. The sheet is written before the editor is created, and Show
 * then picks up that block. Call, Get and Set reach non-public handlers and fields by name.
 * WithAnsweredBoxes answers the modal boxes that OK and reset raise, so those handlers return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BrabeLia;
using DevExpress.XtraEditors;
using ElveMex;
using GalmeDor;
using JaldeRix.Views;
using LanvoVia;
using NetOffice.ExcelApi;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>Block editor (IdIndicatorEdit) and data restoration (IdRestoreData) on blocks written from the server stand-in.</summary>
    [Collection(ServerCollection.Name)]
    public class IndicatorEditTests
    {
        /// <summary>
        /// Runs before each test. It sets the language and a new ProLocalConfig, then logs in as
        /// demo with the lower-cased MD5 of the password and keeps the returned token on Basis for
        /// the server calls that follow.
        /// </summary>
        public IndicatorEditTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
            Basis.LocalConf = new ProLocalConfig();
            Basis.EVRIVOBaseUsername = "demo";
            Basis.EVRIVOBaseToken = LoginHelper.Login("demo", "demo123".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN).token;
        }

        /// <summary>
        /// Invokes a public or non-public instance method by name; handlers get a null sender and
        /// their event args, as the control would pass them. An unknown name fails with a
        /// NullReferenceException from the null MethodInfo.
        /// </summary>
        internal static object Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);

        /// <summary>
        /// Tries a field first and falls back to a property of the same name, so designer controls
        /// and exposed state can both be read. A name that is neither ends in a
        /// NullReferenceException.
        /// </summary>
        internal static T Get<T>(object form, string member)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var field = form.GetType().GetField(member, flags);
            return (T)(field != null ? field.GetValue(form) : form.GetType().GetProperty(member, flags).GetValue(form));
        }

        /// <summary>
        /// Unlike Get, this searches only non-public instance fields, so a public field or a
        /// property name is not found.
        /// </summary>
        internal static void Set(object form, string field, object value) =>
            form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);

        /// <summary>A block of the indicators at B2 of a new sheet, written the way the indicator form writes one.</summary>
        internal static Worksheet SheetWithBlock(string start, string end, params string[] ids)
        {
            // Each call starts a new Excel Application and stores it in Basis.ExcelApp, so code
            // that goes through Basis works on this workbook.
            var app = new Application();
            Basis.ExcelApp = app;
            return WriteBlock((Worksheet)app.Workbooks.Add().ActiveSheet, start, end, ids);
        }

        internal static Worksheet WriteBlock(Worksheet sheet, string start, string end, params string[] ids)
        {
            // An empty start gives DATE_RANGE_TYPE.ALL, otherwise BETWEEN with both dates. Each id
            // is also its own real id, with the SOURCE calc type, and the data is asked for in
            // ascending order.
            var request = new proReqExportQuotaData
            {
                quotaMores = ids.Select(id => new proReqQuotaIdMore { IndicatorId = id, RealId = id, ReferType = DATA_CALC_TYPE.SOURCE }).ToList(),
                timeType = string.IsNullOrEmpty(start) ? DATE_RANGE_TYPE.ALL : DATE_RANGE_TYPE.BETWEEN, startDt = start, endDt = end,
                dataSort = SORT_TYPE.ASC, lang = LANG_TYPE.zh_CN, srcType = INDICATOR_TYPE.QUOTA
            };
            // Only the data part of the tuple is kept; ProDataOperationTests reads the third
            // element as the status code.
            var (data, _, _) = new ProDataOperation().GetStandardData(request);
            // The definition mirrors the request (range, sort, indicators) and adds the titles and
            // a group name, so ProXlUtils.ReadProBaseInfo can read the block back later.
            var define = new ProDefine
            {
                IndicatorType = INDICATOR_TYPE.QUOTA, DateRangeType = request.timeType, startDate = start, endDate = end, lang = LANG_TYPE.zh_CN,
                dataSort = request.dataSort, titles = ProUtils.GetTitles(LANG_TYPE.zh_CN), uniqueName = ProUtils.GetProGroupName(), dataVersion = "1.0",
                requestParam = request.quotaMores
            };
            // Column 2, row 2 is B2; the title labels run down column B from row 2, and the first
            // date sits at row 6, which Dates relies on.
            new ProXlOperation(sheet, false).WriteStandardDataToXl(define, data, 2, 2, false, false);
            return sheet;
        }

        /// <summary>
        /// Reads column B from row 6 down to the first empty cell, at most 400 rows, and turns each
        /// OLE Automation date into a DateTime. A longer block is cut at 400 rows.
        /// </summary>
        internal static List<DateTime> Dates(Worksheet sheet) =>
            Enumerable.Range(6, 400).Select(r => sheet.Cells[r, 2].Value2).TakeWhile(v => v != null).Select(v => DateTime.FromOADate(Convert.ToDouble(v))).ToList();

        [Fact]
        public void OkRewritesTheSelectedBlockWithTheDateRangeChosenInTheDialog()
        {
            // No dates means ALL, so the block holds the full history. Requiring more than three
            // dates makes the later three-date result a real narrowing.
            var sheet = SheetWithBlock("", "", "1000201");
            Assert.True(Dates(sheet).Count > 3);
            var editor = new EVRIVOIndicatorEdit(Basis.EVRIVOBaseLang);
            editor.Show();
            // Show loads the sheet's one block, so its one indicator is selected.
            Assert.Equal("1000201", Assert.Single(editor.SelectedQuotaInfo).quotaId);
            Assert.Equal("标题", Get<System.Windows.Forms.ToolStripButton>(editor, "toolStripbtnTitles").Text); // its English designer text, through Resources/zh.json

            // the date range dialog, answered as toolStripbtnDateRange_Click takes it over
            var dialog = new EVRIVOChooseDateRange(DATE_RANGE_TYPE.ALL, DATE_FORMAT_TYPE.DATE_FORMAT_SHORT, "", "", Basis.EVRIVOBaseLang);
            dialog.Show();
            // Ticking both checks and setting the two dates selects a bounded range.
            // OkButton_Click then fills _DateRangeType, _DateFormatType, _DateStart and
            // _DateFinish, which are copied into the block's definition below in place of
            // toolStripbtnDateRange_Click.
            Get<CheckEdit>(dialog, "dateRangeCheck").Checked = true;
            Get<CheckEdit>(dialog, "periodCheck").Checked = true;
            Get<DateEdit>(dialog, "startDateEdit").DateTime = new DateTime(2024, 1, 1);
            Get<DateEdit>(dialog, "endDateEdit").DateTime = new DateTime(2024, 3, 31);
            Call(dialog, "OkButton_Click", null, EventArgs.Empty);
            // The editor keeps one ProDefine per block, keyed by Guid. With one block Single finds
            // it, and changing it in place is what btnOk_Click writes.
            var define = Get<Dictionary<Guid, ProDefine>>(editor, "ProDefines").Values.Single();
            define.DateRangeType = dialog._DateRangeType;
            define.DateFormatType = dialog._DateFormatType;
            define.startDate = dialog._DateStart;
            define.endDate = dialog._DateFinish;

            // btnOk_Click rewrites the block and closes the editor; its message boxes are answered
            // Yes so the call returns.
            WithAnsweredBoxes(() => Call(editor, "btnOk_Click", null, EventArgs.Empty));

            // January 1 to March 31 of 2024 gives the three month ends; February ends on the 29th
            // because 2024 is a leap year.
            Assert.Equal(new[] { new DateTime(2024, 1, 31), new DateTime(2024, 2, 29), new DateTime(2024, 3, 31) }, Dates(sheet));
            // The stored definition keeps the range type and both dates as yyyy-MM-dd strings.
            var stored = Assert.Single(ProXlUtils.ReadProBaseInfo(sheet));
            Assert.Equal(DATE_RANGE_TYPE.BETWEEN, stored.DateRangeType);
            Assert.Equal(new[] { "2024-01-01", "2024-03-31" }, new[] { stored.startDate, stored.endDate });
            // OK also disposes the editor.
            Assert.True(editor.IsDisposed);
        }

        [Fact]
        public void ResetAllRewritesEveryBlockCommentInTheCurrentForm()
        {
            var sheet = SheetWithBlock("2024-01-01", "2024-03-31", "1000101", "1000102");
            var define = ProXlUtils.ReadProBaseInfo(sheet).Single();
            // Unticking every indicator makes the checks distinguishable in the comment, since
            // only the older full form keeps them.
            define.quotaInfo.ForEach(q => q.checkState = false);
            // the block's comment in the older full form, which keeps each indicator's check
            var cell = sheet.Cells[define.startPos.startRow, define.startPos.startCol];
            // Writing the full-form encoding with the CN prefix replaces the block's comment, and
            // the read-back confirms that the unticked states are held in it.
            cell.Comment.Text(ProXlUtils.GetEncodeProfile(define, ProConstants.PRO_DEFINE_COMMENT_PREFIX_CN));
            Assert.All(ProXlUtils.ReadProBaseInfo(sheet).Single().quotaInfo, q => Assert.False(q.checkState));
            var editor = new EVRIVOIndicatorEdit(Basis.EVRIVOBaseLang);

            // barResetAll_ItemClick takes null sender and args. It rewrites the comment of the
            // block found on the sheet without showing the editor.
            WithAnsweredBoxes(() => Call(editor, "barResetAll_ItemClick", null, null));

            // After the reset the comment starts with the indicator prefix, and the indicators
            // read back in the same order.
            Assert.StartsWith(ProConstants.PRO_DEFINE_COMMENT_PREFIX_IND_CN, cell.Comment.Text());
            Assert.Equal(define.quotaInfo.Select(q => q.quotaId), ProXlUtils.ReadProBaseInfo(sheet).Single().quotaInfo.Select(q => q.quotaId));
            editor.Dispose();
        }

        [Fact]
        public void SortDialogAnswersWhatTheEditorComparesWith()
        {
            foreach (var sort in new[] { SORT_TYPE.ASC, SORT_TYPE.DES })
            {
                // The dialog opens on the given sort. The handler named 删除_btn_Click closes it
                // with that choice, and SortValue must equal the ascending language key only when
                // the dialog started ascending.
                var dialog = new EVRIVOSortSelect(Basis.EVRIVOBaseLang, sort);
                dialog.Show();
                Call(dialog, "删除_btn_Click", null, EventArgs.Empty);
                Assert.Equal(sort == SORT_TYPE.ASC, dialog.SortValue == GlobalStringKey_Common.LANG_SORT_ASC);
            }
        }

        [Fact]
        public void TitleUntickedInTheChooserIsLeftOutOfTheBlockOnOk()
        {
            // Row 4 of column B holds the third title label before editing.
            var sheet = SheetWithBlock("2024-01-01", "2024-03-31", "1000101");
            Assert.Equal("单位", sheet.Cells[4, 2].Value2);
            var editor = new EVRIVOIndicatorEdit(Basis.EVRIVOBaseLang);
            editor.Show();

            // the user unticks the third title (单位) in the chooser and presses OK
            WithAnsweredBoxes(() => Call(editor, "toolStripbtnTitles_Click", null, EventArgs.Empty), chooser =>
            {
                // Row index 2 is the chooser's third row. The untick and BtnOk_Click run in the
                // answer callback, because toolStripbtnTitles_Click shows the chooser modally.
                Get<DevExpress.XtraGrid.Views.Grid.GridView>(chooser, "gvTitle").SetRowCellValue(2, Get<DevExpress.XtraGrid.Columns.GridColumn>(chooser, "colCheck"), false);
                Call(chooser, "BtnOk_Click", null, EventArgs.Empty);
            });
            // The second OK rewrites the block with the titles that remain.
            WithAnsweredBoxes(() => Call(editor, "btnOk_Click", null, EventArgs.Empty));

            // With one title dropped, the labels below it move up, so row 4 now holds the next
            // label.
            Assert.Equal(new object[] { "指标名称", "更新时间", "频率" }, new[] { sheet.Cells[2, 2].Value2, sheet.Cells[3, 2].Value2, sheet.Cells[4, 2].Value2 });
        }

        [Fact]
        public void IndicatorUntickedInTheGridIsLeftOutOfTheBlockOnOk()
        {
            var sheet = SheetWithBlock("2024-01-01", "2024-03-31", "1000101", "1000102");
            var editor = new EVRIVOIndicatorEdit(Basis.EVRIVOBaseLang);
            editor.Show();
            // Clearing checkState does what the grid's checkbox would; btnOk_Click then writes
            // only the checked indicators.
            editor.SelectedQuotaInfo.Single(q => q.quotaId == "1000102").checkState = false;

            WithAnsweredBoxes(() => Call(editor, "btnOk_Click", null, EventArgs.Empty));

            // Entries with myIndex 0 are filtered out before the comparison, leaving only 1000101.
            Assert.Equal(new[] { "1000101" }, ProXlUtils.ReadProBaseInfo(sheet).Single().quotaInfo.Where(q => q.myIndex != 0).Select(q => q.quotaId));
        }

        /// <summary>Runs the action while each message box is answered Yes and other modal forms go to answer.</summary>
        internal static void WithAnsweredBoxes(Action action, Action<System.Windows.Forms.Form> answer = null) => AddinTabTests.WithDialogs(action, answer);
    }
}
