/*
 * Describes one field: name, unit, explanation, column index, internal date-field name, API
 * identifiers, frequency, ordering and last local update time. All of these are plain settable
 * properties.
 */
namespace GalmeDor
{
    public class OldField
    {
        private string _db_col_name;

        public virtual string Name { get; set; }
        public virtual string Unit { get; set; }
        public virtual string Info { get; set; } //指标说明
        /// <summary>
        /// ColIndex is 0 until assigned.
        /// </summary>
        public virtual int ColIndex { get; set; }

        /// <summary>
        /// 时间字段的内部名
        /// </summary>
        public virtual string db_col_name
        {
            get {
                return _db_col_name;
            }
            set
            {
                _db_col_name = value;
            }
        }
        /// <summary>
        /// IsDate is a string, not a bool, so any test against it is a text comparison.
        /// </summary>
        public virtual string IsDate { get; set; }
        public virtual string ApiName { get; set; }
        public virtual string ApiId { get; set; }
        public virtual string ApiShowName { get; set; }
        public virtual string Freqency { get; set; }
        public virtual int ApiOrder { get; set; }

        /// <summary>
        /// 上次更新数据的日期（本地）
        /// </summary>
        public virtual string LastDataTime { get; set; }

    }
    
}
