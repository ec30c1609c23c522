// Stand-in for DevExpress WinForms: DevExpress.XtraTreeList over a TreeView. Nodes hold one value per column;
// a node shows its values of the visible columns. Focus, check and expand follow the TreeView and raise the TreeList events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
    }

    public class TreeListColumn
    {
        private bool _visible;
        internal TreeList Tree;
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        /// <summary>
        /// Setting VisibleIndex here neither shows nor hides the column, and hiding the column
        /// keeps its old VisibleIndex; in DevExpress a VisibleIndex of -1 hides the column, 0 or
        /// more shows it, and hiding sets it to -1.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;
        public bool Visible { get => _visible; set { _visible = value; if (value && VisibleIndex < 0) VisibleIndex = Tree?.Columns.Count(c => c.Visible) ?? 0; Tree?.RefreshTexts(); } }
        public int AbsoluteIndex => Tree?.Columns.IndexOf(this) ?? -1;
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public Type UnboundType { get; set; }
    }

    public class TreeListColumnCollection : NotifyList<TreeListColumn>
    {
        internal TreeList Tree;
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName || c.Name == fieldName);
        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName }; Add(c); c.Visible = true; return c; }
        protected override void InsertItem(int index, TreeListColumn item) { item.Tree = Tree; base.InsertItem(index, item); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> List = new List<TreeListNode>();
        internal readonly TreeList Tree;
        internal readonly TreeListNode Owner;
        internal TreeListNodes(TreeList tree, TreeListNode owner) { Tree = tree; Owner = owner; }
        public int Count => List.Count;
        public TreeListNode this[int index] => List[index];
        public TreeListNode FirstNode => List.FirstOrDefault();
        public int IndexOf(TreeListNode node) => List.IndexOf(node);
        public TreeListNode Add(object nodeData) => Tree.AppendNode(nodeData, Owner);
        public void Remove(TreeListNode node) => Tree.DeleteNode(node);
        public void Clear() { foreach (var n in List.ToList()) Tree.DeleteNode(n); }
        public IEnumerator<TreeListNode> GetEnumerator() => List.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TreeListNode
    {
        internal readonly TreeNode View;
        internal readonly Dictionary<TreeListColumn, object> Values = new Dictionary<TreeListColumn, object>();
        internal TreeListNode(TreeList tree, TreeListNode parent, int id)
        {
            TreeList = tree; ParentNode = parent; Id = id;
            Nodes = new TreeListNodes(tree, this);
            View = new TreeNode { Tag = this };
        }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public int Id { get; }
        internal object Row;
        private object _tag;
        public object Tag { get => _tag; set { _tag = value; TreeList.RaiseNodeChanged(this, NodeChangeTypeEnum.Tag); } }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        /// <summary>Set true on a node without children, it shows an expand button; BeforeExpand can then add them.</summary>
        public bool HasChildren { get => Nodes.Count > 0 || View.Nodes.Count > 0; set { if (value && View.Nodes.Count == 0) View.Nodes.Add(new TreeNode()); else if (!value && Nodes.Count == 0) View.Nodes.Clear(); } }
        public TreeListNode FirstNode => Nodes.FirstNode;
        private TreeListNodes Siblings => ParentNode?.Nodes ?? TreeList.Nodes;
        public bool Expanded { get => View.IsExpanded; set { if (value) View.Expand(); else View.Collapse(); } }
        /// <summary>
        /// Stored only: a node set invisible is still shown, unlike DevExpress, which hides it.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool Selected { get => TreeList.Selection.Contains(this); set { TreeList.Selection.Remove(this); if (value) TreeList.Selection.Add(this); } }
        public CheckState CheckState
        {
            get => _check;
            // The TreeView check box has only two states, so Indeterminate shows as unchecked,
            // while DevExpress draws an indeterminate check box.
            set { _check = value; View.Checked = value == CheckState.Checked; TreeList.RaiseNodeChanged(this, NodeChangeTypeEnum.CheckedState); }
        }
        private CheckState _check;
        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public object GetValue(object column)
        {
            var c = TreeList.Column(column);
            // A field of the bound row that no column shows (such as KeyFieldName) is read from the row.
            if (c == null) return Row == null || !(column is string field) ? null : System.ComponentModel.TypeDescriptor.GetProperties(Row)[field]?.GetValue(Row);
            if (TreeList.Bound(this, c, out var v)) return v;
            return Values.TryGetValue(c, out v) ? v : null;
        }
        public void SetValue(object column, object value)
        {
            var c = TreeList.Column(column);
            if (c == null) return;
            Values[c] = value;
            TreeList.SetBound(this, c, value);
            TreeList.RefreshText(this);
            TreeList.RaiseCellValueChanged(this, c, value);
        }
        /// <summary>
        /// The raw value goes through Convert.ToString, so the column's DisplayFormat and editor
        /// are not applied as DevExpress applies them; a null value gives an empty string.
        /// </summary>
        public string GetDisplayText(object column) => Convert.ToString(GetValue(column));
        public object this[object column] { get => GetValue(column); set => SetValue(column, value); }
        public void ExpandAll() => View.ExpandAll();
        public void Collapse() => View.Collapse();
        public void Expand() => View.Expand();
        public void Expand(bool expandChildren) { if (expandChildren) ExpandAll(); else Expand(); }
        public TreeListNode RootNode => ParentNode == null ? this : ParentNode.RootNode;
    }
}

namespace DevExpress.XtraTreeList
{
    public class TreeListOptions
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowCaption { get; set; }
        public bool AllowFilter { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool AutoWidth { get; set; } = true;
        public RowImagesShowMode RowImagesShowMode { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Caption { get; } = new AppearanceObject();
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prev, CheckState state) : base(node) { PrevState = prev; State = state; }
        public CheckState PrevState { get; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class VirtualTreeGetChildNodesInfo
    {
        public VirtualTreeGetChildNodesInfo(object node) { Node = node; }
        public object Node { get; }
        public IList Children { get; set; }
    }
    public delegate void VirtualTreeGetChildNodesEventHandler(object sender, VirtualTreeGetChildNodesInfo e);

    public class VirtualTreeGetCellValueInfo
    {
        public VirtualTreeGetCellValueInfo(object node, TreeListColumn column) { Node = node; Column = column; }
        public object Node { get; }
        public TreeListColumn Column { get; }
        public object CellData { get; set; }
    }
    public delegate void VirtualTreeGetCellValueEventHandler(object sender, VirtualTreeGetCellValueInfo e);

    public enum NodeChangeTypeEnum { Add, Remove, Expanded, CheckedState, Selected, Tag, User1 }
    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType) : base(node) { ChangeType = changeType; }
        public NodeChangeTypeEnum ChangeType { get; }
    }
    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);

    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) : base(node) { }
        public int NodeImageIndex { get; set; } = -1;
    }
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
        public bool CanExpand { get; set; } = true;
    }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public enum HitInfoType { None, Cell, Button, StateImage, SelectImage, Column, Empty, RowIndicator, Row }
    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public bool InRow => Node != null;
        public bool InRowCell => HitInfoType == HitInfoType.Cell;
    }

    public enum TreeListMenuType { User, Column, Summary, Node }
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Utils.Menu.DXPopupMenu menu, Point point, TreeListMenuType type) { Menu = menu; Point = point; MenuType = type; }
        public Utils.Menu.DXPopupMenu Menu { get; set; }
        public Point Point { get; }
        public TreeListMenuType MenuType { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item) { Column = column; Node = node; RepositoryItem = item; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    /// <summary>A tree of nodes with column values, shown in a TreeView.</summary>
    public class TreeList : UserControl, System.ComponentModel.ISupportInitialize
    {
        protected readonly TreeView View = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private TreeListNode _focused;
        private int _nextId;
        private bool _checking;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterFocusNode;
        public event NodeEventHandler AfterCheckNode;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event CellValueChangedEventHandler CellValueChanged;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event VirtualTreeGetChildNodesEventHandler VirtualTreeGetChildNodes;
        public event VirtualTreeGetCellValueEventHandler VirtualTreeGetCellValue;
        public event NodeChangedEventHandler NodeChanged;
        /// <summary>
        /// Never raised here, so StateImageList shows no images; DevExpress raises it to pick a
        /// node's state image.
        /// </summary>
        public event GetStateImageEventHandler GetStateImage;
        public event BeforeExpandEventHandler BeforeExpand;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns.Tree = this;
            Controls.Add(View);
            View.AfterSelect += (s, e) => FocusedNode = e.Node?.Tag as TreeListNode;
            View.AfterCheck += (s, e) => { if (!_checking && e.Action != TreeViewAction.Unknown) UserCheck((TreeListNode)e.Node.Tag, e.Node.Checked); };
            View.AfterExpand += (s, e) => AfterExpand?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            View.AfterCollapse += (s, e) => AfterCollapse?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            View.BeforeExpand += (s, e) => { foreach (var d in e.Node.Nodes.Cast<TreeNode>().Where(n => n.Tag == null).ToList()) d.Remove(); var a = new BeforeExpandEventArgs((TreeListNode)e.Node.Tag); BeforeExpand?.Invoke(this, a); e.Cancel = !a.CanExpand; };
            View.Click += (s, e) => OnClick(e);
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.MouseDown += (s, e) =>
            {
                // The pressed node is focused before the click events, which act on the focused node.
                var h = View.HitTest(e.Location);
                if (h.Node != null && h.Location != TreeViewHitTestLocations.PlusMinus) View.SelectedNode = h.Node;
                OnMouseDown(e);
            };
            View.MouseUp += (s, e) =>
            {
                OnMouseUp(e);
                if (e.Button != MouseButtons.Right || PopupMenuShowing == null) return;
                var a = new PopupMenuShowingEventArgs(new Utils.Menu.DXPopupMenu(), e.Location, CalcHitInfo(e.Location).Node != null ? TreeListMenuType.Node : TreeListMenuType.User);
                PopupMenuShowing(this, a);
                if (a.Allow && a.Menu?.Items.Count > 0) a.Menu.ShowPopup(View, e.Location);
            };
            View.KeyDown += (s, e) => OnKeyDown(e);
        }

        private object _dataSource;
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        /// <summary>Rows of a list (nodes by KeyFieldName/ParentFieldName), or any object feeding the VirtualTree events.</summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                BeginUpdate();
                View.Nodes.Clear(); Nodes.List.Clear(); Selection.Clear(); _focused = null;
                // With a VirtualTreeGetChildNodes handler the whole tree is read at once, down to
                // 64 levels, while DevExpress asks for a node's children only when they are
                // needed.
                if (value != null && VirtualTreeGetChildNodes != null) AddVirtual(value, null, 0);
                else if ((value as IList ?? (value as System.ComponentModel.IListSource)?.GetList()) is IList rows) AddBound(rows.Cast<object>().ToList());
                EndUpdate();
                if (Nodes.Count > 0) FocusedNode = Nodes[0];
            }
        }
        private void AddVirtual(object parentRow, TreeListNode parent, int depth)
        {
            var e = new VirtualTreeGetChildNodesInfo(parentRow);
            VirtualTreeGetChildNodes(this, e);
            if (e.Children == null || depth > 64) return;
            foreach (var row in e.Children) AddVirtual(row, NewNode(parent, row), depth + 1);
        }
        private void AddBound(List<object> rows)
        {
            if (Columns.Count == 0 && rows.Count > 0)
                foreach (System.ComponentModel.PropertyDescriptor p in System.ComponentModel.TypeDescriptor.GetProperties(rows[0]))
                    if (p.Name != KeyFieldName && p.Name != ParentFieldName) { var c = Columns.AddVisible(p.Name); }
            var root = new object();
            var keys = new HashSet<object>(rows.Select(r => Field(r, KeyFieldName)));
            var byParent = rows.ToLookup(r => { var p = Field(r, ParentFieldName); return p != null && keys.Contains(p) ? p : root; });
            // Rows nested deeper than 64 levels are left out, while DevExpress has no such limit.
            void Add(object key, TreeListNode parent, int depth) { if (depth < 64) foreach (var r in byParent[key]) Add(Field(r, KeyFieldName), NewNode(parent, r), depth + 1); }
            Add(root, null, 0);
        }
        private static object Field(object row, string name) => System.ComponentModel.TypeDescriptor.GetProperties(row)[name ?? ""]?.GetValue(row);
        private TreeListNode NewNode(TreeListNode parent, object row)
        {
            var n = AppendNode(null, parent);
            n.Row = row;
            RefreshText(n);
            return n;
        }
        public object GetDataRecordByNode(TreeListNode node) => node?.Row;
        /// <summary>
        /// Column is always the first visible column whatever the point, and only state image,
        /// expand button, cell and empty are told apart; DevExpress reports the column under the
        /// point and other kinds of hit, such as column headers and row indicators.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var h = View.HitTest(pt);
            return new TreeListHitInfo
            {
                Node = h.Node?.Tag as TreeListNode, Column = Columns.FirstOrDefault(c => c.Visible),
                HitInfoType = h.Location == TreeViewHitTestLocations.StateImage ? HitInfoType.StateImage : h.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button
                    : h.Node != null ? HitInfoType.Cell : HitInfoType.Empty
            };
        }

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListNodes Nodes { get; }
        public List<TreeListNode> Selection { get; } = new List<TreeListNode>();
        public NotifyList<RepositoryItem> RepositoryItems { get; } = new NotifyList<RepositoryItem>();
        public TreeListOptions OptionsView { get; } = new TreeListOptions();
        public TreeListOptions OptionsBehavior { get; } = new TreeListOptions();
        public TreeListOptions OptionsSelection { get; } = new TreeListOptions();
        public TreeListOptions OptionsCustomization { get; } = new TreeListOptions();
        public TreeListOptions OptionsFilter { get; } = new TreeListOptions();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public string Caption { get; set; }
        public int CaptionHeight { get; set; }

        internal TreeListColumn Column(object column) =>
            column as TreeListColumn ?? (column is int i ? Columns.ElementAtOrDefault(i) : Columns[Convert.ToString(column)]);

        // Bound-data hooks (see TreeList data binding); unbound trees keep values in the nodes.
        internal bool Bound(TreeListNode node, TreeListColumn column, out object value)
        {
            value = null;
            if (node.Row == null) return false;
            if (VirtualTreeGetCellValue != null) { var e = new VirtualTreeGetCellValueInfo(node.Row, column); VirtualTreeGetCellValue(this, e); value = e.CellData; }
            else value = Field(node.Row, column.FieldName);
            return true;
        }
        internal void SetBound(TreeListNode node, TreeListColumn column, object value)
        {
            var p = node.Row == null ? null : System.ComponentModel.TypeDescriptor.GetProperties(node.Row)[column.FieldName ?? ""];
            if (p != null && !p.IsReadOnly) p.SetValue(node.Row, value);
        }
        internal void RaiseNodeChanged(TreeListNode node, NodeChangeTypeEnum type) => NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, type));
        internal void RaiseCellValueChanged(TreeListNode node, TreeListColumn c, object v) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, c, v));

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag = null)
        {
            var node = new TreeListNode(this, parentNode, _nextId++) { Tag = tag };
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length && i < Columns.Count; i++) node.Values[Columns[i]] = values[i];
            (parentNode?.Nodes ?? Nodes).List.Add(node);
            (parentNode?.View.Nodes ?? View.Nodes).Add(node.View);
            RefreshText(node);
            RaiseNodeChanged(node, NodeChangeTypeEnum.Add);
            return node;
        }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId));
        public void DeleteNode(TreeListNode node)
        {
            (node.ParentNode?.Nodes ?? Nodes).List.Remove(node);
            node.View.Remove();
            Selection.Remove(node);
            if (_focused == node) FocusedNode = null;
        }
        public void ClearNodes() => Nodes.Clear();
        public void MakeNodeVisible(TreeListNode node) => node?.View.EnsureVisible();
        public object StateImageList { get; set; }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        private static IEnumerable<TreeListNode> All(TreeListNodes nodes) => nodes.SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        public TreeListNode FindNodeByID(int id) => All(Nodes).FirstOrDefault(n => n.Id == id);
        public TreeListNode FindNodeByFieldValue(string fieldName, object value) => All(Nodes).FirstOrDefault(n => Equals(n.GetValue(fieldName), value));

        public TreeListNode FocusedNode
        {
            get => _focused;
            set
            {
                if (_focused == value) return;
                var old = _focused;
                _focused = value;
                if (View.SelectedNode != value?.View) View.SelectedNode = value?.View;
                if (!OptionsSelection.MultiSelect) { Selection.Clear(); if (value != null) Selection.Add(value); }
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
                AfterFocusNode?.Invoke(this, new NodeEventArgs(value));
            }
        }
        public TreeListColumn FocusedColumn { get; set; }
        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;

        private void UserCheck(TreeListNode node, bool check)
        {
            var e = new CheckNodeEventArgs(node, node.CheckState, check ? CheckState.Checked : CheckState.Unchecked);
            BeforeCheckNode?.Invoke(this, e);
            SetNodeCheckState(node, e.CanCheck ? e.State : e.PrevState, OptionsBehavior.AllowRecursiveNodeChecking);
            if (e.CanCheck) AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }
        public void SetNodeCheckState(TreeListNode node, CheckState state, bool recursive = false)
        {
            _checking = true;
            // Recursive checking here only copies the state down to every descendant; DevExpress
            // also updates the parents to checked or indeterminate from their children.
            try { node.CheckState = state; if (recursive) foreach (var n in All(node.Nodes)) n.CheckState = state; }
            finally { _checking = false; }
        }

        public void ExpandAll() => View.ExpandAll();
        public void CollapseAll() => View.CollapseAll();
        public void BeginUpdate() => View.BeginUpdate();
        public void EndUpdate() { RefreshTexts(); View.EndUpdate(); }
        public void BeginUnboundLoad() => BeginUpdate();
        public void EndUnboundLoad() => EndUpdate();
        /// <summary>
        /// Only redraws node texts from the rows already loaded; unlike DevExpress, rows added to
        /// or removed from the data source are not picked up until DataSource is set again.
        /// </summary>
        public void RefreshDataSource() => RefreshTexts();
        /// <summary>
        /// Empty: there is no in-place cell editor here, while DevExpress saves or closes the
        /// active editor.
        /// </summary>
        public void PostEditor() { }
        public void CloseEditor() { }

        /// <summary>The editor a cell uses: the column's, unless CustomNodeCellEdit gives another.</summary>
        public RepositoryItem GetCellEditor(TreeListNode node, TreeListColumn column)
        {
            var e = new GetCustomNodeCellEditEventArgs(column, node, column.ColumnEdit);
            CustomNodeCellEdit?.Invoke(this, e);
            return e.RepositoryItem;
        }

        internal void RefreshTexts()
        {
            // Check boxes follow OptionsView.ShowCheckBoxes only when texts are refreshed
            // (EndUpdate, RefreshDataSource, control creation, a column shown or hidden), while
            // DevExpress applies the option as soon as it is set.
            View.CheckBoxes = OptionsView.ShowCheckBoxes;
            foreach (var n in All(Nodes)) RefreshText(n);
        }
        internal void RefreshText(TreeListNode n)
        {
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            if (cols.Count == 0 && Columns.Count > 0) cols.Add(Columns[0]);
            // The texts of all visible columns go into one TreeView label, joined by three spaces
            // with empty texts skipped, in place of the separate cells DevExpress draws; with no
            // visible column the first column is shown.
            n.View.Text = string.Join("   ", cols.Select(c => n.GetDisplayText(c)).Where(t => t != ""));
            n.View.Checked = n.Checked;
        }
        protected override void OnCreateControl() { base.OnCreateControl(); RefreshTexts(); }
    }
}
