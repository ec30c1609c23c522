/*
 * Wraps HttpClient in blocking, callback-style helpers that post form, query, JSON or multipart
 * data, or issue GETs, and then deserialize the JSON reply with Newtonsoft into the caller's type.
 * Each request builds a new client through CreateHttpClient, which applies the proxy settings and
 * a module-version header. Each request is sent through SendRequest, which turns non-2xx statuses
 * and timeouts into EVRIVOHttpException types. The quota path fetches page one and reads its total
 * page count, then fetches the remaining pages in parallel with a bounded degree. It prefixes
 * names for one data state and merges the pages by type code. Empty reply bodies skip the
 * callback, and errors propagate to the caller instead.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using GalmeDor;
using EvroRel;

namespace BrabeLia
{
    public class EVRIVOHttpClient
    {
        /// <summary>
        /// Timeout in seconds used only by the multipart upload; the other calls pass 30 or 60.
        /// </summary>
        private const int RequestTimeoutSeconds = 300;
        /// <summary>
        /// Upper bound on concurrent page requests in GetConcurrentQuota; with 10 pages, pages 2 to
        /// 10 run at most four at a time.
        /// </summary>
        private const int MaxParallelPages = 4;
        /// <summary>
        /// Extra headers sent by PostJsonRequest and by every quota GET; ApplyHeaders adds them
        /// after the base token.
        /// </summary>
        private static readonly Dictionary<string, string> DefaultHeaders = new Dictionary<string, string>
        {
            {"Cookie", "ASP.NET_SessionId=YOUR_SESSION_ID"},
            {"Origin-Type", "AddIn"},
            {"User-Agent", "AddIn"}
        };

        /// <summary>
        /// Computed once, on the first client creation, and reused for the module-version header of
        /// every later client.
        /// </summary>
        private static readonly Lazy<string> ModuleVersion = new Lazy<string>(GetModuleId);

        /// <summary>
        /// MultipartForm方式提交请求
        /// </summary>
        public static void SendPostMultipartFormRequest<TResult>(string url, IDictionary<string, string> parameter, string filePath, Action<TResult> callback)
        {
            // The file goes into a form part named "file"; if the path is blank, missing or points
            // to an empty file, only the text fields are sent.
            var strResult = EvrivoHttpPost(url, parameter, filePath, "file", RequestTimeoutSeconds); // 上传超时延长
            // An empty body means no result, so the callback is not invoked; HTTP failures have
            // already thrown inside SendRequest and never reach this check.
            if (string.IsNullOrEmpty(strResult))
            {
                return;
            }

            callback(JsonConvert.DeserializeObject<TResult>(strResult));
        }

        /// <summary>
        /// 表单方式提交请求
        /// </summary>
        public static void SendPostRequest<TResult>(string urlStr, IDictionary<string, object> parameter, Action<TResult> callback, bool isService = false, bool hasHeaher = false)
        {
            // The lazy sequence from ConvertParameterToKeyValuePairs binds to the form-encoded
            // overload, so the values travel in an application/x-www-form-urlencoded body with a
            // 30-second timeout.
            var strResult = EvrivoHttpPost(urlStr, ConvertParameterToKeyValuePairs(parameter), 30);
            if (string.IsNullOrEmpty(strResult))
            {
                return;
            }

            callback(JsonConvert.DeserializeObject<TResult>(strResult));
        }

        public static void SendPostRawJsonRequest<TResult>(string urlStr, IDictionary<string, object> parameter, Action<TResult> callback, bool isService = false, bool hasHeaher = false)
        {
            var strResult = EvrivoHttpPost(urlStr, ConvertParameterToKeyValuePairs(parameter), 30);
            if (string.IsNullOrEmpty(strResult))
            {
                return;
            }

            callback(JsonConvert.DeserializeObject<TResult>(strResult));
        }

        /// <summary>
        /// Query参数方式提交请求
        /// </summary>
        public static void PostQueryRequest<TResult>(string urlStr, IDictionary<string, object> parameter, Action<TResult> callback, bool isService = false, bool hasHeaher = false)
        {
            // Passing a Dictionary<string, string> selects the IDictionary overload, which puts
            // the values in the query string and sends a POST with no body.
            var strResult = EvrivoHttpPost(urlStr, ConvertToStringParameter(parameter), 30);
            if (string.IsNullOrEmpty(strResult))
            {
                return;
            }

            callback(JsonConvert.DeserializeObject<TResult>(strResult));
        }

        /// <summary>
        /// PostJson
        /// </summary>
        public static void PostJsonRequest<TResult>(string urlStr, IDictionary<string, object> parameter, Action<TResult> callback, bool isService = false, bool hasHeaher = false)
        {
            // The whole dictionary is serialized as one JSON object; for example, a single key
            // "id" with value 5 gives {"id":5}.
            var json = JsonConvert.SerializeObject(parameter);
            var strResult = EvrivoHttpPost(urlStr, json, DefaultHeaders, 30);
            if (string.IsNullOrEmpty(strResult))
            {
                return;
            }

            callback(JsonConvert.DeserializeObject<TResult>(strResult));
        }

        /// <summary>
        /// HttpsReq
        /// </summary>
        public static void GetHttpsReq<TResult>(string urlStr, IDictionary<string, object> parameter, Action<TResult> callback, bool hasHeaher = false)
        {
            // With a null headers argument the request still gets the base token from
            // ApplyHeaders, but not DefaultHeaders.
            var strResult = EvrivoHttpGet(urlStr, ConvertToStringParameter(parameter), null, 30);
            if (!string.IsNullOrEmpty(strResult))
            {
                callback(JsonConvert.DeserializeObject<TResult>(strResult));
            }
        }

        #region 我的配额列表接口新增, 修改此方法
        /// <summary>
        /// HttpsReq - 录入任务环节 - 获取工种取值 - 获取工种
        /// </summary>
        public static void GetHttpsReqNew<TResult>(string urlStr, IDictionary<string, string> parameter,
            Action<ActionResultEVRIVOPro<ProRespMyQuota>> callback)
        {
            // Exceptions from GetConcurrentQuota, including failed page requests, propagate out of
            // this method without invoking the callback.
            var quotaResult = GetConcurrentQuota(urlStr, parameter, out var fallbackReply);
            if (quotaResult != null)
            {
                callback(quotaResult);
                return;
            }
            if (!string.IsNullOrEmpty(fallbackReply))
            {
                callback(JsonConvert.DeserializeObject<ActionResultEVRIVOPro<ProRespMyQuota>>(fallbackReply));
            }
        }

        public static void GetHttpsReqNew<TResult>(string urlStr, IDictionary<string, string> parameter,
            Action<TResult> callback)
        {
            var quotaResult = GetConcurrentQuota(urlStr, parameter, out var fallbackReply);
            if (quotaResult != null)
            {
                // The double cast compiles for any TResult but succeeds at run time only when
                // TResult is ActionResultEVRIVOPro<ProRespMyQuota> or a type it is assignable to,
                // such as object; otherwise it throws InvalidCastException.
                callback((TResult)(object)quotaResult);
                return;
            }
            if (!string.IsNullOrEmpty(fallbackReply))
            {
                callback(JsonConvert.DeserializeObject<TResult>(fallbackReply));
            }
        }

        /// <summary>
        /// Returns page one's envelope with MyQuotaList replaced by the merged list of all pages.
        /// The caller's parameter dictionary is modified, because its page-size entry is added or
        /// overwritten.
        /// </summary>
        private static ActionResultEVRIVOPro<ProRespMyQuota>? GetConcurrentQuota(string urlStr,
            IDictionary<string, string> parameter, out string fallbackReply)
        {
            ActionResultEVRIVOPro<ProRespMyQuota>? actionResultEvrivoPro = null;
            // The out parameter must be assigned on every exit; this default stands unless the
            // service reports an error code.
            fallbackReply = ConstLogInfo.RequestFailedReply;
            try
            {
                // Setting the page size here, before BuildPageParameter copies the baseline, makes
                // page one and every later page request use the same size.
                if (!parameter.ContainsKey(ConstStrInfo.PageSize))
                {
                    parameter.Add(ConstStrInfo.PageSize, ConstStrInfo.PageSizeValue);
                }
                else
                {
                    parameter[ConstStrInfo.PageSize] = ConstStrInfo.PageSizeValue;
                }


                // Page one uses the caller's parameters as given, apart from the page size, with a
                // 60-second timeout and DefaultHeaders.
                var tmpResult = JsonConvert.DeserializeObject<ActionResultEVRIVOPro<ProRespMyQuota>>(EvrivoHttpGet(
                    urlStr, parameter,
                    DefaultHeaders,
                    60));
                actionResultEvrivoPro = tmpResult;
                // A positive Code is treated as a service error. It is returned as is, without
                // fetching more pages, and its serialized form goes into fallbackReply.
                if (actionResultEvrivoPro.Code > 0)
                {
                    fallbackReply = JsonConvert.SerializeObject(actionResultEvrivoPro);
                    return actionResultEvrivoPro;
                }

                // TotalPage drives the fan-out: a value of 1 or less skips the parallel step and
                // returns page one's list alone.
                int totalPage = tmpResult.Data.PageInfo.TotalPage;
                List<ProRespQuotaType> allQuotaList = tmpResult.Data.MyQuotaList?.ToList() ?? new(); // 处理空引用
                // Names are prefixed per page before merging, so each item is prefixed once;
                // calling this again on the same items would prefix them twice.
                NormalizeQuotaTypeNames(allQuotaList);
                List<ProRespQuotaType> aggregatedQuotaList = allQuotaList;
                if (totalPage > 1)
                {
                    // For totalPage 4 this yields [2, 3, 4], and slot i of pageResult belongs to
                    // page i + 2.
                    var pageValue = Enumerable.Range(2, totalPage - 1).ToArray();

                    // Each slot is written only by the worker for that index, so no locking is
                    // needed and the original page order survives the parallel run.
                    var pageResult = new List<ProRespQuotaType>?[pageValue.Length];
                    var parallelOptions = new ParallelOptions
                    {
                        MaxDegreeOfParallelism = MaxParallelPages // 限制并发页数(推荐2-4)
                    };
                    // If any body throws, Parallel.For stops scheduling further pages and rethrows
                    // as AggregateException, which the outer catch passes on.
                    Parallel.For(0, pageValue.Length, parallelOptions, i =>
                    {
                        var currentPage = pageValue[i];
                        var currentExtraParams = BuildPageParameter(parameter, currentPage);
                        var strResult = EvrivoHttpGet(urlStr, currentExtraParams,
                            DefaultHeaders,
                            60);
                        // SendRequest already throws for non-2xx statuses; an empty 2xx body also
                        // fails the whole fetch here.
                        if (string.IsNullOrEmpty(strResult))
                        {
                            LogUtil.Warn(ConstStrInfo.StrEvrivoQuotaLogTag,
                                $"获取第{currentPage}页配额最小类列表失败");
                            throw new Exception("部分工种列表获取失败");
                        }

                        var tmpResult =
                            JsonConvert.DeserializeObject<ActionResultEVRIVOPro<ProRespMyQuota>>(strResult);
                        // A page with no list is logged and left as a null slot, which the merge
                        // loop skips, so the result simply lacks that page's items.
                        if (tmpResult.Data?.MyQuotaList == null)
                        {
                            var pageInfo = tmpResult.Data?.PageInfo != null
                                ? $"{tmpResult.Data.PageInfo.CurrentPage}/{tmpResult.Data.PageInfo.TotalPage}"
                                : "null";
                            LogUtil.Warn(ConstStrInfo.StrEvrivoQuotaLogTag, $"获取配额最小类列表为空, {pageInfo}");
                            pageResult[i] = null;
                            return;
                        }

                        var pageQuota = tmpResult.Data.MyQuotaList.ToList();
                        NormalizeQuotaTypeNames(pageQuota);
                        // 保存当前页结果到对应位置
                        pageResult[i] = pageQuota;

                        LogUtil.Info(ConstStrInfo.StrEvrivoQuotaLogTag,
                            $"第 {currentPage} 页数据请求成功, {tmpResult.Msg}");
                    });
                    // Page one goes first so its items win any TypeCode duplicates, followed by
                    // pages 2 onward in order.
                    List<List<ProRespQuotaType>> lists = new()
                    {
                        allQuotaList
                    };
                    for (var slot = 0; slot < pageResult.Length; slot++)
                    {
                        if (pageResult[slot] != null)
                        {
                            lists.Add(pageResult[slot]);
                        }
                    }

                    aggregatedQuotaList = MergeQuotaTypes(lists);
                }

                // Written back onto page one's envelope, so its Code, Msg and PageInfo describe
                // page one while the list covers all pages.
                actionResultEvrivoPro.Data.MyQuotaList = aggregatedQuotaList;
            }
            catch (Exception)
            {
                // Rethrown unchanged, so callers see the original exception or the
                // AggregateException from the page loop.
                actionResultEvrivoPro = null;
                throw;
            }

            // Reset to the failure text even on success; the callers shown read it only when the
            // returned object is null.
            fallbackReply = ConstLogInfo.RequestFailedReply;
            return actionResultEvrivoPro;
        }

        /// <summary>
        /// Keeps the first item seen for each TypeCode, compared ordinally, in input order. Items
        /// with a null or empty TypeCode are all kept, and null sets or items are dropped. Example:
        /// sets [A1, B1] and [A2, C1], where the letters are codes, give [A1, B1, C1].
        /// </summary>
        private static List<ProRespQuotaType> MergeQuotaTypes(
            IEnumerable<List<ProRespQuotaType>> quotaSets)
        {
            var seenCodes = new HashSet<string>(StringComparer.Ordinal);
            var merged = new List<ProRespQuotaType>();

            foreach (var quotaSet in quotaSets)
            {
                if (quotaSet == null)
                {
                    continue;
                }

                foreach (var quota in quotaSet)
                {
                    if (quota == null)
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(quota.TypeCode))
                    {
                        merged.Add(quota);
                        continue;
                    }

                    if (seenCodes.Add(quota.TypeCode))
                    {
                        merged.Add(quota);
                    }
                }
            }

            return merged;
        }

        private static Dictionary<string, string> BuildPageParameter(
            IDictionary<string, string> baseline, int pageNumber)
        {
            // Copies the baseline so each parallel worker gets its own dictionary while the shared
            // parameter dictionary is only read. Example: baseline {pageSize} and page 3 give
            // {pageSize, page="3"}.
            return new Dictionary<string, string>(baseline)
            {
                [ConstStrInfo.Page] = pageNumber.ToString()
            };
        }

        /// <summary>
        /// Prefixes TypeName and TypeNameEn in place for items whose DataState equals
        /// ConstStrInfo.State2; other items are left as they are, and a null list is a no-op.
        /// </summary>
        private static void NormalizeQuotaTypeNames(List<ProRespQuotaType>? quotaTypes)
        {
            if (quotaTypes == null)
            {
                return;
            }

            foreach (var type in quotaTypes)
            {
                if (type.DataState == ConstStrInfo.State2)
                {
                    type.TypeName = ConstStrInfo.Name2 + type.TypeName;
                    type.TypeNameEn = ConstStrInfo.NameEn2 + type.TypeNameEn;
                }
            }
        }
        #endregion


        #region http请求方法封装

        #region 最简常规POST方法
        /// <summary>
        /// Puts the parameters in the URL query and posts with no content; ApplyHeaders is not
        /// called, so only the client's module-version header is sent.
        /// </summary>
        private static string EvrivoHttpPost(string url, IDictionary<string, string>? parameters, int timeoutSeconds)
        {
            var fullUrl = AppendQueryParameters(url, parameters);

            using var client = CreateHttpClient(timeoutSeconds);
            return SendRequest(client, new HttpRequestMessage(HttpMethod.Post, fullUrl));
        }

        /// <summary>
        /// Form-encoded body, where a null sequence gives an empty form; as with the query
        /// overload, ApplyHeaders is not called here.
        /// </summary>
        private static string EvrivoHttpPost(string url, IEnumerable<KeyValuePair<string, string>> parameters, int timeoutSeconds)
        {
            using var client = CreateHttpClient(timeoutSeconds);
            var content = new FormUrlEncodedContent(parameters ?? Enumerable.Empty<KeyValuePair<string, string>>());
            return SendRequest(client, new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = content
            });
        }
        #endregion

        #region 重载方法 字符串和自定义header
        /// <summary>
        /// JSON body in UTF-8, where a null body becomes an empty string; custom headers are added
        /// after the base token.
        /// </summary>
        private static string EvrivoHttpPost(string url, string? jsonBody, IDictionary<string, string>? headers, int timeoutSeconds)
        {
            using var client = CreateHttpClient(timeoutSeconds);
            using var request = new HttpRequestMessage(HttpMethod.Post, url);
            ApplyHeaders(request, headers);
            request.Content = new StringContent(jsonBody ?? string.Empty, Encoding.UTF8, ConstStrInfo.ContentTypeJson);
            return SendRequest(client, request);
        }
        #endregion

        #region POST表单
        /// <summary>
        /// Each text field becomes its own UTF-8 part, with null values sent as empty strings, and
        /// the file is read fully into memory.
        /// </summary>
        private static string EvrivoHttpPost(string url, IDictionary<string, string>? parameters, string filePath, string fileFieldName, int timeoutSeconds)
        {
            using var client = CreateHttpClient(timeoutSeconds);
            using var formData = new MultipartFormDataContent();

            if (parameters != null)
            {
                foreach (var kv in parameters)
                {
                    formData.Add(new StringContent(kv.Value ?? string.Empty, Encoding.UTF8), kv.Key);
                }
            }

            if (HasValidFile(filePath))
            {
                var fileContent = new ByteArrayContent(File.ReadAllBytes(filePath));
                fileContent.Headers.ContentType = MediaTypeHeaderValue.Parse(ConstStrInfo.ContentTypeOctetStream);
                formData.Add(fileContent, fileFieldName, Path.GetFileName(filePath));
            }

            using var request = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = formData
            };

            // Passing null adds only the base token.
            ApplyHeaders(request, null);
            return SendRequest(client, request);
        }
        #endregion

        #region GET方法
        /// <summary>
        /// Query parameters are appended to the URL, and then the base token and any extra headers
        /// are added before sending.
        /// </summary>
        private static string EvrivoHttpGet(string url, IDictionary<string, string>? parameters, IDictionary<string, string>? headers, int timeoutSeconds)
        {
            var fullUrl = AppendQueryParameters(url, parameters);

            using var client = CreateHttpClient(timeoutSeconds);
            using var request = new HttpRequestMessage(HttpMethod.Get, fullUrl);
            ApplyHeaders(request, headers);
            return SendRequest(client, request);
        }
        #endregion

        /// <summary>
        /// 生成parameter key， 序列化value为字符串
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private static IEnumerable<KeyValuePair<string, string>> ConvertParameterToKeyValuePairs(
            IDictionary<string, object>? parameter)
        {
            // Iterator method: nothing runs until the sequence is enumerated, which for the form
            // overload happens when FormUrlEncodedContent is built.
            if (parameter == null)
            {
                yield break;
            }

            foreach (var entry in parameter)
            {
                // Values use their own ToString, so true becomes "True" and numbers format with
                // the current culture; null becomes an empty string.
                yield return new KeyValuePair<string, string>(entry.Key, entry.Value?.ToString() ?? string.Empty);
            }
        }

        /// <summary>
        /// Eager copy with the same conversion; a null input gives an empty dictionary, which
        /// AppendQueryParameters leaves as the bare URL.
        /// </summary>
        private static Dictionary<string, string> ConvertToStringParameter(IDictionary<string, object>? parameter)
        {
            if (parameter == null)
            {
                return new Dictionary<string, string>();
            }

            return parameter.ToDictionary(kv => kv.Key, kv => kv.Value?.ToString() ?? string.Empty);
        }

        private static HttpClient CreateHttpClient(int timeoutSeconds)
        {
            // A new handler and client are made per request, and the caller's using disposes both
            // after the response is read.
            var httpClientHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            };

            // Sets a process-wide static, reassigned on every call.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            if (Basis.UseProxy)
            {
                // Address and port are joined with a colon, so host "proxy" and port 8080 give
                // "proxy:8080", which WebProxy then parses.
                var proxyAddress = Basis.ProxyCfg.ProxyAddress + ":" + Basis.ProxyCfg.ProxyPort;
                var proxy = new WebProxy(proxyAddress);
                proxy.Credentials = new NetworkCredential(Basis.ProxyCfg.ProxyUser, Basis.ProxyCfg.ProxyPsd, Basis.ProxyCfg.ProxyDomain);
                httpClientHandler.Proxy = proxy;
                httpClientHandler.UseProxy = true;
            }

            var client = new HttpClient(httpClientHandler)
            {
                Timeout = TimeSpan.FromSeconds(timeoutSeconds)
            };

            // Added to the client's default headers, which is why ApplyHeaders skips any custom
            // header of the same name.
            client.DefaultRequestHeaders.TryAddWithoutValidation("EVRIVO-Module-Version", ModuleVersion.Value);
            return client;
        }

        /// <summary>
        /// Blocks until the call finishes. A non-2xx status becomes EVRIVOHttpException carrying
        /// the body, or the reason phrase if the body is empty. The client timeout shows up as
        /// TaskCanceledException and is mapped to EVRIVOHttpTimeoutException.
        /// </summary>
        private static string SendRequest(HttpClient client, HttpRequestMessage request)
        {
            try
            {
                // Blocks the calling thread until the response arrives; the body is read before
                // the status check so that a failure message can include it.
                using var response = client.SendAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
                var responseBody = response.Content.ReadAsStringAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    // Example: a 404 with an empty body gives "HTTP请求失败: 404 Not Found" when the
                    // server's reason phrase is "Not Found".
                    throw new EVRIVOHttpException(
                        $"HTTP请求失败: {(int)response.StatusCode} {(string.IsNullOrEmpty(responseBody) ? response.ReasonPhrase : responseBody)}");
                }

                return responseBody ?? string.Empty;
            }
            catch (EVRIVOHttpException)
            {
                throw;
            }
            catch (TaskCanceledException ex)
            {
                throw new EVRIVOHttpTimeoutException("请求超时", ex);
            }
            catch (HttpRequestException ex)
            {
                // Connection-level failures keep their message and inner exception; other
                // exception types pass through unwrapped.
                throw new EVRIVOHttpException(ex.Message, ex);
            }
        }

        private static void ApplyHeaders(HttpRequestMessage request, IDictionary<string, string>? headers)
        {
            // Always added first, even when headers is null.
            request.Headers.TryAddWithoutValidation("EVRIVO-Base-Token", Basis.EVRIVOBaseToken);

            if (headers == null)
            {
                return;
            }

            foreach (var header in headers)
            {
                // Compared case-insensitively, so "evrivo-module-version" is skipped too.
                if (string.Equals(header.Key, "EVRIVO-Module-Version", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
        }

        private static string AppendQueryParameters(string url, IDictionary<string, string>? parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return url;
            }

            var query = string.Join("&", parameters.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? string.Empty)));
            if (!url.Contains("?"))
            {
                return url + "?" + query;
            }

            return url + "&" + query;
        }

        /// <summary>
        /// Only a non-blank path to an existing, non-empty file counts; otherwise the upload sends
        /// fields only.
        /// </summary>
        private static bool HasValidFile(string filePath)
            => !string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath) && new FileInfo(filePath).Length > 0;

        /// <summary>
        /// string.Format with no arguments returns the format with doubled braces collapsed, and it
        /// throws FormatException if the format holds a placeholder such as {0}.
        /// </summary>
        private static string GetModuleId()
            => string.Format(CultureInfo.InvariantCulture, ConstStrInfo.ModuleId);
        #endregion
    }
}
