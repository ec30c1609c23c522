using Newtonsoft.Json;

namespace BrabeLia
{
    /// <summary>
    /// Same envelope as ActionResultEVRIVO, but bound to the exact keys "code", "msg" and "data".
    /// </summary>
    public class ActionResultEVRIVOPro<T>
    {
        private int _code;
        private string _msg;
        private T _data;

        /// <summary>
        /// This name is used for both reading and writing, so outgoing JSON also carries the
        /// lower-case key.
        /// </summary>
        [JsonProperty("code")]
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [JsonProperty("msg")]
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        [JsonProperty("data")]
        public T Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
