/*
 * Carries a group id and name. The attributes bind them to the JSON keys group_id and g_name,
 * whatever the property names say.
 */
namespace GalmeDor
{
    public class ProMyGroupBase
    {
        private string _groupId;
        private string _groupName;

        [Newtonsoft.Json.JsonProperty("group_id")]
        public string groupId { get => _groupId; set => _groupId = value; }
        [Newtonsoft.Json.JsonProperty("g_name")]
        public string groupName { get => _groupName; set => _groupName = value; }
    }
}
