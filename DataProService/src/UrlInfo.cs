/*
 * Builds service URLs by picking a host for the language given at construction: "en" selects the
 * English hosts, and any other value, null included, selects the default ones. Each host comes
 * from an appSettings key when that value is non-empty, and otherwise from a built-in default
 * field. GetLoginHost returns the login host itself, while GetStdQuotaListUrl appends the
 * quota-list path to the data host.
 */
using System.Configuration;

namespace DataProService
{
    public class UrlInfo
    {
        private string _lang { get; set; }
        /// <summary>
        /// The getter consults AppSettings on each call, so a non-empty hostLogin always takes
        /// precedence over the field.
        /// </summary>
        private string Host4Login
        {
            get
            {
                string tmpString = ConfigurationManager.AppSettings["hostLogin"];
                return !string.IsNullOrEmpty(tmpString) ? tmpString : _localHostLogin;
            }
            set
            {
                ConfigurationManager.AppSettings["hostLogin"] = value;
                _localHostLogin = value;
            }
        }
        
        private string Host4LoginEn
        {
            get
            {
                string tmpString = ConfigurationManager.AppSettings["hostLoginEn"];
                return !string.IsNullOrEmpty(tmpString) ? tmpString : _localHostLoginEn;
            }
            set
            {
                ConfigurationManager.AppSettings["hostLoginEn"] = value;
                _localHostLoginEn = value;
            }
        }

        /// <summary>
        /// Defaults used only when the matching appSettings key is missing or empty.
        /// </summary>
        private string _localHostLogin = "https://portal-cn.example";
        private string _localHostLoginEn = "https://portal-en.example";

        private string _localHost4Data = "https://portal-cn.example/dataprocenter";
        private string _localHost4DataEn = "https://portal-en.example/dataprocenter";

        private string Host4Data
        {
            get
            {
                string retStr = ConfigurationManager.AppSettings["hostData"];
                return !string.IsNullOrEmpty(retStr) ? retStr : _localHost4Data;
            }
            set
            {
                ConfigurationManager.AppSettings["hostData"] = value;
                _localHost4Data = value;
            }
        }

        private string Host4DataEn
        {
            get
            {
                string retStr = ConfigurationManager.AppSettings["hostDataEn"];
                return !string.IsNullOrEmpty(retStr) ? retStr : _localHost4DataEn;
            }
            set
            {
                ConfigurationManager.AppSettings["hostDataEn"] = value;
                _localHost4DataEn = value;
            }
        }

        private string Host4SMSLogin
        {
            get
            {
                string tmpString = ConfigurationManager.AppSettings["hostLogin"];
                return !string.IsNullOrEmpty(tmpString) ? tmpString : _localHostLogin;
            }
            set
            {
                ConfigurationManager.AppSettings["hostLogin"] = value;
                _localHostLogin = value;
            }
        }

        /// <summary>
        /// lang is stored as given and compared case-sensitively, so "EN" gets the default hosts.
        /// </summary>
        public UrlInfo(string lang)
        {
            _lang = lang;
        }

        public string GetLoginHost()
        {
            string tmpString = "";
            switch (_lang)
            {
                case "en":
                    tmpString = Host4LoginEn;
                    break;
                default:
                    tmpString = Host4Login;
                    break;
            }

            return tmpString;
        }
        /// <summary>
        /// Same selection rule as GetLoginHost, applied to the data hosts. Only GetStdQuotaListUrl
        /// uses it.
        /// </summary>
        private string GetHost()
        {
            string tmpString = "";
            switch (_lang)
            {
                case "en":
                    tmpString = Host4DataEn;
                    break;
                default:
                    tmpString = Host4Data;
                    break;
            }

            return tmpString;
        }

        /// <summary>
        /// For example, lang "en" with no hostDataEn setting gives the English data default
        /// followed by /v4/user/quota/quota_full_list_new. The host is concatenated as is, so any
        /// trailing slash in a configured value is kept before the path.
        /// </summary>
        public string GetStdQuotaListUrl()
        {
            return GetHost() + "/v4/user/quota/quota_full_list_new";
        }
    }
}
