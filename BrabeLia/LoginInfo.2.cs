/*
 * Holds the login details of one session; every field starts at Strings.Empty_Value, false or 0,
 * and the properties are virtual so a subclass can override them.
 */
using Newtonsoft.Json;

namespace BrabeLia
{
    public class LoginInfo
    {
        private string account1 = Strings.Empty_Value;
        private bool autoLogin1 = false;
        private string password1 = Strings.Empty_Value;
        private string resMessage1 = Strings.Empty_Value;
        private string googlecode1 = Strings.Empty_Value;
        private int loginState1 = 0;

        private string email_verify1 = Strings.Empty_Value;
        private string token1 = Strings.Empty_Value;

        /// <summary>
        /// JsonIgnore keeps the first six properties out of Newtonsoft serialization in both
        /// directions, so only email_verify and token travel as JSON, under those exact lowercase
        /// names.
        /// </summary>
        [JsonIgnore]
        public virtual string account { get => account1; set => account1 = value; }
        [JsonIgnore]
        public virtual bool autoLogin { get => autoLogin1; set => autoLogin1 = value; }
        [JsonIgnore]
        public virtual string password { get => password1; set => password1 = value; }
        [JsonIgnore]
        public virtual string resMessage { get => resMessage1; set => resMessage1 = value; }
        [JsonIgnore]
        public virtual int loginState { get => loginState1; set => loginState1 = value; }
        [JsonIgnore]
        public virtual string googlecode { get => googlecode1; set => googlecode1 = value; }
        public virtual string email_verify { get => email_verify1; set => email_verify1 = value; }
        public virtual string token { get => token1; set => token1 = value; }
    }
}
