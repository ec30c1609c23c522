/*
 * Holds two flat quota records that carry no JSON attributes: a short one with snake_case property
 * names and a wider display record. Neither type has logic, and values arrive only through the
 * property setters. ProQuotaInfoShow also carries fields such as CheckState, DataType, OrderValue
 * and AuthDesc that have no counterpart in proQuotaInfo.
 */
using Newtonsoft.Json;
using EvroRel;

namespace GalmeDor
{
    /// <summary>
    /// With no JsonProperty attributes, Newtonsoft.Json matches these snake_case property names
    /// directly, so the JSON keys must be quota_id, real_id and so on, and renaming a property
    /// changes the expected key.
    /// </summary>
    public class ProQuotaInfo
    {
        /// <summary>
        /// A JSON null here fails deserialization because int is not nullable, while a missing key
        /// leaves 0.
        /// </summary>
        public int data_type { get; set; }

        public string quota_id { get; set; }

        public string real_id { get; set; }

        public string quota_name { get; set; }

        public int precision { get; set; }

        public string refer_info { get; set; }
    }

    /// <summary>
    /// 显示的指标对象
    /// </summary>
    public class ProQuotaInfoShow
    {
        public virtual bool CheckState { get; set; }

        public virtual DATA_CALC_TYPE ReferType { get; set; }

        public virtual INDICATOR_TYPE DataType { get; set; }

        public virtual int AuthLevel { get; set; }

        public virtual int HasAuth { get; set; }

        public virtual int ListOrder { get; set; }

        public virtual int OrderValue { get; set; }

        public virtual int Precision { get; set; }

        public virtual string AuthDesc { get; set; }

        public virtual string AuthFinish { get; set; }

        /// <summary>
        /// This is the counterpart of proQuotaInfo.DataLatest, which is read from the data_end key,
        /// so the two types use different names for this field.
        /// </summary>
        public virtual string DataEnd { get; set; }

        public virtual string DataStart { get; set; }

        public virtual string DataState { get; set; }

        public virtual string LatestUpdate { get; set; }

        public virtual string Frequency { get; set; }

        public virtual string Mark { get; set; }

        public virtual string QuotaId { get; set; }

        public virtual string RealId { get; set; }

        public virtual string QuotaName { get; set; }

        public virtual string ReferInfo { get; set; }

        /// <summary>
        /// This is a single string here, whereas proQuotaInfo keeps rule_full nested inside its
        /// UpdateRule object.
        /// </summary>
        public virtual string RuleFull { get; set; }

        public virtual string Source { get; set; }

        public virtual string Tags { get; set; }

        public virtual string TypeAllName { get; set; }

        public virtual string TypeAllCode { get; set; }

        public virtual string TypeCode { get; set; }

        public virtual string Unit { get; set; }

        public virtual string ValueType { get; set; }

        /// <summary>
        /// The list is null until it is assigned, because nothing in this class creates it.
        /// </summary>
        public virtual System.Collections.Generic.List<TypeAllPath>  TypeAllPaths { get; set; }
    }
}
