/*
 * Builds absolute service addresses by joining a host, the shared Constants.api prefix and a
 * per-endpoint path from Constants.pathInfo. There are three host pairs (data, login and add-in
 * center), each with an English-site host and a default host, and every host property reads
 * appSettings again each time it is evaluated. Only the data host follows the language given to
 * the constructor, while the login and add-in center hosts follow the global EVRIVOBaseLang.Lang.
 * An instance whose language differs from the global one can therefore build addresses on both
 * sites at once. The only instance state is _lang, so the methods can be called in any order.
 */
using System.Collections.Generic;
using GalmeDor;
using static GalmeDor.Basis;

namespace BrabeLia
{
    /// <summary>
    /// 固定url
    /// </summary>
    public class UrlInfo
    {
        // Each host takes an override from the host program's appSettings; the constant is the default.
        private static string _evrivoHost => HostSetting("hostData", "https://platform.cn-portal.example");
        private static string _metalHost => HostSetting("hostDataEn", "https://platform.intl-portal.example");
        private static string _evrivoLoginHost => HostSetting("hostLogin", "https://datapro-api.cn-portal.example");
        private static string _metalLoginHost => HostSetting("hostLoginEn", "https://datapro-api.intl-portal.example");
        private static string _evrivoAdinHost => HostSetting("hostAddinCenter", "https://platform.cn-portal.example/dataproaddincenter");
        private static string _metalAdinHost => HostSetting("hostAddinCenterEn", "https://platform.intl-portal.example/dataproaddincenter");

        /// <summary>
        /// AppSettings gives null for a missing key, so a missing or empty value falls back to
        /// defaultHost. A value of only spaces is not empty, so it is returned as the host
        /// unchanged.
        /// </summary>
        private static string HostSetting(string key, string defaultHost)
        {
            string host = System.Configuration.ConfigurationManager.AppSettings[key];
            return !string.IsNullOrEmpty(host) ? host : defaultHost;
        }
        /// <summary>
        /// Set once by the constructor. Only GetHost reads it.
        /// </summary>
        private readonly LANG_TYPE _lang;

        /// <summary>
        /// A null language becomes the enum default, which GetHost treats as the
        /// non-English site.
        /// </summary>
        public UrlInfo(LANG_TYPE? lang)
        {
            _lang = lang.GetValueOrDefault();
        }

        /// <summary>
        /// Reads the global EVRIVOBaseLang.Lang rather than the language given to the
        /// constructor, so it can pick a different site than GetHost.
        /// </summary>
        public string GetAddinCenterHost()
        {
            if (EVRIVOBaseLang.Lang == LANG_TYPE.ENGLISH)
            {
                return _metalAdinHost;
            }
            return _evrivoAdinHost;
        }

        /// <summary>
        /// For example, new UrlInfo(LANG_TYPE.ENGLISH) while the global language is not English
        /// returns the English data host here. GetLoginHost and GetAddinCenterHost would still
        /// return the default hosts.
        /// </summary>
        public string GetHost()
        {
            if (_lang == LANG_TYPE.ENGLISH)
            {
                return _metalHost;
            }
            return _evrivoHost;
        }

        /// <summary>
        /// Also follows the global language; only GetHost uses the constructor's
        /// value.
        /// </summary>
        public string GetLoginHost()
        {
            if (EVRIVOBaseLang.Lang == LANG_TYPE.ENGLISH)
            {
                return _metalLoginHost;
            }
            return _evrivoLoginHost;
        }

        /// <summary>
        /// Plain concatenation that adds or removes no separators. Every slash must already be in
        /// the host, Constants.api or the path. If an appSettings host ends with '/' and api also
        /// starts with one, the result contains "//".
        /// </summary>
        private static string GetUrl(string host, string uri)
        {
            return host + Constants.api + uri;
        }

        public string GetFeedbackUrl()
        {
            // Feedback goes to the add-in center, so it follows the global language rather than
            // _lang.
            return GetUrl(GetAddinCenterHost(), Constants.pathInfo.feedbackUrl);
        }

        public string GetAddInCheckLogUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.AddInCheckLogUrl);
        }

        public string GetAddInUpdateLogUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.AddInUpdateLogUrl);
        }

        public string GetCommitLogUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.CommitLogUrl);
        }

        public string GetCaptchaUrl()
        {
            // Captcha and SMS login requests use the login host, which the global language
            // chooses.
            return GetUrl(GetLoginHost(), Constants.pathInfo.CaptchaUrl);
        }

        public string GetLoginSMSUrl()
        {
            return GetUrl(GetLoginHost(), Constants.pathInfo.LoginSMSUrl);
        }
        public string GetLoginUrl()
        {
            // The path and the host are both chosen by the global language, so they always agree.
            if (EVRIVOBaseLang.Lang == LANG_TYPE.ENGLISH)
            {
                return GetUrl(GetLoginHost(), Constants.pathInfo.LoginUrl_metal);
            }
            return GetUrl(GetLoginHost(), Constants.pathInfo.LoginUrl);
        }

        public string GetMyQuotaListUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.getMyQuotaListUrl);
        }

        public string GetQuotaInfoUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.getQuotaInfoUrl);
        }

        public string GetSdataSearchUrl()
        {
            // Search and both std tree lookups below use the add-in center host, not the data
            // host.
            return GetUrl(GetAddinCenterHost(), Constants.pathInfo.sdataSearchURL);
        }

        public string GetStdQuotaListUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.getStdQuotaListUrl);
        }

        public string GetStdTreeItemsUrl()
        {
            // This uses getFristChildTypeUrl on the add-in center host. GetFirstChildTypeUrl uses
            // the separate getFirstChildTypeUrl constant on the data host.
            return GetUrl(GetAddinCenterHost(), Constants.pathInfo.getFristChildTypeUrl);
        }

        public string GetStdTreeNodesUrl()
        {
            return GetUrl(GetAddinCenterHost(), Constants.pathInfo.getStdFirstTypeUrl);
        }

        public string AddMyCustomGroupUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.addMyCustomGroupUrl);
        }

        public string DeleteMyCustomGroupUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.deleteMyCustomGroupUrl);
        }

        public string GetMyCustomGroupUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.getMyCustomGroupUrl);
        }

        /// <summary>
        /// groupId is appended without encoding, so characters such as '/' or '?' change the
        /// address.
        /// </summary>
        public string GetMyCustomGroupUrl(string groupId)
        {
            // In C#, concatenating a null groupId adds nothing, so null gives just the base path.
            return GetUrl(GetHost(), Constants.pathInfo.getMyCustomGroupWithIdUrl + groupId);
        }

        public string UpdateMyCustomGroupUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.updateMyCustomGroupUrl);
        }

        /// <summary>
        /// 该地址无法删除现有分组，只能更改为新的序列中有的分组
        /// </summary>
        /// <returns></returns>
        public string UpdateMyCustomGroupUrl2()
        {
            return GetUrl(GetHost(), Constants.pathInfo.updateMyCustomGroupUrl2);
        }

        public string GetFirstChildTypeUrl()
        {
            // This is on the data host chosen by _lang, unlike the similar-looking add-in center
            // lookups above.
            return GetUrl(GetHost(), Constants.pathInfo.getFirstChildTypeUrl);
        }

        public string GetFirstTypeUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.getFirstTypeUrl);
        }

        public string GetMtdDataUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.getMtdDataUrl);
        }

        public string GetStdDataWithCalcUrl()
        {
            // The calculated std data and the incremental OLE data are both on the add-in center
            // host.
            return GetUrl(GetAddinCenterHost(), Constants.pathInfo.getStdDataWithCalcUrl);
        }

        public string GetStdIncrementDataOLE()
        {
            return GetUrl(GetAddinCenterHost(), Constants.pathInfo.getStdIncrementDataOLE);
        }

        /// <summary>
        /// Returns the same address as GetStdDataWithCalcUrl.
        /// </summary>
        public string GetStdOLEDataWithCalcUrl()
        {
            return GetUrl(GetAddinCenterHost(), Constants.pathInfo.getStdDataWithCalcUrl);
        }

        public string GetUpgradeCheckUrl()
        {
            // The upgrade check uses the data host, so it follows the constructor's language.
            return GetUrl(GetHost(), Constants.pathInfo.upgradeCheckUrl);
        }

        public string GetApiTransferUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.apiTransferUrl);
        }

        public string GetDataChangeNoticeUrl()
        {
            // The three notice addresses and the read marker below all share the data host. An
            // instance therefore sends all of them to the same site.
            return GetUrl(GetHost(), Constants.pathInfo.dataChangeNotice);
        }

        public string GetInnerNoticeUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.innerNotice);
        }

        public string GetQuotaChangeNoticeUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.quotaChangeNotice);
        }

        public string GetUserReadUrl()
        {
            return GetUrl(GetHost(), Constants.pathInfo.setUserRead);
        }
    }
}
