// Stand-in for DevExpress WinForms: DevExpress.XtraGrid (grid localizer).
namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { FilterClauseCustomFilter, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, FindControlFindButton, FindControlClearButton, GridNewRowText, GridGroupPanelText }

    public class GridLocalizer : Utils.Localization.XtraLocalizer<GridStringId>
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
    }
}
namespace DevExpress.XtraGrid.Columns { public class GridColumn { } }
namespace DevExpress.XtraGrid.Views.Grid { public class GridView { } }
