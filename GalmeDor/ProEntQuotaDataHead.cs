using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// 企业数据的表头
    /// 请基于 2021-08-03
    /// </summary>
    public class ProEntQuotaDataHead 
    {
        /// <summary>
        /// 栏目名称
        /// </summary>
        [JsonProperty("column_name")]
        public virtual string columnName { get; set; }
        /// <summary>
        /// 栏目显示名称
        /// </summary>
        [JsonProperty("column_show")]
        public virtual string columnShow { get; set; }
        /// <summary>
        /// 栏目次序
        /// </summary>
        [JsonProperty("list_order")]
        public virtual int listOrder { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        [JsonProperty("unit")]
        public virtual string unit { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        [JsonProperty("value_type")]
        public virtual string valueType { get; set; }
    }

}
