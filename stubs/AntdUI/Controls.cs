// Stand-in for AntdUI's Button, Label and IconState controls, on top of Windows Forms.
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    public enum TAutoSize { None, Auto, Width, Height }

    public enum TType { None, Success, Info, Warn, Error }

    public class Button : System.Windows.Forms.Button
    {
        public new TAutoSize AutoSizeMode { get; set; }

        public float BorderWidth { get; set; }

        public int WaveSize { get; set; }
    }

    public class Label : System.Windows.Forms.Label
    {
    }

    /// <summary>The state icon: draws the system icon of its State.</summary>
    public class IconState : Control
    {
        private TType state;

        public TType State
        {
            get { return state; }
            set { state = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Icon icon = state == TType.Error ? SystemIcons.Error : state == TType.Warn ? SystemIcons.Warning : SystemIcons.Information;
            int size = System.Math.Min(Width, Height);
            e.Graphics.DrawIcon(icon, new Rectangle((Width - size) / 2, (Height - size) / 2, size, size));
        }
    }
}
