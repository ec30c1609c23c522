using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// Header definition base with string fields only; JSON names match the property names exactly,
    /// since no key mapping is declared.
    /// </summary>
    public class HeaderDefObj
    {
        /// <summary>
        /// Identifier and timestamp of the definition, kept as strings with no parsing here.
        /// </summary>
        public string def_id { get; set; }
        public string def_update_time { get; set; }
        /// <summary>
        /// 报头标题行区间（常见B1-B1或者[2, 3, 2, 3]等）
        /// </summary>
        public string typeAccStr { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string sdatetime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string edatetime { get; set; }
    }
}
