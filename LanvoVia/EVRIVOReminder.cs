/*
 * Shows a small modal prompt with continue and cancel buttons and a "do not remind again" check
 * box, and translates its designer captions through the LangMan passed to the constructor.
 * Pressing OK with the box ticked sets ReminderOnlyData to false both in the saved ProLocalConfig
 * and in Basis.LocalConf, then closes with DialogResult.OK. Cancel closes with DialogResult.Cancel
 * and writes nothing, so the caller reads DialogResult to decide whether to go on.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using GalmeDor;
using ElveMex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanvoVia
{
  public class EVRIVOReminder : XtraForm
  {
    private LangMan currentLangMan;
    private IContainer components;
    private LayoutControl layoutControl2;
    private LayoutControlGroup Root;
    private SimpleButton simpleButton_OK;
    private EmptySpaceItem emptySpaceItem1;
    private LayoutControlItem layoutControlItem2;
    private CheckEdit disableRemindCheckEdit;
    private LayoutControlItem layoutControlItem3;
    private LabelControl labelControl_log;
    private SimpleButton simpleButton_Cancel;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlItem layoutControlItem5;
    private LabelControl labelControl_title;
    private LabelControl labelControl5;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem6;
    public EVRIVOReminder(LangMan lang)
    {
      this.currentLangMan = lang;
      this.InitializeComponent();
      // Must follow InitializeComponent, because each caption it translates is first set there and
      // is used as the lookup key.
      this.装载多语();
    }

    private void 装载多语()
    {
      this.Text = this.翻译(this.Text);
      this.simpleButton_OK.Text = this.翻译(this.simpleButton_OK.Text);
      this.simpleButton_Cancel.Text = this.翻译(this.simpleButton_Cancel.Text);
      this.labelControl_title.Text = this.翻译(this.labelControl_title.Text);
      this.labelControl_log.Text = this.翻译(this.labelControl_log.Text);
      this.labelControl5.Text = this.翻译(this.labelControl5.Text);
      this.disableRemindCheckEdit.Text = this.翻译(this.disableRemindCheckEdit.Text);
    }

    /// <summary>
    /// With no LangMan the designer text is returned unchanged, so the form still shows its default
    /// captions.
    /// </summary>
    private string 翻译(string text)
    {
      if (this.currentLangMan != null)
        return this.currentLangMan.TransText(text);
      return text;
    }

    private void simpleButton_OK_Click(object sender, EventArgs e)
    {
      // Only a ticked box changes settings; an unticked OK just returns OK.
      if (this.disableRemindCheckEdit.Checked)
      {
        // The stored config is loaded, changed and saved first, then Basis.LocalConf is set too,
        // so both the saved copy and that in-memory setting hold false.
        ProLocalConfig localConfig = ProLocalConfigService.LocalConfig.Current;
        localConfig.ReminderOnlyData = false;
        ProLocalConfigService.LocalConfig.Save(localConfig);
        Basis.LocalConf.ReminderOnlyData = false;
      }
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void simpleButton_Cancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.layoutControl2 = new LayoutControl();
      this.labelControl_title = new LabelControl();
      this.labelControl5 = new LabelControl();
      this.labelControl_log = new LabelControl();
      this.simpleButton_Cancel = new SimpleButton();
      this.disableRemindCheckEdit = new CheckEdit();
      this.simpleButton_OK = new SimpleButton();
      this.Root = new LayoutControlGroup();
      this.emptySpaceItem1 = new EmptySpaceItem();
      this.layoutControlItem2 = new LayoutControlItem();
      this.layoutControlItem4 = new LayoutControlItem();
      this.layoutControlItem5 = new LayoutControlItem();
      this.layoutControlItem1 = new LayoutControlItem();
      this.layoutControlItem6 = new LayoutControlItem();
      this.layoutControlItem3 = new LayoutControlItem();
      ((ISupportInitialize)this.layoutControl2).BeginInit();
      this.layoutControl2.SuspendLayout();
      ((ISupportInitialize)this.disableRemindCheckEdit.Properties).BeginInit();
      ((ISupportInitialize)this.Root).BeginInit();
      ((ISupportInitialize)this.emptySpaceItem1).BeginInit();
      ((ISupportInitialize)this.layoutControlItem2).BeginInit();
      ((ISupportInitialize)this.layoutControlItem4).BeginInit();
      ((ISupportInitialize)this.layoutControlItem5).BeginInit();
      ((ISupportInitialize)this.layoutControlItem1).BeginInit();
      ((ISupportInitialize)this.layoutControlItem6).BeginInit();
      ((ISupportInitialize)this.layoutControlItem3).BeginInit();
      this.SuspendLayout();
      // layoutControl2
      this.layoutControl2.AllowCustomization = false;
      this.layoutControl2.Controls.Add(this.labelControl_title);
      this.layoutControl2.Controls.Add(this.labelControl5);
      this.layoutControl2.Controls.Add(this.labelControl_log);
      this.layoutControl2.Controls.Add(this.simpleButton_Cancel);
      this.layoutControl2.Controls.Add(this.disableRemindCheckEdit);
      this.layoutControl2.Controls.Add(this.simpleButton_OK);
      this.layoutControl2.Dock = DockStyle.Fill;
      this.layoutControl2.Location = new Point(0, 0);
      this.layoutControl2.Name = "layoutControl2";
      this.layoutControl2.Root = this.Root;
      this.layoutControl2.Size = new Size(286, 161);
      this.layoutControl2.TabIndex = 0;
      this.layoutControl2.Text = "layoutControl1";
      // labelControl_title
      this.labelControl_title.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
      this.labelControl_title.Appearance.Options.UseFont = true;
      this.labelControl_title.Location = new Point(121, 12);
      this.labelControl_title.Name = "labelControl_title";
      this.labelControl_title.Size = new Size(44, 19);
      this.labelControl_title.StyleController = this.layoutControl2;
      this.labelControl_title.TabIndex = 14;
      this.labelControl_title.Text = "提示";
      // labelControl5
      this.labelControl5.AutoSizeMode = LabelAutoSizeMode.Vertical;
      this.labelControl5.Location = new Point(12, 35);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new Size(262, 28);
      this.labelControl5.StyleController = this.layoutControl2;
      this.labelControl5.TabIndex = 13;
      this.labelControl5.Text = "当前仅处理数据，是否继续？";
      // labelControl_log
      this.labelControl_log.Location = new Point(116, 109);
      this.labelControl_log.Name = "labelControl_log";
      this.labelControl_log.Size = new Size(54, 14);
      this.labelControl_log.StyleController = this.layoutControl2;
      this.labelControl_log.TabIndex = 12;
      this.labelControl_log.Text = "可在设置中修改";
      // simpleButton_Cancel
      this.simpleButton_Cancel.Location = new Point(145, 127);
      this.simpleButton_Cancel.Name = "simpleButton_Cancel";
      this.simpleButton_Cancel.Size = new Size(129, 22);
      this.simpleButton_Cancel.StyleController = this.layoutControl2;
      this.simpleButton_Cancel.TabIndex = 11;
      this.simpleButton_Cancel.Text = "取消";
      this.simpleButton_Cancel.Click += new EventHandler(this.simpleButton_Cancel_Click);
      // disableRemindCheckEdit
      this.disableRemindCheckEdit.AutoSizeInLayoutControl = true;
      this.disableRemindCheckEdit.Location = new Point(107, 85);
      this.disableRemindCheckEdit.Name = "disableRemindCheckEdit";
      this.disableRemindCheckEdit.Properties.Caption = "不再提醒";
      this.disableRemindCheckEdit.Properties.NullStyle = StyleIndeterminate.Inactive;
      this.disableRemindCheckEdit.Size = new Size(71, 20);
      this.disableRemindCheckEdit.StyleController = this.layoutControl2;
      this.disableRemindCheckEdit.TabIndex = 9;
      this.disableRemindCheckEdit.TabStop = false;
      // simpleButton_OK
      this.simpleButton_OK.Location = new Point(12, 127);
      this.simpleButton_OK.Name = "simpleButton_OK";
      this.simpleButton_OK.Size = new Size(129, 22);
      this.simpleButton_OK.StyleController = this.layoutControl2;
      this.simpleButton_OK.TabIndex = 6;
      this.simpleButton_OK.Text = "继续";
      this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
      // Root
      this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new BaseLayoutItem[] {
        this.emptySpaceItem1,
        this.layoutControlItem2,
        this.layoutControlItem4,
        this.layoutControlItem5,
        this.layoutControlItem1,
        this.layoutControlItem6,
        this.layoutControlItem3});
      this.Root.Name = "Root";
      this.Root.Size = new Size(286, 161);
      this.Root.TextVisible = false;
      // emptySpaceItem1
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new Point(0, 55);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new Size(266, 18);
      this.emptySpaceItem1.TextSize = new Size(0, 0);
      // layoutControlItem2
      this.layoutControlItem2.Control = this.simpleButton_OK;
      this.layoutControlItem2.Location = new Point(0, 115);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new Size(133, 26);
      this.layoutControlItem2.TextSize = new Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // layoutControlItem4
      this.layoutControlItem4.Control = this.simpleButton_Cancel;
      this.layoutControlItem4.Location = new Point(133, 115);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new Size(133, 26);
      this.layoutControlItem4.TextSize = new Size(0, 0);
      this.layoutControlItem4.TextVisible = false;
      // layoutControlItem5
      this.layoutControlItem5.Control = this.labelControl_log;
      this.layoutControlItem5.ControlAlignment = ContentAlignment.MiddleCenter;
      this.layoutControlItem5.Location = new Point(0, 97);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new Size(266, 18);
      this.layoutControlItem5.TextSize = new Size(0, 0);
      this.layoutControlItem5.TextVisible = false;
      this.layoutControlItem5.TrimClientAreaToControl = false;
      // layoutControlItem1
      this.layoutControlItem1.Control = this.labelControl5;
      this.layoutControlItem1.ControlAlignment = ContentAlignment.MiddleCenter;
      this.layoutControlItem1.Location = new Point(0, 23);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new Size(266, 32);
      this.layoutControlItem1.TextSize = new Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      this.layoutControlItem1.TrimClientAreaToControl = false;
      // layoutControlItem6
      this.layoutControlItem6.Control = this.labelControl_title;
      this.layoutControlItem6.ControlAlignment = ContentAlignment.MiddleCenter;
      this.layoutControlItem6.Location = new Point(0, 0);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new Size(266, 23);
      this.layoutControlItem6.TextSize = new Size(0, 0);
      this.layoutControlItem6.TextVisible = false;
      this.layoutControlItem6.TrimClientAreaToControl = false;
      // layoutControlItem3
      this.layoutControlItem3.Control = this.disableRemindCheckEdit;
      this.layoutControlItem3.ControlAlignment = ContentAlignment.MiddleCenter;
      this.layoutControlItem3.Location = new Point(0, 73);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new Size(266, 24);
      this.layoutControlItem3.TextSize = new Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // EVRIVOReminder
      this.AutoScaleDimensions = new SizeF(7f, 14f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(286, 161);
      this.Controls.Add(this.layoutControl2);
      this.IconOptions.ShowIcon = false;
      this.LookAndFeel.SkinName = "Office 2019 Colorful";
      this.LookAndFeel.UseDefaultLookAndFeel = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EVRIVOReminder";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "提醒";
      ((ISupportInitialize)this.layoutControl2).EndInit();
      this.layoutControl2.ResumeLayout(false);
      ((ISupportInitialize)this.disableRemindCheckEdit.Properties).EndInit();
      ((ISupportInitialize)this.Root).EndInit();
      ((ISupportInitialize)this.emptySpaceItem1).EndInit();
      ((ISupportInitialize)this.layoutControlItem2).EndInit();
      ((ISupportInitialize)this.layoutControlItem4).EndInit();
      ((ISupportInitialize)this.layoutControlItem5).EndInit();
      ((ISupportInitialize)this.layoutControlItem1).EndInit();
      ((ISupportInitialize)this.layoutControlItem6).EndInit();
      ((ISupportInitialize)this.layoutControlItem3).EndInit();
      this.ResumeLayout(false);
    }
  }
}
