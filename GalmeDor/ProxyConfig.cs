/*
 * Holds proxy connection settings as strings whose backing fields all start as string.Empty, so a
 * fresh instance never returns null; only an explicit null assignment can make one null.
 */
using System.Resources;

namespace GalmeDor
{
    /// <summary>
    /// 代理参数
    /// </summary>
    public class ProxyConfig
    {

        /// <summary>
        /// 代理地址
        /// </summary>
        private string _proxyAddress= string.Empty;
        public virtual string ProxyAddress { get => _proxyAddress; set => _proxyAddress = value; }

        /// <summary>
        /// 代理端口
        /// </summary>
        private string _proxyPort= string.Empty;
        /// <summary>
        /// The port is kept as text, so any parsing or range check falls to the code that reads it.
        /// </summary>
        public virtual string ProxyPort { get => _proxyPort; set => _proxyPort = value; }

        /// <summary>
        /// 用户名
        /// </summary>
        private string _proxyUser= string.Empty;
        public virtual string ProxyUser { get => _proxyUser; set => _proxyUser = value; }

        /// <summary>
        /// 密码
        /// </summary>
        private string _proxyPsd= string.Empty;
        public virtual string ProxyPsd { get => _proxyPsd; set => _proxyPsd = value; }

        /// <summary>
        /// 域
        /// </summary>
        private string _proxyDomain= string.Empty;
        public virtual string ProxyDomain { get => _proxyDomain; set => _proxyDomain = value; }
    }
}
