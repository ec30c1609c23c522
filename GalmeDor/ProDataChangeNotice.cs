/*
 * Models a paged JSON response: ProDataChangeNotice reads page_info into PageInfo and list into
 * DataChangeNotice items, and each item maps snake_case keys onto properties through JsonProperty.
 * DataChangeNoticeShow uses the same keys but types has_read as bool and adds CheckState. Every
 * time value is kept as a string, so no date parsing happens in these types.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalmeDor
{
    public class ProDataChangeNotice
    {
        private PageInfo _page;
        [JsonProperty("page_info")]
        public PageInfo PageInfo { get { return _page; } set { _page = value; } }

        /// <summary>
        /// NoticeList stays null, not empty, when the list key is absent from the JSON.
        /// </summary>
        private List<DataChangeNotice> _noticeList;
        [JsonProperty("list")]
        public List<DataChangeNotice> NoticeList { get { return _noticeList; } set { _noticeList = value; } }
    }


    public class DataChangeNotice
    {
        private string uniqueId;
        [JsonProperty("unique_id")]
        public string UniqueId { get { return uniqueId; } set { uniqueId = value; } }

        private string createTime;
        [JsonProperty("create_time")]
        public string CreateTime { get { return createTime; } set { createTime = value; } }

        private string changeType;
        [JsonProperty("change_type")]
        public string ChangeType { get { return changeType; } set { changeType = value; } }

        private string changeLevel;
        [JsonProperty("change_level")]
        public string ChangeLevel { get { return changeLevel; } set { changeLevel = value; } }

        private string effectiveTime;
        [JsonProperty("effective_time")]
        public string EffectiveTime { get { return effectiveTime; } set { effectiveTime = value; } }

        private string changeDesc;
        [JsonProperty("change_description")]
        public string ChangeDescription { get { return changeDesc; } set { changeDesc = value; } }

        private string changeReason;
        [JsonProperty("change_reason")]
        public string ChangeReason { get { return changeReason; } set { changeReason = value; } }

        /// <summary>
        /// has_read is an int here, while DataChangeNoticeShow holds the same key as a bool, so
        /// copying one into the other needs an explicit conversion.
        /// </summary>
        private int hasRead;
        [JsonProperty("has_read")]
        public int HasRead { get { return hasRead; } set { hasRead = value; } }

        private string link;
        [JsonProperty("link")]
        public string Link { get { return link; } set { link = value; } }
    }

    /// <summary>
    /// Shares every JSON key with DataChangeNotice, but it is a separate type with no inheritance,
    /// so a key renamed in one class is not renamed in the other.
    /// </summary>
    public class DataChangeNoticeShow
    {
        private string uniqueId;
        [JsonProperty("unique_id")]
        public string UniqueId { get { return uniqueId; } set { uniqueId = value; } }

        private string createTime;
        [JsonProperty("create_time")]
        public string CreateTime { get { return createTime; } set { createTime = value; } }

        private string changeType;
        [JsonProperty("change_type")]
        public string ChangeType { get { return changeType; } set { changeType = value; } }

        private string changeLevel;
        [JsonProperty("change_level")]
        public string ChangeLevel { get { return changeLevel; } set { changeLevel = value; } }

        private string effectiveTime;
        [JsonProperty("effective_time")]
        public string EffectiveTime { get { return effectiveTime; } set { effectiveTime = value; } }

        private string changeDesc;
        [JsonProperty("change_description")]
        public string ChangeDescription { get { return changeDesc; } set { changeDesc = value; } }

        private string changeReason;
        [JsonProperty("change_reason")]
        public string ChangeReason { get { return changeReason; } set { changeReason = value; } }

        private bool hasRead;
        [JsonProperty("has_read")]
        public bool HasRead { get { return hasRead; } set { hasRead = value; } }

        private string link;
        [JsonProperty("link")]
        public string Link { get { return link; } set { link = value; } }

        /// <summary>
        /// CheckState defaults to false and has neither JsonProperty nor JsonIgnore, so Newtonsoft
        /// still writes and reads it under the name CheckState.
        /// </summary>
        private bool _checkState;
        public bool CheckState { get { return _checkState; } set { _checkState = value; } }
    }
}
