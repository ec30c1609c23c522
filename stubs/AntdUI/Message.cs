// Stand-in for AntdUI's Config, Localization and Message (transient message shown in the window).
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    public static class Config
    {
        public static bool ShowInWindow { get; set; }
    }

    public static class Localization
    {
        /// <summary>No localization provider is set, so the default text is the text.</summary>
        public static string Get(string id, string defaultValue)
        {
            return defaultValue;
        }
    }

    public static class Message
    {
        public static void success(Form form, string text, Font font = null, int? autoClose = null)
        {
            Show(form, text, font, autoClose, Color.FromArgb(246, 255, 237));
        }

        public static void error(Form form, string text, Font font = null, int? autoClose = null)
        {
            Show(form, text, font, autoClose, Color.FromArgb(255, 241, 240));
        }

        /// <summary>Shows the text at the top of the form and removes it after autoClose seconds (6 by default).</summary>
        private static void Show(Form form, string text, Font font, int? autoClose, Color back)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label
            {
                Text = text,
                Font = font ?? form.Font,
                BackColor = back,
                AutoSize = true,
                Padding = new Padding(8),
                BorderStyle = BorderStyle.FixedSingle
            };
            form.Controls.Add(label);
            label.Location = new Point(System.Math.Max(0, (form.ClientSize.Width - label.Width) / 2), 8);
            label.BringToFront();
            Timer timer = new Timer { Interval = (autoClose ?? 6) * 1000 };
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                form.Controls.Remove(label);
                label.Dispose();
            };
            timer.Start();
        }
    }
}
