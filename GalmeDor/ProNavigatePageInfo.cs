/*
 * Holds current page, total pages and page size. With no JsonProperty attributes, any JSON mapping
 * would use these property names as keys.
 */
namespace GalmeDor
{
    public class ProNavigatePageInfo
    {
        private int _currentPage;
        private int _totalPage;
        private int _pageSize;

        public virtual int CurrentPage { get => _currentPage; set => _currentPage = value; }
        public virtual int TotalPage { get => _totalPage; set => _totalPage = value; }
        public virtual int PageSize { get => _pageSize; set => _pageSize = value; }
    }
}
