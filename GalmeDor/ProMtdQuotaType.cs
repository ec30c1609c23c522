/*
 * Describes one quota category as a JSON record and gives it a sort order. Newtonsoft.Json
 * attributes bind its properties to snake_case keys. CompareTo ranks entries by listOrder first
 * and TypeName second, so List.Sort orders them by list order and uses names to break ties.
 * proRespEntQuota wraps a list of these entries under the key "my_quota_list".
 */
using System;
using System.Collections.Generic;

namespace GalmeDor
{
    public class ProMtdQuotaType : IComparable<ProMtdQuotaType>
    {
        private string _typeCode;
        private string _typeName;
        private string _typeNameEn;
        private string _parentCode;
        private int _typeLevel;
        private string _typeAll;
        private int _listOrder;
        private int _isQuota;
        private int _authLevel;
        private string _dataOrigin;

        [Newtonsoft.Json.JsonProperty("type_code")]
        public virtual string TypeCode { get => _typeCode; set => _typeCode = value; }
        [Newtonsoft.Json.JsonProperty("type_name")]
        public virtual string TypeName { get => _typeName; set => _typeName = value; }
        [Newtonsoft.Json.JsonProperty("type_name_en")]
        public virtual string TypeNameEn { get => _typeNameEn; set => _typeNameEn = value; }
        [Newtonsoft.Json.JsonProperty("parent_code")]
        public virtual string ParentCode { get => _parentCode; set => _parentCode = value; }
        [Newtonsoft.Json.JsonProperty("type_level")]
        public virtual int TypeLevel { get => _typeLevel; set => _typeLevel = value; }
        [Newtonsoft.Json.JsonProperty("type_all")]
        public virtual string TypeAll { get => _typeAll; set => _typeAll = value; }
        /// <summary>
        /// The JSON key comes from the attribute, so the lowercase C# names of this and the next
        /// three properties can change without altering the wire format.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("list_order")]
        public virtual int listOrder { get => _listOrder; set => _listOrder = value; }
        [Newtonsoft.Json.JsonProperty("is_quota")]
        public virtual int isQuota { get => _isQuota; set => _isQuota = value; }
        [Newtonsoft.Json.JsonProperty("auth_level")]
        public virtual int authLevel { get => _authLevel; set => _authLevel = value; }
        [Newtonsoft.Json.JsonProperty("data_origin")]
        public virtual string dataOrigin { get => _dataOrigin; set => _dataOrigin = value; }

        /// <summary>
        /// Example: listOrder 2 against 5 gives a negative result, so this entry sorts first. Equal
        /// listOrder values fall through to the name comparison.
        /// </summary>
        public int CompareTo(ProMtdQuotaType other)
        {
            // A null other ranks below any instance, so nulls sort to the front.
            if (other == null)
                return 1;
            var tmpRes = this.listOrder.CompareTo(other.listOrder);
            if (tmpRes == 0)
                return string.Compare(this.TypeName, other.TypeName);
            else
                return tmpRes;

        }
    }


    public class proRespEntQuota
    {
        private List<ProMtdQuotaType> _myQuotaList;

        [Newtonsoft.Json.JsonProperty("my_quota_list")]
        public virtual List<ProMtdQuotaType> myQuotaList { get => _myQuotaList; set => _myQuotaList = value; }
    }
}
