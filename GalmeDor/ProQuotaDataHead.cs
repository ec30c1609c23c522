/*
 * Holds the header fields that describe one quota's data series, bound to JSON keys through
 * Newtonsoft.Json attributes. Every property is a virtual plain accessor over a private field with
 * no checks, so values arrive exactly as the JSON supplies them, and dates stay strings. It shares
 * many keys with ProMyGroupInfo but adds country and currency. It also treats missing numbers
 * differently.
 */
using System;

namespace GalmeDor
{
    public class ProQuotaDataHead
    {
        private string _quotaId;
        private string _quotaName;
        private string _unit;
        private string _frequency;
        private string _valueType;
        /// <summary>
        /// PermissionState is a plain int, so a missing key leaves 0 and a JSON null raises a
        /// deserialization error.
        /// </summary>
        private int _permissionState;
        private string _tags;
        private string _dataStart;
        private string _dataLatest;
        private string _dataState;
        private string _mark;
        private string _source;
        /// <summary>
        /// ListOrder, Precision and ReferType are nullable, so a missing or null key stays null
        /// instead of becoming 0. Callers must check HasValue before using them.
        /// </summary>
        private int? _listOrder;
        private string _country;
        private string _currency;
        private int? _precision;
        private int? _referType;
        private string _referInfo;
        private string _lastUpdate;
        private string _realId;

        [Newtonsoft.Json.JsonProperty("quota_id")]
        public virtual string QuotaId { get => _quotaId; set => _quotaId = value; }
        [Newtonsoft.Json.JsonProperty("quota_name")]
        public virtual string QuotaName { get => _quotaName; set => _quotaName = value; }
        [Newtonsoft.Json.JsonProperty("unit")]
        public virtual string Unit { get => _unit; set => _unit = value; }
        [Newtonsoft.Json.JsonProperty("frequency")]
        public virtual string Frequency { get => _frequency; set => _frequency = value; }
        [Newtonsoft.Json.JsonProperty("value_type")]
        public virtual string ValueType { get => _valueType; set => _valueType = value; }
        [Newtonsoft.Json.JsonProperty("permission_state")]
        public virtual int PermissionState { get => _permissionState; set => _permissionState = value; }
        [Newtonsoft.Json.JsonProperty("tags")]
        public virtual string Tags { get => _tags; set => _tags = value; }
        [Newtonsoft.Json.JsonProperty("data_start")]
        public virtual string DataStart { get => _dataStart; set => _dataStart = value; }
        [Newtonsoft.Json.JsonProperty("data_latest")]
        public virtual string DataLatest { get => _dataLatest; set => _dataLatest = value; }
        [Newtonsoft.Json.JsonProperty("data_state")]
        public virtual string DataState { get => _dataState; set => _dataState = value; }
        [Newtonsoft.Json.JsonProperty("mark")]
        public virtual string Mark { get => _mark; set => _mark = value; }
        [Newtonsoft.Json.JsonProperty("source")]
        public virtual string Source { get => _source; set => _source = value; }
        [Newtonsoft.Json.JsonProperty("list_order")]
        public virtual int? ListOrder { get => _listOrder; set => _listOrder = value; }
        [Newtonsoft.Json.JsonProperty("country")]
        public virtual string Country { get => _country; set => _country = value; }
        [Newtonsoft.Json.JsonProperty("currency")]
        public virtual string Currency { get => _currency; set => _currency = value; }
        [Newtonsoft.Json.JsonProperty("precision")]
        public virtual int? Precision { get => _precision; set => _precision = value; }
        /// <summary>
        /// ReferType is filled from "calc_type", not "refer_type" as in ProMyGroupInfo, so the two
        /// classes do not read this value from the same key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("calc_type")]
        public virtual int? ReferType { get => _referType; set => _referType = value; }
        [Newtonsoft.Json.JsonProperty("refer_info")]
        public virtual string ReferInfo { get => _referInfo; set => _referInfo = value; }
        /// <summary>
        /// LastUpdate and DataLatest are separate keys, both kept as unparsed strings.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("last_update")]
        public virtual string LastUpdate { get => _lastUpdate; set => _lastUpdate = value; }
        [Newtonsoft.Json.JsonProperty("real_id")]
        public virtual string RealId { get => _realId; set => _realId = value; }
    }
}
