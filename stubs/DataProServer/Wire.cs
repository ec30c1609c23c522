// Stand-in for the DataPro data server: the parameter names it reads. The client takes them from constant
// classes (ProUtils.PRO_PARAM_*, HttpApi.Login, Parm, ConstStrInfo); those must carry these values.
namespace DataProServer
{
    public static class W
    {
        // encrypted request body (ProDataOperation.GetRequiredParam)
        public const string Data = "data";                  // ProUtils.PRO_PARAM_DATA
        public const string ApiCode = "apicode";            // ProUtils.PRO_PARAM_APICODE ("zh-CN"/"en-US")
        // inside the encrypted parameters
        public const string TypeCode = "type_code";         // ProUtils.PRO_PARAM_TYPE_CODE
        public const string Flag = "flag";                  // ProUtils.PRO_PARAM_FLAG
        public const string Keyword = "keyword";            // ProUtils.PRO_PARAM_KEYWORD
        public const string Page = "page";                  // ProUtils.PRO_PARAM_PAGE, ConstStrInfo.Page
        public const string Size = "size";                  // ProUtils.PRO_PARAM_SIZE
        public const string PageSize = "page_size";         // ConstStrInfo.PageSize
        public const string Calc = "calc";                  // ProUtils.PRO_PARAM_COIN_CALC
        public const string Start = "start_date";           // ProUtils.PRO_PARAM_START
        public const string End = "end_date";               // ProUtils.PRO_PARAM_END
        public const string Sort = "sort_type";             // ProUtils.PRO_PARAM_SORTTYPE: 0 newest first (REVERT), 1 oldest first
        public const string NullOption = "option_null";     // ProUtils.PRO_PARAM_OPTION_NULL: 0 none, 1 text, 2 previous, 3 custom
        public const string NullText = "option_custom";     // ProUtils.PRO_PARAM_OPTION_CUSTOM
        public const string NullMark = "n.a.";              // option 1's text: the client sends none (the NA mark, ProUtils.NullValueString)
        public const string FillCalendar = "option_fill_by_calendar"; // ProUtils.PRO_PARAM_OPTION_FILLBYCALENDAR
        public const string Last = "last_update";           // ProUtils.PRO_PARAM_LAST
        public const string ApiMarkCode = "api_mark_code";  // ProUtils.PRO_PARAM_APIMARKCODE
        public const string Ids = "quota_ids";              // ProUtils.PRO_PARAM_TYPE_IDS
        // login / captcha / SMS / token check / transfer
        public const string Account = "account";            // HttpApi.Login.User, Parm.Parm1
        public const string Password = "password";          // HttpApi.Login.Password, Parm.Parm2 (MD5 hex)
        public const string Phone = "phone";                // Parm.PHONE
        public const string Captcha = "captcha";            // Parm.Captcha
        public const string Token = "token";
        public const string Version = "version";
        public const string TransferAcc = "acc";            // TransferLanguage.TM_Transfer_Param_Acc
    }
}
