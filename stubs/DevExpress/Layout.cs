// Stand-in for DevExpress WinForms: DevExpress.XtraLayout. The layout control is a panel that places each item's control in
// the item's rectangle (inside the root's and the item's padding) and draws the item's text beside it when TextVisible;
// item Visibility/Enabled reach their controls. Items are not stretched or moved beyond what their Location/Size say.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutMode { Regular, Flow, Table }
    public class BaseItemCollection : NotifyList<XtraLayout.BaseLayoutItem> { }
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom, SupportHorz, SupportVert }
    public enum TextLocation { Default, Top, Left, Bottom, Right }
    public enum ItemDragDropMode { Default, Enable, Disable }

    public class LayoutOptionsCustomization
    {
        public ItemDragDropMode AllowDrag { get; set; }
        public ItemDragDropMode AllowDrop { get; set; }
    }
    public class OptionsTableLayoutItem
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
    }
    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private LayoutVisibility _visibility;
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public TextLocation TextLocation { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public bool AllowHotTrack { get; set; }
        public bool AllowHtmlStringInCaption { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutOptionsCustomization OptionsCustomization { get; } = new LayoutOptionsCustomization();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public LayoutVisibility Visibility
        {
            get => _visibility;
            set { _visibility = value; ShowControls(value == LayoutVisibility.Always || value == LayoutVisibility.OnlyInRuntime); }
        }
        internal virtual void ShowControls(bool visible) { }
        public bool IsHidden => _visibility == LayoutVisibility.Never || _visibility == LayoutVisibility.OnlyInCustomization;
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private bool _enabled = true;
        public LayoutControlItem() { Padding = new Utils.Padding(2); }
        public Control Control { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public bool FillControlToClientArea { get; set; } = true;
        public bool TrimClientAreaToControl { get; set; } = true;
        public bool Enabled { get => _enabled; set { _enabled = value; if (Control != null) Control.Enabled = value; } }
        internal override void ShowControls(bool visible) { if (Control != null) Control.Visible = visible; }
    }

    public class EmptySpaceItem : LayoutControlItem { }
    public class SimpleLabelItem : BaseLayoutItem { }
    public class SimpleSeparator : BaseLayoutItem { }
    public class SplitterItem : BaseLayoutItem { }

    public class LayoutGroupItemCollection : BaseItemCollection { }
    public class LayoutControlGroup : LayoutGroup { }

    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup() { Padding = new Utils.Padding(10); }
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool AllowCustomizeChildren { get; set; } = true;
        public LayoutMode LayoutMode { get; set; }
        internal override void ShowControls(bool visible) { foreach (var i in Items.Where(i => !i.IsHidden)) i.ShowControls(visible); }
        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text, Control = control };
            Items.Add(item);
            return item;
        }
    }

    public class LayoutAppearance : AppearanceObject { public AppearanceObject Control { get; } = new AppearanceObject(); }

    public class LayoutControl : Panel, XtraEditors.IStyleController, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public LayoutControlGroup Root { get; set; } = new LayoutControlGroup();
        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutAppearance Appearance { get; } = new LayoutAppearance();
        /// <summary>A look setting of the layout only: the controls it holds keep their own text colour.</summary>
        public new Color ForeColor { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout();

        private const int TextToControlDistance = 5;
        /// <summary>
        /// Only items placed directly in Root are laid out and drawn here; items inside nested
        /// groups get no bounds and no caption, whereas DevExpress lays out the whole item tree.
        /// </summary>
        private System.Collections.Generic.IEnumerable<LayoutControlItem> Placed => Root.Items.OfType<LayoutControlItem>().Where(i => i.Control != null);

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (var item in Placed) item.Control.Bounds = Split(item).control;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var item in Placed.Where(i => !i.IsHidden))
            {
                var text = Split(item).text;
                // Captions use the panel's Font and base ForeColor; AppearanceItemCaption is not
                // read, whereas DevExpress draws item captions with that appearance.
                if (!text.IsEmpty) TextRenderer.DrawText(e.Graphics, item.Text, Font, text, base.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping);
            }
        }

        /// <summary>The item's rectangle inside the root's and the item's spacing and padding, split into the text (when TextVisible) and the control.</summary>
        private (Rectangle text, Rectangle control) Split(LayoutControlItem item)
        {
            // Only Location, Size, Spacing, Padding and the text settings shape the rectangles;
            // MinSize, MaxSize, SizeConstraintsType and ControlAlignment are ignored in this stub,
            // whereas DevExpress applies an item's size constraints when it lays the item out.
            Utils.Padding g = Root.Padding, gs = Root.Spacing, p = item.Padding, s = item.Spacing;
            var c = new Rectangle(g.Left + gs.Left + item.Location.X + s.Left + p.Left, g.Top + gs.Top + item.Location.Y + s.Top + p.Top,
                item.Size.Width - s.Left - s.Right - p.Left - p.Right, item.Size.Height - s.Top - s.Bottom - p.Top - p.Bottom);
            if (!item.TextVisible || string.IsNullOrEmpty(item.Text)) return (Rectangle.Empty, c);
            var t = item.TextSize.IsEmpty ? TextRenderer.MeasureText(item.Text, Font) : item.TextSize;
            int d = TextToControlDistance, line = Math.Min(c.Height, t.Height + 6); // a caption beside a control faces its first line
            switch (item.TextLocation)
            {
                case TextLocation.Top: return (new Rectangle(c.X, c.Y, c.Width, t.Height), Rectangle.FromLTRB(c.Left, c.Top + t.Height + d, c.Right, c.Bottom));
                case TextLocation.Bottom: return (new Rectangle(c.X, c.Bottom - t.Height, c.Width, t.Height), Rectangle.FromLTRB(c.Left, c.Top, c.Right, c.Bottom - t.Height - d));
                case TextLocation.Right: return (new Rectangle(c.Right - t.Width, c.Y, t.Width, line), Rectangle.FromLTRB(c.Left, c.Top, c.Right - t.Width - d, c.Bottom));
                default: return (new Rectangle(c.X, c.Y, t.Width, line), Rectangle.FromLTRB(c.Left + t.Width + d, c.Top, c.Right, c.Bottom));
            }
        }
    }
}
