/*
 * Holds one page of results from the workbench data search. Total counts every match, page and
 * size carry the paging values, and hits holds the returned items as ProRespSdataSearchHit
 * objects. Unlike the other reply classes here, its properties are not virtual, so subclasses
 * cannot override them.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 返回参数:
    /// 工作台之数据检索API
    /// </summary>
    public class ProRespSdataSearch
    {
        #region Variables

        private int _total;

        private int _page;

        private int _size;

        /// <summary>
        /// Stays null when hits is absent from the JSON, so callers should check it before
        /// iterating.
        /// </summary>
        private List<ProRespSdataSearchHit> _hits;
        #endregion

        /// <summary>
        /// 总筛选出的数量
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "total")]
        public int Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// 页数
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "page")]
        public int Page
        {
            get { return _page; }
            set { _page = value; }
        }

        /// <summary>
        /// 页面大小
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "size")]
        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// 检索结果列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "hits")]
        public List<ProRespSdataSearchHit> Hits
        {
            get { return _hits; }
            set { _hits = value; }
        }
    }
}
