// Stand-in for DevExpress WinForms: more DevExpress.XtraEditors (lookups, radio group, spin, split container, navigator,
// drop-down button), DevExpress.XtraWaitForm.ProgressPanel and DevExpress.XtraSplashScreen (wait/overlay forms do nothing).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Imitates DevExpress editors over plain WinForms controls. The lookup editors list display
    /// texts in a ComboBox and map the picked row to ValueMember through their repository item. The
    /// radio group and spin edit keep EditValue in step with WinForms radio buttons and a
    /// NumericUpDown. The navigator only raises ButtonClick. Wait, progress and splash-screen
    /// members keep or ignore their settings and show nothing, unlike DevExpress, which displays
    /// those forms.
    /// </summary>
    public enum PopupFilterMode { Default, StartsWith, Contains }
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }
    public class RadioGroupItemCollection : NotifyList<RadioGroupItem> { }
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class LookUpColumnInfoCollection : NotifyList<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of the lookup editors: rows of DataSource, shown by DisplayMember, valued by ValueMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object _ds;
        public object DataSource { get => _ds; set { _ds = value; OnDataSource(); OnChanged(); } }
        protected virtual void OnDataSource() { }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowClearButton { get; set; }
        public bool ImmediatePopup { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }
        /// <summary>
        /// BeginUpdate does nothing here, so each DataSource assignment before EndUpdate still
        /// raises OnChanged; DevExpress holds changes back until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => OnChanged();
        internal IList Rows => _ds is IListSource ls ? ls.GetList() : _ds as IList;
        private static object Prop(object row, string member) =>
            string.IsNullOrEmpty(member) || row == null ? row : TypeDescriptor.GetProperties(row)[member]?.GetValue(row);
        public object GetKeyValue(object row) => Prop(row, ValueMember);
        public object GetRowByKeyValue(object value) => Rows?.Cast<object>().FirstOrDefault(r => Equals(GetKeyValue(r), value));
        public string GetDisplayText(object value) { var r = GetRowByKeyValue(value); return r == null ? NullText ?? "" : Convert.ToString(Prop(r, DisplayMember)); }
        internal string DisplayOf(object row) => Convert.ToString(Prop(row, DisplayMember));
    }
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }
    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEditBase
    {
        private GridView _view = new GridView();
        public GridView View { get => _view; set { _view = value; OnDataSource(); } }
        public GridView PopupView { get => _view; set => View = value; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        protected override void OnDataSource() => _view?.SetData(DataSource);
    }
    public class RepositoryItemGridLookUpEdit : RepositoryItemSearchLookUpEdit { }
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += OnChanged; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
    }
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
    }
    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public bool SingleClick { get; set; }
        public string Caption { get; set; }
        /// <summary>
        /// OpenLink is never raised in this stub, while DevExpress raises it when the link is
        /// opened.
        /// </summary>
        public event OpenLinkEventHandler OpenLink;
    }
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase { public PopupContainerControl PopupControl { get; set; } }
}

namespace DevExpress.XtraEditors.Controls
{
    public class OpenLinkEventArgs : EventArgs { public OpenLinkEventArgs(object link) { EditValue = link; } public object EditValue { get; set; } public bool Handled { get; set; } }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors
{
    /// <summary>A lookup over a ComboBox listing the display texts; choosing one sets EditValue to its ValueMember.</summary>
    public class LookUpEditBase : ButtonEdit
    {
        private bool _filling;
        public event EventHandler Popup;
        public event EventHandler QueryPopUp;
        protected override Control CreateBox()
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.SelectionChangeCommitted += (s, e) => { if (!_filling && c.SelectedIndex >= 0) { OnRowPicked(P.Rows[c.SelectedIndex]); EditValue = P.GetKeyValue(P.Rows[c.SelectedIndex]); } };
            c.DropDown += (s, e) => { QueryPopUp?.Invoke(this, EventArgs.Empty); Popup?.Invoke(this, EventArgs.Empty); OnPopupRow(); };
            return c;
        }
        private RepositoryItemLookUpEditBase P => (RepositoryItemLookUpEditBase)base.Properties;
        protected virtual void OnPopupRow() { }
        protected virtual void OnRowPicked(object row) { }
        protected override void ValueFromBox() { }
        protected override void OnPropertiesChanged()
        {
            var c = (ComboBox)Box;
            _filling = true;
            c.Items.Clear();
            if (P.Rows != null) foreach (var r in P.Rows) c.Items.Add(P.DisplayOf(r));
            _filling = false;
            ShowValue();
        }
        protected override void ShowInBox()
        {
            var c = (ComboBox)Box;
            var row = P.GetRowByKeyValue(EditValue);
            int i = row == null || P.Rows == null ? -1 : P.Rows.IndexOf(row);
            _filling = true;
            c.SelectedIndex = i < c.Items.Count ? i : -1;
            _filling = false;
        }
        public override string Text { get => P.GetDisplayText(EditValue); set => EditValue = P.Rows?.Cast<object>().Where(r => P.DisplayOf(r) == value).Select(P.GetKeyValue).FirstOrDefault(); }
        public object GetSelectedDataRow() => P.GetRowByKeyValue(EditValue);
        public void ShowPopup() => ((ComboBox)Box).DroppedDown = true;
        public void ClosePopup() => ((ComboBox)Box).DroppedDown = false;
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    /// <summary>The popup view (Properties.View) holds the same rows; its focused row follows EditValue.</summary>
    public class SearchLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
        /// <summary>A row picked from the list is a click on that row of the popup view, before EditValue follows it.</summary>
        protected override void OnRowPicked(object row)
        {
            var view = Properties.View;
            view.FocusedRowHandle = view.DataController.Rows.IndexOf(row);
            view.RaiseRowCellClick(view.FocusedRowHandle);
        }
        protected override void OnEditValueChanged()
        {
            var row = GetSelectedDataRow();
            if (row != null) Properties.View.FocusedRowHandle = Properties.View.DataController.Rows.IndexOf(row);
            base.OnEditValueChanged();
        }
    }
    public class GridLookUpEdit : SearchLookUpEdit { }

    /// <summary>Radio buttons made from Properties.Items; EditValue is the Value of the checked item.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
        private bool _showing;
        public event EventHandler SelectedIndexChanged;
        public RadioGroup() { Controls.Add(_panel); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        protected override void OnPropertiesChanged()
        {
            _panel.Controls.Clear();
            foreach (var item in Properties.Items)
            {
                var r = new RadioButton { Text = item.Description, AutoSize = true, Enabled = item.Enabled && !Properties.ReadOnly, Tag = item };
                r.CheckedChanged += (s, e) => { if (!_showing && r.Checked) EditValue = item.Value; };
                _panel.Controls.Add(r);
            }
            ShowValue();
        }
        protected override void ShowValue()
        {
            _showing = true;
            foreach (RadioButton r in _panel.Controls) r.Checked = Equals(((RadioGroupItem)r.Tag).Value, EditValue);
            _showing = false;
        }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A number editor over a NumericUpDown; EditValue and Value are decimals.</summary>
    public class SpinEdit : ButtonEdit
    {
        protected override Control CreateBox()
        {
            // The box takes no range or step from Properties, unlike the DevExpress SpinEdit,
            // which applies MinValue, MaxValue and Increment; DecimalPlaces 0 also shows whole
            // numbers only.
            var n = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 0 };
            n.ValueChanged += (s, e) => { if (n.Focused) EditValue = n.Value; };
            return n;
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override void ValueFromBox() { }
        protected override void ShowInBox() { try { ((NumericUpDown)Box).Value = Value; } catch (ArgumentException) { } }
        public decimal Value { get => EditValue == null ? 0 : Convert.ToDecimal(EditValue); set => EditValue = value; }
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class SplitContainerControl : SplitContainer
    {
        public event EventHandler SplitterPositionChanged;
        public SplitContainerControl() { SplitterMoved += (s, e) => SplitterPositionChanged?.Invoke(this, EventArgs.Empty); }
        public int SplitterPosition { get => SplitterDistance; set { try { SplitterDistance = value; } catch (InvalidOperationException) { } } }
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public SplitPanelVisibility PanelVisibility
        {
            get => Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set { Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public new SplitFixedPanel FixedPanel { get => (SplitFixedPanel)base.FixedPanel; set => base.FixedPanel = (System.Windows.Forms.FixedPanel)value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraScrollableControl : ScrollableControl { public AppearanceObject Appearance { get; } = new AppearanceObject(); }
    public class PopupContainerControl : Panel { }

    public enum DropDownArrowStyle { Default, SplitButton, Show, Hide }
    /// <summary>A button that opens its DropDownControl (a PopupMenu) below itself.</summary>
    public class DropDownButton : SimpleButton
    {
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public object DropDownControl { get; set; }
        public object MenuManager { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl is XtraBars.PopupMenu m) m.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }

    public enum NavigatorButtonType { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit, Custom }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

    public class NavigatorButton
    {
        internal NavigatorButton(DataNavigator owner, NavigatorButtonType type) { Owner = owner; ButtonType = type; }
        internal DataNavigator Owner;
        internal Button View;
        public NavigatorButtonType ButtonType { get; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; }
        public object Tag { get; set; }
    }

    public class NavigatorButtons
    {
        internal NavigatorButtons(DataNavigator owner) { All = Enum.GetValues(typeof(NavigatorButtonType)).Cast<NavigatorButtonType>().Where(t => t != NavigatorButtonType.Custom).ToDictionary(t => t, t => new NavigatorButton(owner, t)); }
        internal readonly Dictionary<NavigatorButtonType, NavigatorButton> All;
        public NavigatorButton First => All[NavigatorButtonType.First];
        public NavigatorButton PrevPage => All[NavigatorButtonType.PrevPage];
        public NavigatorButton Prev => All[NavigatorButtonType.Prev];
        public NavigatorButton Next => All[NavigatorButtonType.Next];
        public NavigatorButton NextPage => All[NavigatorButtonType.NextPage];
        public NavigatorButton Last => All[NavigatorButtonType.Last];
        public NavigatorButton Append => All[NavigatorButtonType.Append];
        public NavigatorButton Remove => All[NavigatorButtonType.Remove];
        public NavigatorButton Edit => All[NavigatorButtonType.Edit];
        public NavigatorButton EndEdit => All[NavigatorButtonType.EndEdit];
        public NavigatorButton CancelEdit => All[NavigatorButtonType.CancelEdit];
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>A strip of navigator buttons and a text; a click raises ButtonClick with that button.</summary>
    public class DataNavigator : Control
    {
        private static readonly Dictionary<NavigatorButtonType, string> Glyphs = new Dictionary<NavigatorButtonType, string>
        { [NavigatorButtonType.First] = "|<", [NavigatorButtonType.PrevPage] = "<<", [NavigatorButtonType.Prev] = "<", [NavigatorButtonType.Next] = ">", [NavigatorButtonType.NextPage] = ">>",
          [NavigatorButtonType.Last] = ">|", [NavigatorButtonType.Append] = "+", [NavigatorButtonType.Remove] = "-", [NavigatorButtonType.Edit] = "e", [NavigatorButtonType.EndEdit] = "✓", [NavigatorButtonType.CancelEdit] = "x" };
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private readonly Label _text = new Label { AutoSize = true, Margin = new Padding(4, 6, 0, 0) };
        public event NavigatorButtonClickEventHandler ButtonClick;
        public DataNavigator() { Buttons = new NavigatorButtons(this); Controls.Add(_panel); }
        public NavigatorButtons Buttons { get; }
        public string TextStringFormat { get => _text.Text; set => _text.Text = value; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public object DataSource { get; set; }
        public int Position { get; set; }
        public object StyleController { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Only ButtonClick is raised and Position never changes; DevExpress also carries out the
        /// button's action on the data source unless a handler sets Handled.
        /// </summary>
        public void PerformClick(NavigatorButton button)
        {
            var e = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, e);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _panel.Controls.Clear();
            foreach (var b in Buttons.All.Values.Where(b => b.Visible))
            {
                var v = new Button { Text = Glyphs[b.ButtonType], Width = 28, Enabled = b.Enabled };
                v.Click += (s, e) => PerformClick(b);
                _panel.Controls.Add(v);
            }
            _panel.Controls.Add(_text);
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    public enum WaitAnimationType { Default, Line, Ring, Bar, Image }

    /// <summary>A wait indicator: shows its caption and description as text.</summary>
    public class ProgressPanel : Label
    {
        public string Caption { get => Text; set => Text = value; }
        public string Description { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool AutoHeight { get; set; }
        public bool AutoWidth { get; set; }
        public int CaptionToDescriptionDistance { get; set; }
        public int BarAnimationElementThickness { get; set; }
        public WaitAnimationType WaitAnimationType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }

    public class WaitForm : XtraEditors.XtraForm
    {
    }
}

namespace DevExpress.XtraSplashScreen
{
    public interface IOverlaySplashScreenHandle : IDisposable { void Close(); }

    public class OverlayWindowOptions
    {
        public OverlayWindowOptions() { }
        /// <summary>
        /// All arguments are dropped, unlike DevExpress, where they set the overlay's options.
        /// </summary>
        public OverlayWindowOptions(bool? fadeIn, bool? fadeOut, Color? backColor, Color? foreColor, double? opacity, Image image, object imagePainter, object customPainter,
            object startupDelay, object useDirectX, Size? imageSize, XtraWaitForm.WaitAnimationType? animationType, object lineAnimationElementType, object ringAnimationSettings, bool? disableInput, object skinName)
        { }
        public string SkinName { get; set; }
        public bool ForceUseSkinLoadingElement { get; set; }
    }

    /// <summary>Wait and overlay forms are not shown here: the calls return at once.</summary>
    public class SplashScreenManager : Component
    {
        private sealed class Handle : IOverlaySplashScreenHandle { public void Close() { } public void Dispose() { } }
        public SplashScreenManager() { }
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut) { }
        public SplashScreenManager(IContainer container) { container?.Add(this); }
        public static SplashScreenManager Default { get; private set; }
        public int ClosingDelay { get; set; }
        public bool IsSplashFormVisible { get; private set; }
        /// <summary>
        /// Only records the state and sets Default; no wait form appears, unlike DevExpress.
        /// </summary>
        public void ShowWaitForm() { IsSplashFormVisible = true; Default = this; }
        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut, bool throwOnSecondShow = true) { }
        public static void ShowForm(Type formType) { }
        /// <summary>
        /// Ignores throwOnNoForm and never throws, whereas DevExpress throws when no form is open
        /// and that argument is true.
        /// </summary>
        public static void CloseForm(bool throwOnNoForm = true) { }
        /// <summary>
        /// Returns a handle whose Close and Dispose do nothing; no overlay covers the owner, unlike
        /// DevExpress.
        /// </summary>
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner, OverlayWindowOptions options = null) => new Handle();
        public static void CloseOverlayForm(IOverlaySplashScreenHandle handle) { }
    }
}
