/*
 * Describes one node of the indicator type tree as read from JSON, with children nested through
 * NextList, and gives two ways to order or match such nodes. CompareTo sorts nodes by ListOrder
 * and then by TypeName. FormerId is never taken from JSON. It is worked out once from TypeCode and
 * RealId and then cached, either by the OnDeserialized callback after Newtonsoft.Json fills the
 * object or by the first read of the getter. ProRespQuotaTypeComparer treats nodes as equal when
 * their TypeCode matches, for use with Distinct, HashSet or Dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GalmeDor
{
    /// <summary>
    /// 返回参数：指标类型
    /// </summary>
    public class ProRespQuotaType : IComparable<ProRespQuotaType>
    {
        #region Variables

        private string _TypeCode;

        private string _TypeName;

        private string _TypeNameEn;

        private string _ParentCode;

        private int _TypeLevel;

        private string _TypeAll;

        private int _ListOrder;

        private int _isQuota;

        private int _isLast;

        private string _realId;

        private int _authLevel;

        private string _dataOrigin;

        private string _dataState;

        private int _has_auth;

        /// <summary>
        /// Holds the child nodes of this node. Each child is again a ProRespQuotaType, so the tree
        /// can be walked recursively. The field stays null when next_list is absent from the JSON,
        /// so check it before iterating.
        /// </summary>
        private List<ProRespQuotaType> _NextList;

        /// <summary>
        /// 指标
        /// </summary>
        private string _formerId = null;
        /// <summary>
        /// Marks that _formerId has been computed. Once it is true, later changes to TypeCode or
        /// RealId no longer change FormerId.
        /// </summary>
        private bool patched = false;

        #endregion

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
        /// 类型名
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "type_name")]
        public virtual string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        /// <summary>
        /// 类型英文名
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "type_name_en")]
        public virtual string TypeNameEn
        {
            get { return _TypeNameEn; }
            set { _TypeNameEn = value; }
        }

        /// <summary>
        /// 父级码
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "parent_code")]
        public virtual string ParentCode
        {
            get { return _ParentCode; }
            set { _ParentCode = value; }
        }

        /// <summary>
        /// 类型层级
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "type_level")]
        public virtual int TypeLevel
        {
            get { return _TypeLevel; }
            set { _TypeLevel = value; }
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
        /// 排序
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "list_order")]
        public virtual int ListOrder
        {
            get { return _ListOrder; }
            set { _ListOrder = value; }
        }

        /// <summary>
        /// 是否指标
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "is_quota")]
        public virtual int IsQuota
        {
            get { return _isQuota; }
            set { _isQuota = value; }
        }

        /// <summary>
        /// 是否末级
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "is_last")]
        public virtual int IsLast
        {
            get { return _isLast; }
            set { _isLast = value; }
        }

        /// <summary>
        /// 指标Id
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "real_id")]
        public virtual string RealId
        {
            get { return _realId; }
            set { _realId = value; }
        }

        /// <summary>
        /// 有预览权限=10  回归原码=20  免费开放=25 回归可变=30  可变自由=40
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "auth_level")]
        public virtual int AuthLevel
        {
            get { return _authLevel; }
            set { _authLevel = value; }
        }

        /// <summary>
        /// 数据来源
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "data_origin")]
        public virtual string DataOrigin
        {
            get { return _dataOrigin; }
            set { _dataOrigin = value; }
        }

        /// <summary>
        /// 数据状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "data_state")]
        public virtual string DataState
        {
            get { return _dataState; }
            set { _dataState = value; }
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

        /// <summary>
        /// 子集
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "next_list")]
        public virtual List<ProRespQuotaType> NextList
        {
            get { return _NextList; }
            set { _NextList = value; }
        }

        /// <summary>
        /// 用于list排序
        /// </summary>
        /// <param name="other">other</param>
        /// <returns>排序结果</returns>
        public int CompareTo(ProRespQuotaType other)
        {
            // A null other makes this instance sort after it, so nulls gather at the front of an
            // ascending sort.
            if (other == null)
            {
                return 1;
            }

            // The lower ListOrder comes first: a ListOrder of 2 against 5 gives a negative result,
            // so this node sorts ahead. Only equal ListOrder values fall through to the name
            // comparison.
            int sortOrder = this.ListOrder.CompareTo(other.ListOrder);
            if (sortOrder == 0)
            {
                // String.Compare is culture-sensitive. A null TypeName sorts before any non-null
                // TypeName.
                return string.Compare(this.TypeName, other.TypeName);
            }

            return sortOrder;
        }

        /// <summary>
        /// 享租指标标记码，类型码非空且类型码与realid不等时使用类型码，否则置空     (类型码实际上存储的是部分指标的享租指标标记码，旧系统兼容时将享租指标标记码付值给类型码）
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "former_id")]
        public virtual string FormerId
        {
            // There is no setter, so Newtonsoft.Json cannot store a former_id from incoming JSON;
            // when serializing, it writes the derived value.
            get
            {
                // The value is computed here only if OnDeserializedMethod has not already done it.
                // Both places use the same rule, so the cached value is the same whichever runs
                // first.
                if (!patched)
                {
                    // Worked cases: TypeCode "B7" with RealId "A12" gives "B7". Equal codes give
                    // an empty string. Two nulls also compare equal and give an empty string. A
                    // null TypeCode with a non-null RealId gives null.
                    _formerId = string.Equals(TypeCode, RealId, StringComparison.Ordinal) ? string.Empty : TypeCode;
                    patched = true;
                }

                return _formerId;
            }
        }

        /// <summary>
        /// 反序列化执行处理
        /// </summary>
        /// <param name="x">参数</param>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext x)
        {
            // Runs after Newtonsoft.Json has set every property from the JSON, so TypeCode and
            // RealId hold their final values when the result is cached. The patched check keeps an
            // earlier computation from being repeated.
            if (!patched)
            {
                _formerId = string.Equals(TypeCode, RealId, StringComparison.Ordinal) ? string.Empty : TypeCode;
                patched = true;
            }
        }
    }

    /// <summary>
    /// 比较器
    /// </summary>
    public class ProRespQuotaTypeComparer : IEqualityComparer<ProRespQuotaType>
    {
        /// <summary>
        /// 比较方法
        /// </summary>
        /// <param name="x">参数1</param>
        /// <param name="y">参数1</param>
        /// <returns>比较结果</returns>
        public bool Equals(ProRespQuotaType x, ProRespQuotaType y)
        {
            // The same reference, including two nulls, counts as equal without reading TypeCode.
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x is null || y is null)
            {
                return false;
            }

            // Only TypeCode decides equality, compared ordinally and case-sensitively. Nodes that
            // differ in name, order or children but share a TypeCode count as duplicates, and two
            // nodes with a null TypeCode are equal.
            return string.Equals(x.TypeCode, y.TypeCode, StringComparison.Ordinal);
        }

        /// <summary>
        /// 哈希方法
        /// </summary>
        /// <param name="obj">参数</param>
        /// <returns>Hash码</returns>
        public int GetHashCode(ProRespQuotaType obj)
        {
            // Null nodes and null TypeCodes hash to 0. This agrees with Equals, where two null
            // TypeCodes compare equal.
            if (obj is null || obj.TypeCode is null)
            {
                return 0;
            }

            // Equal TypeCodes give equal string hashes, which keeps this method consistent with
            // the ordinal Equals above.
            return obj.TypeCode.GetHashCode();
        }
    }
}
