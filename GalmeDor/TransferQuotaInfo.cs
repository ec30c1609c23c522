using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// json 转换企业的多分项指标
    /// </summary>
    public class TransferQuotaInfo
    {
        /// <summary>
        /// 指标编号
        /// </summary>
        [JsonProperty("quota_id")]
        public virtual string QuotaId { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        [JsonProperty("column_name")]
        public virtual string ColumnName { get; set; }

        /// <summary>
        /// 权限
        /// </summary>
        [JsonProperty("auth")]
        public virtual string Auth { get; set; }
    }
}
