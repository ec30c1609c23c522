/*
 * Shows an about dialog with a logo, a link, version and description labels, and Close and
 * commit-log buttons laid out by a DevExpress LayoutControl. The constructor builds the controls
 * and then replaces their text with translations from Basis.EVRIVOBaseLang. The Load handler fills
 * in the version and description. The commit-log button opens nothing itself: it sets
 * OpenCommitLogAfterClose and closes, so the caller reads that flag after the form closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GalmeDor;

namespace JaldeRix.Views
{
    public class EVRIVOAbout : DevExpress.XtraEditors.XtraForm
    {
		private IContainer components = null;
		private Label lblVer;
		private Label lblCaption2;
		private Label lblCaption3;
		private Label lblDesc;
		private Label lblCaption1;
		private Label lblValue1;
		private Label lblValue4;
		private Label lblCaption4;
		private PictureBox pictureBox1;
		private SimpleButton btnClose;
		private SimpleButton btnCommitLog;
		private LinkLabel linkLabel1;
		private LayoutControl layoutControl1;
		private LayoutControlGroup Root;
		private LayoutControlItem layoutControlItem1;
		private LayoutControlItem layoutControlItem2;
		private LayoutControlItem layoutControlItem3;
		private LayoutControlItem layoutControlItem4;
		private LayoutControlItem layoutControlItem5;
		private LayoutControlItem layoutControlItem6;
		private LayoutControlItem layoutControlItem7;
		private LayoutControlItem layoutControlItem8;
		private LayoutControlItem layoutControlItem9;
		private LayoutControlItem layoutControlItem10;
		private LayoutControlItem layoutControlItem11;
		private EmptySpaceItem emptySpaceItem1;
		private LayoutControlItem layoutControlItem12;

		/// <summary>
		/// The lang argument is not used; all text comes from Basis.EVRIVOBaseLang.
		/// </summary>
		public EVRIVOAbout(LangMan lang)
        {
            InitializeComponent();
			// Must follow InitializeComponent, which creates the controls and sets their Text to
			// raw LangKeys values that this call then replaces.
			InitLang();
        }

		private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

		private void EVRIVOBaseAbout_Load(object sender, EventArgs e)
        {
			lblVer.Text = Basis.EVRIVOBaseLang.VersionString;
			lblDesc.Text = Basis.EVRIVOBaseLang.DescriptionString;
        }

		void InitLang()
		{
			Text = TransText(LangKeys.LANG_EVRIVOAbout_Text);
			btnClose.Text= TransText(LangKeys.LANG_EVRIVOAbout_btnClose);
			btnCommitLog.Text= TransText(LangKeys.LANG_EVRIVOAbout_btnCommitLog);
			linkLabel1.Text= TransText(LangKeys.LANG_EVRIVOAbout_linkLabel1);
		}

		string TransText(string s)
		{
			return Basis.EVRIVOBaseLang.TransText(s);
		}

	   /// <summary>
	   /// Only btnCommitLog_Click sets this to true, and only when a token is present.
	   /// </summary>
	   public bool OpenCommitLogAfterClose { get; private set; } = false;

		private void btnCommitLog_Click(object sender, EventArgs e)
		{
			// A null or empty token blocks the request: an error reminder is shown over Excel's
			// window and the form stays open.
			if(string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
			{
				EVRIVOWinWrap win = new EVRIVOWinWrap(Basis.ExcelApp.Hwnd);
				win.ShowOKDialog(TransText(LangKeys.LANG_EVRIVOAbout_LoginReminder), TransText(LangKeys.LANG_EVRIVOAbout_BtnLoginReminder),MessageBoxIcon.Error);
				return;
			}

			OpenCommitLogAfterClose = true;
			Close();
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the translated link text itself, so that translation must be a target
			// Process.Start can open.
			System.Diagnostics.Process.Start(TransText(LangKeys.LANG_EVRIVOAbout_linkLabel1));
		}

		private void EVRIVOAbout_DoubleClick(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// btnCommitLog starts hidden, and every label except the link is laid out with empty text.
		/// </summary>
		private void InitializeComponent()
		{
			lblVer = new Label();
			lblCaption2 = new Label();
			lblCaption3 = new Label();
			lblDesc = new Label();
			lblCaption1 = new Label();
			lblValue1 = new Label();
			lblValue4 = new Label();
			lblCaption4 = new Label();
			pictureBox1 = new PictureBox();
			btnClose = new SimpleButton();
			layoutControl1 = new LayoutControl();
			btnCommitLog = new SimpleButton();
			linkLabel1 = new LinkLabel();
			Root = new LayoutControlGroup();
			layoutControlItem1 = new LayoutControlItem();
			layoutControlItem2 = new LayoutControlItem();
			layoutControlItem3 = new LayoutControlItem();
			layoutControlItem4 = new LayoutControlItem();
			layoutControlItem5 = new LayoutControlItem();
			layoutControlItem6 = new LayoutControlItem();
			layoutControlItem7 = new LayoutControlItem();
			layoutControlItem8 = new LayoutControlItem();
			layoutControlItem9 = new LayoutControlItem();
			layoutControlItem10 = new LayoutControlItem();
			layoutControlItem11 = new LayoutControlItem();
			emptySpaceItem1 = new EmptySpaceItem();
			layoutControlItem12 = new LayoutControlItem();
			((ISupportInitialize)pictureBox1).BeginInit();
			((ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((ISupportInitialize)Root).BeginInit();
			((ISupportInitialize)layoutControlItem1).BeginInit();
			((ISupportInitialize)layoutControlItem2).BeginInit();
			((ISupportInitialize)layoutControlItem3).BeginInit();
			((ISupportInitialize)layoutControlItem4).BeginInit();
			((ISupportInitialize)layoutControlItem5).BeginInit();
			((ISupportInitialize)layoutControlItem6).BeginInit();
			((ISupportInitialize)layoutControlItem7).BeginInit();
			((ISupportInitialize)layoutControlItem8).BeginInit();
			((ISupportInitialize)layoutControlItem9).BeginInit();
			((ISupportInitialize)layoutControlItem10).BeginInit();
			((ISupportInitialize)layoutControlItem11).BeginInit();
			((ISupportInitialize)emptySpaceItem1).BeginInit();
			((ISupportInitialize)layoutControlItem12).BeginInit();
			SuspendLayout();
			// 
			// lblVer
			// 
			lblVer.Location = new Point(129, 140);
			lblVer.Margin = new Padding(2, 0, 2, 0);
			lblVer.Name = "lblVer";
			lblVer.Size = new Size(207, 21);
			lblVer.TabIndex = 0;
			lblVer.Text = "";
			// 
			// lblCaption2
			// 
			lblCaption2.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f, FontStyle.Bold);
			lblCaption2.Location = new Point(12, 140);
			lblCaption2.Margin = new Padding(2, 0, 2, 0);
			lblCaption2.Name = "lblCaption2";
			lblCaption2.RightToLeft = RightToLeft.Yes;
			lblCaption2.Size = new Size(113, 21);
			lblCaption2.TabIndex = 1;
			lblCaption2.Text = "";
			// 
			// lblCaption3
			// 
			lblCaption3.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f, FontStyle.Bold);
			lblCaption3.Location = new Point(12, 165);
			lblCaption3.Margin = new Padding(2, 0, 2, 0);
			lblCaption3.Name = "lblCaption3";
			lblCaption3.RightToLeft = RightToLeft.Yes;
			lblCaption3.Size = new Size(113, 20);
			lblCaption3.TabIndex = 2;
			lblCaption3.Text = "";
			// 
			// lblDesc
			// 
			lblDesc.Location = new Point(129, 165);
			lblDesc.Margin = new Padding(2, 0, 2, 0);
			lblDesc.Name = "lblDesc";
			lblDesc.Size = new Size(207, 20);
			lblDesc.TabIndex = 3;
			lblDesc.Text = "";
			// 
			// lblCaption1
			// 
			lblCaption1.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f, FontStyle.Bold);
			lblCaption1.Location = new Point(12, 115);
			lblCaption1.Margin = new Padding(2, 0, 2, 0);
			lblCaption1.Name = "lblCaption1";
			lblCaption1.RightToLeft = RightToLeft.Yes;
			lblCaption1.Size = new Size(113, 21);
			lblCaption1.TabIndex = 4;
			lblCaption1.Text = "";
			// 
			// lblValue1
			// 
			lblValue1.Location = new Point(129, 115);
			lblValue1.Margin = new Padding(2, 0, 2, 0);
			lblValue1.Name = "lblValue1";
			lblValue1.Size = new Size(207, 21);
			lblValue1.TabIndex = 5;
			lblValue1.Text = "";
			// 
			// lblValue4
			// 
			lblValue4.Location = new Point(129, 189);
			lblValue4.Margin = new Padding(2, 0, 2, 0);
			lblValue4.Name = "lblValue4";
			lblValue4.Size = new Size(207, 22);
			lblValue4.TabIndex = 6;
			lblValue4.Text = "";
			// 
			// lblCaption4
			// 
			lblCaption4.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9f, FontStyle.Bold);
			lblCaption4.Location = new Point(12, 189);
			lblCaption4.Margin = new Padding(2, 0, 2, 0);
			lblCaption4.Name = "lblCaption4";
			lblCaption4.RightToLeft = RightToLeft.Yes;
			lblCaption4.Size = new Size(113, 22);
			lblCaption4.TabIndex = 7;
			lblCaption4.Text = "";
			// 
			// pictureBox1
			// 
			pictureBox1.Image = global::JaldeRix.Properties.Resources.AboutLogo;
			pictureBox1.Location = new Point(12, 12);
			pictureBox1.Margin = new Padding(2, 3, 2, 3);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(324, 75);
			pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			pictureBox1.TabIndex = 8;
			pictureBox1.TabStop = false;
			// 
			// btnClose
			// 
			btnClose.Location = new Point(12, 256);
			btnClose.Margin = new Padding(2, 3, 2, 3);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(324, 22);
			btnClose.StyleController = layoutControl1;
			btnClose.TabIndex = 9;
			btnClose.Text = LangKeys.LANG_EVRIVOAbout_btnClose;
			btnClose.Click += new EventHandler(btnClose_Click);
			// 
			// layoutControl1
			// 
			layoutControl1.AllowCustomization = false;
			layoutControl1.Controls.Add(btnClose);
			layoutControl1.Controls.Add(btnCommitLog);
			layoutControl1.Controls.Add(lblValue4);
			layoutControl1.Controls.Add(linkLabel1);
			layoutControl1.Controls.Add(lblDesc);
			layoutControl1.Controls.Add(lblVer);
			layoutControl1.Controls.Add(lblCaption4);
			layoutControl1.Controls.Add(pictureBox1);
			layoutControl1.Controls.Add(lblCaption1);
			layoutControl1.Controls.Add(lblValue1);
			layoutControl1.Controls.Add(lblCaption3);
			layoutControl1.Controls.Add(lblCaption2);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Margin = new Padding(2, 3, 2, 3);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.Root = Root;
			layoutControl1.Size = new Size(348, 290);
			layoutControl1.TabIndex = 15;
			layoutControl1.Text = "";
			// 
			// btnCommitLog
			// 
			btnCommitLog.Location = new Point(12, 230);
			btnCommitLog.Margin = new Padding(2, 3, 2, 3);
			btnCommitLog.Name = "btnCommitLog";
			btnCommitLog.Size = new Size(324, 22);
			btnCommitLog.StyleController = layoutControl1;
			btnCommitLog.TabIndex = 10;
			btnCommitLog.Text = LangKeys.LANG_EVRIVOAbout_btnCommitLog;
			btnCommitLog.Visible = false;
			btnCommitLog.Click += new EventHandler(btnCommitLog_Click);
			// 
			// linkLabel1
			// 
			linkLabel1.Location = new Point(12, 91);
			linkLabel1.Margin = new Padding(2, 0, 2, 0);
			linkLabel1.Name = "linkLabel1";
			linkLabel1.Size = new Size(324, 20);
			linkLabel1.TabIndex = 11;
			linkLabel1.TabStop = true;
			linkLabel1.Text = "";
			linkLabel1.TextAlign = ContentAlignment.MiddleCenter;
			linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
			// 
			// Root
			// 
			Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem8, layoutControlItem9, layoutControlItem10, layoutControlItem11, emptySpaceItem1, layoutControlItem12 });
			Root.Name = "Root";
			Root.Size = new Size(348, 290);
			Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			layoutControlItem1.Control = pictureBox1;
			layoutControlItem1.Location = new Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.Size = new Size(328, 79);
			layoutControlItem1.TextSize = new Size(0, 0);
			layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = linkLabel1;
			layoutControlItem2.Location = new Point(0, 79);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new Size(328, 24);
			layoutControlItem2.TextSize = new Size(0, 0);
			layoutControlItem2.TextVisible = false;
			layoutControlItem2.TrimClientAreaToControl = false;
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Control = lblCaption1;
			layoutControlItem3.Location = new Point(0, 103);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new Size(117, 25);
			layoutControlItem3.TextSize = new Size(0, 0);
			layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			layoutControlItem4.Control = lblValue1;
			layoutControlItem4.Location = new Point(117, 103);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new Size(211, 25);
			layoutControlItem4.TextSize = new Size(0, 0);
			layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			layoutControlItem5.Control = lblCaption2;
			layoutControlItem5.Location = new Point(0, 128);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Size = new Size(117, 25);
			layoutControlItem5.TextSize = new Size(0, 0);
			layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			layoutControlItem6.Control = lblCaption3;
			layoutControlItem6.Location = new Point(0, 153);
			layoutControlItem6.Name = "layoutControlItem6";
			layoutControlItem6.Size = new Size(117, 24);
			layoutControlItem6.TextSize = new Size(0, 0);
			layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem7
			// 
			layoutControlItem7.Control = lblCaption4;
			layoutControlItem7.Location = new Point(0, 177);
			layoutControlItem7.Name = "layoutControlItem7";
			layoutControlItem7.Size = new Size(117, 26);
			layoutControlItem7.TextSize = new Size(0, 0);
			layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			layoutControlItem8.Control = lblVer;
			layoutControlItem8.Location = new Point(117, 128);
			layoutControlItem8.Name = "layoutControlItem8";
			layoutControlItem8.Size = new Size(211, 25);
			layoutControlItem8.TextSize = new Size(0, 0);
			layoutControlItem8.TextVisible = false;
			// 
			// layoutControlItem9
			// 
			layoutControlItem9.Control = lblDesc;
			layoutControlItem9.Location = new Point(117, 153);
			layoutControlItem9.Name = "layoutControlItem9";
			layoutControlItem9.Size = new Size(211, 24);
			layoutControlItem9.TextSize = new Size(0, 0);
			layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			layoutControlItem10.Control = lblValue4;
			layoutControlItem10.Location = new Point(117, 177);
			layoutControlItem10.Name = "layoutControlItem10";
			layoutControlItem10.Size = new Size(211, 26);
			layoutControlItem10.TextSize = new Size(0, 0);
			layoutControlItem10.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			layoutControlItem11.Control = btnCommitLog;
			layoutControlItem11.Location = new Point(0, 218);
			layoutControlItem11.Name = "layoutControlItem11";
			layoutControlItem11.Size = new Size(328, 26);
			layoutControlItem11.TextSize = new Size(0, 0);
			layoutControlItem11.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			emptySpaceItem1.AllowHotTrack = false;
			emptySpaceItem1.Location = new Point(0, 203);
			emptySpaceItem1.Name = "emptySpaceItem1";
			emptySpaceItem1.Size = new Size(328, 15);
			emptySpaceItem1.TextSize = new Size(0, 0);
			// 
			// layoutControlItem12
			// 
			layoutControlItem12.Control = btnClose;
			layoutControlItem12.Location = new Point(0, 244);
			layoutControlItem12.Name = "layoutControlItem12";
			layoutControlItem12.Size = new Size(328, 26);
			layoutControlItem12.TextSize = new Size(0, 0);
			layoutControlItem12.TextVisible = false;
			// 
			// EVRIVOAbout
			// 
			AutoScaleDimensions = new SizeF(7f, 14f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(348, 290);
			Controls.Add(layoutControl1);
			FormBorderEffect = FormBorderEffect.Default;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			IconOptions.ShowIcon = false;
			LookAndFeel.SkinName = "";
			LookAndFeel.UseDefaultLookAndFeel = false;
			Margin = new Padding(2, 3, 2, 3);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "EVRIVOAbout";
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterParent;
			Text = LangKeys.LANG_EVRIVOAbout_Text;
			Load += new EventHandler(EVRIVOBaseAbout_Load);
			DoubleClick += new EventHandler(EVRIVOAbout_DoubleClick);
			((ISupportInitialize)pictureBox1).EndInit();
			((ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((ISupportInitialize)Root).EndInit();
			((ISupportInitialize)layoutControlItem1).EndInit();
			((ISupportInitialize)layoutControlItem2).EndInit();
			((ISupportInitialize)layoutControlItem3).EndInit();
			((ISupportInitialize)layoutControlItem4).EndInit();
			((ISupportInitialize)layoutControlItem5).EndInit();
			((ISupportInitialize)layoutControlItem6).EndInit();
			((ISupportInitialize)layoutControlItem7).EndInit();
			((ISupportInitialize)layoutControlItem8).EndInit();
			((ISupportInitialize)layoutControlItem9).EndInit();
			((ISupportInitialize)layoutControlItem10).EndInit();
			((ISupportInitialize)layoutControlItem11).EndInit();
			((ISupportInitialize)emptySpaceItem1).EndInit();
			((ISupportInitialize)layoutControlItem12).EndInit();
			ResumeLayout(false);
		}
	}
}
