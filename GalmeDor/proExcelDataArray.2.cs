/*
 * Same two-array shape as ProExcelEntDataArray: a header block and a content block of objects,
 * each a rectangular array held by reference.
 */
namespace GalmeDor
{
    public class ProExcelDataArray
    {
        private object[,] _Heads;
        private object[,] _Content;

        public virtual object[,] Heads { get => _Heads; set => _Heads = value; }
        public virtual object[,] Content { get => _Content; set => _Content = value; }
    }
}
