/*
 * Gathers everything needed to refresh one block of data: the indicator definitions, title
 * columns, naming, version, sort and language settings, the time range, the source, the full and
 * incremental row/column ranges, and the supplement, empty-value and custom-content options. Each
 * field sits behind a virtual property tagged with a short Newtonsoft.Json key, so the whole
 * definition round-trips as a compact JSON object. Its nested qif array holds
 * ProDefineDetailSimplify items, which use short keys of their own. Newtonsoft builds a fresh
 * instance before filling it, so the field initializers below survive whenever their key is
 * missing.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 数据定义类型全简化模式，应用于数据更新
    /// </summary>
    public class ProDefineSimplify
    {
        // 数据：指标基本信息
        private List<ProDefineDetailSimplify> _QuotaInfo;
        // 数据：数据标题列变量
        private List<TitleInfoBa> _Titles;
        // 数据：数据标题栏显示模式 "show/hide"
        private string _TitleShow;
        // 数据：数据唯一名称
        private string _UniqueName;
        // 数据：数据使用版本
        private string _DataVersion;
        // 数据：数据更新时间
        private string _LatestUpdate;
        // 数据：数据排序类型
        private SortType _DataSort;
        // 数据：以中文显示还是英文显示 "zh_cn/en"
        private LangString _Lang;

        // 数据：数据时间类型（日期、月度、年度）
        private TimeCondType _TimeType;
        // 数据：数据起始日期
        private string _StartDate;
        // 数据：数据结束日期为当天，则显示动态日期
        private string _EndDate;
        // 数据：日期统计的结束日期设置格式
        private TimeFmtType _TimeFormat;

        // 数据：数据来源的说明
        private string _SrcTypeStr;
        // 数据：数据来源的类型
        private DataSrcType _SrcType;
        // 数据：数据起止的行列信息
        private string _Rowcol;

        // 数据：增量数据的起止行列信息
        private string _Irowcol;

        // 数据：数据补充方式
        private int _SplmntWay = -1;  // 0：不补充；1：补充day；2.补充month 3.补充year
        // 数据：空数据处理方式
        private int _NilSet = -1;
        // 数据：自定义指标内容
        private string _CustContent = a.c.졓();
        // 数据：是否按天同步数据
        private bool _SyncByDay;

        /// <summary>
        /// 数据指标信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "qif")]
        public virtual List<ProDefineDetailSimplify> QuotaInfo { get => _QuotaInfo; set => _QuotaInfo = value; }
        /// <summary>
        /// Titles and QuotaInfo have no initializer. JSON without tit or qif leaves them null
        /// rather than empty, so readers must check before iterating.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "tit")]
        public virtual List<TitleInfoBa> Titles { get => _Titles; set => _Titles = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "stit")]
        public virtual string TitleShow { get => _TitleShow; set => _TitleShow = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "unm")]
        public virtual string UniqueName { get => _UniqueName; set => _UniqueName = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "ver")]
        public virtual string DataVersion { get => _DataVersion; set => _DataVersion = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "lup")]
        public virtual string LatestUpdate { get => _LatestUpdate; set => _LatestUpdate = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "sot")]
        public virtual SortType DataSort { get => _DataSort; set => _DataSort = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "lan")]
        public virtual LangString Lang { get => _Lang; set => _Lang = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tmt")]
        public virtual TimeCondType TimeType { get => _TimeType; set => _TimeType = value; }
        /// <summary>
        /// Start and end dates are kept as plain strings, so nothing here checks their format or
        /// that StartDate comes before EndDate.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "sdt")]
        public virtual string StartDate { get => _StartDate; set => _StartDate = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "edt")]
        public virtual string EndDate { get => _EndDate; set => _EndDate = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tmf")]
        public virtual TimeFmtType TimeFormat { get => _TimeFormat; set => _TimeFormat = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "typ")]
        public virtual string SrcTypeStr { get => _SrcTypeStr; set => _SrcTypeStr = value; }
        /// <summary>
        /// The source is stored twice: as text under typ and as DataSrcType under styp. Nothing
        /// here keeps the two in step.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "styp")]
        public virtual DataSrcType SrcType { get => _SrcType; set => _SrcType = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "rc")]
        public virtual string Rowcol { get => _Rowcol; set => _Rowcol = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "irc")]
        public virtual string Irowcol { get => _Irowcol; set => _Irowcol = value; }
        /// <summary>
        /// _SplmntWay starts at -1, which is none of the listed modes 0 to 3. An instance never
        /// set, or read from JSON without sw, therefore carries no supplement mode. A JSON value
        /// replaces the default, so "sw":2 gives month supplementing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "sw")]
        public virtual int SplmntWay { get => _SplmntWay; set => _SplmntWay = value; }
        /// <summary>
        /// The blank line after this attribute does not detach it; it still maps NilSet to ns.
        /// NilSet likewise stays at its -1 default when ns is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "ns")]

        public virtual int NilSet { get => _NilSet; set => _NilSet = value; }
        /// <summary>
        /// CustContent is filled by a call at construction rather than left null, so it keeps that
        /// value whenever cc is missing from the JSON.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "cc")]
        public virtual string CustContent { get => _CustContent; set => _CustContent = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "sbd")]
        public virtual bool SyncByDay { get => _SyncByDay; set => _SyncByDay = value; }
    }
}
