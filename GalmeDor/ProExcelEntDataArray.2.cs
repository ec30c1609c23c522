/*
 * Holds one table as two rectangular object arrays, a header block and a body block. Both are
 * stored by reference, so later changes to the passed arrays show through.
 */
namespace GalmeDor
{
    public class ProExcelEntDataArray
    {
        private object[,] _Heads;
        private object[,] _Content;

        public virtual object[,] Heads { get => _Heads; set => _Heads = value; }
        public virtual object[,] Content { get => _Content; set => _Content = value; }
    }
}
