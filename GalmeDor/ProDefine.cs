/*
 * Holds a settings object: lists of ProDefineDetail and TitleInfo, enum-typed choices for sort,
 * orientation, language, date range, date format and indicator, date bounds kept as strings, and
 * fill options. All properties are virtual. startPos, uniqueKey and requestParam are JsonIgnore'd,
 * so they exist only in memory and are left null after deserialization.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace GalmeDor
{
    public class ProDefine
    {
        public virtual List<ProDefineDetail> quotaInfo { get; set; }

        public virtual List<TitleInfo> titles { get; set; }

        public virtual string uniqueName { get; set; }

        public virtual string dataVersion { get; set; }

        public virtual long LastUpdate { get; set; }

        public virtual SORT_TYPE dataSort { get; set; }

        public virtual ORIENTATION_TYPE Direction { get; set; }

        public virtual LANG_TYPE lang { get; set; }

        public virtual DATE_RANGE_TYPE DateRangeType { get; set; }

        public virtual string startDate { get; set; }

        public virtual string endDate { get; set; }

        public virtual DATE_FORMAT_TYPE DateFormatType { get; set; }

        public virtual INDICATOR_TYPE IndicatorType { get; set; }

        public virtual string FinalRowAndCol { get; set; }

        /// <summary>
        /// -1 is the value before any assignment, and Newtonsoft overwrites it only when the key is
        /// present, so a missing FillType key keeps -1. NullValueShowType behaves the same way.
        /// </summary>
        private int _fillType = -1;
        public virtual int FillType
        {
            get { return _fillType; }
            set { _fillType = value; }
        }

        private int _nullValueShowType = -1;
        public virtual int NullValueShowType 
        {
            get { return _nullValueShowType; }
            set { _nullValueShowType = value; }
        }

        /// <summary>
        /// The field initializer runs on every construction, including the one Newtonsoft performs
        /// before reading JSON. Its result stays in place unless the input contains custContent.
        /// </summary>
        private string _custContent = a.d.FilterGarbledContent();
        public virtual string custContent 
        {
            get { return _custContent; }
            set { _custContent = value; }
        }

        [JsonIgnore]
        public virtual DataRange startPos { get; set; }

        /// <summary>
        /// False until set, and also after reading JSON that lacks this key.
        /// </summary>
        private bool _fillByCalendarDay;
        public virtual bool FillByCalendarDay
        {
            get { return _fillByCalendarDay; }
            set { _fillByCalendarDay = value; }
        }

        [JsonIgnore]
        public virtual Guid? uniqueKey { get; set; }

        [JsonIgnore]
        public virtual List<proReqQuotaIdMore> requestParam { get; set; }
    }
}
