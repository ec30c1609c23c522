/*
 * Two data classes. ProCaptcha maps the snake_case keys count_down, need_image_code and captcha
 * onto properties through JsonProperty. ProDefine holds settings: its quota and title lists,
 * identifying strings, enum options, date range and row/column strings are serialized under their
 * property names, while seven JsonIgnore members carry runtime-only state. Because those ignored
 * members are never read from JSON, a deserialized ProDefine keeps their construction defaults: -1
 * for splmntWay and nilSet, and CustContentHelper.GetDefault() for custContent.
 */
using FreeSql.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 请求是否需要图形验证码的响应
    /// </summary>
    public class ProCaptcha
    {
        /// <summary>
        /// Plain backing fields. The JSON key names are set on the properties, so these field names
        /// never appear in serialized text.
        /// </summary>
        private int _countDown;
        private bool _needImageCode;
        private string _captcha;
        /// <summary>
        /// 和上次调用的时间差，单位：秒
        /// </summary>
        [JsonProperty("count_down")]
        public int CountDown
        {
            get
            {
                return _countDown;
            }

            set
            {
                _countDown = value;
            }
        }
        /// <summary>
        /// 是否需要输入图形验证码
        /// </summary>
        [JsonProperty("need_image_code")]
        public bool NeedImageCode
        {
            get
            {
                return _needImageCode;
            }

            set
            {
                _needImageCode = value;
            }
        }
        /// <summary>
        /// 图形验证码，Base64
        /// </summary>
        [JsonProperty("captcha")]
        public string Captcha
        {
            get
            {
                return _captcha;
            }

            set
            {
                _captcha = value;
            }
        }
    }
    /// <summary>
    /// All members are virtual and most are plain get/set pairs. Only three fields get non-default
    /// initial values.
    /// </summary>
    public class ProDefine
    {
        private List<ProDefineDetail> _quotaInfo;
        private List<TitleInfo> _titles;
        private string _uniqueName;
        private string _dataVersion;
        private string _latestUpdate;

        /// <summary>
        /// Both splmntWay and nilSet start at -1, so a fresh instance can be told apart from one
        /// whose value was set to 0.
        /// </summary>
        private int _splmntWay = -1;
        private int _nilSet = -1;
        /// <summary>
        /// Field initializers run per instance, so GetDefault() is called once for each ProDefine
        /// created, before any constructor body.
        /// </summary>
        private string _custContent = CustContentHelper.GetDefault();

        public virtual List<ProDefineDetail> quotaInfo
        {
            get
            {
                return _quotaInfo;
            }

            set
            {
                _quotaInfo = value;
            }
        }
        public virtual List<TitleInfo> titles
        {
            get
            {
                return _titles;
            }
            set
            {
                _titles = value;
            }
        }
        public virtual string uniqueName
        {
            get
            {
                return _uniqueName;
            }

            set
            {
                _uniqueName = value;
            }
        }
        public virtual string dataVersion
        {
            get
            {
                return _dataVersion;
            }

            set
            {
                _dataVersion = value;
            }
        }
        public virtual string latestUpdate
        {
            get
            {
                return _latestUpdate;
            }

            set
            {
                _latestUpdate = value;
            }
        }
        public virtual SortType dataSort { get; set; }
        public virtual ExportPosition dataExportTo { get; set; }
        public virtual LangString lang { get; set; }
        public virtual TimeCondType timeType { get; set; }
        /// <summary>
        /// startDate and endDate are kept as strings; nothing here parses them or checks their
        /// order.
        /// </summary>
        public virtual string startDate { get; set; }
        public virtual string endDate { get; set; }
        public virtual TimeFmtType timeFormat { get; set; }
        public virtual DataSrcType SrcType { get; set; }
        public virtual string rowcol { get; set; }
        public virtual string irowcol { get; set; }

        [JsonIgnore]
        public virtual DataRange startPos { get; set; }
        [JsonIgnore]
        public virtual Guid? uniqueKey { get; set; }
        [JsonIgnore]
        public virtual List<proReqQuotaIdMore> requestParam { get; set; }
        [JsonIgnore]
        public virtual int splmntWay
        {
            get
            {
                return _splmntWay;
            }

            set
            {
                _splmntWay = value;
            }
        }

        [JsonIgnore]
        public virtual int nilSet
        {
            get
            {
                return _nilSet;
            }

            set
            {
                _nilSet = value;
            }
        }
        [JsonIgnore]
        public virtual string custContent
        {
            get
            {
                return _custContent;
            }

            set
            {
                _custContent = value;
            }
        }
        [JsonIgnore]
        public virtual bool SyncByDay { get; set; }
    }
}
