using Newtonsoft.Json;

namespace BrabeLia
{
    /// <summary>
    /// Unlike ActionResultEVRIVOPro, code and data stay strings here; the type parameter T is not
    /// used by any member.
    /// </summary>
    public class TResponse<T>
    {
        private string code;
        private string msg;
        private string data;

        [JsonProperty("code")]
        public string Code
        {
            get => code;
            set
            {
                code = value;
            }
        }

        [JsonProperty("msg")]
        public string Msg {
            get => msg;
            set
            {
                msg = value;
            }
        }

        [JsonProperty("data")]
        public string Data
        {
            get => data;
            set
            {
                data = value;
            }
        }
    }
}
