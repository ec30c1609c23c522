/*
 * Keeps quota detail records in a case-insensitive in-memory map and mirrors the map to a CSV file
 * under the local application data folder. There is one record per quota id and language. The
 * single instance loads the file once, when it is first accessed. Every read and write takes the
 * same lock, and every method that changes the map rewrites the whole file before releasing it.
 * Keys come from BuildKey and row ids from the _nextRowId counter kept by Load and UpsertNoLock.
 * SaveFromQuotaInfo and SaveFromGroupInfo each turn one incoming object into a Chinese record and
 * an English record.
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
    /// quota_full 指标全量信息服务（单例）。
    ///
    /// 设计：
    /// - 同一指标拆成中文行 + 英文行两条记录。
    /// - 内存主键：quota_id + '|' + quota_lang。
    /// - 落盘：.proQuotaFullInfo（CSV）。
    /// </summary>
    public sealed class ProQuotaFullInfoService
    {

        #region 本服务的屬性字段

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs the constructor at most once, even when several
        /// threads read QuotaFullInfo together, so the file is loaded once per process.
        /// </summary>
        private static readonly Lazy<ProQuotaFullInfoService> _lazy =
            new Lazy<ProQuotaFullInfoService>(() => new ProQuotaFullInfoService());

        public static ProQuotaFullInfoService QuotaFullInfo => _lazy.Value;

        /// <summary>
        /// The path is fixed at construction, so Load, Reload and FlushToFile always read and write
        /// the same file.
        /// </summary>
        private readonly string _cacheFilePath;
        /// <summary>
        /// Guards both _cache and _nextRowId. The NoLock helpers and FlushToFile rely on the caller
        /// already holding it.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Keys have the form "quotaId|lang" and are built by BuildKey. The case-insensitive
        /// comparer makes "a01|x" and "A01|X" the same entry.
        /// </summary>
        private readonly Dictionary<string, quota_full_info> _cache =
            new Dictionary<string, quota_full_info>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Holds one more than the largest row_id seen since the last Load or DeleteAll, so new
        /// rows get ascending ids. For example, after loading ids 3 and 7 it is 8.
        /// </summary>
        private int _nextRowId = 1;

        #endregion

        #region 接口方法

        private ProQuotaFullInfoService()
        {
            string root = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                AddinConst.EVRIVO_DATA_ROOT, AddinConst.EVRIVO_DATA_ADDIN);
            _cacheFilePath = Path.Combine(root, AddinConst.FILE_QUOTA_FULLINFO);
            // Loading inside the constructor means the map is already filled when QuotaFullInfo
            // first returns the instance.
            Load();
        }

        public IReadOnlyList<quota_full_info> GetAll()
        {
            lock (_lock)
            {
                // Copies the values into a new list under the lock, so callers can enumerate it
                // while the map changes. The record objects themselves are still the ones held in
                // the cache.
                return _cache.Values.ToList();
            }
        }

        public quota_full_info Get(string quotaId, string lang)
        {
            if (string.IsNullOrEmpty(quotaId)) return null;
            lock (_lock)
            {
                // An empty or null lang resolves to the Chinese key, so Get("A01", null) returns
                // the same record as Get("A01", RLang.LANG_CN).
                _cache.TryGetValue(BuildKey(quotaId, lang), out var item);
                return item;
            }
        }

        public int Count(string quotaId)
        {
            if (string.IsNullOrEmpty(quotaId)) return 0;
            lock (_lock)
            {
                // The id alone is not a key, so this scans every value and counts matches across
                // all languages, ignoring case.
                return _cache.Values.Count(i => string.Equals(i.quota_id, quotaId, StringComparison.OrdinalIgnoreCase));
            }
        }

        public bool Exists(string quotaId) => Count(quotaId) > 0;

        public bool Exists(string quotaId, string lang) => Get(quotaId, lang) != null;

        public void Insert(quota_full_info item)
        {
            if (item == null) return;
            lock (_lock)
            {
                UpsertNoLock(item);
                // Each single insert rewrites the whole file. InsertRange upserts many rows and
                // flushes only once.
                FlushToFile();
            }
        }

        public void InsertRange(IEnumerable<quota_full_info> items)
        {
            if (items == null) return;
            lock (_lock)
            {
                foreach (var item in items)
                {
                    if (item == null) continue;
                    UpsertNoLock(item);
                }
                // Flushes once after the whole batch, still inside the lock, so the file is
                // rewritten a single time for all items.
                FlushToFile();
            }
        }

        public bool Update(quota_full_info item)
        {
            // Update only replaces a key that already exists, and it does not go through
            // UpsertNoLock. An item with row_id 0 inherits the stored id (for example 5), but a
            // positive row_id is kept as given. _nextRowId is not adjusted, and create_time is
            // taken from the item unchanged.
            if (item == null || string.IsNullOrEmpty(item.quota_id)) return false;
            lock (_lock)
            {
                string key = BuildKey(item.quota_id, item.quota_lang);
                if (!_cache.ContainsKey(key)) return false;
                if (item.row_id <= 0 && _cache[key].row_id > 0) item.row_id = _cache[key].row_id;
                item.update_time = DateTime.Now.ToString(AddinConst.FORMAT_DATE_TM);
                _cache[key] = item;
                FlushToFile();
                return true;
            }
        }

        /// <summary>插入/覆盖中英两行。</summary>
        public void SaveFromQuotaInfo(proQuotaInfo qInfo, bool withClear)
        {
            if (qInfo == null)
            {
                LogUtil.Warn(BaseLogConst.LOG_TAG + AddinConst.LOG_TAG_LOCALINFO, "SaveFromQuotaInfo 指标详情 qInfo is null");
                return;
            }
            lock (_lock)
            {
                // With withClear, every language row of this quota id is removed first, so
                // afterwards exactly the two rows built below remain for it.
                if (withClear) DeleteNoLock(qInfo.QuotaId);

                string now = DateTime.Now.ToString(AddinConst.FORMAT_DATE_TM);
                // The origin is the first character of the id only when the id has at least two
                // characters. "A123" gives "A", while "A" or null gives AddinConst.IS_FALSE.
                string origin = qInfo.QuotaId != null && qInfo.QuotaId.Length > 1
                    ? qInfo.QuotaId.Substring(0, 1) : AddinConst.IS_FALSE;

                // Both rows share the language-independent fields through BuildRow. The English
                // row gets the En variants of the text fields and IS_FALSE for tags.
                var rows = new[]
                {
                    BuildRow(qInfo, RLang.LANG_CN, qInfo.QuotaName,     qInfo.Unit,     qInfo.Source,      qInfo.Frequency, qInfo.Spec,   qInfo.Area,   qInfo.Tags,        qInfo.TypeAllName,   now, origin),
                    BuildRow(qInfo, RLang.LANG_EN, qInfo.QuotaNameEn,   qInfo.UnitEn,   qInfo.SourceEn,    qInfo.FrequencyEn, qInfo.SpecEn, qInfo.AreaEn, AddinConst.IS_FALSE, qInfo.TypeAllNameEn, now, origin),
                };
                // Upsert keeps the row_id of rows already stored for the same id and language.
                // BuildRow sets create_time to now, however, so the stored create_time is
                // replaced.
                UpsertNoLock(rows);
                FlushToFile();
            }
        }

        /// <summary>群指标详情转换为 full_info。</summary>
        public void SaveFromGroupInfo(ProMyGroupInfo qInfo, bool withClear)
        {
            if (qInfo == null)
            {
                LogUtil.Warn(BaseLogConst.LOG_TAG + AddinConst.LOG_TAG_LOCALINFO, "SaveFromQuotaInfo 指标详情 qInfo is null");
                return;
            }
            lock (_lock)
            {
                if (withClear) DeleteNoLock(qInfo.QuotaId);
                string now = DateTime.Now.ToString(AddinConst.FORMAT_DATE_TM);
                // Unlike SaveFromQuotaInfo, any non-empty id yields its first character, so "A"
                // gives "A".
                string origin = !string.IsNullOrEmpty(qInfo.QuotaId) ? qInfo.QuotaId.Substring(0, 1) : AddinConst.IS_FALSE;

                // Fields are mapped straight from ProMyGroupInfo. data_end comes from DataEnd, and
                // refer_type is copied without a cast. The Chinese row gets IS_FALSE for spec, and
                // the English row gets IS_FALSE for tags.
                var rows = new[]
                {
                    new quota_full_info
                    {
                        quota_id = qInfo.QuotaId,
                        real_id = qInfo.RealId,
                        quota_name = qInfo.QuotaName,
                        quota_lang = RLang.LANG_CN,
                        unit = qInfo.Unit,
                        data_source = qInfo.Source,
                        country = AddinConst.IS_FALSE,
                        frequency = qInfo.Frequency,
                        currency = AddinConst.IS_FALSE,
                        list_order = qInfo.ListOrder,
                        value_type = qInfo.ValueType,
                        spec = AddinConst.IS_FALSE,
                        area = qInfo.Area,
                        refer_type = qInfo.ReferType,
                        refer_info = qInfo.ReferInfo,
                        tags = qInfo.Tags,
                        type_code = qInfo.TypeCode,
                        type_all_code = qInfo.TypeAllCode,
                        type_all = qInfo.AllType,
                        auth_level = qInfo.AuthLevel,
                        data_start = qInfo.DataStart,
                        data_end = qInfo.DataEnd,
                        data_origin = origin,
                        dec_precision = qInfo.Precision,
                        data_state = qInfo.DataState,
                        latest_update = qInfo.LatestUpdate,
                        mark = qInfo.Mark,
                        create_time = now,
                        update_time = now
                    },
                    new quota_full_info
                    {
                        quota_id = qInfo.QuotaId,
                        real_id = qInfo.RealId,
                        quota_name = qInfo.EnQuotaName,
                        quota_lang = RLang.LANG_EN,
                        unit = qInfo.EnUnit,
                        data_source = qInfo.EnSource,
                        country = AddinConst.IS_FALSE,
                        frequency = qInfo.EnFrequency,
                        currency = AddinConst.IS_FALSE,
                        list_order = qInfo.ListOrder,
                        value_type = qInfo.ValueType,
                        spec = qInfo.SpecEn,
                        area = qInfo.AreaEn,
                        refer_type = qInfo.ReferType,
                        refer_info = qInfo.ReferInfo,
                        tags = AddinConst.IS_FALSE,
                        type_code = qInfo.TypeCode,
                        type_all_code = qInfo.TypeAllCode,
                        type_all = qInfo.EnTypeAll,
                        auth_level = qInfo.AuthLevel,
                        data_start = qInfo.DataStart,
                        data_end = qInfo.DataEnd,
                        data_origin = origin,
                        dec_precision = qInfo.Precision,
                        data_state = qInfo.DataState,
                        latest_update = qInfo.LatestUpdate,
                        mark = qInfo.EnMark,
                        create_time = now,
                        update_time = now
                    }
                };

                // Both rows carry create_time = now, so UpsertNoLock keeps an existing row_id but
                // not the old create_time.
                UpsertNoLock(rows);
                FlushToFile();
            }
        }

        public void Delete(string quotaId)
        {
            if (string.IsNullOrEmpty(quotaId)) return;
            lock (_lock)
            {
                // The file is rewritten only when at least one row was removed. _nextRowId is left
                // as it is, so removed ids are not handed out again.
                if (DeleteNoLock(quotaId)) FlushToFile();
            }
        }

        /// <summary>按关键字符删除（某一语言版本）。</summary>
        public void Delete(string quotaId, string lang)
        {
            if (string.IsNullOrEmpty(quotaId)) return;
            lock (_lock)
            {
                // Removes a single language row. A null or empty lang targets the Chinese row
                // through BuildKey.
                if (_cache.Remove(BuildKey(quotaId, lang))) FlushToFile();
            }
        }

        public void DeleteAll()
        {
            // The counter resets, so new ids start again at 1. The now-empty file is still
            // written.
            lock (_lock) { _cache.Clear(); _nextRowId = 1; FlushToFile(); }
        }

        /// <summary>
        /// 按指标ID集合和语言查询全量信息。
        /// </summary>
        public List<quota_full_info> QueryByQuotaIds(IEnumerable<string> quotaIds, LANG_TYPE lang)
        {
            // Language is matched with a plain, case-sensitive == on quota_lang, while ids are
            // matched ignoring case through the HashSet comparer.
            string apiCode = lang.ToApiCode();
            // A null quotaIds becomes an empty set, which makes the result empty.
            var idSet = new HashSet<string>(quotaIds ?? Enumerable.Empty<string>(), StringComparer.OrdinalIgnoreCase);
            lock (_lock)
            {
                // The result follows dictionary enumeration order, not the order of quotaIds. It
                // holds at most one row per id.
                return _cache.Values
                    .Where(i => i.quota_lang == apiCode && idSet.Contains(i.quota_id))
                    .ToList();
            }
        }

        /// <summary>
        /// 按指标ID批量查详情，返回界面可绑定行。
        /// </summary>
        public List<ProQuotaInfoShow> QueryQuotaFullInfo(string quotaIds, LANG_TYPE lang)
        {
            var result = new List<ProQuotaInfoShow>();
            try
            {
                // Splits on commas, trims, and drops blanks. For example, " A01, ,b2," gives
                // ["A01", "b2"].
                var ids = (quotaIds ?? string.Empty)
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Trim())
                    .Where(x => !string.IsNullOrEmpty(x))
                    .ToList();
                // With no usable ids, the method returns before touching the cache or its lock.
                if (ids.Count == 0) return result;

                var rows = QueryByQuotaIds(ids, lang);
                string free = lang.Pick(AddinConst.STR_FREE_CN, AddinConst.STR_FREE_EN);
                foreach (var row in rows)
                {
                    // A row whose data_state equals QUOTA_STATE_FREE gets the free prefix in front
                    // of its name. The stored int refer_type is cast back to DATA_CALC_TYPE, and
                    // each item starts with CheckState true and OrderValue 0.
                    var item = new ProQuotaInfoShow
                    {
                        AuthLevel = row.auth_level,
                        CheckState = true,
                        DataEnd = row.data_end,
                        DataStart = row.data_start,
                        DataState = row.data_state,
                        Frequency = row.frequency,
                        ListOrder = row.list_order,
                        Mark = row.mark,
                        OrderValue = 0,
                        Precision = row.dec_precision,
                        QuotaId = row.quota_id,
                        RealId = row.real_id,
                        QuotaName = row.data_state == AddinConst.QUOTA_STATE_FREE ? free + row.quota_name : row.quota_name,
                        ReferInfo = row.refer_info,
                        ReferType = (DATA_CALC_TYPE)row.refer_type,
                        Source = row.data_source,
                        Tags = row.tags,
                        TypeAllName = row.type_all,
                        TypeAllCode = row.type_all_code,
                        TypeCode = row.type_code,
                        Unit = row.unit,
                        ValueType = row.value_type,
                        LatestUpdate = row.latest_update
                    };
                    result.Add(item);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown, and the rows converted so far are
                // returned, so the caller may receive a shorter list instead of an error.
                LogUtil.Error(BaseLogConst.LOG_TAG + AddinConst.LOG_TAG_LOCALINFO, "QueryQuotaFullInfo(指标详情列表) error", ex);
            }
            return result;
        }

        #endregion

        #region 文件读写与内部方法

        public void Load()
        {
            lock (_lock)
            {
                // The map and the counter are reset before reading, so a reload never mixes old
                // and new entries.
                _cache.Clear();
                _nextRowId = 1;
                // A missing file leaves an empty map with the counter at 1.
                if (!File.Exists(_cacheFilePath)) return;
                try
                {
                    var items = _cacheFilePath.CsvToList<quota_full_info>();
                    foreach (var item in items)
                    {
                        // Rows without a quota_id are skipped entirely.
                        if (item == null || string.IsNullOrEmpty(item.quota_id)) continue;
                        // The counter still accounts for the id of a row that a later duplicate
                        // overwrites.
                        if (item.row_id >= _nextRowId) _nextRowId = item.row_id + 1;
                        // If the file holds two rows with the same id and language (ignoring
                        // case), the later one wins.
                        _cache[BuildKey(item.quota_id, item.quota_lang)] = item;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is swallowed, so the map keeps whatever entries were stored
                    // before the throw.
                    LogUtil.Error(BaseLogConst.LOG_TAG + AddinConst.LOG_TAG_LOCALINFO, "ProQuotaFullInfoService.Load error", ex);
                }
            }
        }

        public void Reload() => Load();

        /// <summary>
        /// Copies the language-independent fields from b, and the caller supplies the
        /// language-specific ones. data_end comes from DataLatest, mark is always Mark, and
        /// ReferType is stored as an int. The update_time set here is replaced again by
        /// UpsertNoLock.
        /// </summary>
        private static quota_full_info BuildRow(
            proQuotaInfo b,
            string lang,
            string quotaName,
            string unit,
            string source,
            string frequency,
            string spec,
            string area,
            string tags,
            string typeAll,
            string now,
            string origin)
        {
            return new quota_full_info
            {
                quota_id = b.QuotaId,
                real_id = b.RealId,
                quota_name = quotaName,
                quota_lang = lang,
                unit = unit,
                data_source = source,
                country = AddinConst.IS_FALSE,
                frequency = frequency,
                currency = AddinConst.IS_FALSE,
                list_order = b.ListOrder,
                value_type = b.ValueType,
                spec = spec,
                area = area,
                refer_type = (int)b.ReferType,
                refer_info = b.ReferInfo,
                tags = tags,
                type_code = b.TypeCode,
                type_all_code = b.TypeAllCode,
                type_all = typeAll,
                auth_level = b.AuthLevel,
                data_start = b.DataStart,
                data_end = b.DataLatest,
                data_origin = origin,
                dec_precision = b.Precision,
                data_state = b.DataState,
                latest_update = b.LatestUpdate,
                mark = b.Mark,
                create_time = now,
                update_time = now
            };
        }

        /// <summary>
        /// Inserts or replaces a record under its key and keeps _nextRowId above every id in use.
        /// The caller must hold _lock.
        /// </summary>
        private void UpsertNoLock(quota_full_info row)
        {
            string key = BuildKey(row.quota_id, row.quota_lang);
            if (_cache.TryGetValue(key, out var oldRow))
            {
                // An existing record keeps its id whatever the incoming row carries. Its
                // create_time is kept only if the new row has none.
                row.row_id = oldRow.row_id;
                if (string.IsNullOrEmpty(row.create_time)) row.create_time = oldRow.create_time;
            }
            else if (row.row_id <= 0)
            {
                // A new key with no id takes the counter. For example, with the counter at 8 the
                // row gets 8 and the counter becomes 9.
                row.row_id = _nextRowId++;
            }
            else if (row.row_id >= _nextRowId)
            {
                // A new key with its own id keeps it, and the counter moves past it. For example,
                // row_id 12 with the counter at 8 sets the counter to 13.
                _nextRowId = row.row_id + 1;
            }

            // update_time is always overwritten with the current time, whatever the caller set.
            row.update_time = DateTime.Now.ToString(AddinConst.FORMAT_DATE_TM);
            if (string.IsNullOrEmpty(row.create_time)) row.create_time = row.update_time;
            _cache[key] = row;
        }

        private void UpsertNoLock(IEnumerable<quota_full_info> rows)
        {
            foreach (var row in rows) UpsertNoLock(row);
        }

        private bool DeleteNoLock(string quotaId)
        {
            // The matching keys are collected into a list first, because a Dictionary cannot be
            // modified while it is being enumerated.
            var keys = _cache.Where(i => string.Equals(i.Value.quota_id, quotaId, StringComparison.OrdinalIgnoreCase))
                .Select(i => i.Key).ToList();
            if (keys.Count == 0) return false;
            foreach (var key in keys) _cache.Remove(key);
            return true;
        }

        private void FlushToFile()
        {
            // Creates the folder on the first write. The call does nothing if the folder already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(_cacheFilePath));
            // Rows are ordered by row_id, so the file lists records in the order their ids were
            // assigned.
            var ordered = _cache.Values.OrderBy(i => i.row_id).ToList();
            // The full content goes to a side file first and is then copied over the real file, so
            // the real file is replaced only by a completely written one. The side file is deleted
            // afterwards.
            string newFilePath = _cacheFilePath + AddinConst.EXTENSION_NEW;
            ordered.ListToCSV(newFilePath);
            File.Copy(newFilePath, _cacheFilePath, overwrite: true);
            File.Delete(newFilePath);
        }

        /// <summary>
        /// For example, ("A01", "") gives "A01|" followed by RLang.LANG_CN, and a null id gives "|"
        /// followed by the language.
        /// </summary>
        private static string BuildKey(string quotaId, string lang)
            => (quotaId ?? string.Empty) + "|" + (string.IsNullOrEmpty(lang) ? RLang.LANG_CN : lang);

        #endregion

    }
}
