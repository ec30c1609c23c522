/*
 * A borderless, topmost, dark grey notice window that shows one line of text and closes itself.
 * Each constructor builds the label first, then sets the text and starts a Windows Forms timer
 * that closes the form on its first tick; the one-argument constructor uses three seconds.
 * Clicking the form or letting it lose focus closes it early. The timer starts in the constructor,
 * so the delay counts from construction, not from when the form is shown.
 */
using DevExpress.XtraEditors;
using GalmeDor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrabeLia
{
    public class SmmMessage : XtraForm
    {
        private bool disposed = false;

        private Timer timer;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lb_Text;

        private Timer Timer
        {
            get { return timer; }
            set { timer = value; }
        }

        /// <summary>
        /// Default display time is 3 seconds.
        /// </summary>
        public SmmMessage(string mess)
        {
            this.setTextComponent();
            this.setTimer(3, mess);
        }

        /// <summary>
        /// second must be at least 1 and no more than about 2,147,483: Timer.Interval throws
        /// ArgumentOutOfRangeException for values below 1, and larger inputs overflow second * 1000
        /// to a negative number.
        /// </summary>
        public SmmMessage(int second, string mess)
        {
            this.setTextComponent();
            this.setTimer(second, mess);
        }

        /// <summary>
        /// setTextComponent must run before this, because setTextValue writes to lb_Text, which is
        /// null until the label is created.
        /// </summary>
        private void setTimer(int second, string mess)
        {
            this.setTimerTick(second);
            this.setTextValue(mess);
        }

        private void setTimerTick(int second)
        {
            this.Timer = new Timer();
            // For example, second = 5 gives an Interval of 5000 ms.
            this.Timer.Interval = second * 1000;
            this.Timer.Tick += new EventHandler(this.timer1_Tick1);
            this.Timer.Start();
        }

        private void setTextValue(string mess)
        {
            this.lb_Text.Text = mess;
        }

        /// <summary>
        /// Tick is raised on the UI thread, so closing the form here needs no Invoke.
        /// </summary>
        private void timer1_Tick1(object sender, EventArgs e)
        {
            base.Close();
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Lb_LoginResult_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Deactivate fires when another window takes focus, so clicking elsewhere dismisses the
        /// notice before the timer does.
        /// </summary>
        private void SmmLoginResult_Deactivate(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void setTextComponent()
        {
            this.lb_Text = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // lb_Text
            // 
            this.lb_Text.Appearance.Font = new System.Drawing.Font(Basis.SmmFontName, 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // UseFont makes the label apply the Appearance font set above instead of the inherited
            // one.
            this.lb_Text.Appearance.Options.UseFont = true;
            this.lb_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Text.Location = new System.Drawing.Point(3, 3);
            this.lb_Text.Margin = new System.Windows.Forms.Padding(6);
            this.lb_Text.Name = "Lb_Text";
            this.lb_Text.Padding = new System.Windows.Forms.Padding(6);
            this.lb_Text.Size = new System.Drawing.Size(46, 29);
            this.lb_Text.TabIndex = 0;
            this.lb_Text.Text = "";
            // 
            // SmmMessage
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
            this.Controls.Add(this.lb_Text);
            // No border, no control box and no taskbar entry leave a bare overlay, and TopMost
            // keeps it above other windows.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmmMessage";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SmmLoginResult";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.SmmLoginResult_Deactivate);
            this.Click += new System.EventHandler(this.Lb_LoginResult_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
