/*
 * Envelope of a paged notice-list response. The InnerNotice items sit under data, with length,
 * code and page_info beside them, each mapped by a JsonProperty attribute.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    public class ProInnerNotice
    {
        [Newtonsoft.Json.JsonProperty(PropertyName = "data")] public List<InnerNotice> InnerNoticeList { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "length")] public int Length { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "code")] public int Code { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "page_info")] public PageInfo PageInfo { get; set; }
    }
}
