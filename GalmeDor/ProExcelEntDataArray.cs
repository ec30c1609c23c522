/*
 * Same two-grid shape as ProExcelDataArray: header and content cells as object[,].
 */
namespace GalmeDor
{
    /// <summary>
    /// 数据表格
    /// 企业数据方法
    /// </summary>
    public class ProExcelEntDataArray
    {

        public virtual object[,] Heads { get; set; }

        public virtual object[,] Content { get; set; }

    }

}
