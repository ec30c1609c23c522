/*
 * Pairs two rectangular object grids: header cells and content cells.
 */
namespace GalmeDor
{
    /// <summary>
    /// 数据表格
    /// </summary>
    public class ProExcelDataArray 
    {
        public virtual object[,] Heads { get; set; }

        public virtual object[,] Content { get; set; }
    }

}
