using System;


namespace GalmeDor
{
    /// <summary>
    /// 企业数据多字段-列表
    /// </summary>
    [Serializable()]//可以序列化
    public class quota_ent_tit
    {
        /// <summary>
        /// 排序
        /// </summary>
        public int list_order { get; set; }
        /// <summary>
        /// 分项编码
        /// </summary>
        public string col_id { get; set; }
        /// <summary>
        /// 分项中文名
        /// </summary>
        public string col_name { get; set; }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string unit { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public string value_type { get; set; }
    }
}
