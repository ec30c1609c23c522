/*
 * Mutable model of one quota's detail, made of seventeen virtual auto-properties with no
 * serialization attributes, so any subclass can override any member. Dates, values and state are
 * kept as raw strings, and nothing here parses or validates them.
 */
namespace GalmeDor
{
    /// <summary>
    /// 这个用于获取指标详情接口，这样修改
    /// </summary>
    public class ProDefineDetail 
    {
        /// <summary>
        /// 透传的指标ID
        /// </summary>
        public virtual string quotaId { get; set; }
        /// <summary>
        /// 实际指标ID
        /// </summary>
        public virtual string RealId { get; set; }

        public virtual string quotaName { get; set; }

        public virtual string unit { get; set; }

        public virtual string source { get; set; }

        public virtual string frequency { get; set; }

        public virtual string valueType { get; set; }

        public virtual string dataStart { get; set; }

        public virtual string dataLatest { get; set; }

        public virtual string DataState { get; set; }

        /// <summary>
        /// Integer, so it reads 0 until set; nothing here bounds its range.
        /// </summary>
        public virtual int precision { get; set; }

        public virtual string TypeCode { get; set; }

        public virtual string referInfo { get; set; }

        /// <summary>
        /// Enum-typed, so an unset instance holds the zero value of DATA_CALC_TYPE.
        /// </summary>
        public virtual DATA_CALC_TYPE ReferType { get; set; }

        public virtual string latestData { get; set; }

        public virtual int myIndex { get; set; }

        public virtual bool checkState { get; set; }
    }

}
