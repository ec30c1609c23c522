/*
 * One step of a quota's category path, mapped from lowercase JSON keys, with QuotaId linking the
 * step back to its quota.
 */
using Newtonsoft.Json;

namespace GalmeDor
{
    public class TypeAllPath
    {
        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("code")]
        public virtual string Code { get; set; }

        [JsonProperty("quota_id")]
        public virtual string QuotaId { get; set; }

    }
}
