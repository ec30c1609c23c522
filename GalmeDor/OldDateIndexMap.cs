/*
 * Pairs a date string with two integer indexes, colIndex and reIndex.
 */
namespace GalmeDor
{
    public class OldDateIndexMap
    {
        public virtual string dateValue { get; set; }
        public virtual int colIndex { get; set; }
        public virtual int reIndex { get; set; }
    }
}
