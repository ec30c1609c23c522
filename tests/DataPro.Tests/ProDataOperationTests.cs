/*
 * Calls ProDataOperation against the test server and checks tree browsing, search, indicator info,
 * standard data, server-side formulas, token expiry and group management. The constructor logs in
 * and keeps any Basis.LocalConf already present. Request builds a newest-first query that fills
 * gaps with the previous value. Plain wraps an id as a NORMAL indicator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrabeLia;
using ElveMex;
using GalmeDor;
using JaldeRix.Views;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>ProDataOperation against the server stand-in (encrypted and plain endpoints).</summary>
    [Collection(ServerCollection.Name)]
    public class ProDataOperationTests
    {
        public ProDataOperationTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
            // ?? keeps a config set earlier in the same process and creates one only when none
            // exists.
            Basis.LocalConf = Basis.LocalConf ?? new ProLocalConfig();
            Basis.EVRIVOBaseToken = LoginHelper.Login("demo", "demo123".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN).token;
        }

        /// <summary>
        /// REVERT sorts newest first, and PREVIOUS repeats the last value into an empty period.
        /// </summary>
        private static proReqExportQuotaData Request(string start, string end, params proReqQuotaIdMore[] quotas) => new proReqExportQuotaData
        {
            quotaMores = quotas.ToList(), startDt = start, endDt = end, dataSort = SORT_TYPE.REVERT,
            FillType = (int)NULL_VALUE_FILL_TYPE.PREVIOUS, NullShowType = (int)NULL_VALUE_SHOW_TYPE.DEF4T
        };

        private static proReqQuotaIdMore Plain(string id) => new proReqQuotaIdMore { IndicatorId = id, RealId = id, ReferType = DATA_CALC_TYPE.NORMAL };

        [Fact]
        public void TreeNodesAndItemsComeFromTheServerTree()
        {
            var op = new ProDataOperation();
            // A null parent asks for the root nodes.
            var roots = op.GetRemoteTreeNodes(null, true);
            // Child codes extend the parent by two digits, so 01 has 0101 and 0102; the items of a
            // leaf are indicators flagged IsQuota 1.
            var children = op.GetRemoteTreeNodes("01", true);
            var items = op.GetRemoteTreeItems("010101");

            Assert.Equal(0, roots.code);
            Assert.Equal(new[] { "01", "02", "03" }, roots.result.Select(r => r.TypeCode));
            Assert.Equal(new[] { "0101", "0102" }, children.result.Select(r => r.TypeCode));
            Assert.Equal(new[] { "1000101", "1000102" }, items.Item1.Select(r => r.TypeCode));
            Assert.All(items.Item1, r => Assert.Equal(1, r.IsQuota));
        }

        [Fact]
        public void SearchMatchesTheKeywordAndPages()
        {
            // With one hit per page, page 2 holds the second of the two matches.
            var page2 = new ProDataOperation().SearchRemoteSdata("CPI", 2, 1);

            Assert.Equal(0, page2.code);
            Assert.Equal(2, page2.result.Total);
            Assert.Equal("2000101", Assert.Single(page2.result.Hits).QuotaId);
        }

        [Fact]
        public void QuotaInfoDescribesTheAskedIndicators()
        {
            // The ids go as one comma-separated string and come back in the order asked. This call
            // reports 200 where the tree calls report 0.
            var (infos, _, code) = new ProDataOperation().GetQuotaInfo("1000202,3000101", DATA_CALC_TYPE.NORMAL);

            Assert.Equal(200, code);
            Assert.Equal(new[] { "中国:发电量:当月值", "中国:10年期国债到期收益率" }, infos.Select(i => i.QuotaName));
            Assert.Equal("亿千瓦时", infos[0].Unit);
        }

        [Fact]
        public void StandardDataComesBackInRangeNewestFirstWithGapsFilledByThePreviousValue()
        {
            var (data, _, code) = new ProDataOperation().GetStandardData(Request("2023-11-01", "2024-02-29", Plain("1000201")));

            Assert.Equal(200, code);
            // Heads[0] describes the date column, and indicator heads start at 1, matching Content
            // rows, where index 0 is the OLE date.
            Assert.Equal("日度", data.Heads[0].QuotaName);
            Assert.Equal("1000201", data.Heads[1].QuotaId);
            var dates = data.Content.Select(row => DateTime.FromOADate(Convert.ToDouble(row[0]))).ToList();
            // The four month ends run from 2024-02-29 back to 2023-11-30, all inside the range.
            Assert.Equal(new[] { new DateTime(2024, 2, 29), new DateTime(2024, 1, 31), new DateTime(2023, 12, 31), new DateTime(2023, 11, 30) }, dates);
            // January has no value in the data set: it repeats December's
            Assert.Equal(Convert.ToDouble(data.Content[2][1]), Convert.ToDouble(data.Content[1][1]));
        }

        [Fact]
        public void ComputedIndicatorIsCalculatedByTheServerFromItsFormula()
        {
            var op = new ProDataOperation();
            // ReferInfo names two indicators around a minus sign, and precision 1 rounds the
            // result to one decimal.
            var computed = new proReqQuotaIdMore
            {
                IndicatorId = "90000001", RealId = "90000001", quotaName = "CPI-PPI", precision = 1,
                ReferType = DATA_CALC_TYPE.EXPRESS, ReferInfo = "#1000101##-##1000102#"
            };
            var (data, _, _) = op.GetStandardData(Request("2024-01-01", "2024-06-30", Plain("1000101"), Plain("1000102"), computed));

            Assert.Equal("CPI-PPI", data.Heads[3].QuotaName);
            Assert.Equal(6, data.Content.Count);
            // Values follow the request order: columns 1 and 2 are the plain indicators and column
            // 3 the formula. Their difference, rounded to one decimal, is compared to 6 places.
            Assert.All(data.Content, row => Assert.Equal(Math.Round(Convert.ToDouble(row[1]) - Convert.ToDouble(row[2]), 1), Convert.ToDouble(row[3]), 6));
        }

        [Fact]
        public void ExpiredTokenRaisesUnAuthException()
        {
            // The server rejects an unknown token, and the client raises this as UnAuthException.
            // The next test's constructor logs in again.
            Basis.EVRIVOBaseToken = "expired";
            var ex = Assert.Throws<UnAuthException>(() => new ProDataOperation().GetStandardData(Request("", "", Plain("1000101"))));
            // "code=message", the form Basis.AuthCode takes to log the user out
            Assert.Equal("10003=登录已失效，请重新登录", ex.Message);
        }

        [Fact]
        public void GroupIsCreatedFilledRenamedAndDeleted()
        {
            var op = new ProDataOperation();
            // An empty string means success. A failure returns the server's message, as the final
            // delete of the removed group shows.
            Assert.Equal("", op.AddMyGroup("测试分组"));
            string id = op.GetMyGroupList().Single(g => g.gName == "测试分组").groupId;

            Assert.Equal("", op.UpdateMyGroup(id, "改名分组"));
            // The overload with a list sets the group's indicators.
            Assert.Equal("", op.UpdateMyGroup(id, "改名分组", new List<proReqQuotaCalc> { new proReqQuotaCalc { quotaId = "3000101", realId = "3000101" } }));
            Assert.Equal("改名分组", op.GetMyGroupList().Single(g => g.groupId == id).gName);
            Assert.Equal("3000101", Assert.Single(op.GetMyGroupinfo(id)).QuotaId);

            Assert.Equal("", op.DeleteMyGroup(id));
            Assert.DoesNotContain(op.GetMyGroupList(), g => g.groupId == id);
            Assert.Equal("分组不存在", op.DeleteMyGroup(id));
        }
    }
}
