namespace GalmeDor
{
    /// <summary>
    /// 查询函数所在单元格范围信息
    /// </summary>
    public class CallerCellInfo
    {
        /// <summary>
        /// 工作簿名
        /// </summary>
        public virtual string WorkbookName { get; set; }

        /// <summary>
        /// 工作表名
        /// </summary>
        public virtual string SheetName { get; set; }

        /// <summary>
        /// 简化的参数字符串
        /// </summary>
        public virtual string ParamStr { get; set; }

        /// <summary>
        /// 期初日范围标志
        /// </summary>
        public virtual string CacheStr { get; set; }

        /// <summary>
        /// 返回结果区域起始单元格行号索引
        /// </summary>
        public virtual int StartRow { get; set; }

        /// <summary>
        /// 返回结果区域起始单元格列号索引
        /// </summary>
        public virtual int StartCol { get; set; }

        /// <summary>
        /// 返回结果区域结束单元格行号索引
        /// </summary>
        public virtual int EndRow { get; set; }

        /// <summary>
        /// 返回结果区域结束单元格列号索引
        /// </summary>
        public virtual int EndCol { get; set; }

        /// <summary>
        /// 当前工作表对象
        /// </summary>
        public virtual NetOffice.ExcelApi.Worksheet CurrentSheet { get; set; }
    }
}
