/*
 * Lets the user choose sorting by code or by name with two CheckEdits that share RadioGroupIndex
 * 1, so checking one unchecks the other. The constructor keeps the LangMan and the incoming
 * SORT_TYPE; on Load the captions are translated and the matching option is checked. OK stores
 * "SN" or "NAME" in SortValue and closes with DialogResult.OK, so the caller reads SortValue, not
 * SortTyp, which the form never changes after construction.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using GalmeDor;
using EvroRel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanvoVia
{
  public class EVRIVOSortSelect : XtraForm
  {
    LangMan currentLangMan;
    SORT_TYPE sortTyp;
    /// <summary>
    /// Stays null until OK is pressed.
    /// </summary>
    string sortValue;
    private IContainer components;
    private SimpleButton btnOK;
    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private LayoutControlItem layoutControlItem1;
    private CheckEdit checkEdit2;
    private CheckEdit checkEdit1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem3;
    private LabelControl labelControl1;
    private LayoutControlItem layoutControlItem4;
    private EmptySpaceItem emptySpaceItem1;
    public SORT_TYPE SortTyp
    {
      get => sortTyp;
      set => sortTyp = value;
    }
    public string SortValue
    {
      get => sortValue;
      set => sortValue = value;
    }
    public EVRIVOSortSelect(LangMan lang, SORT_TYPE sortType)
    {
      InitializeComponent();
      currentLangMan = lang;
      SortTyp = sortType;
    }

    /// <summary>
    /// Runs on Load, after the constructor has set currentLangMan and SortTyp, so 初始化排序 sees the
    /// caller's value.
    /// </summary>
    private void 装载多语_Load(object sender, EventArgs e)
    {
      this.装载多语();
      this.初始化排序();
    }

    private string 翻译(string text)
    {
      if (currentLangMan != null)
        return this.currentLangMan.TransText(text);
      // 装载多语 calls this five times, so a missing LangMan logs up to five warnings per load.
      LogUtil.Warn("当前多语为空!", "EVRIVOWinformList");
      return text;
    }

    private void 装载多语()
    {
      this.Text = this.翻译(this.Text);
      this.labelControl1.Text = this.翻译(this.labelControl1.Text);
      this.checkEdit1.Text = this.翻译(this.checkEdit1.Text);
      this.checkEdit2.Text = this.翻译(this.checkEdit2.Text);
      this.btnOK.Text = this.翻译(this.btnOK.Text);
    }

    private void 初始化排序()
    {
      // Any value other than ByCode selects the name option; passing ByCode checks checkEdit1,
      // which the designer already set to true.
      if (this.SortTyp == SORT_TYPE.ByCode)
        this.checkEdit1.Checked = true;
      else
        this.checkEdit2.Checked = true;
    }

    private void 删除_btn_Click(object sender, EventArgs e)
    {
      // Because of the shared radio group, an unchecked checkEdit1 means the name option is
      // chosen, giving "NAME".
      this.SortValue = this.checkEdit1.Checked ? "SN" : "NAME";
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void simpleButton2_Click(object sender, EventArgs e)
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
      this.btnOK = new SimpleButton();
      this.layoutControl1 = new LayoutControl();
      this.labelControl1 = new LabelControl();
      this.checkEdit2 = new CheckEdit();
      this.checkEdit1 = new CheckEdit();
      this.Root = new LayoutControlGroup();
      this.layoutControlItem1 = new LayoutControlItem();
      this.layoutControlItem2 = new LayoutControlItem();
      this.layoutControlItem3 = new LayoutControlItem();
      this.layoutControlItem4 = new LayoutControlItem();
      this.emptySpaceItem1 = new EmptySpaceItem();
      ((ISupportInitialize)this.layoutControl1).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((ISupportInitialize)this.checkEdit2.Properties).BeginInit();
      ((ISupportInitialize)this.checkEdit1.Properties).BeginInit();
      ((ISupportInitialize)this.Root).BeginInit();
      ((ISupportInitialize)this.layoutControlItem1).BeginInit();
      ((ISupportInitialize)this.layoutControlItem2).BeginInit();
      ((ISupportInitialize)this.layoutControlItem3).BeginInit();
      ((ISupportInitialize)this.layoutControlItem4).BeginInit();
      ((ISupportInitialize)this.emptySpaceItem1).BeginInit();
      this.SuspendLayout();
      // btnOK
      this.btnOK.Location = new Point(12, 119);
      this.btnOK.Name = "simpleButton_OK";
      this.btnOK.Size = new Size(280, 22);
      this.btnOK.StyleController = this.layoutControl1;
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "确定";
      this.btnOK.Click += new EventHandler(this.删除_btn_Click);
      // layoutControl1
      this.layoutControl1.Controls.Add(this.labelControl1);
      this.layoutControl1.Controls.Add(this.checkEdit2);
      this.layoutControl1.Controls.Add(this.checkEdit1);
      this.layoutControl1.Controls.Add(this.btnOK);
      this.layoutControl1.Dock = DockStyle.Fill;
      this.layoutControl1.Location = new Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new Size(304, 153);
      this.layoutControl1.TabIndex = 3;
      this.layoutControl1.Text = "layoutControl1";
      // labelControl1
      this.labelControl1.Location = new Point(12, 12);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Padding = new System.Windows.Forms.Padding(3);
      this.labelControl1.Size = new Size(90, 20);
      this.labelControl1.StyleController = this.layoutControl1;
      this.labelControl1.TabIndex = 6;
      this.labelControl1.Text = "排序方式";
      // checkEdit2
      this.checkEdit2.Location = new Point(22, 60);
      this.checkEdit2.Name = "checkEdit2";
      this.checkEdit2.Properties.Caption = "按名称排序";
      this.checkEdit2.Properties.RadioGroupIndex = 1;
      this.checkEdit2.Size = new Size(270, 20);
      this.checkEdit2.StyleController = this.layoutControl1;
      this.checkEdit2.TabIndex = 5;
      this.checkEdit2.TabStop = false;
      // checkEdit1
      this.checkEdit1.EditValue = true;
      this.checkEdit1.Location = new Point(22, 36);
      this.checkEdit1.Name = "checkEdit1";
      this.checkEdit1.Properties.Caption = "按编码排序";
      this.checkEdit1.Properties.RadioGroupIndex = 1;
      this.checkEdit1.Size = new Size(270, 20);
      this.checkEdit1.StyleController = this.layoutControl1;
      this.checkEdit1.TabIndex = 4;
      // Root
      this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new BaseLayoutItem[] {
        this.layoutControlItem1,
        this.layoutControlItem2,
        this.layoutControlItem3,
        this.layoutControlItem4,
        this.emptySpaceItem1});
      this.Root.Name = "Root";
      this.Root.Size = new Size(304, 153);
      this.Root.TextVisible = false;
      // layoutControlItem1
      this.layoutControlItem1.Control = this.btnOK;
      this.layoutControlItem1.Location = new Point(0, 107);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new Size(284, 26);
      this.layoutControlItem1.TextSize = new Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // layoutControlItem2
      this.layoutControlItem2.Control = this.checkEdit1;
      this.layoutControlItem2.Location = new Point(0, 24);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
      this.layoutControlItem2.Size = new Size(284, 24);
      this.layoutControlItem2.TextSize = new Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // layoutControlItem3
      this.layoutControlItem3.Control = this.checkEdit2;
      this.layoutControlItem3.Location = new Point(0, 48);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
      this.layoutControlItem3.Size = new Size(284, 24);
      this.layoutControlItem3.TextSize = new Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      // layoutControlItem4
      this.layoutControlItem4.Control = this.labelControl1;
      this.layoutControlItem4.Location = new Point(0, 0);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new Size(284, 24);
      this.layoutControlItem4.TextSize = new Size(0, 0);
      this.layoutControlItem4.TextVisible = false;
      // emptySpaceItem1
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new Point(0, 72);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new Size(284, 35);
      this.emptySpaceItem1.TextSize = new Size(0, 0);
      // EVRIVOSortSelect
      this.AutoScaleDimensions = new SizeF(7f, 14f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(304, 153);
      this.Controls.Add(this.layoutControl1);
      this.IconOptions.ShowIcon = false;
      this.LookAndFeel.SkinName = "Office 2019 Colorful";
      this.LookAndFeel.UseDefaultLookAndFeel = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EVRIVOSortSelect";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "排序";
      this.Load += new EventHandler(this.装载多语_Load);
      ((ISupportInitialize)this.layoutControl1).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((ISupportInitialize)this.checkEdit2.Properties).EndInit();
      ((ISupportInitialize)this.checkEdit1.Properties).EndInit();
      ((ISupportInitialize)this.Root).EndInit();
      ((ISupportInitialize)this.layoutControlItem1).EndInit();
      ((ISupportInitialize)this.layoutControlItem2).EndInit();
      ((ISupportInitialize)this.layoutControlItem3).EndInit();
      ((ISupportInitialize)this.layoutControlItem4).EndInit();
      ((ISupportInitialize)this.emptySpaceItem1).EndInit();
      this.ResumeLayout(false);
    }
  }
}
