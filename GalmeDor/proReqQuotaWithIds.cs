/*
 * Builds a detail request that names indicators twice: qutoaIds as one string and quotaInfo as a
 * list of proReqQuotaCalc entries. Neither property has a JsonProperty attribute, so with default
 * Newtonsoft.Json settings the keys are the property names as spelled. Each list item keeps its
 * own snake_case keys.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 接口请求参数：指标详情请求
    /// </summary>
    public class proReqQuotaWithIds
    {
        #region Variables

        private string _qutoaIds;

        private List<proReqQuotaCalc> _quotaInfo;

        #endregion

        /// <summary>
        /// 指标IDs
        /// </summary>
        public virtual string qutoaIds
        {
            get
            {
                return _qutoaIds;
            }

            set
            {
                _qutoaIds = value;
            }
        }

        /// <summary>
        /// 指标信息
        /// </summary>
        public virtual List<proReqQuotaCalc> quotaInfo
        {
            get
            {
                return _quotaInfo;
            }

            set
            {
                _quotaInfo = value;
            }
        }
    }
}
