/*
 * Fetches three kinds of paged notice lists (data changes, indicator changes and internal
 * messages) and marks notices as read, each through one HTTP call whose outcome comes back as a
 * tuple of payload, message and status code. Each public method only forwards to a private
 * counterpart. Each private method builds a parameter dictionary, sends it with a callback that
 * maps the server's result code onto the local code and msg variables, and turns any thrown
 * exception into a translated, logged message. Every call reads _urlInfo and _langman, so the
 * constructor must have set them first. Basis.IsOnceErr is shared global state that the fetch
 * callbacks can set.
 */
using GalmeDor;
using static GalmeDor.Basis;
using EvroRel;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ElveMex
{

    /// <summary>
    /// 通知操作
    /// </summary>
    public class ProNoticeOperation
    {
        /// <summary>
        /// Supplies the endpoint URL for each request; it is built once from the current language
        /// and then reused by all four calls.
        /// </summary>
        private UrlInfo _urlInfo;
        /// <summary>
        /// Provides text translation for TransMsg and the apicode value sent by every request
        /// except the internal message fetch; if it is null, reading ApiCode throws inside the try
        /// and the request method ends in its generic catch branch.
        /// </summary>
        private LangMan _langman;

        public ProNoticeOperation()
        {
            // The URL helper and _langman come from the same EVRIVOBaseLang object, so the
            // endpoints and the apicode follow one language setting.
            _urlInfo = new UrlInfo(EVRIVOBaseLang.Lang);
            _langman = EVRIVOBaseLang;
        }

        /// <summary>
        /// 翻译语言
        /// </summary>
        /// <param name="sourceText">翻译语言</param>
        public string TransMsg(string sourceText)
        {
            // Without a language manager the text comes back untranslated, so the error messages
            // built in the catch blocks still have some text instead of failing.
            if (this._langman != null)
            {
                return this._langman.TransText(sourceText);
            }
            return sourceText;
        }

        /// <summary>
        /// 获取数据变动通知
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pageSize">页行数</param>
        public (ProDataChangeNotice changeNotice, string msg, int code) GetDataChangeNoticeList(int page, int pageSize)
        {
            // The wrapper returns the private method's tuple unchanged; code 200 means success and
            // -1 means no handled result, so callers should check the code before using the
            // payload.
            return GetDataChangeNoticeList1(page, pageSize);
        }

        /// <summary>
        /// 获取指标变动通知
        /// </summary>
        public (QuotaChangeNotice changeNotice, string msg, int code) GetQuotaChangeNoticeList(int page, int pageSize, string keyword, string[] categories, INDICATOR_CHANGE_NOTICE_TYPE type)
        {
            return GetQuotaChangeNoticeList1(page, pageSize, keyword, categories, type);
        }

        /// <summary>
        /// 获取内部消息
        /// </summary>
        public (ProInnerNotice changeNotice, string msg, int code) GetInnerNoticeList(int page, int pageSize)
        => GetInnerNoticeList1(page, pageSize);

        /// <summary>
        /// 将消息标记为已读
        /// </summary>
        public (string msg, int code) MarkNoticeAsRead(string type, List<string> messages, bool markAll = false)
        {
            return MarkNoticeAsRead1(type, messages, markAll);
        }

        /// <summary>
        /// 获取数据变动通知
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pageSize">页行数</param>
        private (ProDataChangeNotice changeNotice, string msg, int code) GetDataChangeNoticeList1(int page, int pageSize)
        {
            // The description is empty, so the log lines below carry no parameter text after their
            // labels.
            string description = "";
            ProDataChangeNotice data = new ProDataChangeNotice();
            string msg = Basis.EVRIVOBaseDefault;
            // The value -1 stays if the callback never assigns a code, or if the server reports
            // success with no data, or if the code is one not listed below; callers then get the
            // default or server message.
            int code = -1;
            try
            {
                LogUtil.Info(nameof(ProNoticeOperation), $"获取数据变动通知列表，执行方法：{description}");
                Dictionary<string, object> _params = new Dictionary<string, object>();
                // This fetch sends the stored access token, the paging values and apicode as
                // query-style parameters through PostQueryRequest.
                _params.Add("access_token", Basis.EVRIVOBaseToken);
                _params.Add("page", page);
                _params.Add("pageSize", pageSize);
                _params.Add("apicode", _langman.ApiCode);
                // The callback writes into the captured locals data, code and msg; the return at
                // the end reports whatever the callback has assigned by then.
                EVRIVOHttpClient.PostQueryRequest<ActionResultEVRIVOPro<ProDataChangeNotice>>(_urlInfo.GetDataChangeNoticeUrl(), _params, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // A success code with null Data does not count as success: it breaks
                            // out to the warning below, so code stays -1 and msg becomes the
                            // server message.
                            if (result.Data != null)
                            {
                                code = 200;
                                data = result.Data;
                                return;
                            }
                            break;
                        // Unlike the other codes, this one throws; if the exception reaches the
                        // catch below, code keeps 10020003 but msg is overwritten by the catch
                        // branch text.
                        case 10020003:
                            code = 10020003;
                            msg = result.Msg;
                            throw new ApplicationException(result.Msg);
                        case 10066:
                            code = 10066;
                            msg = result.Msg;
                            return;
                        case 100024001:
                            // This code also raises the global IsOnceErr flag before returning, so
                            // the state persists beyond this call.
                            Basis.IsOnceErr = true;
                            code = 100024001;
                            msg = result.Msg;
                            return;
                        // Both 10003 and 20003 are reported to the caller as 10003, so callers
                        // cannot tell the two server codes apart.
                        case 10003:
                        case 20003:
                            code = 10003;
                            msg = result.Msg;
                            return;
                    }
                    // Any code not listed above ends here: a warning is logged, msg takes the
                    // server text and code stays -1.
                    LogUtil.Warn(nameof(ProNoticeOperation), $"获取数据变动通知，参数：{description} 失败：{result.Msg}");
                    msg = result.Msg;
                }, true);

            }
            catch (Exception ex)
            {
                // A wrapped exception is classified by its inner cause, so a timeout wrapped by
                // the task layer still takes the timeout branch.
                var innerEx = ex.InnerException ?? ex;
                if (innerEx is EVRIVOHttpTimeoutException)
                {
                    // This branch alone uses Basis.TransMsg rather than this class's TransMsg, and
                    // msg holds only the translated timeout text with no exception detail.
                    msg = Basis.TransMsg(EVRIVOBaseHttpTimeOut);
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{msg}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.InnerException?.Message ?? msg}", SharpRaven.Data.ErrorLevel.Error);
                }
                else if (innerEx is TaskCanceledException || innerEx is EVRIVOHttpException)
                {
                    string message = innerEx.Message;
                    // For an inner message "connection reset", msg becomes the translated network
                    // text, a newline, "connection reset", then EVRIVOBaseInfo appended directly.
                    msg = TransMsg(EVRIVOBaseNetException) + Environment.NewLine + message + EVRIVOBaseInfo;
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{message}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.InnerException?.Message ?? msg}", SharpRaven.Data.ErrorLevel.Error);

                }
                else
                {
                    // The fallback uses the outer exception's message, not innerEx, so wrapper
                    // text shows up here.
                    msg = TransMsg(EVRIVOBaseNetException) + Environment.NewLine + ex.Message + EVRIVOBaseInfo;
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{ex.Message}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.Message}", SharpRaven.Data.ErrorLevel.Error);
                }
            }
            // On an exception, data is still the empty object created at the start, never null.
            return (data, msg, code);
        }

        /// <summary>
        /// 获取指标变动通知
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pageSize">页行数</param>
        /// <param name="keyword">指标名称</param>
        /// <param name="categories">指标类别</param>
        /// <param name="type">类型 0 已发布 1待发布</param>
        private (QuotaChangeNotice changeNotice, string msg, int code) GetQuotaChangeNoticeList1(int page, int pageSize, string keyword, string[] categories, INDICATOR_CHANGE_NOTICE_TYPE type)
        {
            string description = "";
            // An empty QuotaChangeNotice is the payload returned on every path except success.
            QuotaChangeNotice data = new QuotaChangeNotice();
            string msg = Basis.EVRIVOBaseDefault;
            int code = -1;
            // 获取指标变动通知
            try
            {
                LogUtil.Info(nameof(ProNoticeOperation), $"获取数据变动通知列表，执行方法：{description}");
                Dictionary<string, object> _params = new Dictionary<string, object>();
                _params.Add("access_token", Basis.EVRIVOBaseToken);
                _params.Add("page", page);
                _params.Add("pageSize", pageSize);
                // The category array and the enum type, cast to int, go as JSON fields with the
                // keyword as indicator_name, which is why this call uses PostJsonRequest.
                _params.Add("category", categories);
                _params.Add("type", (int)type);
                _params.Add("indicator_name", keyword);
                _params.Add("apicode", _langman.ApiCode);
                // The result mapping matches the data change fetch case for case, so a change to
                // the code handling should be made in all three fetch methods.
                EVRIVOHttpClient.PostJsonRequest<ActionResultEVRIVOPro<QuotaChangeNotice>>(_urlInfo.GetQuotaChangeNoticeUrl(), _params, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            if (result.Data != null)
                            {
                                code = 200;
                                data = result.Data;
                                return;
                            }
                            break;
                        case 10020003:
                            code = 10020003;
                            msg = result.Msg;
                            // As in the data change fetch, the thrown exception leaves code at
                            // 10020003 while the catch replaces msg.
                            throw new ApplicationException(result.Msg);
                        case 10066:
                            code = 10066;
                            msg = result.Msg;
                            return;
                        case 100024001:
                            Basis.IsOnceErr = true;
                            code = 100024001;
                            msg = result.Msg;
                            return;
                        case 10003:
                        case 20003:
                            code = 10003;
                            msg = result.Msg;
                            return;
                    }
                    LogUtil.Warn(nameof(ProNoticeOperation), $"获取数据变动通知，参数：{description} 失败：{result.Msg}");
                    msg = result.Msg;
                }, true);

            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException ?? ex;
                if (innerEx is EVRIVOHttpTimeoutException)
                {
                    // Here the timeout text goes through this class's TransMsg, which falls back
                    // to the raw key when _langman is null.
                    msg = TransMsg(EVRIVOBaseHttpTimeOut);
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{msg}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.InnerException?.Message ?? msg}", SharpRaven.Data.ErrorLevel.Error);
                }
                else if (innerEx is TaskCanceledException || innerEx is EVRIVOHttpException)
                {
                    string message = innerEx.Message;
                    // The indicator method uses EVRIVOBaseERRNET as the message prefix, while
                    // the other methods use EVRIVOBaseNetException.
                    msg = TransMsg(EVRIVOBaseERRNET) + Environment.NewLine + message + EVRIVOBaseInfo;
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{message}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.InnerException?.Message ?? msg}", SharpRaven.Data.ErrorLevel.Error);

                }
                else
                {
                    // The generic branch uses the outer exception message, following the same
                    // layout as the branch above.
                    msg = TransMsg(EVRIVOBaseERRNET) + Environment.NewLine + ex.Message + EVRIVOBaseInfo;
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{ex.Message}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.Message}", SharpRaven.Data.ErrorLevel.Error);
                }
            }
            return (data, msg, code);
        }

        /// <summary>
        /// 获取内部消息
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pageSize">页行数</param>
        private (ProInnerNotice changeNotice, string msg, int code) GetInnerNoticeList1(int page, int pageSize)
        {
            // Only this method and the mark-read method set a description, so only their log lines
            // name the operation.
            string description = "获取内部消息";
            ProInnerNotice data = new ProInnerNotice();
            string msg = Basis.EVRIVOBaseDefault;
            int code = -1;
            try
            {
                LogUtil.Info(nameof(ProNoticeOperation), $"获取数据变动通知列表，执行方法：{description}");
                Dictionary<string, object> _params = new Dictionary<string, object>();
                // No apicode is added here, unlike the other three requests, so this result does
                // not depend on _langman.ApiCode.
                _params.Add("access_token", Basis.EVRIVOBaseToken);
                _params.Add("page", page);
                _params.Add("pageSize", pageSize);
                // This fetch goes through SendPostRequest, while the other two fetches use
                // PostQueryRequest and PostJsonRequest.
                EVRIVOHttpClient.SendPostRequest<ActionResultEVRIVOPro<ProInnerNotice>>(_urlInfo.GetInnerNoticeUrl(), _params, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // The same rule holds as in the other fetches: success with null Data
                            // falls through to the warning with code -1.
                            if (result.Data != null)
                            {
                                code = 200;
                                data = result.Data;
                                return;
                            }
                            break;
                        case 10020003:
                            code = 10020003;
                            msg = result.Msg;
                            throw new ApplicationException(result.Msg);
                        case 10066:
                            code = 10066;
                            msg = result.Msg;
                            return;
                        case 100024001:
                            Basis.IsOnceErr = true;
                            code = 100024001;
                            msg = result.Msg;
                            return;
                        case 10003:
                        case 20003:
                            code = 10003;
                            msg = result.Msg;
                            return;
                    }
                    LogUtil.Warn(nameof(ProNoticeOperation), $"获取数据变动通知，参数：{description} 失败：{result.Msg}");
                    msg = result.Msg;
                }, true);

            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException ?? ex;
                if (innerEx is EVRIVOHttpTimeoutException)
                {
                    // As in the other methods, a timeout produces only the translated timeout
                    // text, without the exception message.
                    msg = TransMsg(EVRIVOBaseHttpTimeOut);
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{msg}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.InnerException?.Message ?? msg}", SharpRaven.Data.ErrorLevel.Error);
                }
                else if (innerEx is TaskCanceledException || innerEx is EVRIVOHttpException)
                {
                    string message = innerEx.Message;
                    msg = TransMsg(EVRIVOBaseNetException) + Environment.NewLine + message + EVRIVOBaseInfo;
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{message}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.InnerException?.Message ?? msg}", SharpRaven.Data.ErrorLevel.Error);

                }
                else
                {
                    // Built like the other fetch methods: translated prefix, newline, outer
                    // exception message, EVRIVOBaseInfo.
                    msg = TransMsg(EVRIVOBaseNetException) + Environment.NewLine + ex.Message + EVRIVOBaseInfo;
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{ex.Message}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.Message}", SharpRaven.Data.ErrorLevel.Error);
                }
            }
            return (data, msg, code);
        }

        /// <summary>
        /// 标记用户已读
        /// </summary>
        /// <param name="type">类型 0 代表消息，1代表数据变动，2代表指标变动</param>
        /// <param name="messages">消息见 ,GetDataChangeNotice-1指标变动消息</param>
        /// <param name="markAll">是否全部已读</param>
        private (string msg, int code) MarkNoticeAsRead1(string type, List<string> messages, bool markAll = false)
        {
            string description = "标记用户已读";
            // No payload is returned here, so the tuple carries only the message and the code.
            string msg = Basis.EVRIVOBaseDefault;
            int code = -1;
            try
            {
                LogUtil.Info(nameof(ProNoticeOperation), $"获取数据变动通知列表，执行方法：{description}");
                Dictionary<string, object> _params = new Dictionary<string, object>();
                // Unlike the fetches, this request sends no access_token; type is passed as the
                // caller's string.
                _params.Add("type", type);
                // A null messages list throws at ToArray inside the try, so it ends in the generic
                // catch branch rather than reaching the server.
                _params.Add("messages", messages.ToArray());
                // The flag is sent as 1 or 0; with markAll true the messages array is still sent
                // as given.
                _params.Add("all", markAll ? 1 : 0);
                _params.Add("apicode", _langman.ApiCode);
                // The reply is read as a plain Response, so success depends on the code alone,
                // with no data check.
                EVRIVOHttpClient.PostJsonRequest<Response>(_urlInfo.GetUserReadUrl(), _params, (result) =>
                {
                    switch (result.Code)
                    {
                        // Success sets code to 200 and leaves msg at the default.
                        case 0:
                        case 200:
                            code = 200;
                            break;
                        // Every code other than 0 or 200, including the ones the fetch methods
                        // treat specially, only logs and copies the server message, and code stays
                        // -1.
                        default:
                            LogUtil.Warn(nameof(ProNoticeOperation), $"获取数据变动通知，参数：{description} 失败：{result.Msg}");
                            msg = result.Msg;
                            break;
                    }
                }, true);

            }
            catch (Exception ex)
            {
                var innerEx = ex.InnerException ?? ex;
                if (innerEx is EVRIVOHttpTimeoutException)
                {
                    msg = TransMsg(EVRIVOBaseHttpTimeOut);
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{msg}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.InnerException?.Message ?? msg}", SharpRaven.Data.ErrorLevel.Error);
                }
                else if (innerEx is TaskCanceledException || innerEx is EVRIVOHttpException)
                {
                    string message = innerEx.Message;
                    // Here the newline comes before the translated text and EVRIVOBaseInfo is
                    // not appended, so this message differs in layout from the fetch methods.
                    msg = $"{Environment.NewLine}{TransMsg(EVRIVOBaseNetException)}{message}";
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{message}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.InnerException?.Message ?? msg}", SharpRaven.Data.ErrorLevel.Error);

                }
                else
                {
                    // For an exception message "boom", msg is a newline, then the translated
                    // network text, then "boom", with no separator between the last two.
                    msg = $"{Environment.NewLine}{TransMsg(EVRIVOBaseNetException)}{ex.Message}";
                    LogUtil.Error(nameof(ProNoticeOperation), $"获取数据变动通知发生错误,参数{description}：{ex.Message}");
                    LogUtil.WriteLog($"{Environment.NewLine}用户{Basis.EVRIVOBaseUsername}{description}获取数据变动通知发现服务器故障-{ex.Message}", SharpRaven.Data.ErrorLevel.Error);
                }
            }
            // A failure that raised an exception returns code -1 with the built message, because
            // no catch branch assigns a code.
            return (msg, code);
        }
    }
}
