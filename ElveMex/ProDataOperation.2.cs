/*
 * Serves quota type trees, quota descriptions, standard and entity series data, and user groups to
 * its callers. It calls HttpWebResponseUtility and unpacks ActionResultEVRIVOPro replies in
 * callbacks that write the calling method's locals. Tree and quota-info reads try the local caches
 * first and fall back to a remote fetch, which splits the reply and writes it back into those
 * caches. Data calls share static state in Basis: they read EvrivoBaseToken and, on some result
 * codes, clear it and set IsOnceErr, OnceErrMsg or AuthCode. The static Deal* helpers and the
 * Trans* methods turn returned rows into date-aligned lists and DataTables.
 */
using System;
using expo = NetOffice.ExcelApi;
using System.Collections.Generic;
using Flurl.Http;
using BrabeLia;
using GalmeDor;
using SharpRaven.Data;
using System.Linq;
using Newtonsoft.Json;
using System.Text;
using System.Data;
using System.Globalization;
using System.Web;

namespace ElveMex
{
    /// <summary>
    /// Per instance it holds only the language objects and three cache handles; the token, the user
    /// name and the error flags live in Basis and are shared by every instance.
    /// </summary>
    public class ProDataOperation
    {
        /// <summary>
        /// Built once in the constructor from the language that Basis.EvrivoBaseLang.GetLang()
        /// returns at that moment, whereas langMan is asked for the language on each call.
        /// </summary>
        private UrlInfo urlInfo;
        /// <summary>
        /// Same object as Basis.EvrivoBaseLang at construction; TransMsg returns its input
        /// unchanged when this is null.
        /// </summary>
        LangMan langMan;
        /// <summary>
        /// Cache for the standard quota tree, read by GetLocalTypeTreeList, GetLocalDetailTreeList
        /// and GetLocalUndefinedDetailTreeList and written by DetailProCacheHandle.
        /// </summary>
        ProCacheJs proCacheJs = new ProCacheJs(TableFileType.CACHE_QUOTA_TYPE);
        /// <summary>
        /// Separate cache for the entity tree, read by GetLocalMtdDataType and GetLocalEntTreeList
        /// and written by DetailMtdCacheHandle.
        /// </summary>
        ProCacheJs proEntCacheJs = new ProCacheJs(TableFileType.CACHE_QUOTA_TYPE_MORE);
        /// <summary>
        /// Store for quota descriptions: GetInitQuotaInfoRaw and GetMyGroupinfo write fetched
        /// entries into it and GetLocalQuotaInfo reads from it, which is what lets a localFirst
        /// lookup in GetQuotaInfo skip the network.
        /// </summary>
        ProCache evrivoDataDb = new ProCache(ProUtils.CacheSqliteFileName);
        public ProDataOperation()
        {
            urlInfo = new UrlInfo(Basis.EvrivoBaseLang.GetLang());
            langMan = Basis.EvrivoBaseLang;
        }
        /// <summary>
        /// Answers from the cached type tree when it holds at least one entry, filling only
        /// QuotaTypes and returning an empty message and -1. The value -1 is also what every fetch
        /// in this class returns when no server code was recorded. A null or empty cache triggers
        /// GetRemoteTypeTreeList, whose reply also refills the cache.
        /// </summary>
        public (proQuotaTypeAndInfo, string, int) GetLocalTypeTreeList()
        {
            List<ProRespQuotaType> respQuotaTypes = proCacheJs.QueryTypeTreeInfo<ProRespQuotaType>();
            if (respQuotaTypes == null || respQuotaTypes.Count <= 0)
            {
                return GetRemoteTypeTreeList();
            }
            proQuotaTypeAndInfo proQuotaTypeAndInfo = new proQuotaTypeAndInfo {
                QuotaTypes = respQuotaTypes
            };
            return (proQuotaTypeAndInfo, string.Empty, -1);
        }
        /// <summary>
        /// Reads the detail tree from the same cache as the type tree, with no remote fallback, so
        /// it returns whatever the cache query gives before the first remote load.
        /// </summary>
        public List<ProRespQuotaType> GetLocalDetailTreeList()
        {
            return proCacheJs.QueryDetailTreeInfo<ProRespQuotaType>();
        }

        /// <summary>
        /// 从本地获取未定义目录书节点信息
        /// </summary>
        /// <returns></returns>
        public List<ProRespQuotaType> GetLocalUndefinedDetailTreeList()
        {
            // No remote fallback here either; the result is whatever the cache query returns.
            return proCacheJs.QueryDetailTreeInfoUndefined<ProRespQuotaType>();
        }
        /// <summary>
        /// Fetches the tree and, only when the list has entries, splits and caches it through
        /// DetailProCacheHandle. The server message and code pass through unchanged in both cases.
        /// A null or empty list gives a null first item, so callers must check it before use.
        /// </summary>
        public (proQuotaTypeAndInfo, string, int) GetRemoteTypeTreeList()
        {
            var proTypeDetailTree = GetInitTypeTreeRaw();
            var resQuotaTypes = proTypeDetailTree.Item1;
            var errMsg = proTypeDetailTree.Item2;
            var errCode = proTypeDetailTree.Item3;
            if (resQuotaTypes != null && resQuotaTypes.Count > 0)
            {
                var prorespTrees = DetailProCacheHandle(resQuotaTypes);
                return (prorespTrees, errMsg, errCode);
            }
            else
            {
                return (null, errMsg, errCode);
            }
        }

        /// <summary>
        /// Collects display rows for a comma-separated id list. With localFirst the cache answers
        /// first, and only ids that are absent or have an empty QuotaName go to the server; without
        /// it every id goes. Example: ids "A,B,C" with only A cached gives noDataQuotaIds ",B,C",
        /// whose leading comma GetInitQuotaInfoRaw trims. Both branches do the same lookups; only
        /// the Standard branch copies the server's message and code into the result.
        /// </summary>
        public (List<ProQuotaInfoShow>, string,int) GetQuotaInfo(string quotaIds, DATA_CALC_TYPE dataCalcType, bool localFirst = false,
            ProDefineDetailSimplify proDefineDetail = null)
        {
            if (dataCalcType == DATA_CALC_TYPE.Standard)
            {
                string noDataQuotaIds = ProDefine.BLANK;
                List<ProQuotaInfoShow> infoShows = new List<ProQuotaInfoShow>();
                string errMsg = ProDefine.BLANK;
                int errCode = -1;
                if (localFirst)
                {
                    infoShows = GetLocalQuotaInfo(quotaIds);
                    string[] quotaIdArr = quotaIds.Split(',');
                    foreach (var t in quotaIdArr)
                    {
                        // FirstOrDefault compares with exact string equality, so spaces around ids
                        // in quotaIds, as in "A, B", make " B" miss a cached "B" and go to the
                        // server.
                        ProQuotaInfoShow item =  infoShows?.FirstOrDefault(d => d.QuotaId == t);
                        // A cached entry with an empty name counts as missing but stays in
                        // infoShows, and the server's entry for the same id is appended later, so
                        // the list can hold that id twice.
                        if (item == null || string.IsNullOrEmpty(item.QuotaName))
                        {
                            noDataQuotaIds = noDataQuotaIds + "," + t;
                        }
                    }
                }
                else
                {
                    noDataQuotaIds = quotaIds;
                }
                // Skipped when every id was found locally, which leaves the blank message and the
                // -1 code.
                if (!string.IsNullOrWhiteSpace(noDataQuotaIds))
                {
                    var proQuotaInfo = GetInitQuotaInfoRaw(noDataQuotaIds);
                    var proQuotaInfoRaw = proQuotaInfo.Item1;
                    var errMsgTemp = proQuotaInfo.Item2;
                    var errCodeTemp = proQuotaInfo.Item3;
                    errMsg = errMsgTemp;
                    errCode = errCodeTemp;
                    // Remote rows are appended after the local ones, so the output lists cached
                    // hits first and then the server's order, not the order of quotaIds.
                    List<ProQuotaInfoShow> infoShowsRaw = DetailQuotaInfo(proQuotaInfoRaw);
                    infoShows.AddRange(infoShowsRaw);
                }
                return (infoShows,errMsg,errCode);
            }

            else
            {
                string noDataQuotaIds = ProDefine.BLANK;
                List<ProQuotaInfoShow> infoShows = new List<ProQuotaInfoShow>();
                string errMsg = ProDefine.BLANK;
                int errCode = -1;
                if (localFirst)
                {
                    infoShows = GetLocalQuotaInfo(quotaIds);
                    string[] quotaIdArr = quotaIds.Split(',');
                    foreach (var t in quotaIdArr)
                    {
                        ProQuotaInfoShow item = infoShows?.FirstOrDefault(d => d.QuotaId == t);
                        if (item == null || string.IsNullOrEmpty(item.QuotaName))
                        {
                            noDataQuotaIds = noDataQuotaIds + "," + t;
                        }
                    }
                }
                else
                {
                    noDataQuotaIds = quotaIds;
                }
                if (!string.IsNullOrWhiteSpace(noDataQuotaIds))
                {
                    var proQuotaInfo = GetInitQuotaInfoRaw(noDataQuotaIds);
                    var proQuotaInfoRaw = proQuotaInfo.Item1;
                    // This branch does not copy the server's message and code, so a non-Standard
                    // call reports a blank message and -1 even when the fetch failed.
                    List<ProQuotaInfoShow> infoShowsRaw = DetailQuotaInfo(proQuotaInfoRaw);
                    infoShows.AddRange(infoShowsRaw);
                }
                return (infoShows, errMsg, errCode);
            }
        }


        /// <summary>
        /// Same local-then-remote lookup as the overload above, with two differences. Blank
        /// quotaIds return an empty list at once. Missing ids that start with
        /// ProDefine.CALCULATE_QUOTAID are answered from proDefineDetail instead of the server.
        /// </summary>
        public (List<ProQuotaInfoShow>, string, int) GetQuotaInfo(string quotaIds,  bool localFirst, 
            ProDefineDetail proDefineDetail)
        {
            string noDataQuotaIds = ProDefine.BLANK;
            List<ProQuotaInfoShow> infoShows = new List<ProQuotaInfoShow>();
            string errMsg = ProDefine.BLANK;
            int errCode = -1;
            if (string.IsNullOrWhiteSpace(quotaIds))
            {
                return (infoShows, errMsg, errCode);
            }
            if (localFirst)
            {
                infoShows = GetLocalQuotaInfo(quotaIds);
                string[] quotaIdArr = quotaIds.Split(',');
                foreach (var t in quotaIdArr)
                {
                    ProQuotaInfoShow item = infoShows?.FirstOrDefault(d => d.QuotaId == t);
                    if (item == null || string.IsNullOrEmpty(item.QuotaName))
                    {
                        noDataQuotaIds = noDataQuotaIds + "," + t;
                    }
                }
            }
            else
            {
                noDataQuotaIds = quotaIds;
            }
            if (!string.IsNullOrWhiteSpace(noDataQuotaIds))
            {
                // Trimming here, and not only in GetInitQuotaInfoRaw, is needed so that the prefix
                // test below sees the first id rather than the leading comma the loop adds.
                noDataQuotaIds = noDataQuotaIds.Trim(',');
                // Only the start of the joined string is tested. When the first missing id has the
                // prefix, the whole remainder is answered by the single record copied from
                // proDefineDetail, no request is made, and errMsg and errCode stay blank and -1.
                // proDefineDetail must be non-null on this path.
                if (noDataQuotaIds.StartsWith(ProDefine.CALCULATE_QUOTAID))
                {
                    List<proQuotaInfo> noDataQuotaInfos = new List<proQuotaInfo>();
                    proQuotaInfo proQuotaInfo = new proQuotaInfo();
                    proQuotaInfo.DataLatest = proDefineDetail.dataLatest;
                    proQuotaInfo.DataStart = proDefineDetail.dataStart;
                    proQuotaInfo.FrequencyEn = proDefineDetail.frequency;
                    proQuotaInfo.Precision = proDefineDetail.precision;
                    proQuotaInfo.QuotaId = proDefineDetail.quotaId;
                    proQuotaInfo.QuotaName = proDefineDetail.quotaName;
                    proQuotaInfo.Source = proDefineDetail.source;
                    proQuotaInfo.TypeCode = proDefineDetail.TypeCode;
                    proQuotaInfo.Unit = proDefineDetail.unit;
                    proQuotaInfo.ValueType = proDefineDetail.valueType;
                    proQuotaInfo.ReferInfo = proDefineDetail.referInfo;
                    proQuotaInfo.ReferType = proDefineDetail.ReferType;
                    noDataQuotaInfos.Add(proQuotaInfo);
                    List<ProQuotaInfoShow> infoShowsRaw = DetailQuotaInfo(noDataQuotaInfos);
                    infoShows.AddRange(infoShowsRaw);
                }
                else
                {
                    var proQuotaInfo = GetInitQuotaInfoRaw(noDataQuotaIds);
                    var proQuotaInfoRaw = proQuotaInfo.Item1;

                    var errMsgTemp = proQuotaInfo.Item2;
                    var errCodeTemp = proQuotaInfo.Item3;
                    errMsg = errMsgTemp;
                    errCode = errCodeTemp;
                    List<ProQuotaInfoShow> infoShowsRaw = DetailQuotaInfo(proQuotaInfoRaw);
                    infoShows.AddRange(infoShowsRaw);
                }
            }
            return (infoShows, errMsg, errCode);
        }

        /// <summary>
        /// Passes the current language from langMan along with the ids, so the cache query runs for
        /// one language at a time.
        /// </summary>
        public List<ProQuotaInfoShow> GetLocalQuotaInfo(string quotaIds)
        {
            return evrivoDataDb.QueryQuotaFullInfo(quotaIds, langMan.GetLang());
        }

        /// <summary>
        /// Both overloads convert their ids through ProXlUtils.quotaIdToCalc and share
        /// GetInitStdData, so they differ only in input shape. Unlike RefreshStdData, no token
        /// check happens before the request is sent.
        /// </summary>
        public (proRespQuotaData, string, int) GetStdData(List<proReqQuotaIdMore> quotaIds, string start, string end, SortType sort ,LangString lang)
        {
            return GetInitStdData(ProXlUtils.quotaIdToCalc(quotaIds), start, end, sort, lang);
        }

        public (proRespQuotaData, string, int) GetStdData(string quotaIds, string start, string end, SortType sort, LangString lang)
        {
            return GetInitStdData(ProXlUtils.quotaIdToCalc(quotaIds), start, end, sort, lang);
        }

        /// <summary>
        /// Thin public entry to GetMtdData; all handling of result codes and of Basis state happens
        /// there.
        /// </summary>
        public (ProRespEntQuotaData, string ,int) RefreshMtdData(string quotaIds, string start, string end)
        {
            return GetMtdData(quotaIds, start, end);
        }
        /// <summary>
        /// 刷新表格 全量
        /// </summary>
        /// <param name="proDefines"></param>
        /// <returns></returns>
        public (proRespQuotaData,string,int) RefreshStdData(ProDefine proDefines)
        {
            // Full refresh: GetStdDataNew sends the date range stored in proDefines along with the
            // ids.
            return GetStdDataNew(proDefines);
        }

        /// <summary>
        /// 刷新表格 增量
        /// </summary>
        /// <param name="proDefines"></param>
        /// <returns></returns>
        public (proRespQuotaData,string ,int)  RefreshStdIncrementData(ProDefine proDefines)
        {
            // Incremental refresh: GetStdDataNewIncrement sends only the ids and the latestUpdate
            // time, with no date range.
            return GetStdDataNewIncrement(proDefines);
        }

        /// <summary>
        /// Requires Basis.EvrivoBaseToken: without it the method returns an empty result,
        /// ProDefine.ERRMSG_UNAUTH and -1 before any request. Otherwise it posts the ids from
        /// proDefine with its startDate and endDate, a fixed descending sort and the current
        /// language name. It then maps the reply code into the returned message and code.
        /// </summary>
        private (proRespQuotaData, string,int) GetStdDataNew(ProDefine proDefine)
        {
            string type = "全量";
            string title = "获取标准数据"+type;
            string errMsg = ProDefine.BLANK;
            int errCode = -1;
            proRespQuotaData proRespQuotaData = new proRespQuotaData();
            if (string.IsNullOrEmpty(Basis.EvrivoBaseToken))
            {
                return (proRespQuotaData, ProDefine.ERRMSG_UNAUTH, errCode);
            }
            // DealQuotaIdToCalc runs outside the try, so any exception it throws reaches the
            // caller directly instead of being logged here.
            List<proReqQuotaCalc> qCalcInfo = ProXlUtils.DealQuotaIdToCalc(proDefine);
            try
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                // An empty request string means proDefine yielded no ids; the method returns
                // before posting.
                string reqJson = GetRequestJs(qCalcInfo);
                if (string.IsNullOrEmpty(reqJson))
                {
                    LogUtil.WriteLog(title, "指标数据列表为空");
                    return (proRespQuotaData, "指标数据列表为空", errCode);
                }
                map.Add(ProDefine.REQ_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_JSON, reqJson);
                map.Add(ProDefine.REQ_START_DATE, proDefine.startDate);
                map.Add(ProDefine.REQ_END_DATE, proDefine.endDate);
                map.Add(ProDefine.REQ_SORT_TYPE, ProDefine.REQ_SORT_TYPE_DSC);
                map.Add(ProDefine.REQ_i18NLAN,langMan.GetLangName());
                // The callback writes errCode, errMsg and proRespQuotaData through the closure;
                // the tuple returned at the end holds whatever it set before PostHttpsReq
                // returned.
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<proRespQuotaData>>(
                    urlInfo.GetStdDataWithCalcUrl(), map,
                    (res) =>
                    {
                        switch (res.Code)
                        {
                            case ((int)EvrivoResultCode.OK):
                            case 200:
                                // A success code with null Data leaves errCode at -1 and the empty
                                // proRespQuotaData, so a success reply does not always come back
                                // as 200.
                                if (res.Data != null)
                                {
                                    errCode = 200;
                                    proRespQuotaData = res.Data;
                                }
                                return;
                            // Both codes are reported as 10003. This branch clears the shared
                            // token, so every later call that checks Basis.EvrivoBaseToken stops
                            // before sending until a new token is set. It also raises IsOnceErr
                            // with the server message.
                            case 10003:
                            case 20003:
                                Basis.IsOnceErr = true;
                                Basis.OnceErrMsg = res.Msg;
                                Basis.EvrivoBaseToken = ProDefine.BLANK;
                                Basis.AuthCode = "权限失效：" + res.Msg;
                                LogUtil.WriteLog(title, "权限失效通知：" + res.Msg);
                                errCode = 10003;
                                errMsg = res.Msg;
                                return;
                            // Clears the token and records the message like the case above, but
                            // leaves Basis.IsOnceErr untouched.
                            case 10066:
                                Basis.EvrivoBaseToken = ProDefine.BLANK;
                                Basis.OnceErrMsg = res.Msg;
                                Basis.AuthCode = "登录失效：" + res.Msg;
                                LogUtil.WriteLog(title, "登录失效通知：" + res.Msg);
                                errCode = 10066;
                                errMsg = res.Msg;
                                return;
                            case 100024001://数据接口调用达到免费次数的上限限制
                                // Keeps the token and raises only the once-error flag, so later
                                // calls still go out.
                                Basis.IsOnceErr = true;
                                errCode = 100024001;
                                errMsg = res.Msg;
                                return;
                            // Any other code logs and throws; errMsg is set first, but no tuple is
                            // returned because the throw leaves through the ApplicationException
                            // handler below.
                            default:
                                LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                                errMsg = res.Msg;
                                throw new ApplicationException(res.Msg);
                        }
                    });
            }
            catch (ApplicationException apex)
            {
                // An ApplicationException that arrives here is rethrown as a new one with the same
                // message, so callers see only the server text. Apart from errors from
                // DealQuotaIdToCalc, this is the only way the method ends in an exception rather
                // than a tuple.
                throw new ApplicationException(apex.Message);
            }
            catch (FlurlHttpTimeoutException fru)
            {
                LogUtil.WriteLog("标准数据请求超时", fru.Message);
            }
            catch (FlurlHttpException hfe)
            {
                LogUtil.WriteLog("标准数据请求异常", hfe.Message);
            }
            catch (Exception ex)
            {
                // Other failures, including ones that wrap a Flurl timeout as InnerException,
                // return the title plus the exception message; the timeout case also writes a
                // warning containing Basis.UserName.
                errMsg = title + ex.Message;
                if (ex.InnerException?.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    LogUtil.WriteLog(title, "服务器响应超时");
                    LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_TEMP,
                        Basis.UserName, "请求超时"), ErrorLevel.Warning);
                }
                else
                {
                    LogUtil.WriteLog(title, ex.Message);
                }
            }
            return (proRespQuotaData, errMsg, errCode);
        }
        /// <summary>
        /// 增量更新用的
        /// </summary>
        /// <param name="proDefine"></param>
        /// <returns></returns>
        private (proRespQuotaData, string,int) GetStdDataNewIncrement(ProDefine proDefine)
        {
            string type = "增量";
            string title = "获取标准数据" + type;
            string errMsg = ProDefine.BLANK;
            int errCode = -1;
            proRespQuotaData proRespQuotaData = new proRespQuotaData();
            if (string.IsNullOrEmpty(Basis.EvrivoBaseToken))
            {
                return (proRespQuotaData, ProDefine.ERRMSG_UNAUTH, errCode);
            }
            List<proReqQuotaCalc> qCalcInfo = ProXlUtils.DealQuotaIdToCalc(proDefine);
            try
            {
                LogUtil.WriteLog(title, $"调用耗时较长，请耐心等待！");
                Dictionary<string, object> map = new Dictionary<string, object>();
                string reqJson = GetRequestQidsJs(qCalcInfo);
                if (string.IsNullOrEmpty(reqJson))
                {
                    LogUtil.WriteLog(title, "指标数据列表为空");
                    return (proRespQuotaData, "指标数据列表为空", errCode);
                }
                // latestUpdate must match "yyyy-MM-dd HH:mm:ss" exactly. SpecifyKind labels the
                // parsed wall-clock time as UTC without shifting it, so the seconds sent treat it
                // as UTC whatever the machine's time zone. A null or differently shaped value
                // throws inside the try and ends in the general catch, which returns the title
                // plus the parse message and -1.
                DateTimeOffset _dt = (DateTimeOffset)DateTime.SpecifyKind(DateTime.ParseExact(
                    proDefine.latestUpdate, "yyyy-MM-dd HH:mm:ss",
                    CultureInfo.CurrentCulture), DateTimeKind.Utc);
                long _longValue = _dt.ToUnixTimeSeconds();
                map.Add(ProDefine.REQ_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_JSON, reqJson);
                map.Add(ProDefine.REQ_UPD_INC, "1");
                map.Add(ProDefine.REQ_UPD_LATEST, _longValue.ToString());
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<proRespQuotaData>>(
                    urlInfo.GetStdIncrementData(), map,
                    (res) =>
                    {
                        switch (res.Code)
                        {
                            case ((int)EvrivoResultCode.OK):
                            case 200:
                                if (res.Data != null)
                                {
                                    errCode = 200;
                                    proRespQuotaData = res.Data;
                                }
                                return;
                            case 10003:
                            case 20003:
                                Basis.IsOnceErr = true;
                                Basis.OnceErrMsg = res.Msg;
                                Basis.EvrivoBaseToken = ProDefine.BLANK;
                                Basis.AuthCode = "权限失效：" + res.Msg;
                                errCode = 10003;
                                errMsg = res.Msg;
                                return;
                            case 10066:
                                Basis.EvrivoBaseToken = ProDefine.BLANK;
                                Basis.OnceErrMsg = res.Msg;
                                Basis.AuthCode = "登录失效：" + res.Msg;
                                errCode = 10066;
                                errMsg = res.Msg;
                                return;
                            case 100024001://数据接口调用达到免费次数的上限限制
                                Basis.IsOnceErr = true;
                                errCode = 100024001;
                                errMsg = res.Msg;
                                return;
                            default:
                                LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                                errMsg = res.Msg;
                                throw new ApplicationException(res.Msg);
                        }
                    });
            }
            catch (ApplicationException apex)
            {
                throw new ApplicationException(apex.Message);
            }
            catch (FlurlHttpTimeoutException fru)
            {
                LogUtil.WriteLog("标准数据请求超时", fru.Message);
            }
            catch (FlurlHttpException hfe)
            {
                LogUtil.WriteLog("标准数据请求异常", hfe.Message);
            }
            catch (Exception ex)
            {
                errMsg = title + ex.Message;
                if (ex.InnerException?.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    LogUtil.WriteLog(title, "服务器响应超时");
                    LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_TEMP,
                        Basis.UserName, "请求超时"), ErrorLevel.Warning);
                }
                else
                {
                    LogUtil.WriteLog(title, ex.Message);
                }
            }
            return (proRespQuotaData, errMsg, errCode);
        }
        /// <summary>
        /// Builds the calc request string by appending one fragment per item, each starting with
        /// "),{", then dropping the very first character. Trace for ids Q1 and Q2 of Standard type
        /// T: the builder holds ),{"type":"T","value":"Q1"),{"type":"T","value":"Q2" and the result
        /// starts at the first comma. An empty list returns ProDefine.BLANK, which GetStdDataNew
        /// and GetInitStdData treat as nothing to request.
        /// </summary>
        public string GetRequestJs(List<proReqQuotaCalc> qCalcInfo)
        {
            StringBuilder builder = new StringBuilder();
            string format = "),{{\"type\":\"{0}\",\"value\":\"{1}\"";
            string formatRaw = "),{{\"type\":\"{0}\",\"value\":\"{1}\",\"quotaName\":\"{2}\",\"Decimal\":\"{3}\",\"Formula\":\"{4}\"";
            foreach (proReqQuotaCalc item in qCalcInfo)
            {
                // The comparison is against the type string EnumHelper gives for
                // DATA_CALC_TYPE.Standard. Any other referType, including null, takes the longer
                // fragment carrying quotaName, precision as Decimal and referInfo as Formula.
                if (item.referType != EnumHelper.GetEnumCalcType(DATA_CALC_TYPE.Standard))
                {
                    builder.Append(string.Format(formatRaw, item.referType, item.quotaId,item.quotaName,item.precision,item.referInfo));
                }
                else
                {
                    builder.Append(string.Format(format, item.referType, item.quotaId));
                }
            }
            var strRet = builder.ToString();
            if (strRet.Length>1)
            {
                return strRet.Substring(1);
            }
            return ProDefine.BLANK;
        }

        /// <summary>
        /// Joins the quotaId values with ProDefine.COMMA by prefixing each one and then dropping
        /// the first character. This removes the leading separator when COMMA is one character
        /// long: Q1 and Q2 give Q1,Q2, and a single Q1 gives Q1. An empty list returns
        /// ProDefine.BLANK, which makes GetStdDataNewIncrement stop before posting.
        /// </summary>
        public string GetRequestQidsJs(List<proReqQuotaCalc> qCalcInfo)
        {
            StringBuilder builder = new StringBuilder();
            foreach (proReqQuotaCalc item in qCalcInfo)
            {
                builder.Append(ProDefine.COMMA);
                builder.Append(item.quotaId);
            }
            var strRet = builder.ToString();
            if (strRet.Length > 1)
            {
                return strRet.Substring(1);
            }
            return ProDefine.BLANK;
        }
        /// <summary>
        /// 获取查询数据
        /// </summary>
        /// <param name="qCalcInfo">指标ID</param>
        /// <param name="start">查询起始时间</param>
        /// <param name="end">查询截至时间</param>
        /// <param name="sort">排行方式</param>
        /// <param name="lang">语言</param>
        /// <returns></returns>
        private (proRespQuotaData, string,int) GetInitStdData(
            List<proReqQuotaCalc> qCalcInfo, string start, string end, SortType sort, LangString lang)
        {

            // Unlike GetStdDataNew there is no token guard and Basis is never changed; login and
            // permission codes become UnAuthException instead. Success sets errCode 200 even when
            // Data is null. A timeout is reported as code 100404 with the translated
            // ProDefine.BAD_TIMEOUT text, and other Flurl failures as the translated
            // ProDefine.RESP_ERR_MSG with -1.
            string title = "获取标准数据";
            string errMsg = ProDefine.BLANK;
            int errCode = -1;
            proRespQuotaData proRespQuotaData = new proRespQuotaData();
            try
            {
                LogUtil.WriteLog(title, $"调用耗时较长，请耐心等待！");
                Dictionary<string, object> map = new Dictionary<string, object>();
                string reqJson = GetRequestJs(qCalcInfo);
                if (string.IsNullOrEmpty(reqJson))
                {
                    LogUtil.WriteLog(title, "指标数据列表为空");
                    return (proRespQuotaData, "指标数据列表为空", errCode);
                }
                map.Add(ProDefine.REQ_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_JSON, reqJson);
                map.Add(ProDefine.REQ_START_DATE, start);
                map.Add(ProDefine.REQ_END_DATE, end);
                // The request always asks for ProDefine.REQ_SORT_TYPE_DSC and carries the language
                // name from langMan.
                map.Add(ProDefine.REQ_SORT_TYPE,ProDefine.REQ_SORT_TYPE_DSC);
                map.Add(ProDefine.REQ_i18NLAN,langMan.GetLangName());
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<proRespQuotaData>>(
                    urlInfo.GetStdDataWithCalcUrl(), map,
                    (res) =>
                    {
                        switch (res.Code)
                        {
                            case ((int)EvrivoResultCode.OK):
                            case 200:
                                errCode = 200;
                                if (res.Data != null)
                                {
                                    proRespQuotaData = res.Data;
                                }
                                return;
                            // Both auth branches throw from inside the callback; when the
                            // exception reaches the matching catch below it is rethrown with the
                            // same message, so callers of GetStdData must be ready for
                            // UnAuthException.
                            case 10066:
                                LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                                errCode = 10066;
                                errMsg = res.Msg;
                                throw new UnAuthException("登录失效：" + errMsg);
                            case 10003:
                            case 20003:
                                LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                                errCode = 10003;
                                errMsg = res.Msg;
                                throw new UnAuthException("权限失效：" + errMsg);
                            case 100024001://数据接口调用达到免费次数的上限限制
                                LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                                errCode = 100024001;
                                errMsg = res.Msg;
                                return;
                            default:
                                LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                                errMsg = res.Msg;
                                throw new ApplicationException(errMsg);
                        }
                    });
            }
            catch(UnAuthException uex)
            {
                throw new UnAuthException(uex.Message);
            }
            catch (System.ApplicationException apex)
            {
                throw new ApplicationException(apex.Message);
            }
            catch (FlurlHttpTimeoutException fru)
            {
                errCode = 100404;
                errMsg = TransMsg(ProDefine.BAD_TIMEOUT);
                LogUtil.WriteLog(title, "错误通知：" + fru.ToString());
            }
            catch (FlurlHttpException hfe)
            {
                errMsg = TransMsg(ProDefine.RESP_ERR_MSG);
                LogUtil.WriteLog(title, "错误通知：" + hfe.ToString());
            }
            catch (Exception ex)
            {
                // Anything else is only logged, and the empty result returns with whatever errMsg
                // and errCode the callback had already set.
                LogUtil.WriteLog(title, ex);
            }
            return (proRespQuotaData, errMsg,errCode);
        }

        /// <summary>
        /// A cache hit returns the whole cached list as MtdDataItems and its isQuota == 1 rows as
        /// MtdDataInfos. The remote path through DetailMtdCacheHandle instead puts only isQuota ==
        /// 0 rows in MtdDataItems. An empty cache falls back to GetRemoteEntInfoTreeList, which
        /// returns null when the server gives nothing.
        /// </summary>
        public ProMtdDataType GetLocalMtdDataType()
        {
            //从数据库中获取
            LogUtil.WriteLog("GetLocalMtdDataType", "获取本地实体指标信息");
            List<ProMtdQuotaType> mtdQuotaTypes = proEntCacheJs.QueryTypeTreeInfo<ProMtdQuotaType>();
            if (mtdQuotaTypes == null || mtdQuotaTypes.Count <= 0)
            {
                return  GetRemoteEntInfoTreeList();
            }
            LogUtil.WriteLog("GetLocalMtdDataType", "获取本地实体指标信息成功");
            var mtdQuotaTypesTrans = mtdQuotaTypes
                .Where(d => d.isQuota == 1).ToList();
            return new ProMtdDataType
            {
                MtdDataItems = mtdQuotaTypes,
                MtdDataInfos = mtdQuotaTypesTrans
            };
        }

        /// <summary>
        /// Reads the entity detail tree from proEntCacheJs without any remote fallback.
        /// </summary>
        public List<ProMtdQuotaType> GetLocalEntTreeList()
        {
            return proEntCacheJs.QueryDetailTreeInfo<ProMtdQuotaType>();
        }

        /// <summary>
        /// Drops the message from GetInitMtdQuotaRaw, so a failure and an empty reply both produce
        /// null.
        /// </summary>
        public ProMtdDataType GetRemoteEntInfoTreeList()
        {
            LogUtil.WriteLog("GetRemoteEntInfoTreeList", "从服务器获取列表");
            var proMtdQuotaType = GetInitMtdQuotaRaw();
            var quotaTypesRaw = proMtdQuotaType.Item1;
            LogUtil.WriteLog("GetRemoteEntInfoTreeList", "获取列表成功，开始处理");
            if (quotaTypesRaw != null && quotaTypesRaw.Count > 0)
            {
                var quotaDetailTree = DetailMtdCacheHandle(quotaTypesRaw);
                return quotaDetailTree;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns an empty list when the request fails or throws, and on success whatever
        /// res.Data.ProMyGroupLists holds. Errors are only logged, so an empty result does not tell
        /// "no groups" apart from a failed call.
        /// </summary>
        public List<proMyGroupList> GetMyGroupList()
        {

            string title = "获取我的分组列表";
            List<proMyGroupList> MyGroupList = new List<proMyGroupList>();
            try
            {
                LogUtil.WriteLog(title, ProDefine.TIP_WAIT);
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add(ProDefine.REQ_TOKEN, Basis.EvrivoBaseToken);
                HttpWebResponseUtility.GetHttpsReq<ActionResultEVRIVOPro<proMyGroupData>>(
                    urlInfo.GetMyCustomGroupUrl(), map,
                    (res) =>
                    {
                        if ((res.Code == ((int)EvrivoResultCode.OK) || res.Code == 200) && res.Data != null)
                        {
                            MyGroupList = res.Data.ProMyGroupLists;
                        }
                        else
                        {
                            LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                        }
                    },true);
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(title, ProDefine.ERR_HEAD + ex.ToString());
            }
            return MyGroupList;
        }
        /// <summary>
        /// Sends the token under ProDefine.REQ_QID_TOKEN rather than REQ_TOKEN, with the group id
        /// built into the URL. On success the entries are also written to evrivoDataDb, the store
        /// GetLocalQuotaInfo reads.
        /// </summary>
        public List<proMyGroupInfo> GetMyGroupinfo(string GroupID)
        {
            string title = "获取我的分组下的指标";
            List<proMyGroupInfo> MyGroupList = new List<proMyGroupInfo>();
            try
            {
                LogUtil.WriteLog(title, ProDefine.TIP_WAIT);
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add(ProDefine.REQ_QID_TOKEN, Basis.EvrivoBaseToken);
                HttpWebResponseUtility.GetHttpsReq<ActionResultEVRIVOPro<List<proMyGroupInfo>>>(
                    urlInfo.GetMyCustomGroupUrl(GroupID), map,
                    (res) =>
                    {
                        if ((res.Code == ((int)EvrivoResultCode.OK) || res.Code == 200) && res.Data != null)
                        {
                            MyGroupList = res.Data;
                            if (evrivoDataDb != null)
                            {
                                evrivoDataDb.CacheQuotaInfo(res.Data);
                            }
                        }
                        else
                        {
                            LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                        }
                    },true);
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(title, ProDefine.ERR_HEAD + ex.ToString());
            }
            return MyGroupList;
        }
        /// <summary>
        /// Returns an empty string on success and the server message on a rejected reply. An
        /// exception is only logged, so it also yields an empty string. The other string-returning
        /// group methods below follow the same convention.
        /// </summary>
        public string AddMyGroup(string groupName)
        {
            string title = "新建组收藏指标";
            string message = string.Empty;
            List<proMyGroupInfo> MyGroupList = new List<proMyGroupInfo>();
            try
            {
                LogUtil.WriteLog(title, ProDefine.TIP_WAIT);
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add(ProDefine.REQ_QID_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_GROUPNAME, groupName);
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<object>>(
                    urlInfo.AddMyCustomGroupUrl(), map,
                    (res) =>
                    {
                        if (res.Code == ((int)EvrivoResultCode.OK) || res.Code == 200)
                        {
                            
                        }
                        else
                        {
                            LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                            message = res.Msg;
                        }
                    });
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(title, ProDefine.ERR_HEAD + ex.ToString());
            }
            return message;
        }
        /// <summary>
        /// Serializes obj with Json.NET, strips or rewrites separators with three Replace calls,
        /// and URL-encodes the result before posting it as ProDefine.REQ_QUOTA_CALC. The Replace
        /// calls run left to right, each on the previous output, so their order decides the text
        /// that is sent.
        /// </summary>
        public string AddMyGroup(string groupName, object obj)
        {
            string title = "新建组收藏指标";
            string message = string.Empty;
            List<proMyGroupInfo> MyGroupList = new List<proMyGroupInfo>();
            try
            {
                Dictionary<string, object> map = new Dictionary<string, object>();
                string jsonString = JsonConvert.SerializeObject(obj);
                jsonString = jsonString.Replace(ProDefine.COMMA, ProDefine.BLANK).Replace(ProDefine.LEFT_RIGHT_CURLY_BRACE, ProDefine.BLANK).Replace(ProDefine.RIGHT_CURLY_BRACE_COMMA, ProDefine.RIGHT_CURLY_BRACE);
                // HttpUtility.UrlEncode turns spaces into + and percent-escapes reserved
                // characters in the JSON text.
                jsonString = HttpUtility.UrlEncode(jsonString);
                map.Add(ProDefine.REQ_QID_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_GROUPNAME, groupName);
                map.Add(ProDefine.REQ_QUOTA_CALC, jsonString);
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<object>>(
                    urlInfo.AddMyCustomGroupUrl(), map,
                    (res) =>
                    {
                        if (res.Code == ((int)EvrivoResultCode.OK) || res.Code == 200)
                        {
                            
                        }
                        else
                        {
                            LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                            message = res.Msg;
                        }
                    });
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(title, ProDefine.ERR_HEAD + ex.ToString());
            }
            return message;
        }
        /// <summary>
        /// Posts the group id with the token under REQ_QID_TOKEN; because the success branch is
        /// empty, only a rejected reply changes the returned message.
        /// </summary>
        public string DeleteMyGroup(string groupId)
        {
            string title = "删除我的分组指标";
            string message = ProDefine.BLANK;
            List<proMyGroupInfo> MyGroupList = new List<proMyGroupInfo>();
            try
            {
                LogUtil.WriteLog(title, ProDefine.TIP_WAIT);
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add(ProDefine.REQ_QID_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_GROUPID, groupId);
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<object>>(
                    urlInfo.DeleteMyCustomGroupUrl(), map,
                    (res) =>
                    {
                        if (res.Code == ((int)EvrivoResultCode.OK) || res.Code == 200)
                        {
                           
                        }
                        else
                        {
                            LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                            message = res.Msg;
                        }
                    });
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(title, ProDefine.ERR_HEAD + ex.ToString());
            }
            return message;
        }
        /// <summary>
        /// Renames a group using the same token key and result convention as AddMyGroup.
        /// </summary>
        public string UpdateMyGroup(string groupId, string groupName)
        {
            string title = "修改我的分组";
            string message = ProDefine.BLANK;
            List<proMyGroupInfo> MyGroupList = new List<proMyGroupInfo>();
            try
            {
                LogUtil.WriteLog(title, ProDefine.TIP_WAIT);
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add(ProDefine.REQ_QID_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_GROUPID, groupId);
                map.Add(ProDefine.REQ_GROUPNAME, groupName);
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<object>>(
                    urlInfo.UpdateMyCustomGroupUrl(), map,
                    (res) =>
                    {
                        if (res.Code == ((int)EvrivoResultCode.OK) || res.Code == 200)
                        {
                           
                        }
                        else
                        {
                            LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                            message = res.Msg;
                        }
                    });
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(title, ProDefine.ERR_HEAD + ex.ToString());
            }
            return message;
        }
        /// <summary>
        /// Sends the group's new name and its quota list, encoded by GetRequestJs, to
        /// UpdateMyCustomGroupUrl2. An empty list is logged, but the request still goes out with a
        /// blank ProDefine.REQ_QUOTA_CALC.
        /// </summary>
        public string UpdateMyGroup(string groupId, string groupName,List<proReqQuotaCalc> quotaIdInfo)
        {
            string title = "修改我的分组";
            string message = ProDefine.BLANK;
            List<proMyGroupInfo> MyGroupList = new List<proMyGroupInfo>();
            try
            {
                LogUtil.WriteLog(title, ProDefine.TIP_WAIT);
                Dictionary<string, object> map = new Dictionary<string, object>();
                string reqJson = GetRequestJs(quotaIdInfo);
                if (string.IsNullOrEmpty(reqJson))
                {
                    LogUtil.WriteLog(title, "指标数据列表为空");
                }
                map.Add(ProDefine.REQ_QID_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_GROUPID, groupId);
                map.Add(ProDefine.REQ_GROUPNAME, groupName);
                map.Add(ProDefine.REQ_QUOTA_CALC, reqJson);
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<object>>(
                    urlInfo.UpdateMyCustomGroupUrl2(), map,
                    (res) =>
                    {
                        if (res.Code == ((int)EvrivoResultCode.OK) || res.Code == 200)
                        {

                        }
                        else
                        {
                            LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                            message = res.Msg;
                        }
                    });
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(title, ProDefine.ERR_HEAD + ex.ToString());
            }
            return message;
        }
        /// <summary>
        /// 远程获取指标具体信息
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <returns></returns>
        private (List<proQuotaInfo>,string,int) GetInitQuotaInfoRaw(string quotaIds)
        {
            // Fetches descriptions for the ids and, on success with data, caches them in
            // evrivoDataDb for later GetLocalQuotaInfo calls. Most codes are recorded and return
            // normally: 20003 is reported as 10003, and an unlisted code keeps -1 with the server
            // message.
            string type = "远程获取";
            string title = "获取" + type + "指标信息";
            List<proQuotaInfo> quotaInfos = new List<proQuotaInfo>();
            string errMsg = ProDefine.BLANK;
            int errCode = -1;
            try
            {
                // Removes leading and trailing commas, such as the one the GetQuotaInfo loops put
                // before the first missing id. A list made only of commas becomes empty but is
                // still sent.
                quotaIds = quotaIds.Trim(',');
                LogUtil.WriteLog(title, ProDefine.TIP_WAIT);
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add(ProDefine.REQ_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_JSON, quotaIds);
                map.Add(ProDefine.REQ_I18N, ProDefine.TIP_NULL);
                HttpWebResponseUtility.GetHttpsReq<ActionResultEVRIVOPro<List<proQuotaInfo>>>(
                    urlInfo.GetQuotaInfoUrl(), map,
                    (res) =>
                    {
                        switch (res.Code)
                        {
                            case ((int)EvrivoResultCode.OK):
                            case 200:
                                if (res.Data != null)
                                {
                                    errCode = 200;
                                    quotaInfos = res.Data;
                                    if (evrivoDataDb != null)
                                    {
                                        evrivoDataDb.CacheQuotaInfo(res.Data);
                                    }
                                }
                                return;
                            // Only this code throws from the callback. If the exception reaches
                            // the general catch below, errCode stays 10020003 and errMsg becomes
                            // the translated ProDefine.RESP_ERR_MSG with the exception message in
                            // brackets.
                            case 10020003:
                                errCode = 10020003;
                                errMsg = res.Msg;
                                LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_TEMP,
                                    Basis.UserName, "指标信息业务异常"), ErrorLevel.Error);
                                throw new ApplicationException(res.Msg);
                            case 10066:
                                errCode = 10066;
                                errMsg = res.Msg;
                                LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_TEMP,
                                    Basis.UserName, "登录状态失效"), ErrorLevel.Error);
                                return;
                            case 100024001://数据接口调用达到免费次数的上限限制
                                Basis.IsOnceErr = true;
                                errCode = 100024001;
                                errMsg = res.Msg;
                                LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_TEMP,
                                    Basis.UserName, "数据接口调用达到免费次数的上限限制"), ErrorLevel.Error);
                                return;
                            case 10003:
                            case 20003:
                                errCode = 10003;
                                errMsg = res.Msg;
                                LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_TEMP,
                                    Basis.UserName, "指标权限失效"), ErrorLevel.Error);
                                return;
                            default:
                                LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                                errMsg = res.Msg;
                                return;
                        }
                    }, true);
            }
            catch (FlurlHttpException)
            {
            }
            catch (Exception ex)
            {
                // Inner types are compared with GetType() ==, so only an exact FlurlHttpException
                // matches the second branch; its subclasses other than the timeout fall through to
                // the last one.
                if (ex.InnerException?.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    errMsg = TransMsg(ProDefine.BAD_TIMEOUT);
                    LogUtil.WriteLog(title, ProDefine.ERR_HEAD + errMsg);
                    LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_NO_PARAM,
                        Basis.UserName, errMsg, ex.InnerException.Message), ErrorLevel.Error);
                }
                else if (ex.InnerException?.GetType() == typeof(FlurlHttpException))
                {
                    // Keeps the text before the first colon of the inner message: "X: Y" gives the
                    // translated ProDefine.RESP_ERR_MSG followed by X between EN_LEFT_BRACKET and
                    // EN_RIGHT_BRACKET. A message with no colon is kept whole.
                    string errMsgTemp = ex.InnerException.Message.Split(':')[0];
                    errMsg = TransMsg(ProDefine.RESP_ERR_MSG) + ProDefine.EN_LEFT_BRACKET + errMsgTemp + ProDefine.EN_RIGHT_BRACKET;
                    LogUtil.WriteLog(title, ProDefine.ERR_HEAD + errMsgTemp);
                    LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_NO_PARAM,
                        Basis.UserName, errMsg, ex.InnerException.Message), ErrorLevel.Error);
                }
                else
                {
                    errMsg = TransMsg(ProDefine.RESP_ERR_MSG) + ProDefine.EN_LEFT_BRACKET + ex.Message + ProDefine.EN_RIGHT_BRACKET;
                    LogUtil.WriteLog(title, ProDefine.ERR_HEAD + ex.Message.ToString());
                    LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_NO_PARAM,
                        Basis.UserName, errMsg, ex.Message), ErrorLevel.Error);
                }
            }
            return (quotaInfos,errMsg,errCode);
        }

        /// <summary>
        /// 远程获取实体指标数据信息
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        private (ProRespEntQuotaData, string ,int) GetMtdData(string quotaIds, string start, string end)
        {
            // Posts the entity id list with its date range and language. Code 10066 clears the
            // token without raising IsOnceErr, while 10003 and 20003 clear it and raise it. An
            // unlisted code is only logged and returns -1 with an empty message.
            string title = "获取实体指标数据";
            string errMsg = string.Empty;
            int errCode = -1;
            ProRespEntQuotaData proRespEntQuotaData = new ProRespEntQuotaData();
            try
            {
                LogUtil.WriteLog(title, ProDefine.TIP_WAIT);
                Dictionary<string, object> map = new Dictionary<string, object>
                {
                    { ProDefine.REQ_TOKEN, Basis.EvrivoBaseToken },
                    { ProDefine.REQ_JSON, quotaIds },
                    { ProDefine.REQ_START_DATE, start },
                    { ProDefine.REQ_END_DATE, end },
                    { ProDefine.REQ_i18NLAN,langMan.GetLangName() }
                };
                HttpWebResponseUtility.PostHttpsReq<ActionResultEVRIVOPro<ProRespEntQuotaData>>(
                urlInfo.GetMtdDataUrl(), map,
                (res) =>
                {
                    switch (res.Code)
                    {
                        case ((int)EvrivoResultCode.OK):
                        case 200:
                            errCode = 200;
                            if (res.Data != null)
                            {
                                proRespEntQuotaData = res.Data;
                            }
                            return;
                        case 10066:
                            LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                            errCode = 10066;
                            errMsg = res.Msg;
                            Basis.EvrivoBaseToken = ProDefine.BLANK;
                            Basis.OnceErrMsg = res.Msg;
                            return;
                        case 10003:
                        case 20003:
                            LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                            Basis.IsOnceErr = true;
                            Basis.OnceErrMsg = res.Msg;
                            Basis.EvrivoBaseToken = ProDefine.BLANK;
                            errCode = 10003;
                            errMsg = res.Msg;
                            return;
                        case 100024001://数据接口调用达到免费次数的上限限制
                            LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                            Basis.IsOnceErr = true;
                            errCode = 100024001;
                            errMsg = res.Msg;
                            return;
                        default:
                            LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                            return;
                    }
                }, false, true);
            }
            catch (UnAuthException uex)
            {
                throw new UnAuthException(uex.Message);
            }
            catch (Exception ex)
            {
                // Every other exception, timeouts included, is only logged; the caller gets the
                // empty ProRespEntQuotaData with a blank message and -1 unless the callback had
                // already set them.
                LogUtil.WriteLog(title, "错误通知："+ex.ToString());
            }
            return (proRespEntQuotaData, errMsg, errCode);
        }

        /// <summary>
        /// 获取实体指标目录信息
        /// </summary>
        /// <returns></returns>
        private (List<ProMtdQuotaType>,string) GetInitMtdQuotaRaw()
        {
            // Requests the entity quota list with every filter set to ProDefine.TIP_NULL. Only
            // code 10101 puts text in the returned message; other failures are just logged.
            // GetRemoteEntInfoTreeList ignores the message anyway, so failures surface there as
            // null.
            string type = "远程获取";
            string title = "获取" + type + "实体指标信息";
            List<ProMtdQuotaType> mtdDataInfos = new List<ProMtdQuotaType>();
            string errMsg = ProDefine.BLANK;
            try
            {
                LogUtil.WriteLog(title, ProDefine.TIP_WAIT);
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add(ProDefine.REQ_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_QTYPE, ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_i18NLAN, langMan.GetLangName());
                map.Add(ProDefine.REQ_ENTITYTYPE, ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_COUNTRYID, ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_PROVINCEID, ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_CITYID, ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_QUOTAID, ProDefine.TIP_NULL);
                HttpWebResponseUtility.GetHttpsReq<ActionResultEVRIVOPro<proRespEntQuota>>(
                    urlInfo.GetMyQuotaListUrl(), map,
                    (res) =>
                    {
                        if ((res.Code == ((int)EvrivoResultCode.OK) || res.Code == 200) && res.Data != null)
                        {
                            // myQuotaList replaces the empty list as it is, so a null list in a
                            // success reply comes back as null and GetRemoteEntInfoTreeList then
                            // returns null.
                            mtdDataInfos = res.Data.myQuotaList;
                        }
                        else if (res.Code == 10101)
                        {
                            errMsg = res.Msg;
                        }
                        else
                        {
                            LogUtil.WriteLog(title, "获取的反馈内容为：" + res.Msg);
                        }
                    },
                    true);
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(title, "错误通知：" + ex.ToString());
            }
            return (mtdDataInfos, errMsg);
        }
        private (List<ProRespQuotaType>, string, int) GetInitTypeTreeRaw()
        {
            // Requests the whole standard quota tree with every filter set to ProDefine.TIP_NULL.
            // It uses GetHttpsReqNew with a string-valued map rather than the object maps of the
            // other calls. The code and message go back through GetRemoteTypeTreeList to its
            // caller.
            string type = "远程获取";
            string title = type + "获取指标类型树结构";
            List<ProRespQuotaType> proRespQuotaTypes = new List<ProRespQuotaType>();
            string errMsg = ProDefine.BLANK;
            int errCode = -1;
            try
            {
                Dictionary<string, string> map = new Dictionary<string, string>();
                map.Add(ProDefine.REQ_TOKEN, Basis.EvrivoBaseToken);
                map.Add(ProDefine.REQ_i18NLAN,langMan.GetLangName());
                map.Add(ProDefine.REQ_ENTITYTYPE,ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_QTYPE, ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_COUNTRYID, ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_PROVINCEID, ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_CITYID, ProDefine.TIP_NULL);
                map.Add(ProDefine.REQ_QUOTAID, ProDefine.TIP_NULL);
                HttpWebResponseUtility.GetHttpsReqNew<ActionResultEVRIVOPro<ProRespMyQuota>>(
                    urlInfo.GetStdQuotaListUrl(), map,
                    (res) =>
                    {
                        switch (res.Code)
                        {
                            case ((int)EvrivoResultCode.OK):
                            case 200:
                                // Success with null Data keeps the initial empty list and no
                                // message. Success with a null MyQuotaList replaces the list with
                                // null and sets the translated ProDefine.RESP_NULL_MSG.
                                // GetRemoteTypeTreeList treats both cases as no data.
                                if (res.Data != null)
                                {
                                    proRespQuotaTypes = res.Data.MyQuotaList;
                                }
                                if (proRespQuotaTypes == null)
                                {
                                    errMsg = TransMsg(ProDefine.RESP_NULL_MSG);
                                }
                                return;
                            case 10101:
                                errMsg = res.Msg;
                                errCode = 10101;
                                return;
                            case 10066:
                                LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                                errMsg = res.Msg;
                                errCode = 10066;
                                return;
                            case 10003:
                            case 20003:
                                LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                                errMsg = res.Msg;
                                errCode = 10003;
                                return;
                            case 100024001://数据接口调用达到免费次数的上限限制
                                LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                                errMsg = res.Msg;
                                errCode = 100024001;
                                return;
                            case 10020005:
                                LogUtil.WriteLog(title, "错误通知：" + res.Msg);
                                errMsg = res.Msg;
                                errCode = 10020005;
                                return;
                            // Unlisted codes are returned as received. An empty server message
                            // becomes ProDefine.RESP_ERR_MSG untranslated, unlike the translated
                            // text used in the exception branches.
                            default:
                                errCode = res.Code;
                                errMsg = string.IsNullOrEmpty(res.Msg) ? ProDefine.RESP_ERR_MSG : res.Msg;
                                break;
                        }
                    });
            }
            catch (Exception ex)
            {
                // Same inner-type test as GetInitQuotaInfoRaw, but messages are joined with a
                // full-width colon, and the last branch also passes ex.Message through TransMsg.
                // The code stays -1 in every exception branch.
                if (ex.InnerException?.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    errMsg = TransMsg(ProDefine.BAD_TIMEOUT);
                    LogUtil.WriteLog(title, ProDefine.ERR_HEAD + errMsg);
                    LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_NO_PARAM,
                   Basis.UserName, errMsg, ex.Message), ErrorLevel.Error);
                }
                else if (ex.InnerException?.GetType() == typeof(FlurlHttpException))
                {
                    string errMsgTemp = ex.InnerException.Message.Split(':')[0];
                    errMsg = TransMsg(ProDefine.RESP_ERR_MSG) + "：" + errMsgTemp;
                    LogUtil.WriteLog(title, ProDefine.ERR_HEAD + errMsg);
                    LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_TEMP,
                         Basis.UserName, errMsgTemp), ErrorLevel.Error);
                }
                else
                {
                    errMsg = TransMsg(ProDefine.RESP_ERR_MSG) + "：" + TransMsg(ex.Message);
                    LogUtil.WriteLog(title, ProDefine.ERR_HEAD + ex.Message);
                    LogUtil.WriteLog(string.Format(ProDefine.LOG_ERR_NO_PARAM,
                        Basis.UserName, errMsg,ex.Message), ErrorLevel.Error);
                }
            }
            return (proRespQuotaTypes, errMsg, errCode);
        }

        /// <summary>
        /// 获取指标明细树结构的通用处理方法
        /// </summary>
        /// <param name="proRespQuotaTypes">远程获取的指标明细树的列表</param>
        /// <returns></returns>
        private proQuotaTypeAndInfo DetailProCacheHandle(List<ProRespQuotaType> proRespQuotaTypes)
        {
            // Splits the remote tree into directory rows (IsQuota 0) and quota rows (IsQuota 1).
            // Rows with any other IsQuota value reach the cache only inside the full list. Quota
            // rows with an empty ParentCode are gathered as undefined.
            List<ProRespQuotaType> detailQuotaTypes = proRespQuotaTypes
                .Where(d => d.IsQuota == 0).ToList();

            List<ProRespQuotaType> quotaTypes = proRespQuotaTypes
                .Where(d => d.IsQuota == 1).ToList();

            List<ProRespQuotaType> quotaUnTypes = proRespQuotaTypes.
                Where(d => string.IsNullOrEmpty(d.ParentCode) && d.IsQuota == 1).ToList();
            // When there is at least one undefined quota, a directory with TypeCode "-1" and a
            // large ListOrder is added to the directory list only, and each undefined quota is
            // reparented to "-1". Example: Q1 with ParentCode "" and Q2 under "D1" give
            // quotaUnTypes [Q1], with Q1 now under "-1".
            if (quotaUnTypes != null && quotaUnTypes.Count > 0)
            {
                detailQuotaTypes.Add(new ProRespQuotaType()
                {
                    TypeName = "未定义明细目录",
                    TypeNameEn = "Others",
                    TypeCode = "-1",
                    ParentCode = string.Empty,
                    ListOrder = 99999999
                }); ;
                foreach (var item in quotaUnTypes)
                {
                    // Assigning through the foreach variable compiles only because
                    // ProRespQuotaType is a class, so the new ParentCode is also seen in
                    // quotaTypes and in the full list that is cached.
                    item.ParentCode = "-1";
                }
            }
            proCacheJs.CacheQuotaInfo(proRespQuotaTypes, detailQuotaTypes, quotaTypes, quotaUnTypes);
            return new proQuotaTypeAndInfo
            {
                QuotaTypes = detailQuotaTypes,
                QuotaInfos = quotaTypes,
                QuotaUndefinedInfos = quotaUnTypes
            };
        }

        /// <summary>
        /// 获取实体目录树的通用处理方法
        /// </summary>
        /// <param name="proRespQuotaTypes"></param>
        /// <returns></returns>
        private ProMtdDataType DetailMtdCacheHandle(List<ProMtdQuotaType> proRespQuotaTypes)
        {


            // Entity counterpart without an undefined group: the fourth list passed to the cache
            // is null, and rows with an empty parent keep it.
            List<ProMtdQuotaType> detailQuotaTypes = proRespQuotaTypes
                .Where(d => d.isQuota == 0).ToList();
            List<ProMtdQuotaType> quotaTypes = proRespQuotaTypes
                .Where(d => d.isQuota == 1).ToList();
            proEntCacheJs.CacheQuotaInfo(proRespQuotaTypes, detailQuotaTypes, quotaTypes, null);
            return new ProMtdDataType
            {
                MtdDataItems = detailQuotaTypes,
                MtdDataInfos = quotaTypes
            };
        }
        /// <summary>
        /// Returns a two-slot array: slot 0 holds IsQuota 0 rows and slot 1 every other row. An
        /// IsQuota of 2 therefore lands in slot 1 here, while DetailProCacheHandle would leave it
        /// out of its quota list.
        /// </summary>
        private List<ProRespQuotaType>[] DealProTypeTree(List<ProRespQuotaType> proRespQuotaTypes)
        {
            List<ProRespQuotaType>[] proRespQuotaTypesRaw = new List<ProRespQuotaType>[2];
            List<ProRespQuotaType> detailQuotaTypes = new List<ProRespQuotaType>();
            List<ProRespQuotaType> quotaTypes = new List<ProRespQuotaType>();
            foreach (var item in proRespQuotaTypes)
            {
                if (item.IsQuota == 0)
                {
                    detailQuotaTypes.Add(item);
                }
                else
                {
                    quotaTypes.Add(item);
                }
            }
            proRespQuotaTypesRaw[0] = detailQuotaTypes;
            proRespQuotaTypesRaw[1] = quotaTypes;
            return proRespQuotaTypesRaw;
        }
        private string GetQuotaIdWithExtendIndex(string quotaId)
        {
            // TransStdDataTable names its columns with this. DataColumnCollection.Add throws
            // DuplicateNameException for a repeated name, so Heads must not repeat a QuotaId.
            return  ProDefine.EXTEND_INDEX_NAME_PRE + quotaId;
        }
        /// <summary>
        ///  打印文本
        /// </summary>
        /// <param name="souMess"></param>
        /// <returns></returns>
        public string TransMsg(string souMess)
        {
            // Returns the text unchanged when langMan is null; otherwise langMan's translation is
            // returned.
            return langMan == null ? souMess : langMan.TransText(souMess);
        }
        public List<TitleInfo> GetTitles()
        {
            // Both GetTitles overloads ask ProUtils for titles in the language langMan reports
            // now; the second also passes optionTitle along.
            return ProUtils.GetTitles(langMan.GetLang());
        }
        public List<TitleInfo> GetTitles(string[] optionTitle)
        {
            return ProUtils.GetTitles(langMan.GetLang(),optionTitle);
        }
        /// <summary>
        /// 获取默认列表
        /// </summary>
        /// <returns></returns>
        public List<TitleInfo> GetDefaultTitles()
        {
            // Keeps only checked titles, ordered by showOrder; a null list from ProUtils stays
            // null.
            List<TitleInfo> titles = GetTitles();
            if (titles != null)
            {
                return titles
                    .Where(d => d.checkState)
                    .OrderBy(d => d.showOrder)
                    .ToList();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 转换原始数据为DataTable
        /// </summary>
        /// <param name="rawData"></param>
        /// <param name="sortType"></param>
        /// <param name="optSyncByDay"></param>
        /// <returns></returns>
        public DataTable TransStdDataTable(proRespQuotaData rawData, SortType sortType, bool optSyncByDay)
        {
            // Builds one column per head and one row per content line. Values are copied by
            // position with no length check, so each content line must hold at least Heads.Count
            // values. With optSyncByDay the rows first pass through DealIsOptSyncByDay, and
            // SortType.升 reverses the final row order.
            DataTable dt = new DataTable();
            if (rawData == null || rawData.Heads == null)
            {
                return dt;
            }
            foreach (var data in rawData.Heads)
            {
                var col = dt.Columns.Add(GetQuotaIdWithExtendIndex(data.QuotaId));
                // Heads flagged with ProDefine.MARK_MORE_INFO get the translated ProDefine.MARK
                // text in front of the name in the caption only; the column name stays the
                // prefixed id.
                if (data.DataState == ProDefine.MARK_MORE_INFO)
                {
                    col.Caption = TransMsg(ProDefine.MARK) + data.QuotaName;
                }
                else
                {
                    col.Caption = data.QuotaName;
                }
            }
            if (rawData.Content != null)
            {
                // Without day alignment the list is copied shallowly, so the Reverse below does
                // not reorder rawData.Content itself; the inner row lists are shared but never
                // written.
                List<List<string>> contents =
                    optSyncByDay ?
                    DealIsOptSyncByDay(rawData.Content) :
                    new List<List<string>>(rawData.Content);
                if (sortType == SortType.升)
                {
                    contents.Reverse();
                }
                foreach (var content in contents)
                {
                    DataRow row = dt.NewRow();
                    int i = 0;
                    foreach (var head in rawData.Heads)
                    {
                        row[i] = content[i];
                        i++;
                    }
                    dt.Rows.Add(row);
                }
            }
            return dt;
        }
        /// <summary>
        /// JS统计数据是否按天或更高对齐
        /// </summary>
        /// <param name="contents"></param>
        /// <returns></returns>
        private static List<List<string>> DealIsOptSyncByDay(List<List<string>> contents)
        {
            // Inserts blank rows for missing calendar days and rewrites each date cell in
            // ProDefine.REQ_YYYY_MM_DD form. It walks the rows in reverse of the given order, so
            // input listed newest first is processed oldest first, and it reverses again at the
            // end. Element 0 of every row must parse with DateTime.Parse under the current
            // culture, or the call throws.
            if (contents.Count == 0)
            {
                return new List<List<string>>();
            }
            // Reversing a copy leaves the caller's list in its original order.
            List<List<string>> proRespContentsTemp = new List<List<string>>(contents);
            proRespContentsTemp.Reverse();
            List<List<string>> proRespContents = new List<List<string>>();
            for (int i = 0; i < proRespContentsTemp.Count - 1; i++)
            {
                DateTime dt1 = DateTime.Parse(proRespContentsTemp[i][0]);
                DateTime dt2 = DateTime.Parse(proRespContentsTemp[i + 1][0]);
                List<string> contentTemp = new List<string>(proRespContentsTemp[i]);
                contentTemp[0] = dt1.ToString(ProDefine.REQ_YYYY_MM_DD);
                proRespContents.Add(contentTemp);
                // Days truncates the difference. Rows on day 1 and day 4 give 3, so days 2 and 3
                // are inserted with blank values, each row as wide as row i. A gap of under two
                // whole days, or a later row dated earlier, inserts nothing.
                int daysCount = (dt2 - dt1).Days;
                if (daysCount > 1)
                {
                    for (int j = 1; j < daysCount; j++)
                    {
                        string dtTemp = dt1.AddDays(j).ToString(ProDefine.REQ_YYYY_MM_DD);
                        List<string> contentTemoRaw = new List<string>() { dtTemp };
                        for (int k = 1; k < proRespContentsTemp[i].Count; k++)
                        {
                            contentTemoRaw.Add(ProDefine.BLANK);
                        }
                        proRespContents.Add(contentTemoRaw);
                    }
                }

            }
            // The last row never pairs with a successor, so it is normalised and appended after
            // the loop; a single-row input only goes through this step.
            List<string> contentTemp1 = new List<string>(proRespContentsTemp[proRespContentsTemp.Count - 1]);
            contentTemp1[0] = DateTime.Parse(proRespContentsTemp[proRespContentsTemp.Count - 1][0]).ToString(ProDefine.REQ_YYYY_MM_DD);
            proRespContents.Add(contentTemp1);
            proRespContents.Reverse();
            return proRespContents;
        }

        /// <summary>
        /// JS统计数据增加无数据的日期
        /// </summary>
        /// <param name="contents"></param>
        /// <returns></returns>
        private static List<List<string>> DealIsOptSyncByDayFill(List<List<string>> contents)
        {
            // Sorts ascending by date, then carries forward the last non-empty value of each
            // column: empty cells take it and inserted days copy it, so gaps repeat the previous
            // value instead of staying blank. The result is reversed, newest first, whatever the
            // input order. The list needs at least one row, and no row may be wider than the
            // first, because row 0 sizes the carry array.
            List<List<string>> proRespContentsTemp = new List<List<string>>(contents);

            // List.Sort is not stable, so rows with the same date may swap places; DateTime.Parse
            // runs on every comparison and throws on an unparsable date.
            proRespContentsTemp.Sort((a, b) => DateTime.Parse(a[0]).CompareTo(DateTime.Parse(b[0])));
            List<List<string>> proRespContents = new List<List<string>>();
            string[] otherContent = new string[proRespContentsTemp[0].Count];
            for (int i = 0; i < proRespContentsTemp.Count - 1; i++)
            {
                DateTime dt1 = DateTime.Parse(proRespContentsTemp[i][0]);
                DateTime dt2 = DateTime.Parse(proRespContentsTemp[i + 1][0]);
                List<string> contentTemp = new List<string>(proRespContentsTemp[i]);
                contentTemp[0] = dt1.ToString(ProDefine.REQ_YYYY_MM_DD);
                // The carry array is updated before empty cells are filled, so a row's own values
                // win and only its gaps take earlier values.
                for (int j = 1; j < contentTemp.Count; j++)
                {
                    if (!string.IsNullOrEmpty(contentTemp[j]))
                    {
                        otherContent[j] = contentTemp[j];
                    }
                }
                for (int j = 1; j < contentTemp.Count; j++)
                {
                    if (string.IsNullOrEmpty(contentTemp[j]))
                    {
                        if (!string.IsNullOrEmpty(otherContent[j]))
                        {
                            contentTemp[j] = otherContent[j];
                        }
                    }
                }
                proRespContents.Add(contentTemp);
                int daysCount = (dt2 - dt1).Days;
                if (daysCount > 1)
                {
                    for (int j = 1; j < daysCount; j++)
                    {
                        string dtTemp = dt1.AddDays(j).ToString(ProDefine.REQ_YYYY_MM_DD);
                        List<string> contentTemoRaw = new List<string>() { dtTemp };
                        for (int k = 1; k < otherContent.Length; k++)
                        {
                            // Columns never seen non-empty are still null in the carry array and
                            // are written as empty strings.
                            contentTemoRaw.Add(otherContent[k] ?? string.Empty);
                        }
                        proRespContents.Add(contentTemoRaw);
                    }
                }

            }
            // The final row gets the same date normalising and carry-forward outside the loop,
            // because it has no successor to measure a gap against.
            var contentTemp1 = new List<string>(proRespContentsTemp[proRespContentsTemp.Count - 1]);
            contentTemp1[0] = DateTime.Parse(proRespContentsTemp[proRespContentsTemp.Count - 1][0])
                .ToString(ProDefine.REQ_YYYY_MM_DD);

            for (int j = 1; j < contentTemp1.Count; j++)
            {
                if (!string.IsNullOrEmpty(contentTemp1[j]))
                {
                    otherContent[j] = contentTemp1[j];
                }
            }
            for (int j = 1; j < contentTemp1.Count; j++)
            {
                if (string.IsNullOrEmpty(contentTemp1[j]))
                {
                    if (!string.IsNullOrEmpty(otherContent[j]))
                    {
                        contentTemp1[j] = otherContent[j];
                    }
                }
            }

            proRespContents.Add(contentTemp1);
            proRespContents.Reverse();
            return proRespContents;
        }

        /// <summary>
        /// Runs the same steps as DealIsOptSyncByDayFill line for line: ascending sort, per-column
        /// carry-forward, day filling and a newest-first result, with the same preconditions.
        /// </summary>
        private static List<List<string>> DealIsOptSyncByDayFillMore(List<List<string>> contents)
        {
            List<List<string>> proRespContentsTemp = new List<List<string>>(contents);

            proRespContentsTemp.Sort((a, b) => DateTime.Parse(a[0]).CompareTo(DateTime.Parse(b[0])));
            List<List<string>> proRespContents = new List<List<string>>();
            string[] otherContent = new string[proRespContentsTemp[0].Count];
            for (int i = 0; i < proRespContentsTemp.Count - 1; i++)
            {
                DateTime dt1 = DateTime.Parse(proRespContentsTemp[i][0]);
                DateTime dt2 = DateTime.Parse(proRespContentsTemp[i + 1][0]);
                List<string> contentTemp = new List<string>(proRespContentsTemp[i]);
                contentTemp[0] = dt1.ToString(ProDefine.REQ_YYYY_MM_DD);
                for (int j = 1; j < contentTemp.Count; j++)
                {
                    if (!string.IsNullOrEmpty(contentTemp[j]))
                    {
                        otherContent[j] = contentTemp[j];
                    }
                }
                for (int j = 1; j < contentTemp.Count; j++)
                {
                    if (string.IsNullOrEmpty(contentTemp[j]))
                    {
                        if (!string.IsNullOrEmpty(otherContent[j]))
                        {
                            contentTemp[j] = otherContent[j];
                        }
                    }
                }
                proRespContents.Add(contentTemp);
                int daysCount = (dt2 - dt1).Days;
                if (daysCount > 1)
                {
                    for (int j = 1; j < daysCount; j++)
                    {
                        string dtTemp = dt1.AddDays(j).ToString(ProDefine.REQ_YYYY_MM_DD);
                        List<string> contentTemoRaw = new List<string>() { dtTemp };
                        for (int k = 1; k < otherContent.Length; k++)
                        {
                            contentTemoRaw.Add(otherContent[k] ?? string.Empty);
                        }
                        proRespContents.Add(contentTemoRaw);
                    }
                }

            }
            var contentTemp1 = new List<string>(proRespContentsTemp[proRespContentsTemp.Count - 1]);
            contentTemp1[0] = DateTime.Parse(proRespContentsTemp[proRespContentsTemp.Count - 1][0])
                .ToString(ProDefine.REQ_YYYY_MM_DD);

            for (int j = 1; j < contentTemp1.Count; j++)
            {
                if (!string.IsNullOrEmpty(contentTemp1[j]))
                {
                    otherContent[j] = contentTemp1[j];
                }
            }
            for (int j = 1; j < contentTemp1.Count; j++)
            {
                if (string.IsNullOrEmpty(contentTemp1[j]))
                {
                    if (!string.IsNullOrEmpty(otherContent[j]))
                    {
                        contentTemp1[j] = otherContent[j];
                    }
                }
            }

            proRespContents.Add(contentTemp1);
            proRespContents.Reverse();
            return proRespContents;
        }

        /// <summary>
        /// JS统计数据增加无数据的日期括日期
        /// </summary>
        /// <param name="contents"></param>
        /// <returns></returns>
        private static List<List<string>> DealIsOptSyncByDayFillLess(List<List<string>> contents)
        {
            // Also identical step for step to DealIsOptSyncByDayFill, including the requirement of
            // at least one row and of no row wider than the first.
            List<List<string>> proRespContentsTemp = new List<List<string>>(contents);

            proRespContentsTemp.Sort((a, b) => DateTime.Parse(a[0]).CompareTo(DateTime.Parse(b[0])));
            List<List<string>> proRespContents = new List<List<string>>();
            string[] otherContent = new string[proRespContentsTemp[0].Count];
            for (int i = 0; i < proRespContentsTemp.Count - 1; i++)
            {
                DateTime dt1 = DateTime.Parse(proRespContentsTemp[i][0]);
                DateTime dt2 = DateTime.Parse(proRespContentsTemp[i + 1][0]);
                List<string> contentTemp = new List<string>(proRespContentsTemp[i]);
                contentTemp[0] = dt1.ToString(ProDefine.REQ_YYYY_MM_DD);
                for (int j = 1; j < contentTemp.Count; j++)
                {
                    if (!string.IsNullOrEmpty(contentTemp[j]))
                    {
                        otherContent[j] = contentTemp[j];
                    }
                }
                for (int j = 1; j < contentTemp.Count; j++)
                {
                    if (string.IsNullOrEmpty(contentTemp[j]))
                    {
                        if (!string.IsNullOrEmpty(otherContent[j]))
                        {
                            contentTemp[j] = otherContent[j];
                        }
                    }
                }
                proRespContents.Add(contentTemp);
                int daysCount = (dt2 - dt1).Days;
                if (daysCount > 1)
                {
                    for (int j = 1; j < daysCount; j++)
                    {
                        string dtTemp = dt1.AddDays(j).ToString(ProDefine.REQ_YYYY_MM_DD);
                        List<string> contentTemoRaw = new List<string>() { dtTemp };
                        for (int k = 1; k < otherContent.Length; k++)
                        {
                            contentTemoRaw.Add(otherContent[k] ?? string.Empty);
                        }
                        proRespContents.Add(contentTemoRaw);
                    }
                }

            }
            var contentTemp1 = new List<string>(proRespContentsTemp[proRespContentsTemp.Count - 1]);
            contentTemp1[0] = DateTime.Parse(proRespContentsTemp[proRespContentsTemp.Count - 1][0])
                .ToString(ProDefine.REQ_YYYY_MM_DD);

            for (int j = 1; j < contentTemp1.Count; j++)
            {
                if (!string.IsNullOrEmpty(contentTemp1[j]))
                {
                    otherContent[j] = contentTemp1[j];
                }
            }
            for (int j = 1; j < contentTemp1.Count; j++)
            {
                if (string.IsNullOrEmpty(contentTemp1[j]))
                {
                    if (!string.IsNullOrEmpty(otherContent[j]))
                    {
                        contentTemp1[j] = otherContent[j];
                    }
                }
            }

            proRespContents.Add(contentTemp1);
            proRespContents.Reverse();
            return proRespContents;
        }

        /// <summary>
        /// JS统计数据按日期升序补齐无数据的日期
        /// </summary>
        /// <param name="contents"></param>
        /// <returns></returns>
        private static List<List<string>> DealIsOptSyncByDayFillAll(List<List<string>> contents)
        {
            // Same algorithm as DealIsOptSyncByDayFill with clearer names; the gap loop runs zero
            // times when gapDays is 1 or less, so it needs no separate check. Trace: day 1 ("5",
            // "") and day 3 ("", "7") give day 1 ("5", ""), an inserted day 2 ("5", "") and day 3
            // ("5", "7"). These are returned as day 3, day 2, day 1.
            List<List<string>> sortedRows = new List<List<string>>(contents);
            sortedRows.Sort((a, b) => DateTime.Parse(a[0]).CompareTo(DateTime.Parse(b[0])));
            List<List<string>> result = new List<List<string>>();
            string[] lastValues = new string[sortedRows[0].Count];
            for (int i = 0; i < sortedRows.Count - 1; i++)
            {
                DateTime current = DateTime.Parse(sortedRows[i][0]);
                DateTime next = DateTime.Parse(sortedRows[i + 1][0]);
                List<string> row = new List<string>(sortedRows[i]);
                row[0] = current.ToString(ProDefine.REQ_YYYY_MM_DD);
                for (int j = 1; j < row.Count; j++)
                {
                    if (!string.IsNullOrEmpty(row[j]))
                    {
                        lastValues[j] = row[j];
                    }
                }
                for (int j = 1; j < row.Count; j++)
                {
                    if (string.IsNullOrEmpty(row[j]) && !string.IsNullOrEmpty(lastValues[j]))
                    {
                        row[j] = lastValues[j];
                    }
                }
                result.Add(row);
                int gapDays = (next - current).Days;
                for (int d = 1; d < gapDays; d++)
                {
                    List<string> filledRow = new List<string>() { current.AddDays(d).ToString(ProDefine.REQ_YYYY_MM_DD) };
                    for (int k = 1; k < lastValues.Length; k++)
                    {
                        filledRow.Add(lastValues[k] ?? string.Empty);
                    }
                    result.Add(filledRow);
                }
            }
            var lastRow = new List<string>(sortedRows[sortedRows.Count - 1]);
            lastRow[0] = DateTime.Parse(sortedRows[sortedRows.Count - 1][0])
                .ToString(ProDefine.REQ_YYYY_MM_DD);
            for (int j = 1; j < lastRow.Count; j++)
            {
                if (!string.IsNullOrEmpty(lastRow[j]))
                {
                    lastValues[j] = lastRow[j];
                }
            }
            for (int j = 1; j < lastRow.Count; j++)
            {
                if (string.IsNullOrEmpty(lastRow[j]) && !string.IsNullOrEmpty(lastValues[j]))
                {
                    lastRow[j] = lastValues[j];
                }
            }
            result.Add(lastRow);
            result.Reverse();
            return result;
        }
        /// <summary>
        /// 转换原始数据为DataTable
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        public DataTable TransMtdDataTable(ProRespEntQuotaData rawData, List<TitleInfo> entTitles)
        {
            // Columns come from each head's columnName, with columnShow as the caption. A short
            // content row stops copying at its length, leaving the remaining cells at DBNull.
            // Columns whose title is unchecked are then removed by titleId. entTitles must not be
            // null, and DataColumnCollection.Remove throws ArgumentException when no column has
            // that name.
            DataTable dt = new DataTable();
            if (rawData == null || rawData.Heads == null)
            {
                return dt;
            }
            foreach (var data in rawData.Heads)
            {
                var col = dt.Columns.Add(data.columnName);
                col.Caption = data.columnShow;
            }
            if (rawData.Content != null)
            {
                foreach (var content in rawData.Content)
                {
                    DataRow row = dt.NewRow();
                    int i = 0;
                    foreach (var head in rawData.Heads)
                    {
                        if(i >= content.Count())
                        {
                            break;
                        }
                        row[i] = content[i];
                        i++;
                    }
                    dt.Rows.Add(row);
                }
            }
            foreach (var title in entTitles)
            {
                if (!title.checkState)
                {
                    dt.Columns.Remove(title.titleId);
                }
            }
            return dt;
        }

        /// <summary>
        /// 将指标信息转换为显示用的指标信息
        /// </summary>
        /// <param name="quotaInfos"></param>
        /// <returns></returns>
        private List<ProQuotaInfoShow> DetailQuotaInfo(List<proQuotaInfo> quotaInfos)
        {
            // Maps each fetched record to a display row in input order, choosing the English field
            // set when langMan reports LangString.En and the local fields otherwise. Every row
            // starts checked. Records marked with ProDefine.MARK_MORE_INFO get a name prefix: the
            // fixed text [Mark] in English, otherwise the translated ProDefine.MARK. A missing
            // UpdateRule gives a blank RuleFull.
            List<ProQuotaInfoShow> infoShows = new List<ProQuotaInfoShow>();
            bool checkState = true;
            if (langMan.GetLang() == LangString.En)
            {
                foreach (proQuotaInfo info in quotaInfos)
                {
                    ProQuotaInfoShow infoShow = new ProQuotaInfoShow
                    {
                        AuthDesc = GetAuthDesc(info.HasAuth, info.AuthLevel, info.AuthFinish),
                        AuthFinish = info.AuthFinish,
                        AuthLevel = info.AuthLevel,
                        CheckState = checkState,
                        DataEnd = info.DataLatest,
                        DataStart = info.DataStart,
                        DataState = info.DataState,
                        LatestUpdate = info.LatestUpdate,
                        Frequency = info.FrequencyEn,
                        HasAuth = info.HasAuth,
                        ListOrder = info.ListOrder,
                        Mark = info.MarkEn,
                        Precision = info.Precision,
                        QuotaId = info.QuotaId,
                        QuotaName = info.DataState == ProDefine.MARK_MORE_INFO ? "[Mark]" + info.QuotaNameEn : info.QuotaNameEn,
                        ReferInfo = info.ReferInfo,
                        ReferType = info.ReferType,
                        Source = info.SourceEn,
                        Tags = info.Tags,
                        TypeAllName = info.TypeAllNameEn,
                        TypeCode = info.TypeCode,
                        Unit = info.UnitEn,
                        ValueType = info.ValueType,
                        RuleFull = info.UpdateRule?.RuleFull ?? ProDefine.BLANK
                    };
                    infoShows.Add(infoShow);
                }
            }
            else
            {
                foreach (proQuotaInfo info in quotaInfos)
                {
                    ProQuotaInfoShow infoShow = new ProQuotaInfoShow
                    {
                        AuthDesc = GetAuthDesc(info.HasAuth, info.AuthLevel, info.AuthFinish),
                        AuthFinish = info.AuthFinish,
                        AuthLevel = info.AuthLevel,
                        CheckState = checkState,
                        DataEnd = info.DataLatest,
                        DataStart = info.DataStart,
                        DataState = info.DataState,
                        LatestUpdate = info.LatestUpdate,
                        Frequency = info.Frequency,
                        HasAuth = info.HasAuth,
                        ListOrder = info.ListOrder,
                        Mark = info.Mark,
                        Precision = info.Precision,
                        QuotaId = info.QuotaId,
                        QuotaName = info.DataState == ProDefine.MARK_MORE_INFO ? TransMsg(ProDefine.MARK) + info.QuotaName : info.QuotaName,
                        ReferInfo = info.ReferInfo,
                        ReferType = info.ReferType,
                        Source = info.Source,
                        Tags = info.Tags,
                        TypeAllName = info.TypeAllName,
                        TypeCode = info.TypeCode,
                        Unit = info.Unit,
                        ValueType = info.ValueType,
                        RuleFull = info.UpdateRule?.RuleFull ?? ProDefine.BLANK
                    };
                    infoShows.Add(infoShow);
                }
            }
            return infoShows;
        }

        /// <summary>
        /// 获取权限描述
        /// </summary>
        /// <param name="hasAuth"></param>
        /// <param name="authLevel"></param>
        /// <param name="authFinish"></param>
        /// <returns></returns>
        public string GetAuthDesc(int hasAuth, int authLevel, string authFinish)
        {
            // Checks run in order. Level 0 gives "公开" without translation. Any level up to 20,
            // negatives included, gives the translated basic label whatever hasAuth is. Only above
            // 20 does hasAuth == 1 add the expiry text. Example: (1, 30, X) yields the translated
            // expiry label, a full-width colon and X; (1, 15, X) yields the basic label; (0, 30,
            // X) keeps the translated unauthorized default.
            string authDesc = TransMsg("未授权");
            if (authLevel == 0)
            {
                authDesc = "公开";
            }
            else if (authLevel <= 20)
            {
                authDesc = TransMsg("基础权限");
            }
            else if (hasAuth == 1)
            {
                authDesc = TransMsg("有效期至") + "：" + authFinish;
            }
            return authDesc;
        }
    }
}
