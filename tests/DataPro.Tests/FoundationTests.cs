/*
 * Checks small shared helpers directly, with no form or server: translation through LangMan, the
 * AuthChanged event raised by the AuthCode setter, string compression, INI reads and writes, and
 * how UrlInfo builds URLs from app settings. The event test removes its handler in a finally
 * block, and the URL test restores the language and app settings the same way.
 */
using System.Collections.Generic;
using BrabeLia;
using GalmeDor;
using Xunit;

namespace DataPro.Tests
{
    /// <summary>Basic rules the other tests rest on.</summary>
    public class FoundationTests
    {
        [Fact]
        public void LangManTranslatesKnownKeysAndFallsBackToTheKey()
        {
            var en = new LangMan(LANG_TYPE.en_US);
            // A known Chinese key translates to English, an unknown key comes back as it is, and
            // the Chinese language returns the key itself.
            Assert.Equal("Warning", en.TransText("警告"));
            Assert.Equal("没有这个词条", en.TransText("没有这个词条"));
            Assert.Equal("警告", new LangMan(LANG_TYPE.zh_CN).TransText("警告"));
            Assert.Equal("en-US", en.ApiCode);
        }

        [Fact]
        public void AuthCodeRaisesAuthChangedOnlyForTheTwoLoginLimits()
        {
            var raised = new List<string>();
            AuthChangedEventHandler handler = path => raised.Add(path);
            // AuthChanged is a static event, so the handler is removed in finally; otherwise later
            // AuthCode settings would keep adding to this list.
            Basis.AuthChanged += handler;
            try
            {
                Basis.AuthCode = "10003=too many active accounts";
                Basis.AuthCode = "10066=too many devices";
                Basis.AuthCode = "20003=other";
            }
            finally
            {
                Basis.AuthChanged -= handler;
            }
            // Only codes 10003 and 10066 raise the event, passing the text after the equals sign;
            // 20003 raises nothing.
            Assert.Equal(new[] { "too many active accounts", "too many devices" }, raised);
        }

        [Fact]
        public void StrCompressRoundTripsText()
        {
            var text = "指标 data, 2024-01-31 = 12.5";
            var packed = StrCompress.CompressString(text);
            Assert.NotEqual(text, packed);
            Assert.Equal(text, StrCompress.DecompressString(packed));
        }

        [Fact]
        public void IniHelperWritesAndReadsBackAndFallsBackToTheDefault()
        {
            Assert.True(IniHelper.WriteIniData("TestSection", "key", "value-1"));
            // The second write replaces the first.
            Assert.True(IniHelper.WriteIniData("TestSection", "key", "value-2"));
            Assert.Equal("value-2", IniHelper.ReadIniData("TestSection", "key"));
            Assert.Equal("fallback", IniHelper.ReadIniData("TestSection", "missing", "fallback"));
        }

        [Fact]
        public void UrlInfoChoosesHostAndPathByLanguageAndTakesTheHostSetting()
        {
            // SetAppSettings returns the settings it replaced, which the finally block puts back.
            var saved = TestConfig.SetAppSettings(new Dictionary<string, string>
            {
                ["hostLogin"] = "http://127.0.0.1:1",
                ["hostLoginEn"] = "http://127.0.0.1:2",
                ["hostData"] = "http://127.0.0.1:3",
                ["hostDataEn"] = "http://127.0.0.1:4",
            });
            try
            {
                Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
                Assert.Equal("http://127.0.0.1:1" + Constants.api + Constants.pathInfo.LoginUrl, new UrlInfo(LANG_TYPE.zh_CN).GetLoginUrl());
                // The data host follows the UrlInfo's language: port 3 for Chinese and port 4 for
                // English.
                Assert.StartsWith("http://127.0.0.1:3", new UrlInfo(LANG_TYPE.zh_CN).GetQuotaInfoUrl());
                Assert.StartsWith("http://127.0.0.1:4", new UrlInfo(LANG_TYPE.en_US).GetQuotaInfoUrl());

                // With the global language also set to English, the login URL takes the English
                // host and the metal login path.
                Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.en_US);
                Assert.Equal("http://127.0.0.1:2" + Constants.api + Constants.pathInfo.LoginUrl_metal, new UrlInfo(LANG_TYPE.en_US).GetLoginUrl());
            }
            finally
            {
                Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
                TestConfig.SetAppSettings(saved);
            }
        }
    }
}
