/*
 * Constants for the local indicator cache files and shared logging: folder and file names, a .new
 * extension, a date-time pattern, log tags, free-indicator labels, and the language codes stored
 * with full indicator info.
 */
using GalmeDor;

namespace ElveMex
{
    /// <summary>
    /// 本地指标缓存文件（ProQuotaInfoService / ProQuotaFullInfoService）的位置、格式与日志标签。
    /// </summary>
    public static class AddinConst
    {
        public const string EVRIVO_DATA_ROOT = "EVRIVO";
        public const string EVRIVO_DATA_ADDIN = "DataAddin";
        public const string FILE_QUOTAINFO = ".proQuotaInfo";
        public const string FILE_QUOTA_FULLINFO = ".proQuotaFullInfo";
        public const string EXTENSION_NEW = ".new";
        /// <summary>
        /// Uses a 24-hour clock, so 2 pm is written as hour 14, with every field zero-padded.
        /// </summary>
        public const string FORMAT_DATE_TM = "yyyy-MM-dd HH:mm:ss";
        public const string IS_FALSE = "0";
        public const string LOG_TAG_QINFO = "[QuotaInfo]";
        public const string LOG_TAG_LOCALINFO = "[LocalInfo]";
        public const string QUOTA_STATE_FREE = "free";
        public const string STR_FREE_CN = "[免费]";
        public const string STR_FREE_EN = "[Free]";
    }

    public static class BaseLogConst
    {
        public const string LOG_TAG = "DataPro";
    }

    /// <summary>
    /// quota_full_info.quota_lang 的取值，与 LANG_TYPE.ToApiCode() 一致。
    /// </summary>
    public static class RLang
    {
        /// <summary>
        /// LANG_CN follows Definition.SDATA_PRO_CN at compile time, so the two cannot drift apart.
        /// </summary>
        public const string LANG_CN = Definition.SDATA_PRO_CN;
        public const string LANG_EN = "en-US";
    }
}
