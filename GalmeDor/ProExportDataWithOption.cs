using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 包含获取参数的数据的二级结构
    /// </summary>
    public class ProExportDataWithOption
    {
        /// <summary>
        /// 导出所需的标题
        /// </summary>
        public List<TitleInfo> ExportTitles { get; set; }

        /// <summary>
        /// 导出所需的指标数据
        /// </summary>
        public proReqExportQuotaData ExportIndicators { get; set; }
    }
}
