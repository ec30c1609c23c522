/*
 * Plain serializable holders: HeaderInfo carries a row number, a list of HeaderDetail entries and
 * settings shared by the group, and each HeaderDetail carries a column number, a date flag string
 * and its own HeaderDefObjMore. Most properties have no JsonProperty attribute, so Newtonsoft
 * writes them under their declared names, such as iRow, cols and iCol.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace GalmeDor
{
    public class HeaderDetail
    {
        private int col;
        public int iCol { get { return col; } set { col = value; } }

        private string alikeCol;
        /// <summary>
        /// JsonIgnore keeps AlikeCol out of Newtonsoft output and leaves it unset when JSON is
        /// read, so it exists only in memory.
        /// </summary>
        [JsonIgnore]
        public string AlikeCol { get { return alikeCol; } set { alikeCol = value; } }

        private string _isDate;
        public string IsDate { get { return _isDate; } set { _isDate = value; } }

        private HeaderDefObjMore _def;
        public HeaderDefObjMore def
        {
            get { return _def; }
            set { _def = value; }
        }
    }

    public class HeaderInfo
    {
        private int row;
        public int iRow { get { return row; } set { row = value; } }

        /// <summary>
        /// cols starts null, so a list must be assigned before entries are added.
        /// </summary>
        private List<HeaderDetail> _cols;
        public List<HeaderDetail> cols
        {
            get { return _cols; }
            set { _cols = value; }
        }

        private HeaderDefObjMore _baseDef;
        public HeaderDefObjMore baseDef
        {
            get { return _baseDef; }
            set { _baseDef = value; }
        }

        private string _groupName;
        public string groupName { get { return _groupName; } set { _groupName = value; } }

        private int _mergeByDate;
        public int mergeByDate { get { return _mergeByDate; } set { _mergeByDate = value; } }

        private bool _iChecked;
        /// <summary>
        /// iChecked, groupApiName and dataSort are all JsonIgnore'd and are not kept across a JSON
        /// round trip.
        /// </summary>
        [JsonIgnore]
        public bool iChecked { get { return _iChecked; } set { _iChecked = value; } }

        private string _groupApiName;
        [JsonIgnore]
        public string groupApiName { get { return _groupApiName; } set { _groupApiName = value; } }

        private string _sort;
        /// <summary>
        /// The property dataSort is backed by the field _sort.
        /// </summary>
        [JsonIgnore]
        public string dataSort { get { return _sort; } set { _sort = value; } }
    }
}
