// Stand-in for DevExpress WinForms: DevExpress.XtraEditors editors and containers on top of Windows Forms controls.
// Values (EditValue, Text, Checked, SelectedIndex) are kept for real and raise their events; looks are plain properties.
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum FormBorderEffect { Default, None, Shadow, Glow }

    public class FormIconOptions
    {
        public bool ShowIcon { get; set; } = true;
        public Image Image { get; set; }
        public Icon Icon { get; set; }
    }

    public class XtraForm : Form
    {
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        public FormBorderEffect FormBorderEffect { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }

    /// <summary>Base of the editors: holds EditValue and raises EditValueChanging/EditValueChanged.</summary>
    public class BaseEdit : Control, BaseControl
    {
        private object _value;
        private RepositoryItem _props;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public BaseEdit() { Size = new Size(100, 20); }
        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();
        public RepositoryItem Properties
        {
            get
            {
                if (_props == null) { _props = CreateProperties(); _props.Changed += OnPropertiesChanged; }
                return _props;
            }
        }
        protected virtual void OnPropertiesChanged() { }

        public virtual object EditValue
        {
            get => _value;
            set
            {
                if (Equals(_value, value)) return;
                var e = new ChangingEventArgs(_value, value);
                EditValueChanging?.Invoke(this, e);
                if (e.Cancel) { ShowValue(); return; }
                _value = value;
                IsModified = true;
                ShowValue();
                OnEditValueChanged();
            }
        }
        protected virtual void ShowValue() { }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
        public bool IsModified { get; set; }
        public object StyleController { get; set; }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public bool AutoSizeInLayoutControl { get; set; }
        public object MenuManager { get; set; }
        public string ToolTip { get; set; }
    }

    /// <summary>A text editor over a TextBox (or another inner control for the derived editors).</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly Control Box;
        private bool _showing;

        public TextEdit()
        {
            Box = CreateBox();
            Box.Dock = DockStyle.Fill;
            Controls.Add(Box);
            Box.TextChanged += (s, e) => { if (!_showing) ValueFromBox(); OnTextChanged(e); };
            Box.KeyDown += (s, e) => OnKeyDown(e);
            Box.KeyPress += (s, e) => OnKeyPress(e);
            Box.Leave += (s, e) => OnLeave(e);
            Box.Click += (s, e) => OnClick(e);
            Box.ContextMenuStrip = new ContextMenuStrip();
            Box.ContextMenuStrip.Opening += (s, e) => e.Cancel = !ShowMenu();
        }
        /// <summary>Offers the edit menu to Properties.BeforeShowMenu, then shows what is left of it.</summary>
        private bool ShowMenu()
        {
            var t = Box as TextBoxBase;
            var menu = new Utils.Menu.DXPopupMenu();
            if (t != null)
            {
                menu.Items.Add(new Utils.Menu.DXMenuItem("Cut", (s, e) => t.Cut()));
                menu.Items.Add(new Utils.Menu.DXMenuItem("Copy", (s, e) => t.Copy()));
                menu.Items.Add(new Utils.Menu.DXMenuItem("Paste", (s, e) => t.Paste()));
                menu.Items.Add(new Utils.Menu.DXMenuItem("Select All", (s, e) => t.SelectAll()) { BeginGroup = true });
            }
            Properties.RaiseBeforeShowMenu(this, new BeforeShowMenuEventArgs(menu));
            var strip = menu.ToContextMenu();
            Box.ContextMenuStrip.Items.Clear();
            Box.ContextMenuStrip.Items.AddRange(strip.Items.Cast<ToolStripItem>().ToArray());
            return Box.ContextMenuStrip.Items.Count > 0;
        }
        protected virtual Control CreateBox() => new TextBox();
        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected virtual void ValueFromBox() { EditValue = Box.Text; }
        protected virtual string FormatValue() => EditValue is IFormattable f && !string.IsNullOrEmpty(Properties.DisplayFormat.FormatString)
            ? f.ToString(Properties.DisplayFormat.FormatString, null) : Convert.ToString(EditValue);
        protected override void ShowValue()
        {
            _showing = true;
            try { ShowInBox(); } finally { _showing = false; }
        }
        protected virtual void ShowInBox() { if (Box.Text != FormatValue()) Box.Text = FormatValue(); }
        public override string Text { get => Box.Text; set => EditValue = value; }
        protected override void OnPropertiesChanged()
        {
            if (Box is TextBox t)
            {
                t.ReadOnly = Properties.ReadOnly;
                t.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
                t.PasswordChar = Properties.PasswordChar;
                // A MaxLength of 0 means no limit in DevExpress, but in this stub it gives the
                // TextBox default of 32767 characters.
                t.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            }
            else Box.Enabled = !Properties.ReadOnly;
        }
        public void SelectAll() { (Box as TextBox)?.SelectAll(); }
        public new bool Focus() => Box.Focus();
    }

    /// <summary>A text editor with buttons; a click on one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        public event ButtonPressedEventHandler ButtonClick;
        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            foreach (var b in Controls.OfType<Button>().ToList()) Controls.Remove(b);
            foreach (var eb in Properties.Buttons.Where(x => x.Visible && x.Kind != ButtonPredefines.Combo && x.Kind != ButtonPredefines.DropDown))
            {
                var b = new Button { Text = eb.Caption ?? "…", Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right, Enabled = eb.Enabled, Tag = eb };
                b.Width = eb.Width > 0 ? eb.Width : Math.Max(22, TextRenderer.MeasureText(b.Text, b.Font).Width + 10);
                b.Click += (s, e) => PerformClick(eb);
                Controls.Add(b);
            }
        }
        public void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    /// <summary>A combo box editor over a ComboBox; SelectedIndex is the index of EditValue in Properties.Items.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        private int _lastIndex = -1;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        protected override Control CreateBox()
        {
            var c = new ComboBox();
            c.SelectionChangeCommitted += (s, e) => EditValue = c.SelectedItem;
            c.DropDown += (s, e) => OnPopup();
            return c;
        }
        protected ComboBox Combo => (ComboBox)Box;
        protected override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected virtual void OnPopup() { }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Items.Clear();
            Combo.Items.AddRange(Properties.Items.ToArray());
            ShowValue();
            CheckIndex();
        }
        protected override void ShowInBox()
        {
            int i = Properties.Items.IndexOf(EditValue);
            if (i >= 0 && i < Combo.Items.Count) Combo.SelectedIndex = i;
            else if (Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = FormatValue();
            else Combo.SelectedIndex = -1;
        }
        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }
        public object SelectedItem { get => SelectedIndex >= 0 ? EditValue : null; set => EditValue = value; }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckIndex();
        }
        private void CheckIndex()
        {
            if (SelectedIndex == _lastIndex) return;
            _lastIndex = SelectedIndex;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A date editor over a DateTimePicker; EditValue is a DateTime (or null).</summary>
    public class DateEdit : ButtonEdit
    {
        protected override Control CreateBox()
        {
            var d = new DateTimePicker { Format = DateTimePickerFormat.Short };
            d.ValueChanged += (s, e) => { if (d.Focused) EditValue = d.Value.Date; };
            return d;
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        protected override void ValueFromBox() { }
        protected override void ShowInBox()
        {
            var d = (DateTimePicker)Box;
            // A null EditValue, or a date outside the picker's range, leaves the last date on show
            // in this stub, while DevExpress shows an empty editor for null.
            if (EditValue is DateTime t && t >= d.MinDate && t <= d.MaxDate) d.Value = t;
        }
        public DateTime DateTime { get => EditValue is DateTime t ? t : DateTime.MinValue; set => EditValue = value; }
        public override string Text
        {
            get => EditValue is DateTime t ? t.ToString(string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? "d" : Properties.DisplayFormat.FormatString) : "";
            set => EditValue = DateTime.TryParse(value, out var t) ? (object)t : null;
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        protected override Control CreateBox() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };
        protected override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get => ((TextBox)Box).Lines; set => Text = string.Join(Environment.NewLine, value); }
    }

    /// <summary>A check box editor; EditValue is the bool Checked. Check edits sharing a RadioGroupIndex act as radio buttons.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = false };
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public CheckEdit()
        {
            Controls.Add(_box);
            _box.Click += (s, e) => { if (!Properties.ReadOnly) Checked = Properties.RadioGroupIndex >= 0 || !Checked; OnClick(e); };
            base.EditValue = false;
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override void OnPropertiesChanged() { _box.Text = Properties.Caption; }
        // Never null: Mono's TabControl loses its pages when a page holding a control with a null Text is shown.
        public override string Text { get => Properties.Caption ?? ""; set => Properties.Caption = value; }
        public bool Checked { get => EditValue is bool b && b; set => EditValue = value; }
        public CheckState CheckState
        {
            get => EditValue is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
            set => EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked);
        }
        protected override void ShowValue() { _box.CheckState = CheckState; }
        protected override void OnEditValueChanged()
        {
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (var o in Parent.Controls.OfType<CheckEdit>().Where(c => c != this && c.Properties.RadioGroupIndex == Properties.RadioGroupIndex))
                    o.Checked = false;
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The captions of SimpleButton and LabelControl, drawn by the stand-in (as DevExpress draws its own): Mono lays
    /// text out in whole lines only, so a Chinese line (taller through the CJK fallback font) is dropped from a control
    /// sized for one line of 22 px or less.</summary>
    internal static class Caption
    {
        internal static void Draw(Control c, Graphics g, Rectangle bounds, ContentAlignment align)
        {
            int a = (int)align;
            var flags = TextFormatFlags.WordBreak | TextFormatFlags.NoClipping
                | ((a & 0x444) != 0 ? TextFormatFlags.Right : (a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left)
                | ((a & 0x700) != 0 ? TextFormatFlags.Bottom : (a & 0x070) != 0 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top);
            TextRenderer.DrawText(g, c.Text, c.Font, bounds, c.Enabled ? c.ForeColor : SystemColors.GrayText, flags);
        }
    }

    public class LabelControl : Label
    {
        private bool _paintingBase;
        private LabelAutoSizeMode _autoSizeMode;
        public LabelControl() { AutoSize = true; }
        /// <summary>Empty while Windows Forms paints the label, which then draws no caption of its own.</summary>
        public override string Text { get => _paintingBase ? "" : base.Text; set => base.Text = value; }
        protected override void OnPaint(PaintEventArgs e)
        {
            _paintingBase = true;
            try { base.OnPaint(e); } finally { _paintingBase = false; }
            Caption.Draw(this, e.Graphics, new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical), TextAlign);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>Default and Horizontal size the label to its text, as DevExpress does; None and Vertical keep the size set.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set { _autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        public bool ShowLineShadow { get; set; }
        public bool LineVisible { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public LineLocation LineLocation { get; set; }
        public object StyleController { get; set; }
    }

    /// <summary>A label whose Text may hold &lt;href=link&gt;text&lt;/href&gt;; a click raises HyperlinkClick with that link.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        private static readonly Regex Href = new Regex("<href=?([^>]*)>(.*?)</href>");
        private string _raw;
        public event HyperlinkClickEventHandler HyperlinkClick;
        public bool LinkVisited { get; set; }
        public new string Text
        {
            get => _raw ?? base.Text;
            set { _raw = value; base.Text = value == null ? null : Href.Replace(value, "$2"); }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var m = Href.Match(Text ?? "");
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = m.Success ? m.Groups[1].Value : Text, Text = base.Text, MouseArgs = e as MouseEventArgs });
        }
    }

    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageLocation Location { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; }
    }

    public class SimpleButton : Button, BaseControl
    {
        private bool _paintingBase;
        /// <summary>Empty while Windows Forms paints the button face, which then draws no caption of its own.</summary>
        public override string Text { get => _paintingBase ? "" : base.Text; set => base.Text = value; }
        protected override void OnPaint(PaintEventArgs e)
        {
            _paintingBase = true;
            try { base.OnPaint(e); } finally { _paintingBase = false; }
            Caption.Draw(this, e.Graphics, ClientRectangle, TextAlign);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public bool AllowFocus { get; set; } = true;
        public object StyleController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public bool AutoWidthInLayoutControl { get; set; }
    }

    public class PanelControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public new BorderStyles BorderStyle { get; set; }
    }

    public class GroupControlImageOptions { public Image Image { get; set; } }

    public class GroupControl : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public GroupControlImageOptions CaptionImageOptions { get; } = new GroupControlImageOptions();
        public bool ShowCaption { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
    }

    public class XtraMessageBoxImageOptions { public MessageBoxIcon MessageBoxIcon { get; set; } }

    public class XtraMessageBoxArgs
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public DialogResult[] Buttons { get; set; }
        public UserLookAndFeel LookAndFeel { get; set; }
        public IWin32Window Owner { get; set; }
        public XtraMessageBoxImageOptions ImageOptions { get; } = new XtraMessageBoxImageOptions();
    }

    /// <summary>Message boxes shown with the Windows Forms MessageBox.</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// Only kept in this stub. Text is always shown as given, while DevExpress renders HTML
        /// tags in it when this is true.
        /// </summary>
        public static bool AllowHtmlText { get; set; }
        public static DialogResult Show(string text) => Show((IWin32Window)null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption) => Show((IWin32Window)null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show((IWin32Window)null, text, caption, buttons, MessageBoxIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show((IWin32Window)null, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text) => Show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => Show(owner, text, caption, buttons, MessageBoxIcon.None);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text) => Show((IWin32Window)null, text);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show((IWin32Window)null, text, caption, buttons, icon);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(owner, text, caption, buttons, icon);
        /// <summary>
        /// DevExpress shows exactly the buttons listed. This stub maps them to the nearest
        /// MessageBoxButtons set instead, so { Yes, Cancel } shows Yes, No and Cancel, and { No }
        /// alone shows OK.
        /// </summary>
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            var b = args.Buttons ?? new[] { DialogResult.OK };
            Func<DialogResult, bool> has = r => b.Contains(r);
            var buttons = has(DialogResult.Abort) ? MessageBoxButtons.AbortRetryIgnore
                : has(DialogResult.Yes) ? (has(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo)
                : has(DialogResult.Retry) ? MessageBoxButtons.RetryCancel
                : has(DialogResult.Cancel) ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            return Show(args.Owner, args.Text, args.Caption, buttons, args.ImageOptions.MessageBoxIcon);
        }
    }
}
