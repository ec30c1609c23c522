/*
 * Generic JSON envelope that Newtonsoft.Json fills from a reply carrying code, msg and data, where
 * T sets the type the data member is deserialized into; each property only stores and returns its
 * field.
 */
using Newtonsoft.Json;

namespace BrabeLia
{
    public class ActionResultEVRIVOPro<T>
    {
        private int code;
        private string msg;
        private T data;

        [JsonProperty("code")]
        public int Code
        {
            get => code;
            set
            {
                code = value;
            }
        }

        [JsonProperty("msg")]
        public string Msg
        {
            get => msg;
            set
            {
                msg = value;
            }
        }
        [JsonProperty("data")]
        public T Data
        {
            get => data;
            set
            {
                data = value;
            }
        }
    }
}
