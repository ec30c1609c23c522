using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// Display row for an indicator-change notice. OperateType distinguishes a series-name change
    /// from a tag change, which decides whether ChangeBefore and ChangeAfter hold axis names or
    /// short descriptions. Same JSON keys as NoticeList, but HasRead is bool here.
    /// </summary>
    public class QuotaInfoNoticeShow
    {
        /// <summary>
        /// 数据唯一标识，id_type + id_freq + id_cate
        /// 修改属性后，新指令无法信息统一处理时，暂时可以此属性作为数据补偿标识
        /// </summary>
        [JsonProperty("unique_id")]
        public string UniqueId { get; set; }

        /// <summary>
        /// 指标名称
        /// </summary>
        [JsonProperty("quota_name")]
        public string QuotaName { get; set; }

        /// <summary>
        /// 指标标识 id_type + id_num
        /// </summary>
        [JsonProperty("quota_id")]
        public string QuotaId { get; set; }

        /// <summary>
        /// 由指标标识动态计算的指标标识
        /// </summary>
        [JsonProperty("real_id")]
        public string RealId { get; set; }

        /// <summary>
        /// 指标口径
        /// </summary>
        [JsonProperty("category")]
        public string Category { get; set; }

        /// <summary>
        /// 调整日期
        /// </summary>
        [JsonProperty("operate_date")]
        public string OperateDate { get; set; }

        /// <summary>
        /// 副字段， 变更类型，SERIES-系列名称 TAG-提示
        /// </summary>
        [JsonProperty("operate_type")]
        public string OperateType { get; set; }

        /// <summary>
        /// 变更原因
        /// </summary>
        [JsonProperty("operate_reason")]
        public string OperateReason { get; set; }

        /// <summary>
        /// 变更前，坐标轴名称 / 简短说明描述信息
        /// </summary>
        [JsonProperty("change_before")]
        public string ChangeBefore { get; set; }

        /// <summary>
        /// 变更后，坐标轴名称 / 简短说明描述信息
        /// </summary>
        [JsonProperty("change_after")]
        public string ChangeAfter { get; set; }

        /// <summary>
        /// 是否已读，已读隐藏，后台变更后翻转未读直至确认
        /// </summary>
        [JsonProperty("has_read")]
        public bool HasRead { get; set; }

        /// <summary>
        /// 敲重点选框状态，1-选框绿色，0-选框灰色
        /// </summary>
        [JsonProperty("check_state")]
        public bool CheckState { get; set; }

    }
}
