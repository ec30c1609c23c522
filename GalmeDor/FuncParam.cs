/*
 * Bundles the inputs for one quota request: the quota's id and name, start and latest-data options
 * as text, a sort order and a language, plus an optional group name and data version.
 */
namespace GalmeDor
{
    public class FuncParam
    {
        public virtual string quotaId { get; set; }
        public virtual string quotaName { get; set; }
        /// <summary>
        /// These three values stay strings, so their format is not parsed or checked here.
        /// </summary>
        public virtual string start { get; set; }
        public virtual string latestData { get; set; }
        public virtual string latestOper { get; set; }
        public virtual SORT_TYPE sort { get; set; }
        public virtual LANG_TYPE lang { get; set; }
        /// <summary>
        /// 当同指标多组数据汇总时，可指定指标展示字段groupName
        /// </summary>
        public virtual string groupName { get; set; }

        /// <summary>
        /// 如果要更新指定版本数据，可传入ver参数指定数据版本 ver = modifyId + "_" + md5
        /// </summary>
        public virtual string ver { get; set; }
    }
}
