/*
 * Holds the signed-in user name, token and language as static state, and copies account, language
 * and token into named shared memory maps whenever they change. At startup MapConfigFile reads the
 * saved login from output.json, keeps it only if the backend's check_login call accepts the token,
 * and then starts a watcher on that file. A rename of output.json restarts a one-second one-shot
 * timer. When the timer fires, the file is reread and, if the user or token differ, the new values
 * are stored and UserChanged is raised with flags saying whether account and token stayed the
 * same. Backend notices arrive through AuthCode, where codes 10003 and 10066 rewrite the login
 * file with an empty config and raise AuthChanged.
 */
namespace GalmeDor {
    using System;
    using System.Text;
    using System.IO;
    using System.Net.Http;
    using Newtonsoft.Json;
    using NetOffice.ExcelApi;
    using NetOffice.ExcelApi.Enums;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;
    using System.Data;
    using Flurl.Http;
    using Flurl;

    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Threading.Tasks;

    using TaskExcel = System.Threading.Tasks.Task;
    using System.Dynamic;

    using Console = System.Console;
    using System.IO.MemoryMappedFiles;
    using System.Net.Cache;
    using System.Timers;
    using SharpRaven.Data;

    /// <summary>
    /// Shares the signed-in account, language and token with other processes through named memory
    /// maps, and keeps them in step with the login file output.json under the roaming AppData
    /// folder "EvrivoBufferFile".
    /// </summary>
    public static class Basis {
        /// <summary>
        /// WriteToMMF and ReadFromMMF only open an existing map by name, so they take effect only
        /// once some process has created it. Each map holds a 4-byte length at offset 0 followed by
        /// that many UTF-8 bytes.
        /// </summary>
        private const string MAP_ACC_NAME = "Global\\SharedEvrivoAcc";
        private const int MAP_ACC_SIZE = 1024;
        public static MemoryMappedFile mmfAcc;
        private const string MAP_LANG_NAME = "Global\\SharedEvrivoLang";
        private const int MAP_LANG_SIZE = 1024;
        public static MemoryMappedFile mmfLang;
        public static MemoryMappedFile mmfToken;
        private const string MAP_TOKEN_NAME = "Global\\SharedEvrivoToken";
        private const int MAP_TOKEN_SIZE = 1024;
        private const string MAP_LOCAL_PORT_NAME = "Global\\SharedEvrivoLocalPort";
        private const int MAP_LOCAL_PORT_SIZE = 10 * 1024;
        /// <summary>
        /// These hold the last values set. The setters compare against them so that an unchanged
        /// value is not written to its map again.
        /// </summary>
        private static string _evrivoBaseAcc = "";
        private static LangMan _evrivoBaseLang;
        private static string _evrivoBaseToken = "";

        private static FileSystemWatcher _fileSystemWatcher;
        private static System.Timers.Timer _timer;

        /// <summary>
        /// Creates the folder first because setting Path to a missing directory throws. Only
        /// Renamed is handled, so in-place writes such as WriteConfigJson do not schedule a reload.
        /// </summary>
        private static void InitFileSystemWatcher() {
            _fileSystemWatcher = new FileSystemWatcher();

            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvrivoBufferFile");
            Directory.CreateDirectory(path);
            _fileSystemWatcher.Path = path;
            _fileSystemWatcher.Filter = "output.json";
            _fileSystemWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
            _fileSystemWatcher.Renamed += _fileSystemWatcher_Renamed;

            // The timer works as a debounce: each rename stops and restarts it, so a burst of
            // renames leads to a single reload one second after the last one.
            _timer = new System.Timers.Timer(1000);
            _timer.AutoReset = false;
            _timer.Elapsed += (sender, args) => {
                // _filePath is set by the rename handler and cleared after reloading, so a firing
                // with no pending rename does nothing. This runs on a thread-pool thread, so
                // UserChanged subscribers are called off the UI thread.
                if (!string.IsNullOrEmpty(_filePath)) {
                    ReloadConfigFile();
                    _filePath = null;
                }
            };

            _fileSystemWatcher.EnableRaisingEvents = true;
        }

        public static event AuthChangedEventHandler AuthChanged;

        /// <summary>
        /// Stopping before starting resets the countdown when the timer is already running.
        /// </summary>
        private static void _fileSystemWatcher_Renamed(object sender, RenamedEventArgs e) {
            _filePath = e.FullPath;
            LogUtil.WriteLog("FileSystemWatcher", "evrivo_tool_login begin to change");
            _timer.Stop();
            _timer.Start();
        }

        /// <summary>
        /// Rereads output.json without asking the backend to confirm the token, unlike
        /// MapConfigFile. A missing or unreadable file throws here, because nothing in this method
        /// catches it.
        /// </summary>
        private static void ReloadConfigFile() {
            LogUtil.WriteLog("FileSystemWatcher", "change");
            UserConfig userConfig = JsonConvert.DeserializeObject<UserConfig>(File.ReadAllText(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvrivoBufferFile", "output.json")));

            // user_name is compared against both UserName and EvrivoBaseAcc, so a change to either
            // one, or to the token, triggers the update. The flags are taken before overwriting.
            // For example, the same user_name with a new auth_token gives accEqual true and
            // tokEqual false.
            if (userConfig.auth_token != EvrivoBaseToken || userConfig.user_name != UserName || userConfig.user_name != EvrivoBaseAcc) {
                bool accEqual = userConfig.user_name == UserName;
                bool tokEqual = userConfig.auth_token == EvrivoBaseToken;
                UserName = userConfig.user_name;
                EvrivoBaseAcc = userConfig.user_name;
                EvrivoBaseToken = userConfig.auth_token;

                WhenUserChanged(accEqual, tokEqual);
            }
        }

        /// <summary>
        /// The file is cleared before AuthChanged is raised, so handlers already see an empty login
        /// file.
        /// </summary>
        private static void OnAuthChanged(string code) {
            Basis.ClearJsonFile();
            AuthChanged?.Invoke(code);
        }

        public static event UserChangedEventHandler UserChanged;

        private static string _filePath;
        public static EVRIVOCfg AddinCfg { get; set; } = new EVRIVOCfg();
        public static string AddInDir { get; set; }

        /// <summary>
        /// This is the backend reply read by ReCheckUserName, where code 0 counts as an accepted
        /// login and any other code as rejected.
        /// </summary>
        public class ActionResultEVRIVOPro {
            string _msg;

            [JsonProperty("code")]
            public int Code { get; set; }

            [JsonProperty("msg")]
            public string Msg {
                get { return _msg; }
                set { _msg = value; }
            }
        }

        /// <summary>
        /// Startup load. The saved login is applied only if the backend still accepts its token.
        /// A failure to load the file, including a missing folder, still starts the watcher, and no error is raised.
        /// </summary>
        public static void MapConfigFile() {
            try {
                UserConfig userConfig = JsonConvert.DeserializeObject<UserConfig>(File.ReadAllText(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvrivoBufferFile", "output.json")));
                // The properties are assigned directly, so no UserChanged event is raised for the
                // startup login, but the setters still push account and token into the shared
                // maps.
                if (ReCheckUserName(userConfig)) {
                    UserName = userConfig.user_name;
                    EvrivoBaseAcc = userConfig.user_name;
                    EvrivoBaseToken = userConfig.auth_token;
                }
            }
            catch (Exception) {
            }
            // This runs even when loading failed, so a later login is still picked up. Failures
            // here are swallowed too.
            try {
                InitFileSystemWatcher();
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Returns true only when the backend replies with code 0. An empty token returns false
        /// without any request. A non-zero code also blanks user_name and auth_token in
        /// output.json, while an empty reply, a timeout or any exception returns false and leaves
        /// the file unchanged.
        /// </summary>
        private static bool ReCheckUserName(UserConfig userConfig) {
            if (string.IsNullOrEmpty(userConfig.auth_token)) {
                return false;
            }
            try {
                LogUtil.WriteLog("Basis", $"ReCheckUserName");
                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("auth_token", userConfig.auth_token);
                // Blocks on the request through .Result with a 3-second timeout, and drops
                // null-valued query parameters.
                string content = $"{AddinCfg.AddinBackendUrl}/add_in/check_login".SetQueryParams(param, Flurl.NullValueHandling.Remove).WithTimeout(3).GetAsync().ReceiveString().Result;
                if (!string.IsNullOrEmpty(content)) {
                    ActionResultEVRIVOPro ar = JsonConvert.DeserializeObject<ActionResultEVRIVOPro>(content);
                    if (ar.Code != 0) {
                        userConfig.auth_token = "";
                        userConfig.user_name = "";
                        WriteConfigJson(userConfig);
                        return false;
                    }

                    return true;
                }
                return false;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Replaces any saved login with a default UserConfig whose only set field is an empty
        /// proxySetting.
        /// </summary>
        public static void ClearJsonFile() {
            WriteConfigJson(new UserConfig {
                proxySetting = new Proxysetting()
            });
        }

        /// <summary>
        /// Overwrites output.json with indented JSON. File.WriteAllText throws if the folder is
        /// missing, and InitFileSystemWatcher is what creates it.
        /// </summary>
        private static void WriteConfigJson(UserConfig userConfig) {
            JsonSerializerSettings setting = new JsonSerializerSettings();
            setting.Formatting = Formatting.Indented;
            string file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvrivoBufferFile", "output.json");

            string str = JsonConvert.SerializeObject(userConfig, setting);
            File.WriteAllText(file, str);
        }

        public static string BaseDir { get; set; }

        private static string _evrivoBasePort = "";

        public static string EvrivoBasePort {
            get => _evrivoBasePort;
            set => _evrivoBasePort = value;
        }

        /// <summary>
        /// Expects "code^message", split at the first ^. For example, "10003^session ended" gives
        /// code 10003 and message "session ended". With no ^, Substring throws, and a non-numeric
        /// or out-of-range code makes Convert.ToInt16 throw. Any code other than 10003 or 10066 is
        /// ignored.
        /// </summary>
        public static string AuthCode {
            set {
                string authCode = value.Substring(0, value.IndexOf("^"));
                string message = value.Substring(value.IndexOf("^") + 1);

                //1,服务端调用插件方法通知退出异常
                //2,服务端调用插件方法通知自动注销
                switch (Convert.ToInt16(authCode)) {
                    case 10003:
                        OnAuthChanged(message);
                        break;
                    case 10066:
                        OnAuthChanged(message);
                        break;
                }
            }
        }

        public static NetOffice.ExcelApi.Application ExcelApp { get; set; }

        public static bool IsET { get; set; }
        public static bool IsOnceErr { get; set; } = false;
        public static bool IsOnceMsgShowing { get; set; } = false;

        public static string OnceErrMsg { get; set; } = "";
        public static ProxyConfig ProxyCfg { get; set; } = new ProxyConfig();

        /// <summary>
        /// Equality is checked before assigning, so WriteToMMF skips the map when the account is
        /// unchanged.
        /// </summary>
        public static string EvrivoBaseAcc {
            get => _evrivoBaseAcc;
            set {
                bool value1 = _evrivoBaseAcc == value;
                _evrivoBaseAcc = value;
                WriteToMMF(MAP_ACC_NAME, MAP_ACC_SIZE, value, value1);
            }
        }


        /// <summary>
        /// The map receives the name returned by GetLangName, not the object itself.
        /// </summary>
        public static LangMan EvrivoBaseLang {
            get => _evrivoBaseLang;
            set {
                bool equal = _evrivoBaseLang == value;
                _evrivoBaseLang = value;
                string v = value.GetLangName();
                WriteToMMF(MAP_LANG_NAME, MAP_LANG_SIZE, v, equal);
            }
        }

        /// <summary>
        /// As with the account, an unchanged token is not written to its map again.
        /// </summary>
        public static string EvrivoBaseToken {
            get => _evrivoBaseToken;
            set {
                bool value1 = _evrivoBaseToken == value;
                _evrivoBaseToken = value;
                WriteToMMF(MAP_TOKEN_NAME, MAP_LOCAL_PORT_SIZE, value, value1);
            }
        }
        /// <summary>
        /// Reads the length at offset 0 and then that many bytes from offset 4, decoded as UTF-8. A
        /// missing map, or a length that runs past the view, is logged at Info level and gives an
        /// empty string.
        /// </summary>
        private static string ReadFromMMF(string MAP_NAME, int MAP_SIZE) {
            string data = string.Empty;
            try {
                using (var mmf = MemoryMappedFile.OpenExisting(MAP_NAME)) {
                    // 创建访问流
                    using (var accessor = mmf.CreateViewAccessor(0, MAP_SIZE)) {
                        // 读取数据长度
                        int length = accessor.ReadInt32(0);

                        // 读取数据内容
                        byte[] cipherTextBytes = new byte[length];
                        accessor.ReadArray(4, cipherTextBytes, 0, length);
                        data = Encoding.UTF8.GetString(cipherTextBytes);
                    }
                }
            }
            catch (FileNotFoundException f) {
                LogUtil.WriteLog($"[{UserName}] 访问MMF失败({MAP_NAME}):{f.Message}-IsET {IsET}", ErrorLevel.Info);
            }
            catch (Exception e) {
                LogUtil.WriteLog($"[{UserName}] 访问MMF失败({MAP_NAME}):{e.Message}-IsET {IsET}", ErrorLevel.Info);
            }

            return data;
        }

        /// <summary>
        /// Despite its name, this reads rather than writes, with the same layout and fallbacks as
        /// ReadFromMMF.
        /// </summary>
        private static string WriteLpFromMMF(string MAP_NAME, int MAP_SIZE) {
            string data = string.Empty;
            try {
                using (var mmf = MemoryMappedFile.OpenExisting(MAP_NAME)) {
                    // 创建访问流
                    using (var accessor = mmf.CreateViewAccessor(0, MAP_SIZE)) {
                        // 读取数据长度
                        int length = accessor.ReadInt32(0);

                        // 读取数据内容
                        byte[] cipherTextBytes = new byte[length];
                        accessor.ReadArray(4, cipherTextBytes, 0, length);
                        data = Encoding.UTF8.GetString(cipherTextBytes);
                    }
                }
            }
            catch (FileNotFoundException f) {
                LogUtil.WriteLog($"[{UserName}] 访问MMF失败({MAP_NAME}):{f.Message}-IsET {IsET}", ErrorLevel.Info);
            }
            catch (Exception e) {
                LogUtil.WriteLog($"[{UserName}] 访问MMF失败({MAP_NAME}):{e.Message}-IsET {IsET}", ErrorLevel.Info);
            }

            return data;
        }

        public static List<string> TempCache { get; set; }
        /// <summary>
        /// Returns at once when equal is true. Null data is written as length 0. Bytes beyond a
        /// shorter new value stay in the map, and readers ignore them through the length prefix. A
        /// missing map or data larger than the view is logged, not thrown.
        /// </summary>
        private static void WriteToMMF(string MAP_NAME, int MAP_SIZE, string data, bool equal) {
            if (equal) {
                return;
            }

            try {
                using (var mmf = MemoryMappedFile.OpenExisting(MAP_NAME)) {
                    // 创建访问流
                    using (var accessor = mmf.CreateViewAccessor(0, MAP_SIZE)) {
                        // 写入数据
                        string s = data ?? "";
                        byte[] v = Encoding.UTF8.GetBytes(s);
                        accessor.Write(0, v.Length);
                        accessor.WriteArray(4, v, 0, v.Length);
                    }
                }
            }
            catch (Exception e) {
                LogUtil.WriteLog($"[{UserName}] 访问MMF失败({MAP_NAME}):{e.Message}-IsET {IsET}", ErrorLevel.Info);
            }
        }

        public static bool UseProxy { get; set; } = false;
        public static string UserName { get; set; } = "";

        /// <summary>
        /// Returns msg unchanged until a language has been set.
        /// </summary>
        public static string TransMsg(string msg) {
            if (EvrivoBaseLang != null) {
                return EvrivoBaseLang.TransText(msg);
            }
            return msg;
        }

        /// <summary>
        /// b and v carry the account-unchanged and token-unchanged flags computed in
        /// ReloadConfigFile.
        /// </summary>
        private static void WhenUserChanged(bool b, bool v) {
            UserChanged?.Invoke(b, v);
        }


    }


}
