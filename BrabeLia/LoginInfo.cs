/*
 * Holds one login session's inputs and results. Only email_verify and token are serialized by
 * Json.NET, because every other property is marked JsonIgnore. Each string starts empty rather
 * than null, and the bool and int start at false and 0. All properties are virtual, so a subclass
 * can override individual members.
 */
using Newtonsoft.Json;

namespace BrabeLia
{
    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginInfo
    {
        /// <summary>
        /// Every string field starts empty, so reading a property before it is set returns an empty
        /// string, never null.
        /// </summary>
        private string _account = string.Empty;
        private bool _autoLogin = false;
        private string _password = string.Empty;
        private string _resMessage = string.Empty;
        private int _loginState = 0;
        private string _googlecode = string.Empty;
        private string _email_verify = string.Empty;
        private string _token = string.Empty;

        /// <summary>
        /// 账号
        /// </summary>
        [JsonIgnore]
        public virtual string account { get { return _account; } set { _account = value; } }

        /// <summary>
        /// 自动登录状态
        /// </summary>
        [JsonIgnore]
        public virtual bool autoLogin { get { return _autoLogin; } set { _autoLogin = value; } }

        /// <summary>
        /// 密码
        /// </summary>
        [JsonIgnore]
        public virtual string password { get { return _password; } set { _password = value; } }

        /// <summary>
        /// Excluded from JSON like the other ignored properties; it is set only in code.
        /// </summary>
        [JsonIgnore]
        public virtual string resMessage { get { return _resMessage; } set { _resMessage = value; } }

        /// <summary>
        /// Starts at 0; the code shown gives no other meaning to its values.
        /// </summary>
        [JsonIgnore]
        public virtual int loginState { get { return _loginState; } set { _loginState = value; } }

        [JsonIgnore]
        public virtual string googlecode { get { return _googlecode; } set { _googlecode = value; } }

        /// <summary>
        /// Serialized under its own name, email_verify, since this property has no JsonIgnore and
        /// no JsonProperty.
        /// </summary>
        public virtual string email_verify { get { return _email_verify; } set { _email_verify = value; } }

        /// <summary>
        /// Serialized as token, starting from an empty string.
        /// </summary>
        public virtual string token { get { return _token; } set { _token = value; } }
    }
}
