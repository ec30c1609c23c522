/*
 * Code and message pair mapped from the JSON fields code and msg, for replies with no data
 * payload; the properties only store and return their fields.
 */
using Newtonsoft.Json;

namespace BrabeLia
{
    public class Response
    {
        private int code;
        private string msg;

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
        public string Msg {
            get => msg;
            set
            {
                msg = value;
            }
        }
    }
}
