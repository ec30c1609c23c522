/*
 * The nested update_rule object inside proQuotaInfo, whose four fields are read as raw strings, so
 * release_time is not parsed as a date.
 */
using Newtonsoft.Json;

namespace GalmeDor
{
    public class UpdateRuleStruct
    {
        [JsonProperty("rule_desc")]
        public virtual string RuleDesc { get; set; }

        [JsonProperty("release_time")]
        public virtual string ReleaseTime { get; set; }

        [JsonProperty("rule_full")]
        public virtual string RuleFull { get; set; }

        [JsonProperty("notice")]
        public virtual string Notice { get; set; }
    }
}
