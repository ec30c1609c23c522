/*
 * Writes three local caches to disk and reads them back, without the server: ProCacheJs,
 * ProCacheCommJs and the shared quota info store. Keys and ids carry a fresh GUID, so files and
 * rows left by earlier runs or other tests cannot be read by mistake.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BrabeLia;
using ElveMex;
using GalmeDor;
using Newtonsoft.Json;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>Local caches: ProCacheJs (lines of GZip+Base64 JSON), ProCacheCommJs, ProQuotaFullInfoService (CSV).</summary>
    public class CacheTests
    {
        [Fact]
        public void ProCacheJsWritesTreesAsCompressedLinesOfAtMost5000AndReadsThemBack()
        {
            string key = "CacheTests" + Guid.NewGuid().ToString("N");
            // 5001 types are one more than a line holds, so the type tree file gets two lines,
            // 5000 entries and then 1, as checked below.
            var types = Enumerable.Range(0, 5001).Select(i => new ProRespQuotaType { TypeCode = "T" + i, TypeName = "类" + i }).ToList();
            var infos = new List<ProRespQuotaType> { new ProRespQuotaType { TypeCode = "Q1", ParentCode = "T0", IsQuota = 1 } };
            var cache = new ProCacheJs(key);

            cache.CacheQuotaInfo(types.Concat(infos).ToList(), types, infos, null);

            Assert.Equal(types.Select(t => t.TypeCode), cache.QueryTypeTreeInfo<ProRespQuotaType>().Select(t => t.TypeCode));
            Assert.Equal("Q1", Assert.Single(cache.QueryDetailTreeInfo<ProRespQuotaType>()).TypeCode);
            // The undefined detail tree gives null, not an empty list.
            Assert.Null(cache.QueryDetailTreeInfoUndefined<ProRespQuotaType>());
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                ExeBasicUtil.EVRIVO_RegCompanyPath, ProUtils.CacheBaseDir, key + "_typeCache.zjson");
            var lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.Single(JsonConvert.DeserializeObject<List<ProRespQuotaType>>(StrCompress.DecompressString(lines[1])));

            // After ClearCache the type tree query gives an empty list rather than null.
            cache.ClearCache();
            Assert.Empty(cache.QueryTypeTreeInfo<ProRespQuotaType>());
        }

        [Fact]
        public void ProCacheCommJsWritesOnABackgroundThreadAndReadsBack()
        {
            var cache = new ProCacheCommJs("CacheTests" + Guid.NewGuid().ToString("N"));
            Assert.Null(cache.QueryInfo<List<string>>());

            cache.CachInfoWithThread(new List<string> { "a", "指标" });

            List<string> back = null;
            // Polls up to 50 times at 100 ms, about 5 seconds, until the background write can be
            // read back.
            for (int i = 0; i < 50 && back == null; i++)
            {
                Thread.Sleep(100);
                back = cache.QueryInfo<List<string>>();
            }
            Assert.Equal(new[] { "a", "指标" }, back);
        }

        [Fact]
        public void QuotaFullInfoRowsSurviveAReloadFromTheCsvFile()
        {
            var store = ProQuotaFullInfoService.QuotaFullInfo;
            string id = "CT" + Guid.NewGuid().ToString("N");
            // The name holds a comma, quotes and a newline, so the reload tests CSV quoting of all
            // three.
            store.Insert(new quota_full_info { quota_id = id, quota_name = "GDP, \"实际\"\n季调", quota_lang = RLang.LANG_EN, list_order = 7 });

            store.Reload();

            var row = store.Get(id, RLang.LANG_EN);
            Assert.Equal("GDP, \"实际\"\n季调", row.quota_name);
            Assert.Equal(7, row.list_order);
            // dec_precision was never set and reads back as -1.
            Assert.Equal(-1, row.dec_precision);
            // The store is a shared static one, so the row is removed again after the check.
            store.Delete(id);
            Assert.False(store.Exists(id));
        }
    }
}
