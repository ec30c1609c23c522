/*
 * Data shapes for a paged quota change notice read by Json.NET, made of paging info, per-category
 * counts and the notice list. PageInfo and Category_Nums use snake_case property names that match
 * their JSON keys.
 */
namespace GalmeDor {
    using Newtonsoft.Json;

    using System.Collections.Generic;

    /// <summary>
    /// Nothing keeps total_page consistent with total and page_size.
    /// </summary>
    public class PageInfo {
        private int _total;
        private int _pageSize;
        private int _currentPage;
        private int _totalPage;
        public int total {
            get => _total;
            set => _total = value;
        }

        public int page_size {
            get => _pageSize;
            set => _pageSize = value;
        }

        public int current_page {
            get => _currentPage;
            set => _currentPage = value;
        }

        public int total_page {
            get => _totalPage;
            set => _totalPage = value;
        }
    }

    /// <summary>
    /// Holds one category and its count.
    /// </summary>
    public class Category_Nums {
        private string _category;
        private int _num;
        public string category {
            get => _category;
            set => _category = value;
        }

        public int num {
            get => _num;
            set => _num = value;
        }
    }

    /// <summary>
    /// category_nums binds by its own name, while page_info and list are mapped through
    /// JsonProperty.
    /// </summary>
    public class QuotaChangeNotice {
        private PageInfo _pageInfo;

        private List<Category_Nums> _categoryNums;

        private List<NoticeList> _noticeList;

        [JsonProperty("page_info")]
        public PageInfo PageInfo {
            get => this._pageInfo;
            set => this._pageInfo = value;
        }

        public List<Category_Nums> category_nums {
            get => _categoryNums;
            set => _categoryNums = value;
        }

        [JsonProperty("list")]
        public List<NoticeList> NoticeList {
            get => this._noticeList;
            set => this._noticeList = value;
        }
    }
}
