/*
 * Compact JSON form of a quota detail. Newtonsoft maps each of the eight virtual properties to a
 * three-letter key through JsonProperty, so payloads depend on those keys, not on the C# names.
 */
using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// 这个用于获取指标详情的接口包名修改成了新的简写形式
    /// </summary>
    public class ProDefineDetailSimplify
    {
        [JsonProperty("qid")]
        public virtual string QuotaId { get; set; }
        [JsonProperty("qnm")]
        public virtual string QuotaName { get; set; }
        [JsonProperty("rid")]
        public virtual string RealId { get; set; }
        [JsonProperty("tyc")]
        public virtual string TypeCode { get; set; }
        /// <summary>
        /// A missing dtp key leaves this at the enum's zero value.
        /// </summary>
        [JsonProperty("dtp")]
        public virtual DATA_CALC_TYPE DataType { get; set; }
        [JsonProperty("myi")]
        public virtual int MyIndex { get; set; }
        [JsonProperty("ref")]
        public virtual string ReferInfo { get; set; }
        [JsonProperty("pcs")]
        public virtual int Precision { get; set; }

    }

}
