using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// 短信
    /// </summary>
    public class ProSMS
    {
        /// <summary>
        /// 倒计时秒
        /// </summary>
        [JsonProperty("count_down")]
        public int CountDown { get; set; }
    }
}
