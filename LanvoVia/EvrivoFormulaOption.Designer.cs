namespace LanvoVia {
    partial class EvrivoFormulaOption {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.layoutBottom = new DevExpress.XtraLayout.LayoutControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.layoutBottomRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpNormalOption = new DevExpress.XtraEditors.GroupControl();
            this.layoutNormal = new DevExpress.XtraLayout.LayoutControl();
            this.lbNullMeaning = new DevExpress.XtraEditors.LabelControl();
            this.txbValue = new DevExpress.XtraEditors.TextEdit();
            this.rbDefine = new DevExpress.XtraEditors.CheckEdit();
            this.rbNothing = new DevExpress.XtraEditors.CheckEdit();
            this.rbDefineValue = new DevExpress.XtraEditors.CheckEdit();
            this.layoutNormalRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemNullMeaning = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemDefine = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemNothing = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemDefineValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceNormal = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutSpacerTop = new DevExpress.XtraLayout.LayoutControl();
            this.layoutSpacerTopRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.grpInefficientOption = new DevExpress.XtraEditors.GroupControl();
            this.layoutNullAs = new DevExpress.XtraLayout.LayoutControl();
            this.lbNullAsEmptyDesc = new DevExpress.XtraEditors.LabelControl();
            this.lbNullAsTitle = new DevExpress.XtraEditors.LabelControl();
            this.rbAsEmpty = new DevExpress.XtraEditors.CheckEdit();
            this.rbAsZero = new DevExpress.XtraEditors.CheckEdit();
            this.layoutNullAsRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemAsZero = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemNullAsTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemNullAsEmptyDesc = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemAsEmpty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutSpacerBottom = new DevExpress.XtraLayout.LayoutControl();
            this.layoutSpacerBottomRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutHeader = new DevExpress.XtraLayout.LayoutControl();
            this.lbHeaderTitle = new DevExpress.XtraEditors.LabelControl();
            this.lbHeaderInfo = new DevExpress.XtraEditors.LabelControl();
            this.lbHeaderNote = new DevExpress.XtraEditors.LabelControl();
            this.chkCstEmpty = new DevExpress.XtraEditors.CheckEdit();
            this.layoutHeaderRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemCstEmpty = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemHeaderNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceHeader = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemHeaderInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemHeaderTitle = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBottom)).BeginInit();
            this.layoutBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBottomRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNormalOption)).BeginInit();
            this.grpNormalOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNormal)).BeginInit();
            this.layoutNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txbValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNothing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefineValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNormalRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullMeaning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDefine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNothing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDefineValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSpacerTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSpacerTopRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInefficientOption)).BeginInit();
            this.grpInefficientOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNullAs)).BeginInit();
            this.layoutNullAs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbAsEmpty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAsZero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNullAsRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAsZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullAsTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullAsEmptyDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAsEmpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSpacerBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSpacerBottomRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutHeader)).BeginInit();
            this.layoutHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCstEmpty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutHeaderRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCstEmpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemHeaderNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemHeaderInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemHeaderTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBottom
            // 
            this.layoutBottom.AllowCustomization = false;
            this.layoutBottom.AutoScroll = false;
            this.layoutBottom.AutoSize = true;
            this.layoutBottom.Controls.Add(this.btnOk);
            this.layoutBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.layoutBottom.Location = new System.Drawing.Point(12, 457);
            this.layoutBottom.Name = "layoutBottom";
            this.layoutBottom.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(657, 112, 945, 709);
            this.layoutBottom.Root = this.layoutBottomRoot;
            this.layoutBottom.Size = new System.Drawing.Size(366, 26);
            this.layoutBottom.TabIndex = 9;
            this.layoutBottom.Text = "layoutBottom";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(2, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(362, 22);
            this.btnOk.StyleController = this.layoutBottom;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "확인";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // layoutBottomRoot
            // 
            this.layoutBottomRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutBottomRoot.GroupBordersVisible = false;
            this.layoutBottomRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemOk});
            this.layoutBottomRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutBottomRoot.Name = "Root";
            this.layoutBottomRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutBottomRoot.Size = new System.Drawing.Size(366, 26);
            this.layoutBottomRoot.TextVisible = false;
            // 
            // itemOk
            // 
            this.itemOk.Control = this.btnOk;
            this.itemOk.Location = new System.Drawing.Point(0, 0);
            this.itemOk.Name = "itemOk";
            this.itemOk.Size = new System.Drawing.Size(366, 26);
            this.itemOk.TextSize = new System.Drawing.Size(0, 0);
            this.itemOk.TextVisible = false;
            // 
            // grpNormalOption
            // 
            this.grpNormalOption.Appearance.BackColor = System.Drawing.Color.White;
            this.grpNormalOption.Appearance.Options.UseBackColor = true;
            this.grpNormalOption.AutoSize = true;
            this.grpNormalOption.Controls.Add(this.layoutNormal);
            this.grpNormalOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpNormalOption.Enabled = false;
            this.grpNormalOption.Location = new System.Drawing.Point(12, 99);
            this.grpNormalOption.Name = "grpNormalOption";
            this.grpNormalOption.Size = new System.Drawing.Size(366, 130);
            this.grpNormalOption.TabIndex = 1;
            this.grpNormalOption.Text = "공백의 의미";
            // 
            // layoutNormal
            // 
            this.layoutNormal.AllowCustomization = false;
            this.layoutNormal.AutoSize = true;
            this.layoutNormal.Controls.Add(this.lbNullMeaning);
            this.layoutNormal.Controls.Add(this.txbValue);
            this.layoutNormal.Controls.Add(this.rbDefine);
            this.layoutNormal.Controls.Add(this.rbNothing);
            this.layoutNormal.Controls.Add(this.rbDefineValue);
            this.layoutNormal.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutNormal.Location = new System.Drawing.Point(2, 21);
            this.layoutNormal.Name = "layoutNormal";
            this.layoutNormal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(670, 357, 450, 400);
            this.layoutNormal.Root = this.layoutNormalRoot;
            this.layoutNormal.Size = new System.Drawing.Size(362, 107);
            this.layoutNormal.TabIndex = 0;
            this.layoutNormal.Text = "layoutNormal";
            // 
            // lbNullMeaning
            // 
            this.lbNullMeaning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbNullMeaning.Location = new System.Drawing.Point(12, 12);
            this.lbNullMeaning.Name = "lbNullMeaning";
            this.lbNullMeaning.Padding = new System.Windows.Forms.Padding(3);
            this.lbNullMeaning.Size = new System.Drawing.Size(338, 20);
            this.lbNullMeaning.StyleController = this.layoutNormal;
            this.lbNullMeaning.TabIndex = 11;
            this.lbNullMeaning.Text = "수식 결과가 공백일 때의 의미";
            // 
            // txbValue
            // 
            this.txbValue.Enabled = false;
            this.txbValue.Location = new System.Drawing.Point(97, 82);
            this.txbValue.Name = "txbValue";
            this.txbValue.Size = new System.Drawing.Size(188, 20);
            this.txbValue.StyleController = this.layoutNormal;
            this.txbValue.TabIndex = 14;
            this.txbValue.EditValueChanged += new System.EventHandler(this.cbValue_EditValueChanged);
            // 
            // rbDefine
            // 
            this.rbDefine.EditValue = true;
            this.rbDefine.Location = new System.Drawing.Point(12, 36);
            this.rbDefine.Name = "rbDefine";
            this.rbDefine.Properties.Caption = "공백";
            this.rbDefine.Properties.RadioGroupIndex = 1;
            this.rbDefine.Size = new System.Drawing.Size(338, 19);
            this.rbDefine.StyleController = this.layoutNormal;
            this.rbDefine.TabIndex = 7;
            this.rbDefine.CheckedChanged += new System.EventHandler(this.rbDefine_CheckedChanged);
            // 
            // rbNothing
            // 
            this.rbNothing.Location = new System.Drawing.Point(12, 59);
            this.rbNothing.Name = "rbNothing";
            this.rbNothing.Properties.Caption = "자료 없음";
            this.rbNothing.Properties.RadioGroupIndex = 1;
            this.rbNothing.Size = new System.Drawing.Size(338, 19);
            this.rbNothing.StyleController = this.layoutNormal;
            this.rbNothing.TabIndex = 12;
            this.rbNothing.TabStop = false;
            this.rbNothing.CheckedChanged += new System.EventHandler(this.rbNothing_CheckedChanged);
            // 
            // rbDefineValue
            // 
            this.rbDefineValue.Location = new System.Drawing.Point(12, 82);
            this.rbDefineValue.Name = "rbDefineValue";
            this.rbDefineValue.Properties.Caption = "정의된 값";
            this.rbDefineValue.Properties.RadioGroupIndex = 1;
            this.rbDefineValue.Size = new System.Drawing.Size(81, 19);
            this.rbDefineValue.StyleController = this.layoutNormal;
            this.rbDefineValue.TabIndex = 13;
            this.rbDefineValue.TabStop = false;
            this.rbDefineValue.CheckedChanged += new System.EventHandler(this.rbDefineValue_CheckedChanged);
            // 
            // layoutNormalRoot
            // 
            this.layoutNormalRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutNormalRoot.GroupBordersVisible = false;
            this.layoutNormalRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemNullMeaning,
            this.itemDefine,
            this.itemNothing,
            this.itemDefineValue,
            this.itemValue,
            this.emptySpaceNormal});
            this.layoutNormalRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutNormalRoot.Name = "Root";
            this.layoutNormalRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 3);
            this.layoutNormalRoot.Size = new System.Drawing.Size(362, 107);
            this.layoutNormalRoot.TextVisible = false;
            // 
            // itemNullMeaning
            // 
            this.itemNullMeaning.Control = this.lbNullMeaning;
            this.itemNullMeaning.Location = new System.Drawing.Point(0, 0);
            this.itemNullMeaning.Name = "itemNullMeaning";
            this.itemNullMeaning.Size = new System.Drawing.Size(342, 24);
            this.itemNullMeaning.TextSize = new System.Drawing.Size(0, 0);
            this.itemNullMeaning.TextVisible = false;
            // 
            // itemDefine
            // 
            this.itemDefine.Control = this.rbDefine;
            this.itemDefine.Location = new System.Drawing.Point(0, 24);
            this.itemDefine.Name = "itemDefine";
            this.itemDefine.Size = new System.Drawing.Size(342, 23);
            this.itemDefine.TextSize = new System.Drawing.Size(0, 0);
            this.itemDefine.TextVisible = false;
            // 
            // itemNothing
            // 
            this.itemNothing.Control = this.rbNothing;
            this.itemNothing.Location = new System.Drawing.Point(0, 47);
            this.itemNothing.Name = "itemNothing";
            this.itemNothing.Size = new System.Drawing.Size(342, 23);
            this.itemNothing.TextSize = new System.Drawing.Size(0, 0);
            this.itemNothing.TextVisible = false;
            // 
            // itemDefineValue
            // 
            this.itemDefineValue.Control = this.rbDefineValue;
            this.itemDefineValue.Location = new System.Drawing.Point(0, 70);
            this.itemDefineValue.Name = "itemDefineValue";
            this.itemDefineValue.Size = new System.Drawing.Size(85, 24);
            this.itemDefineValue.TextSize = new System.Drawing.Size(0, 0);
            this.itemDefineValue.TextVisible = false;
            // 
            // itemValue
            // 
            this.itemValue.Control = this.txbValue;
            this.itemValue.Location = new System.Drawing.Point(85, 70);
            this.itemValue.Name = "itemValue";
            this.itemValue.Size = new System.Drawing.Size(192, 24);
            this.itemValue.TextSize = new System.Drawing.Size(0, 0);
            this.itemValue.TextVisible = false;
            // 
            // emptySpaceNormal
            // 
            this.emptySpaceNormal.AllowHotTrack = false;
            this.emptySpaceNormal.Location = new System.Drawing.Point(277, 70);
            this.emptySpaceNormal.Name = "emptySpaceNormal";
            this.emptySpaceNormal.Size = new System.Drawing.Size(65, 24);
            this.emptySpaceNormal.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutSpacerTop
            // 
            this.layoutSpacerTop.AutoSize = true;
            this.layoutSpacerTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutSpacerTop.Enabled = false;
            this.layoutSpacerTop.Location = new System.Drawing.Point(12, 229);
            this.layoutSpacerTop.Name = "layoutSpacerTop";
            this.layoutSpacerTop.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(807, 294, 979, 400);
            this.layoutSpacerTop.Root = this.layoutSpacerTopRoot;
            this.layoutSpacerTop.Size = new System.Drawing.Size(366, 10);
            this.layoutSpacerTop.TabIndex = 8;
            this.layoutSpacerTop.Text = "layoutControl1";
            // 
            // layoutSpacerTopRoot
            // 
            this.layoutSpacerTopRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutSpacerTopRoot.GroupBordersVisible = false;
            this.layoutSpacerTopRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceTop});
            this.layoutSpacerTopRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutSpacerTopRoot.Name = "Root";
            this.layoutSpacerTopRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutSpacerTopRoot.Size = new System.Drawing.Size(366, 10);
            this.layoutSpacerTopRoot.TextVisible = false;
            // 
            // emptySpaceTop
            // 
            this.emptySpaceTop.AllowHotTrack = false;
            this.emptySpaceTop.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceTop.Name = "emptySpaceTop";
            this.emptySpaceTop.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.emptySpaceTop.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.emptySpaceTop.Size = new System.Drawing.Size(366, 10);
            this.emptySpaceTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // grpInefficientOption
            // 
            this.grpInefficientOption.Appearance.BackColor = System.Drawing.Color.White;
            this.grpInefficientOption.Appearance.Options.UseBackColor = true;
            this.grpInefficientOption.AutoSize = true;
            this.grpInefficientOption.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpInefficientOption.Controls.Add(this.layoutNullAs);
            this.grpInefficientOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpInefficientOption.Enabled = false;
            this.grpInefficientOption.Location = new System.Drawing.Point(12, 239);
            this.grpInefficientOption.Name = "grpInefficientOption";
            this.grpInefficientOption.Size = new System.Drawing.Size(366, 106);
            this.grpInefficientOption.TabIndex = 10;
            this.grpInefficientOption.Text = "효율 미사용시 옵션";
            // 
            // layoutNullAs
            // 
            this.layoutNullAs.AllowCustomization = false;
            this.layoutNullAs.AutoScroll = false;
            this.layoutNullAs.AutoSize = true;
            this.layoutNullAs.Controls.Add(this.lbNullAsEmptyDesc);
            this.layoutNullAs.Controls.Add(this.lbNullAsTitle);
            this.layoutNullAs.Controls.Add(this.rbAsEmpty);
            this.layoutNullAs.Controls.Add(this.rbAsZero);
            this.layoutNullAs.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutNullAs.Location = new System.Drawing.Point(2, 21);
            this.layoutNullAs.Name = "layoutNullAs";
            this.layoutNullAs.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(643, 28, 980, 400);
            this.layoutNullAs.Root = this.layoutNullAsRoot;
            this.layoutNullAs.Size = new System.Drawing.Size(362, 83);
            this.layoutNullAs.TabIndex = 0;
            this.layoutNullAs.Text = "layoutNullAs";
            // 
            // lbNullAsEmptyDesc
            // 
            this.lbNullAsEmptyDesc.AutoEllipsis = true;
            this.lbNullAsEmptyDesc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbNullAsEmptyDesc.Location = new System.Drawing.Point(86, 60);
            this.lbNullAsEmptyDesc.Name = "lbNullAsEmptyDesc";
            this.lbNullAsEmptyDesc.Padding = new System.Windows.Forms.Padding(1);
            this.lbNullAsEmptyDesc.Size = new System.Drawing.Size(264, 16);
            this.lbNullAsEmptyDesc.StyleController = this.layoutNullAs;
            this.lbNullAsEmptyDesc.TabIndex = 9;
            this.lbNullAsEmptyDesc.Text = "도구의 공백의 의미 옵션을 그대로 사용합니다.";
            // 
            // lbNullAsTitle
            // 
            this.lbNullAsTitle.Location = new System.Drawing.Point(12, 12);
            this.lbNullAsTitle.Name = "lbNullAsTitle";
            this.lbNullAsTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lbNullAsTitle.Size = new System.Drawing.Size(174, 20);
            this.lbNullAsTitle.StyleController = this.layoutNullAs;
            this.lbNullAsTitle.TabIndex = 8;
            this.lbNullAsTitle.Text = "공통의 의미";
            // 
            // rbAsEmpty
            // 
            this.rbAsEmpty.Location = new System.Drawing.Point(12, 59);
            this.rbAsEmpty.Name = "rbAsEmpty";
            this.rbAsEmpty.Properties.Caption = "공백으로 응답";
            this.rbAsEmpty.Properties.RadioGroupIndex = 3;
            this.rbAsEmpty.Size = new System.Drawing.Size(70, 19);
            this.rbAsEmpty.StyleController = this.layoutNullAs;
            this.rbAsEmpty.TabIndex = 6;
            this.rbAsEmpty.TabStop = false;
            this.rbAsEmpty.CheckedChanged += new System.EventHandler(this.rbAsEmpty_CheckedChanged);
            // 
            // rbAsZero
            // 
            this.rbAsZero.EditValue = true;
            this.rbAsZero.Location = new System.Drawing.Point(12, 36);
            this.rbAsZero.Name = "rbAsZero";
            this.rbAsZero.Properties.Caption = "0으로 응답";
            this.rbAsZero.Properties.RadioGroupIndex = 3;
            this.rbAsZero.Size = new System.Drawing.Size(338, 19);
            this.rbAsZero.StyleController = this.layoutNullAs;
            this.rbAsZero.TabIndex = 4;
            this.rbAsZero.CheckedChanged += new System.EventHandler(this.rbAsZero_CheckedChanged);
            // 
            // layoutNullAsRoot
            // 
            this.layoutNullAsRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutNullAsRoot.GroupBordersVisible = false;
            this.layoutNullAsRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemAsZero,
            this.itemNullAsTitle,
            this.itemNullAsEmptyDesc,
            this.itemAsEmpty});
            this.layoutNullAsRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutNullAsRoot.Name = "Root";
            this.layoutNullAsRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 3);
            this.layoutNullAsRoot.Size = new System.Drawing.Size(362, 83);
            this.layoutNullAsRoot.TextVisible = false;
            // 
            // itemAsZero
            // 
            this.itemAsZero.Control = this.rbAsZero;
            this.itemAsZero.Location = new System.Drawing.Point(0, 24);
            this.itemAsZero.Name = "itemAsZero";
            this.itemAsZero.Size = new System.Drawing.Size(342, 23);
            this.itemAsZero.TextSize = new System.Drawing.Size(0, 0);
            this.itemAsZero.TextVisible = false;
            // 
            // itemNullAsTitle
            // 
            this.itemNullAsTitle.Control = this.lbNullAsTitle;
            this.itemNullAsTitle.Location = new System.Drawing.Point(0, 0);
            this.itemNullAsTitle.Name = "itemNullAsTitle";
            this.itemNullAsTitle.Size = new System.Drawing.Size(342, 24);
            this.itemNullAsTitle.TextSize = new System.Drawing.Size(0, 0);
            this.itemNullAsTitle.TextVisible = false;
            // 
            // itemNullAsEmptyDesc
            // 
            this.itemNullAsEmptyDesc.Control = this.lbNullAsEmptyDesc;
            this.itemNullAsEmptyDesc.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.itemNullAsEmptyDesc.Location = new System.Drawing.Point(74, 47);
            this.itemNullAsEmptyDesc.Name = "itemAsZero";
            this.itemNullAsEmptyDesc.Size = new System.Drawing.Size(268, 23);
            this.itemNullAsEmptyDesc.TextSize = new System.Drawing.Size(0, 0);
            this.itemNullAsEmptyDesc.TextVisible = false;
            this.itemNullAsEmptyDesc.TrimClientAreaToControl = false;
            // 
            // itemAsEmpty
            // 
            this.itemAsEmpty.Control = this.rbAsEmpty;
            this.itemAsEmpty.Location = new System.Drawing.Point(0, 47);
            this.itemAsEmpty.Name = "itemAsEmpty";
            this.itemAsEmpty.Size = new System.Drawing.Size(74, 23);
            this.itemAsEmpty.TextSize = new System.Drawing.Size(0, 0);
            this.itemAsEmpty.TextVisible = false;
            // 
            // layoutSpacerBottom
            // 
            this.layoutSpacerBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutSpacerBottom.Location = new System.Drawing.Point(12, 345);
            this.layoutSpacerBottom.Name = "layoutSpacerBottom";
            this.layoutSpacerBottom.Root = this.layoutSpacerBottomRoot;
            this.layoutSpacerBottom.Size = new System.Drawing.Size(366, 10);
            this.layoutSpacerBottom.TabIndex = 11;
            this.layoutSpacerBottom.Text = "layoutControl2";
            // 
            // layoutSpacerBottomRoot
            // 
            this.layoutSpacerBottomRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutSpacerBottomRoot.GroupBordersVisible = false;
            this.layoutSpacerBottomRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutSpacerBottomRoot.Name = "Root";
            this.layoutSpacerBottomRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutSpacerBottomRoot.Size = new System.Drawing.Size(366, 10);
            // 
            // layoutHeader
            // 
            this.layoutHeader.AllowCustomization = false;
            this.layoutHeader.AutoSize = true;
            this.layoutHeader.Controls.Add(this.lbHeaderTitle);
            this.layoutHeader.Controls.Add(this.lbHeaderInfo);
            this.layoutHeader.Controls.Add(this.lbHeaderNote);
            this.layoutHeader.Controls.Add(this.chkCstEmpty);
            this.layoutHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutHeader.Location = new System.Drawing.Point(12, 12);
            this.layoutHeader.Name = "layoutHeader";
            this.layoutHeader.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1061, 378, 798, 636);
            this.layoutHeader.Root = this.layoutHeaderRoot;
            this.layoutHeader.Size = new System.Drawing.Size(366, 87);
            this.layoutHeader.TabIndex = 12;
            this.layoutHeader.TabStop = false;
            this.layoutHeader.Text = "layoutHeader";
            // 
            // lbHeaderTitle
            // 
            this.lbHeaderTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbHeaderTitle.Appearance.Options.UseFont = true;
            this.lbHeaderTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbHeaderTitle.Location = new System.Drawing.Point(2, 20);
            this.lbHeaderTitle.Name = "lbHeaderTitle";
            this.lbHeaderTitle.Size = new System.Drawing.Size(362, 14);
            this.lbHeaderTitle.StyleController = this.layoutHeader;
            this.lbHeaderTitle.TabIndex = 7;
            this.lbHeaderTitle.Text = "사용자 정의 공백의미";
            // 
            // lbHeaderInfo
            // 
            this.lbHeaderInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbHeaderInfo.Location = new System.Drawing.Point(2, 2);
            this.lbHeaderInfo.Name = "lbHeaderInfo";
            this.lbHeaderInfo.Size = new System.Drawing.Size(362, 14);
            this.lbHeaderInfo.StyleController = this.layoutHeader;
            this.lbHeaderInfo.TabIndex = 6;
            this.lbHeaderInfo.Text = "수식 옵션";
            // 
            // lbHeaderNote
            // 
            this.lbHeaderNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbHeaderNote.Location = new System.Drawing.Point(2, 38);
            this.lbHeaderNote.Name = "lbHeaderNote";
            this.lbHeaderNote.Size = new System.Drawing.Size(362, 14);
            this.lbHeaderNote.StyleController = this.layoutHeader;
            this.lbHeaderNote.TabIndex = 5;
            this.lbHeaderNote.Text = "도구 기본 옵션의 공백의미를 적용합니다.";
            // 
            // chkCstEmpty
            // 
            this.chkCstEmpty.Location = new System.Drawing.Point(2, 66);
            this.chkCstEmpty.Name = "chkCstEmpty";
            this.chkCstEmpty.Properties.Caption = "사용자 정의 공백의미 사용";
            this.chkCstEmpty.Size = new System.Drawing.Size(362, 19);
            this.chkCstEmpty.StyleController = this.layoutHeader;
            this.chkCstEmpty.TabIndex = 4;
            this.chkCstEmpty.CheckStateChanged += new System.EventHandler(this.chkCstEmpty_CheckedChanged);
            // 
            // layoutHeaderRoot
            // 
            this.layoutHeaderRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutHeaderRoot.GroupBordersVisible = false;
            this.layoutHeaderRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemCstEmpty,
            this.itemHeaderNote,
            this.emptySpaceHeader,
            this.itemHeaderInfo,
            this.itemHeaderTitle});
            this.layoutHeaderRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutHeaderRoot.Name = "layoutHeaderRoot";
            this.layoutHeaderRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutHeaderRoot.Size = new System.Drawing.Size(366, 87);
            // 
            // itemCstEmpty
            // 
            this.itemCstEmpty.Control = this.chkCstEmpty;
            this.itemCstEmpty.Location = new System.Drawing.Point(0, 64);
            this.itemCstEmpty.Name = "itemCstEmpty";
            this.itemCstEmpty.Size = new System.Drawing.Size(366, 23);
            this.itemCstEmpty.TextSize = new System.Drawing.Size(0, 0);
            this.itemCstEmpty.TextVisible = false;
            // 
            // itemHeaderNote
            // 
            this.itemHeaderNote.Control = this.lbHeaderNote;
            this.itemHeaderNote.Location = new System.Drawing.Point(0, 36);
            this.itemHeaderNote.Name = "itemHeaderNote";
            this.itemHeaderNote.OptionsTableLayoutItem.RowIndex = 2;
            this.itemHeaderNote.Size = new System.Drawing.Size(366, 18);
            this.itemHeaderNote.TextSize = new System.Drawing.Size(0, 0);
            this.itemHeaderNote.TextVisible = false;
            // 
            // emptySpaceHeader
            // 
            this.emptySpaceHeader.AllowHotTrack = false;
            this.emptySpaceHeader.Location = new System.Drawing.Point(0, 54);
            this.emptySpaceHeader.Name = "emptySpaceHeader";
            this.emptySpaceHeader.OptionsTableLayoutItem.ColumnIndex = 1;
            this.emptySpaceHeader.OptionsTableLayoutItem.RowIndex = 2;
            this.emptySpaceHeader.Size = new System.Drawing.Size(366, 10);
            this.emptySpaceHeader.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemHeaderInfo
            // 
            this.itemHeaderInfo.Control = this.lbHeaderInfo;
            this.itemHeaderInfo.Location = new System.Drawing.Point(0, 0);
            this.itemHeaderInfo.Name = "itemHeaderInfo";
            this.itemHeaderInfo.Size = new System.Drawing.Size(366, 18);
            this.itemHeaderInfo.TextSize = new System.Drawing.Size(0, 0);
            this.itemHeaderInfo.TextVisible = false;
            // 
            // itemHeaderTitle
            // 
            this.itemHeaderTitle.Control = this.lbHeaderTitle;
            this.itemHeaderTitle.Location = new System.Drawing.Point(0, 18);
            this.itemHeaderTitle.Name = "itemHeaderTitle";
            this.itemHeaderTitle.Size = new System.Drawing.Size(366, 18);
            this.itemHeaderTitle.TextSize = new System.Drawing.Size(0, 0);
            this.itemHeaderTitle.TextVisible = false;
            // 
            // EvrivoFormulaOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(390, 496);
            this.Controls.Add(this.layoutBottom);
            this.Controls.Add(this.layoutSpacerBottom);
            this.Controls.Add(this.grpInefficientOption);
            this.Controls.Add(this.layoutSpacerTop);
            this.Controls.Add(this.grpNormalOption);
            this.Controls.Add(this.layoutHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EvrivoFormulaOption";
            this.Padding = new System.Windows.Forms.Padding(12);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "공백의 의미";
            this.Load += new System.EventHandler(this.f_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutBottom)).EndInit();
            this.layoutBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutBottomRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNormalOption)).EndInit();
            this.grpNormalOption.ResumeLayout(false);
            this.grpNormalOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNormal)).EndInit();
            this.layoutNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txbValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNothing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbDefineValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNormalRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullMeaning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDefine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNothing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDefineValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSpacerTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSpacerTopRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInefficientOption)).EndInit();
            this.grpInefficientOption.ResumeLayout(false);
            this.grpInefficientOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNullAs)).EndInit();
            this.layoutNullAs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbAsEmpty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbAsZero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNullAsRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAsZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullAsTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullAsEmptyDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAsEmpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSpacerBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSpacerBottomRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutHeader)).EndInit();
            this.layoutHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkCstEmpty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutHeaderRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCstEmpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemHeaderNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemHeaderInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemHeaderTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControl layoutBottom;
        private DevExpress.XtraLayout.LayoutControlGroup layoutBottomRoot;
        private DevExpress.XtraEditors.TextEdit txbValue;
        private DevExpress.XtraEditors.CheckEdit rbNothing;
        private DevExpress.XtraEditors.LabelControl lbNullMeaning;
        private DevExpress.XtraEditors.CheckEdit rbDefine;
        private DevExpress.XtraEditors.CheckEdit rbDefineValue;
        private DevExpress.XtraEditors.GroupControl grpNormalOption;
        private DevExpress.XtraLayout.LayoutControl layoutNormal;
        private DevExpress.XtraLayout.LayoutControlGroup layoutNormalRoot;
        private DevExpress.XtraLayout.LayoutControlItem itemNullMeaning;
        private DevExpress.XtraLayout.LayoutControlItem itemDefine;
        private DevExpress.XtraLayout.LayoutControlItem itemNothing;
        private DevExpress.XtraLayout.LayoutControlItem itemDefineValue;
        private DevExpress.XtraLayout.LayoutControlItem itemValue;
        private DevExpress.XtraLayout.LayoutControl layoutSpacerTop;
        private DevExpress.XtraLayout.LayoutControlGroup layoutSpacerTopRoot;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceTop;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.GroupControl grpInefficientOption;
        private DevExpress.XtraLayout.LayoutControl layoutNullAs;
        private DevExpress.XtraEditors.CheckEdit rbAsEmpty;
        private DevExpress.XtraEditors.CheckEdit rbAsZero;
        private DevExpress.XtraLayout.LayoutControlGroup layoutNullAsRoot;
        private DevExpress.XtraLayout.LayoutControlItem itemAsZero;
        private DevExpress.XtraLayout.LayoutControl layoutSpacerBottom;
        private DevExpress.XtraLayout.LayoutControlGroup layoutSpacerBottomRoot;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceNormal;
        private DevExpress.XtraLayout.LayoutControlItem itemOk;
        private DevExpress.XtraLayout.LayoutControl layoutHeader;
        private DevExpress.XtraEditors.CheckEdit chkCstEmpty;
        private DevExpress.XtraLayout.LayoutControlGroup layoutHeaderRoot;
        private DevExpress.XtraLayout.LayoutControlItem itemCstEmpty;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceHeader;
        private DevExpress.XtraEditors.LabelControl lbHeaderNote;
        private DevExpress.XtraLayout.LayoutControlItem itemHeaderNote;
        private DevExpress.XtraEditors.LabelControl lbHeaderTitle;
        private DevExpress.XtraEditors.LabelControl lbHeaderInfo;
        private DevExpress.XtraLayout.LayoutControlItem itemHeaderInfo;
        private DevExpress.XtraLayout.LayoutControlItem itemHeaderTitle;
        private DevExpress.XtraEditors.LabelControl lbNullAsTitle;
        private DevExpress.XtraLayout.LayoutControlItem itemNullAsTitle;
        private DevExpress.XtraEditors.LabelControl lbNullAsEmptyDesc;
        private DevExpress.XtraLayout.LayoutControlItem itemNullAsEmptyDesc;
        private DevExpress.XtraLayout.LayoutControlItem itemAsEmpty;
    }
}
