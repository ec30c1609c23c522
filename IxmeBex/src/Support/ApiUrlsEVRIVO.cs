/*
 * Chooses the upgrade API and download hosts by language, taking an appSettings override when one
 * is present and a built-in host otherwise.
 */
using System.Configuration;

namespace IxmeBex.Support
{
    internal class ApiUrlsEVRIVO
    {
        private const string ApiHostCn = "https://datapro-api.vendor-cn.example";

        private const string ApiHostGlobal = "https://datapro-api.vendor-global.example";

        private const string ImageHostCn = "https://img.vendor-cn.example";

        private const string StaticHostGlobal = "https://static.vendor-global.example";

        /// <summary>
        /// Only an exact zh_CN selects the China hosts; any other value, for example en_US, uses
        /// hostUpgradeEn or the global host.
        /// </summary>
        private static string GetApiBase()
        {
            if (Basis._Lang == "zh_CN")
                return Host("hostUpgrade", ApiHostCn);
            return Host("hostUpgradeEn", ApiHostGlobal);
        }

        public static string GetUpgradeUrl()
        {
            return GetApiBase() + "/api/upgrade";
        }

        /// <summary>
        /// DownLoad trims a trailing slash from this value before it appends SubUrl and FileName.
        /// </summary>
        public static string GetDownloadBaseUrl()
        {
            if (Basis._Lang == "zh_CN")
                return Host("hostDownload", ImageHostCn);
            return Host("hostDownloadEn", StaticHostGlobal);
        }

        /// <summary>
        /// The host set under key in appSettings, else the built-in one.
        /// </summary>
        private static string Host(string key, string host)
        {
            string tmpString = ConfigurationManager.AppSettings[key];
            // An empty value counts as unset, so it never replaces the built-in host.
            return !string.IsNullOrEmpty(tmpString) ? tmpString : host;
        }
    }
}
