/*
 * Two reply envelopes bound to the lowercase JSON keys code, msg and data: TResponse<T> carries a
 * typed payload, while Response holds only the status pair for replies without data.
 */
using Newtonsoft.Json;

namespace BrabeLia
{
    public class TResponse<T>
    {
        private int _code;
        private string _msg;
        private T _data;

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

    /// <summary>
    /// Same code and msg binding as TResponse&lt;T&gt;, with no data member, so any data key in the
    /// JSON is skipped on deserialization.
    /// </summary>
    public class Response
    {
        private int _code;
        private string _msg;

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
    }

}
