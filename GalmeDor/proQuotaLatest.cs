/*
 * Bundles a WORKSPACE_MODE value, a ProMyGroupBase group and a list of ProQuotaInfoShow. With no
 * JsonProperty attributes, its camelCase property names serve as the JSON keys.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using EvroRel;

namespace GalmeDor
{
    public class proQuotaLatest
    {
        public virtual WORKSPACE_MODE latestType { get; set; }

        public virtual ProMyGroupBase groupInfo { get; set; }

        public virtual List<ProQuotaInfoShow> latestQuotaInfo { get; set; }
    }
}
