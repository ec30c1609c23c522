/*
 * Holds a company indicator reply in three parts read from JSON: column descriptions under field,
 * a table of rows under content, and one base_info object. The class only stores what the
 * deserializer gives it. No setter checks the lists for null or matches row length to the number
 * of heads.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 接口返回参数：
    /// 获取企业指标数据参数
    /// </summary>
    public class ProRespEntQuotaData
    {
        #region Variables

        private List<ProEntQuotaDataHead> _head;

        /// <summary>
        /// Each inner list is one row, and every cell is a string, so numbers arrive as text and
        /// the reader must parse them.
        /// </summary>
        private List<List<string>> _content;

        private proEntQuotaDataBaseInfo _BaseInfo;
        #endregion

        /// <summary>
        /// 指标头部信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "field")]
        public virtual List<ProEntQuotaDataHead> Heads
        {
            get
            {
                return _head;
            }

            set
            {
                _head = value;
            }
        }

        /// <summary>
        /// 指标
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "content")]
        public virtual List<List<string>> Content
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

        /// <summary>
        /// 指标
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "base_info")]
        public virtual proEntQuotaDataBaseInfo BaseInfo
        {
            get
            {
                return _BaseInfo;
            }

            set
            {
                _BaseInfo = value;
            }
        }
    }
}
