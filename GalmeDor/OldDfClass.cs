/*
 * Four separate data holders made only of auto-properties with no attributes, so serializers see
 * each property under its declared name. Every property is virtual, so a subclass can override any
 * of them. Int members read 0 and strings read null until set.
 */
namespace GalmeDor
{
    /// <summary>
    /// An unset index is 0, which cannot be told apart from an explicit index 0.
    /// </summary>
    public class OldDateIndexMap
    {
        public virtual string dateValue { get; set; }

        public virtual int colIndex { get; set; }

        public virtual int reIndex { get; set; }
    }


    public class OldField
    {
        public virtual string Name { get; set; }
        public virtual string Unit { get; set; }
        public virtual string Info { get; set; }
        public virtual int ColIndex { get; set; }
        public virtual string db_col_name { get; set; }
        public virtual string IsDate { get; set; }
        public virtual string ApiName { get; set; }
        public virtual string ApiId { get; set; }
        public virtual string ApiShowName { get; set; }
        public virtual string Freqency { get; set; }
        public virtual int ApiOrder { get; set; }
        public virtual string LastDataTime { get; set; }
    }

    /// <summary>
    /// Result is a two-dimensional object array whose bounds are whatever the producer stored, and
    /// it stays null until assigned.
    /// </summary>
    public class FormulaCacheInfo
    {
        public virtual string SheetName { get; set; }
        public virtual string Formula { get; set; }
        public virtual object[,] Result { get; set; }
    }

    public class OldXlOption
    {
        public virtual string optionGroup { get; set; }
        public virtual string optionName { get; set; }
        public virtual string optionValue { get; set; }
        public virtual string optionCode { get; set; }
        public virtual string parentCode { get; set; }
        /// <summary>
        /// hasSonNode, language and isAdmin are plain ints with no range check, so any integer is
        /// accepted.
        /// </summary>
        public virtual int hasSonNode { get; set; }
        public virtual string sourceType { get; set; }
        public virtual string sourceTypeKey { get; set; }
        public virtual int language { get; set; }
        public virtual int isAdmin { get; set; }
        public virtual string tips { get; set; }
    }
}
