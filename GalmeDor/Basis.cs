/*
 * Keeps the signed-in username, auth token and language in named memory-mapped regions, so that
 * each process opening the same names sees one value, and keeps them in step with a JSON user
 * config under the roaming application-data folder. Each value has two regions. One is kept open
 * in a static field and written at once. The other is opened by name on each use and written on a
 * thread-pool thread. Both store a 4-byte length followed by UTF-8 bytes. MapConfigFile loads the
 * file, checks the token with the server, stores the values and only then starts the watcher,
 * whose debounced reloads raise UserChanged; the AuthCode setter instead clears the file and
 * raises AuthChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Timers;
using Newtonsoft.Json;
using NetOffice.ExcelApi;
using EvroRel;
using SharpRaven.Data;

namespace GalmeDor
{
    public static partial class Basis
    {
        #region 定义共用的颜色

        public static Color COLOUR_BLUE = Color.FromArgb(100, 173, 255);
        public static Color COLOUR_GREEN = Color.FromArgb(0, 194, 150);
        public static Color COLOUR_GREY = Color.FromArgb(235, 236, 239);
        public static Color COLOUR_BLACK = Color.FromArgb(32, 31, 53);
        public static Color COLOUR_RED = Color.FromArgb(32, 31, 53);
        /// <summary>
        /// Same RGB as COLOUR_GREY but with an alpha of 210 out of 255, so it is partly
        /// transparent; the other colours are opaque.
        /// </summary>
        public static Color COLOUR_GREY_A = Color.FromArgb(210, 235, 236, 239);
        public static Color COLOUR_PUPLE = Color.FromArgb(207, 133, 223);
        public static Color COLOUR_WRAN = Color.FromArgb(192, 64, 0);
        #endregion
        private static bool _experimentalFeatures = false;
        public static bool ExperimentalFeatures
        {
            get { return _experimentalFeatures; }
            set { _experimentalFeatures = value; }
        }

        /// <summary>
        /// Handles to the regions named by USERNAME_MAP, LANG_MAP and TOKEN_MAP; each is created or
        /// opened on its first read or write and then kept, so later calls only make a new view.
        /// </summary>
        public static MemoryMappedFile mmfUsername;
        public static MemoryMappedFile mmfLang;
        public static MemoryMappedFile mmfToken;
        /// <summary>
        /// Last token set in this process; the setter compares against it, not against the shared
        /// region, to decide whether to write, and the queued writer uses it to drop outdated
        /// values.
        /// </summary>
        private static string tokenCache = string.Empty;

        /// <summary>
        /// Last username set in this process, used the same way as tokenCache, and also the name
        /// written in read-failure logs.
        /// </summary>
        private static string _username = string.Empty;
        /// <summary>
        /// Only records the last language set; the getter ignores it and reads the shared region.
        /// </summary>
        private static LangMan _evrivoBaseLang;

        // Configuration file monitoring
        private static FileSystemWatcher userConfigWatcher;
        /// <summary>
        /// Debounce timer; OnUserConfigChanged restarts it, so the reload waits until one second
        /// passes without further events.
        /// </summary>
        private static System.Timers.Timer configChangeTimer;
        /// <summary>
        /// Serialises the setters' direct writes with the queued writes in
        /// WriteMemoryAwaitFileString, so the staleness check and the write it guards cannot
        /// interleave with a setter's write.
        /// </summary>
        private static readonly object _writeLock = new object();
        /// <summary>
        /// Path of the last changed file, set by the watcher handler and cleared after the reload;
        /// a non-empty value marks a pending reload.
        /// </summary>
        private static string configChanges;

        static Basis()
        {
            // Runs before Basis is first used and creates or opens the username and token regions;
            // the language region waits until it is first read or written.
            ReadMemLoad();
        }
        
        /// <summary>
        /// Initialize configuration file monitoring
        /// </summary>
        private static void InitializeConfigWatcher()
        {
            // Called from MapConfigFile only after the initial username and token have been
            // stored.
            userConfigWatcher = new FileSystemWatcher();
            
            // The same folder that UpdateUserConfig reads and UpdateEVRIVOProConfig writes.
            string watchPath = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                ConfigPathHelper.GetConfigDirectoryName());
            
            userConfigWatcher.Path = watchPath;
            userConfigWatcher.Filter = ConfigPathHelper.GetUserConfigFileName();
            userConfigWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName;
            // Only Renamed is handled, so a reload follows a rename involving the config file
            // name, such as a new file being moved onto it.
            userConfigWatcher.Renamed += OnUserConfigChanged;
            
            // Initialize debounce timer
            configChangeTimer = new System.Timers.Timer(1000);
            // With AutoReset false, each Start yields at most one Elapsed event.
            configChangeTimer.AutoReset = false;
            configChangeTimer.Elapsed += OnConfigChangeTimerElapsed;
            
            // Events are enabled last because the handler calls Stop and Start on
            // configChangeTimer, which must exist before any event arrives.
            userConfigWatcher.EnableRaisingEvents = true;
        }


        /// <summary>
        /// File change event handler
        /// </summary>
        private static void OnUserConfigChanged(object sender, FileSystemEventArgs e)
        {
            // Only the latest path is kept; earlier pending paths are overwritten.
            configChanges = e.FullPath;
            LogUtil.Info(Loginfo.InfoClass, Loginfo.InfoMethod);
            
            // Debounce: Stop existing timer and restart
            configChangeTimer.Stop();
            // Stopping then starting resets the countdown: three renames 200 ms apart give one
            // reload about a second after the third.
            configChangeTimer.Start();
        }
        
        /// <summary>
        /// Delayed processing timer event
        /// </summary>
        private static void OnConfigChangeTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // 执行配置更新
            if (!string.IsNullOrEmpty(configChanges))
            {
                // The stored path is not passed on; UpdateUserConfig recomputes the config file
                // location itself.
                UpdateUserConfig();
                configChanges = null; // Clear changes
            }
        }

        /// <summary>
        /// 用户配置文件改变时处理方法
        /// </summary>
        private static void UpdateUserConfig()
        {
            LogUtil.Info(Loginfo.InfoClass, Loginfo.UpdateConfigMethod);
            // Reads and parses the whole config file; nothing in this method catches a missing or
            // malformed file.
            UserConfig data = JsonConvert.DeserializeObject<UserConfig>(File.ReadAllText(System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
                ConfigPathHelper.GetConfigDirectoryName(), 
                ConfigPathHelper.GetUserConfigFileName())));
            // Compared with the current shared values, so a rewrite that leaves both fields
            // unchanged raises no event.
            if (data.auth_token != EVRIVOBaseToken || data.user_name != EVRIVOBaseUsername)
            {
                // The flags are taken before the setters run, so they compare the old shared
                // values with the file: a new token for the same user gives (true, false).
                var isUserNameSame = data.user_name == EVRIVOBaseUsername;
                var isTokenSame = data.auth_token == EVRIVOBaseToken;
                EVRIVOBaseUsername = data.user_name;
                EVRIVOBaseToken = data.auth_token;

                // Raised after both setters, so handlers reading the properties see the new
                // username and token.
                Notify_UserChanged(isUserNameSame, isTokenSame);
            }
        }


        /// <summary>
        /// AuthChanged carries the path part of an AuthCode value; UserChanged carries whether the
        /// username and the token stayed the same.
        /// </summary>
        public static event AuthChangedEventHandler AuthChanged;
        public static event UserChangedEventHandler UserChanged;

        public static string BaseDir { get; set; }

        public static Application ExcelApp { get; set; }

        public static bool IsET { get; set;} = false;

		public static bool IsOnceErr { get; set; } = false;
		public static bool IsOnceMsgShowing { get; set; } = false;
		public static string OnceErrMsg { get; set; } = string.Empty;		

        /// <summary>
        /// 代理配置
        /// </summary>
        public static ProxyConfig ProxyCfg { get; set; } = new ProxyConfig();

        /// <summary>
        /// 本地配置
        /// </summary>
        public static ProLocalConfig LocalConf { get; set; }

        /// <summary>
        /// 插件工作目录
        /// </summary>
        public static string AddInDir { get; set; }

        /// <summary>
        /// 授权码，格式为 状态码 + 分隔符 + 路径
        /// </summary>
        public static string AuthCode
        {
            set
            {
                // The value is split at the first occurrence of url.query: the text before it is
                // the code, and the path starts one character after that position. If the
                // separator is absent, IndexOf gives -1 and Substring throws.
                string code = value.Substring(0, value.IndexOf(url.query));
                string path = value.Substring(value.IndexOf(url.query) + 1);
                // Convert.ToInt16 throws on non-numeric text or values above 32767; both
                // recognised codes fit. Codes 10003 and 10066 clear the config file and raise
                // AuthChanged with the path; any other code is ignored.
                switch (Convert.ToInt16(code))
                {
                    case 10003:
                        Notify_AuthChanged(path);
                        return;
                    case 10066:
                        Notify_AuthChanged(path);
                        return;
                }
            }
        }


        /// <summary>
        /// 配置文件同步改变时的触发通知
        /// </summary>
        /// <param name="path"></param>
        private static void Notify_AuthChanged(string path)
        {
            // The file is reset before handlers run, so a handler that reads the config sees an
            // empty user and default proxy settings.
            ClearJsonFile();
			AuthChanged?.Invoke(path);
        }

        /// <summary>
        /// 用户或Token改变时的触发通知
        /// </summary>
        /// <param name="isUserNameSame"></param>
        /// <param name="isTokenSame"></param>
        private static void Notify_UserChanged(bool isUserNameSame,bool isTokenSame)
        {
			UserChanged?.Invoke(isUserNameSame, isTokenSame);
        }


        private static string _evriVoBasePort = string.Empty;
        public static string EVRIVOBasePort
        {
            get { return _evriVoBasePort; }
            set { _evriVoBasePort = value; }
        }


        /// <summary>
        /// 共用同一个内存登陆账号
        /// </summary>
        public static string EVRIVOBaseUsername
        {
            // Reads the shared region on every get, so a value another process wrote under the
            // same region name is seen at once; a failed read gives an empty string.
            get { return ReadFromMemoryMappedFile(Sharing.UserName); }
            set
            {
                // Equality is judged against this process's last value: setting the same name
                // again writes to neither region.
                var isEq = _username == value;
                _username = value;
                // The kept region is written now under the lock; the by-name region is written
                // later on a thread-pool thread.
                lock (_writeLock) WriteToMemoryMappedFile(Sharing.UserName, value, isEq);
                WriteMemoryMappedFileString(Award.UserName, value, isEq);
            }
        }
        /// <summary>
        /// 共用同一个内存语言
        /// </summary>
        public static LangMan EVRIVOBaseLang
        {
            get
            {
                // The language is taken from the shared map, not from _evrivoBaseLang. Any code
                // that is missing or not English resolves to the Chinese instance, so this getter
                // never returns null.
                return LangExtensions.IsEnglish(LangExtensions.FromApiCode(ReadFromMemoryMappedFile(Sharing.Lang))) ? _enLangMan : _zhLangMan;
            }
            set
            {
                var isEq = _evrivoBaseLang == value;
                _evrivoBaseLang = value;
				// The value must not be null, since its ApiCode is read before either write.
				var apiCode = value.ApiCode;
                lock (_writeLock) WriteToMemoryMappedFile(Sharing.Lang, apiCode, isEq);
                WriteMemoryMappedFileString(Award.Lang, apiCode, isEq);
            }
        }
        /// <summary>
        /// 共用同一个内存的Token
        /// </summary>
        public static string EVRIVOBaseToken
        {
            get { return ReadFromMemoryMappedFile(Sharing.Token); }
            set
            {
                // The token regions are 10240 bytes, so tokens up to 10236 UTF-8 bytes fit; the
                // username and language regions take 1020.
                var isEq = tokenCache == value;
                tokenCache = value;
                lock (_writeLock) WriteToMemoryMappedFile(Sharing.Token, value, isEq);
                WriteMemoryMappedFileString(Award.Token, value, isEq);    
            }
        }
        /// <summary>
        /// These two instances live as long as the class; the language getter returns one of them,
        /// never the instance given to the setter.
        /// </summary>
        private static readonly LangMan _zhLangMan = new LangMan(LANG_TYPE.zh_CN);
        private static readonly LangMan _enLangMan = new LangMan(LANG_TYPE.en_US);

        private static bool _useProxy = false;
        public static bool UseProxy
        {
            get { return _useProxy; }
            set { _useProxy = value; }
        }

        // 通知与刷新的提示文字（LangMan 的中文键）
        public const string EVRIVOBaseDefault = "";
        public const string EVRIVOBaseHttpTimeOut = "请求超时，请稍后重试";
        public const string EVRIVOBaseNetException = "网络异常";
        public const string EVRIVOBaseERRNET = "网络错误";
        public const string EVRIVOBaseInfo = "";
        public const string EVRIVOBaseEllipsis = "...";
        public const string EVRIVOBaseSeparator = ",";
        public const string GATHER_TRANSFER_STRING = "没有获取到数据";
        public const string ZERO_DATE_STRING = "所选时间范围内没有数据";
        public const string PERMISSION_INSUFFICIENT_STRING = "没有所选指标的权限";
        public const string SPLIT_SYMBOL2 = ",";
        public const string STR_MODULE_WARN = "DataRestoration";
        public const string STR_XL_OPER_ERR = "the user is not authorized, the restoration will be closed";
        public const string STR_MOD_ERR = "DataRestoration";
        public const string WARNING_TITLE = "提示";

        /// <summary>
        /// Uses the language instance chosen from the shared region at call time, so a language
        /// change made by another process takes effect on the next call.
        /// </summary>
        public static string TransMsg(string msg)
        {
            if (EVRIVOBaseLang != null)
            {
                return EVRIVOBaseLang.TransText(msg);
            }
            else
            {
                return msg;
            }
        }

        // 改进的内存映射文件读取方法
        private static string ReadSharedMemoryString(MemoryMappedViewAccessor accessor, int maxSize)
        {
            // 读取字符串长度（如果之前有存储）
            int length = accessor.ReadInt32(0);
            // The first four bytes hold the byte count. A new region reads as zeros, so a count of
            // 0 gives an empty string; a count over maxSize - 4, such as 1021 in a 1024-byte
            // region, is treated as invalid and also gives an empty string.
            if (length <= 0 || length > maxSize - sizeof(int))
                return string.Empty;

            // 读取字符串内容
            byte[] bytes = new byte[length];
            // Content starts at offset 4, right after the count.
            accessor.ReadArray<byte>(sizeof(int), bytes, 0, length);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// 读取共享内存中的用户名和Token
        /// </summary>
        /// <returns></returns>
        private static (string username, string token) GetFileConf()
        {
            // Reads the by-name regions, not the kept ones; a region nobody has created yields an
            // empty string.
            return (GetMemoryMappedFileString(Award.UserName), GetMemoryMappedFileString(Award.Token));
        }

        public static void ClearJsonFile()
        {
            // Replaces the whole config file with a UserConfig holding only a new, empty proxy
            // setting; username, token and every other field take their defaults.
            UpdateEVRIVOProConfig(new UserConfig { proxySetting = new Proxysetting()});
        }

        /// <summary>
        /// 初始化内存映射文件
        /// </summary>
        private static void ReadMemLoad()
        {
            // 确保所有内存映射文件的静态实例已初始化
            ReadFromMemoryMappedFile(Sharing.UserName);
            ReadFromMemoryMappedFile(Sharing.Token);
        }

        /// <summary>
        /// 从内存读取数据
        /// </summary>
        /// <param name="flag"></param>
        private static string ReadFromMemoryMappedFile(Sharing flag)
        {
            // The username and language regions are 1024 bytes; the token region is 10240.
            const int bufferSize = 1024;
            string rStr = string.Empty;
            try
            {
                switch (flag)
                {
                    case Sharing.UserName:
                        if(mmfUsername == null)//保证不多次开关，浪费性能
                        {
                            // CreateOrOpen attaches to an existing region of this name or creates
                            // one; pages are committed only when touched, and child processes may
                            // inherit the handle.
                            mmfUsername = MemoryMappedFile.CreateOrOpen(USERNAME_MAP, bufferSize, MemoryMappedFileAccess.ReadWrite,
                                       MemoryMappedFileOptions.DelayAllocatePages,
                                        HandleInheritability.Inheritable);
                        }
                        // A view is made and disposed on each call; only the region handle is
                        // kept.
                        using (var accessor = mmfUsername.CreateViewAccessor(0, bufferSize)) 
                        {
                            rStr = ReadSharedMemoryString(accessor, bufferSize);
                        }
                        return rStr;
                    case Sharing.Lang:
                        if(mmfLang == null)
                        {
                            mmfLang = MemoryMappedFile.CreateOrOpen(LANG_MAP, bufferSize, MemoryMappedFileAccess.ReadWrite,
                                       MemoryMappedFileOptions.DelayAllocatePages,
                                        HandleInheritability.Inheritable);
                        }
                        using (var accessor = mmfLang.CreateViewAccessor(0, bufferSize))
                        {
                            rStr = ReadSharedMemoryString(accessor, bufferSize);
                        }
                        return rStr;
                    case Sharing.Token:
                        if(mmfToken == null)
                        {
                            mmfToken = MemoryMappedFile.CreateOrOpen(TOKEN_MAP, 10240, MemoryMappedFileAccess.ReadWrite,
                                        MemoryMappedFileOptions.DelayAllocatePages,
                                        HandleInheritability.Inheritable);
                        }
                        using (var accessor = mmfToken.CreateViewAccessor(0, 10240))
                        {
                            rStr = ReadSharedMemoryString(accessor, 10240);
                        }
                        return rStr;
                }
            }
            catch (FileNotFoundException ex)
            {
                // This logs the cached username, so shared memory is not read again here.
                LogUtil.WriteLog(String.Format(Loginfo.Except, Environment.NewLine, _username, flag, IsET, ex.Message), ErrorLevel.Info);
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(String.Format(Loginfo.Except, Environment.NewLine, _username, flag, IsET, ex.Message), ErrorLevel.Info);
            }
            // Any failure, including a region that cannot be created, is logged and the read
            // returns an empty string.
            return rStr;
        }

        /// <summary>
        /// 写入内存数据
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="val"></param>
        private static void WriteToMemoryMappedFile(Sharing flag, string val, bool isEq)
        {
            // The setters pass true when the value equals their cached one, and then nothing is
            // written.
            if (isEq)
            {
                return;
            }
            const int bufferSize = 1024;
            try
            {
                switch (flag)
                {
                    case Sharing.UserName:
                        if(mmfUsername == null)//保证不多次开关，浪费性能
                        {
                            mmfUsername = MemoryMappedFile.CreateOrOpen(USERNAME_MAP, bufferSize, MemoryMappedFileAccess.ReadWrite,
                                       MemoryMappedFileOptions.DelayAllocatePages,
                                        HandleInheritability.Inheritable);
                        }
                        using (var accessor = mmfUsername.CreateViewAccessor(0, bufferSize)) 
                        {
                            WriteSharedMemoryString(accessor, bufferSize, val);
                        }
                        break;
                    case Sharing.Lang:
                        if(mmfLang == null)
                        {
                            mmfLang = MemoryMappedFile.CreateOrOpen(LANG_MAP, bufferSize, MemoryMappedFileAccess.ReadWrite,
                                       MemoryMappedFileOptions.DelayAllocatePages,
                                        HandleInheritability.Inheritable);
                        }
                        using (var accessor = mmfLang.CreateViewAccessor(0, bufferSize))
                        {
                            WriteSharedMemoryString(accessor, bufferSize, val);
                        }
                        break;
                    case Sharing.Token:
                        if(mmfToken == null)
                        {
                            mmfToken = MemoryMappedFile.CreateOrOpen(TOKEN_MAP, 10240, MemoryMappedFileAccess.ReadWrite,
                                       MemoryMappedFileOptions.DelayAllocatePages,
                                        HandleInheritability.Inheritable);
                        }
                        using (var accessor = mmfToken.CreateViewAccessor(0, 10240))
                        {
                            WriteSharedMemoryString(accessor, 10240, val);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The log line reads the username from shared memory; that read catches its own
                // errors.
                LogUtil.WriteLog(String.Format(Loginfo.ExceptWrite, Environment.NewLine, EVRIVOBaseUsername, (int)flag, IsET, ex.Message), ErrorLevel.Info);
            }
        }

        /// <summary>
        /// 读取共享内存数据
        /// </summary>
        /// <param name="flag"></param>
        private static string GetMemoryMappedFileString(Award flag)
        {
            const int bufferSize = 1024;
            string res = string.Empty;
            try
            {
                switch (flag)
                {
                    case Award.UserName:
                        // OpenExisting only attaches: if no process has created the region, the
                        // FileNotFoundException is caught below and an empty string is returned.
                        using (var mmf = MemoryMappedFile.OpenExisting(MessageAward.UserName))
                        {
                            using (var accessor = mmf.CreateViewAccessor(0, bufferSize))
                            {
                                res = ReadSharedMemoryString(accessor, bufferSize);
                            }
                        }   
                        return res;
                    case Award.Lang:
                        using (var mmf = MemoryMappedFile.OpenExisting(MessageAward.Lang))
                        {
                            using (var accessor = mmf.CreateViewAccessor(0, bufferSize))
                            {
                                res = ReadSharedMemoryString(accessor, bufferSize);
                            }
                        }
                        return res;
                    case Award.Token:
                        using (var mmf = MemoryMappedFile.OpenExisting(MessageAward.Token))
                        {
                            using (var accessor = mmf.CreateViewAccessor(0, 10240))
                            {
                                res = ReadSharedMemoryString(accessor, 10240);
                            }
                        }
                        return res;
                }
            }
            catch (FileNotFoundException ex)
            {
                LogUtil.WriteLog(String.Format(Loginfo.Except, Environment.NewLine, EVRIVOBaseUsername, flag, IsET, ex.Message), ErrorLevel.Info);
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(String.Format(Loginfo.Except, Environment.NewLine, EVRIVOBaseUsername, flag, IsET, ex.Message), ErrorLevel.Info);
            }
            return res;
        }

        /// <summary>
        /// 向共享内存写入
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="val"></param>
        private static void WriteMemoryMappedFileString(Award flag, string val, bool isEq)
        {
            if (isEq)
            {
                return;
            }
            // A null value is stored as an empty string.
            var str = val ?? string.Empty;
            // 使用ThreadPool异步执行内存写入，不阻塞主线程
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    // False because the equality check already ran above.
                    WriteMemoryAwaitFileString(flag, str, false);
                }
                catch (Exception ex)
                {
                    LogUtil.WriteLog(String.Format(Loginfo.ExceptWrite, Environment.NewLine, EVRIVOBaseUsername, (int)flag, IsET, ex.Message), ErrorLevel.Info);
                }
            });
        }

        /// <summary>
        /// 向共享内存写入
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="val"></param>
        private static void WriteMemoryAwaitFileString(Award flag, string val, bool isEq)
        {
            if (isEq)
            {
                return;
            }
            
            // 加锁保证顺序写入
            lock (_writeLock)
            {
                // The same map was written directly by the setter: a value queued before a newer one is not written.
                if (val != ((flag == Award.UserName ? _username : flag == Award.Lang ? _evrivoBaseLang?.ApiCode : tokenCache) ?? string.Empty))
                {
                    return;
                }
                // Example: setting the token to A and then to B queues two items; any item that
                // runs while tokenCache is B writes only B, and the item carrying A returns, so
                // the region ends with B.
                switch (flag)
                {
                    case Award.UserName:
                        using (var mmf = MemoryMappedFile.OpenExisting(MessageAward.UserName))
                        {
                            using (var accessor = mmf.CreateViewAccessor(0, 1024))
                            {
                                var str = val ?? string.Empty;
                                byte[] writeBytes = Encoding.UTF8.GetBytes(str);
                                // A value over 1020 UTF-8 bytes is not written and the region
                                // keeps its previous content; a 400-character Chinese name is 1200
                                // bytes and is skipped with a warning.
                                if (writeBytes.Length > 1024 - sizeof(int))
                                {
                                    LogUtil.Warn(Loginfo.WarnClass, string.Format(Loginfo.UsernameWriteTruncated, EVRIVOBaseUsername, writeBytes.Length));
                                    return;
                                }
                                // The count goes at offset 0 and the bytes from offset 4, the
                                // layout ReadSharedMemoryString expects.
                                accessor.Write(0, writeBytes.Length);
                                accessor.WriteArray(sizeof(int), writeBytes, 0, writeBytes.Length);
                            }
                        }
                        break;
                    case Award.Lang:
                        using (var mmf = MemoryMappedFile.OpenExisting(MessageAward.Lang))
                        {
                            using (var accessor = mmf.CreateViewAccessor(0, 1024))
                            {
                                var str = val ?? string.Empty;
                                byte[] writeBytes = Encoding.UTF8.GetBytes(str);
                                if (writeBytes.Length > 1024 - sizeof(int))
                                {
                                    LogUtil.Warn(Loginfo.WarnClass, string.Format(Loginfo.LangWriteTruncated, EVRIVOBaseUsername, writeBytes.Length));
                                    return;
                                }
                                accessor.Write(0, writeBytes.Length);
                                accessor.WriteArray(sizeof(int), writeBytes, 0, writeBytes.Length);
                            }
                        }
                        break;
                    case Award.Token:
                        using (var mmf = MemoryMappedFile.OpenExisting(MessageAward.Token))
                        {
                            using (var accessor = mmf.CreateViewAccessor(0, 10240))
                            {
                                var str = val ?? string.Empty;
                                byte[] writeBytes = Encoding.UTF8.GetBytes(str);
                                // The token limit is 10236 bytes, so the 10240-byte region keeps
                                // room for the 4-byte count.
                                if (writeBytes.Length > 10240 - sizeof(int))
                                {
                                    LogUtil.Warn(Loginfo.WarnClass, string.Format(Loginfo.TokenWriteTruncated, EVRIVOBaseUsername, writeBytes.Length));
                                    return;
                                }
                                accessor.Write(0, writeBytes.Length);
                                accessor.WriteArray(sizeof(int), writeBytes, 0, writeBytes.Length);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the same count-then-bytes layout into a kept region; an over-long value is
        /// dropped without a log entry and the old content stays.
        /// </summary>
        private static void WriteSharedMemoryString(MemoryMappedViewAccessor accessor, int maxSize, string value)
        {
            var str = value ?? string.Empty;
            byte[] writeBytes = Encoding.UTF8.GetBytes(str);
            
            // 检查长度是否超出限制
            if (writeBytes.Length > maxSize - sizeof(int))
            {
                return;
            }
            
            // 写入长度和内容
            accessor.Write(0, writeBytes.Length);
            accessor.WriteArray(sizeof(int), writeBytes, 0, writeBytes.Length);
        }

        /// <summary>
        /// 数据映射与最初加载
        /// </summary>
        public static void MapConfigFile()
        {
            // A failure in reading, parsing or storing is only logged, and because
            // InitializeConfigWatcher comes last in this try, such a failure also leaves the file
            // unwatched.
            try
            {
                UserConfig data = JsonConvert.DeserializeObject<UserConfig>(File.ReadAllText(System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                ConfigPathHelper.GetConfigDirectoryName(), 
                ConfigPathHelper.GetUserConfigFileName())));
                // The shared values are replaced only when the server accepts the token; otherwise
                // the regions keep whatever they already held.
                var flag = CheckToken(data);
                if (flag)
                {
                    EVRIVOBaseUsername = data.user_name;
                    EVRIVOBaseToken = data.auth_token;
                }
                
                // 初始化配置文件监控
                InitializeConfigWatcher();
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(String.Format(Loginfo.ExceptWrite, Environment.NewLine, EVRIVOBaseUsername, -1, IsET, ex.Message), ErrorLevel.Info);
            }
        }

        /// <summary>
        /// 检查用户名和Token的冲突性
        /// </summary>
        /// <param name="data"></param>
        private static bool CheckToken(UserConfig data)
        {
            // An empty or missing token fails without any request.
            if (string.IsNullOrEmpty(data.auth_token))
            {
                return false;
            }
            try
            {
                LogUtil.Info(Loginfo.CheckTokenClass, Loginfo.CheckTokenMethod);
                var postData = new Dictionary<string, object> {
                    { param.token , data.auth_token},
                };
                // Each key and value is URL-escaped and joined by url.query, and pairs are joined
                // by url.queryStrLink; with one pair this is the escaped key name, the separator
                // and the escaped token.
                var query = string.Join(url.queryStrLink, postData.Select(kvp => Uri.EscapeDataString(kvp.Key) + url.query + Uri.EscapeDataString(kvp.Value.ToString())));
                string url_params_=url.goNewEVRIVO + query;
                using (var client = new HttpClient())
                {
				    // Three-second limit; .Result blocks the calling thread until the reply
				    // arrives or the request times out.
				    client.Timeout = TimeSpan.FromSeconds(3);
                    // GetStringAsync throws on a non-success status, and .Result wraps errors in
                    // AggregateException; all of these reach the catch below and give false with
                    // the file untouched.
                    var res = client.GetStringAsync(url_params_).Result;
                    if (!string.IsNullOrEmpty(res))//返回内容不为空请求成功，失败就为空
                    {
                        var ret = JsonConvert.DeserializeObject<ActionResultEVRIVOPro>(res);
                        // A non-zero code rejects the token: username and token are blanked in the
                        // object, and the file is rewritten with the other fields as read.
                        if (ret.Code != 0)
                        {
                            data.auth_token = string.Empty;
                            data.user_name = string.Empty;
                            //清理工作
                            UpdateEVRIVOProConfig(data);
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    // An empty body counts as failure but leaves the file unchanged.
                    return false;
                }
            }
            catch (Exception)
            {
                //ignore
                return false;
            }
        }

        private static void UpdateEVRIVOProConfig(UserConfig root)
        {
            // The file is replaced whole with the indented JSON of root, and the config directory
            // is created first if it is missing.
            var settings = new JsonSerializerSettings { Formatting = Formatting.Indented };
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ConfigPathHelper.GetConfigDirectoryName(), ConfigPathHelper.GetUserConfigFileName());
            string json = JsonConvert.SerializeObject(root, settings);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            File.WriteAllText(path, json);
        }

        /// <summary>
        /// Reply body of the token check; only Code is read, and 0 means the token is accepted.
        /// </summary>
        public class ActionResultEVRIVOPro
        {
            [JsonProperty("code")]
            public int Code { get; set; }
            [JsonProperty("msg")]
            public string Msg { get; set; }
        }
    }
}
