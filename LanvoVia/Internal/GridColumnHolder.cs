/*
 * Holds one DevExpress grid column, given at construction, in a public field.
 */
using DevExpress.XtraGrid.Columns;

namespace LanvoVia.Internal {
    internal class GridColumnHolder {
        public GridColumn Column;
        public GridColumnHolder(GridColumn gridColumn)
        {
            this.Column = gridColumn;
        }
    }
}
