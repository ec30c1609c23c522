/*
 * A borderless, topmost notification form that shows one message. It closes itself when its timer
 * fires, when it is clicked or when it loses activation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrabeLia
{
    public class EvrivoMessage : DevExpress.XtraEditors.XtraForm
    {
        private bool _isClosed;
        private Timer timer;
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl lbMessage;
        /// <summary>
        /// Shows the message for the default three seconds.
        /// </summary>
        public EvrivoMessage(string mess)
        {
            this.InitializeComponent();
            this.InitialData(3, mess);
        }

        public EvrivoMessage(int second, string mess)
        {
            this.InitializeComponent();
            this.InitialData(second, mess);
        }

        #region TimerInit
        private void InitialData(int second, string mess)
        {
            this.InitTimer(second);
            this.SetLabel(mess);
        }
        private void InitTimer(int second)
        {
            this.timer = new Timer();
            // Seconds are converted to milliseconds, so 5 gives 5000. WinForms Timer rejects an
            // Interval below 1, so second must be positive.
            this.timer.Interval = second * 1000;
            this.timer.Tick += this.FormCloseWithTime;
            this.timer.Start();
        }
        private void SetLabel(string mess)
        {
            lbMessage.Text = mess;
        }
        private void FormCloseWithTime(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region EventHandler
        private void OnFormClick(object sender, EventArgs e)
        {
            this.Close();
        }
        private void OnFormLostFocus(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion



        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: dark grey background, white text, and a label docked to fill with the
        /// form auto-sizing around it, centred on screen. Deactivate and Click are wired to the
        /// close handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbMessage = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.lbMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMessage.Appearance.Options.UseFont = true;
            this.lbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMessage.Location = new System.Drawing.Point(3, 3);
            this.lbMessage.Margin = new System.Windows.Forms.Padding(6);
            this.lbMessage.Name = "label1";
            this.lbMessage.Padding = new System.Windows.Forms.Padding(6);
            this.lbMessage.Size = new System.Drawing.Size(46, 29);
            this.lbMessage.TabIndex = 0;
            this.lbMessage.Text = "SMM消息通知:55555555555555555555555555555555555555555555555555555555555555555555" +
    "55555555555555555555555555555555555555555555555555555555555555555555555555555555" +
    "5555555555";
            // 
            // MessageForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(588, 237);
            this.ControlBox = false;
            this.Controls.Add(this.lbMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageForm";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.OnFormLostFocus);
            this.Click += new System.EventHandler(this.OnFormClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
