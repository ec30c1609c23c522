using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// Wire model for one indicator notice of any type; each property maps to the JSON key named in
    /// its JsonProperty, so renaming a key breaks deserialization of service replies. HasRead and
    /// HasAuth are int here, while the per-type show classes use bool, so converting between them
    /// needs an explicit mapping rather than a field-by-field copy.
    /// </summary>
    public class NoticeList
    {
        /// <summary>
        /// 数据唯一标识，id_type + id_freq + id_cate
        /// 通过动态赋值实现变更接口后不影响旧有接口的数据
        /// 接口自定义标识只需存放少量报错数据时，可传：uniqueId=1；存放大量数据时，可传：uniqueId=id_type+id_freq+id_cate，id_type可为unknown，id_freq可为0
        /// </summary>
        [JsonProperty("unique_id")]
        public string UniqueId { get; set; }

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
        /// 指标名称
        /// </summary>
        [JsonProperty("quota_name")]
        public string QuotaName { get; set; }

        /// <summary>
        /// 提醒类型标识，UPDATE-数据更新 QUOTA_NEW-新增指标提醒 QUOTA_STOP-指标停滞 QUOTA_INFO-指标变更
        /// </summary>
        [JsonProperty("type_code")]
        public string TypeCode { get; set; }

        /// <summary>
        /// 主字段 - 提醒类型标识,指标停滞-QUOTA_STOP 新增指标-QUOTA_NEW 指标变更-QUOTA_INFO, 指标更新中支持：数据更新-UPDATE_DATA 指标调整-UPDATE_INFO
        /// </summary>
        [JsonProperty("type_all")]
        public string TypeAll { get; set; }

        /// <summary>
        /// 主字段 - 提醒类型名,如:指标停滞,新增指标,指标变更,数据更新,指标调整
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
        /// 指标补充信息
        /// </summary>
        [JsonProperty("replace_info")]
        public string ReplaceInfo { get; set; }
        
        /// <summary>
        /// 如更新日期,调整日期
        /// </summary>
        [JsonProperty("operate_date")]
        public string OperateDate { get; set; }

        /// <summary>
        /// 副字段 - 操作类型标识，调整动态返回：SYSTEM_LAST-最近日期不变 SYSTEM_INTERRUPT-日期中断 SYSTEM_NOWEEKEND-周末不更新；人工强制
        /// </summary>
        [JsonProperty("operate_type")]
        public string OperateType { get; set; }

        /// <summary>
        /// 副字段 - 操作类型名
        /// </summary>
        [JsonProperty("operate_type_show")]
        public string OperateTypeShow { get; set; }

        /// <summary>
        /// 副字段 - 操作原因
        /// </summary>
        [JsonProperty("operate_reason")]
        public string OperateReason { get; set; }

        /// <summary>
        /// 副字段 - 变更项及变更前
        /// </summary>
        [JsonProperty("change_before")]
        public string ChangeBefore { get; set; }

        /// <summary>
        /// 副字段 - 变更项及变更后
        /// </summary>
        [JsonProperty("change_after")]
        public string ChangeAfter { get; set; }

        /// <summary>
        /// 是否已读，已读隐藏，后台变更后翻转未读直至确认
        /// </summary>
        [JsonProperty("has_read")]
        public int HasRead { get; set; }

        /// <summary>
        /// 是否有操作权限，通过excelId后台权限判断
        /// </summary>
        [JsonProperty("has_auth")]
        public int HasAuth { get; set; }

        /// <summary>
        /// 敲重点选框状态，1-选框绿色，0-选框灰色
        /// </summary>
        [JsonProperty("check_state")]
        public bool CheckState { get; set; }
    }
}
