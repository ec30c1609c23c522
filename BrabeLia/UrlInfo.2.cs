/*
 * Builds full service addresses for one display language by joining a host with a path constant
 * from Strings. The language, fixed at construction, picks a Chinese or an English variant of two
 * host families: GetHost serves quote, log, add-in release and notice requests, while GetLoginHost
 * serves login, verification-code, captcha and admin login steps. Every URL getter calls one of
 * the two host getters and passes the result to CombineUrl, so nothing changes after construction.
 */
using GalmeDor;

namespace BrabeLia
{
    public class UrlInfo
    {
        /// <summary>
        /// Readonly, so a UrlInfo keeps its language for its whole lifetime; switching language
        /// needs a new instance.
        /// </summary>
        private readonly GalmeDor.LangString lang = GalmeDor.LangString.LangStringCN;

        public UrlInfo(LangString? lang)
        {
            // A null argument falls back to LangStringCN, the same value as the field initializer.
            this.lang = lang ?? LangString.LangStringCN;
        }

        //不同语言host
        private const string cnHost = "https://platform-cn.example";
        /// <summary>
        /// Host for every request that is not part of login.
        /// </summary>
        private const string enHost = "https://platform-en.example";

        //登录host
        private const string cnLoginHost = "https://datapro-api-cn.example";
        /// <summary>
        /// Host used only by the login-related getters.
        /// </summary>
        private const string enLoginHost = "https://datapro-api-en.example";

        /// <summary>
        /// 拼接host与地址
        /// </summary>
        /// <returns></returns>
        private static string CombineUrl(string host, string url)
        {
            // Plain string concatenation with Strings.Url_Separator between the two parts; nothing
            // is trimmed, checked for a doubled separator or escaped.
            return host + Strings.Url_Separator + url;
        }

        /// <summary>
        /// 刷新等登录host
        /// </summary>
        /// <returns></returns>
        public string GetLoginHost()
        {
            // Only LangStringCN selects the Chinese login host; any other language value gets the
            // English one.
            if (lang == GalmeDor.LangString.LangStringCN)
            {
                return cnLoginHost;
            }
            else
            {
                return enLoginHost;
            }
        }

        /// <summary>
        /// 获取host
        /// </summary>
        /// <returns></returns>
        public string GetHost()
        {
            // Same rule as GetLoginHost: LangStringCN maps to the Chinese host and every other
            // value to the English host.
            if (lang == GalmeDor.LangString.LangStringCN)
            {
                return cnHost;
            }
            else
            {
                return enHost;
            }
        }

        /// <summary>
        /// 提交日志(报价project)
        /// </summary>
        /// <returns></returns>
        public string GetCommitLogUrl()
        {
            // Built on the general host, like the add-in check and update log getters below.
            return CombineUrl(GetHost(), Strings.Get_Commit_Log_Url);
        }

        /// <summary>
        /// 插件校验日志(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetAddInCheckLogUrl()
        {
            // Add-in check and add-in update logs both go to the general host, not the login host.
            return CombineUrl(GetHost(), Strings.AddInCheckUrl_ResetUrl);
        }

        /// <summary>
        /// 插件更新日志(经分,报价都有)
        /// </summary>
        /// <returns></returns>
        public string GetAddInUpdateLogUrl()
        {
            return CombineUrl(GetHost(), Strings.AddInUpdateUrl_ResetUrl);
        }


        /// <summary>
        /// 提供登录方法(经分project 有用)
        /// </summary>
        /// <returns></returns>
        public string GetLoginUrl()
        {
            // This getter and the next six use the login host rather than the general one.
            return CombineUrl(GetLoginHost(), Strings.Get_Login_Url);
        }

        /// <summary>
        /// 发送验证码接口
        /// </summary>
        /// <returns></returns>
        public string GetLoginSMSUrl()
        {
            // Verification-code requests use the login host, keeping them on the same host family
            // as GetLoginUrl.
            return CombineUrl(GetLoginHost(), Strings.Get_Login_SMS_Url);
        }

        /// <summary>
        /// 发送验证码POST前判断接口
        /// </summary>
        /// <returns></returns>
        public string GetLoginSMSVerifyUrl()
        {
            return CombineUrl(GetLoginHost(), Strings.Get_Login_SMS_Url);
        }

        /// <summary>
        /// 登录验证码
        /// </summary>
        /// <returns></returns>
        public string GetCaptchaUrl()
        {
            // The captcha address likewise follows the language through GetLoginHost.
            return CombineUrl(GetLoginHost(), Strings.Get_Login_Captcha_Url);
        }

        /// <summary>
        ///  新登录接口
        /// </summary>
        /// <returns></returns>
        public string GetAdminLoginUrl()
        {
            // The admin login and the two admin getters after it each combine the login host with
            // their own path constant.
            return CombineUrl(GetLoginHost(), Strings.Get_Login_Admin_Url);
        }

        /// <summary>
        ///  新登录接口2次验证
        /// </summary>
        /// <returns></returns>
        public string GetAdminVerifyUrl()
        {
            return CombineUrl(GetLoginHost(), Strings.Get_Login_Admin_Verfiy_Url);
        }

        /// <summary>
        ///  新登录接口MAIL验证
        /// </summary>
        /// <returns></returns>
        public string GetAdminReMailUrl()
        {
            return CombineUrl(GetLoginHost(), Strings.Get_Login_Admin_REMAIL_Url);
        }

        /// <summary>
        /// 获取我的报价tree(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetMyQuotaTreeListUrl()
        {
            // From here on, every getter uses the general host from GetHost.
            return CombineUrl(GetHost(), Strings.Get_My_Quota_List_GP);
        }

        /// <summary>
        /// 获取我的报价List(报价project)
        /// </summary>
        /// <returns></returns>
        public string GetMyQuotaListUrl()
        {
            return CombineUrl(GetHost(), Strings.Get_My_Quota_List);
        }

        /// <summary>
        /// 获取报价List(报价project)
        /// </summary>
        /// <returns></returns>
        public string GetStdQuotaListUrl()
        {
            return CombineUrl(GetHost(), Strings.Get_Std_Quota_List);
        }

        /// <summary>
        /// 获取报价信息
        /// </summary>
        /// <returns></returns>
        public string GetQuotaInfoUrl()
        {
            // Quote info and the quote list getters share the general host; only the path constant
            // decides which resource is addressed.
            return CombineUrl(GetHost(), Strings.Get_Std_Quota_Info);
        }

        /// <summary>
        /// 获取我的自选报价GROUP(报价project)
        /// </summary>
        /// <returns></returns>
        public string GetMyCustomGroupUrl()
        {
            return CombineUrl(GetHost(), Strings.Get_My_Custom_Group);
        }

        /// <summary>
        /// 获取我的自选报价具体信息(报价project)
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public string GetMyCustomGroupUrl(string groupId)
        {
            // groupId is appended right after the path constant with no separator or escaping, so
            // it must already be URL-safe; a null groupId concatenates as nothing and gives the
            // bare path.
            return CombineUrl(GetHost(), Strings.Get_My_Custom_Group_Url + groupId);
        }

        /// <summary>
        /// 添加我的自选报价(报价project)
        /// </summary>
        /// <returns></returns>
        public string AddMyCustomGroupUrl()
        {
            return CombineUrl(GetHost(), Strings.Add_My_Custom_Group);
        }

        /// <summary>
        /// 更新我的自选报价(报价project)
        /// </summary>
        /// <returns></returns>
        public string UpdateMyCustomGroupUrl()
        {
            // UpdateMyCustomGroupUrl and UpdateMyCustomGroupUrl2 differ only in the path constant
            // they pass.
            return CombineUrl(GetHost(), Strings.Update_My_Custom_Group);
        }

        /// <summary>
        /// 更新我的自选报价(报价project)
        /// </summary>
        /// <returns></returns>
        public string UpdateMyCustomGroupUrl2()
        {
            return CombineUrl(GetHost(), Strings.Update_My_Custom_Group2);
        }

        /// <summary>
        /// 删除我的自选报价(报价project)
        /// </summary>
        /// <returns></returns>
        public string DeleteMyCustomGroupUrl()
        {
            return CombineUrl(GetHost(), Strings.Delete_My_Custom_Group);
        }

        /// <summary>
        /// 获取报价类型
        /// </summary>
        /// <returns></returns>
        public string GetFirstTypeUrl()
        {
            // The type and child-type getters share the general host and differ only in their path
            // constant.
            return CombineUrl(GetHost(), Strings.Get_First_Type_Url);
        }

        /// <summary>
        /// 获取报价子类型
        /// </summary>
        /// <returns></returns>
        public string GetFirstChildTypeUrl()
        {
            return CombineUrl(GetHost(), Strings.Get_First_Child_Type_Url);
        }

        /// <summary>
        /// 获取报价信息(汇率项)data(报价project)
        /// </summary>
        /// <returns></returns>
        public string GetStdDataWithCalcUrl()
        {
            return CombineUrl(GetHost(), Strings.Get_Std_Data_With_Calc_Url);
        }

        /// <summary>
        /// 获取报价信息(当天,昨天涨跌)data(报价project)
        /// </summary>
        /// <returns></returns>
        public string GetStdIncrementData()
        {
            // The standard-data getters here and below differ only in the path constant combined
            // with the general host.
            return CombineUrl(GetHost(), Strings.Get_Std_Increment_Data);
        }

        /// <summary>
        /// 获取报价信息(本月报价与当天均价数据)(报价project)
        /// </summary>
        /// <returns></returns>
        public string GetMtdDataUrl()
        {
            return CombineUrl(GetHost(), Strings.Get_Mtd_Url);
        }

        /// <summary>
        /// 获取SMM插件版本更新日志
        /// </summary>
        /// <returns></returns>
        public string GetUpgradeCheckUrl()
        {
            // The upgrade check address follows the language too, so a non-Chinese language
            // queries the English host.
            return CombineUrl(GetHost(), Strings.Get_Upgrade_Check_Url);
        }

        /// <summary>
        /// 插件信息发布(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetAddinReleaseUrl()
        {
            // Release, undo and reload share the general host; only the path constant differs.
            return CombineUrl(GetHost(), Strings.Get_Addin_Release_Url);
        }

        /// <summary>
        ///  插件信息撤销发布(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetAddinReleaseUndoUrl()
        {
            return CombineUrl(GetHost(), Strings.Get_Addin_Release_Undo_Url);
        }

        /// <summary>
        /// 插件信息提示(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetAddinReleaseReloadUrl()
        {
            return CombineUrl(GetHost(), Strings.Get_Addin_Release_Reload_Url);
        }

        /// <summary>
        /// 邮箱手机号绑定方法(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetApiTransferUrl()
        {
            return CombineUrl(GetHost(), Strings.Get_Api_Transfer_Url);
        }

        /// <summary>
        /// 获取变更信息列表(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetDataChangeNoticeUrl()
        {
            // The notice getters below all use the general host, each with its own path constant
            // from Strings.
            return CombineUrl(GetHost(), Strings.GET_DataChangeNotice_Url);
        }

        /// <summary>
        /// 获取报价报价变动数据(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetQuotaChangeNoticeUrl()
        {
            return CombineUrl(GetHost(), Strings.GET_QuotaChangeNotice_Url);
        }

        /// <summary>
        /// 站内信信息列表(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetInnerNoticeUrl()
        {
            return CombineUrl(GetHost(), Strings.GET_InnerNotice_Url);
        }

        /// <summary>
        /// 站内信已读列表(经分project)
        /// </summary>
        /// <returns></returns>
        public string GetUserReadUrl()
        {
            // As with every getter, the result depends only on the language chosen at
            // construction.
            return CombineUrl(GetHost(), Strings.MSG_UserReadQuery_Url);
        }
    }
}
