/*
 * Flat option record with no behaviour or checks. It holds group, name, value, code and parent
 * code strings, the integer flags hasSonNode, language and isAdmin, a source type and key, and
 * tips.
 */
namespace GalmeDor
{
    public class OldXlOption
    { 
        public virtual string optionGroup { get; set; }
        public virtual string optionName { get; set; }
        public virtual string optionValue { get; set; }
        public virtual string optionCode { get; set; }
        public virtual string parentCode { get; set; }
        public virtual int hasSonNode { get; set; }
        public virtual string sourceType { get; set; }
        public virtual string sourceTypeKey { get; set; }
        public virtual int language { get; set; }
        public virtual int isAdmin { get; set; }
        public virtual string tips { get; set; }

    }
}
