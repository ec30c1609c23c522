/*
 * Warning dialog with an icon, one message label and a confirm button that closes it. On Load the
 * label and button texts are passed through SourceDataLang.Translate, which leaves them unchanged
 * under zh_CN and otherwise uses them as lookup keys.
 */
using IxmeBex.Support;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeBex
{
    public class EVRIVOFailGetUpgrade : Form
    {
        private IContainer components;

        private AntdUI.Label label1;

        private AntdUI.Button buttonConfirm;

        private AntdUI.IconState iconState1;

        public EVRIVOFailGetUpgrade()
        {
            this.InitializeComponent();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void EVRIVOFailGetUpgrade_Load(object sender, EventArgs e)
        {
            this.label1.Text = SourceDataLang.Translate(this.label1.Text);
            this.buttonConfirm.Text = SourceDataLang.Translate(this.buttonConfirm.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout; the texts set here are the keys later handed to Translate on
        /// Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EVRIVOFailGetUpgrade));
            this.label1 = new AntdUI.Label();
            this.buttonConfirm = new AntdUI.Button();
            this.iconState1 = new AntdUI.IconState();
            this.SuspendLayout();
            this.label1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.label1.Font = new Font("Microsoft YaHei UI", 18f);
            this.label1.Location = new Point(82, 199);
            this.label1.Name = "label1";
            this.label1.Size = new Size(383, 42);
            this.label1.TabIndex = 1;
            this.label1.TabStop = false;
            this.label1.Text = "자동으로 평가판을 가져오지 못했습니다.";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.buttonConfirm.AutoSizeMode = AntdUI.TAutoSize.Height;
            this.buttonConfirm.BorderWidth = 1f;
            this.buttonConfirm.Dock = DockStyle.Bottom;
            this.buttonConfirm.Location = new Point(12, 316);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new Size(507, 45);
            this.buttonConfirm.TabIndex = 1;
            this.buttonConfirm.Text = "알았어";
            this.buttonConfirm.WaveSize = 0;
            this.buttonConfirm.Click += new EventHandler(this.buttonConfirm_Click);
            this.iconState1.Anchor = AnchorStyles.Top;
            this.iconState1.Location = new Point(223, 73);
            this.iconState1.Name = "iconState1";
            this.iconState1.Size = new Size(100, 100);
            this.iconState1.State = AntdUI.TType.Warn;
            this.iconState1.TabIndex = 4;
            this.iconState1.TabStop = false;
            base.ClientSize = new Size(531, 373);
            base.Controls.Add(this.buttonConfirm);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.iconState1);
            base.Font = new Font("微软雅黑", 12f);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.Name = "EVRIVOFailGetUpgrade";
            base.Padding = new Padding(12);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "출입 금지";
            base.Load += new EventHandler(this.EVRIVOFailGetUpgrade_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
