// Stand-in for DevExpress WinForms: DevExpress.Utils, .Utils.Svg, .Utils.Localization and .LookAndFeel.
// Appearance objects only hold what is set on them; the look stays that of Windows Forms.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum DefaultBoolean { True, False, Default }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseImageAlign { get; set; }
        public bool UseLinkColor { get; set; }
        public bool UsePressedColor { get; set; }
        public bool UseVisitedColor { get; set; }
    }

    public class AppearanceObject
    {
        private Font _font;
        public Font Font { get => _font ?? Control.DefaultFont; set => _font = value; }
        public Font GetFont() => Font ?? System.Windows.Forms.Control.DefaultFont;
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color LinkColor { get; set; }
        public Color PressedColor { get; set; }
        public Color VisitedColor { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceObject Clone() => (AppearanceObject)MemberwiseClone();
        public void Dispose() { }
        public Brush GetBackBrush(Drawing.GraphicsCache cache) => new SolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor);
        /// <summary>
        /// Draws with plain Graphics.DrawString, so TextOptions alignment, wrapping and trimming
        /// have no effect here, unlike DevExpress, which applies them when drawing.
        /// </summary>
        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds) => cache.Graphics.DrawString(text, Font ?? Control.DefaultFont, new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor), bounds);
        public Size CalcDefaultTextSize() => TextRenderer.MeasureText("Wg", Font ?? Control.DefaultFont);
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
    }

    public class SuperToolTip { public System.Collections.Generic.List<ToolTipItem> Items { get; } = new System.Collections.Generic.List<ToolTipItem>(); }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
        public MouseEventArgs MouseArgs { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG picture kept as its bytes (nothing draws it here).</summary>
    public class SvgImage
    {
        public SvgImage(Stream stream) { var m = new MemoryStream(); stream.CopyTo(m); Data = m.ToArray(); }
        public byte[] Data { get; }
        public static SvgImage FromStream(Stream stream) => new SvgImage(stream);
    }
}

namespace DevExpress.Utils.Localization
{
    /// <summary>Base of the localizers: the default text of an id is its name without the usual prefix/suffix.</summary>
    public abstract class XtraLocalizer<T> where T : struct
    {
        /// <summary>
        /// The text is built from the id's name, so an id written XtraMessageBoxCancelButtonText
        /// gives "Cancel". DevExpress instead returns the built-in or localized text kept for each
        /// id.
        /// </summary>
        public virtual string GetLocalizedString(T id) =>
            System.Text.RegularExpressions.Regex.Replace(id.ToString(), "^(XtraMessageBox|MsgBtn)|ButtonText$", "");
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
    public class UserLookAndFeel
    {
        public UserLookAndFeel(object owner) { Owner = owner; }
        public object Owner { get; }
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null);
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

namespace DevExpress.Data.Utils
{
    // The project names this namespace in a using directive only.
    public static class SafeProcess { public static void Start(string fileName) => System.Diagnostics.Process.Start(fileName); }
}
