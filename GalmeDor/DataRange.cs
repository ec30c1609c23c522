/*
 * Plain holder for the start and end row and column of a block, as integers.
 */
using Newtonsoft.Json;

namespace GalmeDor
{
    public class DataRange
    {
        public virtual int startRow { get; set; }
        public virtual int startCol { get; set; }
        public virtual int endRow { get; set; }
        public virtual int endCol { get; set; }
    }
}
