/*
 * Describes one indicator in a calculation or detail request, written to JSON under snake_case
 * keys; proReqQuotaWithIds carries a list of them. Each property reads and writes its field
 * directly with no checks, so the ids, name, unit and calculation text go out exactly as set.
 */
namespace GalmeDor
{
    /// <summary>
    /// 接口请求参数 ：计算指标请求
    /// </summary>
    public class proReqQuotaCalc
    {
        #region Variables

        /// <summary>
        /// Holds a plain int that is sent under the key data_type, not under a key built from the
        /// property's own name.
        /// </summary>
        private int _referType;

        /// <summary>
        /// quotaId and realId go out under the separate keys quota_id and real_id. Nothing here
        /// requires them to match or to differ.
        /// </summary>
        private string _quotaId;

        private string _realId;

        private string _quotaName;

        private string _unit;

        /// <summary>
        /// Is 0 unless set. With default serializer settings, that 0 is still written.
        /// </summary>
        private int _precision;

        /// <summary>
        /// Free text sent under refer_info. Its content is not parsed here.
        /// </summary>
        private string _referInfo;

        #endregion


        /// <summary>
        /// 指标类型
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "data_type")]
        public virtual int referType
        {
            get { return _referType; }
            set { _referType = value; }
        }

        /// <summary>
        /// 指标Id
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "quota_id")]
        public virtual string quotaId
        {
            get { return _quotaId; }
            set { _quotaId = value; }
        }

        /// <summary>
        /// 指标Id
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "real_id")]
        public virtual string realId
        {
            get { return _realId; }
            set { _realId = value; }
        }

        /// <summary>
        /// 指标名
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "quota_name")]
        public virtual string quotaName
        {
            get { return _quotaName; }
            set { _quotaName = value; }
        }

        /// <summary>
        /// 指标单位
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "unit")]
        public virtual string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// 指标小数精度
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "precision")]
        public virtual int precision
        {
            get { return _precision; }
            set { _precision = value; }
        }

        /// <summary>
        /// 指标相关计算信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "refer_info")]
        public virtual string referInfo
        {
            get { return _referInfo; }
            set { _referInfo = value; }
        }
    }
}
