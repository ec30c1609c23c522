using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// 企业数据连接的基本信息
    /// 请基于2021-08-30
    /// </summary>
    public class proEntQuotaDataBaseInfo 
    {
        /// <summary>
        /// 指标ID
        /// </summary>
        [JsonProperty("quota_id")]
        public virtual string quotaId { get; set; }
        /// <summary>
        /// 指标名称
        /// </summary>
        [JsonProperty("quota_name")]
        public virtual string quotaName { get; set; }
        /// <summary>
        /// 起始时间
        /// </summary>
        [JsonProperty("data_start")]
        public virtual string startdate { get; set; }
        /// <summary>
        /// 最新数据月
        /// </summary>
        [JsonProperty("data_latest")]
        public virtual string enddate { get; set; }
        /// <summary>
        /// 权限状态
        /// </summary>
        [JsonProperty("permission_state")]
        public virtual string permissionState { get; set; }
    }

}
