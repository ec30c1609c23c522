using System;

namespace GalmeDor
{
    /// <summary>
    /// The attribute applies to the class even though it sits above the summary; it lets the
    /// auto-property backing fields go through .NET binary serialization.
    /// </summary>
    [Serializable()]//可以序列化
    /// <summary>
    /// 指标数据表
    /// </summary>
    public class quota_info
    {
        /// <summary>
        /// 指标分类代码
        /// </summary>
        public string type_code { get; set; }
        /// <summary>
        /// 指标中文名
        /// </summary>
        public string type_name { get; set; }
        /// <summary>
        /// 指标英文名
        /// </summary>
        public string type_name_en { get; set; }
        /// <summary>
        /// 所属指标分类
        /// </summary>
        public string type_parent { get; set; }

        /// <summary>
        /// 所属指标分类全称
        /// </summary>
        public string type_all { get; set; }

        /// <summary>
        /// 指标分类层数
        /// </summary>
        public int type_level { get; set; }

        /// <summary>
        /// type_code的排序位次
        /// </summary>
        public int list_order { get; set; }

        /// <summary>
        /// 指标分类属性
        /// </summary>
        public int is_quota { get; set; }


        /// <summary>
        /// 认证状态 
        /// </summary>
        public int auth_level { get; set; }

        /// <summary>
        /// 数据来源
        /// </summary>
        public string data_origin { get; set; }

        /// <summary>
        /// 数据状态
        /// </summary>
        public string data_state { get; set; }

        /// <summary>
        /// This explicit parameterless constructor stays available to serializers that create an
        /// empty instance and then set properties, even if other constructors are added later.
        /// </summary>
        public quota_info()
        {

        }
    }
}
