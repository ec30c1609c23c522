using System;

namespace GalmeDor
{
    /// <summary>
    /// Three properties start with non-default values: quota_lang is Definition.SDATA_PRO_CN,
    /// auth_level is 10 and dec_precision is -1. A JSON or binary deserializer only overwrites a
    /// property when its field is present. A record missing those fields therefore keeps these
    /// values, not null or 0. Code that reads dec_precision or auth_level must allow for these
    /// starting values. The other strings start as null and the other ints as 0.
    /// </summary>
    [Serializable()]//可以序列化
    /// <summary>
    /// 指标数据表
    /// </summary>
    public class quota_full_info
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int row_id { get; set; }
        /// <summary>
        /// 序号+自编码
        /// </summary>
        public string quota_id { get; set; }
        /// <summary>
        /// 真实序号
        /// </summary>
        public string real_id { get; set; }
        /// <summary>
        /// 指标名称
        /// </summary>
        public string quota_name { get; set; }
        /// <summary>
        /// 指标语种
        /// </summary>
        public string quota_lang { get; set; } = Definition.SDATA_PRO_CN;
        /// <summary>
        /// 计量单位
        /// </summary>
        public string unit { get; set; }
        /// <summary>
        /// 数据来源
        /// </summary>
        public string data_source { get; set; }
        /// <summary>
        /// 国家或地区
        /// </summary>
        public string country { get; set; }
        /// <summary>
        /// 频率
        /// </summary>
        public string frequency { get; set; }
        /// <summary>
        /// 货币单位
        /// </summary>
        public string currency { get; set; }
        /// <summary>
        /// 列表顺序
        /// </summary>
        public int list_order { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public string value_type { get; set; }
        /// <summary>
        /// 规格属性
        /// </summary>
        public string spec { get; set; }
        /// <summary>
        /// 地域属性
        /// </summary>
        public string area { get; set; }
        /// <summary>
        /// 指标引用类型
        /// </summary>
        public int refer_type { get; set; }
        /// <summary>
        /// 指标引用模式
        /// </summary>
        public string refer_info { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        public string tags { get; set; }
        /// <summary>
        /// 指标分类代码
        /// </summary>
        public string type_code { get; set; }
        /// <summary>
        /// 指标分类全码
        /// </summary>
        public string type_all_code { get; set; }
        /// <summary>
        /// 指标分类全称
        /// </summary>
        public string type_all { get; set; }
        /// <summary>
        /// 认证状态 
        /// </summary>
        public int auth_level { get; set; } = 10;
        /// <summary>
        /// 数据起始日期
        /// </summary>
        public string data_start { get; set; }
        /// <summary>
        /// 数据截止日期
        /// </summary>
        public string data_end { get; set; }
        /// <summary>
        /// 数据源
        /// </summary>
        public string data_origin { get; set; }
        /// <summary>
        /// 数据精度
        /// </summary>
        public int dec_precision { get; set; } = -1;
        /// <summary>
        /// 数据状态
        /// </summary>
        public string data_state { get; set; }
        /// <summary>
        /// 最近更新时间
        /// </summary>
        public string latest_update { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string mark { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_time { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string update_time { get; set; }

    }
}
