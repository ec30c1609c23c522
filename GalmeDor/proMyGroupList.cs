/*
 * One group entry of ProMyGroupData's list. It shares the group_id and g_name keys with
 * ProMyGroupBase and adds create_time, kept as a raw string.
 */
namespace GalmeDor
{
    public class proMyGroupList
    {
        private string _groupId;
        private string _gName;
        private string _createTime;

        [Newtonsoft.Json.JsonProperty("group_id")]
        public string groupId { get => _groupId; set => _groupId = value; }
        [Newtonsoft.Json.JsonProperty("g_name")]
        public string gName { get => _gName; set => _gName = value; }
        [Newtonsoft.Json.JsonProperty("create_time")]
        public string CreateTime { get => _createTime; set => _createTime = value; }
    }
}
