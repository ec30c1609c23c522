/*
 * Types for a paged change-notice response read with Newtonsoft.Json: page metadata, counts per
 * category and the notice list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GalmeDor
{
    public class QuotaChangeNotice
    {
        [JsonProperty("page_info")]
        public PageInfo PageInfo { get; set; }


        /// <summary>
        /// This has no JsonProperty, so the JSON key must match the property name; Newtonsoft
        /// matching ignores case.
        /// </summary>
        public List<Category_Nums> category_nums { get; set; }

        [JsonProperty("list")]
        public List<NoticeList> NoticeList { get; set; }
    }


    public class PageInfo
    {
        public int total { get; set; }

        /// <summary>
        /// 每页显示数量
        /// </summary>
        public int page_size { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int current_page { get; set; }

        /// <summary>
        /// 共几页
        /// </summary>
        public int total_page { get; set; }
    }

    /// <summary>
    /// One category and its notice count.
    /// </summary>
    public class Category_Nums
    {
        public string category { get; set; }
        public int num { get; set; }
    }
}
