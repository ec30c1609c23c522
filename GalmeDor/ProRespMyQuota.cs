/*
 * Holds one page of the user's saved indicator list: PageInfo gives the counts under page_info,
 * and MyQuotaList gives the entries under my_quota_list. Each entry is a ProRespQuotaType, which
 * can nest further children through its NextList.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 返回参数：我的收藏指标
    /// </summary>
    public class ProRespMyQuota
    {
        #region Variables

        private ProPageInfo _PageInfo;

        private List<ProRespQuotaType> _MyQuotaList;
        #endregion

        /// <summary>
        /// 分页信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "page_info")]
        public virtual ProPageInfo PageInfo
        {
            get { return _PageInfo; }
            set { _PageInfo = value; }
        }

        /// <summary>
        /// 我的收藏
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "my_quota_list")]
        public virtual List<ProRespQuotaType> MyQuotaList
        {
            get { return _MyQuotaList; }
            set { _MyQuotaList = value; }
        }
    }
}
