using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// Display row for a new-indicator notice. LaunchDate is read from the JSON key "operate_date",
    /// so it carries the same value that NoticeList exposes as OperateDate. CheckState has no
    /// JsonProperty, so Newtonsoft matches it by property name, case-insensitively, rather than by
    /// "check_state".
    /// </summary>
    public class QuotaNewNoticeShow
    {
        /// <summary>
        /// 列号
        /// </summary>
        [JsonProperty("row_number")]
        public string RowNumber { get; set; }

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
        /// 副字段 - 提醒类型名，新增
        /// </summary>
        [JsonProperty("type_all_name")]
        public string TypeAllName { get; set; }

        /// <summary>
        /// 指标频度
        /// </summary>
        [JsonProperty("frequency")]
        public string Frequency { get; set; }

        /// <summary>
        /// 指标口径
        /// </summary>
        [JsonProperty("category")]
        public string Category { get; set; }

        /// <summary>
        /// 新增时间
        /// </summary>
        [JsonProperty("operate_date")]
        public string LaunchDate { get; set; }

        /// <summary>
        /// 是否已读，已读隐藏，后台变更后翻转未读直至确认
        /// </summary>
        [JsonProperty("has_read")]
        public bool HasRead { get; set; }

        /// <summary>
        /// 敲重点选框状态，1- 选框绿色，0- 选框灰色
        /// </summary>
        public bool CheckState { get; set; }

    }
}
