// Stand-in for DevExpress WinForms: DevExpress.XtraEditors.Repository (editor settings) and .Controls (buttons, args, localizer).
// A repository item tells its editor when a setting that changes behaviour (read-only, items, buttons, caption...) is set.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Search, Clear, Separator, DropDown, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Glyph }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum StyleIndeterminate { Grayed, Inactive, Unchecked }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum StringId { MsgBtnDelete, MsgBtnApply, MsgBtnIgnore, MsgBtnNo, MsgBtnOk, MsgBtnYes, MsgBtnRetry, MsgBtnCancel,
        XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText, XtraMessageBoxCancelButtonText, XtraMessageBoxAbortButtonText,
        XtraMessageBoxOkButtonText, XtraMessageBoxRetryButtonText, XtraMessageBoxIgnoreButtonText }

    public class Localizer : Utils.Localization.XtraLocalizer<StringId>
    {
        public static Localizer Active { get; set; } = new Localizer();
    }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public ImageLocation Location { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled,
            string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            // The shortcut, the four appearances, the super tip and the tool tip anchor are
            // ignored here, while DevExpress keeps them on the button.
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ToolTip = toolTip; Tag = tag;
            if (imageOptions != null) ImageOptions = imageOptions;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
    }

    /// <summary>A list that tells its owner when it changes.</summary>
    public class NotifyList<T> : Collection<T>
    {
        public event Action Changed;
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Items.Add(i); Changed?.Invoke(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        public T[] ToArray() { var a = new T[Count]; CopyTo(a, 0); return a; }
    }
    public class EditorButtonCollection : NotifyList<EditorButton> { }
    public class ComboBoxItemCollection : NotifyList<object> { }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class ContextImageOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    /// <summary>Settings shared by all editors.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        internal event Action Changed;
        public event EventHandler EditValueChanged;
        public event EventHandler Click;
        protected void OnChanged() => Changed?.Invoke();
        internal void RaiseEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);
        internal void RaiseClick(object editor) => Click?.Invoke(editor, EventArgs.Empty);
        public void BeginInit() { }
        public void EndInit() { }
        public string Name { get; set; }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public HorzAlignment HorizontalAlignment { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public object Tag { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private bool _pwd; private char _pwdChar; private int _max;
        public bool UseSystemPasswordChar { get => _pwd; set { _pwd = value; OnChanged(); } }
        public char PasswordChar { get => _pwdChar; set { _pwdChar = value; OnChanged(); } }
        public int MaxLength { get => _max; set { _max = value; OnChanged(); } }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public Color NullValuePromptForeColor { get; set; }
        public event BeforeShowMenuEventHandler BeforeShowMenu;
        internal void RaiseBeforeShowMenu(object editor, BeforeShowMenuEventArgs e) => BeforeShowMenu?.Invoke(editor, e);
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _style;
        public event ButtonPressedEventHandler ButtonClick;
        public RepositoryItemButtonEdit() { Buttons.Changed += OnChanged; }
        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) => ButtonClick?.Invoke(editor, e);
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => _style; set { _style = value; OnChanged(); } }
        public BorderStyles ButtonsStyle { get; set; }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool ShowPopupShadow { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed += OnChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool Sorted { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; }
        public bool WordWrap { get; set; } = true;
    }

    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;
        public string Caption { get => _caption; set { _caption = value; OnChanged(); } }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        public int RadioGroupIndex { get; set; } = -1;
        public bool AutoWidth { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
    }
}
