/*
 * Holds one header row's settings: a row number, a HeaderDetail list, a HeaderDefObjMore
 * definition, a group name and an integer exposed as mergeByDate. Every property only reads or
 * writes its private field, with no checks, so the reference-typed ones stay null until assigned.
 * Newtonsoft.Json writes and reads the first five under their property names. The three marked
 * JsonIgnore exist only in memory.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalmeDor
{
    public class HeaderInfo
    {
        /// <summary>
        /// 表头行（从1开始）
        /// </summary>
        private int _iRow;

        /// <summary>
        /// 包含的字段列表（可能为空）
        /// </summary>
        private List<HeaderDetail> _cols;

        private HeaderDefObjMore _baseDef;

        private string _groupName;

        /// <summary>
        /// Backs mergeByDate. The JSON key comes from the property name, so renaming this field
        /// does not change serialized output.
        /// </summary>
        private int _mergeData;


        private bool _iChecked;
        private string _groupApiName;
        private string _dataSort;

        /// <summary>
        /// 表头行（从1开始）
        /// </summary>
        public int iRow
        {
            get
            {
                return _iRow;
            }

            set
            {
                _iRow = value;
            }
        }

        /// <summary>
        /// 包含的字段列表（可能为空）
        /// </summary>
        public List<HeaderDetail> cols
        {
            get
            {
                return _cols;
            }
            set
            {
                _cols = value;
            }
        }

        public HeaderDefObjMore baseDef
        {
            get
            {
                return _baseDef;
            }

            set
            {
                _baseDef = value;
            }
        }

        public string groupName
        {
            get
            {
                return _groupName;
            }

            set
            {
                _groupName = value;
            }
        }

        /// <summary>
        /// Although the names differ, get and set go straight to _mergeData, and no conversion is
        /// applied to the stored integer.
        /// </summary>
        public int mergeByDate
        {
            get
            {
                return _mergeData;
            }

            set
            {
                _mergeData = value;
            }
        }

        /// <summary>
        /// Newtonsoft.Json skips this property, so after deserialization it is false until code
        /// sets it.
        /// </summary>
        [JsonIgnore]
        public bool iChecked
        {
            get
            {
                return _iChecked;
            }

            set
            {
                _iChecked = value;
            }
        }
        [JsonIgnore]
        public string groupApiName
        {
            get
            {
                return _groupApiName;
            }

            set
            {
                _groupApiName = value;
            }
        }
        [JsonIgnore]
        public string dataSort
        {
            get
            {
                return _dataSort;
            }

            set
            {
                _dataSort = value;
            }
        }
    }
}
