/*
 * Sends HTTP requests through Flurl and hands the JSON reply, deserialized with Json.NET, to a
 * callback supplied by the caller. Every public method blocks on the async Flurl call. When
 * Basis.UseProxy is set, each one routes through a proxy built from Basis.ProxyCfg; otherwise it
 * sends directly from the URL string. The five generic methods differ only in verb and payload
 * shape (form body, query string, JSON body), and each skips the callback when the reply text is
 * null or empty. GetHttpsReqNew instead delegates to one of two private paging helpers, which
 * fetch a first page, walk the remaining pages, tag some entries and merge them without duplicates
 * before the callback runs.
 */
using Flurl;
using Flurl.Http;
using Flurl.Http.Configuration;
using Newtonsoft.Json;
using SharpRaven.Data;
using GalmeDor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
namespace BrabeLia
{
    /// <summary>
    /// Static helpers with no fields of their own; the only shared state is read from Basis
    /// (UseProxy, ProxyCfg, the tokens), so changing those settings affects the next call of any
    /// method here.
    /// </summary>
    public class HttpWebResponseUtility
    {

        /// <summary>
        ///  https请求
        /// </summary>
        /// <param name="urlStr"></param>
        /// <param name="parameter"></param>
        /// <param name="callback"></param>
        /// <param name="isService"></param>
        /// <param name="hasHeaher"></param>
        /// <returns></returns>
        public static void PostHttpsReq<TResult>(string urlStr, IDictionary<string, object> parameter, Action<TResult> callback, bool isService = false, bool hasHeaher = false)
        {
            // Filled by whichever branch runs; an empty reply body leaves it empty and the
            // callback is then skipped.
            string result = string.Empty;
            // Proxy branch: a new WebProxy and Flurl client are built on every call from
            // Basis.ProxyCfg, joining address and port as "address:port", e.g. ProxyAddress "host"
            // and ProxyPort 8080 give "host:8080".
            if (Basis.UseProxy)
            {
                // 创建一个代理实例
                var proxy = new WebProxy(Basis.ProxyCfg.ProxyAddress + ":" + Basis.ProxyCfg.ProxyPort);

                // 请求代理时所需的凭据
                proxy.Credentials = new NetworkCredential(Basis.ProxyCfg.ProxyUser, Basis.ProxyCfg.ProxyPsd, Basis.ProxyCfg.ProxyDomain);

                // The client is built with the full URL as its base, so Request() with no segments
                // targets urlStr itself, and the inner handler hands the proxy to every request
                // made on this client.
                Task<string> task = new FlurlClientBuilder(urlStr)
                    .ConfigureInnerHandler(
                        handler =>
                        {
                            handler.Proxy = proxy;
                            handler.UseProxy = true;
                        }).Build()  // 使用代理
                    .Request()
                    .WithTimeout(30)
                    .PostUrlEncodedAsync(parameter)
                    .ReceiveString();

                // Wait blocks the calling thread until the post finishes or the 30-second timeout
                // expires; a failure surfaces here wrapped in an AggregateException and is not
                // handled in this method, so the callback never runs.
                task.Wait();
                result = task.Result;
            }
            else
            {
                // Direct branch: Flurl's string extensions build a request from urlStr with the
                // same 30-second timeout and no proxy settings.
                var task = urlStr.WithTimeout(30)
                    .PostUrlEncodedAsync(parameter)
                    .ReceiveString();

                task.Wait();
                result = task.Result;
            }

            // A null or empty reply means there is nothing to deserialize, so the method returns
            // without calling the callback and the caller gets no signal.
            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            // Json.NET maps the reply text onto TResult; invalid JSON throws before the callback
            // runs, and the callback runs on the calling thread.
            callback.Invoke(JsonConvert.DeserializeObject<TResult>(result));
        }

        /// <summary>
        /// post get 请求 对应的form 表单格式
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="urlStr"></param>
        /// <param name="parameter"></param>
        /// <param name="callback"></param>.
        /// <param name="isService"></param>
        public static void PostQueryRequest<TResult>(string urlStr, IDictionary<string, object> parameter, Action<TResult> callback, bool isService = false, bool hasHeaher = false)
        {
            string result = string.Empty;
            if (Basis.UseProxy)
            {
                // 创建一个代理实例
                var proxy = new WebProxy(Basis.ProxyCfg.ProxyAddress + ":" + Basis.ProxyCfg.ProxyPort);

                // 请求代理时所需的凭据
                proxy.Credentials = new NetworkCredential(Basis.ProxyCfg.ProxyUser, Basis.ProxyCfg.ProxyPsd, Basis.ProxyCfg.ProxyDomain);

                // Parameters go into the query string, with null values dropped by
                // NullValueHandling.Ignore, and PostAsync(null) sends a POST with no body.
                Task<string> task = new FlurlClientBuilder(urlStr)
                    .ConfigureInnerHandler(
                        handler =>
                        {
                            handler.Proxy = proxy;
                            handler.UseProxy = true;
                        }).Build()  // 使用代理
                    .Request()
                    .WithTimeout(30)
                    .SetQueryParams(parameter, NullValueHandling.Ignore)
                    .PostAsync(null)
                    .ReceiveString();

                // Blocks until the reply arrives or the timeout expires, as in the other methods.
                task.Wait();
                result = task.Result;
            }
            else
            {
                // Same query-string POST without a proxy, e.g. {a:1, b:null} is sent as ?a=1 on
                // urlStr.
                var task = urlStr.WithTimeout(30)
                    .SetQueryParams(parameter, NullValueHandling.Ignore)
                    .PostAsync(null)
                    .ReceiveString();

                task.Wait();
                result = task.Result;
            }

            // An empty reply again ends the call silently.
            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            callback.Invoke(JsonConvert.DeserializeObject<TResult>(result));
        }

        /// <summary>
        /// Json  请求 对应 Json 数据格式
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="urlStr"></param>
        /// <param name="parameter"></param>
        /// <param name="callback"></param>
        /// <param name="isService"></param>
        /// <returns></returns>
        public static void PostJsonRequest<TResult>(string urlStr, IDictionary<string, object> parameter, Action<TResult> callback, bool isService = false, bool hasHeaher = false)
        {
            string result = string.Empty;
            if (Basis.UseProxy)
            {
                // 创建一个代理实例
                var proxy = new WebProxy(Basis.ProxyCfg.ProxyAddress + ":" + Basis.ProxyCfg.ProxyPort);

                // 请求代理时所需的凭据
                proxy.Credentials = new NetworkCredential(Basis.ProxyCfg.ProxyUser, Basis.ProxyCfg.ProxyPsd, Basis.ProxyCfg.ProxyDomain);

                // The token from Basis.EvrivoBaseToken is appended as the
                // a_security_request_object query parameter (not pre-encoded, left out if null),
                // Accept asks for JSON, and the whole dictionary is serialized into one JSON
                // object as the body, e.g. {id: 5} is sent as {"id":5}.
                Task<string> task = new FlurlClientBuilder(urlStr)
                    .ConfigureInnerHandler(
                        handler =>
                        {
                            handler.Proxy = proxy;
                            handler.UseProxy = true;
                        }).Build()  // 使用代理
                    .Request()
                    .WithTimeout(30)
                    .SetQueryParam("a_security_request_object", Basis.EvrivoBaseToken, false, NullValueHandling.Ignore)
                    .WithHeader("Accept", "application/json")
                    .PostStringAsync(JsonConvert.SerializeObject(parameter))
                    .ReceiveString();

                task.Wait();
                result = task.Result;
            }
            else
            {
                // The direct branch sends the same token, header and JSON body, so the two
                // branches have to be changed together.
                var task = urlStr.WithTimeout(30)
                    .SetQueryParam("a_security_request_object", Basis.EvrivoBaseToken, false, NullValueHandling.Ignore)
                    .WithHeader("Accept", "application/json")
                    .PostStringAsync(JsonConvert.SerializeObject(parameter))
                    .ReceiveString();

                task.Wait();
                result = task.Result;
            }

            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            callback.Invoke(JsonConvert.DeserializeObject<TResult>(result));
        }

        /// <summary>
        /// https编码请求
        /// </summary>
        /// <param name="urlStr"></param>
        /// <param name="parameter"></param>
        /// <param name="callback"></param>
        /// <param name="isService"></param>
        /// <param name="hasHeaher"></param>
        public static void PostHttpsEncodedReq<TResult>(string urlStr, IDictionary<string, string> parameter, Action<TResult> callback, bool isService = false, bool hasHeaher = false)
        {
            // Same flow as PostHttpsReq, except that the values are strings and go into the form
            // as given.
            string result = string.Empty;
            if (Basis.UseProxy)
            {
                // 创建一个代理实例
                var proxy = new WebProxy(Basis.ProxyCfg.ProxyAddress + ":" + Basis.ProxyCfg.ProxyPort);

                // 请求代理时所需的凭据
                proxy.Credentials = new NetworkCredential(Basis.ProxyCfg.ProxyUser, Basis.ProxyCfg.ProxyPsd, Basis.ProxyCfg.ProxyDomain);

                // PostUrlEncodedAsync writes each pair as key=value joined by '&', e.g. {a:"1",
                // b:"2"} gives the body a=1&b=2.
                Task<string> task = new FlurlClientBuilder(urlStr)
                    .ConfigureInnerHandler(
                        handler =>
                        {
                            handler.Proxy = proxy;
                            handler.UseProxy = true;
                        }).Build()  // 使用代理
                    .Request()
                    .WithTimeout(30)
                    .PostUrlEncodedAsync(parameter)
                    .ReceiveString();

                task.Wait();
                result = task.Result;
            }
            else
            {
                var task = urlStr.WithTimeout(30)
                    .PostUrlEncodedAsync(parameter)
                    .ReceiveString();

                task.Wait();
                result = task.Result;
            }
            // Only a non-empty reply reaches the callback.
            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            callback.Invoke(JsonConvert.DeserializeObject<TResult>(result));
        }

        /// <summary>
        /// get写入请求
        /// </summary>
        /// <param name="urlStr"></param>
        /// <param name="parameter"></param>
        /// <param name="callback"></param>
        /// <param name="hasHeaher"></param>
        public static void GetHttpsReq<TResult>(string urlStr, IDictionary<string, object> parameter, Action<TResult> callback, bool hasHeaher = false)
        {
            string result = string.Empty;
            if (Basis.UseProxy)
            {
                // 创建一个代理实例
                var proxy = new WebProxy(Basis.ProxyCfg.ProxyAddress + ":" + Basis.ProxyCfg.ProxyPort);

                // 请求代理时所需的凭据
                proxy.Credentials = new NetworkCredential(Basis.ProxyCfg.ProxyUser, Basis.ProxyCfg.ProxyPsd, Basis.ProxyCfg.ProxyDomain);

                // Parameters become the query string of a GET, with nulls dropped; the reply is
                // read as text before it is deserialized.
                Task<string> task = new FlurlClientBuilder(urlStr)
                    .ConfigureInnerHandler(
                        handler =>
                        {
                            handler.Proxy = proxy;
                            handler.UseProxy = true;
                        }).Build()  // 使用代理
                    .Request()
                    .WithTimeout(30)
                    .SetQueryParams(parameter, NullValueHandling.Ignore)
                    .GetAsync()
                    .ReceiveString();

                task.Wait();
                result = task.Result;
            }
            else
            {
                var task = urlStr.WithTimeout(30)
                    .SetQueryParams(parameter, NullValueHandling.Ignore)
                    .GetAsync()
                    .ReceiveString();

                task.Wait();
                result = task.Result;
            }
            // The test is inverted compared with the POST helpers, but the effect is the same: the
            // callback runs only for a non-empty reply.
            if (!string.IsNullOrEmpty(result))
            {
                callback.Invoke(JsonConvert.DeserializeObject<TResult>(result));
            }
        }

        /// <summary>
        /// Fetches every page of the quota list through one of the private helpers and reports the
        /// merged model; the caller's parameter dictionary is passed on and modified by them.
        /// </summary>
        public static void GetHttpsReqNew<TResult>(string urlStr, IDictionary<string, string> parameter, Action<ActionResultEVRIVOPro<ProRespMyQuota>> callback)
        {
            string reqsYpe = string.Empty;
            // The proxy setting picks the helper; both fill reqsYpe with the serialized model,
            // including on their early return when the reply's Code is above zero, and both let
            // exceptions through to the caller of this method.
            ActionResultEVRIVOPro<ProRespMyQuota> qutoResult = Basis.UseProxy ? GetXMHttpsRequest(urlStr, parameter, out reqsYpe) : GetHTTPSRequest(urlStr, parameter, out reqsYpe);
            if (!string.IsNullOrEmpty(reqsYpe))
            {
                // When serialized text came back, the callback gets a new object parsed from that
                // text rather than qutoResult itself, so changes the callback makes do not reach
                // the helper's model.
                callback.Invoke(JsonConvert.DeserializeObject<ActionResultEVRIVOPro<ProRespMyQuota>>(reqsYpe));
            }
            else
            {
                // Fallback when no text was produced: the callback runs only if the merged list
                // has at least one entry; a null result, Data or list makes the null-conditional
                // chain yield null, and null > 0 is false.
                if (qutoResult?.Data?.MyQuotaList?.Count()>0)
                {
                    callback.Invoke(qutoResult);
                }
            }
        }

        /// <summary>
        /// Fetches the first page and returns it at once if Code is above zero; otherwise it
        /// requests pages 2 to TotalPage, tags entries, merges them into the first page's list, and
        /// finally serializes the model into reqsYpe.
        /// </summary>
        private static ActionResultEVRIVOPro<ProRespMyQuota> GetHTTPSRequest(string urlStr, IDictionary<string, string> parameter, out string reqsYpe)
        {
            //抓取明细
            ActionResultEVRIVOPro<ProRespMyQuota> resultmodel = null;
            try
            {

                // Adds the page-index key to the caller's dictionary; with a Dictionary<,> this
                // throws ArgumentException if the key is already present, so the same dictionary
                // cannot serve a second call. The first request carries Consts.MaxPageNum as its
                // value.
                parameter.Add(Consts.PAGEINDEX, Consts.MaxPageNum);
                //抓取明细
                var result = JsonConvert.DeserializeObject<ActionResultEVRIVOPro<ProRespMyQuota>>(urlStr.SetQueryParams(parameter,NullValueHandling.Ignore)
                   .WithTimeout(30)
                   .WithHeader(Consts.APPID, Consts.SMMADDIN)
                   .WithHeader(Basis.SMMTOKEN, "application/json")
                   .WithHeader("evrivoModel", "application/json")
                   .GetStringAsync().Result);
                resultmodel = result;
                // A positive Code ends the call early: the model is serialized into reqsYpe and
                // returned before PageInfo or the list is read.
                if (resultmodel.Code > 0)
                {
                    reqsYpe = JsonConvert.SerializeObject(resultmodel);
                    return resultmodel;
                }

                // PageCount is one past the last page so the loop can test i < PageCount, e.g.
                // TotalPage 4 gives PageCount 5 and fetches pages 2, 3 and 4, while TotalPage 0 or
                // 1 fetches nothing more.
                int PageCount = resultmodel.Data.PageInfo.TotalPage + 1;
                // The 'as' cast yields null if the list is not a List<ProRespQuotaType>, and the
                // tagging loop is then skipped.
                List<ProRespQuotaType> _quotaTypeListqutacc = (resultmodel.Data.MyQuotaList as List<ProRespQuotaType>);
                if (_quotaTypeListqutacc != null)
                {
                    foreach (var item in _quotaTypeListqutacc)
                    {
                        // Entries whose DataState equals Consts.NO get Consts.FORMAT_EXTERNAL and
                        // Consts.FORMAT_EXTERNAL_EN prepended to their names, changing the
                        // deserialized objects in place.
                        if (item.DataState == Consts.NO)
                        {
                            item.TypeName = Consts.FORMAT_EXTERNAL + item.TypeName;
                            item.TypeNameEn = Consts.FORMAT_EXTERNAL_EN + item.TypeNameEn;
                        }
                    }
                }

                List<ProRespQuotaType> quotaTypeListqutacc = _quotaTypeListqutacc;
                for (int i = 2; i < PageCount; i++)
                {
                    // Overwrites the index value in the shared dictionary. A new Url is built from
                    // urlStr on each pass, so only the current page number is sent, and later
                    // pages use a 15-second timeout instead of 30.
                    parameter[Consts.PAGEINDEX] = i.ToString();
                    //抓取明细
                    var resultquota = urlStr.SetQueryParams(parameter, NullValueHandling.Ignore)
                    .WithTimeout(15)
                    .WithHeader(Consts.APPID, Consts.SMMADDIN)
                    .WithHeader(Basis.SMMTOKEN, "application/json")
                    .WithHeader("evrivoModel", "application/json").GetStringAsync().Result;
                    // An empty page body aborts the whole fetch: the page number is logged and the
                    // exception thrown here goes to the catch below, which rethrows it, so
                    // GetHttpsReqNew never calls back.
                    if (string.IsNullOrEmpty(resultquota))
                    {
                        LogUtil.WriteLog(Consts.PAGEINDEX + i.ToString(), Consts.GCUQSCB);
                        throw new Exception(Consts.SMMAPI_RINGLIST);
                    }
                    var resultmodel2 = JsonConvert.DeserializeObject<ActionResultEVRIVOPro<ProRespMyQuota>>(resultquota);
                    // A page that parses but has no list is logged twice, with current and total
                    // page joined by Consts.DZ, and is skipped while the loop moves on.
                    if (resultmodel2.Data.MyQuotaList == null)
                    {
                        string logMsg = resultmodel2.Data.PageInfo.CurrentPage + Consts.DZ + resultmodel2.Data.PageInfo.TotalPage;
                        LogUtil.WriteLog(Consts.PAGEINDEX + logMsg, Consts.GCSBB);
                        LogUtil.WriteLog(string.Format(Consts.DISKATTACKTOPHINTDETAIL, Basis.UserName, logMsg), ErrorLevel.Info);
                    }
                    else
                    {
                        // A page with a list logs its index together with the server's Msg before
                        // merging.
                        LogUtil.WriteLog(Consts.PAGEINDEX + i.ToString(), resultmodel2.Msg);
                        List<ProRespQuotaType> _quotaTypeList = resultmodel2.Data.MyQuotaList;
                        foreach (var item in _quotaTypeList)
                        {
                            if (item.DataState == Consts.NO)
                            {
                                item.TypeName = Consts.FORMAT_EXTERNAL + item.TypeName;
                                item.TypeNameEn = Consts.FORMAT_EXTERNAL_EN + item.TypeNameEn;
                            }
                        }
                        // Union with ProRespQuotaTypeComparer keeps the earlier entry when two are
                        // equal under that comparer and keeps order, e.g. [A,B] with [B',C], where
                        // B' equals B, gives [A,B,C]; tagging runs first, so compared entries
                        // already carry the prefix.
                        quotaTypeListqutacc = quotaTypeListqutacc.Union(_quotaTypeList, new ProRespQuotaTypeComparer()).ToList();
                    }
                }
                // The merged list replaces the first page's list, so the returned model holds
                // every fetched page.
                resultmodel.Data.MyQuotaList = quotaTypeListqutacc;
            }
            catch (Exception ex)
            {
                // Clears the model and rethrows, so the serialization step below runs only when
                // paging succeeded.
                resultmodel = null;
                throw ex;
            }
            try
            {
                // reqsYpe gets the JSON of the model, or Consts.NULLSTR when it is null; a
                // serialization failure also falls back to Consts.NULLSTR rather than failing the
                // fetch.
                reqsYpe = resultmodel != null?JsonConvert.SerializeObject(resultmodel):Consts.NULLSTR;
            }
            catch (Exception)
            {
                reqsYpe = Consts.NULLSTR;
            }
            return resultmodel;
        }

        /// <summary>
        /// Proxied variant of the paging fetch. Like the direct one, it checks Code
        /// before reading PageInfo.
        /// </summary>
        private static ActionResultEVRIVOPro<ProRespMyQuota> GetXMHttpsRequest(string urlStr, IDictionary<string, string> parameter, out string reqsYpe)
        {
            // 创建一个代理实例
            var proxy = new WebProxy(Basis.ProxyCfg.ProxyAddress + ":" + Basis.ProxyCfg.ProxyPort);

            // 请求代理时所需的凭据
            proxy.Credentials = new NetworkCredential(Basis.ProxyCfg.ProxyUser, Basis.ProxyCfg.ProxyPsd, Basis.ProxyCfg.ProxyDomain);

            // One proxied client is built per call and reused for the first request and every
            // later page, each Request() starting a fresh request against urlStr.
            IFlurlClient flurlClient = new FlurlClientBuilder(urlStr).ConfigureInnerHandler(
                    handler =>
                    {
                        handler.Proxy = proxy;
                        handler.UseProxy = true;
                    }).Build();  // 使用代理
            //抓取明细
            ActionResultEVRIVOPro<ProRespMyQuota> resultmodel = null;
            try
            {

                // Same rule as in the direct helper: the key is added to the caller's dictionary,
                // so a dictionary already holding it makes Add throw.
                parameter.Add(Consts.PAGEINDEX, Consts.MaxPageNum);
                //抓取明细
                var result = JsonConvert.DeserializeObject<ActionResultEVRIVOPro<ProRespMyQuota>>(flurlClient.Request()
                    .WithTimeout(30)
                    .SetQueryParams(parameter, NullValueHandling.Ignore)
                    .WithHeader(Consts.APPID, Consts.SMMADDIN)
                    .WithHeader(Basis.SMMTOKEN, "application/json")
                    .WithHeader("evrivoModel", "application/json")
                    .GetStringAsync().Result);
                resultmodel = result;
                if (resultmodel.Code > 0)
                {
                    reqsYpe = JsonConvert.SerializeObject(resultmodel);
                    return resultmodel;
                }
                // Same page arithmetic, e.g. TotalPage 3 gives PageCount 4 and fetches pages 2 and
                // 3.
                int PageCount = resultmodel.Data.PageInfo.TotalPage + 1;
                List<ProRespQuotaType> _quotaTypeListqutacc = (resultmodel.Data.MyQuotaList as List<ProRespQuotaType>);
                if (_quotaTypeListqutacc != null)
                {
                    foreach (var item in _quotaTypeListqutacc)
                    {
                        if (item.DataState == Consts.NO)
                        {
                            item.TypeName = Consts.FORMAT_EXTERNAL + item.TypeName;
                            item.TypeNameEn = Consts.FORMAT_EXTERNAL_EN + item.TypeNameEn;
                        }
                    }
                }
                List<ProRespQuotaType> quotaTypeListqutacc = _quotaTypeListqutacc;
                for (int i = 2; i < PageCount; i++)
                {
                    // Each pass starts a new request from the shared client, so SetQueryParams
                    // sends only the current page index, again with a 15-second timeout.
                    parameter[Consts.PAGEINDEX] = i.ToString();
                    //抓取明细
                    var resultquota = flurlClient.Request()
                    .WithTimeout(15)
                    .SetQueryParams(parameter, NullValueHandling.Ignore)
                    .WithHeader(Consts.APPID, Consts.SMMADDIN)
                    .WithHeader(Basis.SMMTOKEN, "application/json")
                    .WithHeader("evrivoModel", "application/json").GetStringAsync().Result;
                    // An empty body aborts all paging and propagates through the rethrowing catch,
                    // as in the direct helper.
                    if (string.IsNullOrEmpty(resultquota))
                    {
                        LogUtil.WriteLog(Consts.PAGEINDEX + i.ToString(), Consts.GCUQSCB);
                        throw new Exception(Consts.SMMAPI_RINGLIST);
                    }
                    var resultmodel2 = JsonConvert.DeserializeObject<ActionResultEVRIVOPro<ProRespMyQuota>>(resultquota);
                    // Pages that parse without a list are logged and skipped, not merged.
                    if (resultmodel2.Data.MyQuotaList == null)
                    {
                        string logMsg = resultmodel2.Data.PageInfo.CurrentPage + Consts.DZ + resultmodel2.Data.PageInfo.TotalPage;
                        LogUtil.WriteLog(Consts.PAGEINDEX + logMsg, Consts.GCSBB);
                        LogUtil.WriteLog(string.Format(Consts.DISKATTACKTOPHINTDETAIL, Basis.UserName, logMsg), ErrorLevel.Info);
                    }
                    else
                    {
                        LogUtil.WriteLog(Consts.PAGEINDEX + i.ToString(), resultmodel2.Msg);
                        List<ProRespQuotaType> _quotaTypeList = resultmodel2.Data.MyQuotaList;
                        foreach (var item in _quotaTypeList)
                        {
                            if (item.DataState == Consts.NO)
                            {
                                item.TypeName = Consts.FORMAT_EXTERNAL + item.TypeName;
                                item.TypeNameEn = Consts.FORMAT_EXTERNAL_EN + item.TypeNameEn;
                            }
                        }
                        // The merge keeps the first-seen entry for each group of entries equal
                        // under ProRespQuotaTypeComparer.
                        quotaTypeListqutacc = quotaTypeListqutacc.Union(_quotaTypeList, new ProRespQuotaTypeComparer()).ToList();
                    }
                }
                resultmodel.Data.MyQuotaList = quotaTypeListqutacc;
            }
            catch (Exception ex)
            {
                // Rethrows after clearing the model, so reqsYpe is never set on failure.
                resultmodel = null;
                throw ex;
            }
            try
            {
                // The null test is written the other way round from the direct helper, with the
                // same outcome.
                reqsYpe = resultmodel == null ? Consts.NULLSTR : JsonConvert.SerializeObject(resultmodel);
            }
            catch (Exception)
            {
                reqsYpe = Consts.NULLSTR;
            }
            return resultmodel;
        }
    }
}
