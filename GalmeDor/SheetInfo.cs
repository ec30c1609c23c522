using NetOffice.ExcelApi;

namespace GalmeDor
{
    /// <summary>
    /// 工作表对象
    /// </summary>
    public class SheetInfo
    {
        /// <summary>
        /// 是否被选中
        /// </summary>
        public virtual bool checkState { get; set; }

        /// <summary>
        /// 工作表名
        /// </summary>
        public virtual string sheetName { get; set; }

        /// <summary>
        /// This holds the live NetOffice worksheet wrapper, not a copy, so sheetName may fall out
        /// of step with it.
        /// </summary>
        public virtual Worksheet sh { get; set; }

        /// <summary>
        /// 是否激活
        /// </summary>
        public virtual bool IsActive { get; set; }
    }
}
