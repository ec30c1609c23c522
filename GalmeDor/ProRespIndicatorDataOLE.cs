using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 补充的一层数据内容
    /// </summary>
    public class ProRespIndicatorDataOLE
    {
        /// <summary>
        /// 是否有权限
        /// </summary>
        [JsonProperty("all_no_auth")]
        public virtual bool Auth { get; set; }

        /// <summary>
        /// 最近更新
        /// </summary>
        [JsonProperty("latest_update")]
        public virtual long LatestUpdate { get; set; }

        /// <summary>
        /// HEAD
        /// </summary>
        [JsonProperty("field")]
        public virtual List<ProQuotaDataHead> Heads { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [JsonProperty("content")]
        public virtual List<object[]> Content { get; set; }
    }
}
