/*
 * Shows and saves the add-in's options for null results, null handling, title refresh, refresh
 * mode and auto clean. The constructor copies the current values from Basis.AddinCfg into private
 * fields before any control exists. On Load, the captions are translated and SetOptionForm checks
 * the controls that match those fields. After that, each CheckedChanged or EditValueChanged
 * handler writes the user's choice back into its field, so BtnOk_Click reads the fields and not
 * the controls. Saving updates Basis.AddinCfg first and then issues one tb_smm_set update per
 * option, and the form revalidates on Basis.UserChanged until FormClosing unsubscribes.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using JetBrains.Annotations;
using GalmeDor;
using ElveMex;

#endregion

namespace LanvoVia
{
    /// <summary>
    /// 配置菜单
    /// </summary>
    public class SmmOption : XtraForm {
        /// <summary>
        /// Only the rdoKeep and rdoEmpty handlers set this, true for rdoKeep, and it is saved as
        /// the text of the bool.
        /// </summary>
        private bool _titleRefresh; //调整图名称是否刷新字段长度

		/// <summary>
		/// Stored in the database as the enum's integer value, not its name.
		/// </summary>
		private NullAs _nullAs; //空值处理方式

		/// <summary>
		/// Decides which radio SetOptionForm checks and whether BtnOk_Click requires custom text
		/// before saving.
		/// </summary>
		private NullType _nullType; //空值处理ak

		/// <summary>
		/// Read on save only when _nullType is NullType.My; for any other choice, the enum's string
		/// form is saved in its place.
		/// </summary>
		private string _optionNullText; //空值自定义文本

		/// <summary>
		/// Forced to false whenever light refresh is chosen, through chkAutoClean's own
		/// CheckedChanged handler.
		/// </summary>
		private bool _autoClean; //自动清理

		/// <summary>
		/// True for full refresh and false for light refresh; only the two refresh radios change
		/// it.
		/// </summary>
		private bool _updateFull; // 全量刷新

        /// <summary>
        /// Used only by TransText, for every caption in SetFormText and for the empty-text warning.
        /// </summary>
        private LangMan _lang;

        private IContainer components;
        /// <summary>
        /// The rdo CheckEdits behave as radio buttons through RadioGroupIndex: 7 is the refresh
        /// mode, 2 is title refresh, 8 is null-as, and 1 is null display. Checking one of them
        /// unchecks the others in its group.
        /// </summary>
        private CheckEdit rdoUpdateFull;
        private CheckEdit rdoNullAs0;
        private CheckEdit rdoNullAsIgnore;
        private CheckEdit rdoMyShow;
        private CheckEdit rdoNotShow;
        private CheckEdit chkAutoClean;
        private CheckEdit rdoUpdateLight;
        private CheckEdit rdoEmpty;
        private CheckEdit rdoZero;
        private CheckEdit rdoKeep;
        private LabelControl lbAutoClean;
        private LabelControl lbUpdateMode;
        private LabelControl lbGroup;
        private LabelControl lbNullShowSet;
        private LabelControl lbOptTip;
        private LabelControl lbOptTip2;
        private LabelControl lbNullAs;
        private LabelControl lblTitle;
        private LabelControl lbTitleRefresh;
        private SimpleButton btnOk;
        /// <summary>
        /// Starts disabled, and RdoMyShow_CheckedChanged enables it only while the custom option is
        /// checked.
        /// </summary>
        private TextEdit txtMyText;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceBottom;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private LayoutControlItem itemNotShow;
        private LayoutControlItem itemOptTip2;
        private LayoutControlItem layoutItem6;
        private LayoutControlItem itemNullAs0;
        private LayoutControlItem layoutItem1;
        private LayoutControlItem layoutItem2;
        private LayoutControlItem layoutItem3;
        private LayoutControlItem layoutItem4;
        private LayoutControlItem itemUpdateMode;
        private LayoutControlItem layoutItem5;
        private LayoutControlItem itemUpdateLight;
        private LayoutControlItem layoutItem7;
        private LayoutControlItem layoutItem9;
        private LayoutControlItem layoutItem8;
        private LayoutControlItem itemOk;
        private LayoutControlItem itemMyShow;
        private LayoutControlItem itemMyText;
        private LayoutControlItem itemUpdateFull;
        private LayoutControlItem itemEmpty;
        private LayoutControlItem itemAutoCleanLabel;
        private LayoutControlItem itemNullAsIgnore;
        private LayoutControlItem itemZero;
        private LayoutControlItem itemKeep;
        private LayoutControlItem itemGroup;
        private LayoutControlItem itemAutoClean;
        private LayoutControlItem itemNullShowSet;
        private LayoutControlItem itemOptTip;
        private LayoutControlItem itemNullAs;
        private LayoutControlItem itemTitleRefresh;
        private LayoutControlItem itemTitle;
        private SimpleLabelItem simpleLabelItem1;
        private SimpleLabelItem simpleLabelItem2;
        private SimpleSeparator separator1;
        private SimpleSeparator separator2;
        private SimpleSeparator separator3;
        private SimpleSeparator separator4;

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="lang"></param>
		public SmmOption([NotNull]LangMan lang)
		{
			_lang = lang;
			_nullType = Basis.AddinCfg.OptionNullType;
			// The custom text is loaded only for the custom option, so for other options
			// _optionNullText stays null until the text box changes.
			if (_nullType == NullType.My)
				_optionNullText = Basis.AddinCfg.OptionNullText;
			_nullAs = Basis.AddinCfg.OptionNullAs;
			_titleRefresh = Basis.AddinCfg.OptionTitleRefresh;
			_autoClean = Basis.AddinCfg.OptionAutoClean;
            _updateFull = Basis.AddinCfg.OptionFullUpdate;
            // The designer sets each default check before it subscribes the CheckedChanged
            // handlers, so building the controls does not overwrite the fields just loaded from
            // the configuration.
            InitializeComponent();
			// Subscribed here and removed in FormClosing; without the removal the static event
			// would keep this form alive after it closes.
			Basis.UserChanged += RlzUserChange;
        }
        //用户改变事件
        private void RlzUserChange(bool beginSwitch, bool switchOk) {
            // With no signed-in user or token, the form is always revalidated, whatever stage the
            // switch is in.
            if (string.IsNullOrEmpty(Basis.UserName)|| string.IsNullOrEmpty(Basis.SmmBaseToken)) {
                FormUtil.ValidateForm(this);
                return;
            }
            // A switch that has begun and succeeded needs no revalidation here; every other
            // combination triggers it.
            if (beginSwitch && switchOk) return;
            FormUtil.ValidateForm(this);
        }
        /// <summary>
        /// 窗体实例化完成触发
        /// 应用文本
        /// </summary>
        private void SmmOption_Load(object sender, EventArgs e)
        {
	        // Translation runs before SetOptionForm, so the labels show translated text before the
	        // radio states are restored.
	        SetFormText();
			SetOptionForm();
        }

        /// 设置窗体文本
		private void SetFormText() {
			// Each control's own text is the lookup key, so a second call would pass already
			// translated text back through TransText.
			Text = TransText(Text);
			lblTitle.Text = TransText(lblTitle.Text);
			lbGroup.Text = TransText(lbGroup.Text);
			rdoUpdateFull.Text = TransText(rdoUpdateFull.Text);
			rdoUpdateLight.Text = TransText(rdoUpdateLight.Text);
			lbTitleRefresh.Text = TransText(lbTitleRefresh.Text);
			rdoEmpty.Text = TransText(rdoEmpty.Text);
			rdoKeep.Text = TransText(rdoKeep.Text);
			lbAutoClean.Text = TransText(lbAutoClean.Text);
			lbUpdateMode.Text = TransText(lbUpdateMode.Text);
			lbOptTip.Text = TransText(lbOptTip.Text);
			chkAutoClean.Text = TransText(chkAutoClean.Text);
			lbNullAs.Text = TransText(lbNullAs.Text);
			rdoNullAs0.Text = TransText(rdoNullAs0.Text);
			rdoNullAsIgnore.Text = TransText(rdoNullAsIgnore.Text);
			lbNullShowSet.Text = TransText(lbNullShowSet.Text);
			rdoNotShow.Text = TransText(rdoNotShow.Text);
			rdoMyShow.Text = TransText(rdoMyShow.Text);
			lbOptTip.Text = TransText(lbOptTip.Text);
			lbOptTip2.Text = TransText(lbOptTip2.Text);
			lbAutoClean.Text = TransText(lbAutoClean.Text);
			btnOk.Text = TransText(btnOk.Text);
		}

        /// <summary>
        /// 转换界面文本
        /// </summary>
        private string TransText(string text) {
			// A null language manager leaves the designer text unchanged.
			return _lang != null ? _lang.TransText(text) : text;
        }
        /// <summary>
        /// 更改界面显示状态
        /// </summary>
        private void SetOptionForm()
		{
			//设置计算结果为空值的处理方式
			switch (_nullType)
			{
				// Each Checked assignment that changes state raises the matching CheckedChanged
				// handler, which writes the same value back into _nullType, so the controls and
				// fields stay in step.
				case NullType.NoShow:
					rdoNotShow.Checked = true;
					break;
				case NullType.Zero:
					rdoZero.Checked = true;
					break;
				case NullType.My:
				// Any unknown value falls back to the custom option and fills the text box, which
				// raises EditValueChanged and copies the text into _optionNullText.
				default:
					// For an unknown value the handler sets _nullType to NullType.My. Because the
					// constructor loaded no custom text, the box stays empty and OK refuses to
					// save until text is typed.
					rdoMyShow.Checked = true;
					txtMyText.EditValue = _optionNullText;
					break;
			}

			// An unknown NullAs value leaves the designer default, with rdoNullAs0 checked, while
			// _nullAs keeps the unknown value.
			switch (_nullAs)
			{
				case NullAs.Zero:
					rdoNullAs0.Checked = true;
					break;
				case NullAs.Ignore:
					rdoNullAsIgnore.Checked = true;
					break;
			}
			// The designer already checks rdoEmpty, so only the true case changes a control's
			// state here.
			if (_titleRefresh)
				rdoKeep.Checked = true;
			else
				rdoEmpty.Checked = true;
			if (_autoClean)
				chkAutoClean.Checked = true;
			else
				chkAutoClean.Checked = false;
            // Checking rdoUpdateLight runs its handler, which clears and disables chkAutoClean;
            // this comes after the auto-clean restore, so light mode always shows auto clean as
            // off.
            if (_updateFull)
                rdoUpdateFull.Checked = true;
            else
                rdoUpdateLight.Checked = true;

			// On this platform the auto-clean row and its tip are hidden, but _autoClean is still
			// saved as loaded or as changed by the refresh mode.
			if (Basis.IsET) //为WPS的平台
			{
				itemAutoCleanLabel.Visibility = LayoutVisibility.Never;
				itemOptTip.Visibility = LayoutVisibility.Never;
				itemAutoClean.Visibility = LayoutVisibility.Never;
				separator2.Visibility = LayoutVisibility.Never;
			}
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
		{
			// Default warning suffix; when the custom-text option is chosen and the text is empty,
			// the dialog shows a message and returns before anything is written to the
			// configuration or the database.
			var nullStr = XlsCommon.LabelSmm;

			if (_nullType == NullType.My)
			{
				if (string.IsNullOrEmpty(_optionNullText))
				{
					// Only the first part of the message goes through translation; nullStr is
					// appended as it is.
					XtraMessageBox.Show(this, TransText(XlsCommon.VxsapT) + nullStr);
					return;
				}
				// Only the custom option stores the user's text; every other option stores the
				// enum's string form, so Option_NullText never stays as an earlier custom text
				// after another choice is saved.
				nullStr = _optionNullText;
			}
			else
			{
				nullStr = _nullType.EnumToStr();
			}

			// GetHashCode on an enum returns its underlying integer, so the table stores the
			// numeric value of the choice rather than its name.
			var optionNullType = _nullType.GetHashCode().ToString(); //空值处理方式
			var optionNullAs = _nullAs.GetHashCode().ToString(); //空值处理ak
			// bool.ToString gives "True" or "False", which is the form stored for the three flag
			// rows.
			var optionTitleRefresh = _titleRefresh.ToString(); //调整图名称是否刷新字段长度
			var optionAutoClean = _autoClean.ToString(); // 自动清理
            var optionUpdateFull = _updateFull.ToString(); // 刷新方式

			// The running configuration is updated before the database write, so a failed write
			// leaves the new choices active for this session but not stored.
			Basis.AddinCfg.OptionNullType = _nullType;
			Basis.AddinCfg.OptionNullText = nullStr;
			Basis.AddinCfg.OptionNullAs = _nullAs;
			Basis.AddinCfg.OptionTitleRefresh = _titleRefresh;
			Basis.AddinCfg.OptionAutoClean = _autoClean;
            Basis.AddinCfg.OptionFullUpdate = _updateFull;

			// Each key is a separate UPDATE with no transaction; a failure partway leaves earlier
			// rows changed. Rows that do not already exist are not created, because this only
			// updates by item_name.
			try
			{
				var sql = ProConfig.SMMCstmConfig;
				// The affected-row counts are discarded, so an update that matches no row raises
				// nothing.
				sql.Update<tb_smm_set>().Set(a=>a.item_value,nullStr).Where(a=>a.item_name == "Option_NullText").ExecuteAffrows();
				sql.Update<tb_smm_set>().Set(a=>a.item_value,optionNullType).Where(a=>a.item_name == "Option_NullType").ExecuteAffrows();
				sql.Update<tb_smm_set>().Set(a=>a.item_value,optionNullAs).Where(a=>a.item_name == "Option_NullAs").ExecuteAffrows();
				sql.Update<tb_smm_set>().Set(a=>a.item_value,optionTitleRefresh).Where(a=>a.item_name == "Option_TitleRefresh").ExecuteAffrows();
				sql.Update<tb_smm_set>().Set(a=>a.item_value,optionAutoClean).Where(a=>a.item_name == "Option_AutoClean").ExecuteAffrows();
				sql.Update<tb_smm_set>().Set(a=>a.item_value,optionUpdateFull).Where(a=>a.item_name == "Option_UpdateFull").ExecuteAffrows();
            }
			catch (Exception ex)
			{
				// Only the exception message is logged, and the dialog still closes without
				// showing the user an error.
				LogUtil.WriteLog("更改数据库配置", ex.Message);
			}
			// Reached after both a full write and a logged failure.
			Close();
		}

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
		{
			// Closes without touching Basis.AddinCfg or the database, so any choices made in the
			// form are dropped with it.
			Close();
		}

        /// <summary>
        /// 计算结果显示选择
        /// </summary>
        private void RdoZero_CheckedChanged(object sender, EventArgs e)
		{
			// In a radio group, a change raises CheckedChanged on both the button being cleared
			// and the one being checked; the early return lets only the newly checked one write
			// the field.
			if (!rdoZero.Checked) return;
			_nullType = NullType.Zero;
		}

        /// <summary>
        /// 计算结果显示选择
        /// 不显示
        /// </summary>
        private void RdoNotShow_CheckedChanged(object sender, EventArgs e)
		{
			if (!rdoNotShow.Checked) return;
			_nullType = NullType.NoShow;
		}

        /// <summary>
        /// 计算结果显示选择
        /// 自定义显示
        /// </summary>
        private void RdoMyShow_CheckedChanged(object sender, EventArgs e)
		{
			// The text box is enabled or disabled on both check and uncheck, before the early
			// return.
			txtMyText.Enabled = rdoMyShow.Checked;
			if (!rdoMyShow.Checked) return;
			_nullType = NullType.My;
		}

        /// <summary>
        /// 计算结果显示选择
        /// 自定义编辑框修改
        /// </summary>
        private void TxtMyText_EditValueChanged(object sender, EventArgs e)
		{
			// EditValue can be null when the box is cleared; the text then becomes null.
			_optionNullText = txtMyText.EditValue?.ToString();
		}

        /// <summary>
        /// 把空值当做选择
        /// 当做0
        /// </summary>
        private void RdoNullAs0_CheckedChanged(object sender, EventArgs e)
		{
			if (!rdoNullAs0.Checked) return;
			_nullAs = NullAs.Zero;
		}

        /// <summary>
        /// 把空值当做选择
        /// 忽略
        /// </summary>
        private void RdoNullAsIgnore_CheckedChanged(object sender, EventArgs e)
		{
			if (!rdoNullAsIgnore.Checked) return;
			_nullAs = NullAs.Ignore;
		}

        /// <summary>
        /// 单击调整图名称是否刷新字段长度
        /// </summary>
        private void RdoEmpty_CheckedChanged(object sender, EventArgs e)
		{
			if (!rdoEmpty.Checked) return;

			_titleRefresh = false; //不刷新
		}

        /// <summary>
        /// 单击调整图名称是否刷新字段长度
        /// </summary>
        private void RdoKeep_CheckedChanged(object sender, EventArgs e)
		{
			if (!rdoKeep.Checked) return;

			_titleRefresh = true; //刷新
		}

		/// <summary>
		/// 自动清理选择改变事件
		/// </summary>
		private void Opt_AutoClean_CheckedChanged(object sender, EventArgs e) => _autoClean = chkAutoClean.Checked;
        // 全量刷新
        private void RdoUpdateFull_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoUpdateFull.Checked) return;
            _updateFull = true;
            chkAutoClean.Enabled = true;
        }
        // 轻量刷新
        private void RdoUpdateLight_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdoUpdateLight.Checked) return;
            _updateFull = false;
            // Light refresh forces auto clean off through its CheckedChanged handler, so
            // _autoClean becomes false too; switching back to full refresh only re-enables the box
            // and does not re-check it.
            chkAutoClean.Checked = false;
            chkAutoClean.Enabled = false;
        }

        /// <summary>
        /// 窗体关闭之前
        /// </summary>
        private void SmmOption_FormClosing(object sender,FormClosingEventArgs e) {
            Basis.UserChanged -= RlzUserChange;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base.Dispose releases
            // the child controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and layout items, and wraps their setup in BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout so layout is calculated once at the end. It checks
        /// rdoUpdateFull, rdoEmpty, rdoNullAs0 and rdoNotShow by default, leaves txtMyText
        /// disabled, and hides separator2 from the start.
        /// </summary>
        private void InitializeComponent()
        {
            simpleLabelItem1 = new SimpleLabelItem();
            layoutItem1 = new LayoutControlItem();
            layoutItem2 = new LayoutControlItem();
            layoutItem3 = new LayoutControlItem();
            layoutItem4 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            simpleLabelItem2 = new SimpleLabelItem();
            lbUpdateMode = new LabelControl();
            layoutControl = new LayoutControl();
            lbOptTip2 = new LabelControl();
            txtMyText = new TextEdit();
            rdoMyShow = new CheckEdit();
            rdoZero = new CheckEdit();
            rdoNullAsIgnore = new CheckEdit();
            rdoKeep = new CheckEdit();
            rdoUpdateLight = new CheckEdit();
            lbGroup = new LabelControl();
            rdoUpdateFull = new CheckEdit();
            lbNullShowSet = new LabelControl();
            rdoNotShow = new CheckEdit();
            rdoNullAs0 = new CheckEdit();
            lbNullAs = new LabelControl();
            lblTitle = new LabelControl();
            chkAutoClean = new CheckEdit();
            lbAutoClean = new LabelControl();
            lbTitleRefresh = new LabelControl();
            rdoEmpty = new CheckEdit();
            btnOk = new SimpleButton();
            lbOptTip = new LabelControl();
            layoutRoot = new LayoutControlGroup();
            itemOk = new LayoutControlItem();
            emptySpaceBottom = new EmptySpaceItem();
            itemTitle = new LayoutControlItem();
            itemEmpty = new LayoutControlItem();
            itemTitleRefresh = new LayoutControlItem();
            itemUpdateMode = new LayoutControlItem();
            itemUpdateFull = new LayoutControlItem();
            itemGroup = new LayoutControlItem();
            itemNullAs = new LayoutControlItem();
            itemNullAs0 = new LayoutControlItem();
            itemNullShowSet = new LayoutControlItem();
            itemNotShow = new LayoutControlItem();
            itemUpdateLight = new LayoutControlItem();
            itemKeep = new LayoutControlItem();
            itemNullAsIgnore = new LayoutControlItem();
            itemZero = new LayoutControlItem();
            itemMyShow = new LayoutControlItem();
            itemMyText = new LayoutControlItem();
            separator1 = new SimpleSeparator();
            separator2 = new SimpleSeparator();
            separator3 = new SimpleSeparator();
            separator4 = new SimpleSeparator();
            itemAutoCleanLabel = new LayoutControlItem();
            itemAutoClean = new LayoutControlItem();
            itemOptTip = new LayoutControlItem();
            itemOptTip2 = new LayoutControlItem();
            layoutItem5 = new LayoutControlItem();
            emptySpaceItem2 = new EmptySpaceItem();
            layoutItem6 = new LayoutControlItem();
            layoutItem7 = new LayoutControlItem();
            layoutItem8 = new LayoutControlItem();
            layoutItem9 = new LayoutControlItem();
            emptySpaceItem3 = new EmptySpaceItem();
            ((ISupportInitialize)simpleLabelItem1).BeginInit();
            ((ISupportInitialize)layoutItem1).BeginInit();
            ((ISupportInitialize)layoutItem2).BeginInit();
            ((ISupportInitialize)layoutItem3).BeginInit();
            ((ISupportInitialize)layoutItem4).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)simpleLabelItem2).BeginInit();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((ISupportInitialize)txtMyText.Properties).BeginInit();
            ((ISupportInitialize)rdoMyShow.Properties).BeginInit();
            ((ISupportInitialize)rdoZero.Properties).BeginInit();
            ((ISupportInitialize)rdoNullAsIgnore.Properties).BeginInit();
            ((ISupportInitialize)rdoKeep.Properties).BeginInit();
            ((ISupportInitialize)rdoUpdateLight.Properties).BeginInit();
            ((ISupportInitialize)rdoUpdateFull.Properties).BeginInit();
            ((ISupportInitialize)rdoNotShow.Properties).BeginInit();
            ((ISupportInitialize)rdoNullAs0.Properties).BeginInit();
            ((ISupportInitialize)chkAutoClean.Properties).BeginInit();
            ((ISupportInitialize)rdoEmpty.Properties).BeginInit();
            ((ISupportInitialize)layoutRoot).BeginInit();
            ((ISupportInitialize)itemOk).BeginInit();
            ((ISupportInitialize)emptySpaceBottom).BeginInit();
            ((ISupportInitialize)itemTitle).BeginInit();
            ((ISupportInitialize)itemEmpty).BeginInit();
            ((ISupportInitialize)itemTitleRefresh).BeginInit();
            ((ISupportInitialize)itemUpdateMode).BeginInit();
            ((ISupportInitialize)itemUpdateFull).BeginInit();
            ((ISupportInitialize)itemGroup).BeginInit();
            ((ISupportInitialize)itemNullAs).BeginInit();
            ((ISupportInitialize)itemNullAs0).BeginInit();
            ((ISupportInitialize)itemNullShowSet).BeginInit();
            ((ISupportInitialize)itemNotShow).BeginInit();
            ((ISupportInitialize)itemUpdateLight).BeginInit();
            ((ISupportInitialize)itemKeep).BeginInit();
            ((ISupportInitialize)itemNullAsIgnore).BeginInit();
            ((ISupportInitialize)itemZero).BeginInit();
            ((ISupportInitialize)itemMyShow).BeginInit();
            ((ISupportInitialize)itemMyText).BeginInit();
            ((ISupportInitialize)separator1).BeginInit();
            ((ISupportInitialize)separator2).BeginInit();
            ((ISupportInitialize)separator3).BeginInit();
            ((ISupportInitialize)separator4).BeginInit();
            ((ISupportInitialize)itemAutoCleanLabel).BeginInit();
            ((ISupportInitialize)itemAutoClean).BeginInit();
            ((ISupportInitialize)itemOptTip).BeginInit();
            ((ISupportInitialize)itemOptTip2).BeginInit();
            ((ISupportInitialize)layoutItem5).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)layoutItem6).BeginInit();
            ((ISupportInitialize)layoutItem7).BeginInit();
            ((ISupportInitialize)layoutItem8).BeginInit();
            ((ISupportInitialize)layoutItem9).BeginInit();
            ((ISupportInitialize)emptySpaceItem3).BeginInit();
            SuspendLayout();
            // simpleLabelItem1
            simpleLabelItem1.AllowHotTrack = false;
            simpleLabelItem1.Location = new Point(0, 71);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new Size(318, 18);
            simpleLabelItem1.TextSize = new Size(50, 20);
            // layoutItem1
            layoutItem1.Location = new Point(0, 32);
            layoutItem1.Name = "layoutItem1";
            layoutItem1.Size = new Size(230, 41);
            layoutItem1.TextSize = new Size(0, 0);
            layoutItem1.TextVisible = false;
            // layoutItem2
            layoutItem2.Location = new Point(0, 73);
            layoutItem2.Name = "layoutItem2";
            layoutItem2.Size = new Size(230, 40);
            layoutItem2.TextSize = new Size(0, 0);
            layoutItem2.TextVisible = false;
            // layoutItem3
            layoutItem3.Location = new Point(0, 113);
            layoutItem3.Name = "layoutItem3";
            layoutItem3.Size = new Size(110, 41);
            layoutItem3.TextSize = new Size(0, 0);
            layoutItem3.TextVisible = false;
            // layoutItem4
            layoutItem4.Location = new Point(110, 113);
            layoutItem4.Name = "layoutItem4";
            layoutItem4.Size = new Size(110, 41);
            layoutItem4.TextSize = new Size(0, 0);
            layoutItem4.TextVisible = false;
            // emptySpaceItem1
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(220, 113);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(10, 41);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // simpleLabelItem2
            simpleLabelItem2.AllowHotTrack = false;
            simpleLabelItem2.Location = new Point(79, 81);
            simpleLabelItem2.Name = "simpleLabelItem2";
            simpleLabelItem2.Size = new Size(239, 18);
            simpleLabelItem2.TextSize = new Size(122, 14);
            // lbUpdateMode
            lbUpdateMode.Appearance.Font = new Font("", 9F, FontStyle.Bold);
            lbUpdateMode.Appearance.Options.UseFont = true;
            lbUpdateMode.Appearance.Options.UseTextOptions = true;
            lbUpdateMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lbUpdateMode.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lbUpdateMode.AutoEllipsis = true;
            lbUpdateMode.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbUpdateMode.Location = new Point(22, 47);
            lbUpdateMode.Name = "lbUpdateMode";
            lbUpdateMode.Padding = new System.Windows.Forms.Padding(6);
            lbUpdateMode.Size = new Size(173, 46);
            lbUpdateMode.StyleController = layoutControl;
            lbUpdateMode.TabIndex = 17;
            lbUpdateMode.Text = "";
            lbUpdateMode.Visible = false;
            // layoutControl
            layoutControl.AllowCustomization = false;
            layoutControl.BackColor = Color.Transparent;
            layoutControl.Controls.Add(lbOptTip2);
            layoutControl.Controls.Add(txtMyText);
            layoutControl.Controls.Add(rdoMyShow);
            layoutControl.Controls.Add(rdoZero);
            layoutControl.Controls.Add(rdoNullAsIgnore);
            layoutControl.Controls.Add(rdoKeep);
            layoutControl.Controls.Add(rdoUpdateLight);
            layoutControl.Controls.Add(lbGroup);
            layoutControl.Controls.Add(rdoUpdateFull);
            layoutControl.Controls.Add(lbNullShowSet);
            layoutControl.Controls.Add(rdoNotShow);
            layoutControl.Controls.Add(rdoNullAs0);
            layoutControl.Controls.Add(lbUpdateMode);
            layoutControl.Controls.Add(lbNullAs);
            layoutControl.Controls.Add(lblTitle);
            layoutControl.Controls.Add(chkAutoClean);
            layoutControl.Controls.Add(lbAutoClean);
            layoutControl.Controls.Add(lbTitleRefresh);
            layoutControl.Controls.Add(rdoEmpty);
            layoutControl.Controls.Add(btnOk);
            layoutControl.Controls.Add(lbOptTip);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.ForeColor = Color.Transparent;
            layoutControl.Location = new Point(0, 0);
            layoutControl.Margin = new System.Windows.Forms.Padding(9);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1014, 263, 943, 644);
            layoutControl.Padding = new System.Windows.Forms.Padding(9);
            layoutControl.Root = layoutRoot;
            layoutControl.Size = new Size(487, 482);
            layoutControl.TabIndex = 14;
            layoutControl.Text = "";
            // lbOptTip2
            lbOptTip2.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbOptTip2.Location = new Point(199, 359);
            lbOptTip2.Name = "lbOptTip2";
            lbOptTip2.Size = new Size(276, 14);
            lbOptTip2.StyleController = layoutControl;
            lbOptTip2.TabIndex = 21;
            lbOptTip2.Text = "";
            // txtMyText
            txtMyText.Enabled = false;
            txtMyText.Location = new Point(275, 288);
            txtMyText.Name = "txtMyText";
            txtMyText.Size = new Size(170, 20);
            txtMyText.StyleController = layoutControl;
            txtMyText.TabIndex = 14;
            txtMyText.EditValueChanged += TxtMyText_EditValueChanged;
            // rdoMyShow
            rdoMyShow.Location = new Point(199, 288);
            rdoMyShow.Name = "rdoMyShow";
            rdoMyShow.Properties.Caption = "";
            rdoMyShow.Properties.RadioGroupIndex = 1;
            rdoMyShow.Size = new Size(72, 19);
            rdoMyShow.StyleController = layoutControl;
            rdoMyShow.TabIndex = 13;
            rdoMyShow.TabStop = false;
            rdoMyShow.CheckedChanged += RdoMyShow_CheckedChanged;
            // rdoZero
            rdoZero.Location = new Point(199, 265);
            rdoZero.Name = "rdoZero";
            rdoZero.Properties.Caption = "";
            rdoZero.Properties.RadioGroupIndex = 1;
            rdoZero.Size = new Size(276, 19);
            rdoZero.StyleController = layoutControl;
            rdoZero.TabIndex = 12;
            rdoZero.TabStop = false;
            rdoZero.CheckedChanged += RdoZero_CheckedChanged;
            // rdoNullAsIgnore
            rdoNullAsIgnore.Location = new Point(199, 213);
            rdoNullAsIgnore.Name = "rdoNullAsIgnore";
            rdoNullAsIgnore.Properties.Caption = "";
            rdoNullAsIgnore.Properties.RadioGroupIndex = 8;
            rdoNullAsIgnore.Size = new Size(276, 19);
            rdoNullAsIgnore.StyleController = layoutControl;
            rdoNullAsIgnore.TabIndex = 6;
            rdoNullAsIgnore.TabStop = false;
            rdoNullAsIgnore.CheckedChanged += RdoNullAsIgnore_CheckedChanged;
            // rdoKeep
            rdoKeep.Location = new Point(199, 126);
            rdoKeep.Name = "rdoKeep";
            rdoKeep.Properties.Caption = "";
            rdoKeep.Properties.RadioGroupIndex = 2;
            rdoKeep.Size = new Size(276, 19);
            rdoKeep.StyleController = layoutControl;
            rdoKeep.TabIndex = 6;
            rdoKeep.TabStop = false;
            rdoKeep.CheckedChanged += RdoKeep_CheckedChanged;
            // rdoUpdateLight
            rdoUpdateLight.Location = new Point(199, 74);
            rdoUpdateLight.Name = "rdoUpdateLight";
            rdoUpdateLight.Properties.Caption = "";
            rdoUpdateLight.Properties.RadioGroupIndex = 7;
            rdoUpdateLight.Size = new Size(276, 19);
            rdoUpdateLight.StyleController = layoutControl;
            rdoUpdateLight.TabIndex = 20;
            rdoUpdateLight.TabStop = false;
            rdoUpdateLight.CheckedChanged += RdoUpdateLight_CheckedChanged;
            // lbGroup
            lbGroup.Appearance.Image = Properties.Resources.TitleIcon;
            lbGroup.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            lbGroup.Appearance.Options.UseImage = true;
            lbGroup.Appearance.Options.UseImageAlign = true;
            lbGroup.AutoSizeMode = LabelAutoSizeMode.None;
            lbGroup.ImageAlignToText = ImageAlignToText.LeftCenter;
            lbGroup.LineLocation = LineLocation.Bottom;
            lbGroup.LineVisible = true;
            lbGroup.Location = new Point(12, 155);
            lbGroup.Name = "lbGroup";
            lbGroup.Size = new Size(463, 23);
            lbGroup.StyleController = layoutControl;
            lbGroup.TabIndex = 18;
            lbGroup.Text = "";
            // rdoUpdateFull
            rdoUpdateFull.EditValue = true;
            rdoUpdateFull.Location = new Point(199, 51);
            rdoUpdateFull.Name = "rdoUpdateFull";
            rdoUpdateFull.Properties.Caption = "";
            rdoUpdateFull.Properties.RadioGroupIndex = 7;
            rdoUpdateFull.Size = new Size(276, 19);
            rdoUpdateFull.StyleController = layoutControl;
            rdoUpdateFull.TabIndex = 19;
            rdoUpdateFull.CheckedChanged += RdoUpdateFull_CheckedChanged;
            // lbNullShowSet
            lbNullShowSet.Appearance.Font = new Font("", 9F, FontStyle.Bold);
            lbNullShowSet.Appearance.Options.UseFont = true;
            lbNullShowSet.Appearance.Options.UseTextOptions = true;
            lbNullShowSet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lbNullShowSet.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lbNullShowSet.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbNullShowSet.Location = new Point(22, 236);
            lbNullShowSet.Name = "lbNullShowSet";
            lbNullShowSet.Padding = new System.Windows.Forms.Padding(6);
            lbNullShowSet.Size = new Size(173, 74);
            lbNullShowSet.StyleController = layoutControl;
            lbNullShowSet.TabIndex = 11;
            lbNullShowSet.Text = "";
            // rdoNotShow
            rdoNotShow.EditValue = true;
            rdoNotShow.Location = new Point(199, 242);
            rdoNotShow.Name = "rdoNotShow";
            rdoNotShow.Properties.Caption = "";
            rdoNotShow.Properties.RadioGroupIndex = 1;
            rdoNotShow.Size = new Size(276, 19);
            rdoNotShow.StyleController = layoutControl;
            rdoNotShow.TabIndex = 7;
            rdoNotShow.CheckedChanged += RdoNotShow_CheckedChanged;
            // rdoNullAs0
            rdoNullAs0.EditValue = true;
            rdoNullAs0.Location = new Point(199, 190);
            rdoNullAs0.Name = "rdoNullAs0";
            rdoNullAs0.Properties.Caption = "";
            rdoNullAs0.Properties.RadioGroupIndex = 8;
            rdoNullAs0.Size = new Size(276, 19);
            rdoNullAs0.StyleController = layoutControl;
            rdoNullAs0.TabIndex = 4;
            rdoNullAs0.CheckedChanged += RdoNullAs0_CheckedChanged;
            // lbNullAs
            lbNullAs.Appearance.Font = new Font("", 9F, FontStyle.Bold);
            lbNullAs.Appearance.Options.UseFont = true;
            lbNullAs.Appearance.Options.UseTextOptions = true;
            lbNullAs.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lbNullAs.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lbNullAs.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbNullAs.Location = new Point(22, 186);
            lbNullAs.Name = "lbNullAs";
            lbNullAs.Padding = new System.Windows.Forms.Padding(6);
            lbNullAs.Size = new Size(173, 46);
            lbNullAs.StyleController = layoutControl;
            lbNullAs.TabIndex = 7;
            lbNullAs.Text = "";
            // lblTitle
            lblTitle.Appearance.Image = Properties.Resources.TitleIcon;
            lblTitle.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
            lblTitle.Appearance.Options.UseImage = true;
            lblTitle.Appearance.Options.UseImageAlign = true;
            lblTitle.AutoSizeMode = LabelAutoSizeMode.None;
            lblTitle.ImageAlignToText = ImageAlignToText.LeftCenter;
            lblTitle.LineLocation = LineLocation.Bottom;
            lblTitle.LineVisible = true;
            lblTitle.Location = new Point(12, 16);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(463, 23);
            lblTitle.StyleController = layoutControl;
            lblTitle.TabIndex = 17;
            lblTitle.Text = "";
            // chkAutoClean
            chkAutoClean.Location = new Point(199, 318);
            chkAutoClean.Name = "chkAutoClean";
            chkAutoClean.Properties.Caption = "";
            chkAutoClean.Size = new Size(276, 19);
            chkAutoClean.StyleController = layoutControl;
            chkAutoClean.TabIndex = 4;
            chkAutoClean.TabStop = false;
            chkAutoClean.CheckedChanged += Opt_AutoClean_CheckedChanged;
            // lbAutoClean
            lbAutoClean.Appearance.Font = new Font("", 9F, FontStyle.Bold);
            lbAutoClean.Appearance.Options.UseFont = true;
            lbAutoClean.Appearance.Options.UseTextOptions = true;
            lbAutoClean.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lbAutoClean.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lbAutoClean.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbAutoClean.Location = new Point(22, 314);
            lbAutoClean.Name = "lbAutoClean";
            lbAutoClean.Padding = new System.Windows.Forms.Padding(6);
            lbAutoClean.Size = new Size(173, 59);
            lbAutoClean.StyleController = layoutControl;
            lbAutoClean.TabIndex = 7;
            lbAutoClean.Text = "";
            // lbTitleRefresh
            lbTitleRefresh.Appearance.Font = new Font("", 9F, FontStyle.Bold);
            lbTitleRefresh.Appearance.Options.UseFont = true;
            lbTitleRefresh.Appearance.Options.UseTextOptions = true;
            lbTitleRefresh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lbTitleRefresh.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lbTitleRefresh.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbTitleRefresh.Location = new Point(22, 97);
            lbTitleRefresh.Name = "lbTitleRefresh";
            lbTitleRefresh.Padding = new System.Windows.Forms.Padding(6);
            lbTitleRefresh.Size = new Size(173, 48);
            lbTitleRefresh.StyleController = layoutControl;
            lbTitleRefresh.TabIndex = 15;
            lbTitleRefresh.Text = "";
            // rdoEmpty
            rdoEmpty.EditValue = true;
            rdoEmpty.Location = new Point(199, 103);
            rdoEmpty.Name = "rdoEmpty";
            rdoEmpty.Properties.Caption = "";
            rdoEmpty.Properties.RadioGroupIndex = 2;
            rdoEmpty.Size = new Size(276, 19);
            rdoEmpty.StyleController = layoutControl;
            rdoEmpty.TabIndex = 4;
            rdoEmpty.CheckedChanged += RdoEmpty_CheckedChanged;
            // btnOk
            btnOk.Location = new Point(12, 448);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(463, 22);
            btnOk.StyleController = layoutControl;
            btnOk.TabIndex = 5;
            btnOk.Text = "";
            btnOk.Click += BtnOk_Click;
            // lbOptTip
            lbOptTip.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbOptTip.LineLocation = LineLocation.Top;
            lbOptTip.Location = new Point(199, 341);
            lbOptTip.Name = "lbOptTip";
            lbOptTip.Size = new Size(276, 14);
            lbOptTip.StyleController = layoutControl;
            lbOptTip.TabIndex = 6;
            lbOptTip.Text = "";
            // layoutRoot
            layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutRoot.GroupBordersVisible = false;
            layoutRoot.Items.AddRange(new BaseLayoutItem[] {
                itemOk, emptySpaceBottom, itemTitle, itemEmpty, itemTitleRefresh, itemUpdateMode, itemUpdateFull,
                itemGroup, itemNullAs, itemNullAs0, itemNullShowSet, itemNotShow, itemUpdateLight, itemKeep,
                itemNullAsIgnore, itemZero, itemMyShow, itemMyText, separator1, separator2, separator3, separator4,
                itemAutoCleanLabel, itemAutoClean, itemOptTip, itemOptTip2 });
            layoutRoot.Location = new Point(0, 0);
            layoutRoot.Name = "layoutRoot";
            layoutRoot.Size = new Size(487, 482);
            layoutRoot.TextVisible = false;
            // itemOk
            itemOk.Control = btnOk;
            itemOk.Location = new Point(0, 436);
            itemOk.Name = "itemOk";
            itemOk.Size = new Size(467, 26);
            itemOk.TextSize = new Size(0, 0);
            itemOk.TextVisible = false;
            // emptySpaceBottom
            emptySpaceBottom.AllowHotTrack = false;
            emptySpaceBottom.Location = new Point(0, 365);
            emptySpaceBottom.Name = "emptySpaceBottom";
            emptySpaceBottom.Size = new Size(467, 71);
            emptySpaceBottom.TextSize = new Size(0, 0);
            // itemTitle
            itemTitle.Control = lblTitle;
            itemTitle.Location = new Point(0, 0);
            itemTitle.Name = "itemTitle";
            itemTitle.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            itemTitle.Size = new Size(467, 35);
            itemTitle.TextSize = new Size(0, 0);
            itemTitle.TextVisible = false;
            // itemEmpty
            itemEmpty.Control = rdoEmpty;
            itemEmpty.ControlAlignment = ContentAlignment.MiddleLeft;
            itemEmpty.Location = new Point(187, 87);
            itemEmpty.Name = "itemEmpty";
            itemEmpty.Size = new Size(280, 27);
            itemEmpty.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            itemEmpty.TextSize = new Size(0, 0);
            itemEmpty.TextVisible = false;
            itemEmpty.TrimClientAreaToControl = false;
            // itemTitleRefresh
            itemTitleRefresh.Control = lbTitleRefresh;
            itemTitleRefresh.Location = new Point(0, 85);
            itemTitleRefresh.MaxSize = new Size(187, 52);
            itemTitleRefresh.MinSize = new Size(187, 52);
            itemTitleRefresh.Name = "itemTitleRefresh";
            itemTitleRefresh.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            itemTitleRefresh.ShowInCustomizationForm = false;
            itemTitleRefresh.Size = new Size(187, 52);
            itemTitleRefresh.SizeConstraintsType = SizeConstraintsType.Custom;
            itemTitleRefresh.TextSize = new Size(0, 0);
            itemTitleRefresh.TextVisible = false;
            // itemUpdateMode
            itemUpdateMode.Control = lbUpdateMode;
            itemUpdateMode.Location = new Point(0, 35);
            itemUpdateMode.MaxSize = new Size(187, 50);
            itemUpdateMode.MinSize = new Size(187, 50);
            itemUpdateMode.Name = "itemUpdateMode";
            itemUpdateMode.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            itemUpdateMode.Size = new Size(187, 50);
            itemUpdateMode.SizeConstraintsType = SizeConstraintsType.Custom;
            itemUpdateMode.TextSize = new Size(0, 0);
            itemUpdateMode.TextVisible = false;
            // itemUpdateFull
            itemUpdateFull.Control = rdoUpdateFull;
            itemUpdateFull.ControlAlignment = ContentAlignment.MiddleLeft;
            itemUpdateFull.Location = new Point(187, 35);
            itemUpdateFull.Name = "itemUpdateFull";
            itemUpdateFull.Size = new Size(280, 27);
            itemUpdateFull.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            itemUpdateFull.TextSize = new Size(0, 0);
            itemUpdateFull.TextVisible = false;
            itemUpdateFull.TrimClientAreaToControl = false;
            // itemGroup
            itemGroup.Control = lbGroup;
            itemGroup.Location = new Point(0, 139);
            itemGroup.Name = "itemGroup";
            itemGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
            itemGroup.Size = new Size(467, 35);
            itemGroup.TextSize = new Size(0, 0);
            itemGroup.TextVisible = false;
            // itemNullAs
            itemNullAs.Control = lbNullAs;
            itemNullAs.ControlAlignment = ContentAlignment.TopRight;
            itemNullAs.Location = new Point(0, 174);
            itemNullAs.MaxSize = new Size(187, 0);
            itemNullAs.MinSize = new Size(187, 30);
            itemNullAs.Name = "itemNullAs";
            itemNullAs.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            itemNullAs.Size = new Size(187, 50);
            itemNullAs.SizeConstraintsType = SizeConstraintsType.Custom;
            itemNullAs.TextSize = new Size(0, 0);
            itemNullAs.TextVisible = false;
            // itemNullAs0
            itemNullAs0.Control = rdoNullAs0;
            itemNullAs0.FillControlToClientArea = false;
            itemNullAs0.Location = new Point(187, 174);
            itemNullAs0.MinSize = new Size(110, 27);
            itemNullAs0.Name = "itemNullAs0";
            itemNullAs0.Size = new Size(280, 27);
            itemNullAs0.SizeConstraintsType = SizeConstraintsType.Custom;
            itemNullAs0.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            itemNullAs0.TextSize = new Size(0, 0);
            itemNullAs0.TextVisible = false;
            // itemNullShowSet
            itemNullShowSet.Control = lbNullShowSet;
            itemNullShowSet.ControlAlignment = ContentAlignment.TopRight;
            itemNullShowSet.Location = new Point(0, 224);
            itemNullShowSet.MinSize = new Size(26, 30);
            itemNullShowSet.Name = "itemNullShowSet";
            itemNullShowSet.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            itemNullShowSet.Size = new Size(187, 78);
            itemNullShowSet.SizeConstraintsType = SizeConstraintsType.Custom;
            itemNullShowSet.TextSize = new Size(0, 0);
            itemNullShowSet.TextVisible = false;
            // itemNotShow
            itemNotShow.Control = rdoNotShow;
            itemNotShow.Location = new Point(187, 226);
            itemNotShow.Name = "itemNotShow";
            itemNotShow.Size = new Size(280, 27);
            itemNotShow.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            itemNotShow.TextSize = new Size(0, 0);
            itemNotShow.TextVisible = false;
            // itemUpdateLight
            itemUpdateLight.Control = rdoUpdateLight;
            itemUpdateLight.Location = new Point(187, 62);
            itemUpdateLight.Name = "itemUpdateLight";
            itemUpdateLight.Size = new Size(280, 23);
            itemUpdateLight.TextSize = new Size(0, 0);
            itemUpdateLight.TextVisible = false;
            // itemKeep
            itemKeep.Control = rdoKeep;
            itemKeep.Location = new Point(187, 114);
            itemKeep.Name = "itemKeep";
            itemKeep.Size = new Size(280, 23);
            itemKeep.TextSize = new Size(0, 0);
            itemKeep.TextVisible = false;
            // itemNullAsIgnore
            itemNullAsIgnore.Control = rdoNullAsIgnore;
            itemNullAsIgnore.FillControlToClientArea = false;
            itemNullAsIgnore.Location = new Point(187, 201);
            itemNullAsIgnore.MinSize = new Size(278, 23);
            itemNullAsIgnore.Name = "itemNullAsIgnore";
            itemNullAsIgnore.Size = new Size(280, 23);
            itemNullAsIgnore.SizeConstraintsType = SizeConstraintsType.Custom;
            itemNullAsIgnore.TextSize = new Size(0, 0);
            itemNullAsIgnore.TextVisible = false;
            // itemZero
            itemZero.Control = rdoZero;
            itemZero.Location = new Point(187, 253);
            itemZero.Name = "itemZero";
            itemZero.Size = new Size(280, 23);
            itemZero.TextSize = new Size(0, 0);
            itemZero.TextVisible = false;
            // itemMyShow
            itemMyShow.Control = rdoMyShow;
            itemMyShow.Location = new Point(187, 276);
            itemMyShow.MaxSize = new Size(76, 0);
            itemMyShow.MinSize = new Size(76, 23);
            itemMyShow.Name = "itemMyShow";
            itemMyShow.Size = new Size(76, 24);
            itemMyShow.SizeConstraintsType = SizeConstraintsType.Custom;
            itemMyShow.TextSize = new Size(0, 0);
            itemMyShow.TextVisible = false;
            // itemMyText
            itemMyText.Control = txtMyText;
            itemMyText.Location = new Point(263, 276);
            itemMyText.MaxSize = new Size(0, 24);
            itemMyText.MinSize = new Size(84, 24);
            itemMyText.Name = "itemMyText";
            itemMyText.Size = new Size(204, 24);
            itemMyText.SizeConstraintsType = SizeConstraintsType.Custom;
            itemMyText.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 30, 0, 0);
            itemMyText.TextSize = new Size(0, 0);
            itemMyText.TextVisible = false;
            // separator1
            separator1.AllowHotTrack = false;
            separator1.Location = new Point(187, 85);
            separator1.Name = "separator1";
            separator1.Size = new Size(280, 2);
            // separator2
            separator2.AllowHotTrack = false;
            separator2.Location = new Point(0, 137);
            separator2.Name = "separator2";
            separator2.Size = new Size(467, 2);
            separator2.Visibility = LayoutVisibility.Never;
            // separator3
            separator3.AllowHotTrack = false;
            separator3.Location = new Point(187, 224);
            separator3.Name = "separator3";
            separator3.Size = new Size(280, 2);
            // separator4
            separator4.AllowHotTrack = false;
            separator4.Location = new Point(187, 300);
            separator4.Name = "separator4";
            separator4.Size = new Size(280, 2);
            // itemAutoCleanLabel
            itemAutoCleanLabel.Control = lbAutoClean;
            itemAutoCleanLabel.ControlAlignment = ContentAlignment.TopRight;
            itemAutoCleanLabel.Location = new Point(0, 302);
            itemAutoCleanLabel.MinSize = new Size(26, 30);
            itemAutoCleanLabel.Name = "itemAutoCleanLabel";
            itemAutoCleanLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            itemAutoCleanLabel.Size = new Size(187, 63);
            itemAutoCleanLabel.SizeConstraintsType = SizeConstraintsType.Custom;
            itemAutoCleanLabel.TextSize = new Size(0, 0);
            itemAutoCleanLabel.TextVisible = false;
            // itemAutoClean
            itemAutoClean.Control = chkAutoClean;
            itemAutoClean.ControlAlignment = ContentAlignment.MiddleLeft;
            itemAutoClean.Location = new Point(187, 302);
            itemAutoClean.MaxSize = new Size(0, 27);
            itemAutoClean.MinSize = new Size(50, 27);
            itemAutoClean.Name = "itemAutoClean";
            itemAutoClean.ShowInCustomizationForm = false;
            itemAutoClean.Size = new Size(280, 27);
            itemAutoClean.SizeConstraintsType = SizeConstraintsType.Custom;
            itemAutoClean.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 0);
            itemAutoClean.TextSize = new Size(0, 0);
            itemAutoClean.TextVisible = false;
            itemAutoClean.TrimClientAreaToControl = false;
            // itemOptTip
            itemOptTip.Control = lbOptTip;
            itemOptTip.Location = new Point(187, 329);
            itemOptTip.Name = "itemOptTip";
            itemOptTip.Size = new Size(280, 18);
            itemOptTip.TextSize = new Size(0, 0);
            itemOptTip.TextVisible = false;
            // itemOptTip2
            itemOptTip2.Control = lbOptTip2;
            itemOptTip2.Location = new Point(187, 347);
            itemOptTip2.Name = "itemOptTip2";
            itemOptTip2.Size = new Size(280, 18);
            itemOptTip2.TextSize = new Size(0, 0);
            itemOptTip2.TextVisible = false;
            // layoutItem5
            layoutItem5.Location = new Point(0, 0);
            layoutItem5.Name = "layoutItem5";
            layoutItem5.Size = new Size(0, 0);
            layoutItem5.TextSize = new Size(50, 20);
            // emptySpaceItem2
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(0, 114);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(274, 25);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // layoutItem6
            layoutItem6.Location = new Point(0, 30);
            layoutItem6.Name = "layoutItem6";
            layoutItem6.Size = new Size(274, 30);
            layoutItem6.TextSize = new Size(0, 0);
            layoutItem6.TextVisible = false;
            // layoutItem7
            layoutItem7.Location = new Point(0, 60);
            layoutItem7.Name = "layoutItem7";
            layoutItem7.Size = new Size(274, 30);
            layoutItem7.TextSize = new Size(0, 0);
            layoutItem7.TextVisible = false;
            // layoutItem8
            layoutItem8.Location = new Point(0, 0);
            layoutItem8.Name = "layoutItem8";
            layoutItem8.Size = new Size(0, 0);
            layoutItem8.TextSize = new Size(50, 20);
            // layoutItem9
            layoutItem9.Location = new Point(0, 11);
            layoutItem9.Name = "layoutItem9";
            layoutItem9.Size = new Size(255, 23);
            layoutItem9.TextSize = new Size(0, 0);
            layoutItem9.TextVisible = false;
            // emptySpaceItem3
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new Point(522, 88);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(164, 37);
            emptySpaceItem3.TextSize = new Size(0, 0);
            // SmmOption
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(487, 482);
            Controls.Add(layoutControl);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SmmOption";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "";
            FormClosing += SmmOption_FormClosing;
            Load += SmmOption_Load;
            ((ISupportInitialize)simpleLabelItem1).EndInit();
            ((ISupportInitialize)layoutItem1).EndInit();
            ((ISupportInitialize)layoutItem2).EndInit();
            ((ISupportInitialize)layoutItem3).EndInit();
            ((ISupportInitialize)layoutItem4).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)simpleLabelItem2).EndInit();
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((ISupportInitialize)txtMyText.Properties).EndInit();
            ((ISupportInitialize)rdoMyShow.Properties).EndInit();
            ((ISupportInitialize)rdoZero.Properties).EndInit();
            ((ISupportInitialize)rdoNullAsIgnore.Properties).EndInit();
            ((ISupportInitialize)rdoKeep.Properties).EndInit();
            ((ISupportInitialize)rdoUpdateLight.Properties).EndInit();
            ((ISupportInitialize)rdoUpdateFull.Properties).EndInit();
            ((ISupportInitialize)rdoNotShow.Properties).EndInit();
            ((ISupportInitialize)rdoNullAs0.Properties).EndInit();
            ((ISupportInitialize)chkAutoClean.Properties).EndInit();
            ((ISupportInitialize)rdoEmpty.Properties).EndInit();
            ((ISupportInitialize)layoutRoot).EndInit();
            ((ISupportInitialize)itemOk).EndInit();
            ((ISupportInitialize)emptySpaceBottom).EndInit();
            ((ISupportInitialize)itemTitle).EndInit();
            ((ISupportInitialize)itemEmpty).EndInit();
            ((ISupportInitialize)itemTitleRefresh).EndInit();
            ((ISupportInitialize)itemUpdateMode).EndInit();
            ((ISupportInitialize)itemUpdateFull).EndInit();
            ((ISupportInitialize)itemGroup).EndInit();
            ((ISupportInitialize)itemNullAs).EndInit();
            ((ISupportInitialize)itemNullAs0).EndInit();
            ((ISupportInitialize)itemNullShowSet).EndInit();
            ((ISupportInitialize)itemNotShow).EndInit();
            ((ISupportInitialize)itemUpdateLight).EndInit();
            ((ISupportInitialize)itemKeep).EndInit();
            ((ISupportInitialize)itemNullAsIgnore).EndInit();
            ((ISupportInitialize)itemZero).EndInit();
            ((ISupportInitialize)itemMyShow).EndInit();
            ((ISupportInitialize)itemMyText).EndInit();
            ((ISupportInitialize)separator1).EndInit();
            ((ISupportInitialize)separator2).EndInit();
            ((ISupportInitialize)separator3).EndInit();
            ((ISupportInitialize)separator4).EndInit();
            ((ISupportInitialize)itemAutoCleanLabel).EndInit();
            ((ISupportInitialize)itemAutoClean).EndInit();
            ((ISupportInitialize)itemOptTip).EndInit();
            ((ISupportInitialize)itemOptTip2).EndInit();
            ((ISupportInitialize)layoutItem5).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)layoutItem6).EndInit();
            ((ISupportInitialize)layoutItem7).EndInit();
            ((ISupportInitialize)layoutItem8).EndInit();
            ((ISupportInitialize)layoutItem9).EndInit();
            ((ISupportInitialize)emptySpaceItem3).EndInit();
            ResumeLayout(false);
        }
	}
}
