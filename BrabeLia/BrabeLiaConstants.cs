/*
 * Groups the string constants the client code shares. They cover HTTP paging and content types, a
 * canned failure reply, WMI queries and registry locations for device details, and ini sections
 * and keys for login and add-in settings. The rest are login request parameter names,
 * progress-form button labels and a message-box title key. Some values are built from others at
 * compile time: ModuleId follows CONST.ADDIN_VERSION_SHOW, and IniConfig.Section_Login and
 * Key_PassWord follow OsSMM, so login storage is named in one place.
 */
using GalmeDor;

namespace BrabeLia
{
    /// <summary>
    /// HTTP 客户端使用的参数名、内容类型与日志标签
    /// </summary>
    public static class ConstStrInfo
    {
        public const string PageSize = "page_size";
        /// <summary>
        /// Kept as text so it can go straight into a request as the value paired with PageSize.
        /// </summary>
        public const string PageSizeValue = "500";
        public const string Page = "page";
        public const string State2 = "2";
        /// <summary>
        /// Chinese and English forms of one marker text; change them together so both languages
        /// stay in step.
        /// </summary>
        public const string Name2 = "(停更)";
        public const string NameEn2 = "(Stopped)";
        public const string StrEvrivoQuotaLogTag = "Network.QuotaList";
        public const string ContentTypeJson = "application/json";
        public const string ContentTypeOctetStream = "application/octet-stream";
        /// <summary>
        /// Being const, the concatenated value is embedded in every assembly that references
        /// ModuleId, so a version change needs those assemblies rebuilt as well.
        /// </summary>
        public const string ModuleId = "DataProAddin/" + CONST.ADDIN_VERSION_SHOW;
    }

    /// <summary>
    /// The reply has the shape of a JSON server body with code -1 and null data, so a callback can
    /// parse a failure the same way as a real answer.
    /// </summary>
    public static class ConstLogInfo
    {
        /// <summary>
        /// 请求失败时交给回调的应答
        /// </summary>
        public const string RequestFailedReply = "{\"code\":-1,\"msg\":\"请求失败\",\"data\":null}";
    }

    /// <summary>
    /// 设备信息的查询语句、注册表位置和日志文本
    /// </summary>
    public static class DeviceMsg
    {
        /// <summary>
        /// ID is the property this query selects.
        /// </summary>
        public const string CPUSRC = "select ProcessorId from Win32_Processor";
        public const string ID = "ProcessorId";
        public const string CPUTAG = "cpu";
        public const string CPNull = "cpu-unknown";
        public const string MACHINETAG = "machine";
        public const string OSTAG = "os";
        /// <summary>
        /// Subkey paths are relative to a hive chosen by the reader; OSREG is the value name read
        /// under NTREG and GUIDVAL the one under BOXREG.
        /// </summary>
        public const string NTREG = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        public const string OSREG = "ProductName";
        public const string BOXREG = @"SOFTWARE\Microsoft\Cryptography";
        public const string GUIDVAL = "MachineGuid";
        public const string OsReadFailed = "os-read-failed";
        public const string GuidReadFailed = "guid-read-failed";
        public const string Unknown = "unknown";
        public const string UA = "AddIn";
        /// <summary>
        /// Composite format with six slots; {0} sits directly before machine= with no separator.
        /// Example: the arguments "", "PC", "Win", "X", "P", "G" give Device:machine=PC os=Win
        /// cpu=X product=P guid=G.
        /// </summary>
        public const string DeviceInfoFormat = "Device:{0}machine={1} os={2} cpu={3} product={4} guid={5}";
        public const string LogTag = "DeviceHelper";
        public const string DeviceInfoRead = "Device information read";
        public const string BOARD = "Win32_BaseBoard";
        public const string SerialNumber = "SerialNumber";
        /// <summary>
        /// Four-slot variant of the same layout, with uuid in place of machine, os and cpu.
        /// </summary>
        public const string SentryUaFormat = "Device:{0}uuid={1} product={2} guid={3}";
        /// <summary>
        /// UUID is the property this query selects; UuidPrefix and UnknownDeviceFormat are the text
        /// wrappers listed with it.
        /// </summary>
        public const string PUIDSRC = "select UUID from Win32_ComputerSystemProduct";
        public const string UUID = "UUID";
        public const string UuidPrefix = "UUID-";
        public const string UnknownDeviceFormat = "Unknown-{0}";
    }

    /// <summary>
    /// 登录信息在 ini 中的节、键和日志文本（与登录窗体、插件自动登录一致）
    /// </summary>
    public static class OsSMM
    {
        /// <summary>
        /// SPECIAL is the ini section and ACCOUNT, PASSWORD and REMEMBER its keys; REMTRUE and
        /// REMFALSE equal the output of bool.ToString, so the stored flag round-trips through
        /// bool.Parse.
        /// </summary>
        public const string SPECIAL = "Login";
        public const string ACCOUNT = "account";
        public const string PASSWORD = "password";
        public const string REMEMBER = "autoLogin";
        public const string REMTRUE = "True";
        public const string REMFALSE = "False";
        public const string NOTHING = "";
        public const string LOGINTAG = "Login";
        public const string LOGINAUTO = "Auto login saved for {0}";
        public const string LOGINCLEARED = "Auto login cleared for {0}, state {1}";
        public const string LOGINLOGTAG = "Login";
        public const string UTF8 = "UTF-8";
    }

    /// <summary>
    /// Most entries are request parameter names; APPVER, SMCID and CN hold values instead, each
    /// listed right after APPTAG, CID and DL.
    /// </summary>
    public static class HttpApi
    {
        /// <summary>
        /// 登录接口的参数名（与登录窗体的 Parm 一致）
        /// </summary>
        public static class Login
        {
            public const string User = "account";
            public const string Password = "password";
            public const string APPTAG = "app_type";
            public const string APPVER = "addin";
            public const string CID = "client_id";
            public const string SMCID = "datapro";
            public const string UUID = "device_id";
            public const string OSV = "os_version";
            public const string CPU = "cpu_id";
            public const string UA = "ua";
            public const string DL = "lang";
            public const string CN = "zh";
        }
    }

    /// <summary>
    /// 插件 ini 文件的位置、节和键
    /// </summary>
    public static class IniConfig
    {
        /// <summary>
        /// EVRIVOFolderName and IniConfigFolder also form the directory that ProLocalConfigService
        /// joins under the local application-data folder for its JSON files.
        /// </summary>
        public const string EVRIVOFolderName = "Addin.EVRIVO.DataPro";
        public const string IniConfigFolder = "Config";
        public const string IniConfigFile = "config.ini";
        public const string AddInVerFile = "AddInVer.ini";
        public const string DefaultConfig = "";
        public const string Section_AddInVer = "软件版本";
        public const string Section_UserInfo = "UserInfo";
        /// <summary>
        /// Aliases of OsSMM values, so the login section and password key here match OsSMM by
        /// construction.
        /// </summary>
        public const string Section_Login = OsSMM.SPECIAL;
        public const string Key_PassWord = OsSMM.PASSWORD;
        public const string InitConfigValue = "";
    }

    /// <summary>
    /// 进度窗体的按钮文本
    /// </summary>
    public static class Lang
    {
        /// <summary>
        /// Lowercase keys and Chinese captions in matching order: done/完成, cancel/取消, close/关闭.
        /// </summary>
        public const string DONE_LOW = "done";
        public const string CANCEL_LOW = "cancel";
        public const string CLOSE_LOW = "close";
        public const string DONE_CN = "完成";
        public const string CANCEL_CN = "取消";
        public const string ClOSE_CN = "关闭";
    }

    public static class LocaleSMM
    {
        public static class MsgBoxTitle
        {
            public const string WARN = "警告";
        }
    }
}
