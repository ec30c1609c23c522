/*
 * Wraps the indicator list returned for a tree request, read from the quota_list key. Each item is
 * a flat ProRespTreeQuotaItem with no children of its own. The list stays null when the key is
 * absent.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 接口返回参数：
    /// 获取树数据
    /// </summary>
    public class ProRespTreeItemsData
    {
        #region Variables

        private List<ProRespTreeQuotaItem> _quota_list;
        #endregion

        /// <summary>
        /// 指标列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "quota_list")]
        public virtual List<ProRespTreeQuotaItem> QuotaList
        {
            get
            {
                return _quota_list;
            }

            set
            {
                _quota_list = value;
            }
        }
    }
}
