/*
 * Maps a paged notice response from JSON. ProDataChangeNotice is the root: it takes page_info into
 * a PageInfo and list into a list of DataChangeNotice records, whose snake_case keys are bound
 * through JsonProperty. DataChangeNoticeShow carries the same keys for display, but holds has_read
 * as a bool instead of an int and adds CheckState, a flag with no JsonProperty. All properties
 * only store and return their fields, and no conversion between the two notice classes happens
 * here.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalmeDor
{
    public class ProDataChangeNotice
    {
        //根节点
        private PageInfo _pageInfo;
        private List<DataChangeNotice> _noticeList;
        /// <summary>
        /// If page_info is absent from the JSON, the setter is not called and PageInfo stays null.
        /// </summary>
        [JsonProperty("page_info")]
        public PageInfo PageInfo
        {
            get
            {
                return _pageInfo;
            }
            set
            {
                _pageInfo = value;
            }
        }
        /// <summary>
        /// The same applies to list: a missing key leaves NoticeList null rather than empty, so
        /// callers iterating it need to check first.
        /// </summary>
        [JsonProperty("list")]
        public List<DataChangeNotice> NoticeList
        {
            get
            {
                return _noticeList;
            }
            set
            {
                _noticeList = value;
            }
        }
    }
    /// <summary>
    /// One notice entry. Every key is mapped explicitly, so property names can differ from the JSON
    /// key names.
    /// </summary>
    public class DataChangeNotice
    {
        private string _uniqueId;
        /// <summary>
        /// Timestamps are held as raw strings. Nothing in this class parses them, so their format
        /// is whatever the JSON supplies.
        /// </summary>
        private string _createTime;
        private string _changeType;
        private string _changeLevel;
        private string _effectiveTime;
        private string _changeDescription;
        private string _changeReason;
        /// <summary>
        /// has_read is kept as an integer here, unlike the bool in DataChangeNoticeShow, so code
        /// copying between the two has to convert it.
        /// </summary>
        private int _hasRead;
        private string _link;
        [JsonProperty("unique_id")]
        public string UniqueId
        {
            get
            {
                return _uniqueId;
            }
            set
            {
                _uniqueId = value;
            }
        }
        [JsonProperty("create_time")]
        public string CreateTime
        {
            get
            {
                return _createTime;
            }
            set
            {
                _createTime = value;
            }
        }
        /// <summary>
        /// change_type and change_level are free strings, with no enum or validation applied.
        /// </summary>
        [JsonProperty("change_type")]
        public string ChangeType
        {
            get
            {
                return _changeType;
            }
            set
            {
                _changeType = value;
            }
        }
        [JsonProperty("change_level")]
        public string ChangeLevel
        {
            get
            {
                return _changeLevel;
            }
            set
            {
                _changeLevel = value;
            }
        }
        [JsonProperty("effective_time")]
        public string EffectiveTime
        {
            get
            {
                return _effectiveTime;
            }
            set
            {
                _effectiveTime = value;
            }
        }
        [JsonProperty("change_description")]
        public string ChangeDescription
        {
            get
            {
                return _changeDescription;
            }
            set
            {
                _changeDescription = value;
            }
        }
        [JsonProperty("change_reason")]
        public string ChangeReason
        {
            get
            {
                return _changeReason;
            }
            set
            {
                _changeReason = value;
            }
        }
        [JsonProperty("has_read")]
        public int HasRead
        {
            get
            {
                return _hasRead;
            }
            set
            {
                _hasRead = value;
            }
        }
        [JsonProperty("link")]
        public string Link
        {
            get
            {
                return _link;
            }
            set
            {
                _link = value;
            }
        }
    }
    /// <summary>
    /// Display counterpart of DataChangeNotice. It uses the same JSON keys, so it serializes to the
    /// same key names.
    /// </summary>
    public class DataChangeNoticeShow
    {
        private string _uniqueId;
        private string _createTime;
        private string _changeType;
        private string _changeLevel;
        private string _effectiveTime;
        private string _changeDescription;
        private string _changeReason;
        /// <summary>
        /// A bool here, where DataChangeNotice uses an int for the same has_read key.
        /// </summary>
        private bool _hasRead;
        private string _link;
        /// <summary>
        /// Backs CheckState, which has neither JsonProperty nor JsonIgnore, so Newtonsoft.Json
        /// still writes and reads it under the key CheckState.
        /// </summary>
        private bool _checkState;
        [JsonProperty("unique_id")]
        public string UniqueId
        {
            get
            {
                return _uniqueId;
            }
            set
            {
                _uniqueId = value;
            }
        }
        [JsonProperty("create_time")]
        public string CreateTime
        {
            get
            {
                return _createTime;
            }
            set
            {
                _createTime = value;
            }
        }
        [JsonProperty("change_type")]
        public string ChangeType
        {
            get
            {
                return _changeType;
            }
            set
            {
                _changeType = value;
            }
        }
        [JsonProperty("change_level")]
        public string ChangeLevel
        {
            get
            {
                return _changeLevel;
            }
            set
            {
                _changeLevel = value;
            }
        }
        [JsonProperty("effective_time")]
        public string EffectiveTime
        {
            get
            {
                return _effectiveTime;
            }
            set
            {
                _effectiveTime = value;
            }
        }
        [JsonProperty("change_description")]
        public string ChangeDescription
        {
            get
            {
                return _changeDescription;
            }
            set
            {
                _changeDescription = value;
            }
        }
        [JsonProperty("change_reason")]
        public string ChangeReason
        {
            get
            {
                return _changeReason;
            }
            set
            {
                _changeReason = value;
            }
        }
        /// <summary>
        /// Serialized under has_read as true or false, not as the integer used by DataChangeNotice.
        /// </summary>
        [JsonProperty("has_read")]
        public bool HasRead
        {
            get
            {
                return _hasRead;
            }
            set
            {
                _hasRead = value;
            }
        }
        [JsonProperty("link")]
        public string Link
        {
            get
            {
                return _link;
            }
            set
            {
                _link = value;
            }
        }
        /// <summary>
        /// Starts false on each new instance. Only an explicit assignment or a CheckState key in
        /// the JSON changes it.
        /// </summary>
        public bool CheckState
        {
            get
            {
                return _checkState;
            }

            set
            {
                _checkState = value;
            }
        }
    }
}
