/*
 * Carries the paging state that the server returns beside a list, under the JSON keys total,
 * page_size, current_page and total_page; ProRespMyQuota holds one under page_info. Every property
 * reads and writes its field directly, so nothing here works out TotalPage from Total and PageSize
 * or checks that CurrentPage lies within range.
 */
namespace GalmeDor
{
    /// <summary>
    /// 分页信息返回类
    /// </summary>
    public class ProPageInfo
    {
        #region Variables

        private int _total;

        private int _pageSize;

        private int _currentPage;

        private int _totalPage;

        #endregion

        /// <summary>
        /// 总数量
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "total")]
        public virtual int Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// 每页数量
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "page_size")]
        public virtual int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }


        /// <summary>
        /// 当前页码
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "current_page")]
        public virtual int CurrentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }


        /// <summary>
        /// 总页码
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "total_page")]
        public virtual int TotalPage
        {
            get { return _totalPage; }
            set { _totalPage = value; }
        }
    }
}
