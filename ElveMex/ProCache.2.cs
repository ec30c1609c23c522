/*
 * Keeps a local cache of indicator categories and indicator details, backed by a file that the
 * constructor creates from the embedded Resource.quota bytes when it is missing. Category lists of
 * ProRespQuotaType go into quota_info. Detail objects of two shapes, proQuotaInfo and
 * proMyGroupInfo, go into quota_full_info, replacing any earlier rows for the same id.
 * GetCacheQuotaInfo reads categories back, and QueryQuotaFullInfo reads details for a
 * comma-separated id list in one language. The only per-instance state the methods share is
 * quota_dbFileName, which the read path checks for existence before querying.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using GalmeDor;

namespace ElveMex
{
    /// <summary>
    /// Local cache of the indicator category tree (quota_info) and indicator details
    /// (quota_full_info), both held in the database reached through ProConfig.EVRIVOData. Each
    /// indicator is stored as two rows with the same quota_id: one with quota_lang "ch" and one
    /// with "en".
    /// </summary>
    public class ProCache
    {
        /// <summary>
        /// Absolute path of the cache file. cache_检查指标数据库是否存在 tests only this path, so category
        /// reads return null when the file is gone.
        /// </summary>
        private string quota_dbFileName = string.Empty;
        private readonly string db_encrypt_name = ProEParam.获取数据纽带名称();
        private readonly string db_index_src = ProEParam.获取启动地址源2();
        /// <summary>
        /// A relative name is resolved against the current working directory before the file is
        /// created if missing. Constructing the object is the only point where the file gets
        /// created, so it must happen before any read.
        /// </summary>
        public ProCache(string chFileName)
        {
            quota_dbFileName = Path.GetFullPath(chFileName);
            cache_检查创建quota_db(quota_dbFileName);
        }

        /// <summary>
        /// Loads a whole category list, one insert per item, with each item mapped by the
        /// single-item overload below.
        /// </summary>
        private void cache_插入指标(List<ProRespQuotaType> proTypeList, bool deleteExists)
        {
            try
            {
                //清空指标分类表
                if (deleteExists)
                {
                    cache_清除指标分类数据();
                }

                //插入指标分类数据
                foreach (ProRespQuotaType item in proTypeList)
                {
                    //分组及指标数据
                    if (item is ProRespQuotaType)
                    {
                        ProRespQuotaType itemquota = item as ProRespQuotaType;
                        if (itemquota != null) cache_插入指标(itemquota);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog("插入缓存指标表异常", ex);

            }

        }

        /// <summary>
        /// Takes a mixed list of detail objects. Each proQuotaInfo or proMyGroupInfo is inserted
        /// with fromQueryShow true, so its existing rows are deleted first; deleteExists
        /// additionally empties the whole detail table up front.
        /// </summary>
        private void cache_插入指标扩展信息(List<object> items, bool deleteExists)
        {
            try
            {
                //清空扩展指标表
                if(deleteExists)
                {
                    cache_清除指标扩展数据();
                }

                //插入指标扩展数据
                foreach (var item in items)
                {
                    //分组及指标数据
                    if (item is proQuotaInfo)
                    {
                        proQuotaInfo itemquota = item as proQuotaInfo;

                        if (itemquota != null) cache_插入指标(itemquota, true);
                    }
                    // An element that matches neither type check falls through both blocks and is
                    // ignored without a log entry.
                    if (item is proMyGroupInfo)
                    {
                        proMyGroupInfo itemquota = item as proMyGroupInfo;

                        if (itemquota != null) cache_插入指标(itemquota, true);                        
                    }

                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog("插入缓存指标扩展表异常", ex);

            }

        }

        /// <summary>
        /// Passes search_quby true and search_all false, which takes the auth_level == 1 branch of
        /// cache_SearchQuotaType. The result is null, not an empty list, when the cache file does
        /// not exist.
        /// </summary>
        public List<ProRespQuotaType> GetCacheQuotaInfo(LangString lang)
        {
            List<ProRespQuotaType> proTypes = cache_SearchQuotaType(true, false, lang);

            return proTypes;

        }

        /// <summary>
        /// Maps one category object to a quota_info row field by field. A null item is logged and
        /// nothing is inserted, and no check is made for an existing row with the same type_code.
        /// </summary>
        private void cache_插入指标(ProRespQuotaType item)
        {
            IFreeSql EVRIVODataBase = ProConfig.EVRIVOData;

            quota_info info = new quota_info();
            if (item != null)
            {
                info.type_code = item.TypeCode;
                info.type_name = item.TypeName;
                info.type_name_en = item.TypeNameEn;
                info.type_parent = item.ParentCode;
                info.type_all = item.TypeAll;
                info.type_level = item.TypeLevel;
                info.list_order = item.ListOrder;
                info.is_quota = item.IsQuota;
                info.auth_level = item.AuthLevel;
                // A missing origin is stored as "evrivo", so the column is never null for rows
                // written here.
                info.data_origin = item.DataOrigin == null ? "evrivo" : item.DataOrigin;
                info.data_state = item.DataState;

                EVRIVODataBase.Insert<quota_info>(info).ExecuteAffrows();
            }
            else
            {
                LogUtil.WriteLog("插入缓存指标表异常", "item值为空");
            }

        }

        /// <summary>
        /// Builds the Chinese and English rows from one object. Shared fields are copied the same
        /// way into both rows, and language-specific text comes from the En-suffixed properties.
        /// country and currency are fixed at "cn" and "cny" in both rows.
        /// </summary>
        private void cache_插入指标(proQuotaInfo item, bool fromQueryShow)
        {
            IFreeSql EVRIVODataBase = ProConfig.EVRIVOData;

            // Deleting by quota_id before inserting makes repeated loads of the same indicator
            // replace its pair of rows instead of adding duplicates.
            if (fromQueryShow)
            {
                EVRIVODataBase.Delete<quota_full_info>().Where(a => a.quota_id == item.QuotaId).ExecuteAffrows();

            }
            if (item != null)
            {
                quota_full_info info = new quota_full_info();

                List<quota_full_info> infoList = new List<quota_full_info>();

                info.quota_id = item.QuotaId;
                info.quota_name = item.QuotaName;
                info.quota_lang = "ch";
                info.unit = item.Unit;
                info.data_source = item.Source;
                info.country = "cn";
                info.frequency = item.Frequency;
                info.currency = "cny";
                info.list_order = item.ListOrder;
                info.value_type = item.ValueType;
                info.spec = item.Spec;
                info.area = item.Area;
                // The enum is stored as its integer value. QueryQuotaFullInfo casts it back to
                // DATA_CALC_TYPE when reading.
                info.refer_type = (int)item.ReferType;
                info.refer_info = item.ReferInfo;
                info.tags = item.Tags;
                info.type_code = item.TypeCode;
                info.type_all_code = item.TypeAllCode;
                info.type_all = item.TypeAllName;
                info.auth_level = item.AuthLevel;
                info.data_start = item.DataStart;
                info.data_end = item.DataLatest;
                // The origin is the first character of the id, e.g. "A1024" gives "A". Ids of
                // length 0 or 1 fall back to "evrivo".
                info.data_origin = item.QuotaId.Length>1? item.QuotaId.Substring(0, 1):"evrivo";
                info.dec_precision = item.Precision;
                info.data_state = item.DataState;
                info.latest_update = item.LatestUpdate;
                info.mark = item.Mark;
                // Timestamps are year-first text with a 24-hour clock and milliseconds, so they
                // sort as strings. Each field reads the clock separately.
                info.create_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                info.update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");


                infoList.Add(info);

                quota_full_info info_en = new quota_full_info();

                info_en.quota_id = item.QuotaId;
                info_en.quota_name = item.QuotaNameEn;
                info_en.quota_lang = "en";
                info_en.unit = item.UnitEn;
                info_en.data_source = item.SourceEn;
                info_en.country = "cn";
                info_en.frequency = item.FrequencyEn;
                info_en.currency = "cny";
                info_en.list_order = item.ListOrder;
                info_en.value_type = item.ValueType;
                info_en.spec = item.SpecEn;
                info_en.area = item.AreaEn;
                info_en.refer_type = (int)item.ReferType;
                info_en.refer_info = item.ReferInfo;
                // The English row always gets empty tags, so English queries return "" for Tags
                // while Chinese rows keep item.Tags.
                info_en.tags = "";
                info_en.type_code = item.TypeCode;
                info_en.type_all_code = item.TypeAllCode;
                info_en.type_all = item.TypeAllNameEn;
                info_en.auth_level = item.AuthLevel;
                info_en.data_start = item.DataStart;
                info_en.data_end = item.DataLatest;
                info_en.data_origin = item.QuotaId.Length > 1 ? item.QuotaId.Substring(0, 1) : "evrivo";
                info_en.dec_precision = item.Precision;
                info_en.data_state = item.DataState;
                info_en.latest_update = item.LatestUpdate;
                info_en.mark = item.Mark;
                info_en.create_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                info_en.update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

                infoList.Add(info_en);


                // Both language rows go to the database in a single insert call.
                EVRIVODataBase.Insert<quota_full_info>(infoList).ExecuteAffrows();

            }
            else
            {
                LogUtil.WriteLog("插入缓存指标扩展表异常", "item值为空");
            }

        }

        /// <summary>
        /// Same two-row mapping for the other detail shape, whose property names differ (Quotaid,
        /// EnQuotaName, EnUnit and so on). Its ReferType is stored without a cast, the Chinese spec
        /// is always empty, and the English mark comes from EnMark.
        /// </summary>
        private void cache_插入指标(proMyGroupInfo item, bool fromQueryShow)
        {
            IFreeSql EVRIVODataBase = ProConfig.EVRIVOData;

            if (fromQueryShow)
            {
                EVRIVODataBase.Delete<quota_full_info>().Where(a => a.quota_id == item.Quotaid).ExecuteAffrows();

            }
            if (item != null)
            {
                quota_full_info info = new quota_full_info();
                List<quota_full_info> infoList = new List<quota_full_info>();

                info.quota_id = item.Quotaid;
                info.quota_name = item.QuotaName;
                info.quota_lang = "ch";
                info.unit = item.Unit;
                info.data_source = item.Source;
                info.country = "cn";
                info.frequency = item.Frequency;
                info.currency = "cny";
                info.list_order = item.ListOrder;
                info.value_type = item.ValueType;
                info.spec = "";
                info.area = item.Area;
                info.refer_type = item.ReferType;
                info.refer_info = item.ReferInfo;
                info.tags = item.Tags;
                info.type_code = item.TypeCode;
                info.type_all_code = item.TypeAllCode;
                info.type_all = item.AllType;
                info.auth_level = item.AuthLevel;
                info.data_start = item.DataStart;
                info.data_end = item.DataEnd;
                // Takes the first character with no length fallback. An id "A" gives "A" here,
                // whereas the proQuotaInfo overload stores "evrivo" for it.
                info.data_origin = item.Quotaid.Substring(0, 1);
                info.dec_precision = item.Precision;
                info.data_state = item.DataState;
                info.latest_update = item.LatestUpdate;
                info.mark = item.Mark;
                info.create_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                info.update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

                infoList.Add(info);


                quota_full_info info_en = new quota_full_info();

                info_en.quota_id = item.Quotaid;
                info_en.quota_name = item.EnQuotaName;
                info_en.quota_lang = "en";
                info_en.unit = item.EnUnit;
                info_en.data_source = item.EnSource;
                info_en.country = "cn";
                info_en.frequency = item.EnFrequency;
                info_en.currency = "cny";
                info_en.list_order = item.ListOrder;
                info_en.value_type = item.ValueType;
                info_en.spec = item.SpecEn;
                info_en.area = item.AreaEn;
                info_en.refer_type = item.ReferType;
                info_en.refer_info = item.ReferInfo;
                info_en.tags = "";
                info_en.type_code = item.TypeCode;
                info_en.type_all_code = item.TypeAllCode;
                info_en.type_all = item.EnTypeAll;
                info_en.auth_level = item.AuthLevel;
                info_en.data_start = item.DataStart;
                info_en.data_end = item.DataEnd;
                info_en.data_origin = item.Quotaid.Substring(0, 1);
                info_en.dec_precision = item.Precision;
                info_en.data_state = item.DataState;
                info_en.latest_update = item.LatestUpdate;
                info_en.mark = item.EnMark;
                info_en.create_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                info_en.update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

                infoList.Add(info_en);

                EVRIVODataBase.Insert<quota_full_info>(infoList).ExecuteAffrows();

            }
            else
            {
                LogUtil.WriteLog("插入缓存指标扩展表异常", "item值为空");
            }

        }

        /// <summary>
        /// Returns detail rows for the given ids in one language, in the order the database returns
        /// them rather than the order of quotaIds. Ids that are not cached are simply absent from
        /// the result. Any exception yields an empty list.
        /// </summary>
        public List<ProQuotaInfoShow> QueryQuotaFullInfo(string quotaIds, LangString lang)
        {
            IFreeSql EVRIVODataBase = ProConfig.EVRIVOData;
            List<ProQuotaInfoShow> proQuotas = new List<ProQuotaInfoShow>();
            string load_oper = default;

            try
            {
                
                //处理指标ID列表
                string[] quotaIdArray = default;
            
                // Ids are split on commas with no trimming, so "A1, B2" looks up "A1" and " B2".
                quotaIdArray = quotaIds.Split(',');
                string whereRange = "";
                foreach (var item in quotaIdArray)
                {
                    // Builds a quoted list, e.g. "A1,B2" gives "'A1','B2',". Only its length is
                    // tested below; the query itself filters on quotaIdArray.
                    whereRange += string.Format("'{0}',", item);
                }


                if (whereRange.Length > 1)
                {

                    List<quota_full_info> quotas;

                    // LangString.ch selects the Chinese rows, and every other value selects the
                    // English rows.
                    if (lang == LangString.ch)
                        quotas = EVRIVODataBase.Select<quota_full_info>().Where(a => (a.quota_lang == "ch") && quotaIdArray.Contains(a.quota_id)).ToList();
                    else
                        quotas = EVRIVODataBase.Select<quota_full_info>().Where(a => (a.quota_lang == "en") && quotaIdArray.Contains(a.quota_id)).ToList();


                    load_oper = lang == LangString.ch?"[下载]":"[download]";

                    foreach (quota_full_info item1 in quotas)
                    {
                        ProQuotaInfoShow one = new ProQuotaInfoShow();

                        // Rows whose data_state is "download" get a language-specific prefix. For
                        // example, "GDP" in English becomes "[download]GDP".
                        string quotaName = item1.data_state == "download" ? load_oper + item1.quota_name.ToString() : item1.quota_name.ToString();

                        // Numeric fields go through ToString and int.Parse. A null column or an
                        // unparsable value throws into the catch below, so one bad row empties the
                        // whole result.
                        one.AuthLevel = int.Parse(item1.auth_level.ToString());
                        // CheckState and OrderValue are fixed values for every returned row, not
                        // read from the cache.
                        one.CheckState = true;
                        one.DataEnd = item1.data_end.ToString();
                        one.DataStart = item1.data_start.ToString();
                        one.DataState = item1.data_state;
                        one.Frequency = item1.frequency.ToString();
                        one.ListOrder = int.Parse(item1.list_order.ToString());
                        one.Mark = item1.mark.ToString();
                        one.OrderValue = 0;
                        one.Precision = int.Parse(item1.dec_precision.ToString());
                        one.QuotaId = item1.quota_id.ToString();
                        one.QuotaName = quotaName;
                        one.ReferInfo = item1.refer_info.ToString();
                        one.ReferType = (DATA_CALC_TYPE)item1.refer_type;
                        one.Source = item1.data_source.ToString();
                        one.Tags = item1.tags.ToString();
                        one.TypeAllName = item1.type_all.ToString();
                        one.TypeCode = item1.type_code.ToString();
                        one.Unit = item1.unit.ToString();
                        one.ValueType = item1.value_type.ToString();
                        one.LatestUpdate = item1.latest_update.ToString();
                        proQuotas.Add(one);
                    }
                }

                return proQuotas;
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog("查询缓存指标包...异常", ex);
                return new List<ProQuotaInfoShow>();
            }
        }

        /// <summary>
        /// When both flags are true, categories with auth_level &gt;= 30 are selected; otherwise
        /// only those with auth_level == 1 are. Results are sorted by type_level, then by
        /// list_order within each level.
        /// </summary>
        private List<ProRespQuotaType> cache_SearchQuotaType(bool search_quby, bool search_all, LangString lang)
        {

            if (cache_检查指标数据库是否存在() == false)
            {
                // Returning null here lets callers tell a missing cache file apart from an empty
                // table.
                return null;
            }

            IFreeSql EVRIVODataBase = ProConfig.EVRIVOData;
            List<quota_info> quotaInfolist;

            if (search_all && search_quby)
            {
                quotaInfolist = EVRIVODataBase.Select<quota_info>().Where(a => a.auth_level >= 30).OrderBy("type_level,list_order ASC").ToList();

            }
            else
            {
                quotaInfolist = EVRIVODataBase.Select<quota_info>().Where(a => a.auth_level == 1).OrderBy("type_level,list_order ASC").ToList();
            }


            List <ProRespQuotaType> proTypeLists = new List<ProRespQuotaType>();

            foreach (quota_info infoobj in quotaInfolist)
            {
                ProRespQuotaType infoResp = new ProRespQuotaType();

                infoResp.TypeCode = infoobj.type_code.ToString();
                infoResp.TypeName = infoobj.type_name.ToString();
                infoResp.TypeNameEn = infoobj.type_name_en.ToString();
                infoResp.TypeAll = infoobj.type_all.ToString();
                infoResp.ParentCode = infoobj.type_parent.ToString();
                // These conversions are not wrapped in a try block, so a null or non-numeric
                // column propagates the exception to the caller of GetCacheQuotaInfo.
                infoResp.TypeLevel = int.Parse(infoobj.type_level.ToString());
                infoResp.ListOrder = int.Parse(infoobj.list_order.ToString());
                infoResp.IsQuota = int.Parse(infoobj.is_quota.ToString());
                infoResp.AuthLevel = int.Parse(infoobj.auth_level.ToString());
                infoResp.DataOrigin = infoobj.data_origin;
                proTypeLists.Add(infoResp);
            }

            return proTypeLists;

        }

        /// <summary>
        /// Leaves an existing file untouched. Only a missing file is created, and its content is
        /// copied from the embedded template.
        /// </summary>
        private void cache_检查创建quota_db(string chFileName)
        {
            quota_dbFileName = chFileName;

            if (!File.Exists(quota_dbFileName))
            {
                string xmlFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "smmxlsx", "quota.dbo");

                if (!File.Exists(quota_dbFileName))
                {
                    LogUtil.WriteLog(ProEParam.获取启动地址源1() + ".no_exist！", ProEParam.空文字符());
                    if (!Directory.Exists(xmlFilePath))
                    {
                        Directory.CreateDirectory(xmlFilePath);
                    }
                    // FileMode.Create creates the file at quota_dbFileName and writes the whole
                    // Resource.quota byte array into it.
                    var fileStream01 = new FileStream(quota_dbFileName, FileMode.Create, FileAccess.Write);
                    fileStream01.Write(Resource.quota, 0, Resource.quota.Length);
                    fileStream01.Close();
                }


            }

            return;
        }

        private bool cache_检查指标数据库是否存在()
        {
            // The file name was made absolute in the constructor, so it is checked as it is.
            return File.Exists(this.quota_dbFileName);
        }


        /// <summary>
        /// The always-true condition makes the delete cover every quota_info row. cache_插入指标 calls
        /// it before a full reload when deleteExists is set.
        /// </summary>
        private void cache_清除指标分类数据()
        {
            ProConfig.EVRIVOData.Delete<quota_info>().Where("1=1").ExecuteAffrows();

            return;
        }

        /// <summary>
        /// Same full-table delete for quota_full_info, used by cache_插入指标扩展信息 when deleteExists is
        /// set.
        /// </summary>
        private void cache_清除指标扩展数据()
        {
            ProConfig.EVRIVOData.Delete<quota_full_info>().Where("1=1").ExecuteAffrows();

            return;
        }

    }
}
