/*
 * Maps one quota record, with its descriptive, authorization, category and data-range fields, to
 * JSON keys through Newtonsoft.Json attributes. Each property reads and writes one private field
 * directly, with no validation or conversion. Numbers the JSON marks as flags or levels arrive as
 * ints, and dates and times stay as strings. Several fields have a Chinese and an English form
 * kept side by side, such as Mark and EnMark. Several property names do not match their keys, so
 * the attribute string is the real contract.
 */
using System;

namespace GalmeDor
{
    public class ProMyGroupInfo
    {
        private string _quotaId;
        private string _quotaName;
        private string _enQuotaName;
        private string _mark;
        private string _enMark;
        private string _unit;
        private string _enUnit;
        private string _valueType;
        private string _source;
        private string _enSource;
        private int _listOrder;
        private string _dataStart;
        private string _dataEnd;
        private string _latestUpdate;
        private int _status;
        private int _disabled;
        private int _precision;
        private int _authLevel;
        private string _authFinish;
        private int _hasAuth;
        private string _frequency;
        private string _enFrequency;
        private string _typeCode;
        private string _typeAllCode;
        private string _allType;
        private string _enTypeAll;
        private string _tags;
        private string _option;
        private int _referType;
        private string _referInfo;
        private int _resState;
        private string _area;
        private string _areaEn;
        private string _spec;
        private string _specEn;
        private string _dataState;
        private string _realId;

        /// <summary>
        /// Each attribute fixes the JSON key, so renaming a C# property keeps the wire format.
        /// Editing the string in an attribute changes which key is read and written.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("quota_id")]
        public string QuotaId { get => _quotaId; set => _quotaId = value; }
        [Newtonsoft.Json.JsonProperty("quota_name")]
        public string QuotaName { get => _quotaName; set => _quotaName = value; }
        /// <summary>
        /// The English variants do not share one key pattern. This one, mark_en, source_en and
        /// type_all_en use an _en suffix, while en_unit and en_frequency use an en_ prefix. Check
        /// the key, not the property name, before adding another.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("quota_name_en")]
        public string EnQuotaName { get => _enQuotaName; set => _enQuotaName = value; }
        [Newtonsoft.Json.JsonProperty("mark")]
        public string Mark { get => _mark; set => _mark = value; }
        [Newtonsoft.Json.JsonProperty("mark_en")]
        public string EnMark { get => _enMark; set => _enMark = value; }
        [Newtonsoft.Json.JsonProperty("unit")]
        public string Unit { get => _unit; set => _unit = value; }
        [Newtonsoft.Json.JsonProperty("en_unit")]
        public string EnUnit { get => _enUnit; set => _enUnit = value; }
        /// <summary>
        /// Inside this class the name ValueType refers to this property, so code here that needs
        /// System.ValueType must qualify it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("value_type")]
        public string ValueType { get => _valueType; set => _valueType = value; }
        [Newtonsoft.Json.JsonProperty("source")]
        public string Source { get => _source; set => _source = value; }
        [Newtonsoft.Json.JsonProperty("source_en")]
        public string EnSource { get => _enSource; set => _enSource = value; }
        /// <summary>
        /// Non-nullable int properties such as this one stay 0 when the key is missing, and
        /// Newtonsoft.Json raises an error if the JSON holds null for them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("list_order")]
        public int ListOrder { get => _listOrder; set => _listOrder = value; }
        /// <summary>
        /// Date and time values here, like DataEnd, LatestUpdate and AuthFinish, are kept as raw
        /// strings. No parsing or format check happens in this class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("data_start")]
        public string DataStart { get => _dataStart; set => _dataStart = value; }
        [Newtonsoft.Json.JsonProperty("data_end")]
        public string DataEnd { get => _dataEnd; set => _dataEnd = value; }
        [Newtonsoft.Json.JsonProperty("latest_update")]
        public string LatestUpdate { get => _latestUpdate; set => _latestUpdate = value; }
        [Newtonsoft.Json.JsonProperty("status")]
        public int Status { get => _status; set => _status = value; }
        [Newtonsoft.Json.JsonProperty("disabled")]
        public int Disabled { get => _disabled; set => _disabled = value; }
        [Newtonsoft.Json.JsonProperty("precision")]
        public int Precision { get => _precision; set => _precision = value; }
        [Newtonsoft.Json.JsonProperty("auth_level")]
        public int AuthLevel { get => _authLevel; set => _authLevel = value; }
        [Newtonsoft.Json.JsonProperty("auth_finish")]
        public string AuthFinish { get => _authFinish; set => _authFinish = value; }
        [Newtonsoft.Json.JsonProperty("has_auth")]
        public int HasAuth { get => _hasAuth; set => _hasAuth = value; }
        [Newtonsoft.Json.JsonProperty("frequency")]
        public string Frequency { get => _frequency; set => _frequency = value; }
        [Newtonsoft.Json.JsonProperty("en_frequency")]
        public string EnFrequency { get => _enFrequency; set => _enFrequency = value; }
        [Newtonsoft.Json.JsonProperty("type_code")]
        public string TypeCode { get => _typeCode; set => _typeCode = value; }
        [Newtonsoft.Json.JsonProperty("type_all_code")]
        public string TypeAllCode { get => _typeAllCode; set => _typeAllCode = value; }
        /// <summary>
        /// Property and key names cross here: AllType reads "type_all" while TypeAllCode reads
        /// "type_all_code", so these are two separate values.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("type_all")]
        public string AllType { get => _allType; set => _allType = value; }
        [Newtonsoft.Json.JsonProperty("type_all_en")]
        public string EnTypeAll { get => _enTypeAll; set => _enTypeAll = value; }
        [Newtonsoft.Json.JsonProperty("tags")]
        public string Tags { get => _tags; set => _tags = value; }
        /// <summary>
        /// The property drops the _str suffix of its key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("option_str")]
        public string Option { get => _option; set => _option = value; }
        [Newtonsoft.Json.JsonProperty("refer_type")]
        public int ReferType { get => _referType; set => _referType = value; }
        [Newtonsoft.Json.JsonProperty("refer_info")]
        public string ReferInfo { get => _referInfo; set => _referInfo = value; }
        [Newtonsoft.Json.JsonProperty("res_state")]
        public int ResState { get => _resState; set => _resState = value; }
        /// <summary>
        /// Only Area through RealId are virtual, so a subclass can override these six but none of
        /// the properties above.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("area")]
        public virtual string Area { get => _area; set => _area = value; }
        [Newtonsoft.Json.JsonProperty("area_en")]
        public virtual string AreaEn { get => _areaEn; set => _areaEn = value; }
        [Newtonsoft.Json.JsonProperty("spec")]
        public virtual string Spec { get => _spec; set => _spec = value; }
        [Newtonsoft.Json.JsonProperty("spec_en")]
        public virtual string SpecEn { get => _specEn; set => _specEn = value; }
        [Newtonsoft.Json.JsonProperty("data_state")]
        public virtual string DataState { get => _dataState; set => _dataState = value; }
        [Newtonsoft.Json.JsonProperty("real_id")]
        public virtual string RealId { get => _realId; set => _realId = value; }
    }
}
