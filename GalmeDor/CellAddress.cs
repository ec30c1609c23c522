namespace GalmeDor
{
    /// <summary>
    /// 单元格存储的值所在位置信息
    /// </summary>
    public class CellAddress
    {
        /// <summary>
        /// +500第一字母 
        /// </summary>
        public string AlikeCol { get; set; }

        /// <summary>
        /// 列
        /// </summary>
        public int iCol { get; set; }

        /// <summary>
        /// 行
        /// </summary>
        public int iRow { get; set; }
    }
}
