using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// Sdata搜索匹配Hit映射
    /// </summary>
    public class ProRespSdataSearchHit
    {
        /// <summary>
        /// 指标ID
        /// </summary>
        [JsonProperty("quota_id")]
        public string QuotaId { get; set; }

        /// <summary>
        /// 真实ID
        /// </summary>
        [JsonProperty("real_id")]
        public string RealId { get; set; }

        /// <summary>
        /// 指标名称
        /// </summary>
        [JsonProperty("quota_name")]
        public string QuotaName { get; set; }

        /// <summary>
        /// 匹配ID
        /// </summary>
        [JsonProperty("match_id")]
        public bool MatchId { get; set; }

        /// <summary>
        /// 数据状态
        /// </summary>
        [JsonProperty("data_state")]
        public string DataState { get; set; }

        /// <summary>
        /// 有权限吗？
        /// </summary>
        [JsonProperty("has_auth")]
        public int HasAuth { get; set; }

        /// <summary>
        /// 匹配名称
        /// </summary>
        [JsonProperty("highlight")]
        public List<string> Highlight { get; set; }
    }
}
