/*
 * Collects the option-table column field names, captions and log texts, plus the relative server
 * paths. Every path starts with '/' and goes after the api prefix, so getStdQuotaListUrl becomes
 * '/api/v4/user/quota/quota_full_list_new'.
 */
namespace GalmeDor
{
    /// <summary>
    /// 服务端地址：host + api + pathInfo.X（见 BrabeLia.UrlInfo）
    /// </summary>
    public static class Constants
    {
        public const string api = "/api";

        // 对应表设置（JaldeRix EVRIVOOption2）：树列、下拉列（EvrivoValue 的属性名）、日志
        public const string COLUMN_FIELD_OPTION_NAME = "optionName";
        public const string COLUMN_FIELD_SELECT = "select";
        public const string COLUMN_EDIT_LOOKUP = "lookup";
        /// <summary>
        /// Spelled exactly like the EvrivoValue properties evrivoNameCn and evrivoId, case
        /// included; renaming either property means changing these as well.
        /// </summary>
        public const string COLUMN_FIELD_EVRIVO_NAME_CN = "evrivoNameCn";
        public const string COLUMN_FIELD_EVRIVO_ID = "evrivoId";
        /// <summary>
        /// Column captions, not field names.
        /// </summary>
        public const string COLUMN_NAME_VALUE = "值";
        public const string COLUMN_NAME_SMMID = "ID";
        /// <summary>
        /// Log title and the Chinese log contents for no data found and for a data-read exception.
        /// </summary>
        public const string LOG_TITLE_EXCEL = "Excel";
        public const string LOG_CONTENT_SEARCH_DATA = "未查询到数据";
        public const string LOG_CONTENT_READ_EXCEL = "读取数据异常";

        /// <summary>
        /// Only the quota_list path ends with '/', so the others concatenate directly after the api
        /// prefix without a doubled separator.
        /// </summary>
        public static class pathInfo
        {
            /// <summary>
            /// url.goNewEVRIVO builds this same path but without the api prefix.
            /// </summary>
            public const string AddInCheckLogUrl = "/add_in/check_login";
            public const string AddInUpdateLogUrl = "/add_in/update_log";
            public const string CommitLogUrl = "/add_in/commit_log";
            public const string feedbackUrl = "/add_in/feedback";
            public const string CaptchaUrl = "/user/captcha";
            public const string LoginSMSUrl = "/user/login_sms";
            public const string LoginUrl = "/user/login";
            public const string LoginUrl_metal = "/user/login_global";
            public const string addMyCustomGroupUrl = "/user/group/add";
            public const string deleteMyCustomGroupUrl = "/user/group/delete";
            /// <summary>
            /// getMyCustomGroupWithIdUrl just below already ends in '/', so group 42 gives
            /// '/user/group/quota_list/42'.
            /// </summary>
            public const string getMyCustomGroupUrl = "/user/group/list";
            // 调用方直接在末尾拼接 groupId
            public const string getMyCustomGroupWithIdUrl = "/user/group/quota_list/";
            public const string updateMyCustomGroupUrl = "/user/group/update";
            public const string updateMyCustomGroupUrl2 = "/user/group/update_quota";
            /// <summary>
            /// The two v4 paths carry their own version segment and still follow the api prefix
            /// like the rest.
            /// </summary>
            public const string getStdQuotaListUrl = "/v4/user/quota/quota_full_list_new";
            public const string getMyQuotaListUrl = "/v4/user/quota/mtd_list";
            public const string getQuotaInfoUrl = "/quota/info";
            public const string getMtdDataUrl = "/quota/mtd_data";
            public const string getFirstTypeUrl = "/quota/type/first";
            public const string getFirstChildTypeUrl = "/quota/type/child";
            public const string apiTransferUrl = "/quota/transfer";
            public const string getStdFirstTypeUrl = "/std/type/nodes";
            public const string getFristChildTypeUrl = "/std/type/items";
            public const string sdataSearchURL = "/std/search";
            public const string getStdDataWithCalcUrl = "/std/data_with_calc";
            public const string getStdIncrementDataOLE = "/std/increment_data_ole";
            public const string dataChangeNotice = "/notice/data_change";
            public const string quotaChangeNotice = "/notice/quota_change";
            public const string innerNotice = "/notice/inner";
            public const string setUserRead = "/notice/set_read";
            public const string upgradeCheckUrl = "/upgrade";
        }
    }
}
