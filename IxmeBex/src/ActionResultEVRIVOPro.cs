/*
 * Same envelope as ActionResultEVRIVO, mapping the JSON keys code, msg and data, except that Code
 * is a string, so the value is kept as text rather than converted to an integer.
 */
using Newtonsoft.Json;

namespace IxmeBex
{
    public class ActionResultEVRIVOPro<T>
    {
        /// <summary>
        /// Stays null when the JSON carries no code key.
        /// </summary>
        private string code;

        private string msg;

        private T data;

        [JsonProperty("code")]
        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        [JsonProperty("msg")]
        public string Msg
        {
            get
            {
                return this.msg;
            }
            set
            {
                this.msg = value;
            }
        }

        [JsonProperty("data")]
        public T Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }
    }
}
