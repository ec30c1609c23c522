/*
 * Builds the request for exporting indicator data. It covers which indicators to export, the date
 * range, sort and layout options, the output target, language, date format, and how gaps and
 * missing values are filled. proReqExportQuotaData holds these options and, in quotaMores, one
 * proReqQuotaIdMore per indicator with its ids, name, calculation type and precision. No property
 * carries a JsonProperty attribute, so with default Newtonsoft.Json settings the keys written are
 * the property names. Nothing validates the values. If a caller leaves a property alone, the
 * request sends the default from its field initializer.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 接口请求参数：
    /// 导出指标
    /// </summary>
    public class proReqExportQuotaData
    {
        #region Variables

        /// <summary>
        /// Holds the indicator ids as one string, next to the per-indicator list in quotaMores.
        /// Nothing here keeps the two in step.
        /// </summary>
        private string _quotaIds;

        private List<proReqQuotaIdMore> _quotaMores;

        /// <summary>
        /// Start and end dates are plain strings. Neither their format nor start-before-end is
        /// checked here.
        /// </summary>
        private string _startDt;

        private string _endDt;

        /// <summary>
        /// Enum fields left unset hold default(T), the value 0, whether or not the enum declares a
        /// member for it.
        /// </summary>
        private SORT_TYPE _dataSort;

        private ORIENTATION_TYPE _Direction;

        /// <summary>
        /// dataExportTo, lang, timeType, timeFmt and srcType go out exactly as set; this class
        /// neither combines nor checks them.
        /// </summary>
        private EXPORT_POSITION _dataExportTo;

        private LANG_TYPE _lang;

        private DATE_RANGE_TYPE _timeType;

        private DATE_FORMAT_TYPE _timeFmt;

        private INDICATOR_TYPE _srcType;

        /// <summary>
        /// Starts at -1, which is none of the codes listed on FillType, so leaving it unset sends a
        /// value that differs from every listed code.
        /// </summary>
        private int _fillType = -1;

        /// <summary>
        /// Also starts at -1, outside the listed codes 0, 1, 2 and 999.
        /// </summary>
        private int _NullShowType = -1;

        /// <summary>
        /// Starts as "-", so the replacement text is not null unless a caller sets it to null.
        /// </summary>
        private string _custContent = "-";

        private bool _FillByCalendarDay;

        /// <summary>
        /// Zero until a caller sets it.
        /// </summary>
        private long _LastUpdate;

        #endregion

        /// <summary>
        /// 指标IDs
        /// </summary>
        public virtual string quotaIds
        {
            get
            {
                return _quotaIds;
            }

            set
            {
                _quotaIds = value;
            }
        }

        /// <summary>
        /// 导出指标
        /// </summary>
        public virtual List<proReqQuotaIdMore> quotaMores
        {
            // Returns the stored list itself, so items added through the getter change this
            // request.
            get
            {
                return _quotaMores;
            }

            set
            {
                _quotaMores = value;
            }
        }
        /// <summary>
        /// 指标起始时间
        /// </summary>
        public virtual string startDt
        {
            get
            {
                return _startDt;
            }

            set
            {
                _startDt = value;
            }
        }
        /// <summary>
        /// 截止时间
        /// </summary>
        public virtual string endDt
        {
            get
            {
                return _endDt;
            }

            set
            {
                _endDt = value;
            }
        }

        /// <summary>
        /// 升降序
        /// </summary>
        public virtual SORT_TYPE dataSort
        {
            get
            {
                return _dataSort;
            }

            set
            {
                _dataSort = value;
            }
        }

        /// <summary>
        /// 指标排序
        /// </summary>
        public virtual ORIENTATION_TYPE Direction
        {
            get
            {
                return _Direction;
            }

            set
            {
                _Direction = value;
            }
        }

        /// <summary>
        /// 导出位置
        /// </summary>
        public virtual EXPORT_POSITION dataExportTo
        {
            get
            {
                return _dataExportTo;
            }

            set
            {
                _dataExportTo = value;
            }
        }

        /// <summary>
        /// 指标语言
        /// </summary>
        public virtual LANG_TYPE lang
        {
            get
            {
                return _lang;
            }

            set
            {
                _lang = value;
            }
        }

        /// <summary>
        /// 指标时间维度
        /// </summary>
        public virtual DATE_RANGE_TYPE timeType
        {
            get
            {
                return _timeType;
            }

            set
            {
                _timeType = value;
            }
        }

        /// <summary>
        /// 指标时间格式
        /// </summary>
        public virtual DATE_FORMAT_TYPE timeFmt
        {
            get
            {
                return _timeFmt;
            }

            set
            {
                _timeFmt = value;
            }
        }

        /// <summary>
        /// 指标来源
        /// </summary>
        public virtual INDICATOR_TYPE srcType
        {
            get
            {
                return _srcType;
            }

            set
            {
                _srcType = value;
            }
        }

        /// <summary>
        /// 0  日期必须补齐    1 日期直接过滤     999 不填
        /// </summary>
        public virtual int FillType
        {
            // Any int is accepted; values outside the listed codes are stored unchanged.
            get
            {
                return _fillType;
            }

            set
            {
                _fillType = value;
            }
        }

        /// <summary>
        /// 缺失可用几种方式  0 自定义  1 空置  2 前值  999 不填
        /// </summary>
        public virtual int NullShowType
        {
            get
            {
                return _NullShowType;
            }

            set
            {
                _NullShowType = value;
            }
        }

        /// <summary>
        /// 数据内容  NULL替换的内容
        /// </summary>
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

        /// <summary>
        /// 日期补齐方式
        /// </summary>
        public virtual bool FillByCalendarDay
        {
            get
            {
                return _FillByCalendarDay;
            }

            set
            {
                _FillByCalendarDay = value;
            }
        }

        /// <summary>
        /// 更新当前时间
        /// </summary>
        public virtual long LastUpdate
        {
            get
            {
                return _LastUpdate;
            }

            set
            {
                _LastUpdate = value;
            }
        }
    }

    /// <summary>
    /// 接口请求参数：
    /// 导出指标
    /// </summary>
    public class proReqQuotaIdMore
    {
        #region Variables

        /// <summary>
        /// IndicatorId and RealId are two separate ids for the same entry. Nothing links them or
        /// checks one against the other.
        /// </summary>
        private string _IndicatorId;

        private string _realId;

        private string _quotaName;

        /// <summary>
        /// Left unset, this holds default(DATA_CALC_TYPE), the value 0. ReferInfo carries the
        /// calculation details beside it as free text.
        /// </summary>
        private DATA_CALC_TYPE _ReferType;

        private string _ReferInfo;

        /// <summary>
        /// Stays 0 when a caller does not set it.
        /// </summary>
        private int _precision;

        #endregion

        /// <summary>
        /// 指标Id
        /// </summary>
        public virtual string IndicatorId
        {
            get
            {
                return _IndicatorId;
            }

            set
            {
                _IndicatorId = value;

            }
        }

        /// <summary>
        /// 指标Id
        /// </summary>
        public virtual string RealId
        {
            get
            {
                return _realId;
            }

            set
            {
                _realId = value;

            }
        }

        /// <summary>
        /// 指标
        /// </summary>
        public virtual string quotaName
        {
            get
            {
                return _quotaName;
            }

            set
            {
                _quotaName = value;

            }
        }

        /// <summary>
        /// 指标类型
        /// </summary>
        public virtual DATA_CALC_TYPE ReferType
        {
            get
            {
                return _ReferType;
            }

            set
            {
                _ReferType = value;

            }
        }

        /// <summary>
        /// 指标相关计算信息
        /// </summary>
        public virtual string ReferInfo
        {
            get
            {
                return _ReferInfo;
            }

            set
            {
                _ReferInfo = value;

            }
        }

        /// <summary>
        /// 精度
        /// </summary>
        public virtual int precision
        {
            get { return _precision; }
            set { _precision = value; }
        }
    }
}
