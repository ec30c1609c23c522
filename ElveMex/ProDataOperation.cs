/*
 * Fetches quota classification trees, quota details, standard and Mtd (self-test) data series, and
 * saved group lists from a remote service, and turns the replies into display objects and
 * DataTables. Most quota requests share one path: check Basis.EVRIVOBaseToken, build a parameter
 * dictionary, wrap it through GetRequiredParam, post it, then decrypt result.Data with
 * ProUtils.ProDataAuthCode and deserialize the JSON inside the callback. Each callback writes into
 * local variables captured by the lambda, and the method returns a (result, message, code) tuple
 * built from them after the post call returns. Tree data is cached through two ProCacheJs
 * instances and quota details are read from a ProCache SQLite store; the local getters fall back
 * to remote calls when the cache is empty. Several failure codes clear the shared token and set
 * Basis error fields, so later calls stop at their empty-token checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using EvroRel;
using GalmeDor;
using Newtonsoft.Json;
using EVRIVOCodecCore = SMMAddinAssembly.SMMCodecCore;
using BrabeLia;
using System.Linq;
using System.Globalization;
using System.Web;

namespace ElveMex
{
    public partial class ProDataOperation
    {
        // 缓存文件键（ProCacheJs）与日志分类
        private const string EVRIVOAssembly = "EVRIVOAssembly";
        /// <summary>
        /// Keys only cacheMtdProJs; every LogUtil call in this class, including those in the Mtd
        /// methods, uses EVRIVOAssembly as its category.
        /// </summary>
        private const string MTDAssembly = "MTDAssembly";
        /// <summary>
        /// Created once in the constructor; every remote method takes its endpoint URL from this
        /// instance.
        /// </summary>
        private UrlInfo urlInfo;
        /// <summary>
        /// Supplies ApiCode for request bodies, Lang for cache queries, titles and field choice,
        /// and TransText for messages; TransMsg falls back to the untranslated text when this is
        /// null.
        /// </summary>
        private LangMan _langMan;
        public bool OnlyMyQuota { get; set; } = false;

        /// <summary>
        /// 缓存Sqlite
        /// </summary>
        private ProCacheJs cacheProJs = new ProCacheJs(EVRIVOAssembly);
        /// <summary>
        /// Holds the Mtd tree: TransMtdFixQuotaType writes it, GetLocalMtdDataType and
        /// GetLocalEntTreeList read it.
        /// </summary>
        private ProCacheJs cacheMtdProJs = new ProCacheJs(MTDAssembly);
        /// <summary>
        /// Only read here, by GetLocalQuotaInfo for per-quota details; nothing in this class writes
        /// to it.
        /// </summary>
        private ProCache cacheProSqlite = new ProCache(ProUtils.CacheSqliteFileName);

        /// <summary>
        /// Both fields come from Basis.EVRIVOBaseLang, so the instance should be created after the
        /// language object is set up.
        /// </summary>
        public ProDataOperation()
        {
            // UrlInfo receives the language at construction time; a later language change reaches
            // this instance only through a new ProDataOperation.
            urlInfo = new UrlInfo(Basis.EVRIVOBaseLang.Lang);
            _langMan = Basis.EVRIVOBaseLang;

        }

        #region 量值-读取指标分类树
        /// <summary>
        /// 获取指标分类树
        /// </summary>
        /// <returns></returns>
        public (proQuotaTypeAndInfo, string, int) GetLocalTypeTreeList()
        {
            // A null or empty cache result counts as a miss and falls through to the remote tree
            // request.
            var result = cacheProJs.QueryTypeTreeInfo<ProRespQuotaType>();
            if (result != null && result.Count > 0)
            {
                // A cache hit fills only QuotaTypes, leaving QuotaInfos and QuotaUndefinedInfos
                // unset, with an empty message and code -1; GetMyQuotaListTree also leaves code at
                // -1 on success, so callers cannot tell a cache hit from a remote load by the
                // code.
                return (new proQuotaTypeAndInfo { QuotaTypes = result }, string.Empty, -1);
            }
            else
            {
                // The remote path also refills cacheProJs, through TransStdTypeList, so the next
                // call is served locally.
                return GetRemoteTypeTreeList();
            }
        }

        /// <summary>
        /// No remote fallback: the caller gets whatever the detail cache query returns, which may
        /// be empty before any remote load.
        /// </summary>
        public List<ProRespQuotaType> GetLocalDetailTreeList()
        {
            var result = cacheProJs.QueryDetailTreeInfo<ProRespQuotaType>();
            return result;
        }

        /// <summary>
        /// Reads the quotas that TransStdTypeList stored as having no ParentCode, which it moved
        /// under ProUtils.UndefinedCode.
        /// </summary>
        public List<ProRespQuotaType> GetLocalUndefinedDetailTreeList()
        {
            var result = cacheProJs.QueryDetailTreeInfoUndefined<ProRespQuotaType>();
            return result;
        }

        /// <summary>
        /// Returns a null first item when the list is null or empty, so callers must check Item1
        /// before use; message and code pass through from GetMyQuotaListTree unchanged.
        /// </summary>
        public (proQuotaTypeAndInfo, string, int) GetRemoteTypeTreeList()
        {
            // This is a GET with plain parameters, unlike the encrypted POST used by
            // GetRemoteTreeNodes.
            var result = GetMyQuotaListTree();
            var respResult = result.Item1;
            if (respResult != null && respResult.Count > 0)
            {
                // The split into categories, quotas and undefined quotas happens in
                // TransStdTypeList, which also writes the cache as a side effect.
                return (TransStdTypeList(respResult), result.Item2, result.Item3);
            }
            return (null, result.Item2, result.Item3);
        }

        /// <summary>
        /// 获取子节点列表
        /// </summary>
        /// <param name="parentCode">null 或空表示根层；否则为树节点的 TypeCode。</param>
        /// <param name="withAuth">true 时请求 Auth=1，否则 Auth=0。</param>
        public (List<ProRespQuotaType> result, Dictionary<string, ProRespQuotaType[]> dicQuotaKeyPath, string message, int code)
            GetRemoteTreeNodes(string parentCode, bool withAuth)
        {
            // These defaults are what the caller gets when the request fails before the callback:
            // an empty list, an empty map and code -1.
            List<ProRespQuotaType> rows = new List<ProRespQuotaType>();
            // No code in this method adds entries, so the map always comes back empty and its
            // count in the final log line is 0.
            Dictionary<string, ProRespQuotaType[]> dicQuotaKeyPath = new Dictionary<string, ProRespQuotaType[]>(StringComparer.Ordinal);
            string state = string.Empty;
            int code = -1;
            // Counts rows as deserialized, before TransStdTreeList filters them, so the log line
            // can compare the raw and returned counts.
            int rawRowCount = 0;

            // An empty token returns before the try block, so this path writes only the warning
            // and not the closing info log in the finally block.
            if (string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
            {
                LogUtil.Warn(EVRIVOAssembly, $"请求指标分类树失败：访问凭证为空 parentTypeCode={parentCode ?? $"null"}");
                return (rows, dicQuotaKeyPath, $"凭证失败，请指标库收集器重新登录！", code);
            }

            try
            {
                Dictionary<string, object> reqParams = new Dictionary<string, object>();
                // A non-empty parentCode asks for that node's children; for the root level the
                // type code is left out and PRO_PARAM_FLAG = 1 is sent instead.
                if (!string.IsNullOrEmpty(parentCode))
                {
                    reqParams.Add(ProUtils.PRO_PARAM_TYPE_CODE, parentCode);
                }
                else
                {
                    reqParams.Add(ProUtils.PRO_PARAM_FLAG, 1);
                }
                // withAuth true sends Auth = 1, false sends Auth = 0, per the parameter doc.
                reqParams.Add(ProUtils.PRO_PARAM_AUTH, withAuth ? 1 : 0);

                // A null body means encryption produced no text; the return happens inside try, so
                // the finally log still runs.
                Dictionary<string, object> paramsPost = GetRequiredParam(reqParams);
                if (paramsPost == null)
                {
                    state = TransMsg("Login info invalid");
                    return (rows, dicQuotaKeyPath, state, code);
                }

                string url = urlInfo.GetStdTreeNodesUrl();
                // The captured locals rows, state, code and rawRowCount are read after
                // PostJsonRequest returns, so the result depends on the callback having run by
                // then.
                EVRIVOHttpClient.PostJsonRequest<TResponse<string>>(url, paramsPost, (result) =>
                {
                    // A null response leaves code at -1 and only sets the translated connection
                    // message.
                    if (result == null)
                    {
                        state = TransMsg("Unable to connect to quota depot!");
                        return;
                    }

                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // This method reports success as 0 whether the server sent 0 or 200,
                            // while the OLE and standard data methods report 200.
                            code = 0;
                            // An empty decrypt result leaves rows empty but code already 0, so the
                            // caller sees success with no children.
                            string resultJson = EVRIVOCodecCore.Decrypt(result.Data, ProUtils.ProDataAuthCode);
                            if (!string.IsNullOrEmpty(resultJson))
                            {
                                List<ProRespQuotaType> rawList =
                                    JsonConvert.DeserializeObject<List<ProRespQuotaType>>(resultJson);

                                rawRowCount = rawList?.Count ?? 0;

                                // For a child request this returns the parent's NextList or the
                                // rows whose ParentCode matches; for the root it returns the whole
                                // deserialized list, with every top-level row marked as a
                                // category.
                                rows = TransStdTreeList(rawList, parentCode);

                                // Root rows lose their nested NextList so only the first level is
                                // returned; a child request keeps nesting and normalizes it
                                // recursively instead.
                                if (string.IsNullOrEmpty(parentCode))
                                {
                                    TrimTreeNextList(rows);
                                }
                                else
                                {
                                    NormalizeTreeNodes(rows);
                                }
                            }
                            break;
                        // 10066 is passed through with the server message; unlike the OLE data
                        // methods, nothing here clears the token or touches Basis.
                        case 10066:
                            code = 10066;
                            state = result.Msg;
                            break;
                        // 20003 is folded into 10003, so callers only need to test 10003.
                        case 10003:
                        case 20003:
                            code = 10003;
                            state = result.Msg;
                            break;
                        // Any other code is returned as sent; an empty server message is replaced
                        // by the translated connection message.
                        default:
                            code = result.Code;
                            state = string.IsNullOrEmpty(result.Msg) ? TransMsg("Unable to connect to quota depot!") : result.Msg;
                            break;
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                LogUtil.Error(EVRIVOAssembly, $"请求指标分类树失败，parentTypeCode:{parentCode ?? $"null"},{ex.Message}");
                // The exception text becomes the message and code keeps whatever value it had when
                // the exception occurred.
                state = ex.Message;
            }
            finally
            {
                // Runs for every path inside try, including the early return for a failed
                // encryption, and adds the failure reason only when state is non-empty.
                LogUtil.Info(EVRIVOAssembly, string.Format(
                    "指标分类树请求结束 parentTypeCode={0} 接口resultList={1} resultCount={2} dicQuotaKeyPath数量={3} apiCode={4} message={5}",
                    string.IsNullOrEmpty(parentCode) ? $"null" : parentCode,
                    rawRowCount,
                    rows.Count,
                    dicQuotaKeyPath.Count,
                    code,
                    string.IsNullOrEmpty(state) ? string.Empty : $"失败原因:" + state));
            }

            return (rows, dicQuotaKeyPath, state, code);
        }
        #endregion

        /// <summary>
        /// 请求「文本搜索指标（TYPE0）」；请求体与 OLE 导出等一致（加密数据+附加信息）。
        /// </summary>
        /// <param name="keyword">接口参数 keyword</param>
        /// <param name="page">接口参数 page</param>
        /// <param name="size">接口参数 size；每页条数，对应客户端 PageSize</param>
        /// <returns>解密后的 DTO；失败返回空对象；消息供弹窗展示。</returns>
        public (ProRespSdataSearch result, string message, int code) SearchRemoteSdata(
            string keyword, int page, int size)
        {
            // Starts as a new object, and the success branch substitutes a new one if
            // deserialization yields null, so the returned DTO is never null.
            ProRespSdataSearch outDto = new ProRespSdataSearch();
            string msg = string.Empty;
            // Named httpCode but it carries the service result code: 0 on success, -1 when no
            // response was handled.
            int httpCode = -1;

            if (string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
            {
                LogUtil.Warn(EVRIVOAssembly,
                    $"文本搜索指标TYPE0：请求失败，访问凭证为空");
                // Returns before try, so no closing info log is written for a missing token.
                return (outDto, $"凭证失败，请指标库收集器重新登录！", httpCode);
            }

            try
            {
                // A null keyword is sent as an empty string; ApiMark and Auth are always sent as 0
                // for this search.
                Dictionary<string, object> reqParams = new Dictionary<string, object>
                {
                    { ProUtils.PRO_PARAM_KEYWORD, keyword ?? string.Empty },
                    { ProUtils.PRO_PARAM_PAGE, page },
                    { ProUtils.PRO_PARAM_SIZE, size },
                    { "ApiMark", 0 },
                    { ProUtils.PRO_PARAM_AUTH, 0 }
                };

                Dictionary<string, object> paramsPost = GetRequiredParam(reqParams);
                if (paramsPost == null)
                {
                    msg = TransMsg("Login info invalid");
                    return (outDto, msg, httpCode);
                }

                string url = urlInfo.GetSdataSearchUrl();
                // Same request, decrypt and deserialize path as GetRemoteTreeNodes, with
                // search-specific fallback messages.
                EVRIVOHttpClient.PostJsonRequest<TResponse<string>>(url, paramsPost, (result) =>
                {
                    if (result == null)
                    {
                        msg = TransMsg("Failed to search quotas.");
                        return;
                    }

                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // Success is reported as 0 for both 0 and 200 from the server.
                            httpCode = 0;
                            string decrypted = EVRIVOCodecCore.Decrypt(result.Data, ProUtils.ProDataAuthCode);
                            if (!string.IsNullOrEmpty(decrypted))
                            {
                                outDto = JsonConvert.DeserializeObject<ProRespSdataSearch>(decrypted) ?? new ProRespSdataSearch();
                                // Only on a successful decrypt is Hits guaranteed non-null; other
                                // paths leave the DTO's own default.
                                if (outDto.Hits == null)
                                {
                                    outDto.Hits = new List<ProRespSdataSearchHit>();
                                }
                            }

                            break;
                        // Error codes map as in GetRemoteTreeNodes: 10066 passes through, 10003
                        // and 20003 become 10003, and anything else keeps its code with a fallback
                        // message.
                        case 10066:
                            httpCode = 10066;
                            msg = result.Msg;
                            break;
                        case 10003:
                        case 20003:
                            httpCode = 10003;
                            msg = result.Msg;
                            break;
                        default:
                            httpCode = result.Code;
                            msg = string.IsNullOrEmpty(result.Msg) ? TransMsg("Failed to search quotas.") : result.Msg;
                            break;
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                LogUtil.Error(EVRIVOAssembly, $"文本搜索指标TYPE0：请求异常,{ex.Message}");
                // The exception text replaces any earlier message, and the DTO keeps whatever it
                // held before the exception.
                msg = ex.Message;
            }
            finally
            {
                // Logs keyword, page, hit count, Total and code on every path that entered try.
                LogUtil.Info(EVRIVOAssembly, string.Format(
                    "文本搜索指标TYPE0结束 keyword={0} page={1} hits={2} total={3} httpCode={4} message={5}",
                    keyword, page,
                    outDto?.Hits?.Count ?? 0,
                    outDto?.Total ?? 0,
                    httpCode,
                    string.IsNullOrEmpty(msg) ? string.Empty : $"服务器响应失败，失败原因:" + msg));
            }

            return (outDto, msg, httpCode);
        }

        /// <summary>
        /// 将请求参数加密后组装为请求体
        /// </summary>
        /// <param name="reqParams"></param>
        /// <returns>加密失败返回 null</returns>
        private Dictionary<string, object> GetRequiredParam(Dictionary<string, object> reqParams)
        {
            // The whole parameter dictionary is serialized to JSON and encrypted with
            // ProDataAuthCode, so its keys travel only inside the encrypted PRO_PARAM_DATA field.
            string encData = EVRIVOCodecCore.Encrypt(JsonConvert.SerializeObject(reqParams), ProUtils.ProDataAuthCode);
            if (string.IsNullOrEmpty(encData))
            {
                // Callers treat null as invalid login information and return without sending a
                // request.
                return null;
            }

            // The outer body always has four fields: the encrypted data, the current ApiCode,
            // ProDataAuthCode under PRO_PARAM_ENC_APIMARK, and the fixed PRO_PARAM_ENC_INFO value.
            return new Dictionary<string, object>
            {
                { ProUtils.PRO_PARAM_DATA, encData },
                { ProUtils.PRO_PARAM_APICODE, _langMan.ApiCode },
                { ProUtils.PRO_PARAM_ENC_APIMARK, ProUtils.ProDataAuthCode },
                { ProUtils.PRO_PARAM_ENC_INFO, ProUtils.PRO_PARAM_ENC_INFO_VAL }
            };
        }

        /// <summary>
        /// 将接口返回的指标项转为树节点
        /// </summary>
        /// <param name="items"></param>
        /// <param name="parentCode"></param>
        /// <returns></returns>
        private static List<ProRespQuotaType> TransStdTreeItemsList(List<ProRespTreeQuotaItem> items, string parentCode)
        {
            // A null or empty item list yields a new empty list, never null.
            if (items == null || items.Count == 0)
            {
                return new List<ProRespQuotaType>();
            }

            var rows = new List<ProRespQuotaType>(items.Count);
            foreach (var item in items)
            {
                // Items without a QuotaId are dropped because that id becomes both TypeCode and
                // RealId of the node.
                if (item == null || string.IsNullOrEmpty(item.QuotaId))
                {
                    continue;
                }

                // Each quota becomes a leaf tree node: IsQuota 1 and IsLast 1, QuotaName copied
                // into both name fields, and ParentCode taken from the item or, if that is empty,
                // from the requested parentCode; for example an item with QuotaId "Q1" and no
                // TypeCode under parentCode "T5" gives TypeCode "Q1", ParentCode "T5".
                rows.Add(new ProRespQuotaType
                {
                    TypeCode = item.QuotaId,
                    RealId = item.QuotaId,
                    TypeName = item.QuotaName,
                    TypeNameEn = item.QuotaName,
                    ParentCode = string.IsNullOrEmpty(item.TypeCode) ? parentCode : item.TypeCode,
                    TypeAll = item.TypeAll,
                    IsQuota = 1,
                    IsLast = 1,
                    AuthLevel = item.AuthLevel,
                    DataState = item.DataState ?? string.Empty,
                    HasAuth = item.HasAuth
                });
            }
            return rows;
        }

        /// <summary>
        /// 取出指定父节点下的子节点，全部标记为分类
        /// </summary>
        /// <param name="source"></param>
        /// <param name="parentCode"></param>
        /// <returns></returns>
        private static List<ProRespQuotaType> TransStdTreeList(List<ProRespQuotaType> source, string parentCode)
        {
            // Null or empty input yields a new empty list.
            if (source == null || source.Count == 0)
            {
                return new List<ProRespQuotaType>();
            }

            List<ProRespQuotaType> rows;
            // Example: with parentCode "A" and source [A{NextList=[A1,A2]}, X], the result is [A1,
            // A2]; if A has no children in NextList, it is every row whose ParentCode is "A",
            // except A itself.
            if (!string.IsNullOrEmpty(parentCode))
            {
                // Matching is ordinal, so codes differing only by case are different nodes.
                var parentNode = source.FirstOrDefault(item => string.Equals(item.TypeCode, parentCode, StringComparison.Ordinal));
                if (parentNode?.NextList != null && parentNode.NextList.Count > 0)
                {
                    // This is the parent node's own list object, so the IsQuota changes below also
                    // show through that parent.
                    rows = parentNode.NextList;
                }
                else
                {
                    rows = source.Where(item => string.Equals(item.ParentCode, parentCode, StringComparison.Ordinal)
                        && !string.Equals(item.TypeCode, parentCode, StringComparison.Ordinal)).ToList();
                }
            }
            else
            {
                // At the root the whole source list is returned as is, still holding each row's
                // nested NextList until TrimTreeNextList removes it.
                rows = source;
            }

            // Every returned row is forced to IsQuota 0, so this call only yields categories;
            // nested levels are marked by NormalizeTreeNodes.
            foreach (var row in rows)
            {
                if (row != null)
                {
                    row.IsQuota = 0;
                }
            }
            return rows;
        }

        /// <summary>
        /// 根层只保留本层节点
        /// </summary>
        /// <param name="rows"></param>
        private static void TrimTreeNextList(List<ProRespQuotaType> rows)
        {
            // Null input is ignored; the rows are changed in place and nothing is returned.
            if (rows == null)
            {
                return;
            }

            foreach (var row in rows)
            {
                if (row != null)
                {
                    // Dropping NextList leaves only the first level, so deeper nodes come only
                    // from a later GetRemoteTreeNodes call with that node's TypeCode.
                    row.NextList = null;
                }
            }
        }

        /// <summary>
        /// 递归标记节点为分类，末级空子列表置空
        /// </summary>
        /// <param name="rows"></param>
        private static void NormalizeTreeNodes(IEnumerable<ProRespQuotaType> rows)
        {
            // Null is also the stop condition for the recursion, reached when a row's NextList is
            // null.
            if (rows == null)
            {
                return;
            }

            foreach (var row in rows)
            {
                if (row == null)
                {
                    continue;
                }

                // Every node at every depth is marked as a category, whatever the server sent.
                row.IsQuota = 0;
                // A last-level node with a null or empty NextList gets NextList = null, so an
                // empty list and a missing list look the same afterwards; a node with IsLast 1 but
                // real children is still recursed into.
                if (row.IsLast == 1 && (row.NextList == null || row.NextList.Count == 0))
                {
                    row.NextList = null;
                    continue;
                }
                // Example: A{IsLast 0, NextList=[B{IsLast 1, NextList=[]}]} ends as A.IsQuota 0,
                // B.IsQuota 0 and B.NextList null.
                NormalizeTreeNodes(row.NextList);
            }
        }

        #region 量值-读取最底层指标
        /// <summary>
        /// 点击指标分类，获取远程指标
        /// </summary>
        /// <param name="typeCode"></param>
        /// <returns></returns>
        public (List<ProRespQuotaType>, string, int) GetRemoteTreeItems(string typeCode)
        {
            // Defaults returned when nothing succeeds: an empty list, an empty message and code
            // -1.
            List<ProRespQuotaType> resultList = new List<ProRespQuotaType>();
            string message = string.Empty;
            int code = -1;

            if (string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
            {
                LogUtil.Warn(EVRIVOAssembly, $"请求指标列表失败：访问凭证为空，TypeCode:{typeCode}");
                return (resultList, $"凭证失败，请指标库收集器重新登录！", code);
            }

            // The type code is required here, unlike GetRemoteTreeNodes where an empty code means
            // the root level.
            if (string.IsNullOrEmpty(typeCode))
            {
                return (resultList, TransMsg("Typecode不能为空！"), code);
            }

            try
            {
                // Only the type code is sent; GetRequiredParam adds ApiCode and the encryption
                // fields around it.
                Dictionary<string, object> reqParams = new Dictionary<string, object>
                {
                    { ProUtils.PRO_PARAM_TYPE_CODE, typeCode },
                };

                Dictionary<string, object> paramsPost = GetRequiredParam(reqParams);

                if (paramsPost == null)
                {
                    message = TransMsg("Login info invalid");
                    return (resultList, message, code);
                }

                var url = urlInfo.GetStdTreeItemsUrl();
                EVRIVOHttpClient.PostJsonRequest<TResponse<string>>(url, paramsPost, (result) =>
                {
                    if (result == null)
                    {
                        message = TransMsg("Unable to connect to quota depot!");
                        return;
                    }
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // Success is reported as 0; a decrypt that yields nothing leaves an
                            // empty list with code 0.
                            code = 0;
                            string resultJson = EVRIVOCodecCore.Decrypt(result.Data, ProUtils.ProDataAuthCode);
                            if (!string.IsNullOrEmpty(resultJson))
                            {
                                var quotaList = JsonConvert.DeserializeObject<ProRespTreeItemsData>(resultJson);
                                // A null QuotaList becomes an empty list, and typeCode is the
                                // fallback parent for items that carry no TypeCode.
                                resultList = TransStdTreeItemsList(quotaList?.QuotaList, typeCode);
                            }
                            break;
                        // Error mapping matches GetRemoteTreeNodes: 10066 passes through, 10003
                        // and 20003 become 10003, and other codes keep their value with a fallback
                        // message.
                        case 10066:
                            code = 10066;
                            message = result.Msg;
                            break;
                        case 10003:
                        case 20003:
                            code = 10003;
                            message = result.Msg;
                            break;
                        default:
                            code = result.Code;
                            message = string.IsNullOrEmpty(result.Msg) ? TransMsg("Unable to connect to quota depot!") : result.Msg;
                            break;
                    }

                }, false, false);
            }
            catch (Exception ex)
            {
                LogUtil.Error(EVRIVOAssembly, $"请求指标列表失败，TypeCode:{typeCode}," + ex.Message);
                message = ex.Message;
            }
            finally
            {
                // Logs the type code, result count and code for every path that entered try.
                LogUtil.Info(EVRIVOAssembly,
                    $"指标列表请求结束 TypeCode={typeCode} resultCount={resultList.Count} httpCode={code} message="
                    + (string.IsNullOrEmpty(message) ? string.Empty : $"服务器响应失败，失败原因:" + message));
            }

            return (resultList, message, code);
        }
        #endregion
        #region 量值-指标详情
        /// <summary>
        /// 批量获取指标信息列表
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <returns></returns>
        public (List<ProQuotaInfoShow>, string, int) GetQuotaInfo(string quotaIds, DATA_CALC_TYPE dataCalcType, bool localFirst = false, ProDefineDetailSimplify indiInfo = null)
        {
            #region 模板维护及模板打开时
            // TYPE0 is used for template maintenance and opening; every other calc type takes the
            // refresh branch below, whose steps are the same.
            if (dataCalcType == DATA_CALC_TYPE.TYPE0)
            {
                var resultNew = $"";
                var quosNew = new List<ProQuotaInfoShow>();
                var messageNew = $"";
                var codeNew = -1;
                // With localFirst the SQLite cache is queried first and only the ids it lacks, or
                // holds with an empty QuotaName, go to the server.
                if (localFirst)
                {
                    quosNew = GetLocalQuotaInfo(quotaIds);

                    // Example: quotaIds "A,B,C" with A cached by name, B cached with an empty name
                    // and C absent gives resultNew ",B,C"; GetStdSdataInfo trims the edge commas
                    // before sending.
                    var quotaIdVals = quotaIds.Split(',');
                    for (int i = 0; i < quotaIdVals.Length; i++)
                    {
                        var qIdNew = quotaIdVals[i];
                        // Matching is by exact QuotaId, so ids with extra spaces in the comma list
                        // do not match cached entries.
                        var quoInfoNew = quosNew != null ? quosNew.FirstOrDefault(item => item.QuotaId == qIdNew) : null;
                        if (quoInfoNew == null || string.IsNullOrEmpty(quoInfoNew.QuotaName))
                        {
                            resultNew = resultNew + $"," + $"{qIdNew}";
                        }
                    }
                }
                else
                {
                    // Without localFirst every id is requested remotely.
                    resultNew = quotaIds;
                }

                // When every id was found locally the server is not called, and the method returns
                // the cached list with an empty message and code -1.
                if (!string.IsNullOrWhiteSpace(resultNew))
                {
                    var resSdataNew = GetStdSdataInfo(resultNew);
                    var dataListSdataNew = resSdataNew.Item1;
                    var strMessSdataNew = resSdataNew.Item2;
                    var codeSdataNew = resSdataNew.Item3;

                    // Only this TYPE0 branch passes the remote message and code back to the
                    // caller.
                    messageNew = strMessSdataNew;
                    codeNew = codeSdataNew;
                    var quoInfoShowsSdataNew = ProQuotaInfoTrans(dataListSdataNew);
                    // Remote results are appended after the local ones, so the list is not in the
                    // order of quotaIds.
                    quosNew.AddRange(quoInfoShowsSdataNew);
                }
                return (quosNew, messageNew, codeNew);
            }
            #endregion
            #region 刷新数据时
            // The refresh path repeats the lookup above, but returns the list with an empty
            // message and code -1 whatever the remote query reports, so callers on this path judge
            // success by the list alone.
            var result = $"";
            var quos = new List<ProQuotaInfoShow>();
            var message = $"";
            var code = -1;
            if (localFirst)
            {
                // Same local-first split as the TYPE0 branch: ids missing locally or cached
                // without a name are gathered for the remote call.
                quos = GetLocalQuotaInfo(quotaIds);

                var quotaIdVals = quotaIds.Split(',');
                for (int i = 0; i < quotaIdVals.Length; i++)
                {
                    var qId = quotaIdVals[i];
                    var quoInfo = quos != null ? quos.FirstOrDefault(item => item.QuotaId == qId) : null;
                    if (quoInfo == null || string.IsNullOrEmpty(quoInfo.QuotaName))
                    {
                        result = result + $"," + $"{qId}";
                    }
                }
            }
            else
            {
                result = quotaIds;
            }

            if (!string.IsNullOrWhiteSpace(result))
            {
                var resSdata = GetStdSdataInfo(result);
                var dataListSdata = resSdata.Item1;
                var quoInfoShowsSdata = ProQuotaInfoTrans(dataListSdata);
                quos.AddRange(quoInfoShowsSdata);
            }

            return (quos, message, code);
            #endregion
        }

        /// <summary>
        /// 从详情查询量值指标
        /// </summary>
        /// <param name="indiInfo"></param>
        /// <returns></returns>
        public (List<ProQuotaInfoShow>, string, int) GetQuotaInfo(ProDefineDetail indiInfo)
        {
            var result = $"";
            var quos = new List<ProQuotaInfoShow>();
            var message = $"";
            var code = -1;

            // A blank quotaId returns an empty list with code -1 without any request.
            if (string.IsNullOrWhiteSpace(indiInfo.quotaId))
            {
                return (quos, message, code);
            }

            // Edge commas are removed before the id list goes to GetStdSdataInfo; for example
            // ",Q1,Q2," becomes "Q1,Q2".
            result = indiInfo.quotaId.Trim(',');

            // Non-TYPE0 (calculated) entries are not looked up remotely: one info record is built
            // from the definition itself, with HasAuth forced to 1, and code stays -1.
            if (indiInfo.ReferType != DATA_CALC_TYPE.TYPE0)
            {
                var dataList = new List<proQuotaInfo>();

                var paramSdata = new proQuotaInfo()
                {
                    DataLatest = indiInfo.dataLatest,
                    DataStart = indiInfo.dataStart,
                    FrequencyEn = indiInfo.frequency,
                    Precision = indiInfo.precision,
                    QuotaId = indiInfo.quotaId,
                    RealId = indiInfo.RealId,
                    QuotaName = indiInfo.quotaName,
                    Source = indiInfo.source,
                    HasAuth = 1,
                    TypeCode = indiInfo.TypeCode,
                    Unit = indiInfo.unit,
                    ValueType = indiInfo.valueType,
                    ReferInfo = indiInfo.referInfo,
                    ReferType = indiInfo.ReferType
                };
                dataList.Add(paramSdata);

                var quoInfoShows0 = ProQuotaInfoTrans(dataList);
                quos.AddRange(quoInfoShows0);
            }
            else
            {
                // TYPE0 entries are fetched remotely, and that call's message and code are
                // returned.
                var resSdata = GetStdSdataInfo(result);
                var dataListSdata = resSdata.Item1;
                var strMessSdata = resSdata.Item2;
                var codeSdata = resSdata.Item3;

                message = strMessSdata;
                code = codeSdata;
                var quoInfoShowsSdata = ProQuotaInfoTrans(dataListSdata);
                quos.AddRange(quoInfoShowsSdata);
            }
            return (quos, message, code);
        }

        /// <summary>
        /// 本地查询显示指标信息
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <returns></returns>
        public List<ProQuotaInfoShow> GetLocalQuotaInfo(string quotaIds)
        {
            // The whole comma-separated id string and the current language go to the cache query
            // in a single call.
            var quoInfoNew = cacheProSqlite.QueryQuotaFullInfo(quotaIds, _langMan.Lang);
            return quoInfoNew;
        }
        #endregion
        #region 量值-指标数据
        /// <summary>
        ///  获取标准数据
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <returns></returns>
        public (ProRespIndicatorData, string, int) GetStandardData(proReqExportQuotaData quotaIds)
        {
            // Public entry that forwards to GetStdSdataData, which throws UnAuthException on
            // 10003, 20003 and 10066 instead of returning a code.
            return GetStdSdataData(quotaIds);
        }

        /// <summary>
        /// 获取自测数据
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public (ProRespEntQuotaData, string, int) RefreshMtdData(string quotaIds, string start, string end)
        {
            // Forwards to GetMtdData, which posts plain form fields and does not use
            // GetRequiredParam.
            return GetMtdData(quotaIds, start, end);
        }

        /// <summary>
        /// Full OLE table refresh over the definition's date range, with the calc expressions built
        /// by GetRequestJs.
        /// </summary>
        public (ProRespIndicatorDataOLE, string, int) RefreshStdDataOLE(ProDefine proDefines)
        {
            return GetStdOLEDataBackReSdata(proDefines);
        }

        /// <summary>
        /// 获取增量标准数据
        /// </summary>
        /// <param name="proDefines"></param>
        /// <returns></returns>
        public (ProRespIndicatorDataOLE, string, int) RefreshStdIncrementDataOLE(ProDefine proDefines)
        {
            // Incremental OLE refresh: sends only quota ids and the definition's LastUpdate,
            // through GetRequestQidsJs.
            return GetStdOLEIncDataBackReSdata(proDefines);
        }

        /// <summary>
        /// 获取标准版Ole数据
        /// </summary>
        /// <param name="proDefines"></param>
        /// <returns></returns>
        private (ProRespIndicatorDataOLE, string, int) GetStdOLEDataBackReSdata(ProDefine proDefines)
        {
            var errTitle = $"GetProBackReSdata 获取标准数据OLE表格方式失败！";
            var mess = string.Empty;
            var code = -1;
            var response = new ProRespIndicatorDataOLE();
            // The token check comes before any work, so a token cleared by an earlier 10003 or
            // 10066 reply ends here with code -1.
            if (string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
                return (response, $"凭证失败，请指标库收集器重新登录！", code);

            // Runs outside the try block, so an exception from this conversion reaches the caller
            // unchanged.
            var quotaCalcs = ProXlUtils.DealQuotaIdToCalc(proDefines);
            try
            {
                // Resolves fill type, show type and the null text from the definition or the
                // global options; see ExtNullValue.
                ExtNullValue(proDefines, out string nullText, out NULL_VALUE_FILL_TYPE fillType, out var showType);

                var reqParams = new Dictionary<string, object>();

                // Each quota becomes a "T…(…)" term joined by commas; an empty result means the
                // definition produced no quotas and nothing is sent.
                var calcExpression = this.GetRequestJs(quotaCalcs);
                if (string.IsNullOrEmpty(calcExpression))
                {
                    LogUtil.Warn(EVRIVOAssembly, string.Format("GetStdDataWithReqMoreReq 请求body请求为空 : {0}", errTitle));
                    return (response, $"RespQuotaCalc为空，定义错误！", code);
                }

                // The token is put inside the parameters, which GetRequiredParam then encrypts as
                // a whole.
                reqParams.Add("EVRIVOToken", Basis.EVRIVOBaseToken);
                reqParams.Add(ProUtils.PRO_PARAM_COIN_CALC, calcExpression);
                reqParams.Add(ProUtils.PRO_PARAM_START, proDefines.startDate);
                reqParams.Add(ProUtils.PRO_PARAM_END, proDefines.endDate);
                reqParams.Add("ApiMark", ProUtils.IDENTITY_VAL);
                reqParams.Add(ProUtils.PRO_PARAM_APIMARKCODE, _langMan.ApiCode);
                reqParams.Add(ProUtils.PRO_PARAM_UUID, DeviceHelper.Instance.GetMyUUID());
                // The indexer is used from here on so these keys can be written again by the
                // branches below without a duplicate-key exception.
                reqParams[ProUtils.PRO_PARAM_SORTTYPE] = proDefines.dataSort.ToServerSortType();

                // Null option mapping: fill-as gives 2 plus a custom text (NullValueString for
                // AsText, nullText for AsCustom); otherwise AsText gives 1, AsCustom gives 3 plus
                // nullText, and any other show type gives 0 with no custom text.
                if (fillType == NULL_VALUE_FILL_TYPE.NullValueAs)
                {
                    reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 2;
                    if (showType == NULL_VALUE_SHOW_TYPE.AsText)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_CUSTOM] = ProUtils.NullValueString;
                    }
                    else if (showType == NULL_VALUE_SHOW_TYPE.AsCustom)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_CUSTOM] = nullText;
                    }
                }
                else
                {
                    if (showType == NULL_VALUE_SHOW_TYPE.AsText)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 1;
                    }
                    else if (showType == NULL_VALUE_SHOW_TYPE.AsCustom)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 3;
                        reqParams[ProUtils.PRO_PARAM_OPTION_CUSTOM] = nullText;
                    }
                    else
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 0;
                    }
                }
                // Calendar-day filling is sent as 1 or 0.
                reqParams[ProUtils.PRO_PARAM_OPTION_FILLBYCALENDAR] = proDefines.FillByCalendarDay ? 1 : 0;
                // Encryption happens after all parameters are set, so nothing may be added to
                // reqParams after this line.
                Dictionary<string, object> bodyParams = this.GetRequiredParam(reqParams);
                if (bodyParams == null)
                {
                    mess = TransMsg("Login info invalid");
                    return (response, mess, code);
                }
                EVRIVOHttpClient.PostJsonRequest<TResponse<string>>(urlInfo.GetStdOLEDataWithCalcUrl(), bodyParams, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // This method reports success as 200, unlike the tree methods, which
                            // report 0.
                            code = 200;
                            var jsonResult = EVRIVOCodecCore.Decrypt(result.Data, ProUtils.ProDataAuthCode);
                            // An empty decrypt result or a null deserialization keeps the empty
                            // response object created at the start.
                            if (!string.IsNullOrEmpty(jsonResult))
                            {
                                var resultOlePro = JsonConvert.DeserializeObject<ProRespIndicatorDataOLE>(jsonResult);
                                if (resultOlePro != null)
                                {
                                    response = resultOlePro;
                                }
                            }
                            break;
                        case 10003:
                        case 20003:
                            // Marks a one-time error, stores the message, and clears the shared
                            // token, so every later method stops at its empty-token check until a
                            // new token is set.
                            Basis.IsOnceErr = true;
                            Basis.OnceErrMsg = result.Msg;
                            Basis.EVRIVOBaseToken = string.Empty;
                            // AuthCode is the numeric ERROR_CODE value, then GalmeDor.url.query,
                            // then the server message.
                            Basis.AuthCode = $"{(int)ERROR_CODE.ACTIVE_ACCOUNT_LIMIT}{GalmeDor.url.query}" + result.Msg;
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 请求OLE数据失败 msg: {1}", errTitle, result.Msg));
                            code = 10003;
                            mess = result.Msg;
                            break;
                        case 10066:
                            // 10066 also clears the token but does not set IsOnceErr, unlike
                            // 10003. AuthCode carries the code 10066 instead of 10003.
                            Basis.EVRIVOBaseToken = string.Empty; //调用过程做凭证判断
                            Basis.OnceErrMsg = result.Msg;
                            Basis.AuthCode = $"{(int)ERROR_CODE.EQUIPMENT_LIMIT}{GalmeDor.url.query}" + result.Msg;
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 请求OLE数据失败 msg: {1}", errTitle, result.Msg));
                            code = 10066;
                            mess = result.Msg;
                            break;
                        // Both codes set IsOnceErr and leave the token in place; the call returns
                        // normally with the code and message.
                        case 100024001:
                            Basis.IsOnceErr = true;
                            code = 100024001;
                            mess = result.Msg;
                            break;
                        case 100024002:
                            Basis.IsOnceErr = true;
                            code = 100024001; //与搬猫编辑器统一提示
                            mess = result.Msg;
                            break;
                        default:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 请求OLE数据失败 msg: {1}", errTitle, result.Msg));
                            mess = result.Msg;
                            // Any unlisted code is thrown as an ApplicationException carrying the
                            // server message, so the caller gets an exception instead of a tuple.
                            throw new ApplicationException(result.Msg);
                    }
                }, false, false);
            }
            catch (ApplicationException ex)
            {
                throw new ApplicationException(ex.Message);
            }
            catch (Exception ex)
            {
                // The returned message is errTitle followed by the exception text; code keeps
                // whatever value it had, usually -1.
                mess = errTitle + ex.Message;
                Exception innerErrEx = ex.InnerException ?? ex;
                // Timeouts, cancellations and HTTP errors are logged as warnings and sent through
                // WriteLog with SharpRaven's Warning level; any other exception is logged as an
                // error only.
                if (innerErrEx is EVRIVOHttpTimeoutException || innerErrEx is System.Threading.Tasks.TaskCanceledException || innerErrEx is EVRIVOHttpException)
                {
                    LogUtil.Warn(EVRIVOAssembly, string.Format("GetProBackReSdata 请求OLE数据失败 msg: {0}", errTitle));
                    LogUtil.WriteLog(string.Format("{0}用户：{1}, 导出标准数据时网络超时，出错信息：{2}", System.Environment.NewLine, Basis.EVRIVOBaseUsername, errTitle), SharpRaven.Data.ErrorLevel.Warning);
                }
                else
                {
                    LogUtil.Error(EVRIVOAssembly, string.Format("{0} 数据获取失败  ： {1}", errTitle, ex.Message));
                }
            }

            return (response, mess, code);
        }

        /// <summary>
        /// 提取空值处理方式
        /// </summary>
        /// <param name="proDefines"></param>
        /// <param name="nullText"></param>
        /// <param name="fillType"></param>
        /// <param name="showType"></param>
        private void ExtNullValue(ProDefine proDefines, out string nullText, out NULL_VALUE_FILL_TYPE fillType, out NULL_VALUE_SHOW_TYPE showType)
        {
            // The global options in Basis.LocalConf are the defaults for all three outputs.
            nullText = $"";
            showType = Basis.LocalConf.OptionNullType;
            fillType = Basis.LocalConf.OptionNullAs;
            var customText = Basis.LocalConf.OptionNullText;

            // The definition's own settings apply only when both NullValueShowType and FillType
            // are set; if either is -1, all three values, custom text included, come from
            // LocalConf.
            if (proDefines.NullValueShowType != -1 && proDefines.FillType != -1)
            {
                // The stored ints are cast straight to the enums, so they must hold valid enum
                // values.
                showType = (NULL_VALUE_SHOW_TYPE)proDefines.NullValueShowType;
                fillType = (NULL_VALUE_FILL_TYPE)proDefines.FillType;
                customText = proDefines.custContent;
            }

            // nullText is NullValueString for AsText, the custom text for AsCustom, and empty for
            // any other show type.
            switch (showType)
            {
                case NULL_VALUE_SHOW_TYPE.AsText:
                    nullText = ProUtils.NullValueString;
                    break;
                case NULL_VALUE_SHOW_TYPE.AsCustom:
                    nullText = customText;
                    break;
                default:
                    nullText = $"";
                    break;
            }
        }

        /// <summary>
        /// 获取增量标准数据
        /// </summary>
        /// <param name="proDefines"></param>
        /// <returns></returns>
        private (ProRespIndicatorDataOLE, string, int) GetStdOLEIncDataBackReSdata(ProDefine proDefines)
        {
            // Same structure as GetStdOLEDataBackReSdata, but it asks only for changes after the
            // definition's LastUpdate.
            var errTitle = $"GetStdIncrementDataByIds 获取增量标准数据OLE表格方式失败！";
            var response = new ProRespIndicatorDataOLE();
            var mess = string.Empty;
            var code = -1;
            if (string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
                return (response, $"凭证失败，请指标库收集器重新登录！", code);

            // Outside the try block, as in the full refresh, so exceptions here reach the caller
            // as they are.
            var quotaCalcs = ProXlUtils.DealQuotaIdToCalc(proDefines);
            try
            {
                LogUtil.Info(EVRIVOAssembly, string.Format("GetProExpIncSdataBackReSdata 请求增量标准数据: {0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();

                // Only comma-joined quota ids are sent; this request carries no calc format parts
                // such as name, precision or refer info.
                string calcExpression = this.GetRequestQidsJs(quotaCalcs);
                if (string.IsNullOrEmpty(calcExpression))
                {
                    LogUtil.Warn(EVRIVOAssembly, string.Format("GetStdIncrementDataByIds 请求body请求为空 : {0}", errTitle));
                    return (response, $"RespQuotaCalc为空，定义错误！", code);
                }

                // LastUpdate is sent as its ToString() text.
                string lastUpdate = proDefines.LastUpdate.ToString();

                this.ExtNullValue(proDefines, out string nullText, out NULL_VALUE_FILL_TYPE fillType, out var showType);

                // Unlike the full refresh, no ApiMark or PRO_PARAM_APIMARKCODE is added; the
                // incremental mode flag and the last-update text are sent instead.
                reqParams["EVRIVOToken"] = Basis.EVRIVOBaseToken;
                reqParams[ProUtils.PRO_PARAM_COIN_CALC] = calcExpression;
                reqParams[ProUtils.PRO_PARAM_START] = proDefines.startDate;
                reqParams[ProUtils.PRO_PARAM_END] = proDefines.endDate;
                reqParams[ProUtils.PRO_PARAM_INC_MODE] = ProUtils.PRO_PARAM_INC_MODE_VAL;
                reqParams[ProUtils.PRO_PARAM_LAST] = lastUpdate;
                reqParams[ProUtils.PRO_PARAM_UUID] = DeviceHelper.Instance.GetMyUUID();
                reqParams[ProUtils.PRO_PARAM_SORTTYPE] = proDefines.dataSort.ToServerSortType();

                // Same null-option mapping as the full refresh: 2 with optional custom text for
                // fill-as, otherwise 1, 3 with custom text, or 0.
                if (fillType == NULL_VALUE_FILL_TYPE.NullValueAs)
                {
                    reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 2;
                    if (showType == NULL_VALUE_SHOW_TYPE.AsText)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_CUSTOM] = ProUtils.NullValueString;
                    }
                    else if (showType == NULL_VALUE_SHOW_TYPE.AsCustom)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_CUSTOM] = nullText;
                    }
                }
                else
                {
                    if (showType == NULL_VALUE_SHOW_TYPE.AsText)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 1;
                    }
                    else if (showType == NULL_VALUE_SHOW_TYPE.AsCustom)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 3;
                        reqParams[ProUtils.PRO_PARAM_OPTION_CUSTOM] = nullText;
                    }
                    else
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 0;
                    }
                }
                reqParams[ProUtils.PRO_PARAM_OPTION_FILLBYCALENDAR] = proDefines.FillByCalendarDay ? 1 : 0;

                Dictionary<string, object> bodyParams = this.GetRequiredParam(reqParams);
                if (bodyParams == null)
                {
                    // A failed encryption here returns the translated token message instead of
                    // "Login info invalid".
                    mess = TransMsg("凭证失败，请指标库收集器重新登录！");
                    return (response, mess, code);
                }
                EVRIVOHttpClient.PostJsonRequest<TResponse<string>>(urlInfo.GetStdIncrementDataOLE(), bodyParams, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // Success is reported as 200, as in the full refresh.
                            code = 200;
                            var jsonResult = EVRIVOCodecCore.Decrypt(result.Data, ProUtils.ProDataAuthCode);
                            if (!string.IsNullOrEmpty(jsonResult))
                            {
                                var resultOlePro = JsonConvert.DeserializeObject<ProRespIndicatorDataOLE>(jsonResult);
                                if (resultOlePro != null)
                                {
                                    response = resultOlePro;
                                }
                            }
                            break;
                        // Token-clearing and AuthCode handling match the full refresh, but this
                        // method writes no log line for these codes.
                        case 10003:
                        case 20003:
                            Basis.IsOnceErr = true;
                            Basis.OnceErrMsg = result.Msg;
                            Basis.EVRIVOBaseToken = string.Empty;
                            Basis.AuthCode = $"{(int)ERROR_CODE.ACTIVE_ACCOUNT_LIMIT}{GalmeDor.url.query}" + result.Msg;
                            code = 10003;
                            mess = result.Msg;
                            break;
                        // Handled as in the full refresh for this code: token cleared, OnceErrMsg
                        // and AuthCode set, code 10066 returned.
                        case 10066:
                            Basis.EVRIVOBaseToken = string.Empty; //调用过程做凭证判断
                            Basis.OnceErrMsg = result.Msg;
                            Basis.AuthCode = $"{(int)ERROR_CODE.EQUIPMENT_LIMIT}{GalmeDor.url.query}" + result.Msg;
                            code = 10066;
                            mess = result.Msg;
                            break;
                        // Only 100024001 is listed here; 100024002 goes to the default branch and
                        // is thrown.
                        case 100024001:
                            Basis.IsOnceErr = true;
                            code = 100024001;
                            mess = result.Msg;
                            break;
                        default:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 请求增量标准数据失败 msg: {1}", errTitle, result.Msg));
                            mess = result.Msg;
                            // Unlisted codes are thrown as an ApplicationException, logged first
                            // as a warning.
                            throw new ApplicationException(result.Msg);
                    }
                }, false, false);
            }
            catch (ApplicationException ex)
            {
                // Rethrown as a new ApplicationException carrying only the message.
                throw new ApplicationException(ex.Message);
            }
            catch (Exception ex)
            {
                // Timeout, cancel and HTTP exceptions get a warning and a WriteLog entry; others
                // are logged as errors, and in both cases the tuple is still returned.
                mess = errTitle + ex.Message;
                Exception innerErrEx = ex.InnerException ?? ex;
                if (innerErrEx is EVRIVOHttpTimeoutException || innerErrEx is System.Threading.Tasks.TaskCanceledException || innerErrEx is EVRIVOHttpException)
                {
                    LogUtil.Warn(EVRIVOAssembly, string.Format("GetStdIncrementDataByIds 请求增量标准数据失败 msg: {0}", errTitle));
                    LogUtil.WriteLog(string.Format("{0}用户：{1}, 增量更新导出标准数据时网络超时，出错信息：{2}", System.Environment.NewLine, Basis.EVRIVOBaseUsername, errTitle), SharpRaven.Data.ErrorLevel.Warning);
                }
                else
                {
                    LogUtil.Error(EVRIVOAssembly, string.Format("{0} 数据获取失败  ： {1}", errTitle, ex.Message));
                }
            }

            return (response, mess, code);
        }
        #region 请求部分
        /// <summary>
        /// 拼接成检索式
        /// </summary>
        /// <param name="qCalcInfo"></param>
        /// <returns></returns>
        public string GetRequestJs(List<proReqQuotaCalc> qCalcInfo)
        {
            StringBuilder reqBuild = new StringBuilder();
            // Example: a TYPE0 item with id Q1 becomes ",T<referType>(Q1)"; a calculated item with
            // id Q2, name N, precision 2 and refer info R becomes ",T<referType>(Q2:N:2:R)".
            var unCalcFormat = ",T{0}({1})";
            var haveCalcFormat = ",T{0}({1}:{2}:{3}:{4})";
            foreach (var item in qCalcInfo)
            {
                // An item counts as TYPE0 only when its referType equals the value
                // EnumHelper.GetEnumCalcType gives for TYPE0; every other value uses the five-part
                // format.
                if (item.referType != EnumHelper.GetEnumCalcType(DATA_CALC_TYPE.TYPE0))
                {
                    reqBuild.Append(string.Format(haveCalcFormat, item.referType, item.quotaId, item.quotaName, item.precision, item.referInfo));
                }
                else
                {
                    reqBuild.Append(string.Format(unCalcFormat, item.referType, item.quotaId));
                }
            }
            var result = reqBuild.ToString();
            // Removes the leading comma; an empty list gives an empty string, which callers treat
            // as an invalid definition.
            if (result.Length > 1)
            {
                return result.Substring(1);
            }
            return $"";
        }

        /// <summary>
        /// 拼接成检索式
        /// </summary>
        /// <param name="qCalcInfo"></param>
        /// <returns></returns>
        public string GetRequestQidsJs(List<proReqQuotaCalc> qCalcInfo)
        {
            StringBuilder reqBuild = new StringBuilder();
            // Example: ids Q1 and Q2 build ",Q1,Q2", which is returned as "Q1,Q2"; an empty list
            // returns an empty string.
            foreach (var item in qCalcInfo)
            {
                reqBuild.Append($",");
                reqBuild.Append(item.quotaId);
            }
            var result = reqBuild.ToString();
            if (result.Length > 1)
            {
                return result.Substring(1);
            }
            return $"";
        }

        /// <summary>
        /// 获取标准数据 请求+计算
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <returns></returns>
        private (ProRespIndicatorData, string, int) GetStdSdataData(proReqExportQuotaData quotaIds)
        {
            // There is no empty-token check here; the call goes ahead with whatever Basis holds.
            var errTitle = $"GetStdSdataData 获取标准数据失败！";
            var mess = string.Empty;
            var code = -1;
            var response = new ProRespIndicatorData();
            try
            {
                // Unlike the OLE methods, the calc conversion runs inside try, so its exceptions
                // are handled by the catch blocks below.
                var quotaCalcs = ProXlUtils.quotaIdToCalc(quotaIds.quotaMores);

                LogUtil.Info(EVRIVOAssembly, string.Format("GetStdSdataData 请求标准数据: {0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();

                string calcExpression = this.GetRequestJs(quotaCalcs);
                if (string.IsNullOrEmpty(calcExpression))
                {
                    LogUtil.Warn(EVRIVOAssembly, string.Format("GetStdSdataData请求body请求为空 : {0}", errTitle));
                    return (response, $"RespQuotaCalc为空，定义错误！", code);
                }

                // The same resolution as ExtNullValue, done inline from the request object's
                // NullShowType, FillType and custContent: overrides apply only when both type
                // fields are not -1.
                string nullText = $"";
                var showType = Basis.LocalConf.OptionNullType;
                var fillType = Basis.LocalConf.OptionNullAs;
                var customText = Basis.LocalConf.OptionNullText;
                if (quotaIds.NullShowType != -1 && quotaIds.FillType != -1)
                {
                    showType = (NULL_VALUE_SHOW_TYPE)quotaIds.NullShowType;
                    fillType = (NULL_VALUE_FILL_TYPE)quotaIds.FillType;
                    customText = quotaIds.custContent;
                }

                switch (showType)
                {
                    case NULL_VALUE_SHOW_TYPE.AsText:
                        nullText = ProUtils.NullValueString;
                        break;
                    case NULL_VALUE_SHOW_TYPE.AsCustom:
                        nullText = customText;
                        break;
                    default:
                        nullText = $"";
                        break;
                }

                // No token is added here, unlike the OLE requests; the encrypted body carries the
                // ApiCode added by GetRequiredParam.
                reqParams.Add(ProUtils.PRO_PARAM_COIN_CALC, calcExpression);
                reqParams.Add(ProUtils.PRO_PARAM_START, quotaIds.startDt);
                reqParams.Add(ProUtils.PRO_PARAM_END, quotaIds.endDt);
                reqParams.Add("ApiMark", ProUtils.IDENTITY_VAL);
                reqParams.Add(ProUtils.PRO_PARAM_UUID, DeviceHelper.Instance.GetMyUUID());
                reqParams[ProUtils.PRO_PARAM_SORTTYPE] = quotaIds.dataSort.ToServerSortType();

                // Same null-option mapping as the OLE requests: 2 with optional custom text for
                // fill-as, otherwise 1, 3 with custom text, or 0.
                if (fillType == NULL_VALUE_FILL_TYPE.NullValueAs)
                {
                    reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 2;
                    if (showType == NULL_VALUE_SHOW_TYPE.AsText)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_CUSTOM] = ProUtils.NullValueString;
                    }
                    else if (showType == NULL_VALUE_SHOW_TYPE.AsCustom)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_CUSTOM] = nullText;
                    }
                }
                else
                {
                    if (showType == NULL_VALUE_SHOW_TYPE.AsText)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 1;
                    }
                    else if (showType == NULL_VALUE_SHOW_TYPE.AsCustom)
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 3;
                        reqParams[ProUtils.PRO_PARAM_OPTION_CUSTOM] = nullText;
                    }
                    else
                    {
                        reqParams[ProUtils.PRO_PARAM_OPTION_NULL] = 0;
                    }
                }
                reqParams[ProUtils.PRO_PARAM_OPTION_FILLBYCALENDAR] = quotaIds.FillByCalendarDay ? 1 : 0;

                Dictionary<string, object> bodyParams = this.GetRequiredParam(reqParams);
                if (bodyParams == null)
                {
                    mess = TransMsg("Login info invalid");
                    return (response, mess, code);
                }
                EVRIVOHttpClient.PostJsonRequest<TResponse<string>>(urlInfo.GetStdDataWithCalcUrl(), bodyParams, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // Success is reported as 200; an empty decrypt keeps the empty
                            // response object.
                            code = 200;
                            var jsonResult = EVRIVOCodecCore.Decrypt(result.Data, ProUtils.ProDataAuthCode);
                            if (!string.IsNullOrEmpty(jsonResult))
                            {
                                var resultStdData = JsonConvert.DeserializeObject<ProRespIndicatorData>(jsonResult);
                                if (resultStdData != null)
                                {
                                    response = resultStdData;
                                }
                            }
                            break;
                        case 10066:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 请求标准数据失败 msg: {1}", errTitle, result.Msg));
                            code = 10066;
                            mess = result.Msg;
                            // Here an auth failure throws UnAuthException with the code and the
                            // AuthCode separator before the message, instead of clearing the token. The catch below rethrows it to
                            // the caller.
                            throw new UnAuthException($"{(int)ERROR_CODE.EQUIPMENT_LIMIT}{GalmeDor.url.query}" + mess);
                        // 10003 and 20003 are handled the same way as 10066 above, but with
                        // ERROR_CODE.ACTIVE_ACCOUNT_LIMIT at the front of the exception message;
                        // nothing is written to Basis.
                        case 10003:
                        case 20003:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 请求标准数据失败 msg: {1}", errTitle, result.Msg));
                            code = 10003;
                            mess = result.Msg;
                            throw new UnAuthException($"{(int)ERROR_CODE.ACTIVE_ACCOUNT_LIMIT}{GalmeDor.url.query}" + mess);
                        // 100024001 and 100024002 return normally with code 100024001 and the
                        // server message.
                        case 100024001:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 请求标准数据失败 msg: {1}", errTitle, result.Msg));
                            code = 100024001;
                            mess = result.Msg;
                            break;
                        case 100024002:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 请求标准数据失败 msg: {1}", errTitle, result.Msg));
                            code = 100024001; //与搬猫编辑器统一提示
                            mess = result.Msg;
                            break;
                        default:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 请求标准数据失败 msg: {1}", errTitle, result.Msg));
                            mess = result.Msg;
                            // Any other code is thrown as an ApplicationException with the server
                            // message.
                            throw new ApplicationException(mess);
                    }
                }, false, false);
            }
            catch (UnAuthException ex)
            {
                throw new UnAuthException(ex.Message);
            }
            catch (ApplicationException ex)
            {
                throw new ApplicationException(ex.Message);
            }
            catch (Exception ex)
            {
                // Only the outer exception's InnerException is checked, one level deep, falling
                // back to the exception itself.
                Exception innerErrEx = ex.InnerException ?? ex;
                if (innerErrEx is EVRIVOHttpTimeoutException)
                {
                    // A timeout returns code 100404 with the translated overtime text, the only
                    // place this method sets that code.
                    code = 100404;
                    mess = TransMsg("WebClient_OverTime");
                    LogUtil.Warn(EVRIVOAssembly, string.Format("GetStdSdataData 请求标准数据失败 msg: {0}", errTitle));
                    LogUtil.WriteLog(string.Format("{0}用户：{1}, 导出标准数据请求服务器超时，出错信息：{2}", System.Environment.NewLine, Basis.EVRIVOBaseUsername, errTitle), SharpRaven.Data.ErrorLevel.Warning);
                }
                else if (innerErrEx is System.Threading.Tasks.TaskCanceledException || innerErrEx is EVRIVOHttpException)
                {
                    // Cancellations and HTTP errors get a generic translated message with no log
                    // entry; any other exception is logged and leaves the message empty.
                    mess = TransMsg("获取标准数据失败！");
                }
                else
                {
                    LogUtil.Error(EVRIVOAssembly, string.Format("GetStdSdataData 请求标准数据失败 msg: {0}", errTitle), ex);
                }
            }

            return (response, mess, code);
        }
        #endregion

        #region 自测数据
        public ProMtdDataType GetLocalMtdDataType()
        {
            LogUtil.Info(EVRIVOAssembly, $"获取自测数据类型与指标起始");
            // Cache check first; a null or empty cache result falls back to the remote request.
            var result = cacheMtdProJs.QueryTypeTreeInfo<ProMtdQuotaType>();
            if (result != null && result.Count > 0)
            {
                LogUtil.Info(EVRIVOAssembly, $"获取自测数据类型与指标起始 使用本地");
                var dataItems = result;
                // Here MtdDataItems is the whole cached list, categories and quotas together,
                // while TransMtdFixQuotaType fills it with the isQuota 0 entries only.
                var dataInfos = result.Where(item => item.isQuota == 1).ToList();
                var dataTypeNew = new ProMtdDataType()
                {
                    MtdDataItems = dataItems,
                    MtdDataInfos = dataInfos
                };

                return dataTypeNew;
            }
            else
            {
                // Returns null when the remote list is empty or the request failed, so callers
                // must handle null.
                return GetRemoteEntInfoTreeList();
            }
        }

        public List<ProMtdQuotaType> GetLocalEntTreeList()
        {
            // No remote fallback; returns whatever the Mtd detail cache holds.
            var result = cacheMtdProJs.QueryDetailTreeInfo<ProMtdQuotaType>();
            return result;
        }

        public ProMtdDataType GetRemoteEntInfoTreeList()
        {
            LogUtil.Info(EVRIVOAssembly, string.Format("获取全部开启指定数据的企业{0}", "..."));
            // The message part of the result is not used; failure shows only as a null return.
            var quotaHeads = GetMtdHeadAndQuotaInfo();
            var respResult = quotaHeads.Item1;
            LogUtil.Info(EVRIVOAssembly, string.Format("获取全部开启指定数据的企业完成{0}", "..."));
            if (respResult != null && respResult.Count > 0)
            {
                // Splits the list and writes the Mtd cache before returning.
                var typeTree = TransMtdFixQuotaType(respResult);
                return typeTree;
            }
            return null;
        }
        #endregion

        #region 我收藏的集团列表
        /// <summary>
        /// 获取我收藏的集团列表
        /// </summary>
        /// <returns></returns>
        public List<proMyGroupList> GetMyGroupList()
        {
            // Failures are only logged; the caller gets an empty list and no message.
            var errTitle = $"GetMyGroupList 获取我收藏的集团列表";
            List<proMyGroupList> list = new List<proMyGroupList>();
            try
            {
                LogUtil.Info(EVRIVOAssembly, string.Format("GetMyGroupList 获取我收藏的集团列表{0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();

                // The list request sends the token as EVRIVOToken, while the detail and edit
                // requests send it as prosmmtoken.
                reqParams.Add("EVRIVOToken", Basis.EVRIVOBaseToken);
                
                // A GET request rather than the encrypted POST used for quota data.
                EVRIVOHttpClient.GetHttpsReq<ActionResultEVRIVOPro<ProMyGroupData>>(urlInfo.GetMyCustomGroupUrl(), reqParams, (result) =>
                {
                    if (result.Code == 0 || result.Code == 200)
                    {
                        if (result.Data is not null)
                        {
                            // Null entries are dropped and the rest sorted newest first by
                            // CreateTime; a null list inside Data becomes an empty list.
                            list = result.Data.ProMyGroupLists?.Where(item => item != null).OrderByDescending(item => item.CreateTime).ToList() ?? new List<proMyGroupList>();
                        }
                        else
                        {
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 获取我收藏的集团列表失败 msg: {1}", errTitle, result.Msg));
                        }
                    }
                    else
                    {
                        LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 获取我收藏的集团列表失败 msg: {1}", errTitle, result.Msg));
                    }
                }, true);
            }
            catch (Exception ex)
            {
                LogUtil.Error(EVRIVOAssembly, string.Format("GetMyGroupList 数据获取失败  ： {0}", errTitle), ex);
            }

            return list;
        }
        /// <summary>
        /// The group id goes into the URL; on any failure the caller gets an empty list.
        /// </summary>
        public List<ProMyGroupInfo> GetMyGroupinfo(string GroupID)
        {
            // Reuses the list method's title text, so log lines from both methods start the same
            // way.
            var errTitle = $"GetMyGroupList 获取我收藏的集团列表";
            List<ProMyGroupInfo> groupInfo = new List<ProMyGroupInfo>();
            try
            {
                LogUtil.Info(EVRIVOAssembly, string.Format("GetMyGroupList 获取我收藏的集团列表{0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();

                reqParams.Add("prosmmtoken", Basis.EVRIVOBaseToken);

                // Same endpoint builder as the list, called with the group id.
                EVRIVOHttpClient.GetHttpsReq<ActionResultEVRIVOPro<List<ProMyGroupInfo>>>(urlInfo.GetMyCustomGroupUrl(GroupID), reqParams, (result) =>
                {
                    if (result.Code == 0 || result.Code == 200)
                    {
                        if (result.Data is not null)
                        {
                            groupInfo = result.Data;
                        }
                        else
                        {
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 获取我收藏的集团详情失败 msg: {1}", errTitle, result.Msg));
                        }
                    }
                    else
                    {
                        LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 获取我收藏的集团详情失败 msg: {1}", errTitle, result.Msg));
                    }
                }, true);
            }
            catch (Exception ex)
            {
                LogUtil.Error(EVRIVOAssembly, string.Format("GetMyGroupinfo 数据获取失败  ： {0}", errTitle), ex);
            }

            return groupInfo;
        }

        /// <summary>
        /// 添加我收藏的集团
        /// </summary>
        /// <returns></returns>
        public string AddMyGroup(string groupName)
        {
            // Creates a group with only a name; the request is a plain form POST.
            var errTitle = $"AddMyGroup 添加我收藏的集团";
            var mess = "";
            try
            {
                LogUtil.Info(EVRIVOAssembly, string.Format("AddMyGroup 添加我的集团{0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();
                
                // Sent as prosmmtoken, with the group name as GroupName.
                reqParams.Add("prosmmtoken", Basis.EVRIVOBaseToken);
                reqParams.Add("GroupName", groupName);

                EVRIVOHttpClient.SendPostRequest<ActionResultEVRIVOPro<object>>(urlInfo.AddMyCustomGroupUrl(), reqParams, (result) =>
                {
                    // Returns an empty string on success. A server error code or an exception
                    // produces text.
                    if (result.Code != 0 && result.Code != 200)
                    {
                        mess = result.Msg;
                        LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 失败 msg: {1}", errTitle, result.Msg));
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                // An exception's text is returned like a server error message, so callers cannot
                // tell them apart by the return value.
                mess = ex.Message;
                LogUtil.Error(EVRIVOAssembly, string.Format("AddMyGroup 数据获取失败  ： {0}", errTitle), ex);
            }

            return mess;
        }

        /// <summary>
        /// Creates a group together with its quota id content, given as any object that serializes
        /// to JSON.
        /// </summary>
        public string AddMyGroup(string groupName, object obj)
        {
            var errTitle = $"AddMyGroup 添加我收藏的集团";
            var mess = "";
            try
            {
                Dictionary<string, object> reqParams = new Dictionary<string, object>();

                var quotaIdInfo = JsonConvert.SerializeObject(obj);
                // Strips the outer array brackets from the JSON; for example an obj of
                // [["Q1","Q2"]] serializes to [["Q1","Q2"]] and becomes "Q1","Q2".
                quotaIdInfo = quotaIdInfo.Replace("[[", string.Empty).Replace("]]", string.Empty).Replace("][", ",");//诡异内部分组需进行修改
                // The text is URL-encoded before being added as a form field.
                quotaIdInfo = HttpUtility.UrlEncode(quotaIdInfo);
                reqParams.Add("prosmmtoken", Basis.EVRIVOBaseToken);
                reqParams.Add("GroupName", groupName);
                reqParams.Add("QuotaIdInfo", quotaIdInfo);

                // Same endpoint as the name-only overload; only the extra QuotaIdInfo field
                // differs.
                EVRIVOHttpClient.SendPostRequest<ActionResultEVRIVOPro<object>>(urlInfo.AddMyCustomGroupUrl(), reqParams, (result) =>
                {
                    if (result.Code != 0 && result.Code != 200)
                    {
                        mess = result.Msg;
                        LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 失败 msg: {1}", errTitle, result.Msg));
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                mess = ex.Message;
                LogUtil.Error(EVRIVOAssembly, string.Format("AddMyGroup 数据获取失败  ： {0}", errTitle), ex);
            }

            return mess;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public string DeleteMyGroup(string groupId)
        {
            // The group id is sent under the TypeCode field name; an empty return means success.
            var errTitle = $"DeleteMyGroup 删除我收藏的集团";
            var mess = "";
            try
            {
                LogUtil.Info(EVRIVOAssembly, string.Format("DeleteMyGroup 删除集团{0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();

                reqParams.Add("prosmmtoken", Basis.EVRIVOBaseToken);
                reqParams.Add("TypeCode", groupId);

                EVRIVOHttpClient.SendPostRequest<ActionResultEVRIVOPro<object>>(urlInfo.DeleteMyCustomGroupUrl(), reqParams, (result) =>
                {
                    if (result.Code != 0 && result.Code != 200)
                    {
                        mess = result.Msg;
                        LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 失败 msg: {1}", errTitle, result.Msg));
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                mess = ex.Message;
                LogUtil.Error(EVRIVOAssembly, string.Format("DeleteMyGroup 数据获取失败  ： {0}", errTitle), ex);
            }

            return mess;
        }

        /// <summary>
        /// 修改收藏集团名称
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public string UpdateMyGroup(string groupId, string groupName)
        {
            // Renames a group: TypeCode carries the id and GroupName the new name.
            var errTitle = $"UpdateMyGroup 修改收藏集团";
            var mess = "";
            try
            {
                LogUtil.Info(EVRIVOAssembly, string.Format("UpdateMyGroup 修改集团{0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();

                reqParams.Add("prosmmtoken", Basis.EVRIVOBaseToken);
                reqParams.Add("TypeCode", groupId);
                reqParams.Add("GroupName", groupName);
                
                EVRIVOHttpClient.SendPostRequest<ActionResultEVRIVOPro<object>>(urlInfo.UpdateMyCustomGroupUrl(), reqParams, (result) =>
                {
                    if (result.Code != 0 && result.Code != 200)
                    {
                        mess = result.Msg;
                        LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 失败 msg: {1}", errTitle, result.Msg));
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                mess = ex.Message;
                LogUtil.Error(EVRIVOAssembly, string.Format("UpdateMyGroup 数据获取失败  ： {0}", errTitle), ex);
            }
            return mess;
        }

        /// <summary>
        /// 修改收藏集团
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public string UpdateMyGroup(string groupId, string groupName, List<proReqQuotaCalc> quotaIdInfo)
        {
            // Updates name and content together, through a different endpoint from the rename-only
            // overload.
            var errTitle = $"UpdateMyGroup 修改收藏集团";
            var mess = "";
            try
            {
                LogUtil.Info(EVRIVOAssembly, string.Format("UpdateMyGroup 修改集团{0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();

                // Builds the same "T…(…)" expression used for data requests, not the
                // bracket-stripped JSON form used by AddMyGroup.
                string calcExpression = this.GetRequestJs(quotaIdInfo);
                if (string.IsNullOrEmpty(calcExpression))
                {
                    // An empty expression is only logged; the request is still sent with an empty
                    // QuotaIdInfo.
                    LogUtil.Warn(EVRIVOAssembly, string.Format("UpdateMyGroup 检索式为空 : {0}", errTitle));
                }

                reqParams.Add("prosmmtoken", Basis.EVRIVOBaseToken);
                reqParams.Add("TypeCode", groupId);
                reqParams.Add("GroupName", groupName);
                reqParams.Add("QuotaIdInfo", calcExpression);
                
                // Uses UpdateMyCustomGroupUrl2, not the rename endpoint.
                EVRIVOHttpClient.SendPostRequest<ActionResultEVRIVOPro<object>>(urlInfo.UpdateMyCustomGroupUrl2(), reqParams, (result) =>
                {
                    if (result.Code != 0 && result.Code != 200)
                    {
                        mess = result.Msg;
                        LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 失败 msg: {1}", errTitle, result.Msg));
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                mess = ex.Message;
                LogUtil.Error(EVRIVOAssembly, string.Format("UpdateMyGroup 数据获取失败  ： {0}", errTitle), ex);
            }

            return mess;
        }
        #endregion


        #endregion
        #region 其他方法
        /// <summary>
        /// 翻译文本
        /// </summary>
        /// <param name="sourceText"></param>
        /// <returns></returns>
        public string TransMsg(string sourceText)
        {
            // Without a language manager the source text comes back unchanged, so untranslated
            // keys may reach the user.
            if (_langMan != null)
            {
                return _langMan.TransText(sourceText);
            }
            return sourceText;
        } 

        /// <summary>
        /// 获取基础表头
        /// </summary>
        /// <returns></returns>
        public List<TitleInfo> GetTitles()
        {
            // Titles follow the current language.
            return ProUtils.GetTitles(_langMan.Lang);
        }

        /// <summary>
        /// 获取基础表头
        /// </summary>
        /// <returns></returns>
        public List<TitleInfo> GetTitles(string[] optionTitle)
        {
            return ProUtils.GetTitles(_langMan.Lang);
        }
        #endregion


        /// <summary>
        /// 将ProRespIndicatorData数据原样转为datatable，首列为日期列
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        public DataTable TransStdRawDataTable(ProRespIndicatorData rawData)
        {
            // An empty table, with no columns, is returned when the data or its heads are null.
            var data = new DataTable();
            if (rawData == null || rawData.Heads == null)
            {
                return data;
            }

            // The first head is taken as the date column and typed DateTime; every other column
            // keeps the default type.
            var dateHead = rawData.Heads[0];
            // Column names are the prefixed quota ids and captions carry the display names, so
            // captions may repeat while names stay distinct only if the ids do.
            var dateHeader = data.Columns.Add(this.AsDataTableColumnName(dateHead.QuotaId), typeof(DateTime));
            dateHeader.Caption = dateHead.QuotaName;

            for (int i = 1; i < rawData.Heads.Count; i++)
            {
                var proQuotaDataHead = rawData.Heads[i];
                var column = data.Columns.Add(this.AsDataTableColumnName(proQuotaDataHead.QuotaId));

                // Quotas in the updated state get the translated "New" text before their caption.
                if (proQuotaDataHead.DataState == ProUtils.ProQuotaDataState_UpDated)
                {
                    column.Caption = TransMsg($"New") + proQuotaDataHead.QuotaName;
                }
                else
                {
                    column.Caption = proQuotaDataHead.QuotaName;
                }
            }

            if (rawData.Content != null)
            {
                for (var row = 0; row < rawData.Content.Count; row++)
                {
                    var dataRow = data.NewRow();
                    var column = 0;
                    // column moves in step with i, so each row reads exactly as many cells as
                    // there are heads.
                    for (int i = 0; i < rawData.Heads.Count; i++)
                    {
                        if (column == 0)
                        {
                            DateTime parsedDate;
                            var dateText = rawData.Content[row][column].ToString();
                            // DateTime.TryParse uses the current culture; text it cannot parse is
                            // stored as the raw cell value.
                            if (DateTime.TryParse(dateText, out parsedDate))
                            {
                                dataRow[column] = parsedDate;
                            }
                            else
                            {
                                dataRow[column] = rawData.Content[row][column];
                            }
                            column++;
                        }
                        else
                        {
                            dataRow[column] = rawData.Content[row][column];
                            column++;
                        }
                    }
                    data.Rows.Add(dataRow);
                }
            }
            return data;
        }

        /// <summary>
        /// 将ProRespIndicatorData数据转为datatable，按行方向时行列转置
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        public DataTable TransStdDataTable(ProRespIndicatorData rawData, SORT_TYPE sortType, ORIENTATION_TYPE dirType, bool optSyncByDay)
        {
            // All columns here use the default type, and the date column is written as formatted
            // text rather than a DateTime.
            var result = new DataTable();
            if (rawData == null || rawData.Heads == null)
            {
                return result;
            }

            foreach (var proQuotaDataHead in rawData.Heads)
            {
                // Every head becomes a column, including one with an empty QuotaId, whose name is
                // then just the prefix.
                var columnName = this.AsDataTableColumnName(proQuotaDataHead.QuotaId);
                var column = result.Columns.Add(columnName);

                if (proQuotaDataHead.DataState == ProUtils.ProQuotaDataState_UpDated)
                {
                    column.Caption = TransMsg($"New") + proQuotaDataHead.QuotaName;
                }
                else
                {
                    column.Caption = proQuotaDataHead.QuotaName;
                }
            }

            if (rawData.Content != null)
            {
                foreach (var rowItem in rawData.Content)
                {
                    var dataRow = result.NewRow();
                    var column = 0;
                    foreach (var proQuotaDataHead in rawData.Heads)
                    {
                        if (string.IsNullOrEmpty(proQuotaDataHead.QuotaId))
                        {
                            // A head with no QuotaId whose name is "日度" or "day" (any case) marks
                            // the date column: its cell is an OLE Automation date number, written
                            // as "yyyy/MM/dd" with the invariant culture.
                            if (proQuotaDataHead.QuotaName == "日度" || proQuotaDataHead.QuotaName.ToLower() == "day")
                            {
                                dataRow[column] = DateTime.FromOADate(Convert.ToDouble(rowItem[column])).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                                column++;
                                continue;
                            }
                        }
                        // Every other cell is copied as it is, by position.
                        dataRow[column] = rowItem[column];
                        column++;
                    }

                    result.Rows.Add(dataRow);
                }

                // Transposes only when content exists; a table with columns but no rows is
                // returned unchanged.
                if (dirType == ORIENTATION_TYPE.BY_ROW)
                {
                    result = TransDataRowCol(result);
                }
            }

            return result;
        }

        /// <summary>
        /// 将 DataTable 行列反转处理
        /// </summary>
        /// <param name="exportData"></param>
        private static DataTable TransDataRowCol(DataTable exportData)
        {
            // An empty table is returned for null input.
            DataTable result = new DataTable();
            if (exportData == null)
            {
                return result;
            }

            // After transposition each source row becomes a column and each source column a row,
            // so the counts are named for the result.
            int cols = exportData.Rows.Count;
            int rows = exportData.Columns.Count;
            if (cols == 0 || rows == 0)
            {
                // With no rows or no columns there is nothing to transpose, so a copy of the input
                // is returned.
                return exportData.Copy();
            }

            // The first result column is named from the first source column's caption, then its
            // name, then "项" if both are blank.
            var firstColRaw = exportData.Columns[0].Caption;
            var firstColName = string.IsNullOrWhiteSpace(firstColRaw) ? exportData.Columns[0].ColumnName : firstColRaw;
            if (string.IsNullOrWhiteSpace(firstColName))
            {
                firstColName = "项";
            }

            result.Columns.Add(firstColName);

            // Each source row becomes a column named by its first cell, for example first cells
            // "A", "A" and "" give columns "A", "A_1" and "Row2".
            for (int i = 0; i < cols; i++)
            {
                var rowValue = Convert.ToString(exportData.Rows[i][0]);
                if (string.IsNullOrWhiteSpace(rowValue))
                {
                    rowValue = $"Row{i}";
                }

                var name = rowValue;
                var suffix = 1;
                // Suffixes count up until the name is free, which also avoids a clash with the
                // first column's name.
                while (result.Columns.Contains(name))
                {
                    name = rowValue + $"_" + suffix;
                    suffix++;
                }
                result.Columns.Add(name);
            }

            // Source column 0 supplied the new column names, so the rows start at source column 1;
            // for example 3 rows by 3 columns give 4 columns by 2 rows.
            for (int i = 1; i < rows; i++)
            {
                var newRow = result.NewRow();
                // Each new row is labelled with the source column's caption, or its name when the
                // caption is blank.
                newRow[0] = string.IsNullOrWhiteSpace(exportData.Columns[i].Caption) ? exportData.Columns[i].ColumnName : exportData.Columns[i].Caption;

                for (int j = 0; j < cols; j++)
                {
                    // Cell [j][i] of the source goes to column j + 1 of the new row, after the
                    // label column.
                    newRow[j + 1] = exportData.Rows[j][i];
                }

                result.Rows.Add(newRow);
            }

            return result;
        }

        /// <summary>
        /// 将ProRespEntQuotaData数据转为datatable
        /// </summary>
        /// <param name="rawData"></param>
        /// <returns></returns>
        public DataTable TransMtdDataTable(ProRespEntQuotaData rawData, List<TitleInfo> entTitles)
        {
            // Returns an empty table for null data or heads.
            var data = new DataTable();
            if (rawData == null || rawData.Heads == null)
            {
                return data;
            }

            foreach (var head in rawData.Heads)
            {
                // Column names come from the heads' columnName values, so the entTitles titleIds
                // must match them for the removal below.
                var column = data.Columns.Add(head.columnName);
                column.Caption = head.columnShow;
            }

            if (rawData.Content != null)
            {
                foreach (var rowItem in rawData.Content)
                {
                    var dataRow = data.NewRow();
                    var column = 0;
                    foreach (var head in rawData.Heads)
                    {
                        // A row shorter than the heads leaves the remaining cells empty; extra
                        // cells in a longer row are ignored.
                        if (column >= rowItem.Count())
                        {
                            break;
                        }

                        dataRow[column] = rowItem[column];
                        column++;
                    }
                    data.Rows.Add(dataRow);
                }
            }

            // Unchecked titles are removed after the rows are filled;
            // DataColumnCollection.Remove(string) throws ArgumentException when no column has that
            // name.
            foreach (var title in entTitles)
            {
                if (title.checkState == false)
                {
                    data.Columns.Remove(title.titleId);
                }
            }

            return data;
        }

        private proQuotaTypeAndInfo TransStdTypeList(List<ProRespQuotaType> respResult)
        {
            // IsQuota 0 entries are categories and 1 entries are quotas; entries with other values
            // land in neither list.
            var typeList = respResult.Where(item => item.IsQuota == 0).ToList();
            var dataInfos = respResult.Where(item => item.IsQuota == 1).ToList();
            // Quotas without a ParentCode would have no parent in the tree, so they are gathered
            // for a synthetic category.
            var dataNotInTypes = respResult.Where(item => string.IsNullOrEmpty(item.ParentCode) && item.IsQuota == 1).ToList();

            if (dataNotInTypes != null && dataNotInTypes.Count > 0)
            {
                // The synthetic category is added only to typeList, not to respResult, and carries
                // the largest ListOrder set in this class.
                typeList.Add(new ProRespQuotaType
                {
                    TypeName = ProUtils.UndefinedLabel,
                    TypeNameEn = $"Undefined",
                    TypeCode = ProUtils.UndefinedCode,
                    ParentCode = string.Empty,
                    ListOrder = 99999999
                });

                foreach (var item in dataNotInTypes)
                {
                    // Changes the shared objects, so the same quotas in dataInfos and respResult
                    // now point at UndefinedCode too.
                    item.ParentCode = ProUtils.UndefinedCode;
                }
            }

            // Runs after the reparenting, so the cache stores the Undefined parent code and the
            // later local reads match this return value.
            cacheProJs.CacheQuotaInfo(respResult, typeList, dataInfos, dataNotInTypes);

            var returnResult = new proQuotaTypeAndInfo();
            returnResult.QuotaTypes = typeList;
            returnResult.QuotaInfos = dataInfos;
            returnResult.QuotaUndefinedInfos = dataNotInTypes;
            return returnResult;
        }

        private ProMtdDataType TransMtdFixQuotaType(List<ProMtdQuotaType> respResult)
        {
            // Same split as the standard tree, but with no undefined bucket, so null is passed for
            // that cache part.
            var typeList = respResult.Where(item => item.isQuota == 0).ToList();
            var dataInfos = respResult.Where(item => item.isQuota == 1).ToList();

            cacheMtdProJs.CacheQuotaInfo(respResult, typeList, dataInfos, null);

            var returnResult = new ProMtdDataType();
            returnResult.MtdDataItems = typeList;
            returnResult.MtdDataInfos = dataInfos;

            return returnResult;
        }

        /// <summary>
        /// 为列名加上指标列前缀
        /// </summary>
        /// <param name="columnTitle"></param>
        /// <returns></returns>
        private string AsDataTableColumnName(string columnTitle)
        {
            // Example: a quota id Q1 becomes ProQtPrefix followed by Q1; an empty id gives the
            // prefix alone.
            return ProUtils.ProQtPrefix + columnTitle;
        }

        /// <summary>
        /// 获取远程指标分类树
        /// </summary>
        /// <returns></returns>
        private (List<ProRespQuotaType>, string, int) GetMyQuotaListTree()
        {
            var errTitle = $"获取远程指标分类树";
            List<ProRespQuotaType> resultList = new List<ProRespQuotaType>();
            string message = string.Empty;
            int code = -1;

            try
            {
                // A GET with a string dictionary; unlike the encrypted requests, the token and
                // options are sent as plain parameters.
                Dictionary<string, string> reqParams = new Dictionary<string, string>();
                reqParams.Add("EVRIVOToken", Basis.EVRIVOBaseToken);
                reqParams.Add("Auth", ProUtils.ProQuotaTree_NoAuth);
                reqParams.Add(ProUtils.PRO_PARAM_APIMARKCODE, _langMan.ApiCode);
                reqParams.Add(ProUtils.PRO_IDENTITY, ProUtils.IDENTITY_VAL);
                reqParams.Add(ProUtils.PRO_CURLANG, ProUtils.PRO_CURLANG_VAL);
                reqParams.Add(ProUtils.PRO_CURLOC, ProUtils.PRO_CURLOC_VAL);
                reqParams.Add(ProUtils.PRO_CURAREA, ProUtils.IDENTITY_VAL);
                reqParams.Add(ProUtils.PRO_CURCHANNEL, ProUtils.IDENTITY_VAL);
                // Adds the tree filter, the one parameter the Mtd request in
                // GetMtdHeadAndQuotaInfo does not send.
                reqParams.Add(ProUtils.PRO_TREE_FILTER, ProUtils.PRO_TREE_CURTREE);

                EVRIVOHttpClient.GetHttpsReqNew<ActionResultEVRIVOPro<ProRespMyQuota>>(urlInfo.GetStdQuotaListUrl(), reqParams, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // Success leaves code at -1; a null Data keeps the empty list, while a
                            // null MyQuotaList makes resultList null.
                            if (result.Data != null)
                            {
                                resultList = result.Data.MyQuotaList;
                            }
                            if (resultList == null)
                            {
                                // A null list sets the translated no-data message, and
                                // GetRemoteTypeTreeList then returns null.
                                message = TransMsg("WaWaahh~ No data found");
                            }
                            break;
                        // 10101 is returned with the server message and no log entry; the codes
                        // below are logged first.
                        case 10101:
                            code = 10101;
                            message = result.Msg;
                            break;
                        case 10066:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, result.Msg));
                            code = 10066;
                            message = result.Msg;
                            break;
                        case 10003:
                        case 20003:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, result.Msg));
                            code = 10003;
                            message = result.Msg;
                            break;
                        case 100024001:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, result.Msg));
                            code = 100024001;
                            message = result.Msg;
                            break;
                        case 10020005:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, result.Msg));
                            code = 10020005;
                            message = result.Msg;
                            break;
                        default:
                            code = result.Code;
                            // This fallback message is not translated, unlike the same text in
                            // other methods.
                            message = string.IsNullOrEmpty(result.Msg) ? $"Unable to connect to quota depot!" : result.Msg;
                            break;
                    }

                });
            }
            catch (Exception ex)
            {
                // A timeout gets the translated overtime text; cancellations and HTTP errors join
                // the translated connection text, a new line and the inner message; anything else
                // joins the connection text with the translated exception text.
                Exception innerErrEx = ex.InnerException ?? ex;
                if (innerErrEx is EVRIVOHttpTimeoutException)
                {
                    message = TransMsg("WebClient_OverTime");
                    LogUtil.Error(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, message), ex);
                    LogUtil.WriteLog(string.Format("{0}用户：{1}, {2}，请求服务器超时,msg:{3}", System.Environment.NewLine, Basis.EVRIVOBaseUsername, errTitle, ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else if (innerErrEx is System.Threading.Tasks.TaskCanceledException || innerErrEx is EVRIVOHttpException)
                {
                    var innerErrMessage = innerErrEx.Message;
                    message = string.Format("{1},{0}{2}", System.Environment.NewLine, TransMsg("Unable to connect to quota depot!"), innerErrMessage);
                    LogUtil.Error(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, message));
                    LogUtil.WriteLog(string.Format("{0}用户：{1}, {2}，请求服务器取消错误,msg:{3}", System.Environment.NewLine, Basis.EVRIVOBaseUsername, errTitle, innerErrMessage), SharpRaven.Data.ErrorLevel.Error);
                }
                else
                {
                    message = string.Format("{1},{0}{2}", System.Environment.NewLine, TransMsg("Unable to connect to quota depot!"), TransMsg(ex.Message));
                    LogUtil.Error(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, message), ex);
                    LogUtil.WriteLog(string.Format("{0}用户：{1}, {2}，未知错误,msg:{3}", System.Environment.NewLine, Basis.EVRIVOBaseUsername, errTitle, ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
            }

            return (resultList, message, code);
        }

        /// <summary>
        /// 获取自测数据类型与指标
        /// </summary>
        /// <returns></returns>
        private (List<ProMtdQuotaType>, string) GetMtdHeadAndQuotaInfo()
        {
            var errTitle = $"GetMtdHeadAndQuotaInfo 获取自测数据类型与指标";
            List<ProMtdQuotaType> resultList = new List<ProMtdQuotaType>();
            string message = string.Empty;
            try
            {
                LogUtil.Info(EVRIVOAssembly, string.Format("GetMtdHeadAndQuotaInfo 请求: {0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();
                reqParams.Add("EVRIVOToken", Basis.EVRIVOBaseToken);
                reqParams.Add("Auth", ProUtils.ProQuotaTree_NoAuth);
                reqParams.Add(ProUtils.PRO_PARAM_APIMARKCODE, _langMan.ApiCode);
                // Uses IDENTITY_MTD_VAL where the standard tree sends IDENTITY_VAL.
                reqParams.Add(ProUtils.PRO_IDENTITY, ProUtils.IDENTITY_MTD_VAL);
                reqParams.Add(ProUtils.PRO_CURLANG, ProUtils.PRO_CURLANG_VAL);
                reqParams.Add(ProUtils.PRO_CURLOC, ProUtils.PRO_CURLOC_VAL);
                reqParams.Add(ProUtils.PRO_CURAREA, ProUtils.IDENTITY_VAL);
                reqParams.Add(ProUtils.PRO_CURCHANNEL, ProUtils.IDENTITY_VAL);

                EVRIVOHttpClient.GetHttpsReq<ActionResultEVRIVOPro<proRespEntQuota>>(urlInfo.GetMyQuotaListUrl(), reqParams, (result) =>
                {
                    // Success with data sets the list; 10101 sets only the message; every other
                    // outcome is just logged and returns an empty list with an empty message.
                    if ((result.Code == 0 || result.Code == 200) && result.Data != null)
                    {
                        resultList = result.Data.myQuotaList;
                        return;
                    }
                    if (result.Code == 10101)
                    {
                        message = result.Msg;
                        return;
                    }
                    LogUtil.Warn(EVRIVOAssembly, string.Format("{0} 失败 msg: {1}", errTitle, result.Msg));
                }, true);
            }
            catch (Exception ex)
            {
                LogUtil.Error(EVRIVOAssembly, string.Format("GetMtdHeadAndQuotaInfo 数据获取失败  ： {0}", errTitle), ex);
            }

            return (resultList, message);
        }

        /// <summary>
        /// 批量获取指标信息
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <returns></returns>
        private (List<proQuotaInfo>, string, int) GetStdSdataInfo(string quotaIds)
        {
            var errTitle = $"GetStdSdataInfo 请求远程查询指标信息";
            List<proQuotaInfo> resultList = new List<proQuotaInfo>();
            string message = string.Empty;
            int code = -1;
            try
            {
                // Removes leading and trailing commas, so the ",B,C" lists built by GetQuotaInfo
                // are sent as "B,C".
                quotaIds = quotaIds.Trim(',');
                LogUtil.Info(EVRIVOAssembly, string.Format("GetStdSdataInfo 获取指标信息数据: {0}", errTitle));

                Dictionary<string, object> reqParams = new Dictionary<string, object>();
                // A GET with plain parameters; the ids go as one comma-separated value.
                reqParams.Add("EVRIVOToken", Basis.EVRIVOBaseToken);
                reqParams.Add(ProUtils.PRO_PARAM_TYPE_IDS, quotaIds);
                reqParams.Add(ProUtils.PRO_BMCTR, ProUtils.IDENTITY_VAL);

                EVRIVOHttpClient.GetHttpsReq<ActionResultEVRIVOPro<List<proQuotaInfo>>>(urlInfo.GetQuotaInfoUrl(), reqParams, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // Code becomes 200 only when Data is non-null; a success reply with no
                            // data leaves -1 and an empty list.
                            if (result.Data != null)
                            {
                                code = 200;
                                resultList = result.Data;
                            }
                            break;
                        case 10066:
                            code = 10066;
                            message = result.Msg;
                            break;
                        case 100024001:
                            // Sets IsOnceErr but, unlike the OLE methods, leaves the token in
                            // place.
                            Basis.IsOnceErr = true;
                            code = 100024001;
                            message = result.Msg;
                            break;
                        case 10003:
                        case 20003:
                            code = 10003;
                            message = result.Msg;
                            break;
                        case 10020003:
                            code = 10020003;
                            message = result.Msg;
                            // The code is set before the throw, so if the exception comes out of
                            // the request call the catch below returns it with code 10020003 and a
                            // composed message.
                            throw new ApplicationException(result.Msg);
                        default:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, result.Msg));
                            message = result.Msg;
                            break;
                    }
                }, true);
            }
            catch (Exception ex)
            {
                // Only the outer exception's InnerException is checked, falling back to the
                // exception itself.
                Exception innerErrEx = ex.InnerException ?? ex;
                if (innerErrEx is EVRIVOHttpTimeoutException)
                {
                    message = TransMsg("WebClient_OverTime");
                    LogUtil.Error(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, message), ex);
                    LogUtil.WriteLog(string.Format("{0}用户：{1}, {2}，请求服务器超时,msg:{3}", System.Environment.NewLine, Basis.EVRIVOBaseUsername, errTitle, ex.InnerException?.Message ?? ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
                else if (innerErrEx is System.Threading.Tasks.TaskCanceledException || innerErrEx is EVRIVOHttpException)
                {
                    var innerErrMessage = ex.Message;
                    // Example: an exception with text "x" gives the translated failure text
                    // followed by ",New:x.".
                    message = TransMsg("查询指标信息失败！") + $",New:" + innerErrMessage + ".";
                    LogUtil.Error(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, innerErrMessage), ex);
                    LogUtil.WriteLog(string.Format("{0}用户：{1}, {2}，请求服务器超时,msg:{3}", System.Environment.NewLine, Basis.EVRIVOBaseUsername, errTitle, ex.InnerException?.Message ?? innerErrMessage), SharpRaven.Data.ErrorLevel.Error);
                }
                else
                {
                    message = TransMsg("查询指标信息失败！") + $",New:" + ex.Message + ".";
                    LogUtil.Error(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, message), ex);
                    LogUtil.WriteLog(string.Format("{0}用户：{1}, {2}，请求服务器超时,msg:{3}", System.Environment.NewLine, Basis.EVRIVOBaseUsername, errTitle, ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
            }

            return (resultList, message, code);
        }

        /// <summary>
        /// 获取自测数据
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        private (ProRespEntQuotaData, string, int) GetMtdData(string quotaIds, string start, string end)
        {
            var errTitle = $"GetMtdData 获取自测数据";
            ProRespEntQuotaData response = new ProRespEntQuotaData();
            string message = string.Empty;
            int code = -1;
            try
            {
                LogUtil.Info(EVRIVOAssembly, string.Format("GetMtdData 获取自测数据: {0}", errTitle));

                // Posted as plain form fields, without GetRequiredParam encryption; start and end
                // are sent exactly as given.
                Dictionary<string, object> reqParams = new Dictionary<string, object>
                {
                    { "EVRIVOToken", Basis.EVRIVOBaseToken },
                    { ProUtils.PRO_PARAM_TYPE_IDS, quotaIds },
                    { ProUtils.PRO_PARAM_START, start },
                    { ProUtils.PRO_PARAM_END, end },
                    { ProUtils.PRO_PARAM_APIMARKCODE, _langMan.ApiCode }
                };

                EVRIVOHttpClient.SendPostRequest<ActionResultEVRIVOPro<ProRespEntQuotaData>>(urlInfo.GetMtdDataUrl(), reqParams, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                        case 200:
                            // Success is reported as 200; a null Data keeps the empty response
                            // object.
                            code = 200;
                            if(result.Data != null)
                            {
                                response = result.Data;
                            }
                            break;
                        // Clears the token and stores the message but, unlike the OLE methods,
                        // sets no AuthCode.
                        case 10066:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, result.Msg));
                            code = 10066;
                            message = result.Msg;
                            Basis.EVRIVOBaseToken = string.Empty;
                            Basis.OnceErrMsg = result.Msg;
                            break;
                        case 10003:
                        case 20003:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, result.Msg));
                            // 10003 and 20003 also set IsOnceErr before clearing the token.
                            Basis.IsOnceErr = true;
                            Basis.OnceErrMsg = result.Msg;
                            Basis.EVRIVOBaseToken = string.Empty;
                            code = 10003;
                            message = result.Msg;
                            break;
                        case 100024001:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, result.Msg));
                            Basis.IsOnceErr = true;
                            code = 100024001;
                            message = result.Msg;
                            break;
                        // Other codes are only logged: message stays empty and code -1.
                        default:
                            LogUtil.Warn(EVRIVOAssembly, string.Format("{0}失败 msg: {1}", errTitle, result.Msg));
                            break;
                    }
                }, false, true);
            }
            catch (UnAuthException ex)
            {
                throw new UnAuthException(ex.Message);
            }
            catch (Exception ex)
            {
                LogUtil.Error(EVRIVOAssembly, string.Format("GetMtdData 数据获取失败  ： {0}", errTitle), ex);
            }

            return (response, message, code);
        }

        /// <summary>
        /// 转换指标信息和状态
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private List<ProQuotaInfoShow> ProQuotaInfoTrans(List<proQuotaInfo> dataList)
        {
            List<ProQuotaInfoShow> quoInfoShows = new List<ProQuotaInfoShow>();
            // Every converted entry starts with CheckState true.
            var isCheck = true;
            // English picks the En variants of frequency, mark, quota name, source, type path name
            // and unit; all other fields are copied the same in both branches.
            if (_langMan.Lang.IsEnglish())
            {
                foreach (var item in dataList)
                {
                    quoInfoShows.Add(
                        new ProQuotaInfoShow
                        {
                            AuthDesc = GetAuthDesc(item.HasAuth, item.AuthLevel, item.AuthFinish),
                            AuthFinish = item.AuthFinish,
                            AuthLevel = item.AuthLevel,
                            CheckState = isCheck,
                            DataEnd = item.DataLatest,
                            DataStart = item.DataStart,
                            DataState = item.DataState,
                            LatestUpdate = item.LatestUpdate,
                            Frequency = item.FrequencyEn,
                            HasAuth = item.HasAuth,
                            ListOrder = item.ListOrder,
                            Mark = item.MarkEn,
                            Precision = item.Precision,
                            QuotaId = item.QuotaId,
                            RealId = item.RealId,
                            QuotaName = item.QuotaNameEn,
                            ReferInfo = item.ReferInfo,
                            ReferType = item.ReferType,
                            Source = item.SourceEn,
                            Tags = item.Tags,
                            TypeAllName = item.TypeAllNameEn,
                            TypeAllCode = item.TypeAllCode,
                            TypeCode = item.TypeCode,
                            Unit = item.UnitEn,
                            ValueType = item.ValueType,
                            RuleFull = item.UpdateRule?.RuleFull ?? string.Empty,
                            TypeAllPaths = NormalizeTypeAllPaths(item.TypeAllPaths)
                        });
                }
            }
            else
            {
                // Non-English languages use the base fields; this is the only difference from the
                // branch above.
                foreach (var item in dataList)
                {
                    quoInfoShows.Add(new ProQuotaInfoShow
                    {
                        AuthDesc = GetAuthDesc(item.HasAuth, item.AuthLevel, item.AuthFinish),
                        AuthFinish = item.AuthFinish,
                        AuthLevel = item.AuthLevel,
                        CheckState = isCheck,
                        DataEnd = item.DataLatest,
                        DataStart = item.DataStart,
                        DataState = item.DataState,
                        LatestUpdate = item.LatestUpdate,
                        Frequency = item.Frequency,
                        HasAuth = item.HasAuth,
                        ListOrder = item.ListOrder,
                        Mark = item.Mark,
                        Precision = item.Precision,
                        QuotaId = item.QuotaId,
                        RealId = item.RealId,
                        QuotaName = item.QuotaName,
                        ReferInfo = item.ReferInfo,
                        ReferType = item.ReferType,
                        Source = item.Source,
                        Tags = item.Tags,
                        TypeAllName = item.TypeAllName,
                        TypeAllCode = item.TypeAllCode,
                        TypeCode = item.TypeCode,
                        Unit = item.Unit,
                        ValueType = item.ValueType,
                        RuleFull = item.UpdateRule?.RuleFull ?? string.Empty,
                        TypeAllPaths = NormalizeTypeAllPaths(item.TypeAllPaths)
                    });
                }
            }
            return quoInfoShows;
        }

        /// <summary>
        /// 将指标详情返回的 TypeAllPaths 转换为可显示结构：Name 路径由 &gt; 转为 -。
        /// </summary>
        private static List<TypeAllPath> NormalizeTypeAllPaths(List<TypeAllPath> source)
        {
            // Null or empty input yields a new empty list; null entries are skipped.
            if (source == null || source.Count == 0)
            {
                return new List<TypeAllPath>();
            }

            var mapped = new List<TypeAllPath>(source.Count);
            foreach (var path in source)
            {
                if (path == null)
                {
                    continue;
                }

                // New objects are created, so the source paths keep their original names.
                mapped.Add(new TypeAllPath
                {
                    Name = TransPathName(path.Name),
                    Code = path.Code,
                    QuotaId = path.QuotaId
                });
            }

            return mapped;
        }

        private static string TransPathName(string rawName)
        {
            // A blank name becomes an empty string.
            if (string.IsNullOrWhiteSpace(rawName))
            {
                return string.Empty;
            }

            // Example: " A > B >> C " splits into segments, is trimmed, drops the empty one, and
            // becomes "A-B-C".
            var nodes = rawName.Split('>')
                .Select(item => item.Trim())
                .Where(item => !string.IsNullOrEmpty(item));
            return string.Join("-", nodes);
        }

        /// <summary>
        /// 授权显示文本
        /// </summary>
        /// <param name="hasAuth"></param>
        /// <param name="authLevel"></param>
        /// <param name="authFinish"></param>
        /// <returns></returns>
        public string GetAuthDesc(int hasAuth, int authLevel, string authFinish)
        {
            // Checked in order: authLevel 0 gives "---", authLevel 20 or below gives no permission
            // whatever hasAuth is, and above 20 hasAuth 1 appends authFinish; anything else keeps
            // the default permission text.
            string finalResult = TransMsg("Have permission");
            if (authLevel == 0)
            {
                finalResult = $"---";
            }
            else if (authLevel <= 20)
            {
                finalResult = TransMsg("No Permission");
            }
            else if (hasAuth == 1)
            {
                // Example: authLevel 30, hasAuth 1 and authFinish "X" give the translated label, a
                // colon, then X; with hasAuth 0 the default permission text is returned.
                finalResult = TransMsg("当前权限内容取数") + $":" + authFinish;
            }
            return finalResult;
        }
    }
}
