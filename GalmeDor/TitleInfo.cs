using NetOffice.ExcelApi;

namespace GalmeDor
{
    /// <summary>
    /// 表头对象
    /// </summary>
    public class TitleInfo
    {
        /// <summary>
        /// 是否被选中
        /// </summary>
        public virtual bool checkState { get; set; }

        /// <summary>
        /// 表头ID
        /// </summary>
        public virtual string titleId { get; set; }

        /// <summary>
        /// 表头名
        /// </summary>
        public virtual string titleName { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public virtual int showOrder { get; set; }
    }
}
