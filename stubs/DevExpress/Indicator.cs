// Stand-in for DevExpress WinForms: the tool-tip controller, image collection and drawing types that the
// indicator picker (001 EVRIVOIndicator) uses. Tool tips show as plain text; images are kept as given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils
{
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ShowNullValuePromptOptions { Default = 0, NullValue = 1, EmptyValue = 2, EditorFocused = 4, EditorReadOnly = 8 }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; }
        public string Text { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Asks its handlers for the tip of the point under the mouse and shows the tip's text.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event HyperlinkClickEventHandler HyperlinkClick;
        internal void Attach(Control control)
        {
            control.MouseMove += (s, e) =>
            {
                var a = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
                GetActiveObjectInfo?.Invoke(this, a);
                // The tip is shown as plain text in a standard Windows Forms ToolTip, so a
                // SuperTip's items become lines joined by new lines and their appearance, images
                // and HTML are dropped; DevExpress draws super tips with that formatting and those
                // images.
                string text = a.Info == null ? null : a.Info.SuperTip != null ? string.Join(Environment.NewLine, a.Info.SuperTip.Items.ConvertAll(i => i.Text)) : a.Info.Text;
                if (tip.GetToolTip(control) != (text ?? "")) tip.SetToolTip(control, text);
            };
        }
        internal void RaiseHyperlinkClick(HyperlinkClickEventArgs e) => HyperlinkClick?.Invoke(this, e);
    }

    public class ToolTipItemImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class ToolTipItem
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public string Text { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ToolTipItemImageOptions ImageOptions { get; } = new ToolTipItemImageOptions();
    }

    /// <summary>Images by index; ImageSize is the size each is shown at.</summary>
    public class ImageCollection : Component
    {
        public Size ImageSize { get; set; } = new Size(16, 16);
        public List<Image> Images { get; } = new List<Image>();
        public void AddImage(Image image) => Images.Add(image);
    }
}

namespace DevExpress.Utils.Drawing
{
    public struct CornerRadius
    {
        public CornerRadius(int all) { All = all; }
        public int All { get; }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum RowImagesShowMode { Default, InIndent, InCell }
}
