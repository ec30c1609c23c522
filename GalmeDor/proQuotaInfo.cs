/*
 * Maps one quota's JSON response onto properties through explicit JsonProperty keys, and most text
 * fields are paired with an _en variant. Nested values are read into an UpdateRuleStruct and a
 * list of TypeAllPath. The resp_state and resp_desc fields sit in the same object as the quota
 * data.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using EvroRel;

namespace GalmeDor
{
    public class proQuotaInfo
    {
        [JsonProperty("quota_id")]
        public virtual string QuotaId { get; set; }

        [JsonProperty("real_id")]
        public virtual string RealId { get; set; }

        [JsonProperty("quota_name")]
        public virtual string QuotaName { get; set; }

        [JsonProperty("quota_name_en")]
        public virtual string QuotaNameEn { get; set; }

        [JsonProperty("mark")]
        public virtual string Mark { get; set; }

        [JsonProperty("mark_en")]
        public virtual string MarkEn { get; set; }

        [JsonProperty("unit")]
        public virtual string Unit { get; set; }

        [JsonProperty("unit_en")]
        public virtual string UnitEn { get; set; }

        [JsonProperty("source")]
        public virtual string Source { get; set; }

        [JsonProperty("source_en")]
        public virtual string SourceEn { get; set; }

        [JsonProperty("frequency")]
        public virtual string Frequency { get; set; }

        [JsonProperty("frequency_en")]
        public virtual string FrequencyEn { get; set; }

        [JsonProperty("type_all")]
        public virtual string TypeAllName { get; set; }

        [JsonProperty("type_all_en")]
        public virtual string TypeAllNameEn { get; set; }

        [JsonProperty("value_type")]
        public virtual string ValueType { get; set; }

        [JsonProperty("data_start")]
        public virtual string DataStart { get; set; }

        /// <summary>
        /// The data_end key is stored in DataLatest, not in a DataEnd property, while
        /// ProQuotaInfoShow uses the name DataEnd instead.
        /// </summary>
        [JsonProperty("data_end")]
        public virtual string DataLatest { get; set; }

        [JsonProperty("latest_update")]
        public virtual string LatestUpdate { get; set; }

        /// <summary>
        /// This is a non-nullable int, so a JSON null throws during deserialization and an absent
        /// key leaves 0.
        /// </summary>
        [JsonProperty("has_auth")]
        public virtual int HasAuth { get; set; }

        [JsonProperty("auth_finish")]
        public virtual string AuthFinish { get; set; }

        [JsonProperty("list_order")]
        public virtual int ListOrder { get; set; }

        [JsonProperty("precision")]
        public virtual int Precision { get; set; }

        [JsonProperty("auth_level")]
        public virtual int AuthLevel { get; set; }

        [JsonProperty("tags")]
        public virtual string Tags { get; set; }

        [JsonProperty("type_code")]
        public virtual string TypeCode { get; set; }

        [JsonProperty("type_all_code")]
        public virtual string TypeAllCode { get; set; }

        /// <summary>
        /// Newtonsoft.Json accepts either the enum's numeric value or its member name here, and
        /// without a StringEnumConverter it writes the number back out.
        /// </summary>
        [JsonProperty("refer_type")]
        public virtual DATA_CALC_TYPE ReferType { get; set; }

        [JsonProperty("refer_info")]
        public virtual string ReferInfo { get; set; }

        [JsonProperty("area")]
        public virtual string Area { get; set; }

        [JsonProperty("area_en")]
        public virtual string AreaEn { get; set; }

        [JsonProperty("spec")]
        public virtual string Spec { get; set; }

        [JsonProperty("spec_en")]
        public virtual string SpecEn { get; set; }

        [JsonProperty("data_state")]
        public virtual string DataState { get; set; }

        /// <summary>
        /// This stays null when update_rule is missing or null in the JSON, so readers must check
        /// it before using RuleFull.
        /// </summary>
        [JsonProperty("update_rule")]
        public virtual UpdateRuleStruct UpdateRule { get; set; }

        /// <summary>
        /// This is null unless the JSON supplies type_all_paths, and an empty array gives an empty
        /// list.
        /// </summary>
        [JsonProperty("type_all_paths")]
        public virtual List<TypeAllPath> TypeAllPaths { get; set; }

        /// <summary>
        /// The response status fields sit on the quota object itself rather than in a separate
        /// wrapper.
        /// </summary>
        [JsonProperty("resp_state")]
        public virtual string RespState { get; set; }

        [JsonProperty("resp_desc")]
        public virtual string RespDesc { get; set; }
    }
}
