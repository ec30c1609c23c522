/*
 * Gathers fixed names used by Basis and its helpers: three shared-memory map names, the buffer
 * folder and file, the parts of the add-in login-check address, and log message templates. Basis
 * binds its private map names to MessageAward, so editing those constants renames the maps
 * wherever they are used.
 */
namespace GalmeDor
{
    public static partial class Basis
    {
        // Names of the shared maps; the DataProService (SharedMemoryManager) creates and reads the same ones.
        private const string USERNAME_MAP = MessageAward.UserName;
        private const string LANG_MAP = MessageAward.Lang;
        private const string TOKEN_MAP = MessageAward.Token;
    }

    /// <summary>
    /// 本进程打开的共享内存（CreateOrOpen）
    /// </summary>
    internal enum Sharing
    {
        /// <summary>
        /// Sharing and Award list the same three members in the same order, so each pair shares the
        /// ordinal values 0 to 2.
        /// </summary>
        UserName,
        Lang,
        Token
    }

    /// <summary>
    /// 服务进程创建的共享内存（OpenExisting）
    /// </summary>
    internal enum Award
    {
        UserName,
        Lang,
        Token
    }

    internal static class MessageAward
    {
        /// <summary>
        /// The Global\ prefix places these kernel objects in the global namespace, visible across
        /// Windows sessions.
        /// </summary>
        public const string UserName = "Global\\EVRIVOSharedUsername";
        public const string Lang = "Global\\EVRIVOSharedLanguage";
        public const string Token = "Global\\EVRIVOSharedToken";
    }

    internal static class ConfigPathHelper
    {
        public static string GetConfigDirectoryName() => "EvrivoBufferFile";

        public static string GetUserConfigFileName() => "output.json";
    }

    internal static class url
    {
        public const string query = "=";
        public const string queryStrLink = "&";
        /// <summary>
        /// Rebuilt on every read from the current language; it ends in '?', ready for a query like
        /// auth_token=abc made from param.token and url.query.
        /// </summary>
        public static string goNewEVRIVO => new BrabeLia.UrlInfo(Basis.EVRIVOBaseLang.Lang).GetAddinCenterHost() + "/add_in/check_login?";
    }

    internal static class param
    {
        public const string token = "auth_token";
    }

    internal static class Loginfo
    {
        public const string InfoClass = "Basis.UserConfig";
        public const string InfoMethod = "User config file renamed";
        public const string UpdateConfigMethod = "Update user config";
        public const string CheckTokenClass = "Basis.CheckToken";
        public const string CheckTokenMethod = "Check token of user config";
        public const string WarnClass = "Basis.SharedMemory";
        /// <summary>
        /// Both templates take five arguments, {0} to {4}; string.Format throws if fewer are
        /// passed.
        /// </summary>
        public const string Except = "Shared memory read failed:{0}user={1} map={2} ET={3} error={4}";
        public const string ExceptWrite = "Shared memory write failed:{0}user={1} map={2} ET={3} error={4}";
        public const string UsernameWriteTruncated = "User name not written for {0}: {1} bytes";
        public const string LangWriteTruncated = "Language not written for {0}: {1} bytes";
        public const string TokenWriteTruncated = "Token not written for {0}: {1} bytes";
    }
}
