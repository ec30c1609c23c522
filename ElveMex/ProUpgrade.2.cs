/*
 * Asks the upgrade service whether the add-in's current version needs an upgrade.
 * CheckUpgradeAndResponse sends the version to the URL from UrlInfo and reads need_update from the
 * response in a callback. Errors are logged with a translated message instead of being thrown.
 */
using Flurl.Http;
using GalmeDor;
using BrabeLia;
using System;
using System.Collections.Generic;

namespace ElveMex
{
    /// <summary>
    /// 专业版Excel插件升级
    /// </summary>
    public class ProUpgrade
    {
        /// <summary>
        /// 存储插件接口信息
        /// </summary>
        private UrlInfo mUrlInfo;
        private readonly LangString smmLang;

        /// <summary>
        /// 构造插件升级对象
        /// </summary>
        public ProUpgrade(LangString lang) { smmLang = lang; mUrlInfo = new UrlInfo(lang); }

        /// <summary>
        /// 检查是否需要升级
        /// </summary>
        /// <param name="version">插件当前的版本号</param>
        /// <returns>是否需要升级</returns>
        public bool CheckUpgradeAndResponse(int version)
        {
            // This stays false unless the callback runs with a success code and data, so a failed
            // or empty answer means no upgrade.
            bool need_update = false;
            string apiaction = nameof(ProUpgrade);
            string msg = string.Empty;
            try
            {
                LogUtil.WriteLog(apiaction, "开始升级检测");
                Dictionary<string, object> datas = new Dictionary<string, object>();
                datas.Add("version", version);
                // The callback captures need_update, which is how the response reaches the value
                // returned below.
                HttpWebResponseUtility.GetHttpsReq<ActionResultSMMPro<UpgradeInfo>>(mUrlInfo.GetUpgradeCheckUrl(), datas, result =>
                {
                    // 查询完成时的回调函数，参数是 ActionResult
                    if (result.Code == 0 || result.Code == 200)
                    {
                        // Codes 0 and 200 both count as success. Any other code leaves need_update
                        // as it was.
                        if (result.Data != null)
                        {
                            need_update = result.Data.need_update;
                        }
                    }
                }, false);
            }
            catch (Exception ex)
            {
                // Timeouts, HTTP failures and other errors are told apart by the inner exception's
                // type. Each is logged twice: once locally, and once at Error level with the user
                // name.
                if (ex.InnerException?.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    msg = Basis.TransMsg(SmmMsg.NETEX);
                    LogUtil.WriteLog(apiaction, "网络连接超时：" + msg);
                    LogUtil.WriteLog(string.Format("{0}大佬，插件在检测升级时{1}，错误内容：{2}", Basis.UserName, msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else if (ex.InnerException?.GetType() == typeof(FlurlHttpException))
                {
                    // The text before the first colon of the inner message is taken as the error
                    // code shown in the message.
                    string errcode = ex.InnerException.Message.Split(':')[0];
                    msg = Basis.TransMsg(SmmMsg.APIRETFAIL) + "(" + errcode + ")";
                    LogUtil.WriteLog(apiaction, "网络异常:" + errcode);
                    LogUtil.WriteLog(string.Format("{0}大佬，插件在检测升级时{1}，错误内容：{2}", Basis.UserName, msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else
                {
                    msg = Basis.TransMsg(SmmMsg.APIRETFAIL) + "(" + ex.Message + ")";
                    LogUtil.WriteLog(apiaction, "网络异常:" + ex.Message.ToString());
                    LogUtil.WriteLog(string.Format("{0}大佬，插件在检测升级时{1}，错误内容：{2}", Basis.UserName, msg, ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
            }
            return need_update;
        }
    }
}
