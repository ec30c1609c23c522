/*
 * Shows a fixed-size dialog that displays some of the add-in's export options as read-only text
 * and closes when its one button is pressed. The constructor copies the settings from
 * GalmeDor.Basis.AddinCfg into private fields. It then calls InitializeComponent, which builds the
 * DevExpress layout and wires the Load and Click handlers. SmmProxy_Load translates the captions
 * through the optional LangMan and writes the copied values into the text boxes. Nothing typed
 * into those boxes is read back or saved.
 */
using DevExpress.XtraEditors;
using GalmeDor;
using System.Windows.Forms;

namespace LanvoVia
{
    /// <summary>
    /// Options dialog that shows the current data-export settings and closes on done; its layout is
    /// built entirely in InitializeComponent.
    /// </summary>
    public class SmmProxy : XtraForm
    {
        /// <summary>
        /// Snapshot of the add-in configuration filled by the constructor. titleRefresh, nullAs and
        /// nullType (or nullText when the type is Fill) are the ones written to text boxes on Load.
        /// </summary>
        private bool titleRefresh;
        private NullAs nullAs;
        private NullType nullType;
        private string nullText;
        private bool openRefresh;
        private bool fullUpdate;
        #region 窗口多语言
        /// <summary>
        /// May be null. Every lookup goes through TransText, which handles that case.
        /// </summary>
        private LangMan lang;
        #endregion
        /// <summary>
        /// Holds the components created with a container argument; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl pnlLibInfo;
        private DevExpress.XtraEditors.GroupControl grpOption;
        private DevExpress.XtraEditors.LabelControl lblUpdateText;
        private DevExpress.XtraEditors.LabelControl lblLine;
        private DevExpress.XtraEditors.LabelControl lblAutoCellMemo;
        private DevExpress.XtraEditors.LabelControl lblLibInfo;
        private DevExpress.XtraEditors.LabelControl lblFillNull;
        private DevExpress.XtraEditors.LabelControl lblOptionType;
        private DevExpress.XtraEditors.LabelControl lblAutoCell;
        private DevExpress.XtraEditors.LabelControl lblNullAs;
        private DevExpress.XtraEditors.LabelControl lblShowTo;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        /// <summary>
        /// The only control with a Click handler. It is wired to btnDone_Click near the end of its
        /// block in InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnDone;
        private DevExpress.XtraEditors.TextEdit txtIsAllowEmpty;
        private DevExpress.XtraLayout.EmptySpaceItem emptyOptions;
        private DevExpress.XtraLayout.EmptySpaceItem emptyLibInfo;
        private DevExpress.XtraLayout.EmptySpaceItem emptyUpdate;
        private DevExpress.XtraLayout.EmptySpaceItem emptyAutoCell;
        /// <summary>
        /// Docked to fill the form, with grpMain as its Root. The Location values set on the
        /// editors and labels are therefore positions inside that root group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutMain;
        private DevExpress.XtraLayout.LayoutControlGroup grpUpdateRoot;
        private DevExpress.XtraLayout.LayoutControlGroup grpAutoCellRoot;
        private DevExpress.XtraLayout.LayoutControlGroup grpLibInfo;
        private DevExpress.XtraLayout.LayoutControlGroup grpTop;
        private DevExpress.XtraLayout.LayoutControlGroup grpMain;
        private DevExpress.XtraLayout.LayoutControlItem itemTitleLabel;
        private DevExpress.XtraLayout.LayoutControlItem itemUpdateText;
        private DevExpress.XtraLayout.LayoutControlItem itemVipInfoMemo;
        private DevExpress.XtraLayout.LayoutControlItem itemWillUpdate;
        private DevExpress.XtraLayout.LayoutControlItem itemOpenRefresh;
        private DevExpress.XtraLayout.LayoutControlItem itemClose;
        private DevExpress.XtraLayout.LayoutControlItem itemExears;
        private DevExpress.XtraLayout.LayoutControlItem itemShowTo;
        private DevExpress.XtraLayout.LayoutControlItem itemFillNullLabel;
        private DevExpress.XtraLayout.LayoutControlItem itemAutoCellLabel;
        private DevExpress.XtraLayout.LayoutControlItem itemOptionTypeLabel;
        private DevExpress.XtraLayout.LayoutControlItem itemLibInfo;
        private DevExpress.XtraLayout.LayoutControlItem itemLibMemo;
        private DevExpress.XtraLayout.LayoutControlItem itemDataType;
        private DevExpress.XtraLayout.LayoutControlItem itemAutoCellMemo;
        private DevExpress.XtraLayout.LayoutControlItem itemDone;
        private DevExpress.XtraLayout.LayoutControlItem itemNullAsLabel;
        private DevExpress.XtraLayout.SimpleLabelItem lblItemLibInfo;
        private DevExpress.XtraLayout.SimpleLabelItem lblItemMemo;
        private DevExpress.XtraEditors.TextEdit txtOwner;
        private DevExpress.XtraEditors.LabelControl lblOwner;
        private DevExpress.XtraEditors.TextEdit txtAutoCell;
        private DevExpress.XtraEditors.TextEdit txtNullAs;
        private DevExpress.XtraEditors.TextEdit txtFillNull;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        /// <summary>
        /// Its drop-down opens popupMenu, whose single link is btnFunction. DropDownArrowStyle.Hide
        /// removes the split arrow, so the button's caption stays at its designer text.
        /// </summary>
        private DevExpress.XtraEditors.DropDownButton btnOptionType;
        private DevExpress.XtraLayout.LayoutControlItem itemOptionType;
        private DevExpress.XtraLayout.LayoutControlItem itemTitle;
        private DevExpress.XtraLayout.LayoutControlItem itemFillNull;
        private DevExpress.XtraLayout.LayoutControlItem itemNullAs;
        private DevExpress.XtraLayout.LayoutControlItem itemAutoCell;
        private DevExpress.XtraLayout.LayoutControlItem itemOwnerLabel;
        private DevExpress.XtraLayout.LayoutControlItem itemOwner;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        /// <summary>
        /// Attached to this form through its Form property. Its four dock controls are zero-sized,
        /// so they take up no client area around layoutMain.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnFunction;
        /// <summary>
        /// A null lang is accepted: captions then stay in the designer language.
        /// </summary>
        public SmmProxy(LangMan lang)
        {
            // Stored as given, without a null check. TransText decides at each call whether to
            // translate.
            this.lang = lang;
            // Each setting is copied from the add-in configuration once, at construction, so later
            // configuration changes are not seen by an open dialog.
            this.nullType = GalmeDor.Basis.AddinCfg.OptionNullType;
            // The fill text is read only when the null type is Fill; for any other type nullText
            // stays null, so code that reads it must check nullType first.
            if (this.nullType == NullType.Fill)
            {
                this.nullText = GalmeDor.Basis.AddinCfg.OptionNullText;
            }
            this.nullAs = GalmeDor.Basis.AddinCfg.OptionNullAs;
            this.titleRefresh = GalmeDor.Basis.AddinCfg.OptionTitleRefresh;
            this.openRefresh = GalmeDor.Basis.AddinCfg.OptionOpenRefresh;
            this.fullUpdate = GalmeDor.Basis.AddinCfg.OptionFullUpdate;
            // The settings are captured before the controls are built; InitializeComponent does
            // not read these fields, so the order can change without affecting the layout.
            this.InitializeComponent();
        }
        #region 窗口多语言
        /// <summary>
        /// Captions are translated on Load rather than in the constructor so that the designer
        /// texts set in InitializeComponent already exist and the caller can still swap lang before
        /// showing.
        /// </summary>
        private void SmmProxy_Load(object sender, System.EventArgs e)
        {
            this.LangMan_SetText();
            // bool.ToString gives "True" or "False". These values are not passed through
            // TransText, so they stay untranslated.
            this.txtTitle.Text = this.titleRefresh.ToString();
            // An enum's ToString yields the member name. A value with no defined member yields its
            // number instead.
            this.txtNullAs.Text = this.nullAs.ToString();
            // One box shows two kinds of value. For example, when the type is Fill it shows the
            // configured fill text, while any other type shows the enum member's name.
            this.txtFillNull.Text = this.nullType == NullType.Fill ? this.nullText : this.nullType.ToString();
        }
        /// <summary>
        /// Each caption is passed through as its current text, so running this twice would
        /// translate an already translated string; it is wired only to the single Load event.
        /// </summary>
        private void LangMan_SetText()
        {
            // Only the form title, the tip line, the visible field labels and the done button are
            // translated; the owner label and the option-type button keep their designer text.
            this.Text = this.TransText(this.Text);
            // The current caption, which is the designer text on first run, is the key handed to
            // LangMan. Changing a Text in InitializeComponent changes what gets looked up.
            this.lblShowTo.Text = this.TransText(this.lblShowTo.Text);
            this.lblTitle.Text = this.TransText(this.lblTitle.Text);
            this.lblFillNull.Text = this.TransText(this.lblFillNull.Text);
            this.lblOptionType.Text = this.TransText(this.lblOptionType.Text);
            this.lblNullAs.Text = this.TransText(this.lblNullAs.Text);
            this.lblAutoCell.Text = this.TransText(this.lblAutoCell.Text);
            this.btnDone.Text = this.TransText(this.btnDone.Text);
        }
        /// <summary>
        /// Returns the input unchanged when no language manager was given, so callers never need
        /// their own null check.
        /// </summary>
        private string TransText(string text)
        {
            if (this.lang != null)
            {
                // Whatever LangMan returns is used as is, with no fallback to the input.
                return this.lang.TransText(text);
            }
            return text;
        }
        #endregion

        /// <summary>
        /// Closing does not write anything back to the add-in configuration; the dialog only
        /// displays settings.
        /// </summary>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            // When the form is shown with ShowDialog, Close leaves DialogResult as Cancel because
            // no other result was set.
            this.Close();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the popup menu and bar manager created with it, so disposing it
            // releases those as well as the designer components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Called after the container is released so the base form can dispose its child
            // controls, including layoutMain and the dock controls.
            base.Dispose(disposing);
        }
        /// <summary>
        /// BeginInit and SuspendLayout hold back layout while properties are set. The matching
        /// EndInit calls, ResumeLayout(false) and PerformLayout at the end then apply the layout
        /// once. New controls must follow the same bracket. The Load handler is attached only after
        /// every control exists, so SmmProxy_Load can use any of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblItemLibInfo = new DevExpress.XtraLayout.SimpleLabelItem();
            this.pnlLibInfo = new DevExpress.XtraEditors.GroupControl();
            this.lblUpdateText = new DevExpress.XtraEditors.LabelControl();
            this.grpUpdateRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemUpdateText = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemWillUpdate = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOpenRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemExears = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyUpdate = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblItemMemo = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblOptionType = new DevExpress.XtraEditors.LabelControl();
            this.layoutMain = new DevExpress.XtraLayout.LayoutControl();
            this.txtOwner = new DevExpress.XtraEditors.TextEdit();
            this.lblOwner = new DevExpress.XtraEditors.LabelControl();
            this.txtAutoCell = new DevExpress.XtraEditors.TextEdit();
            this.txtNullAs = new DevExpress.XtraEditors.TextEdit();
            this.txtFillNull = new DevExpress.XtraEditors.TextEdit();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.btnOptionType = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnFunction = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lblAutoCell = new DevExpress.XtraEditors.LabelControl();
            this.lblNullAs = new DevExpress.XtraEditors.LabelControl();
            this.lblShowTo = new DevExpress.XtraEditors.LabelControl();
            this.lblFillNull = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnDone = new DevExpress.XtraEditors.SimpleButton();
            this.grpMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemDone = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyOptions = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemShowTo = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOptionTypeLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemNullAsLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOptionType = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemTitleLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemFillNullLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemFillNull = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemNullAs = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemAutoCellLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemAutoCell = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOwnerLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOwner = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpOption = new DevExpress.XtraEditors.GroupControl();
            this.grpTop = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lblAutoCellMemo = new DevExpress.XtraEditors.LabelControl();
            this.lblLibInfo = new DevExpress.XtraEditors.LabelControl();
            this.grpLibInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemLibInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyLibInfo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemVipInfoMemo = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLibMemo = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemAutoCellMemo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblLine = new DevExpress.XtraEditors.LabelControl();
            this.txtIsAllowEmpty = new DevExpress.XtraEditors.TextEdit();
            this.grpAutoCellRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemDataType = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptyAutoCell = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.lblItemLibInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLibInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpUpdateRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemUpdateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWillUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOpenRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemExears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItemMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).BeginInit();
            this.layoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOwner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoCell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNullAs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFillNull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemShowTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOptionTypeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullAsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOptionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTitleLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFillNullLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFillNull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAutoCellLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAutoCell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOwnerLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOwner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLibInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLibInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyLibInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVipInfoMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLibMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAutoCellMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsAllowEmpty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAutoCellRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyAutoCell)).BeginInit();
            this.SuspendLayout();
            // 
            // pslitemLibInfo
            // 
            this.lblItemLibInfo.AllowHotTrack = false;
            this.lblItemLibInfo.Location = new System.Drawing.Point(0, 71);
            this.lblItemLibInfo.Name = "pslitemLibInfo";
            this.lblItemLibInfo.Size = new System.Drawing.Size(318, 18);
            this.lblItemLibInfo.TextSize = new System.Drawing.Size(50, 20);
            // 
            // pqpnlLibInfo
            // 
            this.pnlLibInfo.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlLibInfo.Appearance.Options.UseBackColor = true;
            this.pnlLibInfo.AutoSize = true;
            this.pnlLibInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlLibInfo.Name = "pqpnlLibInfo";
            this.pnlLibInfo.Size = new System.Drawing.Size(200, 100);
            this.pnlLibInfo.TabIndex = 0;
            // 
            // pqblUpdateText
            // 
            this.lblUpdateText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblUpdateText.Location = new System.Drawing.Point(12, 12);
            this.lblUpdateText.Name = "pqblUpdateText";
            this.lblUpdateText.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.lblUpdateText.Size = new System.Drawing.Size(172, 35);
            this.lblUpdateText.TabIndex = 11;
            this.lblUpdateText.Text = "发现新的SMM版本，共3个文件";
            // 
            // root
            // 
            this.grpUpdateRoot.AllowCustomizeChildren = false;
            this.grpUpdateRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.grpUpdateRoot.GroupBordersVisible = false;
            this.grpUpdateRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemUpdateText,
            this.itemWillUpdate,
            this.itemOpenRefresh,
            this.itemClose,
            this.itemExears,
            this.emptyUpdate});
            this.grpUpdateRoot.Location = new System.Drawing.Point(0, 0);
            this.grpUpdateRoot.Name = "root";
            this.grpUpdateRoot.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.grpUpdateRoot.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.grpUpdateRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 3);
            this.grpUpdateRoot.ShowInCustomizationForm = false;
            this.grpUpdateRoot.Size = new System.Drawing.Size(230, 122);
            this.grpUpdateRoot.TextVisible = false;
            // 
            // pslitemUpdateText
            // 
            this.itemUpdateText.Control = this.lblUpdateText;
            this.itemUpdateText.Location = new System.Drawing.Point(0, 0);
            this.itemUpdateText.Name = "pslitemUpdateText";
            this.itemUpdateText.Size = new System.Drawing.Size(230, 32);
            this.itemUpdateText.TextSize = new System.Drawing.Size(0, 0);
            this.itemUpdateText.TextVisible = false;
            // 
            // pslitemWillUpdate
            // 
            this.itemWillUpdate.Location = new System.Drawing.Point(0, 32);
            this.itemWillUpdate.Name = "pslitemWillUpdate";
            this.itemWillUpdate.Size = new System.Drawing.Size(230, 30);
            this.itemWillUpdate.TextSize = new System.Drawing.Size(0, 0);
            this.itemWillUpdate.TextVisible = false;
            // 
            // pslitemOpenRefresh
            // 
            this.itemOpenRefresh.Location = new System.Drawing.Point(0, 62);
            this.itemOpenRefresh.Name = "pslitemOpenRefresh";
            this.itemOpenRefresh.Size = new System.Drawing.Size(230, 30);
            this.itemOpenRefresh.TextSize = new System.Drawing.Size(0, 0);
            this.itemOpenRefresh.TextVisible = false;
            // 
            // pslitemClose
            // 
            this.itemClose.Location = new System.Drawing.Point(0, 92);
            this.itemClose.Name = "pslitemClose";
            this.itemClose.Size = new System.Drawing.Size(110, 30);
            this.itemClose.TextSize = new System.Drawing.Size(0, 0);
            this.itemClose.TextVisible = false;
            // 
            // pslitemExears
            // 
            this.itemExears.Location = new System.Drawing.Point(110, 92);
            this.itemExears.Name = "pslitemExears";
            this.itemExears.Size = new System.Drawing.Size(110, 30);
            this.itemExears.TextSize = new System.Drawing.Size(0, 0);
            this.itemExears.TextVisible = false;
            // 
            // pslitemEmpty
            // 
            this.emptyUpdate.AllowHotTrack = false;
            this.emptyUpdate.Location = new System.Drawing.Point(220, 92);
            this.emptyUpdate.Name = "pslitemEmpty";
            this.emptyUpdate.Size = new System.Drawing.Size(10, 30);
            this.emptyUpdate.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pslitemMemo
            // 
            this.lblItemMemo.AllowHotTrack = false;
            this.lblItemMemo.Location = new System.Drawing.Point(79, 81);
            this.lblItemMemo.Name = "pslitemMemo";
            this.lblItemMemo.Size = new System.Drawing.Size(239, 18);
            this.lblItemMemo.TextSize = new System.Drawing.Size(122, 14);
            // 
            // polblOptionType
            // 
            this.lblOptionType.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lblOptionType.Appearance.Options.UseFont = true;
            this.lblOptionType.Appearance.Options.UseTextOptions = true;
            this.lblOptionType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOptionType.AutoEllipsis = true;
            this.lblOptionType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOptionType.Location = new System.Drawing.Point(22, 44);
            this.lblOptionType.Name = "polblOptionType";
            this.lblOptionType.Padding = new System.Windows.Forms.Padding(6);
            this.lblOptionType.Size = new System.Drawing.Size(74, 26);
            this.lblOptionType.StyleController = this.layoutMain;
            this.lblOptionType.TabIndex = 17;
            this.lblOptionType.Text = "数据类型:";
            this.lblOptionType.Visible = false;
            // 
            // prxcMain
            // 
            this.layoutMain.AllowCustomization = false;
            this.layoutMain.BackColor = System.Drawing.Color.Transparent;
            this.layoutMain.Controls.Add(this.txtOwner);
            this.layoutMain.Controls.Add(this.lblOwner);
            this.layoutMain.Controls.Add(this.txtAutoCell);
            this.layoutMain.Controls.Add(this.txtNullAs);
            this.layoutMain.Controls.Add(this.txtFillNull);
            this.layoutMain.Controls.Add(this.txtTitle);
            this.layoutMain.Controls.Add(this.btnOptionType);
            this.layoutMain.Controls.Add(this.lblAutoCell);
            this.layoutMain.Controls.Add(this.lblOptionType);
            this.layoutMain.Controls.Add(this.lblNullAs);
            this.layoutMain.Controls.Add(this.lblShowTo);
            this.layoutMain.Controls.Add(this.lblFillNull);
            this.layoutMain.Controls.Add(this.lblTitle);
            this.layoutMain.Controls.Add(this.btnDone);
            this.layoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutMain.ForeColor = System.Drawing.Color.Transparent;
            this.layoutMain.Location = new System.Drawing.Point(0, 0);
            this.layoutMain.Margin = new System.Windows.Forms.Padding(9);
            this.layoutMain.Name = "prxcMain";
            this.layoutMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1014, 263, 943, 644);
            this.layoutMain.Padding = new System.Windows.Forms.Padding(9);
            this.layoutMain.Root = this.grpMain;
            this.layoutMain.Size = new System.Drawing.Size(547, 219);
            this.layoutMain.TabIndex = 14;
            this.layoutMain.Text = "prxcMain";
            // 
            // polblWillExit
            // 
            this.txtOwner.Location = new System.Drawing.Point(452, 74);
            this.txtOwner.Name = "polblWillExit";
            this.txtOwner.Size = new System.Drawing.Size(83, 20);
            this.txtOwner.StyleController = this.layoutMain;
            this.txtOwner.TabIndex = 26;
            // 
            // pqblSecondData
            // 
            this.lblOwner.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lblOwner.Appearance.Options.UseFont = true;
            this.lblOwner.Appearance.Options.UseTextOptions = true;
            this.lblOwner.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOwner.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOwner.Location = new System.Drawing.Point(364, 74);
            this.lblOwner.Name = "pqblSecondData";
            this.lblOwner.Padding = new System.Windows.Forms.Padding(6);
            this.lblOwner.Size = new System.Drawing.Size(84, 26);
            this.lblOwner.StyleController = this.layoutMain;
            this.lblOwner.TabIndex = 25;
            this.lblOwner.Text = "负责人:";
            // 
            // polblPseudonym2Text
            // 
            this.txtAutoCell.Location = new System.Drawing.Point(276, 74);
            this.txtAutoCell.Name = "polblPseudonym2Text";
            this.txtAutoCell.Size = new System.Drawing.Size(84, 20);
            this.txtAutoCell.StyleController = this.layoutMain;
            this.txtAutoCell.TabIndex = 24;
            // 
            // polblAddDate
            // 
            this.txtNullAs.Location = new System.Drawing.Point(100, 74);
            this.txtNullAs.Name = "polblAddDate";
            this.txtNullAs.Size = new System.Drawing.Size(84, 20);
            this.txtNullAs.StyleController = this.layoutMain;
            this.txtNullAs.TabIndex = 23;
            // 
            // polblWillVideo
            // 
            this.txtFillNull.Location = new System.Drawing.Point(452, 44);
            this.txtFillNull.Name = "polblWillVideo";
            this.txtFillNull.Size = new System.Drawing.Size(83, 20);
            this.txtFillNull.StyleController = this.layoutMain;
            this.txtFillNull.TabIndex = 22;
            // 
            // pqblPseudonym1
            // 
            this.txtTitle.Location = new System.Drawing.Point(276, 44);
            this.txtTitle.Name = "pqblPseudonym1";
            this.txtTitle.Size = new System.Drawing.Size(84, 20);
            this.txtTitle.StyleController = this.layoutMain;
            this.txtTitle.TabIndex = 21;
            // 
            // ppmenNullFill
            // 
            this.btnOptionType.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnOptionType.DropDownControl = this.popupMenu;
            this.btnOptionType.Location = new System.Drawing.Point(100, 44);
            this.btnOptionType.Name = "ppmenNullFill";
            this.btnOptionType.Size = new System.Drawing.Size(84, 22);
            this.btnOptionType.StyleController = this.layoutMain;
            this.btnOptionType.TabIndex = 20;
            this.btnOptionType.Text = "无";
            // 
            // pCtxBTN1
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFunction)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "pCtxBTN1";
            // 
            // bcrtCopyID
            // 
            this.btnFunction.Caption = "函数";
            this.btnFunction.Id = 1;
            this.btnFunction.Name = "bcrtCopyID";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnFunction});
            this.barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(547, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 219);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(547, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 219);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(547, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 219);
            // 
            // polblAutoCell
            // 
            this.lblAutoCell.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lblAutoCell.Appearance.Options.UseFont = true;
            this.lblAutoCell.Appearance.Options.UseTextOptions = true;
            this.lblAutoCell.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAutoCell.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAutoCell.Location = new System.Drawing.Point(198, 74);
            this.lblAutoCell.Name = "polblAutoCell";
            this.lblAutoCell.Padding = new System.Windows.Forms.Padding(6);
            this.lblAutoCell.Size = new System.Drawing.Size(74, 26);
            this.lblAutoCell.StyleController = this.layoutMain;
            this.lblAutoCell.TabIndex = 11;
            this.lblAutoCell.Text = "入单方式:";
            // 
            // polblNullAs
            // 
            this.lblNullAs.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lblNullAs.Appearance.Options.UseFont = true;
            this.lblNullAs.Appearance.Options.UseTextOptions = true;
            this.lblNullAs.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNullAs.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNullAs.Location = new System.Drawing.Point(22, 74);
            this.lblNullAs.Name = "polblNullAs";
            this.lblNullAs.Padding = new System.Windows.Forms.Padding(6);
            this.lblNullAs.Size = new System.Drawing.Size(74, 26);
            this.lblNullAs.StyleController = this.layoutMain;
            this.lblNullAs.TabIndex = 7;
            this.lblNullAs.Text = "空值为:";
            // 
            // pqblShowTo
            // 
            this.lblShowTo.Appearance.Image = global::LanvoVia.Properties.Resources.Tip;
            this.lblShowTo.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowTo.Appearance.Options.UseImage = true;
            this.lblShowTo.Appearance.Options.UseImageAlign = true;
            this.lblShowTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblShowTo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblShowTo.LineVisible = true;
            this.lblShowTo.Location = new System.Drawing.Point(12, 16);
            this.lblShowTo.Name = "pqblShowTo";
            this.lblShowTo.Size = new System.Drawing.Size(523, 20);
            this.lblShowTo.StyleController = this.layoutMain;
            this.lblShowTo.TabIndex = 17;
            this.lblShowTo.Text = "您载入的文件出现不一而且是用户选择的方式，请修改选项:";
            // 
            // polblFillNull
            // 
            this.lblFillNull.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lblFillNull.Appearance.Options.UseFont = true;
            this.lblFillNull.Appearance.Options.UseTextOptions = true;
            this.lblFillNull.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFillNull.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFillNull.Location = new System.Drawing.Point(374, 44);
            this.lblFillNull.Name = "polblFillNull";
            this.lblFillNull.Padding = new System.Windows.Forms.Padding(6);
            this.lblFillNull.Size = new System.Drawing.Size(74, 26);
            this.lblFillNull.StyleController = this.layoutMain;
            this.lblFillNull.TabIndex = 7;
            this.lblFillNull.Text = "填充方式:";
            // 
            // pqbtnCancel
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Location = new System.Drawing.Point(198, 44);
            this.lblTitle.Name = "pqbtnCancel";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(6);
            this.lblTitle.Size = new System.Drawing.Size(74, 26);
            this.lblTitle.StyleController = this.layoutMain;
            this.lblTitle.TabIndex = 15;
            this.lblTitle.Text = "标题:";
            // 
            // pnlEditSN
            // 
            this.btnDone.Location = new System.Drawing.Point(12, 185);
            this.btnDone.Name = "pnlEditSN";
            this.btnDone.Size = new System.Drawing.Size(523, 22);
            this.btnDone.StyleController = this.layoutMain;
            this.btnDone.TabIndex = 5;
            this.btnDone.Text = "完成";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // prxcTop
            // 
            this.grpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.grpMain.GroupBordersVisible = false;
            this.grpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemDone,
            this.emptyOptions,
            this.itemShowTo,
            this.itemOptionTypeLabel,
            this.itemNullAsLabel,
            this.itemOptionType,
            this.itemTitleLabel,
            this.itemTitle,
            this.itemFillNullLabel,
            this.itemFillNull,
            this.itemNullAs,
            this.itemAutoCellLabel,
            this.itemAutoCell,
            this.itemOwnerLabel,
            this.itemOwner});
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Name = "prxcTop";
            this.grpMain.Size = new System.Drawing.Size(547, 219);
            this.grpMain.TextVisible = false;
            // 
            // pslitemOptions
            // 
            this.itemDone.Control = this.btnDone;
            this.itemDone.Location = new System.Drawing.Point(0, 173);
            this.itemDone.Name = "pslitemOptions";
            this.itemDone.Size = new System.Drawing.Size(527, 26);
            this.itemDone.TextSize = new System.Drawing.Size(0, 0);
            this.itemDone.TextVisible = false;
            // 
            // pslitemEmpty2
            // 
            this.emptyOptions.AllowHotTrack = false;
            this.emptyOptions.Location = new System.Drawing.Point(0, 92);
            this.emptyOptions.Name = "pslitemEmpty2";
            this.emptyOptions.Size = new System.Drawing.Size(527, 81);
            this.emptyOptions.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pslitemTitle
            // 
            this.itemShowTo.Control = this.lblShowTo;
            this.itemShowTo.Location = new System.Drawing.Point(0, 0);
            this.itemShowTo.Name = "pslitemTitle";
            this.itemShowTo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            this.itemShowTo.Size = new System.Drawing.Size(527, 32);
            this.itemShowTo.TextSize = new System.Drawing.Size(0, 0);
            this.itemShowTo.TextVisible = false;
            // 
            // pslitemPsbtype2Title
            // 
            this.itemOptionTypeLabel.Control = this.lblOptionType;
            this.itemOptionTypeLabel.Location = new System.Drawing.Point(0, 32);
            this.itemOptionTypeLabel.Name = "pslitemPsbtype2Title";
            this.itemOptionTypeLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.itemOptionTypeLabel.Size = new System.Drawing.Size(88, 30);
            this.itemOptionTypeLabel.TextSize = new System.Drawing.Size(0, 0);
            this.itemOptionTypeLabel.TextVisible = false;
            // 
            // pslitemUpdateText
            // 
            this.itemNullAsLabel.Control = this.lblNullAs;
            this.itemNullAsLabel.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.itemNullAsLabel.Location = new System.Drawing.Point(0, 62);
            this.itemNullAsLabel.Name = "pslitemUpdateText";
            this.itemNullAsLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.itemNullAsLabel.Size = new System.Drawing.Size(88, 30);
            this.itemNullAsLabel.TextSize = new System.Drawing.Size(0, 0);
            this.itemNullAsLabel.TextVisible = false;
            // 
            // pslitemPsbType1
            // 
            this.itemOptionType.Control = this.btnOptionType;
            this.itemOptionType.Location = new System.Drawing.Point(88, 32);
            this.itemOptionType.Name = "pslitemPsbType1";
            this.itemOptionType.Size = new System.Drawing.Size(88, 30);
            this.itemOptionType.TextSize = new System.Drawing.Size(0, 0);
            this.itemOptionType.TextVisible = false;
            // 
            // pslitemNullTitle
            // 
            this.itemTitleLabel.Control = this.lblTitle;
            this.itemTitleLabel.Location = new System.Drawing.Point(176, 32);
            this.itemTitleLabel.Name = "pslitemNullTitle";
            this.itemTitleLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.itemTitleLabel.Size = new System.Drawing.Size(88, 30);
            this.itemTitleLabel.TextSize = new System.Drawing.Size(0, 0);
            this.itemTitleLabel.TextVisible = false;
            // 
            // pslitemNullTxt
            // 
            this.itemTitle.Control = this.txtTitle;
            this.itemTitle.Location = new System.Drawing.Point(264, 32);
            this.itemTitle.Name = "pslitemNullTxt";
            this.itemTitle.Size = new System.Drawing.Size(88, 30);
            this.itemTitle.TextSize = new System.Drawing.Size(0, 0);
            this.itemTitle.TextVisible = false;
            // 
            // pslitemShow2Title
            // 
            this.itemFillNullLabel.Control = this.lblFillNull;
            this.itemFillNullLabel.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.itemFillNullLabel.Location = new System.Drawing.Point(352, 32);
            this.itemFillNullLabel.Name = "pslitemShow2Title";
            this.itemFillNullLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.itemFillNullLabel.Size = new System.Drawing.Size(88, 30);
            this.itemFillNullLabel.TextSize = new System.Drawing.Size(0, 0);
            this.itemFillNullLabel.TextVisible = false;
            // 
            // pslitemShow2Txt
            // 
            this.itemFillNull.Control = this.txtFillNull;
            this.itemFillNull.Location = new System.Drawing.Point(440, 32);
            this.itemFillNull.Name = "pslitemShow2Txt";
            this.itemFillNull.Size = new System.Drawing.Size(87, 30);
            this.itemFillNull.TextSize = new System.Drawing.Size(0, 0);
            this.itemFillNull.TextVisible = false;
            // 
            // pslitemNullTxtShow
            // 
            this.itemNullAs.Control = this.txtNullAs;
            this.itemNullAs.Location = new System.Drawing.Point(88, 62);
            this.itemNullAs.Name = "pslitemNullTxtShow";
            this.itemNullAs.Size = new System.Drawing.Size(88, 30);
            this.itemNullAs.TextSize = new System.Drawing.Size(0, 0);
            this.itemNullAs.TextVisible = false;
            // 
            // pslitemShowTitlePseudonym
            // 
            this.itemAutoCellLabel.Control = this.lblAutoCell;
            this.itemAutoCellLabel.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.itemAutoCellLabel.Location = new System.Drawing.Point(176, 62);
            this.itemAutoCellLabel.Name = "pslitemShowTitlePseudonym";
            this.itemAutoCellLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.itemAutoCellLabel.Size = new System.Drawing.Size(88, 30);
            this.itemAutoCellLabel.TextSize = new System.Drawing.Size(0, 0);
            this.itemAutoCellLabel.TextVisible = false;
            // 
            // pslitemWillUpdate
            // 
            this.itemAutoCell.Control = this.txtAutoCell;
            this.itemAutoCell.Location = new System.Drawing.Point(264, 62);
            this.itemAutoCell.Name = "pslitemWillUpdate";
            this.itemAutoCell.Size = new System.Drawing.Size(88, 30);
            this.itemAutoCell.TextSize = new System.Drawing.Size(0, 0);
            this.itemAutoCell.TextVisible = false;
            // 
            // pslitemClose
            // 
            this.itemOwnerLabel.Control = this.lblOwner;
            this.itemOwnerLabel.Location = new System.Drawing.Point(352, 62);
            this.itemOwnerLabel.Name = "pslitemClose";
            this.itemOwnerLabel.Size = new System.Drawing.Size(88, 30);
            this.itemOwnerLabel.TextSize = new System.Drawing.Size(0, 0);
            this.itemOwnerLabel.TextVisible = false;
            // 
            // pslitemOpenRefresh
            // 
            this.itemOwner.Control = this.txtOwner;
            this.itemOwner.Location = new System.Drawing.Point(440, 62);
            this.itemOwner.Name = "pslitemOpenRefresh";
            this.itemOwner.Size = new System.Drawing.Size(87, 30);
            this.itemOwner.TextSize = new System.Drawing.Size(0, 0);
            this.itemOwner.TextVisible = false;
            // 
            // pqgrpOption
            // 
            this.grpOption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.grpOption.Appearance.Options.UseBackColor = true;
            this.grpOption.CaptionImageOptions.Image = global::LanvoVia.Properties.Resources.Tip;
            this.grpOption.Location = new System.Drawing.Point(12, 208);
            this.grpOption.LookAndFeel.SkinName = "McSkin";
            this.grpOption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpOption.Name = "pqgrpOption";
            this.grpOption.Size = new System.Drawing.Size(200, 100);
            this.grpOption.TabIndex = 0;
            // 
            // prxcTop
            // 
            this.grpTop.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.grpTop.GroupBordersVisible = false;
            this.grpTop.Location = new System.Drawing.Point(0, 0);
            this.grpTop.Name = "prxcTop";
            this.grpTop.Size = new System.Drawing.Size(196, 77);
            this.grpTop.TextVisible = false;
            // 
            // polblAutoCellMemo
            // 
            this.lblAutoCellMemo.AutoEllipsis = true;
            this.lblAutoCellMemo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAutoCellMemo.Location = new System.Drawing.Point(30, 69);
            this.lblAutoCellMemo.Name = "polblAutoCellMemo";
            this.lblAutoCellMemo.Padding = new System.Windows.Forms.Padding(1);
            this.lblAutoCellMemo.Size = new System.Drawing.Size(232, 2);
            this.lblAutoCellMemo.TabIndex = 17;
            this.lblAutoCellMemo.Visible = false;
            // 
            // polblULibInfo
            // 
            this.lblLibInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLibInfo.Location = new System.Drawing.Point(12, 12);
            this.lblLibInfo.Name = "polblULibInfo";
            this.lblLibInfo.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.lblLibInfo.Size = new System.Drawing.Size(250, 7);
            this.lblLibInfo.TabIndex = 7;
            // 
            // pLibInfo
            // 
            this.grpLibInfo.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.grpLibInfo.GroupBordersVisible = false;
            this.grpLibInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemLibInfo,
            this.emptyLibInfo,
            this.itemVipInfoMemo,
            this.itemLibMemo,
            this.itemAutoCellMemo});
            this.grpLibInfo.Location = new System.Drawing.Point(0, 0);
            this.grpLibInfo.Name = "pLibInfo";
            this.grpLibInfo.Size = new System.Drawing.Size(274, 139);
            this.grpLibInfo.TextVisible = false;
            // 
            // pslitemNullTxtShow
            // 
            this.itemLibInfo.Control = this.lblLibInfo;
            this.itemLibInfo.Location = new System.Drawing.Point(0, 0);
            this.itemLibInfo.Name = "pslitemNullTxtShow";
            this.itemLibInfo.Size = new System.Drawing.Size(274, 30);
            this.itemLibInfo.TextSize = new System.Drawing.Size(0, 0);
            this.itemLibInfo.TextVisible = false;
            // 
            // pslitemEamty
            // 
            this.emptyLibInfo.AllowHotTrack = false;
            this.emptyLibInfo.Location = new System.Drawing.Point(0, 114);
            this.emptyLibInfo.Name = "pslitemEamty";
            this.emptyLibInfo.Size = new System.Drawing.Size(274, 25);
            this.emptyLibInfo.TextSize = new System.Drawing.Size(0, 0);
            // 
            // pslitemVipInfoMemo
            // 
            this.itemVipInfoMemo.Location = new System.Drawing.Point(0, 30);
            this.itemVipInfoMemo.Name = "pslitemVipInfoMemo";
            this.itemVipInfoMemo.Size = new System.Drawing.Size(274, 30);
            this.itemVipInfoMemo.TextSize = new System.Drawing.Size(0, 0);
            this.itemVipInfoMemo.TextVisible = false;
            // 
            // pslitemShowTitlePseudonym
            // 
            this.itemLibMemo.Location = new System.Drawing.Point(0, 60);
            this.itemLibMemo.Name = "pslitemShowTitlePseudonym";
            this.itemLibMemo.Size = new System.Drawing.Size(274, 30);
            this.itemLibMemo.TextSize = new System.Drawing.Size(0, 0);
            this.itemLibMemo.TextVisible = false;
            // 
            // pslitemUpdateText
            // 
            this.itemAutoCellMemo.Control = this.lblAutoCellMemo;
            this.itemAutoCellMemo.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.itemAutoCellMemo.FillControlToClientArea = false;
            this.itemAutoCellMemo.Location = new System.Drawing.Point(0, 90);
            this.itemAutoCellMemo.Name = "pslitemUpdateText";
            this.itemAutoCellMemo.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.itemAutoCellMemo.Size = new System.Drawing.Size(274, 24);
            this.itemAutoCellMemo.TextSize = new System.Drawing.Size(0, 0);
            this.itemAutoCellMemo.TextVisible = false;
            this.itemAutoCellMemo.TrimClientAreaToControl = false;
            // 
            // polblLine
            // 
            this.lblLine.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLine.Location = new System.Drawing.Point(12, 12);
            this.lblLine.Name = "polblLine";
            this.lblLine.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.lblLine.Size = new System.Drawing.Size(541, 7);
            this.lblLine.TabIndex = 11;
            // 
            // pqbtIsAllowEmpty
            // 
            this.txtIsAllowEmpty.Enabled = false;
            this.txtIsAllowEmpty.Location = new System.Drawing.Point(176, 83);
            this.txtIsAllowEmpty.Name = "pqbtIsAllowEmpty";
            this.txtIsAllowEmpty.Size = new System.Drawing.Size(377, 20);
            this.txtIsAllowEmpty.TabIndex = 14;
            // 
            // root
            // 
            this.grpAutoCellRoot.AllowCustomizeChildren = false;
            this.grpAutoCellRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.grpAutoCellRoot.GroupBordersVisible = false;
            this.grpAutoCellRoot.Location = new System.Drawing.Point(0, 0);
            this.grpAutoCellRoot.Name = "root";
            this.grpAutoCellRoot.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.grpAutoCellRoot.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.grpAutoCellRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 3);
            this.grpAutoCellRoot.ShowInCustomizationForm = false;
            this.grpAutoCellRoot.Size = new System.Drawing.Size(565, 108);
            this.grpAutoCellRoot.TextVisible = false;
            // 
            // pslitemDataType
            // 
            this.itemDataType.Location = new System.Drawing.Point(0, 11);
            this.itemDataType.Name = "pslitemDataType";
            this.itemDataType.Size = new System.Drawing.Size(255, 23);
            this.itemDataType.TextSize = new System.Drawing.Size(0, 0);
            this.itemDataType.TextVisible = false;
            // 
            // pslitemEamty
            // 
            this.emptyAutoCell.AllowHotTrack = false;
            this.emptyAutoCell.Location = new System.Drawing.Point(522, 88);
            this.emptyAutoCell.Name = "pslitemEamty";
            this.emptyAutoCell.Size = new System.Drawing.Size(164, 37);
            this.emptyAutoCell.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SmmProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 219);
            this.Controls.Add(this.layoutMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmmProxy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "词袋数据导出";
            this.Load += new System.EventHandler(this.SmmProxy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblItemLibInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLibInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpUpdateRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemUpdateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWillUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOpenRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemExears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItemMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutMain)).EndInit();
            this.layoutMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOwner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutoCell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNullAs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFillNull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemShowTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOptionTypeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullAsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOptionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTitleLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFillNullLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFillNull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemNullAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAutoCellLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAutoCell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOwnerLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOwner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLibInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLibInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyLibInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVipInfoMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLibMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemAutoCellMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsAllowEmpty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAutoCellRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyAutoCell)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
