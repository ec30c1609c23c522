// Stand-in for AntdUI's Spin: a busy layer with a text over a control while an action runs in the background.
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AntdUI
{
    public static class Spin
    {
        public class Config
        {
            internal System.Windows.Forms.Label Layer;

            public string Text
            {
                get { return Layer.Text; }
                set { Layer.BeginInvoke((Action)(() => Layer.Text = value)); }
            }

            public float? Value { get; set; }

            public void SetBack(Color back)
            {
                Layer.BeginInvoke((Action)(() => Layer.BackColor = back));
            }

            public void SetColor(Color color)
            {
            }

            public void SetFore(Color fore)
            {
                Layer.BeginInvoke((Action)(() => Layer.ForeColor = fore));
            }

            public void SetRadius(int radius)
            {
            }
        }

        /// <summary>Covers the control with the text, runs action on a worker thread, then removes the cover and calls end.</summary>
        public static void open(Control control, string text, Action<Config> action, Action end = null)
        {
            System.Windows.Forms.Label layer = new System.Windows.Forms.Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            control.Controls.Add(layer);
            layer.BringToFront();
            Config config = new Config { Layer = layer };
            Task.Run(() =>
            {
                try
                {
                    action(config);
                }
                finally
                {
                    layer.BeginInvoke((Action)(() =>
                    {
                        control.Controls.Remove(layer);
                        layer.Dispose();
                    }));
                    end?.Invoke();
                }
            });
        }
    }
}
