/*
 * Caches quota category records in a case-insensitive map keyed by type_code and mirrors the map
 * to a CSV file under local application data. The single instance loads the file on first access.
 * Each public method takes one lock, and each one that changes the map rewrites the whole file
 * before releasing it. Records arrive either directly as quota_info or through SaveFromQuotaType,
 * which converts a ProRespQuotaType. QueryTreeInfo turns a filtered, sorted snapshot back into
 * that type.
 */
using GalmeDor;
using EvroRel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ElveMex
{
    /// <summary>
    /// 指标树缓存服务（单例）。
    /// 负责 .proQuotaInfo 文件的读写。
    ///
    /// 设计说明：
    /// - 内存 Dictionary 缓存 + .proQuotaInfo 落盘，
    ///   查询走内存，启动时读文件。
    /// </summary>
    public sealed class ProQuotaInfoService
    {
        // ── 单例 ─────────────────────────────────────────────────────────────────

        private static readonly Lazy<ProQuotaInfoService> _lazy =
            new Lazy<ProQuotaInfoService>(() => new ProQuotaInfoService());

        /// <summary>
        /// First access runs the private constructor once through Lazy&lt;T&gt;, which also loads
        /// the file.
        /// </summary>
        public static ProQuotaInfoService QuotaInfo => _lazy.Value;

        // ── 字段 ────────────────────────────────────────────────────────────────

        private readonly string _cacheFilePath;
        /// <summary>
        /// Guards _cache. FlushToFile relies on the caller already holding it.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Because of the comparer, "ab" and "AB" address the same category.
        /// </summary>
        private readonly Dictionary<string, quota_info> _cache =
            new Dictionary<string, quota_info>(StringComparer.OrdinalIgnoreCase);

        private ProQuotaInfoService()
        {
            string root = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                AddinConst.EVRIVO_DATA_ROOT, AddinConst.EVRIVO_DATA_ADDIN);
            _cacheFilePath = Path.Combine(root, AddinConst.FILE_QUOTAINFO);
            // The map is filled from disk before the instance becomes reachable through QuotaInfo.
            Load();
        }

        // ── 公开接口 ──────────────────────────────────────────────────────────

        /// <summary>返回全部指标分类。</summary>
        public IReadOnlyList<quota_info> GetAll()
        {
            // Returns a new list of the cached objects, so callers can enumerate it without
            // holding the lock.
            lock (_lock) { return _cache.Values.ToList(); }
        }

        /// <summary>按 typeCode 取指标分类。</summary>
        public quota_info Get(string typeCode)
        {
            if (string.IsNullOrEmpty(typeCode)) return null;
            // The lookup ignores case because of the dictionary comparer, and returns the cached
            // object itself.
            lock (_lock) { _cache.TryGetValue(typeCode, out var item); return item; }
        }

        /// <summary>判断 typeCode 是否存在。</summary>
        public bool Exists(string typeCode) => Get(typeCode) != null;

        /// <summary>插入或覆盖一条。</summary>
        public void Insert(quota_info item)
        {
            if (item == null || string.IsNullOrEmpty(item.type_code)) return;
            // Overwrites any existing entry with the same type_code and then rewrites the whole
            // file.
            lock (_lock) { _cache[item.type_code] = item; FlushToFile(); }
        }

        /// <summary>批量写入。</summary>
        public void InsertRange(IEnumerable<quota_info> items)
        {
            if (items == null) return;
            lock (_lock)
            {
                foreach (var item in items)
                {
                    // Items that are null or have no type_code are skipped silently, and the file
                    // is written once after the loop.
                    if (item != null && !string.IsNullOrEmpty(item.type_code))
                        _cache[item.type_code] = item;
                }
                FlushToFile();
            }
        }

        /// <summary>按 type_code 定位整行覆盖。</summary>
        public bool Update(quota_info item)
        {
            if (item == null || string.IsNullOrEmpty(item.type_code)) return false;
            lock (_lock)
            {
                // Only an existing type_code is replaced, and a missing one returns false without
                // touching the file.
                if (!_cache.ContainsKey(item.type_code)) return false;
                _cache[item.type_code] = item;
                FlushToFile();
                return true;
            }
        }

        /// <summary>
        /// 用一个指标分类信息直接更新/插入。
        /// 可用于保存实体的属性信息到指标文件中。
        /// </summary>
        public void SaveFromQuotaType(ProRespQuotaType tInfo)
        {
            // Both TypeCode and TypeName must be present, otherwise nothing is stored and a
            // warning is logged.
            if (tInfo == null || string.IsNullOrEmpty(tInfo.TypeCode) || string.IsNullOrEmpty(tInfo.TypeName))
            {
                LogUtil.Warn(BaseLogConst.LOG_TAG + AddinConst.LOG_TAG_QINFO, "SaveFromQuotaType qInfo is null");
                return;
            }
            lock (_lock)
            {
                // Builds a new record that replaces any previous one for the same code, and a null
                // DataOrigin is stored as IS_FALSE.
                _cache[tInfo.TypeCode] = new quota_info
                {
                    type_code     = tInfo.TypeCode,
                    type_name     = tInfo.TypeName,
                    type_name_en  = tInfo.TypeNameEn,
                    type_parent   = tInfo.ParentCode,
                    type_all      = tInfo.TypeAll,
                    type_level    = tInfo.TypeLevel,
                    list_order    = tInfo.ListOrder,
                    is_quota      = tInfo.IsQuota,
                    auth_level    = tInfo.AuthLevel,
                    data_origin   = tInfo.DataOrigin ?? AddinConst.IS_FALSE,
                    data_state    = tInfo.DataState,
                };
                FlushToFile();
            }
        }

        /// <summary>按 typeCode 删除。</summary>
        public void Delete(string typeCode)
        {
            if (string.IsNullOrEmpty(typeCode)) return;
            // The file is rewritten only when an entry was actually removed.
            lock (_lock) { if (_cache.Remove(typeCode)) FlushToFile(); }
        }

        /// <summary>清空全部。</summary>
        public void DeleteAll()
        {
            // Clears the map and still writes the resulting empty file.
            lock (_lock) { _cache.Clear(); FlushToFile(); }
        }

        /// <summary>
        /// 从内存缓存构建 ProRespQuotaType 列表，按 is_quota + list_order 排序。
        /// </summary>
        public List<ProRespQuotaType> QueryTreeInfo(bool withQuota, bool noFree, LANG_TYPE lang)
        {
            List<quota_info> rows;
            lock (_lock)
            {
                IEnumerable<quota_info> query = _cache.Values;
                // The auth_level filter depends on the flags. Only when both withQuota and noFree
                // are true are rows with auth_level 30 or more kept; every other combination keeps
                // only auth_level 1.
                if (withQuota && noFree)
                {
                    query = query.Where(i => i.auth_level >= 30);
                }
                else
                {
                    query = query.Where(i => i.auth_level == 1);
                }

                // 按 is_quota、list_order 排序
                rows = query.OrderBy(i => i.is_quota).ThenBy(i => i.list_order).ToList();
            }

            // 转换为 ProRespQuotaType
            var list = new List<ProRespQuotaType>();
            // Conversion runs outside the lock, on the snapshot list taken inside it.
            foreach (var row in rows)
            {
                list.Add(new ProRespQuotaType
                {
                    TypeCode    = row.type_code,
                    TypeName    = row.type_name,
                    TypeNameEn  = row.type_name_en,
                    TypeAll     = row.type_all,
                    ParentCode  = row.type_parent,
                    TypeLevel   = row.type_level,
                    ListOrder   = row.list_order,
                    IsQuota     = row.is_quota,
                    AuthLevel   = row.auth_level,
                    DataOrigin  = row.data_origin,
                    DataState   = row.data_state,
                });
            }
            return list;
        }

        // ── 内部：文件读写 ────────────────────────────────────────────────────

        /// <summary>从 .proQuotaInfo 加载到内存字典。</summary>
        public void Load()
        {
            lock (_lock)
            {
                _cache.Clear();
                // A missing file leaves the map empty.
                if (!File.Exists(_cacheFilePath)) return;
                try
                {
                    var items = _cacheFilePath.CsvToList<quota_info>();
                    foreach (var item in items)
                    {
                        // Rows without a type_code are dropped, and a later duplicate code
                        // overwrites the earlier one.
                        if (item != null && !string.IsNullOrEmpty(item.type_code))
                            _cache[item.type_code] = item;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so the map keeps whatever was stored
                    // before the throw.
                    LogUtil.Error(BaseLogConst.LOG_TAG + AddinConst.LOG_TAG_QINFO, "ProQuotaInfoService.Load error", ex);
                }
            }
        }

        /// <summary>强制重新从文件加载（外部操作文件后调用）。</summary>
        public void Reload() => Load();

        /// <summary>将内存字典写出到 .proQuotaInfo 文件。</summary>
        private void FlushToFile()
        {
            // 调用方已持有 _lock，直接写
            Directory.CreateDirectory(Path.GetDirectoryName(_cacheFilePath));
            // Uses the same is_quota, then list_order ordering as QueryTreeInfo.
            var list = _cache.Values.OrderBy(i => i.is_quota).ThenBy(i => i.list_order).ToList();
            // The content is written to a side file, copied over the real file, and then the side
            // file is deleted, so the real file is replaced only by a complete write.
            string newFilePath = _cacheFilePath + AddinConst.EXTENSION_NEW;
            list.ListToCSV(newFilePath);
            File.Copy(newFilePath, _cacheFilePath, overwrite: true);
            File.Delete(newFilePath);
        }
    }
}
