/*
 * Fetches three kinds of notice lists from the server and marks notices as read. Each method
 * builds a parameter dictionary, posts it through HttpWebResponseUtility with a callback, and
 * folds the response or any exception into one result object. That object starts at Code -1 with
 * an empty message, so those values remain whenever neither the callback nor a catch block changes
 * them. The three list methods share one response-code mapping, which logs each failure under
 * Basis.UserName and, on one code, sets the shared Basis.IsOnceErr flag. Every method builds its
 * returned tuple from the result object after the post call returns.
 */
using Flurl.Http;
using Newtonsoft.Json.Linq;
using GalmeDor;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElveMex
{
    /// <summary>
    /// 提示信息操作类
    /// </summary>
    public class ProNoticeOperation
    {
        #region ---------------私有-----------------
        /// <summary>
        /// url
        /// </summary>
        private UrlInfo urlInfo;

        /// <summary>
        /// 翻译
        /// </summary>
        private LangMan langMan;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProNoticeOperation()
        {
            // The URL helper receives the language value read here, while langMan keeps the shared
            // translator object itself, which later supplies translations and the language name
            // sent with requests.
            this.urlInfo = new UrlInfo(Basis.EvrivoBaseLang.GetLang());
            this.langMan = Basis.EvrivoBaseLang;
        }

        /// <summary>
        /// 翻译
        /// </summary>
        /// <param name="souMess"></param>
        /// <returns></returns>
        public string TransMsg(string souMess)
        {
            // With no translator held, the input is returned unchanged rather than translated.
            if (this.langMan != null)
            {
                return this.langMan.TransText(souMess);
            }
            return souMess;
        }

        /// <summary>
        ///  获取数据变更提示数据
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pageSize">每页数据规格</param>
        /// <returns></returns>
        public (ProDataChangeNotice notice, string msg, int code) GetDataChangeNoticeList(int page, int pageSize)
        {
            // The result starts as a failure: Code -1, an empty Msg and an empty notice. Data is
            // only replaced by a non-null server value, so the returned notice is never null.
            ActionResultEVRIVOPro<ProDataChangeNotice> resultObj = new BrabeLia.ActionResultEVRIVOPro<ProDataChangeNotice>() { Data = new ProDataChangeNotice(), Msg = string.Empty, Code = -1 };
            try
            {
                // The endpoint is logged before the request, so a failure logged below can be
                // matched to this attempt.
                LogUtil.WriteLog(this.urlInfo.GetDataChangeNoticeUrl(), StaticConst.REQ_DATA_URLString);

                //请求数据
                Dictionary<string, object> sendParam = new Dictionary<string, object>();
                // Keys come from StaticConst; the token is read from Basis at call time, so a
                // token refreshed elsewhere is picked up on the next call.
                sendParam.Add(StaticConst.SMMTOKENString, Basis.EvrivoBaseToken);
                sendParam.Add(StaticConst.PAGEString, page);
                sendParam.Add(StaticConst.PAGESIZEString, pageSize);
                // The server is told the translator's language name, not the value UrlInfo was
                // built with.
                sendParam.Add(StaticConst.LANGString, this.langMan.GetLangName());
                // This list uses PostQueryRequest, while the other two list methods use
                // PostHttpsReq. The callback writes into the captured resultObj, so the returned
                // tuple holds whatever it had written by the time this call returns.
                HttpWebResponseUtility.PostQueryRequest<ActionResultEVRIVOPro<ProDataChangeNotice>>(this.urlInfo.GetDataChangeNoticeUrl(), sendParam,
                    (respData) =>
                    {
                        // Maps server codes to the caller's code. Only success, maintenance,
                        // token, licence and parameter codes change Code; anything else leaves it
                        // at -1.
                        switch (respData.Code)
                        {
                            // 0 and 200 are both success. If Data is null the case breaks with
                            // Code still -1 and Msg empty, so the caller sees a failure with no
                            // message.
                            case 0:
                            case 200:
                                //请求成功,并返回数据
                                if (respData.Data != null)
                                {
                                    resultObj.Code = 200;
                                    resultObj.Data = respData.Data;
                                    // This return leaves only the callback, not the method;
                                    // execution continues after the post call.
                                    return;
                                }
                                break;
                            case 10020003:
                                //系统维护中
                                resultObj.Code = 10020003;
                                // Maintenance is the only code that throws from the callback, and
                                // Code and Msg are recorded before the throw, so they are already
                                // set when any handler sees the exception.
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.PRO_DISABLE_API_ERR), SharpRaven.Data.ErrorLevel.Error);
                                throw new ApplicationException(respData.Msg);
                            case 10066:
                                //验证未通过
                                resultObj.Code = 10066;
                                // The token failure is logged with the user name and reported with
                                // the server's own message.
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.TOKEN_VERIFY_1ERR), SharpRaven.Data.ErrorLevel.Error);
                                break;
                            case 100024001:
                                //License已过期
                                Basis.IsOnceErr = true;
                                // Besides the result, an expired licence sets the shared
                                // Basis.IsOnceErr flag; this method never clears it.
                                resultObj.Code = 100024001;
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.LICENSE_ISEXPIRED_ERR), SharpRaven.Data.ErrorLevel.Error);
                                break;
                            case 10003:
                            case 20003:
                                //  验证参数未通过
                                resultObj.Code = 10003;
                                // Both 10003 and 20003 reach the caller as 10003, so the original
                                // code is not visible in the result.
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.VERRIFED_ERR_1), SharpRaven.Data.ErrorLevel.Error);
                                break;
                            default:
                                // Any other code keeps Code at -1 but passes the server message
                                // through, after logging it with the URL.
                                LogUtil.WriteLog(urlInfo.GetDataChangeNoticeUrl(), StaticConst.REQ_DATA_URLString + respData.Msg);
                                resultObj.Msg = respData.Msg;
                                break;
                        }
                    });
            }
            catch (FlurlHttpException)
            {
            }
            catch (Exception ex)
            {
                // In Flurl, FlurlHttpTimeoutException derives from FlurlHttpException, so direct
                // Flurl failures of either kind land in the empty handler above and leave the
                // defaults. This block branches on the exact type of the inner exception, so
                // subclasses match neither test and fall to the last branch.
                if (ex.InnerException.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    // A wrapped timeout is reported with translated timeout text only, without the
                    // exception text.
                    resultObj.Msg = this.TransMsg(StaticConst.SVR_REQ_TIMEOUT); //超时错误爆错
                    LogUtil.WriteLog(urlInfo.GetDataChangeNoticeUrl(), StaticConst.REQ_DATA_URLString + resultObj.Msg);
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT5String, Basis.UserName, resultObj.Msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else if (ex.InnerException.GetType() == typeof(FlurlHttpException))
                {
                    // Keeps the text before the first colon. For example, an inner message "abc:
                    // def" gives "abc", and a message without a colon is kept whole.
                    string errcode = ex.InnerException.Message.Split(':')[0];

                    // The caller sees translated error text followed by the error part wrapped in
                    // StaticConst's bracket strings; the full inner message goes only to the error
                    // log.
                    resultObj.Msg = this.TransMsg(StaticConst.SVR_REQ_ERR) + StaticConst.BRAKETString + errcode + StaticConst.BRAKETBRString; //组织响应错误爆错
                    LogUtil.WriteLog(urlInfo.GetDataChangeNoticeUrl(), StaticConst.REQ_DATA_URLString + errcode);
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT5String, Basis.UserName, resultObj.Msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else
                {
                    // Every other inner type lands here, and it is the outer exception's message,
                    // not the inner one, that goes inside the brackets and the log.
                    resultObj.Msg = this.TransMsg(StaticConst.SVR_REQ_ERR) + StaticConst.BRAKETString + ex.Message + StaticConst.BRAKETBRString; //组织响应错误爆错
                    LogUtil.WriteLog(urlInfo.GetDataChangeNoticeUrl(), StaticConst.REQ_DATA_URLString + ex.Message.ToString());
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT4String, Basis.UserName, resultObj.Msg, ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
            }
            // Code stays -1 after any exception, unless the callback had set it before the
            // exception was thrown.
            return (resultObj.Data, resultObj.Msg, resultObj.Code);
        }

        /// <summary>
        /// 获取额度变更提示数据
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pageSize">每页数据规格</param>
        /// <param name="keyword">搜索关键字</param>
        /// <param name="categories">可见企业类型</param>
        /// <param name="type">额度变更提示类型</param>
        /// <returns></returns>
        public (QuotaChangeNotice notice, string msg, int code) GetQuotaChangeNoticeList(int page, int pageSize, string keyword, string[] categories, QuotaChangeNoticeType type)
        {
            // Same starting state as the data-change list: Code -1 and an empty QuotaChangeNotice
            // that is only replaced by non-null server data.
            ActionResultEVRIVOPro<QuotaChangeNotice> resultObj = new BrabeLia.ActionResultEVRIVOPro<QuotaChangeNotice>() { Data = new QuotaChangeNotice(), Msg = string.Empty, Code = -1 };

            try
            {
                LogUtil.WriteLog(this.urlInfo.GetQuotaChangeNoticeUrl(), StaticConst.REQ_DATA_URLString);

                //请求数据
                Dictionary<string, object> sendParam = new Dictionary<string, object>();
                sendParam.Add(StaticConst.SMMTOKENString, Basis.EvrivoBaseToken);
                sendParam.Add(StaticConst.PAGEString, page);
                sendParam.Add(StaticConst.PAGESIZEString, pageSize);
                // The categories array is put into the dictionary unchanged; how it is encoded is
                // up to the posting helper.
                sendParam.Add(StaticConst.CATEGORIESString, categories);
                // The notice type goes out as the enum's integer value, so reordering or
                // renumbering QuotaChangeNoticeType changes what the server receives.
                sendParam.Add(StaticConst.NOTICETYPEString, (int)type);
                sendParam.Add(StaticConst.KEYWORDString, keyword);
                sendParam.Add(StaticConst.LANGString, this.langMan.GetLangName());
                // Unlike the data-change list, this goes through PostHttpsReq; the callback fills
                // resultObj in the same way.
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<QuotaChangeNotice>>(this.urlInfo.GetQuotaChangeNoticeUrl(), sendParam,
                    (respData) =>
                    {
                        // Identical mapping to the data-change list: 0 and 200 are success, 20003
                        // is folded into 10003, and other codes keep -1.
                        switch (respData.Code)
                        {
                            case 0:
                            case 200:
                                //请求成功,并返回数据
                                if (respData.Data != null)
                                {
                                    resultObj.Code = 200;
                                    resultObj.Data = respData.Data;
                                    return;
                                }
                                break;
                            case 10020003:
                                //系统维护中
                                resultObj.Code = 10020003;
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.PRO_DISABLE_API_ERR), SharpRaven.Data.ErrorLevel.Error);
                                // As in the other lists, maintenance records Code and Msg, logs,
                                // then throws out of the callback.
                                throw new ApplicationException(respData.Msg);
                            case 10066:
                                //验证未通过
                                resultObj.Code = 10066;
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.TOKEN_VERIFY_1ERR), SharpRaven.Data.ErrorLevel.Error);
                                break;
                            case 100024001:
                                //License已过期
                                Basis.IsOnceErr = true;
                                // Expired licence again sets the shared Basis.IsOnceErr flag in
                                // addition to the result.
                                resultObj.Code = 100024001;
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.LICENSE_ISEXPIRED_ERR), SharpRaven.Data.ErrorLevel.Error);
                                break;
                            case 10003:
                            case 20003:
                                //  验证参数未通过
                                resultObj.Code = 10003;
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.VERRIFED_ERR_1), SharpRaven.Data.ErrorLevel.Error);
                                break;
                            default:
                                LogUtil.WriteLog(urlInfo.GetQuotaChangeNoticeUrl(), StaticConst.REQ_DATA_URLString + respData.Msg);
                                resultObj.Msg = respData.Msg;
                                break;
                        }
                    });
            }
            catch (FlurlHttpException)
            {
            }
            catch (Exception ex)
            {
                // Handles wrapped exceptions only; direct FlurlHttpException and timeouts are
                // swallowed by the empty handler above.
                if (ex.InnerException.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    resultObj.Msg = this.TransMsg(StaticConst.SVR_REQ_TIMEOUT); //超时错误爆错
                    LogUtil.WriteLog(urlInfo.GetQuotaChangeNoticeUrl(), StaticConst.REQ_DATA_URLString + resultObj.Msg);
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT5String, Basis.UserName, resultObj.Msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else if (ex.InnerException.GetType() == typeof(FlurlHttpException))
                {
                    string errcode = ex.InnerException.Message.Split(':')[0];

                    // Non-timeout failures here use the PRO_UNUSABLE_ERR text instead of the
                    // SVR_REQ_ERR text used by the data-change list.
                    resultObj.Msg = this.TransMsg(StaticConst.PRO_UNUSABLE_ERR) + StaticConst.BRAKETString + errcode + StaticConst.BRAKETBRString; //组织响应错误爆错
                    LogUtil.WriteLog(urlInfo.GetQuotaChangeNoticeUrl(), StaticConst.REQ_DATA_URLString + errcode);
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT5String, Basis.UserName, resultObj.Msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else
                {
                    // Any other inner type uses the outer exception message inside the same
                    // brackets.
                    resultObj.Msg = this.TransMsg(StaticConst.PRO_UNUSABLE_ERR) + StaticConst.BRAKETString + ex.Message + StaticConst.BRAKETBRString; //组织响应错误爆错
                    LogUtil.WriteLog(urlInfo.GetQuotaChangeNoticeUrl(), StaticConst.REQ_DATA_URLString + ex.Message.ToString());
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT4String, Basis.UserName, resultObj.Msg, ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
            }
            return (resultObj.Data, resultObj.Msg, resultObj.Code);
        }

        /// <summary>
        /// 获取系统消息数据
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pageSize">每页数据规格</param>
        /// <returns></returns>
        public (ProInnerNotice notice, string msg, int code) GetInnerNoticeList(int page, int pageSize)
        {
            // Starts with Code -1 and an empty ProInnerNotice, replaced only by non-null server
            // data.
            ActionResultEVRIVOPro<ProInnerNotice> resultObj = new BrabeLia.ActionResultEVRIVOPro<ProInnerNotice>() { Data = new ProInnerNotice(), Msg = string.Empty, Code = -1 };
            try
            {
                LogUtil.WriteLog(this.urlInfo.GetInnerNoticeUrl(), StaticConst.REQ_DATA_URLString);

                //请求数据
                Dictionary<string, object> sendParam = new Dictionary<string, object>();
                sendParam.Add(StaticConst.SMMTOKENString, Basis.EvrivoBaseToken);
                sendParam.Add(StaticConst.PAGEString, page);
                // Only token and paging are sent; this request carries no language name, unlike
                // the other list calls.
                sendParam.Add(StaticConst.PAGESIZEString, pageSize);
                
                // Posted through PostHttpsReq, with the same shared callback mapping as the other
                // lists.
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<ProInnerNotice>>(this.urlInfo.GetInnerNoticeUrl(), sendParam,
                    (respData) =>
                    {
                        // Same code mapping as the other lists, including folding 20003 into
                        // 10003.
                        switch (respData.Code)
                        {
                            case 0:
                            case 200:
                                //请求成功,并返回数据
                                if (respData.Data != null)
                                {
                                    resultObj.Code = 200;
                                    resultObj.Data = respData.Data;
                                    return;
                                }
                                break;
                            case 10020003:
                                //系统维护中
                                resultObj.Code = 10020003;
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.PRO_DISABLE_API_ERR), SharpRaven.Data.ErrorLevel.Error);
                                // Maintenance throws after setting Code and Msg, exactly as in the
                                // other lists.
                                throw new ApplicationException(respData.Msg);
                            case 10066:
                                //验证未通过
                                resultObj.Code = 10066;
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.TOKEN_VERIFY_1ERR), SharpRaven.Data.ErrorLevel.Error);
                                break;
                            case 100024001:
                                //License已过期
                                Basis.IsOnceErr = true;
                                // Expired licence sets Basis.IsOnceErr here too, so any of the
                                // three lists can raise the flag.
                                resultObj.Code = 100024001;
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.LICENSE_ISEXPIRED_ERR), SharpRaven.Data.ErrorLevel.Error);
                                break;
                            case 10003:
                            case 20003:
                                //  验证参数未通过
                                resultObj.Code = 10003;
                                resultObj.Msg = respData.Msg;
                                LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMATString, Basis.UserName, StaticConst.VERRIFED_ERR_1), SharpRaven.Data.ErrorLevel.Error);
                                break;
                            default:
                                LogUtil.WriteLog(urlInfo.GetInnerNoticeUrl(), StaticConst.REQ_DATA_URLString + respData.Msg);
                                resultObj.Msg = respData.Msg;
                                break;
                        }
                    });
            }
            catch (FlurlHttpException)
            {
            }
            catch (Exception ex)
            {
                // The timeout and Flurl branches log with LOG_FORMAT6String here rather than
                // LOG_FORMAT5String; the user-facing text is built the same way.
                if (ex.InnerException.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    resultObj.Msg = this.TransMsg(StaticConst.SVR_REQ_TIMEOUT); //超时错误爆错
                    LogUtil.WriteLog(urlInfo.GetInnerNoticeUrl(), StaticConst.REQ_DATA_URLString + resultObj.Msg);
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT6String, Basis.UserName, resultObj.Msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else if (ex.InnerException.GetType() == typeof(FlurlHttpException))
                {
                    string errcode = ex.InnerException.Message.Split(':')[0];

                    // Like the quota list, failures are reported with the PRO_UNUSABLE_ERR text.
                    resultObj.Msg = this.TransMsg(StaticConst.PRO_UNUSABLE_ERR) + StaticConst.BRAKETString + errcode + StaticConst.BRAKETBRString; //组织响应错误爆错
                    LogUtil.WriteLog(urlInfo.GetInnerNoticeUrl(), StaticConst.REQ_DATA_URLString + errcode);
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT6String, Basis.UserName, resultObj.Msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else
                {
                    // The outer exception message is used for unrecognised inner types.
                    resultObj.Msg = this.TransMsg(StaticConst.PRO_UNUSABLE_ERR) + StaticConst.BRAKETString + ex.Message + StaticConst.BRAKETBRString; //组织响应错误爆错
                    LogUtil.WriteLog(urlInfo.GetInnerNoticeUrl(), StaticConst.REQ_DATA_URLString + ex.Message.ToString());
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT4String, Basis.UserName, resultObj.Msg, ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
            }
            return (resultObj.Data, resultObj.Msg, resultObj.Code);
        }

        /// <summary>
        /// 用户已读（通知）
        /// </summary>
        /// <param name="type">消息类型（1所有已读；2部分已读）</param>
        /// <param name="messages">已读信息集合</param>
        /// <param name="markAll">markedAll是否全部已标记至已读 1 是 0 否</param>
        /// <returns></returns>
        public (string msg, int code) MarkNoticeAsRead(string type, List<string> messages, bool markAll = false)
        {
            // No Data is set because only Msg and Code are returned. Code is not assigned anywhere
            // in this method, so every path returns -1 and only Msg differs between outcomes.
            ActionResultEVRIVOPro<ProInnerNotice> resultObj = new BrabeLia.ActionResultEVRIVOPro<ProInnerNotice>() { Msg = string.Empty, Code = -1 };

            try
            {
                LogUtil.WriteLog(urlInfo.GetUserReadUrl(), StaticConst.REQ_DATA_URLString);

                //请求数据
                Dictionary<string, object> sendParam = new Dictionary<string, object>();
                // Unlike the list calls, no token is added to this request.
                sendParam.Add(StaticConst.TYPEString, type);
                // The list is sent as an array.
                sendParam.Add(StaticConst.MESSAGESString, messages.ToArray());
                // The flag goes out as 1 or 0.
                sendParam.Add(StaticConst.MARKEDALLString, markAll ? 1 : 0);               
                sendParam.Add(StaticConst.LANGString, this.langMan.GetLangName());
                // Sent as a JSON body through PostJsonRequest and parsed as a plain Response.
                HttpWebResponseUtility.PostJsonRequest<Response>(this.urlInfo.GetUserReadUrl(), sendParam,
                    (respData) =>
                    {
                        // Success leaves the result untouched. Any other code copies the server
                        // message and logs it with the URL.
                        switch (respData.Code)
                        {
                            case 0:
                            case 200:                            
                                break;
                            default:
                                LogUtil.WriteLog(urlInfo.GetUserReadUrl(), StaticConst.REQ_DATA_URLString + respData.Msg);
                                resultObj.Msg = respData.Msg;
                                break;
                        }
                    });
            }
            catch (FlurlHttpException ex)
            {
                // Unlike the list methods, a direct Flurl failure is not swallowed: the `is` test
                // also matches subclasses of the timeout type, and the translated message is
                // logged against the URL only.
                resultObj.Msg = this.TransMsg(ex is FlurlHttpTimeoutException ? StaticConst.SVR_REQ_TIMEOUT : StaticConst.SVR_REQ_ERR);
                LogUtil.WriteLog(urlInfo.GetUserReadUrl(), StaticConst.REQ_DATA_URLString + resultObj.Msg);
            }
            catch (Exception ex)
            {
                // Wrapped exceptions get the same exact-type branching as the list methods, with
                // SVR_REQ_ERR text for non-timeout failures.
                if (ex.InnerException.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    resultObj.Msg = this.TransMsg(StaticConst.SVR_REQ_TIMEOUT); //超时错误爆错
                    LogUtil.WriteLog(urlInfo.GetUserReadUrl(), StaticConst.REQ_DATA_URLString + resultObj.Msg);
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT6String, Basis.UserName, resultObj.Msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else if (ex.InnerException.GetType() == typeof(FlurlHttpException))
                {
                    // Keeps the text before the first colon of the inner message; a message
                    // without a colon is kept whole.
                    string errcode = ex.InnerException.Message.Split(':')[0];

                    resultObj.Msg = this.TransMsg(StaticConst.SVR_REQ_ERR) + StaticConst.BRAKETString + errcode + StaticConst.BRAKETBRString; //组织响应错误爆错
                    LogUtil.WriteLog(urlInfo.GetUserReadUrl(), StaticConst.REQ_DATA_URLString + errcode);
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT6String, Basis.UserName, resultObj.Msg, ex.InnerException.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else
                {
                    // Unrecognised inner types put the outer exception message inside the
                    // brackets.
                    resultObj.Msg = this.TransMsg(StaticConst.SVR_REQ_ERR) + StaticConst.BRAKETString + ex.Message + StaticConst.BRAKETBRString; //组织响应错误爆错
                    LogUtil.WriteLog(urlInfo.GetUserReadUrl(), StaticConst.REQ_DATA_URLString + ex.Message.ToString());
                    LogUtil.WriteLog(string.Format(StaticConst.LOG_FORMAT4String, Basis.UserName, resultObj.Msg, ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
            }
            // Success, server errors and exceptions all return code -1, so success shows only as
            // an empty message.
            return (resultObj.Msg, resultObj.Code);
        }

    }
}
