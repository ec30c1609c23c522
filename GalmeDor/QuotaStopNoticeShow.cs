using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// Display row for a stopped-indicator notice. OperateReason holds the stalled time range, and
    /// OperateDate holds the last update time. HasRead is bool here, so it must be converted from
    /// the int flag carried by NoticeList.
    /// </summary>
    public class QuotaStopNoticeShow
    {
        /// <summary>
        /// 数据唯一标识，id_type + id_freq + id_cate
        /// 修改属性后，新指令无法信息统一处理时，暂时可以此属性作为数据补偿标识
        /// </summary>
        [JsonProperty("unique_id")]
        public string UniqueId { get; set; }

        /// <summary>
        /// 指标标识 id_type + id_num，最新版本，获取方式替换为conditions.id_type + "-" + conditions.id_num
        /// </summary>
        [JsonProperty("quota_id")]
        public string QuotaId { get; set; }

        /// <summary>
        /// 由指标标识动态计算的指标标识
        /// </summary>
        [JsonProperty("real_id")]
        public string RealId { get; set; }

        /// <summary>
        /// 指标名称
        /// </summary>
        [JsonProperty("quota_name")]
        public string QuotaName { get; set; }

        /// <summary>
        /// 敲重点选框状态，1- 选框绿色，0- 选框灰色
        /// </summary>
        [JsonProperty("check_state")]
        public bool CheckState { get; set; }

        /// <summary>
        /// 指标最后更新时间
        /// </summary>
        [JsonProperty("operate_date")]
        public string OperateDate { get; set; }

        /// <summary>
        /// 主字段 - 提醒类型标识，指标停滞-QUOTA_STOP
        /// </summary>
        [JsonProperty("operate_type")]
        public string OperateType { get; set; }

        /// <summary>
        /// 停滞时间范围
        /// </summary>
        [JsonProperty("operate_reason")]
        public string OperateReason { get; set; }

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
        /// 指标补充信息
        /// </summary>
        [JsonProperty("replace_info")]
        public string ReplaceInfo { get; set; }

        /// <summary>
        /// 主字段 - 提醒类型名，指标停滞
        /// </summary>
        [JsonProperty("type_all_name")]
        public string TypeAllName { get; set; }

        /// <summary>
        /// 是否已读，已读隐藏，后台变更后翻转未读直至确认
        /// </summary>
        [JsonProperty("has_read")]
        public bool HasRead { get; set; }
    }
}
