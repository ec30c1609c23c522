/*
 * Holds an indicator data reply: an all_no_auth flag, a latest_update number, column heads under
 * field and rows under content. Each property reads and writes its field directly, and
 * Newtonsoft.Json fills them through the JsonProperty names.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 接口返回参数：
    /// 获取指标数据
    /// </summary>
    public class ProRespIndicatorData
    {
        #region Variables

        /// <summary>
        /// Backs Auth, which keeps the all_no_auth value exactly as sent, so Auth is true when the
        /// reply set all_no_auth to true.
        /// </summary>
        private bool _AllQuotaNoAuth;

        private long _latestUpdate;

        private List<ProQuotaDataHead> _heads;

        /// <summary>
        /// Rows are untyped: Newtonsoft.Json fills each object with a long, double, string, bool,
        /// null or a JSON token, so callers must test or convert each cell before using it.
        /// </summary>
        private List<object[]> _content;

        #endregion

        /// <summary>
        /// 指标所有权限丢失
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "all_no_auth")]
        public virtual bool Auth
        {
            get { return _AllQuotaNoAuth; }
            set { _AllQuotaNoAuth = value; }
        }

        /// <summary>
        /// 最终更新时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "latest_update")]
        public virtual long LatestUpdate
        {
            get { return _latestUpdate; }
            set { _latestUpdate = value; }
        }

        /// <summary>
        /// 頭部信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "field")]
        public virtual List<ProQuotaDataHead> Heads
        {
            get
            {
                return _heads;
            }

            set
            {
                _heads = value;
            }
        }

        /// <summary>
        /// 指标数据
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "content")]
        public virtual List<object[]> Content
        {
            get
            {
                return _content;
            }

            set
            {
                _content = value;
            }
        }
    }
}
