/*
 * Lists notices through ProNoticeOperation against the test server and compares the lists before
 * and after MarkNoticeAsRead. The constructor logs in, so every call carries a token.
 */
using System.Collections.Generic;
using System.Linq;
using BrabeLia;
using ElveMex;
using GalmeDor;
using JaldeRix.Views;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>ProNoticeOperation (notice centre) against the server stand-in.</summary>
    [Collection(ServerCollection.Name)]
    public class ProNoticeOperationTests
    {
        public ProNoticeOperationTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
            Basis.EVRIVOBaseToken = LoginHelper.Login("demo", "demo123".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN).token;
        }

        [Fact]
        public void StoppedIndicatorNoticesAreListedAndMarkedRead()
        {
            var op = new ProNoticeOperation();
            // Page 1, size 20, no keyword or filters, stopped-indicator notices only; QS2 comes
            // before QS1.
            var before = op.GetQuotaChangeNoticeList(1, 20, "", new string[0], INDICATOR_CHANGE_NOTICE_TYPE.STOP).changeNotice;
            // Marks one notice by id under type 2, so only QS1 turns read.
            op.MarkNoticeAsRead("2", new List<string> { "QS1" });
            var after = op.GetQuotaChangeNoticeList(1, 20, "", new string[0], INDICATOR_CHANGE_NOTICE_TYPE.STOP).changeNotice;

            Assert.Equal(new[] { "QS2", "QS1" }, before.NoticeList.Select(n => n.UniqueId));
            Assert.All(before.NoticeList, n => Assert.Equal(0, n.HasRead));
            Assert.Equal(new[] { 0, 1 }, after.NoticeList.Select(n => n.HasRead));
        }

        [Fact]
        public void DataChangeNoticesPageAndInternalNoticesAreAllMarkedRead()
        {
            var op = new ProNoticeOperation();
            var page2 = op.GetDataChangeNoticeList(2, 2).changeNotice;
            // Type 0 with the final flag set marks every inner notice read without listing ids.
            op.MarkNoticeAsRead("0", new List<string>(), true);
            var inner = op.GetInnerNoticeList(1, 20).changeNotice;

            // Page 2 with size 2 out of five notices holds the third and fourth, DC3 then DC2.
            Assert.Equal(5, page2.PageInfo.total);
            Assert.Equal(new[] { "DC3", "DC2" }, page2.NoticeList.Select(n => n.UniqueId));
            Assert.Equal(3, inner.InnerNoticeList.Count);
            Assert.All(inner.InnerNoticeList, n => Assert.Equal(1, n.has_read));
        }
    }
}
