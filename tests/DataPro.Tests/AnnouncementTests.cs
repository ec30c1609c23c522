/*
 * Drives the notice-centre form against the shared server fixture. The constructor logs in and
 * stores the token in Basis. Open shows a form and pumps Windows messages until the form is
 * enabled again. The tests then press its buttons and read its private lists and controls by
 * reflection. The expected names, counts and page captions are the data that fixture serves, and
 * the mark-read test opens a second form to show that a fresh load sees the flags it wrote.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrabeLia;
using DevExpress.XtraEditors;
using GalmeDor;
using JaldeRix.Views;
using LanvoVia;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>EVRIVOAnnouncement (the notice centre) against the server stand-in, shown non-modally.</summary>
    [Collection(ServerCollection.Name)]
    public class AnnouncementTests
    {
        /// <summary>
        /// The fixture argument is not used in the body; taking it makes xUnit start the shared
        /// server first. Language and token are set in Basis before any form is built.
        /// </summary>
        public AnnouncementTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
            Basis.EVRIVOBaseToken = LoginHelper.Login("trial", "trial123".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN).token;
        }

        /// <summary>
        /// Always looks the field up on EVRIVOAnnouncement. A misspelt name makes GetField return
        /// null and the call throw, and a wrong T fails at the cast.
        /// </summary>
        private static T Get<T>(object form, string name) =>
            (T)typeof(EVRIVOAnnouncement).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Reads QuotaName from each item by reflection, so one helper serves lists of different
        /// element types.
        /// </summary>
        private static IEnumerable<string> Names(object form, string list) =>
            Get<IList>(form, list).Cast<object>().Select(n => (string)n.GetType().GetProperty("QuotaName").GetValue(n));

        /// <summary>Shows the form and pumps messages until its loaders have ended and it is enabled again.</summary>
        private static EVRIVOAnnouncement Open()
        {
            var form = new EVRIVOAnnouncement();
            form.Show();
            // DoEvents lets the form's queued work run on this thread. After 30 seconds the loop
            // gives up and the assertion below fails instead of the test hanging.
            for (var until = DateTime.Now.AddSeconds(30); !form.Enabled && DateTime.Now < until; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
            Assert.True(form.Enabled);
            return form;
        }

        /// <summary>Brings the button's pages to the front, as the user does, and clicks it.</summary>
        private static void Click(EVRIVOAnnouncement form, string button, params string[] pages)
        {
            foreach (string page in pages)
            {
                var tab = Get<TabPage>(form, page);
                ((TabControl)tab.Parent).SelectedTab = tab;
            }
            // Lets the form handle the tab changes before the button is clicked.
            Application.DoEvents();
            Get<SimpleButton>(form, button).PerformClick();
        }

        [Fact]
        public void OpeningFillsEveryListFromTheServer()
        {
            using (var form = Open())
            {
                Assert.Equal(new[] { "中间价:美元兑人民币", "现货价:黄金(Au99.99)" }, Names(form, "_quotaNewNoticeList"));
                Assert.Equal(new[] { "美国:失业率", "SHIBOR:隔夜" }, Names(form, "_quotaStopNoticeList"));
                Assert.Equal(2, Get<IList>(form, "_quotaInfoNoticeList").Count);
                Assert.Equal(new[] { "指标库收集器使用指南", "五一假期数据更新安排", "DataPro 1.9.0 发布" },
                    Get<List<InnerNoticeShow>>(form, "_innerNoticeList").Select(n => n.Title));
                Assert.Equal("2024-03-01", Get<List<InnerNoticeShow>>(form, "_innerNoticeList")[0].RenewDate);
                Assert.Equal(2, Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView2").RowCount);
                Assert.Equal("SHIBOR部分期限停止更新", Get<DataChangeNoticePane>(form, "dataChangeNoticePane1").DescriptionText);
                // The caption reads page 1 of 2 because the five data-change notices, DC5 to DC1,
                // fill a first page of four and a second page of one, as the paging test shows.
                Assert.Equal("第 1 页，共 2 页", Get<DataNavigator>(form, "dataNavigator_dataChange").TextStringFormat);
                form.Close();
            }
        }

        [Fact]
        public void MarkReadChangesWhatTheNextLoadShows()
        {
            using (var form = Open())
            {
                // Needs at least one unread new notice, so the all-read check after the click
                // shows a change.
                Assert.Contains(Get<List<QuotaNewNoticeShow>>(form, "_quotaNewNoticeList"), n => !n.HasRead);
                Click(form, "simpleButton5");
                // Only the second data-change pane is ticked before simpleButton6 is pressed with
                // the info-announce page in front, and the check below expects just that pane to
                // become read.
                Get<DataChangeNoticePane>(form, "dataChangeNoticePane2").Checked = true;
                Click(form, "simpleButton6", "xtraTabPage_infoAnnounce");

                Assert.All(Get<List<QuotaNewNoticeShow>>(form, "_quotaNewNoticeList"), n => Assert.True(n.HasRead));
                Assert.Equal(new[] { false, true, false, false }, new[] { 1, 2, 3, 4 }.Select(i => Get<DataChangeNoticePane>(form, "dataChangeNoticePane" + i).HasRead));
                form.Close();
            }
            // A second form loads everything from the server again, so finding the same flags here
            // shows the server kept them; the stop notices were never marked and stay unread.
            using (var form = Open())
            {
                Assert.All(Get<List<QuotaNewNoticeShow>>(form, "_quotaNewNoticeList"), n => Assert.True(n.HasRead));
                Assert.Equal(new[] { false, true, false, false }, Get<List<DataChangeNoticeShow>>(form, "_dataChangeNoticeList").Select(n => n.HasRead));
                Assert.DoesNotContain(Get<List<QuotaStopNoticeShow>>(form, "_quotaStopNoticeList"), n => n.HasRead);
                form.Close();
            }
        }

        [Fact]
        public void PagingAsksForTheNextPageAndStopsAtTheLast()
        {
            using (var form = Open())
            {
                var navigator = Get<DataNavigator>(form, "dataNavigator_dataChange");
                navigator.PerformClick(navigator.Buttons.NextPage);

                // Page 2 holds only DC1, so the first pane shows its description and the second
                // pane is hidden.
                Assert.Equal(new[] { "DC1" }, Get<List<DataChangeNoticeShow>>(form, "_dataChangeNoticeList").Select(n => n.UniqueId));
                Assert.Equal("工业增加值历史数据修订", Get<DataChangeNoticePane>(form, "dataChangeNoticePane1").DescriptionText);
                Assert.False(Get<DataChangeNoticePane>(form, "dataChangeNoticePane2").Visible);
                Assert.Equal("第 2 页，共 2 页", navigator.TextStringFormat);

                // Next on the last page leaves the caption at page 2 of 2, and Prev brings back
                // the four notices of page 1, highest id first.
                navigator.PerformClick(navigator.Buttons.NextPage);
                Assert.Equal("第 2 页，共 2 页", navigator.TextStringFormat);
                navigator.PerformClick(navigator.Buttons.PrevPage);
                Assert.Equal(new[] { "DC5", "DC4", "DC3", "DC2" }, Get<List<DataChangeNoticeShow>>(form, "_dataChangeNoticeList").Select(n => n.UniqueId));
                form.Close();
            }
        }

        [Fact]
        public void SearchByIndicatorNameAndResetRestoresTheList()
        {
            using (var form = Open())
            {
                // Only the SHIBOR stop notice matches this text, giving a single page.
                Get<TextEdit>(form, "textEdit_quotaStopSearch").Text = "SHIBOR";
                Click(form, "simpleButton13", "tabNaviPage_quotaStopAnnounce");
                Assert.Equal(new[] { "SHIBOR:隔夜" }, Names(form, "_quotaStopNoticeList"));
                Assert.Equal("第 1 页，共 1 页", Get<DataNavigator>(form, "dataNavigator_quotaStopAnnounce").TextStringFormat);

                Click(form, "simpleButton16");
                Assert.Equal(new[] { "美国:失业率", "SHIBOR:隔夜" }, Names(form, "_quotaStopNoticeList"));
                Assert.Equal("", Get<TextEdit>(form, "textEdit_quotaStopSearch").Text);
                form.Close();
            }
        }
    }
}
