using System;

namespace GalmeDor
{
    /// <summary>
    /// 导出数据时的参数结构
    /// </summary>
    public class ProExportOptions
    {
        /// <summary>
        /// 按天同步时为true
        /// </summary>
        public bool _SyncByDay { get; set; }
        /// <summary>
        /// 保存的目标位置
        /// </summary>
        public EXPORT_POSITION _dataSaveTarget { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public virtual INDICATOR_TYPE SrcType { get; set; }

        /// <summary>
        /// 取时间方式
        /// </summary>
        public virtual DATE_RANGE_TYPE _timeType { get; set; }

        /// <summary>
        /// 空缺值类型
        /// </summary>
        public virtual int NilSet { get; set; }

        /// <summary>
        /// 补值方式
        /// </summary>
        public virtual int SplmntWay { get; set; }

        /// <summary>
        /// 语言选项
        /// </summary>
        public virtual LANG_TYPE Lang { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public virtual ORIENTATION_TYPE _dir { get; set; }

        /// <summary>
        /// 是否排序
        /// </summary>
        public virtual SORT_TYPE _sort { get; set; }

        /// <summary>
        /// 结束时间字符串
        /// </summary>
        public virtual string _EndDateText { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        public virtual DateTime _EndDate { get; set; }

        /// <summary>
        /// 起始时间字符串
        /// </summary>
        public virtual string _StartDateText { get; set; }

        /// <summary>
        /// 起始日期
        /// </summary>
        public virtual DateTime _StartDate { get; set; }

        /// <summary>
        /// 用户定制内容
        /// </summary>
        public virtual string CustContent { get; set; } = "";

        /// <summary>
        /// 时间格式分类
        /// </summary>
        public virtual DATE_FORMAT_TYPE _timeFmt { get; set; }

        /// <summary>
        /// 用户定制时间格式文本
        /// </summary>
        public virtual string DateFormatText { get; set; }
    }
}
