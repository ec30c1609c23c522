/*
 * JSON envelope for a notice list. Newtonsoft fills the list from data, along with length, code
 * and page_info. Each InnerNotice has no attributes, so it is mapped by its property names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalmeDor
{
    public class ProInnerNotice
    {
        /// <summary>
        /// Null when data is absent; Length is read separately, and nothing here checks it against
        /// the list's count.
        /// </summary>
        [JsonProperty("data")]
        public List<InnerNotice> InnerNoticeList { get; set; }
        [JsonProperty("length")]
        public int Length { get; set; }
        [JsonProperty("code")]
        public int Code { get; set; }
        [JsonProperty("page_info")]
        public PageInfo PageInfo { get; set; }
    }

    public class InnerNotice
    {

        public string Author { get; set; }
        public string Date { get; set; }
        public bool IsEvent { get; set; }
        public string Language { get; set; }
        public int LanguageInt { get; set; }
        public int ID { get; set; }
        public string ParentType { get; set; }
        public string ProductType { get; set; }
        public string ProductTypeName { get; set; }
        /// <summary>
        /// An int here, while InnerNoticeShow.RenewDate is a string, so copying between them needs
        /// a conversion.
        /// </summary>
        public int RenewDate { get; set; }
        public string Source { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
        public string TypeEng { get; set; }
        public long UpdateTime { get; set; }
        public string URL { get; set; }
        /// <summary>
        /// A has_read key present in the JSON overwrites this default.
        /// </summary>
        public int has_read { get; set; } = 0;  //0表示没有来代替本地读取
    }
}
