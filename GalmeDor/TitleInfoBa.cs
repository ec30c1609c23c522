using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// json映射：表头基表
    /// </summary>
    public class TitleInfoBa
    {
        /// <summary>
        /// 是否被选中
        /// </summary>
        [JsonProperty("cks")]
        public virtual int checkState { get; set; }

        /// <summary>
        /// 表头ID
        /// </summary>
        [JsonProperty("tid")]
        public virtual string titleId { get; set; }

        /// <summary>
        /// 表头名
        /// </summary>
        [JsonProperty("tnm")]
        public virtual string titleName { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        [JsonProperty("tod")]
        public virtual int showOrder { get; set; }
    }
}
