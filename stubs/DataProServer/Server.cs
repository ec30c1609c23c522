// Stand-in for the DataPro data server (not part of the product): an HttpListener on 127.0.0.1:<port>
// answering the paths of GalmeDor.Constants.pathInfo with the {code,msg,data} envelope, from its own
// data set (data/dataset.json). Handlers are methods marked [Api(path)] in any file of the partial class
// DataServer; a new endpoint is added by writing such a method in a new file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataProServer
{
    /// <summary>Marks a handler: path after the host (and after Constants.api when the path has it).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ApiAttribute : Attribute
    {
        public ApiAttribute(string path) { Path = path; }
        public string Path { get; }
        /// <summary>Body is the encrypted parameter set; the reply's data is encrypted the same way.</summary>
        public bool Enc { get; set; }
        /// <summary>The path is a prefix; the rest of it is Req.Tail (e.g. a group id).</summary>
        public bool Prefix { get; set; }
    }

    public class ApiError : Exception
    {
        public ApiError(int code, string msg) : base(msg) { Code = code; }
        public int Code { get; }
    }

    /// <summary>A reply sent as it is, without the envelope (files).</summary>
    public class Raw
    {
        public byte[] Body;
        public string Type = "application/octet-stream";
    }

    public class Req
    {
        public string Method, Path, Tail;
        public Dictionary<string, string> Q = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public JObject Json = new JObject();
        public Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public HttpListenerRequest Http;
        public JObject User;

        /// <summary>A parameter from the query, form or JSON body (decrypted for encrypted endpoints).</summary>
        public string P(string name, string def = null)
        {
            if (Json.TryGetValue(name, StringComparison.OrdinalIgnoreCase, out JToken t) && t.Type != JTokenType.Null)
                return t.Type == JTokenType.Array ? string.Join(",", t.Select(x => (string)x)) : (string)t;
            return Q.TryGetValue(name, out string v) ? v : def;
        }

        public int I(string name, int def) => int.TryParse(P(name), out int v) ? v : def;

        public bool En => (P(W.ApiCode) ?? P(W.ApiMarkCode) ?? "").StartsWith("en", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Native smm_codec_core (stubs/codec), the same library the add-in loads.</summary>
    public static class Codec
    {
        [DllImport("smm_codec_core.x64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "smm_codec_encrypt")]
        private static extern IntPtr Enc(byte[] text, byte[] key);

        [DllImport("smm_codec_core.x64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "smm_codec_decrypt")]
        private static extern IntPtr Dec(byte[] text, byte[] key);

        [DllImport("smm_codec_core.x64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "smm_codec_string_free")]
        private static extern void Free(IntPtr p);

        public static string Encrypt(string text, string key) => Run(Enc, text, key);

        public static string Decrypt(string text, string key) => Run(Dec, text, key);

        private static string Run(Func<byte[], byte[], IntPtr> f, string text, string key)
        {
            IntPtr p = f(Encoding.UTF8.GetBytes(text + "\0"), Encoding.UTF8.GetBytes(key + "\0"));
            if (p == IntPtr.Zero) return null;
            try
            {
                int n = 0;
                while (Marshal.ReadByte(p, n) != 0) n++;
                byte[] b = new byte[n];
                Marshal.Copy(p, b, 0, n);
                return Encoding.UTF8.GetString(b);
            }
            finally { Free(p); }
        }
    }

    public partial class DataServer
    {
        private readonly Dictionary<string, (MethodInfo m, ApiAttribute a)> routes = new Dictionary<string, (MethodInfo, ApiAttribute)>();
        private readonly Dictionary<string, JObject> tokens = new Dictionary<string, JObject>();
        private readonly object sync = new object();
        private HttpListener listener;
        private JObject current;   // account of the call being handled (handlers run one at a time)

        public DataServer(string dir)
        {
            Dir = dir;
            Db = JObject.Parse(File.ReadAllText(Path.Combine(dir, "data", "dataset.json")));
            foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var a = m.GetCustomAttribute<ApiAttribute>();
                if (a != null) routes[a.Path] = (m, a);
            }
        }

        public string Dir { get; }
        public JObject Db { get; }
        public int Port { get; private set; }

        private static void Main(string[] args)
        {
            var server = new DataServer(AppDomain.CurrentDomain.BaseDirectory);
            server.Start(args.Length > 0 ? int.Parse(args[0]) : 8080);
            Console.WriteLine("DataPro data server stand-in on http://127.0.0.1:{0}/", server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener?.Close();

        private void Serve(HttpListenerContext ctx)
        {
            var req = new Req { Http = ctx.Request, Method = ctx.Request.HttpMethod, Path = ctx.Request.Url.AbsolutePath };
            object reply;
            try
            {
                // The host may carry a path of its own (…/dataproaddincenter), so any tail of the path can name the route.
                var route = Route(req);
                if (route.m == null)
                {
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                    return;
                }
                Parse(req);
                if (route.a.Enc)
                {
                    string plain = Codec.Decrypt(req.P(W.Data) ?? "", Key) ?? throw new ApiError(10020003, "参数解密失败");
                    req.Json.Merge(JObject.Parse(plain));
                }
                object data;
                lock (sync) data = route.m.Invoke(this, new object[] { req });
                reply = data is Raw ? data : Envelope(0, "success", route.a.Enc ? Codec.Encrypt(JsonConvert.SerializeObject(data), Key) : data);
            }
            catch (Exception e)
            {
                var err = (e as TargetInvocationException)?.InnerException ?? e;
                reply = err is ApiError api ? Envelope(api.Code, api.Message, null) : Envelope(500, err.Message, null);
                if (!(err is ApiError)) Console.Error.WriteLine(err);
            }
            var raw = reply as Raw ?? new Raw { Body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply)), Type = "application/json; charset=utf-8" };
            ctx.Response.ContentType = raw.Type;
            ctx.Response.ContentLength64 = raw.Body.Length;
            ctx.Response.OutputStream.Write(raw.Body, 0, raw.Body.Length);
            ctx.Response.Close();
        }

        private (MethodInfo m, ApiAttribute a) Route(Req req)
        {
            for (int i = req.Path.IndexOf('/'); i >= 0; i = req.Path.IndexOf('/', i + 1))
            {
                string tail = req.Path.Substring(i);
                if (routes.TryGetValue(tail, out var r)) return r;
                foreach (var p in routes.Values.Where(x => x.a.Prefix && tail.StartsWith(x.a.Path)))
                {
                    req.Tail = Uri.UnescapeDataString(tail.Substring(p.a.Path.Length));
                    return p;
                }
            }
            return (null, null);
        }

        private static JObject Envelope(int code, string msg, object data) =>
            new JObject { ["code"] = code, ["msg"] = msg, ["data"] = data == null ? JValue.CreateNull() : JToken.FromObject(data) };

        private static void Parse(Req req)
        {
            ParseQuery(req.Http.Url.Query.TrimStart('?'), req.Q);
            if (!req.Http.HasEntityBody) return;
            byte[] body;
            using (var ms = new MemoryStream())
            {
                req.Http.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            string type = req.Http.ContentType ?? "";
            if (type.StartsWith("application/json"))
                req.Json = JObject.Parse(Encoding.UTF8.GetString(body));
            else if (type.StartsWith("multipart/form-data"))
                ParseMultipart(body, type.Substring(type.IndexOf("boundary=") + 9).Trim('"'), req);
            else
                ParseQuery(Encoding.UTF8.GetString(body), req.Q);
        }

        private static void ParseQuery(string s, Dictionary<string, string> into)
        {
            foreach (string pair in s.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                into[Unescape(kv[0])] = kv.Length > 1 ? Unescape(kv[1]) : "";
            }
        }

        private static string Unescape(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

        private static void ParseMultipart(byte[] body, string boundary, Req req)
        {
            var latin = Encoding.GetEncoding(28591);   // byte-for-char, so offsets stay byte offsets
            string text = latin.GetString(body), mark = "--" + boundary;
            for (int at = text.IndexOf(mark); at >= 0;)
            {
                int next = text.IndexOf(mark, at + mark.Length);
                if (next < 0) break;
                int head = at + mark.Length + 2, split = text.IndexOf("\r\n\r\n", head);
                string headers = text.Substring(head, split - head);
                string name = Field(headers, "name"), file = Field(headers, "filename");
                byte[] part = body.Skip(split + 4).Take(next - 2 - split - 4).ToArray();
                if (file != null) req.Files[file] = part;
                else if (name != null) req.Q[name] = Encoding.UTF8.GetString(part);
                at = next;
            }
        }

        private static string Field(string headers, string key)
        {
            var m = System.Text.RegularExpressions.Regex.Match(headers, "[; ]" + key + "=\"?([^\";\r\n]*)");
            return m.Success ? m.Groups[1].Value : null;
        }

        private string Key => (string)Db["codec_key"];

        /// <summary>The account of a valid token, from the header or the token parameters; otherwise the expired-login code.</summary>
        private JObject Auth(Req req)
        {
            foreach (string t in new[] { req.Http.Headers["EVRIVO-Base-Token"], req.P("EVRIVOToken"), req.P("prosmmtoken"), req.P("access_token"), req.P("auth_token"), req.P(W.Token) })
            {
                if (!string.IsNullOrEmpty(t) && tokens.TryGetValue(t, out JObject user)) return current = req.User = user;
            }
            throw new ApiError(10003, req.En ? "Login expired, please log in again" : "登录已失效，请重新登录");
        }
    }
}
