// Stand-in for DevExpress WinForms: DevExpress.XtraGrid. GridControl shows its main view in a DataGridView (virtual mode);
// the view keeps the rows of the DataSource (list, IListSource or DataTable) in a sorted list: row handles index that list.
// Focused row, selection, cell values, sorting and clicks work for real; draw events get the cell's Graphics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { FilterClauseCustomFilter, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, FindControlFindButton, FindControlClearButton, GridNewRowText, GridGroupPanelText }

    public class GridLocalizer : Utils.Localization.XtraLocalizer<GridStringId>
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();
    }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class EmbeddedNavigator { public System.Windows.Forms.Padding Margin { get; set; } public bool Visible { get; set; } }

    /// <summary>Hosts the main view's DataGridView and passes DataSource to it.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false, RowHeadersWidth = 30, BackgroundColor = SystemColors.Window
        };
        private object _dataSource;
        private BaseView _main;
        public event EventHandler DataSourceChanged;
        public GridControl() { Controls.Add(Grid); }
        public void BeginInit() { }
        public void EndInit() { }
        public NotifyList<BaseView> ViewCollection { get; } = new NotifyList<BaseView>();
        public NotifyList<RepositoryItem> RepositoryItems { get; } = new NotifyList<RepositoryItem>();
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public object MenuManager { get; set; }
        public BaseView MainView
        {
            get => _main;
            set { _main = value; if (value != null) { value.GridControl = this; value.SetData(_dataSource); } }
        }
        public BaseView FocusedView => _main;
        private Utils.ToolTipController _tips;
        public Utils.ToolTipController ToolTipController { get => _tips; set { _tips = value; value?.Attach(Grid); } }
        public object DataSource
        {
            get => _dataSource;
            set { _dataSource = value; _main?.SetData(value); DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        }
        /// <summary>
        /// DataMember is stored but never read when the data source is bound. DevExpress uses it to
        /// pick one member of the data source, such as a single table.
        /// </summary>
        public string DataMember { get; set; }
        public void RefreshDataSource() => _main?.RefreshData();
        public void BeginUpdate() { }
        public void EndUpdate() => RefreshDataSource();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
    }
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public DefaultBoolean AllowInHeaderSearch { get; set; }
        public DefaultBoolean FilterBySortField { get; set; }
        public bool AllowAutoFilter { get; set; } = true;
    }

    public class GridColumn
    {
        private bool _visible;
        private ColumnSortOrder _sort;
        internal ColumnView ViewOwner;
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public string ToolTip { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public bool Visible
        {
            get => _visible;
            set { _visible = value; if (value && VisibleIndex < 0) VisibleIndex = ViewOwner?.Columns.Count(c => c.Visible && c != this) ?? 0; if (!value) VisibleIndex = -1; ViewOwner?.Rebuild(); }
        }
        public int AbsoluteIndex => ViewOwner?.Columns.IndexOf(this) ?? -1;
        public ColumnView View => ViewOwner;
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnSortOrder SortOrder { get => _sort; set { _sort = value; ViewOwner?.SortChanged(this); } }
        /// <summary>
        /// SortIndex is read-only here and follows the order in which columns were given a sort
        /// order. In DevExpress, SortIndex can also be set to reorder or remove a column's place in
        /// the sort.
        /// </summary>
        public int SortIndex => ViewOwner?.SortInfo.IndexOf(this) ?? -1;
        public UnboundColumnType UnboundType { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public object Tag { get; set; }
        /// <summary>
        /// Empty in this stub. In DevExpress, BestFit resizes the column to fit its header and cell
        /// content.
        /// </summary>
        public void BestFit() { }
        public override string ToString() => Caption ?? FieldName;
        internal string HeaderText => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
    }

    public class GridColumnCollection : NotifyList<GridColumn>
    {
        internal GridColumnCollection(ColumnView view) { View = view; Changed += view.Rebuild; }
        public ColumnView View { get; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName, string caption = null) { var c = AddField(fieldName); c.Caption = caption; c.Visible = true; return c; }
        protected override void InsertItem(int index, GridColumn item) { item.ViewOwner = View; base.InsertItem(index, item); }
    }

    /// <summary>The sorted columns of a view, in sort order; changing it re-sorts the view.</summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        private readonly ColumnView _view;
        internal GridColumnSortInfoCollection(ColumnView view) { _view = view; }
        public int Count => _view.Sorted.Count;
        public GridColumnSortInfo this[int index] => index >= 0 && index < Count ? new GridColumnSortInfo(_view.Sorted[index], _view.Sorted[index].SortOrder) : null;
        public int IndexOf(GridColumn column) => _view.Sorted.IndexOf(column);
        public void Clear() => _view.ClearSorting();
        public void Add(GridColumnSortInfo info) => info.Column.SortOrder = info.SortOrder;
        public void Add(GridColumn column, ColumnSortOrder order) => column.SortOrder = order;
        public IEnumerator<GridColumnSortInfo> GetEnumerator() => Enumerable.Range(0, Count).Select(i => this[i]).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Drawing helpers over the Graphics of the cell being painted.</summary>
    public class GraphicsCache : IDisposable
    {
        public void Dispose() { }
        /// <summary>SVG pictures are not rendered here: nothing is drawn.</summary>
        public void DrawSvgImage(Svg.SvgImage image, Rectangle rect, object palette) { }
        /// <summary>
        /// The corner radius is ignored, so a plain square-cornered rectangle is drawn. DevExpress
        /// draws it with rounded corners.
        /// </summary>
        public void DrawRoundedRectangle(Color color, int thickness, Rectangle rect, CornerRadius radius) => Graphics.DrawRectangle(new Pen(color, thickness), rect);
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public Brush GetSolidBrush(Color color) => new SolidBrush(color);
        public void FillRectangle(Brush brush, Rectangle rect) => Graphics.FillRectangle(brush, rect);
        public void FillRectangle(Color color, Rectangle rect) => Graphics.FillRectangle(GetSolidBrush(color), rect);
        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format) => Graphics.DrawString(text, font, brush, rect, format);
        public void DrawString(string text, Font font, Brush brush, Rectangle rect) => Graphics.DrawString(text, font, brush, rect);
        public SizeF CalcTextSize(string text, Font font) => Graphics.MeasureString(text, font);
        public void DrawRectangle(Pen pen, Rectangle rect) => Graphics.DrawRectangle(pen, rect);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewOptions
    {
        public bool Editable { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public DefaultBoolean AllowFixedGroups { get; set; }
        public DefaultBoolean AlignGroupSummaryInGroupRow { get; set; }
        public DefaultBoolean AllowSortAnimation { get; set; }
        public bool KeepGroupExpandedOnSorting { get; set; }
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public bool ShowFooterHints { get; set; } = true;
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowPreviewRowLines { get; set; }
        public bool ShowFooter { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public GridBestFitMode BestFitMode { get; set; }
        public bool RowAutoHeight { get; set; }
    }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class ViewAppearances
    {
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public int ListSourceRowIndex { get; internal set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
        /// <summary>
        /// Draws nothing in this stub. In DevExpress, DefaultDraw paints the element with its
        /// standard look. Here, a handler that calls it and then sets Handled leaves that cell
        /// unpainted.
        /// </summary>
        public void DefaultDraw() { }
    }
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object value, string text)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = value; DisplayText = text; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public string GetViewCaption() => ViewCaption;
        public int ViewCaptionHeight { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public Rectangle CustomizationFormBounds { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        internal abstract void SetData(object dataSource);
        public virtual object GetRow(int rowHandle) => null;
        public abstract void RefreshData();
        public void Invalidate() => GridControl?.Grid.Invalidate();
        public event EventHandler LostFocus;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event KeyEventHandler KeyDown;
        protected void OnClick() => Click?.Invoke(this, EventArgs.Empty);
        protected void OnDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
        protected void OnMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        protected void OnKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        protected void OnLostFocus() => LostFocus?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The row list of a view: DataSource rows ordered by the sorted columns.</summary>
    public class DataController
    {
        internal readonly List<object> Rows = new List<object>();
        public int[] GetAllFilteredAndSortedRows() => Enumerable.Range(0, Rows.Count).ToArray();
        public IList ListSource { get; internal set; }
    }

    public abstract class ColumnView : BaseView
    {
        private object _dataSource;
        private int _focused = GridControl.InvalidRowHandle;
        internal readonly List<GridColumn> Sorted = new List<GridColumn>();
        private readonly Dictionary<object, Dictionary<GridColumn, object>> _unbound = new Dictionary<object, Dictionary<GridColumn, object>>();
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CancelEventHandler ShowingEditor;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler StartSorting;
        public event EventHandler EndSorting;
        public event EventHandler DataSourceChanged;
        public event EventHandler RowCountChanged;
        protected ColumnView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public ViewOptions OptionsBehavior { get; } = new ViewOptions();
        public ViewOptions OptionsView { get; } = new ViewOptions();
        public ViewOptions OptionsSelection { get; } = new ViewOptions();
        public ViewOptions OptionsCustomization { get; } = new ViewOptions();
        public ViewOptions OptionsFilter { get; } = new ViewOptions();
        public ViewOptions OptionsFind { get; } = new ViewOptions();
        public ViewOptions OptionsHint { get; } = new ViewOptions();
        public ViewOptions OptionsMenu { get; } = new ViewOptions();
        public ViewOptions OptionsPrint { get; } = new ViewOptions();
        public DataController DataController { get; } = new DataController();
        /// <summary>
        /// Stored only: no filter is ever applied to the rows here. In DevExpress, this flag turns
        /// the view's active filter on and off.
        /// </summary>
        public bool ActiveFilterEnabled { get; set; } = true;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridColumn FocusedColumn { get; set; }
        public object DataSource => _dataSource;
        public int RowCount => DataController.Rows.Count;
        public int DataRowCount => RowCount;
        public XtraEditors.BaseEdit ActiveEditor { get; private protected set; }
        public GridColumnSortInfoCollection SortInfo => new GridColumnSortInfoCollection(this);

        internal override void SetData(object dataSource)
        {
            _dataSource = dataSource;
            var list = dataSource is IListSource ls ? ls.GetList() : dataSource as IList;
            DataController.ListSource = list;
            if (Columns.Count == 0 && list != null) PopulateColumns();
            RefreshData();
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }
        public void PopulateColumns()
        {
            var props = DataController.ListSource is ITypedList t ? t.GetItemProperties(null)
                : DataController.ListSource?.Count > 0 ? TypeDescriptor.GetProperties(DataController.ListSource[0]) : null;
            if (props == null) return;
            Columns.Clear();
            foreach (PropertyDescriptor p in props) { var c = Columns.AddField(p.Name); c.Caption = p.DisplayName; c.Visible = true; }
        }
        public override void RefreshData()
        {
            var old = GetRow(_focused);
            var rows = DataController.ListSource?.Cast<object>().ToList() ?? new List<object>();
            if (Sorted.Count > 0)
            {
                IOrderedEnumerable<object> q = null;
                foreach (var c in Sorted)
                {
                    Func<object, object> key = r => c.SortMode == ColumnSortMode.DisplayText ? GetDisplayText(r, c) : GetValue(r, c);
                    q = q == null ? (c.SortOrder == ColumnSortOrder.Descending ? rows.OrderByDescending(key, Comparer<object>.Default) : rows.OrderBy(key, Comparer<object>.Default))
                        : (c.SortOrder == ColumnSortOrder.Descending ? q.ThenByDescending(key, Comparer<object>.Default) : q.ThenBy(key, Comparer<object>.Default));
                }
                rows = q.ToList();
            }
            DataController.Rows.Clear();
            DataController.Rows.AddRange(rows);
            Rebuild();
            RowCountChanged?.Invoke(this, EventArgs.Empty);
            int f = old != null ? rows.IndexOf(old) : -1;
            SetFocused(f >= 0 ? f : rows.Count > 0 ? 0 : GridControl.InvalidRowHandle);
        }
        internal abstract void Rebuild();
        internal void SortChanged(GridColumn c)
        {
            Sorted.Remove(c);
            if (c.SortOrder != ColumnSortOrder.None) Sorted.Add(c);
            StartSorting?.Invoke(this, EventArgs.Empty);
            RefreshData();
            EndSorting?.Invoke(this, EventArgs.Empty);
        }
        public void ClearSorting() { foreach (var c in Sorted.ToList()) c.SortOrder = ColumnSortOrder.None; }
        public void BeginUpdate() { }
        public void EndUpdate() => RefreshData();
        /// <summary>
        /// Does nothing in this stub. In DevExpress, BestFitColumns resizes every column to its
        /// content.
        /// </summary>
        public void BestFitColumns() { }
        /// <summary>
        /// Returns the column's current width instead of measuring it. DevExpress computes the
        /// width needed by the header and cell texts.
        /// </summary>
        public int CalcColumnBestWidth(GridColumn column) => column.Width;
        protected void RaiseFilterChanged() => ColumnFilterChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Only handles 0 to RowCount-1 count as valid here, and every negative handle is invalid.
        /// In DevExpress, negative group row handles are also valid, but this stub has no grouping.
        /// </summary>
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
        public override object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? DataController.Rows[rowHandle] : null;
        public System.Data.DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as System.Data.DataRowView)?.Row;

        private GridColumn Col(object column) => column as GridColumn ?? Columns[Convert.ToString(column)] ?? Columns.ColumnByName(Convert.ToString(column));
        internal object GetValue(object row, GridColumn c)
        {
            if (row == null || c == null) return null;
            if (_unbound.TryGetValue(row, out var u) && u.TryGetValue(c, out var v)) return v;
            var p = row is ICustomTypeDescriptor || row != null ? TypeDescriptor.GetProperties(row)[c.FieldName ?? ""] : null;
            return p?.GetValue(row);
        }
        internal string GetDisplayText(object row, GridColumn c)
        {
            var v = GetValue(row, c);
            var text = v is IFormattable f && !string.IsNullOrEmpty(c.DisplayFormat.FormatString) ? f.ToString(c.DisplayFormat.FormatString, null) : Convert.ToString(v);
            if (CustomColumnDisplayText == null) return text;
            var e = new CustomColumnDisplayTextEventArgs { Column = c, Value = v, DisplayText = text, ListSourceRowIndex = DataController.ListSource?.IndexOf(row) ?? -1 };
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }
        public object GetRowCellValue(int rowHandle, object column) => GetValue(GetRow(rowHandle), Col(column));
        public string GetRowCellDisplayText(int rowHandle, object column) => GetDisplayText(GetRow(rowHandle), Col(column));
        public object GetFocusedValue() => FocusedColumn == null ? null : GetRowCellValue(_focused, FocusedColumn);
        public object FocusedValue => GetFocusedValue();
        public void SetRowCellValue(int rowHandle, object column, object value)
        {
            var row = GetRow(rowHandle); var c = Col(column);
            if (row == null || c == null) return;
            var p = TypeDescriptor.GetProperties(row)[c.FieldName ?? ""];
            if (p != null && !p.IsReadOnly) p.SetValue(row, value == null || p.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
            else { if (!_unbound.TryGetValue(row, out var u)) _unbound[row] = u = new Dictionary<GridColumn, object>(); u[c] = value; }
            Invalidate();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, c, value));
        }
        internal bool CanEdit(GridColumn c)
        {
            if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) return false;
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        public int FocusedRowHandle { get => _focused; set => SetFocused(value); }
        protected virtual void SetFocused(int handle)
        {
            if (handle != GridControl.InvalidRowHandle && !IsValidRowHandle(handle)) handle = RowCount > 0 ? Math.Max(0, Math.Min(handle, RowCount - 1)) : GridControl.InvalidRowHandle;
            if (handle == _focused) return;
            int prev = _focused;
            _focused = handle;
            ShowFocus();
            if (!OptionsSelection.MultiSelect) SelectionChanged?.Invoke(this, EventArgs.Empty);
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }
        internal virtual void ShowFocus() { }

        private readonly SortedSet<int> _selected = new SortedSet<int>();
        public int[] GetSelectedRows() => OptionsSelection.MultiSelect ? _selected.Where(IsValidRowHandle).ToArray() : IsValidRowHandle(_focused) ? new[] { _focused } : new int[0];
        public void SelectRow(int rowHandle) { if (_selected.Add(rowHandle)) RaiseSelection(); }
        public void SelectAll() { for (int i = 0; i < RowCount; i++) _selected.Add(i); RaiseSelection(); }
        public void ClearSelection() { _selected.Clear(); RaiseSelection(); }
        internal void SetSelection(IEnumerable<int> rows) { _selected.Clear(); foreach (var r in rows) _selected.Add(r); RaiseSelection(); }
        private void RaiseSelection() { ShowFocus(); SelectionChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>
        /// PostEditor and UpdateCurrentRow always report success, and CloseEditor does nothing. In
        /// DevExpress, they save or close the active in-place editor and can fail validation. Here,
        /// edits reach the row only through the DataGridView's CellValuePushed handler.
        /// </summary>
        public bool PostEditor() => true;
        public void CloseEditor() { }
        public bool UpdateCurrentRow() => true;
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; }
    }
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view, GridColumn column) : base(view) { Column = column; }
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Row, RowIndicator, Column, ColumnButton, EmptyRow }
    public class GridHitInfo
    {
        public GridView View { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow => HitTest == GridHitTest.RowCell || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
    }
    public class GridRowIndicatorInfo
    {
        public bool IsRowIndicator { get; internal set; }
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { User, Summary, Column, Group, Row }
    public enum GridBestFitMode { Default, Fast, Full }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum RowVisibleState { Hidden, Visible, Partially }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
        public HitInfoHolder HitInfo { get; internal set; }
    }
    public class HitInfoHolder { }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object value) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; CellValue = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridRowIndicatorInfo info)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; }
        public GridRowIndicatorInfo Info { get; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType type, GridViewMenu menu, GridHitInfo hitInfo, Point point) { MenuType = type; Menu = menu; HitInfo = hitInfo; Point = point; }
        public GridMenuType MenuType { get; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : RowStyleEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance, object value) : base(rowHandle, appearance) { Column = column; CellValue = value; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>A table view of the rows, shown in the grid control's DataGridView.</summary>
    public class GridView : ColumnView
    {
        private bool _building;
        private GridControl _wired;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        /// <summary>
        /// Never raised in this stub. DevExpress raises CustomDrawEmptyForeground so the empty area
        /// of the view, such as a view with no rows, can be painted.
        /// </summary>
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event EventHandler TopRowChanged;
        public event EventHandler ShownEditor;
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        public int IndicatorWidth { get; set; }
        public int TopRowIndex
        {
            get => GridControl?.Grid.FirstDisplayedScrollingRowIndex ?? 0;
            set { if (GridControl != null && value >= 0 && value < RowCount) GridControl.Grid.FirstDisplayedScrollingRowIndex = value; }
        }
        /// <summary>
        /// Returns only Visible or Hidden. It never returns Partially, which DevExpress gives for a
        /// row cut off at the edge of the view.
        /// </summary>
        public RowVisibleState IsRowVisible(int rowHandle) => GridControl?.Grid.Rows.Count > rowHandle && rowHandle >= 0 && GridControl.Grid.Rows[rowHandle].Displayed ? RowVisibleState.Visible : RowVisibleState.Hidden;
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hi = new GridHitInfo { View = this };
            if (GridControl == null) return hi;
            var h = GridControl.Grid.HitTest(pt.X, pt.Y);
            hi.RowHandle = h.RowIndex >= 0 ? h.RowIndex : GridControl.InvalidRowHandle;
            hi.Column = h.ColumnIndex >= 0 ? GridControl.Grid.Columns[h.ColumnIndex].Tag as GridColumn : null;
            // Only RowCell, Column, RowIndicator or None are reported here. DevExpress also
            // reports other areas, such as the empty space below the last row (EmptyRow) and
            // column buttons.
            hi.HitTest = h.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : h.Type == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column
                : h.Type == DataGridViewHitTestType.RowHeader ? GridHitTest.RowIndicator : GridHitTest.None;
            return hi;
        }

        /// <summary>A check editor column, or a bool field (which gets a check editor by default).</summary>
        private bool IsCheck(GridColumn c) => c?.ColumnEdit is RepositoryItemCheckEdit || GetValue(GetRow(0), c) is bool;

        internal void RaiseRowCellClick(int rowHandle)
        {
            var c = Columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex).FirstOrDefault();
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), rowHandle, c, c == null ? null : GetRowCellValue(rowHandle, c)));
        }

        internal override void Rebuild()
        {
            var gc = GridControl;
            if (gc == null || _building) return;
            _building = true;
            try
            {
                Wire(gc);
                var g = gc.Grid;
                g.RowCount = 0;
                g.Columns.Clear();
                foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    DataGridViewColumn col = IsCheck(c) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    col.HeaderText = c.HeaderText; col.Tag = c; col.Width = Math.Max(c.Width, 20); col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    col.ReadOnly = !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                    g.Columns.Add(col);
                }
                g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                g.RowHeadersVisible = OptionsView.ShowIndicator;
                g.MultiSelect = OptionsSelection.MultiSelect;
                g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (IndicatorWidth > 0) g.RowHeadersWidth = IndicatorWidth;
                g.RowCount = g.Columns.Count > 0 ? RowCount : 0; // a DataGridView holds no rows without columns
            }
            finally { _building = false; }
            ShowFocus();
        }
        internal override void ShowFocus()
        {
            var g = GridControl?.Grid;
            if (g == null || _building || g.RowCount != RowCount) return;
            _building = true;
            try
            {
                g.ClearSelection();
                if (IsValidRowHandle(FocusedRowHandle) && g.Columns.Count > 0) g.CurrentCell = g.Rows[FocusedRowHandle].Cells[0];
                foreach (var r in GetSelectedRows()) g.Rows[r].Selected = true;
            }
            catch (InvalidOperationException) { }
            finally { _building = false; }
        }

        private void Wire(GridControl gc)
        {
            if (_wired == gc) return;
            _wired = gc;
            var g = gc.Grid;
            GridColumn C(int i) => i >= 0 && i < g.Columns.Count ? g.Columns[i].Tag as GridColumn : null;
            g.CellValueNeeded += (s, e) => { var c = C(e.ColumnIndex); e.Value = IsCheck(c) ? GetRowCellValue(e.RowIndex, c) : GetRowCellDisplayText(e.RowIndex, c); };
            g.CellValuePushed += (s, e) => SetRowCellValue(e.RowIndex, C(e.ColumnIndex), e.Value);
            g.CellBeginEdit += (s, e) =>
            {
                e.Cancel = !CanEdit(C(e.ColumnIndex));
                if (e.Cancel || ShownEditor == null) return;
                // ActiveEditor is a new bare BaseEdit, not the DataGridView's editing control, and
                // it is only created when a ShownEditor handler exists. The one effect a handler
                // can have is setting Properties.ReadOnly, which cancels the edit. In DevExpress,
                // ActiveEditor is the real in-place editor.
                var editor = ActiveEditor = new XtraEditors.BaseEdit();
                ShownEditor(this, EventArgs.Empty);
                if (e.Cancel = editor.Properties.ReadOnly) ActiveEditor = null;
            };
            g.CellEndEdit += (s, e) => ActiveEditor = null;
            g.SelectionChanged += (s, e) =>
            {
                if (_building) return;
                if (g.CurrentCell != null) { FocusedColumn = C(g.CurrentCell.ColumnIndex); SetFocused(g.CurrentCell.RowIndex); }
                if (OptionsSelection.MultiSelect) SetSelection(g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            };
            g.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                var c = C(e.ColumnIndex);
                if (c != null) { var a = new RowCellClickEventArgs(e, e.RowIndex, c, GetRowCellValue(e.RowIndex, c)); RowCellClick?.Invoke(this, a); if (c.ColumnEdit != null) c.ColumnEdit.RaiseClick(this); }
                RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
                OnClick();
            };
            g.CellMouseDoubleClick += (s, e) => { if (e.RowIndex >= 0) { RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex)); OnDoubleClick(); } };
            g.MouseDown += (s, e) => OnMouseDown(e);
            g.KeyDown += (s, e) => OnKeyDown(e);
            g.LostFocus += (s, e) => OnLostFocus();
            g.Scroll += (s, e) => { if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) TopRowChanged?.Invoke(this, EventArgs.Empty); };
            g.ColumnHeaderMouseClick += (s, e) =>
            {
                var c = C(e.ColumnIndex);
                if (e.Button == MouseButtons.Right) { ShowMenu(GridMenuType.Column, new GridViewColumnMenu(this, c), e.Location); return; }
                if (c == null || !OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
                // A left header click always sorts by that one column, switching between ascending
                // and descending, because every other sorted column is cleared first. Modifier
                // keys are not checked, unlike DevExpress, where Shift+click adds a column to the
                // existing sort.
                foreach (var o in Sorted.Where(o => o != c).ToList()) o.SortOrder = ColumnSortOrder.None;
                c.SortOrder = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            };
            g.CellMouseUp += (s, e) => { if (e.Button == MouseButtons.Right && e.RowIndex >= 0) ShowMenu(GridMenuType.Row, new GridViewMenu(this), g.PointToClient(Cursor.Position)); };
            g.CellPainting += (s, e) =>
            {
                var cache = new GraphicsCache(e.Graphics);
                if (e.RowIndex >= 0 && e.ColumnIndex < 0 && CustomDrawRowIndicator != null)
                {
                    var info = new GridRowIndicatorInfo { IsRowIndicator = true };
                    var a = new RowIndicatorCustomDrawEventArgs(cache, e.CellBounds, new AppearanceObject(), e.RowIndex, info);
                    CustomDrawRowIndicator(this, a);
                    if (info.DisplayText != null && !a.Handled)
                    {
                        e.PaintBackground(e.ClipBounds, false);
                        TextRenderer.DrawText(e.Graphics, info.DisplayText, g.Font, e.CellBounds, g.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                        a.Handled = true;
                    }
                    e.Handled = a.Handled;
                }
                else if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && CustomDrawCell != null)
                {
                    var c = C(e.ColumnIndex);
                    var a = new RowCellCustomDrawEventArgs(cache, e.CellBounds, new AppearanceObject { Font = g.Font, ForeColor = g.ForeColor, BackColor = g.BackgroundColor },
                        e.RowIndex, c, GetRowCellValue(e.RowIndex, c), Convert.ToString(e.FormattedValue));
                    CustomDrawCell(this, a);
                    e.Handled = a.Handled;
                }
            };
            g.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || (RowStyle == null && RowCellStyle == null)) return;
                var ap = new AppearanceObject();
                RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, ap));
                var c = C(e.ColumnIndex);
                RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, c, ap, GetRowCellValue(e.RowIndex, c)));
                if (!ap.BackColor.IsEmpty) e.CellStyle.BackColor = ap.BackColor;
                if (!ap.ForeColor.IsEmpty) e.CellStyle.ForeColor = ap.ForeColor;
                if (ap.Font != null) e.CellStyle.Font = ap.Font;
            };
        }

        private void ShowMenu(GridMenuType type, GridViewMenu menu, Point pt)
        {
            if (type == GridMenuType.Column && !OptionsMenu.EnableColumnMenu) return;
            var e = new PopupMenuShowingEventArgs(type, menu, CalcHitInfo(pt), pt);
            PopupMenuShowing?.Invoke(this, e);
            // A menu appears only if a PopupMenuShowing handler put items into it. DevExpress
            // fills the column header menu with its own items, such as sort commands, before
            // raising the event.
            if (e.Allow && e.Menu != null && e.Menu.Items.Count > 0) e.Menu.ShowPopup(GridControl.Grid, pt);
        }
    }
}
