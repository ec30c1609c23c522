/*
 * Holds a sheet name, a formula string and a two-dimensional result array.
 */
namespace GalmeDor
{
    public class FormulaCacheInfo
    {
        public virtual string SheetName { get; set; }
        public virtual string Formula { get; set; }
        public virtual object[,] Result { get; set; }
    }
}
