/*
 * Describes one indicator as listed under a tree node, read from JSON by Newtonsoft.Json through
 * the snake_case names on each property. Unlike ProRespQuotaType, it has no child list, no sort
 * order and no derived values: every property reads and writes its field directly.
 */
using System;

namespace GalmeDor
{
    /// <summary>
    /// 返回参数：树指标项
    /// </summary>
    public class ProRespTreeQuotaItem
    {
        #region Variables

        /// <summary>
        /// QuotaId identifies the indicator itself. TypeCode and TypeAll use the same JSON keys as
        /// the type fields of ProRespQuotaType.
        /// </summary>
        private string _QuotaId;

        private string _QuotaName;

        private string _TypeCode;

        private string _TypeAll;

        /// <summary>
        /// AuthLevel and HasAuth are separate ints. Nothing here derives one from the other, so a
        /// caller must read each one as sent.
        /// </summary>
        private int _AuthLevel;

        /// <summary>
        /// Stays a string exactly as sent, and no value is checked here.
        /// </summary>
        private string _DataState;

        private int _has_auth;
        #endregion

        /// <summary>
        /// 指标Id
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "quota_id")]
        public virtual string QuotaId
        {
            get { return _QuotaId; }
            set { _QuotaId = value; }
        }

        /// <summary>
        /// 指标名
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "quota_name")]
        public virtual string QuotaName
        {
            get { return _QuotaName; }
            set { _QuotaName = value; }
        }

        /// <summary>
        /// 类型码
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "type_code")]
        public virtual string TypeCode
        {
            get { return _TypeCode; }
            set { _TypeCode = value; }
        }

        /// <summary>
        /// 类型全路径
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "type_all")]
        public virtual string TypeAll
        {
            get { return _TypeAll; }
            set { _TypeAll = value; }
        }

        /// <summary>
        /// 权限等级
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "auth_level")]
        public virtual int AuthLevel
        {
            get { return _AuthLevel; }
            set { _AuthLevel = value; }
        }

        /// <summary>
        /// 数据状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "data_state")]
        public virtual string DataState
        {
            get { return _DataState; }
            set { _DataState = value; }
        }

        /// <summary>
        /// 是否有权限
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "has_auth")]
        public virtual int HasAuth
        {
            get { return _has_auth; }
            set { _has_auth = value; }
        }
    }
}
