/*
 * Wraps the group entry list read from the JSON key group_info_list. The list is null until
 * assigned.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    public class ProMyGroupData
    {
        private List<proMyGroupList> _proMyGroupLists;

        [Newtonsoft.Json.JsonProperty("group_info_list")]
        public List<proMyGroupList> ProMyGroupLists { get => _proMyGroupLists; set => _proMyGroupLists = value; }
    }
}
