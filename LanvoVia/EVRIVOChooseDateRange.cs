/*
 * A modal dialog for picking a date filter: all dates, a single open-ended start date, or a
 * start-to-end period, plus a short or long display format. The constructor applies the incoming
 * mode to the check boxes and editors through ApplyDateRange. After that, each check-box handler
 * updates _DateRangeType and calls ApplyDateRange again with empty texts. OkButton_Click reads the
 * controls back, validates them and fills the public properties. It then builds a range text and a
 * format pattern, optionally saves them to the local config and the view model, and closes with
 * DialogResult.OK.
 */
using DevExpress.Data.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using GalmeDor;
using ElveMex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace LanvoVia;

/// <summary>
/// The four virtual properties carry the result out of the dialog. They are plain wrappers over the
/// fields below, with no checks.
/// </summary>
public class EVRIVOChooseDateRange : XtraForm
{
	/// <summary>
	/// Start date text in the short date format, written by OkButton_Click. It is empty in
	/// all-dates mode, and the constructor does not fill it from tStart.
	/// </summary>
	private string dateStart;

	private string dateFinish;

	/// <summary>
	/// When true, OkButton_Click saves the chosen range and format to the local data config.
	/// </summary>
	private bool isNeedCache = false;

	/// <summary>
	/// The dialog shows all dates until a constructor or handler sets another mode.
	/// </summary>
	private DATE_RANGE_TYPE dateRangeType = DATE_RANGE_TYPE.DATE_RANGE_ALL;

	private DATE_FORMAT_TYPE dateFormatType = DATE_FORMAT_TYPE.DATE_FORMAT_SHORT;

	/// <summary>
	/// This may be null. Translate then returns every text unchanged.
	/// </summary>
	private LangMan langMan = null;

	/// <summary>
	/// Only the second constructor sets this. When it is non-null, OkButton_Click writes the sample
	/// date and range text to its view model.
	/// </summary>
	private MVVMContextFluentAPI<EVRIVOQuotaDataViewModel> quotaDataContext;

	private IContainer components;

	private LayoutControl layoutControl;

	private LayoutControlGroup rootGroup;

	private CheckEdit allDatesCheck;

	private SimpleButton okButton;

	private DateEdit endDateEdit;

	private DateEdit startDateEdit;

	private EmptySpaceItem emptySpaceItem;

	private LayoutControlItem okButtonItem;

	private LayoutControlItem allDatesItem;

	private CheckEdit periodCheck;

	private CheckEdit dateRangeCheck;

	private LayoutControlItem dateRangeItem;

	private LayoutControlItem periodCheckItem;

	private ComboBoxEdit formatCombo;

	private LayoutControlItem formatItem;

	private LayoutControlItem endDateItem;

	private LayoutControlItem startDateItem;

	public virtual string _DateStart
	{
		get
		{
			return dateStart;
		}
		set
		{
			dateStart = value;
		}
	}

	public virtual string _DateFinish
	{
		get
		{
			return dateFinish;
		}
		set
		{
			dateFinish = value;
		}
	}

	public virtual DATE_RANGE_TYPE _DateRangeType
	{
		get
		{
			return dateRangeType;
		}
		set
		{
			dateRangeType = value;
		}
	}

	public virtual DATE_FORMAT_TYPE _DateFormatType
	{
		get
		{
			return dateFormatType;
		}
		set
		{
			dateFormatType = value;
		}
	}

	private MVVMContextFluentAPI<EVRIVOQuotaDataViewModel> QuotaDataContext
	{
		get
		{
			return quotaDataContext;
		}
		set
		{
			quotaDataContext = value;
		}
	}

	/// <summary>
	/// Each step depends on the one before it. Translation needs the controls built, the combo
	/// selection needs _DateFormatType, and ApplyDateRange reads _DateRangeType.
	/// </summary>
	public EVRIVOChooseDateRange(DATE_RANGE_TYPE timeType, DATE_FORMAT_TYPE timeFmt, string tStart, string tEnd, LangMan lang)
	{
		langMan = lang;
		InitializeComponent();
		TranslateTexts();
		_DateRangeType = timeType;
		_DateFormatType = timeFmt;
		InitFormatCombo();
		ApplyDateRange(tStart, tEnd);
	}

	/// <summary>
	/// Runs the same sequence as the first constructor, but first stores the view-model context and
	/// cache flag, which only OkButton_Click reads.
	/// </summary>
	public EVRIVOChooseDateRange(DATE_RANGE_TYPE timeType, DATE_FORMAT_TYPE timeFmt, string tStart, string tEnd, LangMan lang, MVVMContextFluentAPI<EVRIVOQuotaDataViewModel> quotaDataView, bool isNeedCache = false)
	{
		QuotaDataContext = quotaDataView;
		this.isNeedCache = isNeedCache;
		langMan = lang;
		InitializeComponent();
		TranslateTexts();
		_DateRangeType = timeType;
		_DateFormatType = timeFmt;
		InitFormatCombo();
		ApplyDateRange(tStart, tEnd);
	}

	/// <summary>
	/// Must run after InitializeComponent, because it rewrites the captions set there. periodCheck
	/// is not included, since its caption is set empty.
	/// </summary>
	private void TranslateTexts()
	{
		base.Text = Translate(base.Text);
		okButton.Text = Translate(okButton.Text);
		allDatesCheck.Text = Translate(allDatesCheck.Text);
		dateRangeCheck.Text = Translate(dateRangeCheck.Text);
		startDateItem.Text = Translate(startDateItem.Text);
		endDateItem.Text = Translate(endDateItem.Text);
		formatItem.Text = Translate(formatItem.Text);
	}

	/// <summary>
	/// Index 0 is the short format and index 1 the long one. OkButton_Click maps SelectedIndex 1
	/// back to DATE_FORMAT_LONG, so the item order must stay in step with it.
	/// </summary>
	private void InitFormatCombo()
	{
		// The short sample follows the current culture, while the long sample and the view-model
		// text use the invariant culture.
		string shortSample = DateTime.Now.ToString(StringTable.ShortDateFormat());
		string longSample = DateTime.Now.ToString(StringTable.LongDateFormat(), DateTimeFormatInfo.InvariantInfo);
		formatCombo.Properties.Items.Add(shortSample);
		formatCombo.Properties.Items.Add(longSample);
		formatCombo.SelectedIndex = ((_DateFormatType == DATE_FORMAT_TYPE.DATE_FORMAT_LONG) ? 1 : 0);
	}

	/// <summary>
	/// A null LangMan makes this an identity function, so the form still works untranslated.
	/// </summary>
	private string Translate(string text)
	{
		if (langMan != null)
		{
			return langMan.TransText(text);
		}
		return text;
	}

	/// <summary>
	/// The check-box handlers pass empty strings, so the date editors keep whatever the user
	/// already picked. A text that is empty or fails DateTime.TryParse also leaves the editor
	/// unchanged, with no error.
	/// </summary>
	private void ApplyDateRange(string start, string end, bool skip = false)
	{
		if (skip)
		{
			return;
		}
		switch (_DateRangeType)
		{
		case DATE_RANGE_TYPE.DATE_RANGE_SINGLE:
		{
			allDatesCheck.Checked = false;
			dateRangeCheck.Checked = true;
			periodCheck.Checked = false;
			startDateEdit.Enabled = true;
			periodCheck.Enabled = true;
			endDateEdit.Enabled = false;
			// DateTime.TryParse uses the current culture, the same culture OkButton_Click formats
			// dates with.
			if (!string.IsNullOrEmpty(start) && DateTime.TryParse(start, out var startDate))
			{
				startDateEdit.DateTime = startDate;
			}
			break;
		}
		case DATE_RANGE_TYPE.DATE_RANGE_PERIOD:
		{
			allDatesCheck.Checked = false;
			dateRangeCheck.Checked = true;
			periodCheck.Checked = true;
			endDateEdit.Enabled = true;
			startDateEdit.Enabled = true;
			if (!string.IsNullOrEmpty(start) && DateTime.TryParse(start, out var startDate))
			{
				startDateEdit.DateTime = startDate;
			}
			if (!string.IsNullOrEmpty(end) && DateTime.TryParse(end, out var endDate))
			{
				endDateEdit.DateTime = endDate;
				// periodCheck was already checked above, so a parsed end date keeps the period
				// mode shown.
				periodCheck.Checked = true;
			}
			break;
		}
		// Any unlisted enum value falls through to the all-dates layout.
		case DATE_RANGE_TYPE.DATE_RANGE_ALL:
		default:
			// Only checks and enabling change here. The editors keep their dates, so switching
			// back to a range shows the earlier picks.
			allDatesCheck.Checked = true;
			dateRangeCheck.Checked = false;
			startDateEdit.Enabled = false;
			periodCheck.Checked = false;
			periodCheck.Enabled = false;
			endDateEdit.Enabled = false;
			break;
		}
	}

	/// <summary>
	/// Validation failures return before DialogResult is set, so the dialog stays open for
	/// correction.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		if (allDatesCheck.Checked)
		{
			_DateRangeType = DATE_RANGE_TYPE.DATE_RANGE_ALL;
			_DateStart = StringTable.Empty();
			_DateFinish = StringTable.Empty();
		}
		else
		{
			// Starts as a single date and becomes a period below only if periodCheck is set.
			_DateRangeType = DATE_RANGE_TYPE.DATE_RANGE_SINGLE;
			// DateTime.MinValue is read as "no date picked" in the editor.
			if (startDateEdit.DateTime == DateTime.MinValue)
			{
				XtraMessageBox.Show(this, Translate(StringTable.StartDateRequiredMessage()));
				return;
			}
			// Stored dates always use the short format, whichever display format is chosen. The
			// format choice only affects the texts built below.
			_DateStart = startDateEdit.DateTime.ToString(StringTable.ShortDateFormat());
			if (periodCheck.Checked)
			{
				_DateRangeType = DATE_RANGE_TYPE.DATE_RANGE_PERIOD;
				// _DateStart and the period type are already assigned when this check fails, so a
				// rejected click can leave them changed.
				if (endDateEdit.DateTime == DateTime.MinValue)
				{
					XtraMessageBox.Show(this, Translate(StringTable.EndDateRequiredMessage()));
					return;
				}
				_DateFinish = endDateEdit.DateTime.ToString(StringTable.ShortDateFormat());
			}
		}
		// This runs only after validation has passed, so a rejected click never changes the stored
		// format.
		_DateFormatType = ((formatCombo.SelectedIndex == 1) ? DATE_FORMAT_TYPE.DATE_FORMAT_LONG : DATE_FORMAT_TYPE.DATE_FORMAT_SHORT);
		// Both start empty and are always replaced by the two switches below.
		string rangeText = StringTable.Empty();
		string formatText = StringTable.Empty();
		// For example, a period gives "start + separator + end", and a single date gives "start +
		// separator + translated open-end text".
		switch (_DateRangeType)
		{
		case DATE_RANGE_TYPE.DATE_RANGE_PERIOD:
			rangeText = _DateStart + StringTable.RangeSeparator() + _DateFinish;
			break;
		case DATE_RANGE_TYPE.DATE_RANGE_SINGLE:
			rangeText = _DateStart + StringTable.RangeSeparator() + Translate(StringTable.OpenEndText());
			break;
		case DATE_RANGE_TYPE.DATE_RANGE_ALL:
		default:
			rangeText = Translate(StringTable.AllDatesText());
			break;
		}
		// formatText holds a pattern, not a formatted date. The config stores the pattern, and the
		// view model gets a date formatted with it.
		switch (_DateFormatType)
		{
		case DATE_FORMAT_TYPE.DATE_FORMAT_LONG:
			formatText = StringTable.LongDateFormat();
			break;
		case DATE_FORMAT_TYPE.DATE_FORMAT_SHORT:
		default:
			formatText = StringTable.ShortDateFormat();
			break;
		}
		// Saving happens only when the second constructor was called with isNeedCache true.
		if (isNeedCache)
		{
			// Changes the current data config object in place and then hands it to Save.
			ProLocalDataConfig currentDataConf = ProLocalConfigService.LocalConfig.CurrentDataConf;
			currentDataConf.OptionStartDate = _DateStart;
			currentDataConf.OptionEndDate = _DateFinish;
			currentDataConf.OptionDateRange = _DateRangeType;
			currentDataConf.OptionDateRangeText = rangeText;
			currentDataConf.OptionDateFormatType = _DateFormatType;
			currentDataConf.OptionDateFormatText = formatText;
			ProLocalConfigService.LocalConfig.Save(currentDataConf);
		}
		// QuotaDataContext is null when the first constructor is used, so the view model is then
		// left untouched.
		if (QuotaDataContext != null)
		{
			// For example, with the long format chosen, OptionFormatText becomes today's date in
			// the long pattern, formatted with the invariant culture.
			QuotaDataContext.ViewModel.OptionFormatText = DateTime.Now.ToString(formatText, DateTimeFormatInfo.InvariantInfo);
			QuotaDataContext.ViewModel.OptionTimeText = rangeText;
		}
		// DialogResult is set before Close so the caller sees OK. Closing any other way skips
		// this, though the check-box handlers may already have changed _DateRangeType.
		base.DialogResult = DialogResult.OK;
		Close();
	}

	/// <summary>
	/// allDatesCheck and dateRangeCheck share RadioGroupIndex 1. Checking one fires an unchecked
	/// event on the other, so each handler acts only on the checked side to avoid a second apply.
	/// </summary>
	private void AllDatesCheck_CheckStateChanged(object sender, EventArgs e)
	{
		// Together with DateRangeCheck_CheckStateChanged, this keeps _DateRangeType matching the
		// visible radio choice.
		if (allDatesCheck.Checked)
		{
			// Inside this branch Checked is true, so the result is always DATE_RANGE_ALL.
			_DateRangeType = (allDatesCheck.Checked ? DATE_RANGE_TYPE.DATE_RANGE_ALL : DATE_RANGE_TYPE.DATE_RANGE_SINGLE);
			ApplyDateRange(StringTable.Empty(), StringTable.Empty());
		}
	}

	private void DateRangeCheck_CheckStateChanged(object sender, EventArgs e)
	{
		if (dateRangeCheck.Checked)
		{
			// Inside this branch the result is always DATE_RANGE_SINGLE. Any period state is then
			// reapplied by ApplyDateRange, which clears periodCheck.
			_DateRangeType = (dateRangeCheck.Checked ? DATE_RANGE_TYPE.DATE_RANGE_SINGLE : DATE_RANGE_TYPE.DATE_RANGE_ALL);
			ApplyDateRange(StringTable.Empty(), StringTable.Empty());
		}
	}

	/// <summary>
	/// The period toggle changes the type only in range mode. In all-dates mode it is disabled and
	/// ignored.
	/// </summary>
	private void PeriodCheck_CheckStateChanged(object sender, EventArgs e)
	{
		if (dateRangeCheck.Checked)
		{
			// For example, checking the box in range mode gives DATE_RANGE_PERIOD, and
			// ApplyDateRange enables the end editor. Unchecking it gives DATE_RANGE_SINGLE and
			// disables the end editor again.
			_DateRangeType = (periodCheck.Checked ? DATE_RANGE_TYPE.DATE_RANGE_PERIOD : DATE_RANGE_TYPE.DATE_RANGE_SINGLE);
			ApplyDateRange(StringTable.Empty(), StringTable.Empty());
		}
	}

	/// <summary>
	/// Disposes the designer container when it exists, then lets the base form release its own
	/// resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds a fixed 286 by 313 layout. The two radio-style checks are at the top, with the start
	/// and end editors below, and the period box sits beside the end editor. The format combo comes
	/// next, and the OK button is at the bottom. allDatesCheck starts checked, the combo accepts
	/// list picks only, and captions come from StringTable before TranslateTexts rewrites them.
	/// </summary>
	private void InitializeComponent()
	{
		layoutControl = new DevExpress.XtraLayout.LayoutControl();
		formatCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		dateRangeCheck = new DevExpress.XtraEditors.CheckEdit();
		periodCheck = new DevExpress.XtraEditors.CheckEdit();
		allDatesCheck = new DevExpress.XtraEditors.CheckEdit();
		okButton = new DevExpress.XtraEditors.SimpleButton();
		endDateEdit = new DevExpress.XtraEditors.DateEdit();
		startDateEdit = new DevExpress.XtraEditors.DateEdit();
		rootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
		emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
		okButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
		allDatesItem = new DevExpress.XtraLayout.LayoutControlItem();
		dateRangeItem = new DevExpress.XtraLayout.LayoutControlItem();
		endDateItem = new DevExpress.XtraLayout.LayoutControlItem();
		startDateItem = new DevExpress.XtraLayout.LayoutControlItem();
		periodCheckItem = new DevExpress.XtraLayout.LayoutControlItem();
		formatItem = new DevExpress.XtraLayout.LayoutControlItem();
		((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
		((System.Windows.Forms.Control)layoutControl).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)formatCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateRangeCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)periodCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)allDatesCheck.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)endDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)endDateEdit.Properties.CalendarTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)startDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)startDateEdit.Properties.CalendarTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)rootGroup).BeginInit();
		((System.ComponentModel.ISupportInitialize)emptySpaceItem).BeginInit();
		((System.ComponentModel.ISupportInitialize)okButtonItem).BeginInit();
		((System.ComponentModel.ISupportInitialize)allDatesItem).BeginInit();
		((System.ComponentModel.ISupportInitialize)dateRangeItem).BeginInit();
		((System.ComponentModel.ISupportInitialize)endDateItem).BeginInit();
		((System.ComponentModel.ISupportInitialize)startDateItem).BeginInit();
		((System.ComponentModel.ISupportInitialize)periodCheckItem).BeginInit();
		((System.ComponentModel.ISupportInitialize)formatItem).BeginInit();
		SuspendLayout();
		layoutControl.AllowCustomization = false;
		((System.Windows.Forms.Control)layoutControl).Controls.Add((System.Windows.Forms.Control)(object)formatCombo);
		((System.Windows.Forms.Control)layoutControl).Controls.Add((System.Windows.Forms.Control)(object)dateRangeCheck);
		((System.Windows.Forms.Control)layoutControl).Controls.Add((System.Windows.Forms.Control)(object)periodCheck);
		((System.Windows.Forms.Control)layoutControl).Controls.Add((System.Windows.Forms.Control)(object)allDatesCheck);
		((System.Windows.Forms.Control)layoutControl).Controls.Add((System.Windows.Forms.Control)(object)okButton);
		((System.Windows.Forms.Control)layoutControl).Controls.Add((System.Windows.Forms.Control)(object)endDateEdit);
		((System.Windows.Forms.Control)layoutControl).Controls.Add((System.Windows.Forms.Control)(object)startDateEdit);
		((System.Windows.Forms.Control)layoutControl).Dock = System.Windows.Forms.DockStyle.Fill;
		((System.Windows.Forms.Control)layoutControl).Location = new System.Drawing.Point(0, 0);
		((System.Windows.Forms.Control)layoutControl).Name = StringTable.LayoutControlName();
		layoutControl.Root = rootGroup;
		((System.Windows.Forms.Control)layoutControl).Size = new System.Drawing.Size(286, 313);
		((System.Windows.Forms.Control)layoutControl).TabIndex = 0;
		((System.Windows.Forms.Control)layoutControl).Text = StringTable.LayoutControlText();
		((System.Windows.Forms.Control)formatCombo).Location = new System.Drawing.Point(72, 108);
		((System.Windows.Forms.Control)formatCombo).Name = StringTable.FormatComboName();
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)formatCombo.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)formatCombo.Properties).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		((System.Windows.Forms.Control)formatCombo).Size = new System.Drawing.Size(202, 20);
		((DevExpress.XtraEditors.BaseControl)formatCombo).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl;
		((System.Windows.Forms.Control)formatCombo).TabIndex = 10;
		((System.Windows.Forms.Control)dateRangeCheck).Location = new System.Drawing.Point(12, 36);
		((System.Windows.Forms.Control)dateRangeCheck).Name = StringTable.DateRangeCheckName();
		((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)dateRangeCheck.Properties).Caption = StringTable.DateRangeCaption();
		dateRangeCheck.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
		dateRangeCheck.Properties.RadioGroupIndex = 1;
		((System.Windows.Forms.Control)dateRangeCheck).Size = new System.Drawing.Size(262, 20);
		((DevExpress.XtraEditors.BaseControl)dateRangeCheck).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl;
		((System.Windows.Forms.Control)dateRangeCheck).TabIndex = 9;
		((DevExpress.XtraEditors.BaseEdit)dateRangeCheck).TabStop = false;
		dateRangeCheck.CheckStateChanged += new System.EventHandler(DateRangeCheck_CheckStateChanged);
		((System.Windows.Forms.Control)periodCheck).Location = new System.Drawing.Point(253, 84);
		((System.Windows.Forms.Control)periodCheck).Name = StringTable.PeriodCheckName();
		((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)periodCheck.Properties).Caption = StringTable.Empty();
		((System.Windows.Forms.Control)periodCheck).Size = new System.Drawing.Size(21, 20);
		((DevExpress.XtraEditors.BaseControl)periodCheck).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl;
		((System.Windows.Forms.Control)periodCheck).TabIndex = 8;
		periodCheck.CheckStateChanged += new System.EventHandler(PeriodCheck_CheckStateChanged);
		((DevExpress.XtraEditors.BaseEdit)allDatesCheck).EditValue = true;
		((System.Windows.Forms.Control)allDatesCheck).Location = new System.Drawing.Point(12, 12);
		((System.Windows.Forms.Control)allDatesCheck).Name = StringTable.AllDatesCheckName();
		((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)allDatesCheck.Properties).Caption = StringTable.AllDatesText();
		allDatesCheck.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
		allDatesCheck.Properties.RadioGroupIndex = 1;
		((System.Windows.Forms.Control)allDatesCheck).Size = new System.Drawing.Size(262, 20);
		((DevExpress.XtraEditors.BaseControl)allDatesCheck).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl;
		((System.Windows.Forms.Control)allDatesCheck).TabIndex = 7;
		allDatesCheck.CheckStateChanged += new System.EventHandler(AllDatesCheck_CheckStateChanged);
		((System.Windows.Forms.Control)okButton).Location = new System.Drawing.Point(12, 279);
		((System.Windows.Forms.Control)okButton).Name = StringTable.OkButtonName();
		((System.Windows.Forms.Control)okButton).Size = new System.Drawing.Size(262, 22);
		((DevExpress.XtraEditors.BaseControl)okButton).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl;
		((System.Windows.Forms.Control)okButton).TabIndex = 6;
		((System.Windows.Forms.Control)okButton).Text = StringTable.OkButtonText();
		((System.Windows.Forms.Control)okButton).Click += new System.EventHandler(OkButton_Click);
		((DevExpress.XtraEditors.BaseEdit)endDateEdit).EditValue = null;
		((System.Windows.Forms.Control)endDateEdit).Location = new System.Drawing.Point(72, 84);
		((System.Windows.Forms.Control)endDateEdit).Name = StringTable.EndDateEditName();
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)endDateEdit.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)endDateEdit.Properties.CalendarTimeProperties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((System.Windows.Forms.Control)endDateEdit).Size = new System.Drawing.Size(177, 20);
		((DevExpress.XtraEditors.BaseControl)endDateEdit).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl;
		((System.Windows.Forms.Control)endDateEdit).TabIndex = 5;
		((DevExpress.XtraEditors.BaseEdit)startDateEdit).EditValue = null;
		((System.Windows.Forms.Control)startDateEdit).Location = new System.Drawing.Point(72, 60);
		((System.Windows.Forms.Control)startDateEdit).Name = StringTable.StartDateEditName();
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)startDateEdit.Properties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)startDateEdit.Properties.CalendarTimeProperties).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		((System.Windows.Forms.Control)startDateEdit).Size = new System.Drawing.Size(202, 20);
		((DevExpress.XtraEditors.BaseControl)startDateEdit).StyleController = (DevExpress.XtraEditors.IStyleController)(object)layoutControl;
		((System.Windows.Forms.Control)startDateEdit).TabIndex = 4;
		((DevExpress.XtraLayout.LayoutGroup)rootGroup).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		((DevExpress.XtraLayout.LayoutGroup)rootGroup).GroupBordersVisible = false;
		((DevExpress.XtraLayout.Utils.BaseItemCollection)rootGroup.Items).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[8] { emptySpaceItem, okButtonItem, allDatesItem, dateRangeItem, endDateItem, startDateItem, periodCheckItem, formatItem });
		((DevExpress.XtraLayout.BaseLayoutItem)rootGroup).Name = StringTable.RootGroupName();
		((DevExpress.XtraLayout.BaseLayoutItem)rootGroup).Size = new System.Drawing.Size(286, 313);
		((DevExpress.XtraLayout.BaseLayoutItem)rootGroup).TextVisible = false;
		((DevExpress.XtraLayout.LayoutControlItem)emptySpaceItem).AllowHotTrack = false;
		((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem).Location = new System.Drawing.Point(0, 120);
		((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem).Name = StringTable.EmptySpaceItemName();
		((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem).Size = new System.Drawing.Size(266, 147);
		((DevExpress.XtraLayout.BaseLayoutItem)emptySpaceItem).TextSize = new System.Drawing.Size(0, 0);
		okButtonItem.Control = okButton;
		((DevExpress.XtraLayout.BaseLayoutItem)okButtonItem).Location = new System.Drawing.Point(0, 267);
		((DevExpress.XtraLayout.BaseLayoutItem)okButtonItem).Name = StringTable.OkButtonItemName();
		((DevExpress.XtraLayout.BaseLayoutItem)okButtonItem).Size = new System.Drawing.Size(266, 26);
		((DevExpress.XtraLayout.BaseLayoutItem)okButtonItem).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)okButtonItem).TextVisible = false;
		allDatesItem.Control = allDatesCheck;
		((DevExpress.XtraLayout.BaseLayoutItem)allDatesItem).Location = new System.Drawing.Point(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)allDatesItem).Name = StringTable.AllDatesItemName();
		((DevExpress.XtraLayout.BaseLayoutItem)allDatesItem).Size = new System.Drawing.Size(266, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)allDatesItem).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)allDatesItem).TextVisible = false;
		dateRangeItem.Control = dateRangeCheck;
		((DevExpress.XtraLayout.BaseLayoutItem)dateRangeItem).Location = new System.Drawing.Point(0, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)dateRangeItem).Name = StringTable.DateRangeItemName();
		((DevExpress.XtraLayout.BaseLayoutItem)dateRangeItem).Size = new System.Drawing.Size(266, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)dateRangeItem).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)dateRangeItem).TextVisible = false;
		endDateItem.Control = endDateEdit;
		((DevExpress.XtraLayout.BaseLayoutItem)endDateItem).Location = new System.Drawing.Point(0, 72);
		((DevExpress.XtraLayout.BaseLayoutItem)endDateItem).Name = StringTable.EndDateItemName();
		((DevExpress.XtraLayout.BaseLayoutItem)endDateItem).Size = new System.Drawing.Size(241, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)endDateItem).Text = StringTable.EndDateItemText();
		((DevExpress.XtraLayout.BaseLayoutItem)endDateItem).TextSize = new System.Drawing.Size(48, 14);
		startDateItem.Control = startDateEdit;
		((DevExpress.XtraLayout.BaseLayoutItem)startDateItem).Location = new System.Drawing.Point(0, 48);
		((DevExpress.XtraLayout.BaseLayoutItem)startDateItem).Name = StringTable.StartDateItemName();
		((DevExpress.XtraLayout.BaseLayoutItem)startDateItem).Size = new System.Drawing.Size(266, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)startDateItem).Text = StringTable.StartDateItemText();
		((DevExpress.XtraLayout.BaseLayoutItem)startDateItem).TextSize = new System.Drawing.Size(48, 14);
		periodCheckItem.Control = (System.Windows.Forms.Control)(object)periodCheck;
		((DevExpress.XtraLayout.BaseLayoutItem)periodCheckItem).Location = new System.Drawing.Point(241, 72);
		((DevExpress.XtraLayout.BaseLayoutItem)periodCheckItem).Name = StringTable.PeriodCheckItemName();
		((DevExpress.XtraLayout.BaseLayoutItem)periodCheckItem).Size = new System.Drawing.Size(25, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)periodCheckItem).TextSize = new System.Drawing.Size(0, 0);
		((DevExpress.XtraLayout.BaseLayoutItem)periodCheckItem).TextVisible = false;
		formatItem.Control = (System.Windows.Forms.Control)(object)formatCombo;
		((DevExpress.XtraLayout.BaseLayoutItem)formatItem).Location = new System.Drawing.Point(0, 96);
		((DevExpress.XtraLayout.BaseLayoutItem)formatItem).Name = StringTable.FormatItemName();
		((DevExpress.XtraLayout.BaseLayoutItem)formatItem).Size = new System.Drawing.Size(266, 24);
		((DevExpress.XtraLayout.BaseLayoutItem)formatItem).Text = StringTable.FormatItemText();
		((DevExpress.XtraLayout.BaseLayoutItem)formatItem).TextSize = new System.Drawing.Size(48, 14);
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(286, 313);
		base.Controls.Add((System.Windows.Forms.Control)layoutControl);
		base.IconOptions.ShowIcon = false;
		((DevExpress.LookAndFeel.UserLookAndFeel)base.LookAndFeel).SkinName = StringTable.SkinName();
		((DevExpress.LookAndFeel.UserLookAndFeel)base.LookAndFeel).UseDefaultLookAndFeel = false;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.FormName();
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = StringTable.FormText();
		((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
		((System.Windows.Forms.Control)layoutControl).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)formatCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)dateRangeCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)periodCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)allDatesCheck.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)endDateEdit.Properties.CalendarTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)endDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)startDateEdit.Properties.CalendarTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)startDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)rootGroup).EndInit();
		((System.ComponentModel.ISupportInitialize)emptySpaceItem).EndInit();
		((System.ComponentModel.ISupportInitialize)okButtonItem).EndInit();
		((System.ComponentModel.ISupportInitialize)allDatesItem).EndInit();
		((System.ComponentModel.ISupportInitialize)dateRangeItem).EndInit();
		((System.ComponentModel.ISupportInitialize)endDateItem).EndInit();
		((System.ComponentModel.ISupportInitialize)startDateItem).EndInit();
		((System.ComponentModel.ISupportInitialize)periodCheckItem).EndInit();
		((System.ComponentModel.ISupportInitialize)formatItem).EndInit();
		ResumeLayout(false);
	}
}
