/*
 * A reduced form of an indicator definition, made of seven virtual properties. Each one is mapped
 * by a Newtonsoft.Json JsonProperty attribute to a three-letter key. ProDefineSimplify holds a
 * list of these under its qif key.
 */
using System;

namespace GalmeDor
{
    public class ProDefineDetailSimplify
    {
        // 数据：指标ID
        private string _QuotaId;

        // 数据：指标显示名称
        private string _QuotaName;

        // 数据：指标类型代码
        private string _TypeCode;

        // 数据：指标类型
        private DATA_CALC_TYPE _DataType;

        // 指标在数据区域的序号
        private int _MyIndex;
        // 引用数据来源（指标编码，计算公式、起止行列信息）
        private string _ReferInfo;

        // 指标小数位数
        private int _Precision;

        /// <summary>
        /// The serialized key is qid, not QuotaId. For example, an object with QuotaId "A1" and
        /// Precision 2 writes "qid":"A1" and "pcs":2. Reading only fills properties whose short
        /// keys match, so renaming a key stops JSON written with the old key from loading into that
        /// property.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "qid")]
        public virtual string QuotaId { get => _QuotaId; set => _QuotaId = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "qnm")]
        public virtual string QuotaName { get => _QuotaName; set => _QuotaName = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "tyc")]
        public virtual string TypeCode { get => _TypeCode; set => _TypeCode = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "dtp")]
        public virtual DATA_CALC_TYPE DataType { get => _DataType; set => _DataType = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "myi")]
        public virtual int MyIndex { get => _MyIndex; set => _MyIndex = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "ref")]
        public virtual string ReferInfo { get => _ReferInfo; set => _ReferInfo = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "pcs")]
        public virtual int Precision { get => _Precision; set => _Precision = value; }
    }
}
