/*
 * Top-level compact model of a fetched result. Newtonsoft maps each property to a short key, with
 * ProDefineDetailSimplify entries nested under qif and TitleInfoBa entries under tit. Sort,
 * orientation, language, date range, date format and indicator settings are enums, while start and
 * end dates stay strings. Initializers give four properties defaults, and these stay when their
 * key is absent from the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// 这是一个全新的模型定义，用于承载网络请求到的模型
    /// </summary>
    public class ProDefineSimplify
    {
        /// <summary>
        /// Null, not empty, when qif is missing, because no initializer creates the list.
        /// </summary>
        [JsonProperty("qif")]
        public virtual List<ProDefineDetailSimplify> QuotaInfo { get; set; }
        [JsonProperty("tit")]
        public virtual List<TitleInfoBa> Titles { get; set; }
        [JsonProperty("stit")]
        public virtual string TitleShow { get; set; }
        [JsonProperty("unm")]
        public virtual string UniqueName { get; set; }
        [JsonProperty("ver")]
        public virtual string DataVersion { get; set; }
        [JsonProperty("lup")]
        public virtual long LastUpdate { get; set; }
        [JsonProperty("sot")]
        public virtual SORT_TYPE DataSort { get; set; }
        [JsonProperty("dir")]
        public virtual ORIENTATION_TYPE Direction { get; set; }
        [JsonProperty("lan")]
        public virtual LANG_TYPE Lang { get; set; }
        [JsonProperty("tmt")]
        public virtual DATE_RANGE_TYPE TimeType { get; set; }
        [JsonProperty("sdt")]
        public virtual string StartDate { get; set; }
        [JsonProperty("edt")]
        public virtual string EndDate { get; set; }
        [JsonProperty("tmf")]
        public virtual DATE_FORMAT_TYPE TimeFormat { get; set; }
        [JsonProperty("styp")]
        public virtual INDICATOR_TYPE IndicatorType { get; set; }
        [JsonProperty("irc")]
        public virtual string FinalRowAndCol { get; set; }
        /// <summary>
        /// An absent sw key leaves -1 here rather than 0.
        /// </summary>
        [JsonProperty("sw")]
        public virtual int FillType { get; set; } = -1;
        [JsonProperty("ns")]
        public virtual int NullValueShowType { get; set; } = -1;
        /// <summary>
        /// Starts as PubUtil.PROCESSOR_CUST_CONTENT and is replaced only when a cc key is present.
        /// </summary>
        [JsonProperty("cc")]
        public virtual string CustContent { get; set; } = PubUtil.PROCESSOR_CUST_CONTENT;
        [JsonProperty("sbd")]
        public virtual bool FillByCalendarDay { get; set; } = false;
    }

}
