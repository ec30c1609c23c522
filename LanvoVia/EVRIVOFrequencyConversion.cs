/*
 * A dialog that builds a new quota by converting an existing quota to another frequency. The
 * caller passes a language manager and the candidate quotas. On load, the texts are translated,
 * the conversion-method radio items are built and the quotas are bound to a searchable drop-down.
 * Clicking a drop-down row picks a quota, fills the target-frequency combo and enables the
 * controls; changing the value without a row click resets them. The create button builds a
 * ProQuotaInfoShow with a fresh random id and a BASIC_DATA_TRANS reference, stores it, exposes it
 * through SelectQuotaInfo and closes with DialogResult.OK.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using GalmeDor;
using EvroRel;
using ElveMex;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanvoVia
{
	public class EVRIVOFrequencyConversion : XtraForm
	{
		private static string SetYear = "";

		private static string SetTitle = "";

		/// <summary>
		/// Static, so it is shared by every instance; each constructor call replaces it, and the
		/// drop-down binding and the row lookup both read it.
		/// </summary>
		private static List<ProQuotaInfoShow> QuotaInfoList = null;

		/// <summary>
		/// Set by a row click and cleared when the popup opens; quotaSearch_EditValueChanged uses
		/// it to tell a real row pick from any other value change.
		/// </summary>
		private bool quotaRowClicked;

		private LangMan mLang;

		/// <summary>
		/// The quota picked by the last row click, or null after a reset; btnQuota_Click reads its
		/// QuotaId and QuotaName.
		/// </summary>
		private ProQuotaInfoShow SelectQuota;

		private IContainer components = null;

		private SearchLookUpEdit quotaSearch;

		private GridView gridViewDropdown;

		private LayoutControl layoutControl;

		private LayoutControlGroup layoutControlGroupRoot;

		private LayoutControlItem lyQuotaTitle;

		private SimpleButton btnQuota;

		private RadioGroup radioFrequency;

		private LabelControl searchControl;

		private LayoutControlItem lyFrequency;

		private LayoutControlItem lyRadioFrequency;

		private LayoutControlItem lyBtnQuota;

		private ComboBoxEdit frequencyEdit;

		private LayoutControlItem lyConvertFrequency;

		/// <summary>
		/// The quota built by btnQuota_Click; the caller can read it after the dialog returns OK.
		/// </summary>
		public ProQuotaInfoShow SelectQuotaInfo { get; private set; }

		public EVRIVOFrequencyConversion(LangMan lang, List<ProQuotaInfoShow> quotaInfos)
		{
			mLang = lang;
			QuotaInfoList = quotaInfos;
			// The fields are assigned first, but they are only used once Load fires, after
			// InitializeComponent has created and wired the controls.
			InitializeComponent();
		}

		private void FrequencyConversion_Load(object sender, EventArgs e)
		{
			// Translation runs before the grid setup, so the designer texts are translated while
			// they still hold their resource values.
			translateLang();
			InitGridView();
		}

		private string getStrTran(string strFlag)
		{
			// Without a language manager, the key itself is shown as the text.
			if (mLang != null)
			{
				return mLang.TransText(strFlag);
			}
			return strFlag;
		}

		private void translateLang()
		{
			// Each designer text is passed in as the translation key, so the resources must hold
			// the untranslated keys.
			base.Text = getStrTran(base.Text);
			lyQuotaTitle.Text = getStrTran(lyQuotaTitle.Text);
			lyFrequency.Text = getStrTran(lyFrequency.Text);
			lyConvertFrequency.Text = getStrTran(lyConvertFrequency.Text);
			quotaSearch.Properties.NullValuePrompt = getStrTran(quotaSearch.Properties.NullValuePrompt);
			frequencyEdit.Properties.NullValuePrompt = getStrTran(frequencyEdit.Properties.NullValuePrompt);
			btnQuota.Text = getStrTran(btnQuota.Text);
			// Each item shows translated text, keeps the CN constant as its Value (read back
			// through EditValue) and stores the EN constant in Tag.
			RadioGroupItem yearItem = new RadioGroupItem
			{
				Description = getStrTran(EVRIVOParamValue.YEAR_FREQ_CN),
				Tag = EVRIVOParamValue.YEAR_FREQ_EN,
				Value = EVRIVOParamValue.YEAR_FREQ_CN
			};
			RadioGroupItem monthItem = new RadioGroupItem
			{
				Description = getStrTran(EVRIVOParamValue.MONTH_FREQ_CN),
				Tag = EVRIVOParamValue.MONTH_FREQ_EN,
				Value = EVRIVOParamValue.MONTH_FREQ_CN
			};
			RadioGroupItem seasonItem = new RadioGroupItem
			{
				Description = getStrTran(EVRIVOParamValue.SEASON_FREQ_CN),
				Tag = EVRIVOParamValue.SEASON_FREQ_EN,
				Value = EVRIVOParamValue.SEASON_FREQ_CN
			};
			radioFrequency.Properties.Items.Clear();
			radioFrequency.Properties.Items.AddRange(new RadioGroupItem[3] { yearItem, monthItem, seasonItem });
			// The list order is year, month, season, then ten-day and half-year only for
			// non-English languages, so an English UI has three items and other languages have
			// five.
			if (!mLang.Lang.IsEnglish())
			{
				RadioGroupItem tenDayItem = new RadioGroupItem
				{
					Description = getStrTran(EVRIVOParamValue.TEN_FREQ_CN),
					Tag = EVRIVOParamValue.TEN_FREQ_EN,
					Value = EVRIVOParamValue.TEN_FREQ_CN
				};
				RadioGroupItem halfYearItem = new RadioGroupItem
				{
					Description = getStrTran(EVRIVOParamValue.HALFYEAR_FREQ_CN),
					Tag = EVRIVOParamValue.HALFYEAR_FREQ_EN,
					Value = EVRIVOParamValue.HALFYEAR_FREQ_CN
				};
				radioFrequency.Properties.Items.Add(tenDayItem);
				radioFrequency.Properties.Items.Add(halfYearItem);
			}
			// Index 0 preselects the year item.
			radioFrequency.SelectedIndex = 0;
		}

		private void InitGridView()
		{
			gridViewDropdown.Columns.Clear();
			// DisplayMember is QuotaId but ValueMember is QuotaName, so the box shows the id while
			// EditValue holds the name string.
			quotaSearch.Properties.DisplayMember = "QuotaId";
			GridColumn quotaIdColumn = quotaSearch.Properties.View.Columns.AddField("QuotaId");
			quotaIdColumn.Caption = getStrTran("指标编号");
			quotaIdColumn.VisibleIndex = 0;
			// Sorting is by displayed text, so ids order as strings: "10" comes before "9".
			quotaIdColumn.SortMode = ColumnSortMode.DisplayText;
			quotaIdColumn.SortOrder = ColumnSortOrder.Ascending;
			quotaIdColumn.OptionsColumn.AllowEdit = false;
			quotaIdColumn.OptionsFilter.AllowFilter = false;
			GridColumn quotaNameColumn = quotaSearch.Properties.View.Columns.AddField("QuotaName");
			quotaNameColumn.Caption = getStrTran("指标名称");
			quotaNameColumn.VisibleIndex = 1;
			quotaNameColumn.OptionsColumn.AllowEdit = false;
			quotaNameColumn.OptionsFilter.AllowFilter = false;
			quotaNameColumn.Width = 30;
			GridColumn realIdColumn = quotaSearch.Properties.View.Columns.AddField("RealId");
			realIdColumn.Caption = getStrTran("指标名称");
			realIdColumn.Visible = false;
			realIdColumn.OptionsColumn.AllowEdit = false;
			realIdColumn.OptionsFilter.AllowFilter = false;
			quotaSearch.Properties.ValueMember = "QuotaName";
			quotaSearch.Properties.View.BestFitColumns();
			quotaSearch.Properties.ShowClearButton = false;
			quotaSearch.Properties.View.OptionsView.ShowColumnHeaders = true;
			quotaSearch.Properties.View.OptionsView.ShowAutoFilterRow = false;
			// The data source is bound last, after the columns have been defined.
			quotaSearch.Properties.DataSource = QuotaInfoList;
		}

		private void gridViewDropdown_RowCellClick(object sender, RowCellClickEventArgs e)
		{
			int[] selectedRows = gridViewDropdown.GetSelectedRows();
			_ = gridViewDropdown.FocusedValue;
			if (selectedRows == null)
			{
				return;
			}
			// GetRow returns the bound object; any row that is not a ProQuotaInfoShow is ignored.
			if (gridViewDropdown.GetRow(selectedRows[0]) is ProQuotaInfoShow clickProQuotaInfo)
			{
				// The clicked row is matched back to the shared list by QuotaId, and the first
				// match wins.
				ProQuotaInfoShow proQuotaInfoShow = QuotaInfoList.Find((ProQuotaInfoShow item) => item.QuotaId == clickProQuotaInfo.QuotaId);
				if (proQuotaInfoShow == null)
				{
					return;
				}
				// Setting the flag here keeps quotaSearch_EditValueChanged from clearing the value
				// this click produces.
				quotaRowClicked = true;
				// The label shows the source quota's frequency as it is stored.
				searchControl.Text = proQuotaInfoShow.Frequency;
				frequencyEdit.Properties.Items.Clear();
				string frequency = proQuotaInfoShow.Frequency;
				// Each source frequency gets its own list of target frequencies; the lists shrink
				// from six items to one as the branches move down.
				if (frequency == "日")
				{
					frequencyEdit.Properties.Items.AddRange(new object[6]
					{
						getStrTran(EVRIVOParamValue.FREQ_DAY_EN),
						getStrTran(EVRIVOParamValue.FREQ_TEN_EN),
						getStrTran(EVRIVOParamValue.FREQ_MONTH_EN),
						getStrTran(EVRIVOParamValue.FREQ_SEASON_EN),
						getStrTran(EVRIVOParamValue.FREQ_HALFYEAR_EN),
						getStrTran(EVRIVOParamValue.FREQ_YEAR_EN)
					});
				}
				else if (frequency == "周")
				{
					frequencyEdit.Properties.Items.AddRange(new object[5]
					{
						getStrTran(EVRIVOParamValue.FREQ_TEN_EN),
						getStrTran(EVRIVOParamValue.FREQ_MONTH_EN),
						getStrTran(EVRIVOParamValue.FREQ_SEASON_EN),
						getStrTran(EVRIVOParamValue.FREQ_HALFYEAR_EN),
						getStrTran(EVRIVOParamValue.FREQ_YEAR_EN)
					});
				}
				else if (frequency == "旬" || frequency == "十日度")
				{
					frequencyEdit.Properties.Items.AddRange(new object[4]
					{
						getStrTran(EVRIVOParamValue.FREQ_MONTH_EN),
						getStrTran(EVRIVOParamValue.FREQ_SEASON_EN),
						getStrTran(EVRIVOParamValue.FREQ_HALFYEAR_EN),
						getStrTran(EVRIVOParamValue.FREQ_YEAR_EN)
					});
				}
				else if (frequency == "月" || frequency == "季度度")
				{
					frequencyEdit.Properties.Items.AddRange(new object[3]
					{
						getStrTran(EVRIVOParamValue.FREQ_SEASON_EN),
						getStrTran(EVRIVOParamValue.FREQ_HALFYEAR_EN),
						getStrTran(EVRIVOParamValue.FREQ_YEAR_EN)
					});
				}
				else if (frequency == "季" || frequency == "季度半年度")
				{
					frequencyEdit.Properties.Items.AddRange(new object[2]
					{
						getStrTran(EVRIVOParamValue.FREQ_HALFYEAR_EN),
						getStrTran(EVRIVOParamValue.FREQ_YEAR_EN)
					});
				}
				else if (frequency == EVRIVOParamValue.FREQ_HALFYEAR_EN || frequency == "半年度" || frequency == "季度半年度")
				{
					frequencyEdit.Properties.Items.AddRange(new object[1] { getStrTran(EVRIVOParamValue.FREQ_YEAR_EN) });
				}
				frequencyEdit.Enabled = true;
				frequencyEdit.SelectedIndex = 0;
				radioFrequency.Enabled = true;
				// When the source frequency matches no branch, the list stays empty and the create
				// button stays disabled.
				btnQuota.Enabled = frequencyEdit.Properties.Items.Count > 0;
				// Stored last, after all the controls are set up for this quota.
				SelectQuota = proQuotaInfoShow;
			}
		}

		private void frequencyEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void btnQuota_Click(object sender, EventArgs e)
		{
			// The loop draws numbers from 0 to 99,999,999 and formats them without padding, so an
			// id has one to eight digits, e.g. 4071 becomes "4071". It repeats until the store has
			// no quota with that id.
			string quotaId = "";
			bool exists;
			do
			{
				int number = new Random().Next(100000000);
				quotaId = string.Format("{0}", number);
				exists = ProQuotaFullInfoService.QuotaFullInfo.Exists(quotaId);
			}
			while (exists);
			// EditValue is the selected item's CN Value, and it is translated again here.
			string optionText = getStrTran(radioFrequency.EditValue.ToString());
			string optionCode = "";
			// Index order must match the item order built in translateLang: year, month, season,
			// then ten-day and half-year only when the language is not English. Indexes 3 and 4
			// exist only in that case; otherwise optionCode stays empty.
			switch (radioFrequency.SelectedIndex)
			{
			case 0:
				optionCode = EVRIVOParamValue.YEAR_FREQ_EN;
				break;
			case 1:
				optionCode = EVRIVOParamValue.MONTH_FREQ_EN;
				break;
			case 2:
				optionCode = EVRIVOParamValue.SEASON_FREQ_EN;
				break;
			case 3:
				optionCode = EVRIVOParamValue.TEN_FREQ_EN;
				break;
			case 4:
				optionCode = EVRIVOParamValue.HALFYEAR_FREQ_EN;
				break;
			}
			ProQuotaInfoShow proQuotaInfoShow = new ProQuotaInfoShow();
			proQuotaInfoShow.Frequency = frequencyEdit.EditValue.ToString();
			proQuotaInfoShow.QuotaId = quotaId;
			proQuotaInfoShow.RealId = quotaId;
			proQuotaInfoShow.Source = "";
			// For a source quota named "Sales" and a target "M", the name becomes "转换频度-Sales-M".
			proQuotaInfoShow.QuotaName = string.Format("转换频度-{0}-{1}", SelectQuota.QuotaName, frequencyEdit.EditValue.ToString(), optionText);
			proQuotaInfoShow.ReferType = DATA_CALC_TYPE.DATA_CALCTYPE_FREQCHANGE;
			// For source id "A1", target "M" and method code "Y", this gives
			// BASIC_DATA_TRANS(A1["M"]);"Y".
			proQuotaInfoShow.ReferInfo = string.Format("BASIC_DATA_TRANS({0}[\"{1}\"]);\"{2}\"", SelectQuota.QuotaId, frequencyEdit.EditValue.ToString(), optionCode);
			proQuotaInfoShow.CheckState = true;
			proQuotaInfoShow.AuthDesc = "自制指标";
			proQuotaInfoShow.Unit = "";
			proQuotaInfoShow.DataStart = "";
			proQuotaInfoShow.DataEnd = "";
			proQuotaInfoShow.Frequency = frequencyEdit.EditValue.ToString();
			proQuotaInfoShow.LatestUpdate = "";
			SelectQuotaInfo = proQuotaInfoShow;
			// The store write runs before the dialog closes, and its failures are only logged, so
			// DialogResult is still OK.
			SelfAddQuotaToTemp(SelectQuotaInfo);
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void quotaSearch_EditValueChanged(object sender, EventArgs e)
		{
			// A value that arrives without a preceding row click (since the popup opened) is
			// discarded, and the dialog returns to its disabled state with no quota selected.
			if (!quotaRowClicked && quotaSearch.EditValue != null)
			{
				quotaSearch.EditValue = null;
				searchControl.Text = EVRIVOParamValue.EMPTY;
				frequencyEdit.Enabled = false;
				radioFrequency.Enabled = false;
				btnQuota.Enabled = false;
				SelectQuota = null;
			}
		}

		private void quotaSearch_Popup(object sender, EventArgs e)
		{
			// Each popup opening requires a new row click before a value is kept.
			quotaRowClicked = false;
		}

		private void SelfAddQuotaToTemp(ProQuotaInfoShow proQuotaInfo)
		{
			try
			{
				if (proQuotaInfo == null)
				{
					LogUtil.Warn("EVRIVOFrequencyConversion.cs", "SelfAddQuotaToTemp");
					return;
				}
				// The delete-then-insert order replaces any record that already has this id.
				ProQuotaFullInfoService.QuotaFullInfo.Delete(proQuotaInfo.QuotaId);
				if (proQuotaInfo != null)
				{
					quota_full_info model = new quota_full_info
					{
						quota_id = proQuotaInfo.QuotaId,
						real_id = proQuotaInfo.RealId,
						quota_name = proQuotaInfo.QuotaName,
						quota_lang = mLang.ApiCode,
						unit = proQuotaInfo.Unit,
						data_source = proQuotaInfo.Source,
						country = "",
						frequency = proQuotaInfo.Frequency,
						currency = "",
						list_order = proQuotaInfo.ListOrder,
						value_type = proQuotaInfo.ValueType,
						spec = "",
						area = "",
						refer_type = Convert.ToInt32(proQuotaInfo.ReferType),
						refer_info = proQuotaInfo.ReferInfo,
						tags = proQuotaInfo.Tags,
						type_code = proQuotaInfo.TypeCode,
						type_all_code = "",
						type_all = proQuotaInfo.TypeAllName,
						auth_level = proQuotaInfo.AuthLevel,
						data_start = proQuotaInfo.DataStart,
						data_end = proQuotaInfo.DataEnd,
						data_origin = ((proQuotaInfo.QuotaId.Length > 1) ? proQuotaInfo.QuotaId.Substring(0, 1) : ""),
						dec_precision = proQuotaInfo.Precision,
						data_state = proQuotaInfo.DataState,
						latest_update = proQuotaInfo.LatestUpdate,
						mark = proQuotaInfo.Mark,
						create_time = DateTime.Now.ToString("yyyyMMddHHmmss"),
						update_time = DateTime.Now.ToString("yyyyMMddHHmmss")
					};
					ProQuotaFullInfoService.QuotaFullInfo.Insert(model);
				}
				else
				{
					LogUtil.Warn("EVRIVOFrequencyConversion.cs", "SelfAddQuotaToTemp");
				}
			}
			catch (Exception ex)
			{
				// All exceptions are logged with their message and swallowed, so the caller never
				// sees a store failure.
				LogUtil.Error("EVRIVOFrequencyConversion.cs", "SelfAddQuotaToTemp 错误：" + ex.Message);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed, and only on an explicit Dispose; the base
			// class then releases the form itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: BeginInit/EndInit and Suspend/ResumeLayout bracket the property changes
		/// so that layout runs once at the end. The event handlers are attached here, and the
		/// layout stacks the quota search, frequency label, target combo, radio group and button
		/// from top to bottom.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EVRIVOFrequencyConversion));
			layoutControl = new LayoutControl();
			frequencyEdit = new ComboBoxEdit();
			btnQuota = new SimpleButton();
			radioFrequency = new RadioGroup();
			searchControl = new LabelControl();
			quotaSearch = new SearchLookUpEdit();
			gridViewDropdown = new GridView();
			layoutControlGroupRoot = new LayoutControlGroup();
			lyQuotaTitle = new LayoutControlItem();
			lyFrequency = new LayoutControlItem();
			lyRadioFrequency = new LayoutControlItem();
			lyBtnQuota = new LayoutControlItem();
			lyConvertFrequency = new LayoutControlItem();
			((ISupportInitialize)layoutControl).BeginInit();
			layoutControl.SuspendLayout();
			((ISupportInitialize)frequencyEdit.Properties).BeginInit();
			((ISupportInitialize)radioFrequency.Properties).BeginInit();
			((ISupportInitialize)quotaSearch.Properties).BeginInit();
			((ISupportInitialize)gridViewDropdown).BeginInit();
			((ISupportInitialize)layoutControlGroupRoot).BeginInit();
			((ISupportInitialize)lyQuotaTitle).BeginInit();
			((ISupportInitialize)lyFrequency).BeginInit();
			((ISupportInitialize)lyRadioFrequency).BeginInit();
			((ISupportInitialize)lyBtnQuota).BeginInit();
			((ISupportInitialize)lyConvertFrequency).BeginInit();
			SuspendLayout();
			// layoutControl
			layoutControl.AllowCustomization = false;
			layoutControl.Controls.Add(frequencyEdit);
			layoutControl.Controls.Add(btnQuota);
			layoutControl.Controls.Add(radioFrequency);
			layoutControl.Controls.Add(searchControl);
			layoutControl.Controls.Add(quotaSearch);
			resources.ApplyResources(layoutControl, "layoutControl");
			layoutControl.Name = "layoutControl";
			layoutControl.Root = layoutControlGroupRoot;
			// frequencyEdit
			resources.ApplyResources(frequencyEdit, "frequencyEdit");
			frequencyEdit.Name = "frequencyEdit";
			frequencyEdit.Properties.AllowNullInput = DefaultBoolean.False;
			frequencyEdit.Properties.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("frequencyEdit.Properties.Buttons"))
			});
			frequencyEdit.Properties.Items.AddRange(new object[3]
			{
				resources.GetString("frequencyEdit.Properties.Items"),
				resources.GetString("frequencyEdit.Properties.Items1"),
				resources.GetString("frequencyEdit.Properties.Items2")
			});
			frequencyEdit.Properties.NullValuePrompt = resources.GetString("frequencyEdit.Properties.NullValuePrompt");
			frequencyEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			frequencyEdit.StyleController = layoutControl;
			frequencyEdit.SelectedIndexChanged += frequencyEdit_SelectedIndexChanged;
			// btnQuota
			resources.ApplyResources(btnQuota, "btnQuota");
			btnQuota.Name = "btnQuota";
			btnQuota.StyleController = layoutControl;
			btnQuota.Click += btnQuota_Click;
			// radioFrequency
			resources.ApplyResources(radioFrequency, "radioFrequency");
			radioFrequency.Name = "radioFrequency";
			radioFrequency.Properties.Appearance.BackColor = Color.Transparent;
			radioFrequency.Properties.Appearance.Options.UseBackColor = true;
			radioFrequency.Properties.BorderStyle = BorderStyles.NoBorder;
			radioFrequency.StyleController = layoutControl;
			// searchControl
			resources.ApplyResources(searchControl, "searchControl");
			searchControl.Name = "searchControl";
			searchControl.StyleController = layoutControl;
			// quotaSearch
			resources.ApplyResources(quotaSearch, "quotaSearch");
			quotaSearch.Name = "quotaSearch";
			quotaSearch.Properties.Appearance.ForeColor = Color.Black;
			quotaSearch.Properties.Appearance.Options.UseForeColor = true;
			quotaSearch.Properties.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("quotaSearch.Properties.Buttons"))
			});
			quotaSearch.Properties.NullText = resources.GetString("quotaSearch.Properties.NullText");
			quotaSearch.Properties.NullValuePrompt = resources.GetString("quotaSearch.Properties.NullValuePrompt");
			quotaSearch.Properties.PopupView = gridViewDropdown;
			quotaSearch.Properties.ShowClearButton = false;
			quotaSearch.Properties.ShowFooter = false;
			quotaSearch.Properties.ShowPopupShadow = false;
			quotaSearch.StyleController = layoutControl;
			quotaSearch.Popup += quotaSearch_Popup;
			quotaSearch.EditValueChanged += quotaSearch_EditValueChanged;
			// gridViewDropdown
			gridViewDropdown.FocusRectStyle = DrawFocusRectStyle.RowFocus;
			gridViewDropdown.Name = "gridViewDropdown";
			gridViewDropdown.OptionsCustomization.AllowSort = false;
			gridViewDropdown.OptionsFind.ShowClearButton = false;
			gridViewDropdown.OptionsHint.ShowFooterHints = false;
			gridViewDropdown.OptionsMenu.EnableColumnMenu = false;
			gridViewDropdown.OptionsMenu.EnableFooterMenu = false;
			gridViewDropdown.OptionsPrint.PrintFooter = false;
			gridViewDropdown.OptionsPrint.PrintGroupFooter = false;
			gridViewDropdown.OptionsPrint.PrintHorzLines = false;
			gridViewDropdown.OptionsSelection.EnableAppearanceFocusedCell = false;
			gridViewDropdown.OptionsView.ShowColumnHeaders = false;
			gridViewDropdown.OptionsView.ShowGroupPanel = false;
			gridViewDropdown.OptionsView.ShowIndicator = false;
			gridViewDropdown.RowCellClick += gridViewDropdown_RowCellClick;
			// layoutControlGroupRoot
			layoutControlGroupRoot.EnableIndentsWithoutBorders = DefaultBoolean.True;
			layoutControlGroupRoot.GroupBordersVisible = false;
			layoutControlGroupRoot.Items.AddRange(new BaseLayoutItem[5] { lyQuotaTitle, lyFrequency, lyRadioFrequency, lyBtnQuota, lyConvertFrequency });
			layoutControlGroupRoot.Name = "Root";
			layoutControlGroupRoot.Size = new Size(446, 317);
			layoutControlGroupRoot.TextVisible = false;
			// lyQuotaTitle
			lyQuotaTitle.Control = quotaSearch;
			lyQuotaTitle.Location = new Point(0, 0);
			lyQuotaTitle.Name = "lyQuotaTitle";
			lyQuotaTitle.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
			lyQuotaTitle.Size = new Size(426, 32);
			resources.ApplyResources(lyQuotaTitle, "lyQuotaTitle");
			lyQuotaTitle.TextSize = new Size(72, 14);
			// lyFrequency
			lyFrequency.Control = searchControl;
			lyFrequency.Location = new Point(0, 32);
			lyFrequency.Name = "lyFrequency";
			lyFrequency.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
			lyFrequency.Size = new Size(426, 26);
			resources.ApplyResources(lyFrequency, "lyFrequency");
			lyFrequency.TextSize = new Size(72, 14);
			// lyRadioFrequency
			lyRadioFrequency.Control = radioFrequency;
			lyRadioFrequency.Location = new Point(0, 90);
			lyRadioFrequency.Name = "lyRadioFrequency";
			lyRadioFrequency.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
			lyRadioFrequency.Size = new Size(426, 181);
			resources.ApplyResources(lyRadioFrequency, "lyRadioFrequency");
			lyRadioFrequency.TextSize = new Size(72, 14);
			// lyBtnQuota
			lyBtnQuota.Control = btnQuota;
			lyBtnQuota.Location = new Point(0, 271);
			lyBtnQuota.Name = "lyBtnQuota";
			lyBtnQuota.Size = new Size(426, 26);
			lyBtnQuota.TextSize = new Size(0, 0);
			lyBtnQuota.TextVisible = false;
			// lyConvertFrequency
			lyConvertFrequency.Control = frequencyEdit;
			lyConvertFrequency.Location = new Point(0, 58);
			lyConvertFrequency.Name = "lyConvertFrequency";
			lyConvertFrequency.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
			lyConvertFrequency.Size = new Size(426, 32);
			resources.ApplyResources(lyConvertFrequency, "lyConvertFrequency");
			lyConvertFrequency.TextSize = new Size(72, 14);
			// EVRIVOFrequencyConversion
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(layoutControl);
			base.FormBorderEffect = FormBorderEffect.Default;
			base.IconOptions.ShowIcon = false;
			base.LookAndFeel.SkinName = "DevExpress Style";
			base.LookAndFeel.UseDefaultLookAndFeel = false;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "EVRIVOFrequencyConversion";
			base.Load += FrequencyConversion_Load;
			((ISupportInitialize)layoutControl).EndInit();
			layoutControl.ResumeLayout(false);
			((ISupportInitialize)frequencyEdit.Properties).EndInit();
			((ISupportInitialize)radioFrequency.Properties).EndInit();
			((ISupportInitialize)quotaSearch.Properties).EndInit();
			((ISupportInitialize)gridViewDropdown).EndInit();
			((ISupportInitialize)layoutControlGroupRoot).EndInit();
			((ISupportInitialize)lyQuotaTitle).EndInit();
			((ISupportInitialize)lyFrequency).EndInit();
			((ISupportInitialize)lyRadioFrequency).EndInit();
			((ISupportInitialize)lyBtnQuota).EndInit();
			((ISupportInitialize)lyConvertFrequency).EndInit();
			ResumeLayout(false);
		}
	}
}
