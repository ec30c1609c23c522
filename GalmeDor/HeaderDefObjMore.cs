/*
 * Adds per-column detail to the inherited header definition, so one object describes a single
 * column: its names, position, latest period, grouping, ordering and version data.
 */
using Newtonsoft.Json;

namespace GalmeDor
{
    public class HeaderDefObjMore : HeaderDefObj
    {
        /// <summary>
        /// 器械列名
        /// </summary>
        public string def_colName { get; set; }
        /// <summary>
        /// 网格列名
        /// </summary>
        public string def_db_colName { get; set; }
        /// <summary>
        /// 最新期（type=date、daterange参数才有值）
        /// </summary>
        public string def_latest { get; set; }
        public string typeName { get; set; }
        /// <summary>
        /// 列号，含date列
        /// </summary>
        public string colindex { get; set; }
        /// <summary>
        /// 新指标对比版，需要记录此列号用于数据计算
        /// </summary>
        public string source_colindex { get; set; }
        /// <summary>
        /// JsonIgnore keeps this out of Newtonsoft serialization, so it is lost on any JSON round
        /// trip.
        /// </summary>
        [JsonIgnore]
        public string syncColIndex { get; set; }

        /// <summary>
        /// Also skipped by JsonIgnore, so it only lives in memory.
        /// </summary>
        [JsonIgnore]
        public string compareResult { get; set; }

        /// <summary>
        /// Held as a string, not a bool, so checks must compare its text.
        /// </summary>
        public string IsDate { get; set; }
        public string Frequency { get; set; }
        /// <summary>
        /// Being an int, it reads as 0 when the JSON lacks it.
        /// </summary>
        public int ApiOrder { get; set; }
        public string groupName { get; set; }

        /// <summary>
        /// 日期数据被合并值，1=已调整
        /// </summary>
        public int mergeByDate { get; set; }

        public string dataVersion { get; set; }

        public string dataFingerPrint { get; set; }

        /// <summary>
        /// asc desc
        /// </summary>
        public string dataSort { get; set; }
    }
}
