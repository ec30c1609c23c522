/*
 * Shows an "about" dialog: a logo, a link, and label pairs arranged by a DevExpress LayoutControl,
 * with OK and update-check buttons. The constructor builds the controls, stores the language
 * manager, and then translates the caption, the button texts and the link text. Translate returns
 * the untranslated text when there is no language manager. The Load handler then sets fixed
 * license and URL texts, and clicking the link opens the translated address.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using GalmeDor;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace JaldeRix.Views
{
    public class SmmAbout : XtraForm
    {
        /// <summary>
        /// May be null; Translate then shows source strings as they are.
        /// </summary>
        private LangMan lan;

        private IContainer components;

        private Label lbLicense;

        private Label lbLicenseAuth;

        private Label lbUrlAuth;

        private Label lbUrl;

        private Label lbLaunchAuth;

        private Label lbLaunch;

        private Label lbDateAuth;

        private Label lbTitleAuth;

        private PictureBox pictureBox1;

        private SimpleButton btnOk;

        private SimpleButton btnCheck;

        private LinkLabel linkLabel1;

        private LayoutControl layoutControl1;

        private LayoutControlGroup Root;

        private LayoutControlItem layoutControlItem5;

        private LayoutControlItem layoutControlItem2;

        private LayoutControlItem layoutControlItem7;

        private LayoutControlItem layoutControlItem3;

        private LayoutControlItem layoutControlItem1;

        private LayoutControlItem layoutControlItem4;

        private LayoutControlItem layoutControlItem10;

        private LayoutControlItem layoutControlItem11;

        private LayoutControlItem layoutControlItem8;

        private LayoutControlItem layoutControlItem9;

        private LayoutControlItem layoutControlItem12;

        private LayoutControlItem layoutControlItem6;

        private EmptySpaceItem emptySpaceItem1;

        private LangMan Lan
        {
            get { return this.lan; }
            set { this.lan = value; }
        }

        public SmmAbout(LangMan lang)
        {
            // Must come first, since ApplyLanguage writes to controls created here; Lan must be
            // set before ApplyLanguage or every string stays untranslated.
            this.InitializeComponent();
            this.Lan = lang;
            this.ApplyLanguage();
        }

        /// <summary>
        /// Subscribed to the form's DoubleClick, so double-clicking the dialog closes it just like
        /// OK.
        /// </summary>
        private void btnActive_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void ApplyLanguage()
        {
            this.Text = this.Translate("關於");
            this.btnOk.Text = this.Translate("確定");
            this.btnCheck.Text = this.Translate("检查更新");
            this.linkLabel1.Text = this.Translate("https://project.example");
        }

        /// <summary>
        /// Returns the LangMan translation of the given key, or the key itself when Lan is null.
        /// </summary>
        private string Translate(string text)
        {
            if (this.Lan != null)
            {
                return this.Lan.TransText(text);
            }
            return text;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The target goes through Translate, so a language entry can change which address is
            // opened.
            Process.Start(this.Translate("https://project.example"));
        }

        /// <summary>
        /// Runs after the constructor, so these values replace the designer's texts for these two
        /// labels.
        /// </summary>
        private void AboutForm_Load(object sender, EventArgs e)
        {
            this.lbLicense.Text = "GNU General Public License v3.0";
            this.lbUrl.Text = "https://project.example";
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
        /// The update-check button and its layout item are both hidden. The BeginInit and
        /// SuspendLayout calls are paired with EndInit and ResumeLayout at the end, so layout is
        /// applied once.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbLicense = new Label();
            this.lbLicenseAuth = new Label();
            this.lbUrlAuth = new Label();
            this.lbUrl = new Label();
            this.lbLaunchAuth = new Label();
            this.lbLaunch = new Label();
            this.lbDateAuth = new Label();
            this.lbTitleAuth = new Label();
            this.pictureBox1 = new PictureBox();
            this.btnOk = new SimpleButton();
            this.layoutControl1 = new LayoutControl();
            this.btnCheck = new SimpleButton();
            this.linkLabel1 = new LinkLabel();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
           
           
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            
            ((ISupportInitialize) this.Root).BeginInit();
            ((ISupportInitialize) this.layoutControlItem5).BeginInit();
            ((ISupportInitialize) this.layoutControlItem2).BeginInit();
            ((ISupportInitialize) this.layoutControlItem7).BeginInit();
            ((ISupportInitialize) this.layoutControlItem3).BeginInit();
            ((ISupportInitialize) this.layoutControlItem1).BeginInit();
            ((ISupportInitialize) this.layoutControlItem4).BeginInit();
            ((ISupportInitialize) this.layoutControlItem10).BeginInit();
            ((ISupportInitialize) this.layoutControlItem11).BeginInit();
            ((ISupportInitialize) this.layoutControlItem8).BeginInit();
            ((ISupportInitialize) this.layoutControlItem9).BeginInit();
            ((ISupportInitialize) this.layoutControlItem12).BeginInit();
            ((ISupportInitialize) this.layoutControlItem6).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem1).BeginInit();
            base.SuspendLayout();
            this.lbLicense.Location = new Point(129, 137);
            this.lbLicense.Margin = new Padding(2, 0, 2, 0);
            this.lbLicense.Name = "lbControlName";
            this.lbLicense.Size = new Size(207, 20);
            this.lbLicense.TabIndex = 0;
            this.lbLicense.Text = "GNU General Public License v3.0";
            this.lbLicenseAuth.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            this.lbLicenseAuth.Location = new Point(12, 137);
            this.lbLicenseAuth.Margin = new Padding(2, 0, 2, 0);
            this.lbLicenseAuth.Name = "lbControlNameAuth";
            this.lbLicenseAuth.RightToLeft = RightToLeft.Yes;
            this.lbLicenseAuth.Size = new Size(113, 20);
            this.lbLicenseAuth.TabIndex = 1;
            this.lbLicenseAuth.Text = "開源授權：";
            this.lbUrlAuth.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            this.lbUrlAuth.Location = new Point(12, 161);
            this.lbUrlAuth.Margin = new Padding(2, 0, 2, 0);
            this.lbUrlAuth.Name = "lbDescribeAuth";
            this.lbUrlAuth.RightToLeft = RightToLeft.Yes;
            this.lbUrlAuth.Size = new Size(113, 20);
            this.lbUrlAuth.TabIndex = 2;
            this.lbUrlAuth.Text = "項目頁面：";
            this.lbUrl.Location = new Point(129, 161);
            this.lbUrl.Margin = new Padding(2, 0, 2, 0);
            this.lbUrl.Name = "lbVerString";
            this.lbUrl.Size = new Size(207, 20);
            this.lbUrl.TabIndex = 3;
            this.lbUrl.Text = "https://project.example";
            this.lbLaunchAuth.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            this.lbLaunchAuth.Location = new Point(12, 113);
            this.lbLaunchAuth.Margin = new Padding(2, 0, 2, 0);
            this.lbLaunchAuth.Name = "lbVersionAuth";
            this.lbLaunchAuth.RightToLeft = RightToLeft.Yes;
            this.lbLaunchAuth.Size = new Size(113, 20);
            this.lbLaunchAuth.TabIndex = 4;
            this.lbLaunchAuth.Text = "發佈平台：";
            this.lbLaunch.Location = new Point(129, 113);
            this.lbLaunch.Margin = new Padding(2, 0, 2, 0);
            this.lbLaunch.Name = "lbVersion";
            this.lbLaunch.Size = new Size(207, 20);
            this.lbLaunch.TabIndex = 5;
            this.lbLaunch.Text = "Simple Mind Map，sample_user";
            this.lbDateAuth.Location = new Point(129, 185);
            this.lbDateAuth.Margin = new Padding(2, 0, 2, 0);
            this.lbDateAuth.Name = "lbOS";
            this.lbDateAuth.Size = new Size(207, 20);
            this.lbDateAuth.TabIndex = 6;
            this.lbDateAuth.Text = "2020-03-16";
            this.lbTitleAuth.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            this.lbTitleAuth.Location = new Point(12, 185);
            this.lbTitleAuth.Margin = new Padding(2, 0, 2, 0);
            this.lbTitleAuth.Name = "lbDescribe";
            this.lbTitleAuth.RightToLeft = RightToLeft.Yes;
            this.lbTitleAuth.Size = new Size(113, 20);
            this.lbTitleAuth.TabIndex = 7;
            this.lbTitleAuth.Text = "時間：";
            this.pictureBox1.Image = global::JaldeRix.Properties.Resources.i_logoL;
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Margin = new Padding(2, 3, 2, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(324, 73);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            this.btnOk.Location = new Point(12, 224);
            this.btnOk.Margin = new Padding(2, 3, 2, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(324, 22);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "確定";
            this.btnOk.Click += this.btnOk_Click;
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.btnCheck);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.lbDateAuth);
            this.layoutControl1.Controls.Add(this.linkLabel1);
            this.layoutControl1.Controls.Add(this.lbUrl);
            this.layoutControl1.Controls.Add(this.lbLicense);
            this.layoutControl1.Controls.Add(this.lbTitleAuth);
            this.layoutControl1.Controls.Add(this.pictureBox1);
            this.layoutControl1.Controls.Add(this.lbLaunchAuth);
            this.layoutControl1.Controls.Add(this.lbLaunch);
            this.layoutControl1.Controls.Add(this.lbUrlAuth);
            this.layoutControl1.Controls.Add(this.lbLicenseAuth);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new Padding(2, 3, 2, 3);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(348, 284);
            this.layoutControl1.TabIndex = 15;
            this.layoutControl1.Text = "layoutControl1";
            this.btnCheck.Location = new Point(12, 250);
            this.btnCheck.Margin = new Padding(2, 3, 2, 3);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(324, 22);
            this.btnCheck.StyleController = this.layoutControl1;
            this.btnCheck.TabIndex = 10;
            this.btnCheck.Text = "检查更新";
            this.btnCheck.Visible = false;
            this.btnCheck.Click += this.btnCheck_Click;
            this.linkLabel1.Location = new Point(12, 89);
            this.linkLabel1.Margin = new Padding(2, 0, 2, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(324, 20);
            this.linkLabel1.TabIndex = 11;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "saveMind免费非商业！";
            this.linkLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.linkLabel1.LinkClicked += this.linkLabel1_LinkClicked;
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem5, this.layoutControlItem2, this.layoutControlItem7, this.layoutControlItem3,
                this.layoutControlItem1, this.layoutControlItem4, this.layoutControlItem10, this.layoutControlItem11,
                this.layoutControlItem8, this.layoutControlItem9, this.layoutControlItem12, this.layoutControlItem6,
                this.emptySpaceItem1
            });
            this.Root.Location = new Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new Size(348, 284);
            this.Root.TextVisible = false;
            this.layoutControlItem5.Control = this.pictureBox1;
            this.layoutControlItem5.Location = new Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(328, 77);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem2.Control = this.linkLabel1;
            this.layoutControlItem2.Location = new Point(0, 77);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(328, 24);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem2.TrimClientAreaToControl = false;
            this.layoutControlItem7.Control = this.lbLaunchAuth;
            this.layoutControlItem7.Location = new Point(0, 101);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(117, 24);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem3.Control = this.lbLaunch;
            this.layoutControlItem3.Location = new Point(117, 101);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(211, 24);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem1.Control = this.lbLicenseAuth;
            this.layoutControlItem1.Location = new Point(0, 125);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(117, 24);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem4.Control = this.lbUrlAuth;
            this.layoutControlItem4.Location = new Point(0, 149);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(117, 24);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem10.Control = this.lbTitleAuth;
            this.layoutControlItem10.Location = new Point(0, 173);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(117, 24);
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem11.Control = this.lbLicense;
            this.layoutControlItem11.Location = new Point(117, 125);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(211, 24);
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem8.Control = this.lbUrl;
            this.layoutControlItem8.Location = new Point(117, 149);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(211, 24);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem9.Control = this.lbDateAuth;
            this.layoutControlItem9.Location = new Point(117, 173);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(211, 24);
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem12.Control = this.btnOk;
            this.layoutControlItem12.Location = new Point(0, 212);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new Size(328, 26);
            this.layoutControlItem12.TextSize = new Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            this.layoutControlItem6.Control = this.btnCheck;
            this.layoutControlItem6.Location = new Point(0, 238);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(328, 26);
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem6.Visibility = LayoutVisibility.Never;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 197);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(328, 15);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(348, 284);
            base.Controls.Add(this.layoutControl1);
            this.FormBorderEffect = FormBorderEffect.Default;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(2, 3, 2, 3);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AboutForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "關於";
            base.Load += this.AboutForm_Load;
            base.DoubleClick += this.btnActive_Click;
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize) this.Root).EndInit();
            ((ISupportInitialize) this.layoutControlItem5).EndInit();
            ((ISupportInitialize) this.layoutControlItem2).EndInit();
            ((ISupportInitialize) this.layoutControlItem7).EndInit();
            ((ISupportInitialize) this.layoutControlItem3).EndInit();
            ((ISupportInitialize) this.layoutControlItem1).EndInit();
            ((ISupportInitialize) this.layoutControlItem4).EndInit();
            ((ISupportInitialize) this.layoutControlItem10).EndInit();
            ((ISupportInitialize) this.layoutControlItem11).EndInit();
            ((ISupportInitialize) this.layoutControlItem8).EndInit();
            ((ISupportInitialize) this.layoutControlItem9).EndInit();
            ((ISupportInitialize) this.layoutControlItem12).EndInit();
            ((ISupportInitialize) this.layoutControlItem6).EndInit();
            ((ISupportInitialize) this.emptySpaceItem1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
