/*
 * Collects export options in a DevExpress dialog and turns them into an export request plus a
 * title list. The constructors seed private fields from Basis.LocalConf and from an optional
 * incoming request. At Load the captions are translated and OnLoadDatas pushes those fields into
 * paired radio check boxes, whose handlers then write each click back into the fields. The two
 * date editors are cross-named: dtEditEnd holds the start date and dtEditStart the end, and
 * ConstrainEndDate keeps the end at least a day later. On OK the inputs are checked, some options
 * are saved to LocalConf, and NewReq, NewTitles and ExportOption are filled before the dialog
 * closes.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using GalmeDor;
#endregion

namespace LanvoVia;

// 数据导出选项对话框
public class EVRIVOExportOption : XtraForm
{
    /// <summary>
    ///     是否刷新列表头
    /// </summary>
    private bool _blnRefreshTitle;

    /// <summary>
    ///     空值填充方式
    /// </summary>
    private NULL_VALUE_FILL_TYPE _fillType;

    /// <summary>
    ///     空值显示方式
    /// </summary>
    private NULL_VALUE_SHOW_TYPE _nullType;

    /// <summary>
    ///     自定义空值显示内容
    /// </summary>
    private string _strCustCaption;

    /// <summary>
    ///     是否自动清除底层数据
    /// </summary>
    private bool _isAutoClean;

    /// <summary>
    ///     是否完全更新
    /// </summary>
    private bool _isFullUpdate;

    /// <summary>
    ///     时间范围类型
    /// </summary>
    private DATE_RANGE_TYPE _remDateRangeType;

    /// <summary>
    ///     时间格式类型
    /// </summary>
    private DATE_FORMAT_TYPE _remDateType;

    /// <summary>
    ///     传入的请求参数
    /// </summary>
    private proReqExportQuotaData _originalRequest;

    // 语言初始化控件
    private LangMan _evrivoLang;

    private IContainer components;

    /// <summary>
    /// Paired with chkOptionIncUpdate in radio group 32. Its handler sets _isFullUpdate and
    /// re-enables auto clean.
    /// </summary>
    private CheckEdit chkOptionFullUpdate;
    private CheckEdit chkFillNone;
    private CheckEdit chkFillLast;
    private CheckEdit chkNullCustom;
    private CheckEdit chkNullHLine;
    /// <summary>
    /// Starts disabled in the designer and is enabled only while full update is chosen.
    /// </summary>
    private CheckEdit chkOptionAutoClean;
    private CheckEdit chkOptionIncUpdate;
    private CheckEdit chkTitleNoRefresh;
    private CheckEdit chkNullVaa;
    private CheckEdit chkTitleRefresh;
    private LabelControl lblTopTip;
    private LabelControl lblBottomTip;
    private SimpleButton SingleOkBtn;
    /// <summary>
    /// Enabled only while the custom null option is checked. Its text goes to _strCustCaption on
    /// each edit.
    /// </summary>
    private TextEdit txtCustContent;
    private EmptySpaceItem emptySpaceItem2;
    private EmptySpaceItem emptySpaceItem1;
    private EmptySpaceItem emptySpaceItem3;
    private EmptySpaceItem slpItemBtn;
    private LayoutControl layoutControlMain;
    private LayoutControlGroup layoutControlGroupMain;
    private LayoutControlItem itemUnused5;
    private LayoutControlItem itemUnused1;
    private LayoutControlItem itemUnused2;
    private LayoutControlItem itemUnused3;
    private LayoutControlItem itemUnused4;
    private LayoutControlItem itemUnused6;
    private LayoutControlItem itemUnused8;
    private LayoutControlItem itemUnused7;
    private LayoutControlItem itemOkBtn;
    private LayoutControlItem itemTopTip;
    private LayoutControlItem itemBottomTip;
    private SimpleLabelItem simpleLabelItem1;
    private SimpleLabelItem simpleLabelItem2;
    private CheckEdit chkCellLinkDirect;
    private CheckEdit chkCellLinkJump;
    /// <summary>
    /// Forms radio group 12 with chkOrderBYDesc. It starts checked in the designer and is set from
    /// the request's sort at load.
    /// </summary>
    private CheckEdit chkOrderBYAsc;
    private CheckEdit chkOrderBYDesc;
    /// <summary>
    /// Forms radio group 11 with chkDirectionV. It is changed at load only when the request asks
    /// for vertical.
    /// </summary>
    private CheckEdit chkDirectionV;
    private CheckEdit chkDirectionH;
    private SimpleSeparator simpleSeparator1;
    private SimpleSeparator simpleSeparator2;
    private LayoutControl layoutCellLink;
    private LayoutControlGroup layoutCellLinkGroup;
    private LayoutControlItem itemCellLinkJump;
    private LayoutControlItem itemCellLinkDirect;
    private GroupControl grpCellLink;
    private GroupControl grpUpdate;
    private LayoutControl layoutUpdate;
    private LayoutControlGroup layoutUpdateGroup;
    private LayoutControl layoutFill;
    private LayoutControlGroup layoutFillGroup;
    private LayoutControlItem itemFillNone;
    private LayoutControlItem itemFillLast;
    private LayoutControl layoutSort;
    private LayoutControlGroup layoutSortGroup;
    private LayoutControlItem itemOrderByAsc;
    private LayoutControlItem itemOrderByDesc;
    private LayoutControl layoutDirection;
    private LayoutControlGroup layoutDirectionGroup;
    private LayoutControlItem itemDirectionH;
    private LayoutControlItem itemDirectionV;
    private LayoutControl layoutTitleRefresh;
    private LayoutControlGroup layoutTitleRefreshGroup;
    private LayoutControlItem itemTitleNoRefresh;
    private LayoutControlItem itemTitleRefresh;
    private LayoutControlItem itemFullUpdate;
    private LayoutControlItem itemIncUpdate;
    private GroupControl grpTitleRefresh;
    private GroupControl grpDirection;
    private GroupControl grpSort;
    private GroupControl grpNull2;
    private GroupControl grpNull;
    private LayoutControl layoutNull;
    private LayoutControlGroup layoutNullGroup;
    private GroupControl grpTitles;
    private LayoutControlItem itemNullHLine;
    private LayoutControlItem itemNullVaa;
    private LayoutControlItem itemCustContent;
    private LayoutControlItem itemNullCustom;
    private LayoutControlItem itemGrpCellLink;
    private LayoutControlItem itemGrpUpdate;
    private LayoutControlItem itemGrpTitleRefresh;
    private LayoutControlItem itemGrpDirection;
    private LayoutControlItem itemGrpSort;
    private LayoutControlItem itemGrpNull2;
    private LayoutControlItem itemGrpNull;
    private LayoutControlItem itemAutoClean;
    private LayoutControl layoutTitles;
    /// <summary>
    /// The seven title boxes map one to one onto the entries GetTitles builds, with showOrder 10 to
    /// 70; this one is 70.
    /// </summary>
    private CheckEdit chkTitlePrimal;
    private CheckEdit chkTitleZhichu;
    private CheckEdit chkTitleBizh;
    private CheckEdit chkTitleYsf;
    private CheckEdit chkTitleShishi;
    private CheckEdit chkTitleZbse;
    private CheckEdit chkTitleTime;
    private LayoutControlGroup layoutTitlesGroup;
    private LayoutControlItem itemTitleZbse;
    private LayoutControlItem itemTitleTime;
    private LayoutControlItem itemTitleYsf;
    private LayoutControlItem itemTitleZhichu;
    private LayoutControlItem itemTitleShishi;
    private LayoutControlItem itemTitleBizh;
    private LayoutControlItem itemTitlePrimal;
    private LayoutControl layoutTime;
    /// <summary>
    /// Holds two example dates. Index 0 selects day format and index 1 selects year-month.
    /// </summary>
    private ComboBoxEdit cboTimeSelMode;
    /// <summary>
    /// chkTimeDesc and chkTimeRange form radio group 1. chkTimeRow sits outside that group and only
    /// adds the interval on top of 指定时间.
    /// </summary>
    private CheckEdit chkTimeRange;
    private CheckEdit chkTimeRow;
    private CheckEdit chkTimeDesc;
    /// <summary>
    /// Labelled 截至时间 and written to endDt. ConstrainEndDate keeps its minimum one day after
    /// dtEditEnd.
    /// </summary>
    private DateEdit dtEditStart;
    /// <summary>
    /// Labelled 起始时间 and written to startDt in both Desc and Range modes.
    /// </summary>
    private DateEdit dtEditEnd;
    private LayoutControlGroup layoutTimeGroup;
    private LayoutControlItem itemTimeDesc;
    private LayoutControlItem itemTimeRange;
    private LayoutControlItem itemDateStart;
    private LayoutControlItem itemDateEnd;
    private LayoutControlItem itemTimeRow;
    private LayoutControlItem itemTimeSelMode;
    private GroupControl grpTimeBase;
    private LayoutControlItem itemGrpTimeBase;
    private LayoutControlItem itemGrpTitles;

    /// <summary>
    ///     返回值
    /// </summary>
    public proReqExportQuotaData NewReq { get; private set; }

    /// <summary>
    ///     返回值
    /// </summary>
    public List<TitleInfo> NewTitles { get; private set; }

    /// <summary>
    ///     导出时带选项的载体
    /// </summary>
    public ProExportDataWithOption ExportOption { get; private set; }

    /// <summary>
    ///     是否刷新列表头
    /// </summary>
    public bool IsTitleRefresh => _blnRefreshTitle;

    /// <summary>
    ///     排序方式，默认升序
    /// </summary>
    private SORT_TYPE _orderBy = SORT_TYPE.Asc;

    /// <summary>
    ///     时间范围startDt
    /// </summary>
    private string _originalStartDt = string.Empty;

    /// <summary>
    ///     时间范围endDt
    /// </summary>
    private string _originalEndDt = string.Empty;


    public EVRIVOExportOption()
    {
        // 本地化
        _evrivoLang = Basis.EVRIVOBaseLang;

        // The saved null display type decides which radio box OnLoadDatas checks and whether the
        // custom text is restored.
        _nullType = Basis.LocalConf.OptionNullType;
        // The custom null text is only restored when custom display was the saved choice. For
        // other types the text box starts empty.
        if (_nullType == NULL_VALUE_SHOW_TYPE.DefContent) _strCustCaption = Basis.LocalConf.OptionNullText;

        // The remaining saved options are copied into fields before InitializeComponent.
        // OnLoadDatas later uses them to override the designer's default check states.
        _fillType = Basis.LocalConf.OptionNullAs;
        _blnRefreshTitle = Basis.LocalConf.OptionTitleRefresh;
        _isAutoClean = Basis.LocalConf.OptionAutoClean;
        _isFullUpdate = Basis.LocalConf.OptionFullUpdate;
        InitializeComponent();
        // Attached before Load, so setting SelectedIndex in OnLoadDatas runs this handler and
        // rewrites _remDateType from the index. A loaded YM maps to index 1 and comes back as YM;
        // any other loaded value maps to index 0 and comes back as YD.
        cboTimeSelMode.SelectedIndexChanged += CboTimeSelModeSelectedIndexChanged;
        // Every change of the start editor, whether from code or from the user, re-runs
        // ConstrainEndDate. This includes the saved start date set during Load.
        dtEditEnd.EditValueChanged += DTEditEnd_EditValueChanged;
        // Each dialog instance subscribes to this shared event, and the FormClosing handler
        // removes the subscription again.
        Basis.UserChanged += OnUserChanged;
    }

    /// <summary>
    /// this() runs first, so the saved config options are loaded even when req is null. In that
    /// case the time and sort fields keep their defaults of ALL-equivalent and ascending.
    /// </summary>
    public EVRIVOExportOption(proReqExportQuotaData req) : this()
    {
        // With no request, _originalRequest stays null. BuildRequest then creates a fresh request,
        // and the direction box keeps its horizontal designer default.
        if (req == null) return;

        // Kept for BuildRequest. Its time type, format, sort and both date strings seed the fields
        // that OnLoadDatas shows.
        _originalRequest = req;
        _remDateRangeType = req.timeType;
        _remDateType = req.timeFmt;
        _orderBy = req.dataSort;
        _originalStartDt = req.startDt;
        _originalEndDt = req.endDt;
    }

    /// <summary>
    /// Handler for Basis.UserChanged. The two flags tell whether the user and the token are
    /// unchanged.
    /// </summary>
    private void OnUserChanged(bool isSameUser, bool isSameToken)
    {
        // Without a user name or token the form state is updated immediately. Otherwise it is
        // updated only when the user or the token has changed.
        if (string.IsNullOrEmpty(Basis.EVRIVOBaseUsername) || string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
        {
            Common.SetFormEnabled(this);
            return;
        }

        if (!isSameUser || !isSameToken)
            Common.SetFormEnabled(this);
    }

    /// <summary>
    /// Runs when the form is first shown. Captions are translated first, then the saved state is
    /// pushed into the controls and the time handlers are attached.
    /// </summary>
    private void ExportOption_Load(object sender, EventArgs e)
    {
        OnLoadLANG();
        OnLoadDatas();
    }


    /// <summary>
    ///     初始化语言
    /// </summary>
    private void OnLoadLANG()
    {
        // Every caption is translated in place at load. Calling this twice would pass already
        // translated text to TransText again.
        Text = TransLANG(Text);
        lblBottomTip.Text = TransLANG(lblBottomTip.Text);
        lblTopTip.Text = TransLANG(lblTopTip.Text);
        chkOptionFullUpdate.Text = TransLANG(chkOptionFullUpdate.Text);
        chkOptionIncUpdate.Text = TransLANG(chkOptionIncUpdate.Text);
        chkTitleNoRefresh.Text = TransLANG(chkTitleNoRefresh.Text);
        chkTitleRefresh.Text = TransLANG(chkTitleRefresh.Text);
        chkOptionAutoClean.Text = TransLANG(chkOptionAutoClean.Text);
        chkFillNone.Text = TransLANG(chkFillNone.Text);
        chkFillLast.Text = TransLANG(chkFillLast.Text);
        chkNullHLine.Text = TransLANG(chkNullHLine.Text);
        chkNullCustom.Text = TransLANG(chkNullCustom.Text);
        // The title, time, sort, direction and cell link boxes are not translated here. GetTitles
        // translates the title captions when it builds its result.
        SingleOkBtn.Text = TransLANG(SingleOkBtn.Text);
    }

    /// <summary>
    ///     翻译文本
    /// </summary>
    private string TransLANG(string str)
    {
        // Without a language manager the designer text is used as-is.
        if (_evrivoLang != null) return _evrivoLang.TransText(str);

        return str;
    }


    /// <summary>
    ///     加载数据，包括返回值参数，显示配置
    /// </summary>
    private void OnLoadDatas()
    {
        // The combo items are today's date formatted with each pattern, so the user picks a format
        // by its example output rather than by name.
        var daySample = DateTime.Now.ToString(Basis.LocalConf.SEL_DMY_TAG);
        var monthSample = DateTime.Now.ToString(Basis.LocalConf.SEL_YM_TAG);

        // Clearing first keeps exactly two items, so index 0 and index 1 mean day and year-month.
        cboTimeSelMode.Properties.Items.Clear();
        cboTimeSelMode.Properties.Items.Add(daySample);
        cboTimeSelMode.Properties.Items.Add(monthSample);

        // Index 0 is day format and index 1 is year-month, matching the item order added above and
        // the mapping in CboTimeSelModeSelectedIndexChanged.
        cboTimeSelMode.SelectedIndex = _remDateType == DATE_FORMAT_TYPE.YM ? 1 : 0;

        // Both date editors get the mask for the loaded format before any date is set. The index
        // change above may already have applied it through the combo handler.
        ApplyDateMask();
        // This runs before the saved dates are set. Assigning dtEditEnd below fires
        // DTEditEnd_EditValueChanged, which runs it again with the real start date. In Range mode
        // that second call may move dtEditStart, but the assignment after it then overwrites
        // dtEditStart with the saved end date.
        ConstrainEndDate();

        // The time boxes are set directly from the loaded type while their handlers are still
        // detached. For Desc, 指定时间 is checked, the start editor enabled, the end editor disabled
        // and the interval box unchecked. For Range, every box except 全部 is checked and both
        // editors are enabled.
        chkTimeDesc.Checked = _remDateRangeType == DATE_RANGE_TYPE.ALL;
        chkTimeRange.Checked = _remDateRangeType != DATE_RANGE_TYPE.ALL;
        dtEditEnd.Enabled = _remDateRangeType != DATE_RANGE_TYPE.ALL;
        dtEditStart.Enabled = _remDateRangeType == DATE_RANGE_TYPE.Range;
        chkTimeRow.Checked = _remDateRangeType == DATE_RANGE_TYPE.Range;

        // 显示控件
        if (DateTime.TryParse(_originalStartDt, out var startDate)) dtEditEnd.EditValue = startDate;

        // As in BuildRequest, the saved end date goes to dtEditStart. A string that TryParse
        // rejects leaves that editor at its designer value of null.
        if (DateTime.TryParse(_originalEndDt, out var endDate)) dtEditStart.EditValue = endDate;

        // Sort shows the incoming request's value, or ascending when no request was given.
        chkOrderBYAsc.Checked = _orderBy == SORT_TYPE.Asc;
        chkOrderBYDesc.Checked = _orderBy != SORT_TYPE.Asc;

        // Only vertical is set here. In every other case the horizontal box keeps its designer
        // check.
        if (_originalRequest != null && _originalRequest.Direction == ORIENTATION_TYPE.Vert) chkDirectionV.Checked = true;

        switch (_nullType)
        {
            case NULL_VALUE_SHOW_TYPE.HLine:
                chkNullHLine.Checked = true;
                break;

            case NULL_VALUE_SHOW_TYPE.VAA:
                chkNullVaa.Checked = true;
                break;

            case NULL_VALUE_SHOW_TYPE.DefContent:
            // Unknown saved types fall back to custom display and show the saved text.
            default:
                chkNullCustom.Checked = true;
                // _strCustCaption is filled only for a saved DefContent. An unknown saved type
                // therefore reaches this branch with it null and shows an empty box.
                txtCustContent.EditValue = _strCustCaption;
                break;
        }

        // No default branch: an unknown fill type keeps the designer default, where "空" is
        // checked, while _fillType keeps the loaded value.
        switch (_fillType)
        {
            case NULL_VALUE_FILL_TYPE.NO:
                chkFillNone.Checked = true;
                break;

            case NULL_VALUE_FILL_TYPE.Last:
                chkFillLast.Checked = true;
                break;
        }

        // One box of the pair is checked explicitly, so the saved flag, not the designer default
        // of 不刷新, decides which option is shown.
        if (_blnRefreshTitle)
            chkTitleRefresh.Checked = true;
        else
            chkTitleNoRefresh.Checked = true;

        // The checkbox is set explicitly both ways so its handler writes back the saved flag.
        if (_isAutoClean)
            chkOptionAutoClean.Checked = true;
        else
            chkOptionAutoClean.Checked = false;

        // Checking incremental update clears and disables auto clean through its handler. A saved
        // auto clean flag therefore only survives when full update is saved.
        if (_isFullUpdate)
            chkOptionFullUpdate.Checked = true;
        else
            chkOptionIncUpdate.Checked = true;
        // The time handlers are attached only after the initial state is set. Otherwise setting
        // Checked above would run ApplyDateRangeControls and overwrite the loaded dates.
        chkTimeDesc.CheckStateChanged += ChkTimeDesc_CheckStateChanged;
        chkTimeRange.CheckStateChanged += ChkTimeRange_CheckStateChanged;
        chkTimeRow.CheckStateChanged += ChkTimeRow_CheckStateChanged;
    }

    #region 确定按钮

    /// <summary>
    ///     确定按钮点击
    /// </summary>
    private void SingleOkBtn_Click(object sender, EventArgs e)
    {
        #region 起始时间检测

        // Range mode only: the export is refused unless the date in dtEditStart is at least one
        // day after the one in dtEditEnd. A start on the 10th therefore needs an end on the 11th
        // or later.
        if (_remDateRangeType == DATE_RANGE_TYPE.Range)
            if (dtEditStart.DateTime.Date <= dtEditEnd.DateTime.Date)
            {
                // The warning text and its title both go through TransLANG. Returning here leaves
                // DialogResult unset and saves nothing.
                XtraMessageBox.Show(this, TransLANG(Basis.LocalConf.DATE_RANGE_CEHCK_TIP),
                    TransLANG(Basis.LocalConf.CHECK_PARAM_FAIL), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

        #endregion

        var nullText = string.Empty;
        if (_nullType == NULL_VALUE_SHOW_TYPE.DefContent)
        {
            // Custom display with empty text is rejected before anything is saved, and the dialog
            // stays open.
            if (string.IsNullOrEmpty(_strCustCaption))
            {
                // Only the first part of the message is translated; the second part is appended as
                // it stands.
                XtraMessageBox.Show(this,
                    TransLANG(Basis.LocalConf.USAGE_CONTENT_RESULT_SHOW_TYPE) +
                    Basis.LocalConf.USAGE_CONTENT_RESULT_SHOW_TYPE1);
                return;
            }

            nullText = _strCustCaption;
        }
        else
        {
            // For built-in display types the stored null text is the enum's string form, not the
            // user's custom text.
            nullText = _nullType.EnumToStr();
        }

        // 记录
        Basis.LocalConf.OptionNullType = _nullType;
        // Only the null, fill, title refresh, auto clean and update options are saved. Time, sort
        // and direction go only into the request.
        Basis.LocalConf.OptionNullText = nullText;
        Basis.LocalConf.OptionNullAs = _fillType;
        Basis.LocalConf.OptionTitleRefresh = _blnRefreshTitle;
        Basis.LocalConf.OptionAutoClean = _isAutoClean;
        Basis.LocalConf.OptionFullUpdate = _isFullUpdate;

        // BuildRequest runs after the checks, so a Range request always has an end day at least
        // one day after its start day.
        NewReq = BuildRequest();
        // The titles do not depend on the request. Both are bundled into ExportOption below.
        NewTitles = GetTitles();
        ExportOption = new ProExportDataWithOption
        {
            ExportTitles = NewTitles,
            ExportIndicators = NewReq
        };

        // Setting DialogResult before Close lets ShowDialog callers read OK. Closing any other way
        // leaves NewReq, NewTitles and ExportOption null.
        DialogResult = DialogResult.OK;
        Close();
    }

    #endregion


    #region 空值显示事件

    /// <summary>
    ///     空值显示事件
    /// </summary>
    private void ChkNullVaa_CheckedChanged(object sender, EventArgs e)
    {
        // Unchecking is ignored. The box that becomes checked in the same radio group sets
        // _nullType, so only check events change the field.
        if (!chkNullVaa.Checked) return;

        _nullType = NULL_VALUE_SHOW_TYPE.VAA;
    }

    /// <summary>
    ///     空值显示事件
    /// </summary>
    private void ChkNullHLine_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkNullHLine.Checked) return;

        _nullType = NULL_VALUE_SHOW_TYPE.HLine;
    }

    /// <summary>
    ///     空值显示事件
    /// </summary>
    private void ChkNullCustom_CheckedChanged(object sender, EventArgs e)
    {
        // The text box follows the custom option whether it is checked or unchecked. The type
        // itself changes only on check.
        txtCustContent.Enabled = chkNullCustom.Checked;
        if (!chkNullCustom.Checked) return;

        _nullType = NULL_VALUE_SHOW_TYPE.DefContent;
    }

    #endregion


    /// <summary>
    ///     自定义空值的值
    /// </summary>
    private void TxtCustContent_EditValueChanged(object sender, EventArgs e)
    {
        // Every edit updates _strCustCaption, which the OK check and BuildRequest both read. Text
        // left in the box after switching to another null type stays in the field but is not sent.
        _strCustCaption = txtCustContent.EditValue.ToString();
    }

    /// <summary>
    ///     空值填充事件
    /// </summary>
    private void ChkFillNone_CheckedChanged(object sender, EventArgs e)
    {
        // Same pattern as the null display handlers: only the box that becomes checked writes
        // _fillType.
        if (!chkFillNone.Checked) return;

        _fillType = NULL_VALUE_FILL_TYPE.NO;
    }

    /// <summary>
    ///     空值填充事件
    /// </summary>
    private void ChkFillLast_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkFillLast.Checked) return;

        _fillType = NULL_VALUE_FILL_TYPE.Last;
    }

    /// <summary>
    ///     不刷新表头选项事件
    /// </summary>
    private void ChkTitleNoRefresh_CheckedChanged(object sender, EventArgs e)
    {
        // Title refresh pair: only the box that becomes checked sets the flag that IsTitleRefresh
        // exposes and that OK saves.
        if (!chkTitleNoRefresh.Checked) return;

        _blnRefreshTitle = false;
    }


    /// <summary>
    ///     刷新表头选项事件
    /// </summary>
    private void ChkTitleRefresh_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkTitleRefresh.Checked) return;

        _blnRefreshTitle = true;
    }

    /// <summary>
    ///     自动清除底层数据事件
    /// </summary>
    private void ChkOptionAutoClean_CheckedChanged(object sender, EventArgs e)
    {
        // Follows both check and uncheck, including the uncheck that
        // ChkOptionIncUpdate_CheckedChanged forces.
        _isAutoClean = chkOptionAutoClean.Checked;
    }

    /// <summary>
    ///     完全更新事件
    /// </summary>
    private void ChkOptionFullUpdate_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkOptionFullUpdate.Checked) return;

        _isFullUpdate = true;
        // Full update only re-enables auto clean. The previous checked state is not restored.
        chkOptionAutoClean.Enabled = true;
    }

    /// <summary>
    ///     非完全更新事件
    /// </summary>
    private void ChkOptionIncUpdate_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkOptionIncUpdate.Checked) return;
        _isFullUpdate = false;
        // Auto clean is only possible with full update. Switching to incremental clears and locks
        // it, and the handler of the auto clean box also resets _isAutoClean.
        chkOptionAutoClean.Checked = false;
        // Disabled after being unchecked, so the box cannot be turned on again until full update
        // is chosen.
        chkOptionAutoClean.Enabled = false;
    }

    private void EVRIVOExportOption_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Basis.UserChanged is a shared event. Detaching here keeps the closed form from being
        // called and kept alive by it.
        Basis.UserChanged -= OnUserChanged;
    }


    /// <summary>
    ///     全部时间选项事件
    /// </summary>
    private void ChkTimeDesc_CheckStateChanged(object sender, EventArgs e)
    {
        // Only the box that becomes checked acts. The radio group unchecks the others, and their
        // handlers return early, so each click sets the range type once.
        if (!chkTimeDesc.Checked) return;

        // Past the guard the box is checked, so this line always yields ALL.
        _remDateRangeType = chkTimeDesc.Checked ? DATE_RANGE_TYPE.ALL : DATE_RANGE_TYPE.Desc;

        // With empty strings the editors keep their dates. The call redraws the boxes and enabled
        // states for the new type and re-runs ConstrainEndDate.
        ApplyDateRangeControls(string.Empty, string.Empty, false);
    }

    /// <summary>
    ///     指定时间选项事件
    /// </summary>
    private void ChkTimeRange_CheckStateChanged(object sender, EventArgs e)
    {
        if (!chkTimeRange.Checked) return;

        // Past the guard this line always yields Desc. Choosing 指定时间 therefore starts in
        // single-date mode, and ApplyDateRangeControls clears the interval box.
        _remDateRangeType = chkTimeRange.Checked ? DATE_RANGE_TYPE.Desc : DATE_RANGE_TYPE.ALL;


        ApplyDateRangeControls(string.Empty, string.Empty, false);
    }

    /// <summary>
    ///     区间控件事件
    /// </summary>
    private void ChkTimeRow_CheckStateChanged(object sender, EventArgs e)
    {
        // The interval box only counts while "指定时间" is selected. Under "全部" toggling it leaves the
        // range type at ALL.
        if (!chkTimeRange.Checked) return;

        // Under 指定时间, checking the box gives Range and enables the end editor. Unchecking it gives
        // Desc and disables the end editor again.
        _remDateRangeType = chkTimeRow.Checked ? DATE_RANGE_TYPE.Range : DATE_RANGE_TYPE.Desc;


        ApplyDateRangeControls(string.Empty, string.Empty, false);
    }

    /// <summary>
    ///     初始化控件状态
    /// </summary>
    private void ApplyDateRangeControls(string strStartDt, string strEndDt, bool canRefresh = false)
    {
        // Both editors are re-masked for the current _remDateType before any date is written
        // below.
        ApplyDateMask();

        switch (_remDateRangeType)
        {
            // RANGE
            case DATE_RANGE_TYPE.Range:
                chkTimeDesc.Checked = false;
                chkTimeRange.Checked = true;
                chkTimeRow.Checked = true;
                dtEditStart.Enabled = true;
                dtEditEnd.Enabled = true;

                // Every caller in this class passes empty strings, so both parse branches are
                // skipped and the editors keep their dates. A parsable start string would go to
                // dtEditEnd, the start editor.
                if (!string.IsNullOrEmpty(strStartDt) && DateTime.TryParse(strStartDt, out var dtStartTmp))
                    dtEditEnd.DateTime = dtStartTmp;

                if (!string.IsNullOrEmpty(strEndDt) && DateTime.TryParse(strEndDt, out var dtEndTmp))
                {
                    dtEditStart.DateTime = dtEndTmp;
                    chkTimeRow.Checked = true;
                }

                break;

            // SINGLE
            case DATE_RANGE_TYPE.Desc:
                chkTimeDesc.Checked = false;
                chkTimeRange.Checked = true;
                dtEditEnd.Enabled = true;
                // Desc re-enables the interval box that ALL disabled. The start editor stays
                // enabled and the end editor is disabled.
                chkTimeRow.Enabled = true;
                chkTimeRow.Checked = false;
                dtEditStart.Enabled = false;

                if (!string.IsNullOrEmpty(strStartDt) && DateTime.TryParse(strStartDt, out var dtSingleTmp))
                    dtEditEnd.DateTime = dtSingleTmp;

                break;
            // 全部
            case DATE_RANGE_TYPE.ALL:
            // Unknown range types are shown as ALL, and every date editor is disabled.
            default:
                chkTimeDesc.Checked = true;
                chkTimeRange.Checked = false;
                dtEditEnd.Enabled = false;
                // chkTimeRange was cleared just before this line. Any row handler this change
                // fires therefore returns at its guard, and ALL is kept.
                chkTimeRow.Checked = false;
                chkTimeRow.Enabled = false;
                dtEditStart.Enabled = false;
                break;
        }

        // Re-run after the mode change, so entering Range at once moves an end date that is not
        // after the start. With the start on the 10th and the end on the 8th, the end becomes the
        // 11th.
        ConstrainEndDate();
    }

    /// <summary>
    ///     下拉事件
    /// </summary>
    private void CboTimeSelModeSelectedIndexChanged(object sender, EventArgs e)
    {
        // Any index other than 1, including -1 when nothing is selected, counts as day format.
        _remDateType = cboTimeSelMode.SelectedIndex == 1 ? DATE_FORMAT_TYPE.YM : DATE_FORMAT_TYPE.YD;

        // Re-masks both editors at once, so the dates shown switch between day and year-month
        // form.
        ApplyDateMask();
    }

    /// <summary>
    ///     设置时间选择控件
    /// </summary>
    private void ApplyDateMask()
    {
        // Both editors always share one mask, so start and end display in the same format.
        var strMask = _remDateType == DATE_FORMAT_TYPE.YM ? Basis.LocalConf.SEL_YM_TAG : Basis.LocalConf.SEL_DMY_TAG;

        // Display format, edit format and mask all use the same pattern, so a date looks the same
        // while shown and while typed.
        dtEditEnd.Properties.DisplayFormat.FormatType = FormatType.DateTime;
        dtEditEnd.Properties.DisplayFormat.FormatString = strMask;
        dtEditEnd.Properties.EditFormat.FormatType = FormatType.DateTime;
        dtEditEnd.Properties.EditFormat.FormatString = strMask;
        dtEditEnd.Properties.Mask.EditMask = strMask;
        dtEditEnd.Properties.Mask.UseMaskAsDisplayFormat = true;

        dtEditStart.Properties.DisplayFormat.FormatType = FormatType.DateTime;
        dtEditStart.Properties.DisplayFormat.FormatString = strMask;
        dtEditStart.Properties.EditFormat.FormatType = FormatType.DateTime;
        dtEditStart.Properties.EditFormat.FormatString = strMask;
        dtEditStart.Properties.Mask.EditMask = strMask;
        dtEditStart.Properties.Mask.UseMaskAsDisplayFormat = true;
    }

    /// <summary>
    ///     起始时间变化
    /// </summary>
    private void DTEditEnd_EditValueChanged(object sender, EventArgs e)
    {
        // The end editor's lower limit and, in Range mode, its value follow each change of the
        // start editor.
        ConstrainEndDate();
    }

    /// <summary>
    /// Called at load, after each mode change and after each start date change. It writes only to
    /// dtEditStart, so it never moves the start date.
    /// </summary>
    private void ConstrainEndDate()
    {
        // The lower limit of dtEditStart always follows dtEditEnd plus one day. A start on the
        // 10th makes the 11th the earliest end the calendar accepts.
        dtEditStart.Properties.MinValue = dtEditEnd.DateTime.Date.AddDays(1);

        // In Range mode an end date that is too early is moved to start + 1 day. The check at OK
        // then passes unless the user edits past the minimum.
        if (_remDateRangeType == DATE_RANGE_TYPE.Range)
            if (dtEditStart.DateTime.Date <= dtEditEnd.DateTime.Date)
                dtEditStart.DateTime = dtEditEnd.DateTime.Date.AddDays(1);
    }

    /// <summary>
    ///     获取返回值，空值，时间，补偿，排序
    /// </summary>
    private proReqExportQuotaData BuildRequest()
    {
        // The request given to the constructor is filled in place and returned, so the caller's
        // object carries the new settings too. Without one, a fresh request is built.
        var request = _originalRequest ?? new proReqExportQuotaData();

        // Type and format come from the fields that the handlers keep current, not from the boxes.
        request.timeType = _remDateRangeType;
        request.timeFmt = _remDateType;
        // Sort and direction are read straight from the radio boxes, not from _orderBy. There
        // are no handlers on these boxes.
        request.dataSort = chkOrderBYAsc.Checked ? SORT_TYPE.Asc : SORT_TYPE.Desc;
        // Anything other than a checked horizontal box, including both boxes unchecked, is sent as
        // vertical.
        request.Direction = chkDirectionH.Checked
            ? ORIENTATION_TYPE.Horizy
            : ORIENTATION_TYPE.Vert;

        // No default branch: an unknown range type leaves startDt and endDt as they were in the
        // reused request.
        switch (_remDateRangeType)
        {
            case DATE_RANGE_TYPE.ALL:
                request.startDt = string.Empty;
                request.endDt = string.Empty;
                break;

            case DATE_RANGE_TYPE.Desc:
                // Single-date mode sends only startDt, taken from dtEditEnd, and leaves endDt
                // empty.
                request.startDt =
                    dtEditEnd.DateTime.ToString(Basis.LocalConf.SEL_DMY_TAG,
                        DateTimeFormatInfo.InvariantInfo);
                request.endDt = string.Empty;
                break;

            // dtEditEnd (labelled start) becomes startDt and dtEditStart (labelled end) becomes
            // endDt. OnLoadDatas and ApplyDateRangeControls read them back the same crossed way, so
            // swap all of these places together or none.
            case DATE_RANGE_TYPE.Range:
                // Both dates use the day pattern and the invariant culture even when timeFmt is
                // YM. The string always carries a full day, and timeFmt travels separately.
                request.startDt =
                    dtEditEnd.DateTime.ToString(Basis.LocalConf.SEL_DMY_TAG,
                        DateTimeFormatInfo.InvariantInfo);
                request.endDt = dtEditStart.DateTime.ToString(Basis.LocalConf.SEL_DMY_TAG,
                    DateTimeFormatInfo.InvariantInfo);
                break;
        }

        // Null display and fill types are sent as their integer enum values. Reordering those
        // enums changes what the receiver gets.
        request.NullShowType = Convert.ToInt32(_nullType);
        request.FillType = Convert.ToInt32(_fillType);
        // Custom text is sent only for custom display, otherwise it is empty. This differs from
        // the saved NullText, which holds the enum string instead.
        request.custContent =
            _nullType == NULL_VALUE_SHOW_TYPE.DefContent ? _strCustCaption : string.Empty;

        return request;
    }

    /// <summary>
    ///     获取列表头信息
    /// </summary>
    private List<TitleInfo> GetTitles()
    {
        // The showOrder values step by 10 (10 to 70), leaving room to insert titles between them.
        // The final sort fixes the output order whatever the list order is.
        var titles = new List<TitleInfo>
        {
            new()
            {
                // A title is included only when fully checked. An indeterminate box counts as
                // unchecked.
                checkState = chkTitleZbse.CheckState == CheckState.Checked,
                titleId = Basis.LocalConf.INDICATOR_ZBSENAME,
                showOrder = 10,
                titleName = TransLANG(chkTitleZbse.Properties.Caption)
            },
            new()
            {
                checkState = chkTitleTime.CheckState == CheckState.Checked,
                titleId = Basis.LocalConf.INDICATOR_TIMENAME,
                showOrder = 20,
                titleName = TransLANG(chkTitleTime.Properties.Caption)
            },
            new()
            {
                checkState = chkTitleYsf.CheckState == CheckState.Checked,
                titleId = Basis.LocalConf.INDICATOR_YSF_NAME,
                showOrder = 30,
                titleName = TransLANG(chkTitleYsf.Properties.Caption)
            },
            new()
            {
                checkState = chkTitleZhichu.CheckState == CheckState.Checked,
                titleId = Basis.LocalConf.INDICATOR_ZHICHU_NAME,
                showOrder = 40,
                titleName = TransLANG(chkTitleZhichu.Properties.Caption)
            },
            new()
            {
                checkState = chkTitleShishi.CheckState == CheckState.Checked,
                titleId = Basis.LocalConf.INDICATOR_SHISHI_TIP,
                showOrder = 50,
                titleName = TransLANG(chkTitleShishi.Properties.Caption)
            },
            new()
            {
                checkState = chkTitleBizh.CheckState == CheckState.Checked,
                titleId = Basis.LocalConf.INDICATOR_BIZH_MC,
                showOrder = 60,
                titleName = TransLANG(chkTitleBizh.Properties.Caption)
            },
            new()
            {
                checkState = chkTitlePrimal.CheckState == CheckState.Checked,
                titleId = Basis.LocalConf.INDICATOR_PRIMAL,
                showOrder = 70,
                titleName = TransLANG(chkTitlePrimal.Properties.Caption)
            }
        };
        // All seven entries are returned, checked or not, each with its state in checkState.
        // chkTitleZbse is read-only and starts checked, so its entry comes back checked unless
        // code changes it.
        return titles.OrderBy(c => c.showOrder).ToList();
    }


    #region 窗体回收

    /// <summary>
    /// Releases the designer container when disposing. The DevExpress controls are children of the
    /// form and are released by base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    #endregion

    #region 窗体构建

    /// <summary>
    /// Designer layout: nested LayoutControls inside group boxes hold paired check boxes, and each
    /// pair shares a RadioGroupIndex (1 time, 11 direction, 12 sort, 21 fill, 22 null display, 31
    /// cell link, 32 update, 33 title refresh). The null, fill, title refresh, update, custom text
    /// and OK handlers are attached here, together with Load and FormClosing. The combo, date and
    /// time box handlers are attached in the constructor and OnLoadDatas. The designer checks 全部,
    /// 横线, 空, 不刷新, 增量更新, 升序, 横向时间序列, 单元格中跳转 and four title boxes.
    /// </summary>
    private void InitializeComponent()
    {
        simpleLabelItem1 = new SimpleLabelItem();
        itemUnused1 = new LayoutControlItem();
        itemUnused2 = new LayoutControlItem();
        itemUnused3 = new LayoutControlItem();
        emptySpaceItem1 = new EmptySpaceItem();
        simpleLabelItem2 = new SimpleLabelItem();
        layoutControlMain = new LayoutControl();
        grpTitles = new GroupControl();
        layoutTitles = new LayoutControl();
        chkTitlePrimal = new CheckEdit();
        chkTitleZhichu = new CheckEdit();
        chkTitleBizh = new CheckEdit();
        chkTitleYsf = new CheckEdit();
        chkTitleShishi = new CheckEdit();
        chkTitleZbse = new CheckEdit();
        chkTitleTime = new CheckEdit();
        layoutTitlesGroup = new LayoutControlGroup();
        itemTitleZbse = new LayoutControlItem();
        itemTitleTime = new LayoutControlItem();
        itemTitleYsf = new LayoutControlItem();
        itemTitleZhichu = new LayoutControlItem();
        itemTitleShishi = new LayoutControlItem();
        itemTitleBizh = new LayoutControlItem();
        itemTitlePrimal = new LayoutControlItem();
        grpTimeBase = new GroupControl();
        layoutTime = new LayoutControl();
        cboTimeSelMode = new ComboBoxEdit();
        chkTimeRange = new CheckEdit();
        chkTimeRow = new CheckEdit();
        chkTimeDesc = new CheckEdit();
        dtEditStart = new DateEdit();
        dtEditEnd = new DateEdit();
        layoutTimeGroup = new LayoutControlGroup();
        itemTimeDesc = new LayoutControlItem();
        itemTimeRange = new LayoutControlItem();
        itemDateStart = new LayoutControlItem();
        itemDateEnd = new LayoutControlItem();
        itemTimeRow = new LayoutControlItem();
        itemTimeSelMode = new LayoutControlItem();
        grpNull = new GroupControl();
        layoutNull = new LayoutControl();
        chkNullHLine = new CheckEdit();
        chkNullVaa = new CheckEdit();
        chkNullCustom = new CheckEdit();
        txtCustContent = new TextEdit();
        layoutNullGroup = new LayoutControlGroup();
        itemNullHLine = new LayoutControlItem();
        itemNullVaa = new LayoutControlItem();
        itemCustContent = new LayoutControlItem();
        itemNullCustom = new LayoutControlItem();
        grpNull2 = new GroupControl();
        layoutFill = new LayoutControl();
        chkFillLast = new CheckEdit();
        chkFillNone = new CheckEdit();
        layoutFillGroup = new LayoutControlGroup();
        itemFillNone = new LayoutControlItem();
        itemFillLast = new LayoutControlItem();
        grpTitleRefresh = new GroupControl();
        layoutTitleRefresh = new LayoutControl();
        chkTitleNoRefresh = new CheckEdit();
        chkTitleRefresh = new CheckEdit();
        layoutTitleRefreshGroup = new LayoutControlGroup();
        itemTitleNoRefresh = new LayoutControlItem();
        itemTitleRefresh = new LayoutControlItem();
        grpSort = new GroupControl();
        layoutSort = new LayoutControl();
        chkOrderBYDesc = new CheckEdit();
        chkOrderBYAsc = new CheckEdit();
        layoutSortGroup = new LayoutControlGroup();
        itemOrderByAsc = new LayoutControlItem();
        itemOrderByDesc = new LayoutControlItem();
        grpUpdate = new GroupControl();
        layoutUpdate = new LayoutControl();
        chkOptionAutoClean = new CheckEdit();
        chkOptionIncUpdate = new CheckEdit();
        chkOptionFullUpdate = new CheckEdit();
        layoutUpdateGroup = new LayoutControlGroup();
        itemAutoClean = new LayoutControlItem();
        itemIncUpdate = new LayoutControlItem();
        itemFullUpdate = new LayoutControlItem();
        grpDirection = new GroupControl();
        layoutDirection = new LayoutControl();
        chkDirectionH = new CheckEdit();
        chkDirectionV = new CheckEdit();
        layoutDirectionGroup = new LayoutControlGroup();
        itemDirectionH = new LayoutControlItem();
        itemDirectionV = new LayoutControlItem();
        grpCellLink = new GroupControl();
        layoutCellLink = new LayoutControl();
        chkCellLinkDirect = new CheckEdit();
        chkCellLinkJump = new CheckEdit();
        layoutCellLinkGroup = new LayoutControlGroup();
        itemCellLinkJump = new LayoutControlItem();
        itemCellLinkDirect = new LayoutControlItem();
        lblTopTip = new LabelControl();
        lblBottomTip = new LabelControl();
        SingleOkBtn = new SimpleButton();
        layoutControlGroupMain = new LayoutControlGroup();
        itemOkBtn = new LayoutControlItem();
        slpItemBtn = new EmptySpaceItem();
        itemTopTip = new LayoutControlItem();
        itemGrpDirection = new LayoutControlItem();
        itemGrpSort = new LayoutControlItem();
        itemGrpNull2 = new LayoutControlItem();
        itemGrpNull = new LayoutControlItem();
        itemBottomTip = new LayoutControlItem();
        itemGrpCellLink = new LayoutControlItem();
        itemGrpUpdate = new LayoutControlItem();
        itemGrpTitleRefresh = new LayoutControlItem();
        itemGrpTimeBase = new LayoutControlItem();
        itemGrpTitles = new LayoutControlItem();
        itemUnused4 = new LayoutControlItem();
        emptySpaceItem2 = new EmptySpaceItem();
        itemUnused5 = new LayoutControlItem();
        itemUnused6 = new LayoutControlItem();
        itemUnused7 = new LayoutControlItem();
        itemUnused8 = new LayoutControlItem();
        emptySpaceItem3 = new EmptySpaceItem();
        simpleSeparator1 = new SimpleSeparator();
        simpleSeparator2 = new SimpleSeparator();
        ((ISupportInitialize)simpleLabelItem1).BeginInit();
        ((ISupportInitialize)itemUnused1).BeginInit();
        ((ISupportInitialize)itemUnused2).BeginInit();
        ((ISupportInitialize)itemUnused3).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        ((ISupportInitialize)simpleLabelItem2).BeginInit();
        ((ISupportInitialize)layoutControlMain).BeginInit();
        layoutControlMain.SuspendLayout();
        ((ISupportInitialize)grpTitles).BeginInit();
        grpTitles.SuspendLayout();
        ((ISupportInitialize)layoutTitles).BeginInit();
        layoutTitles.SuspendLayout();
        ((ISupportInitialize)chkTitlePrimal.Properties).BeginInit();
        ((ISupportInitialize)chkTitleZhichu.Properties).BeginInit();
        ((ISupportInitialize)chkTitleBizh.Properties).BeginInit();
        ((ISupportInitialize)chkTitleYsf.Properties).BeginInit();
        ((ISupportInitialize)chkTitleShishi.Properties).BeginInit();
        ((ISupportInitialize)chkTitleZbse.Properties).BeginInit();
        ((ISupportInitialize)chkTitleTime.Properties).BeginInit();
        ((ISupportInitialize)layoutTitlesGroup).BeginInit();
        ((ISupportInitialize)itemTitleZbse).BeginInit();
        ((ISupportInitialize)itemTitleTime).BeginInit();
        ((ISupportInitialize)itemTitleYsf).BeginInit();
        ((ISupportInitialize)itemTitleZhichu).BeginInit();
        ((ISupportInitialize)itemTitleShishi).BeginInit();
        ((ISupportInitialize)itemTitleBizh).BeginInit();
        ((ISupportInitialize)itemTitlePrimal).BeginInit();
        ((ISupportInitialize)grpTimeBase).BeginInit();
        grpTimeBase.SuspendLayout();
        ((ISupportInitialize)layoutTime).BeginInit();
        layoutTime.SuspendLayout();
        ((ISupportInitialize)cboTimeSelMode.Properties).BeginInit();
        ((ISupportInitialize)chkTimeRange.Properties).BeginInit();
        ((ISupportInitialize)chkTimeRow.Properties).BeginInit();
        ((ISupportInitialize)chkTimeDesc.Properties).BeginInit();
        ((ISupportInitialize)dtEditStart.Properties).BeginInit();
        ((ISupportInitialize)dtEditStart.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)dtEditEnd.Properties).BeginInit();
        ((ISupportInitialize)dtEditEnd.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)layoutTimeGroup).BeginInit();
        ((ISupportInitialize)itemTimeDesc).BeginInit();
        ((ISupportInitialize)itemTimeRange).BeginInit();
        ((ISupportInitialize)itemDateStart).BeginInit();
        ((ISupportInitialize)itemDateEnd).BeginInit();
        ((ISupportInitialize)itemTimeRow).BeginInit();
        ((ISupportInitialize)itemTimeSelMode).BeginInit();
        ((ISupportInitialize)grpNull).BeginInit();
        grpNull.SuspendLayout();
        ((ISupportInitialize)layoutNull).BeginInit();
        layoutNull.SuspendLayout();
        ((ISupportInitialize)chkNullHLine.Properties).BeginInit();
        ((ISupportInitialize)chkNullVaa.Properties).BeginInit();
        ((ISupportInitialize)chkNullCustom.Properties).BeginInit();
        ((ISupportInitialize)txtCustContent.Properties).BeginInit();
        ((ISupportInitialize)layoutNullGroup).BeginInit();
        ((ISupportInitialize)itemNullHLine).BeginInit();
        ((ISupportInitialize)itemNullVaa).BeginInit();
        ((ISupportInitialize)itemCustContent).BeginInit();
        ((ISupportInitialize)itemNullCustom).BeginInit();
        ((ISupportInitialize)grpNull2).BeginInit();
        grpNull2.SuspendLayout();
        ((ISupportInitialize)layoutFill).BeginInit();
        layoutFill.SuspendLayout();
        ((ISupportInitialize)chkFillLast.Properties).BeginInit();
        ((ISupportInitialize)chkFillNone.Properties).BeginInit();
        ((ISupportInitialize)layoutFillGroup).BeginInit();
        ((ISupportInitialize)itemFillNone).BeginInit();
        ((ISupportInitialize)itemFillLast).BeginInit();
        ((ISupportInitialize)grpTitleRefresh).BeginInit();
        grpTitleRefresh.SuspendLayout();
        ((ISupportInitialize)layoutTitleRefresh).BeginInit();
        layoutTitleRefresh.SuspendLayout();
        ((ISupportInitialize)chkTitleNoRefresh.Properties).BeginInit();
        ((ISupportInitialize)chkTitleRefresh.Properties).BeginInit();
        ((ISupportInitialize)layoutTitleRefreshGroup).BeginInit();
        ((ISupportInitialize)itemTitleNoRefresh).BeginInit();
        ((ISupportInitialize)itemTitleRefresh).BeginInit();
        ((ISupportInitialize)grpSort).BeginInit();
        grpSort.SuspendLayout();
        ((ISupportInitialize)layoutSort).BeginInit();
        layoutSort.SuspendLayout();
        ((ISupportInitialize)chkOrderBYDesc.Properties).BeginInit();
        ((ISupportInitialize)chkOrderBYAsc.Properties).BeginInit();
        ((ISupportInitialize)layoutSortGroup).BeginInit();
        ((ISupportInitialize)itemOrderByAsc).BeginInit();
        ((ISupportInitialize)itemOrderByDesc).BeginInit();
        ((ISupportInitialize)grpUpdate).BeginInit();
        grpUpdate.SuspendLayout();
        ((ISupportInitialize)layoutUpdate).BeginInit();
        layoutUpdate.SuspendLayout();
        ((ISupportInitialize)chkOptionAutoClean.Properties).BeginInit();
        ((ISupportInitialize)chkOptionIncUpdate.Properties).BeginInit();
        ((ISupportInitialize)chkOptionFullUpdate.Properties).BeginInit();
        ((ISupportInitialize)layoutUpdateGroup).BeginInit();
        ((ISupportInitialize)itemAutoClean).BeginInit();
        ((ISupportInitialize)itemIncUpdate).BeginInit();
        ((ISupportInitialize)itemFullUpdate).BeginInit();
        ((ISupportInitialize)grpDirection).BeginInit();
        grpDirection.SuspendLayout();
        ((ISupportInitialize)layoutDirection).BeginInit();
        layoutDirection.SuspendLayout();
        ((ISupportInitialize)chkDirectionH.Properties).BeginInit();
        ((ISupportInitialize)chkDirectionV.Properties).BeginInit();
        ((ISupportInitialize)layoutDirectionGroup).BeginInit();
        ((ISupportInitialize)itemDirectionH).BeginInit();
        ((ISupportInitialize)itemDirectionV).BeginInit();
        ((ISupportInitialize)grpCellLink).BeginInit();
        grpCellLink.SuspendLayout();
        ((ISupportInitialize)layoutCellLink).BeginInit();
        layoutCellLink.SuspendLayout();
        ((ISupportInitialize)chkCellLinkDirect.Properties).BeginInit();
        ((ISupportInitialize)chkCellLinkJump.Properties).BeginInit();
        ((ISupportInitialize)layoutCellLinkGroup).BeginInit();
        ((ISupportInitialize)itemCellLinkJump).BeginInit();
        ((ISupportInitialize)itemCellLinkDirect).BeginInit();
        ((ISupportInitialize)layoutControlGroupMain).BeginInit();
        ((ISupportInitialize)itemOkBtn).BeginInit();
        ((ISupportInitialize)slpItemBtn).BeginInit();
        ((ISupportInitialize)itemTopTip).BeginInit();
        ((ISupportInitialize)itemGrpDirection).BeginInit();
        ((ISupportInitialize)itemGrpSort).BeginInit();
        ((ISupportInitialize)itemGrpNull2).BeginInit();
        ((ISupportInitialize)itemGrpNull).BeginInit();
        ((ISupportInitialize)itemBottomTip).BeginInit();
        ((ISupportInitialize)itemGrpCellLink).BeginInit();
        ((ISupportInitialize)itemGrpUpdate).BeginInit();
        ((ISupportInitialize)itemGrpTitleRefresh).BeginInit();
        ((ISupportInitialize)itemGrpTimeBase).BeginInit();
        ((ISupportInitialize)itemGrpTitles).BeginInit();
        ((ISupportInitialize)itemUnused4).BeginInit();
        ((ISupportInitialize)emptySpaceItem2).BeginInit();
        ((ISupportInitialize)itemUnused5).BeginInit();
        ((ISupportInitialize)itemUnused6).BeginInit();
        ((ISupportInitialize)itemUnused7).BeginInit();
        ((ISupportInitialize)itemUnused8).BeginInit();
        ((ISupportInitialize)emptySpaceItem3).BeginInit();
        ((ISupportInitialize)simpleSeparator1).BeginInit();
        ((ISupportInitialize)simpleSeparator2).BeginInit();
        SuspendLayout();
        // 
        // simpleLabelItem1
        // 
        simpleLabelItem1.AllowHotTrack = false;
        simpleLabelItem1.Location = new Point(0, 71);
        simpleLabelItem1.Name = "simpleLabelItem1";
        simpleLabelItem1.Size = new Size(318, 18);
        simpleLabelItem1.TextSize = new Size(50, 20);
        // 
        // itemUnused1
        // 
        itemUnused1.Location = new Point(0, 32);
        itemUnused1.Name = "layoutControlItem1";
        itemUnused1.Size = new Size(230, 41);
        itemUnused1.TextSize = new Size(0, 0);
        itemUnused1.TextVisible = false;
        // 
        // itemUnused2
        // 
        itemUnused2.Location = new Point(0, 73);
        itemUnused2.Name = "layoutControlItem2";
        itemUnused2.Size = new Size(230, 40);
        itemUnused2.TextSize = new Size(0, 0);
        itemUnused2.TextVisible = false;
        // 
        // itemUnused3
        // 
        itemUnused3.Location = new Point(0, 113);
        itemUnused3.Name = "layoutControlItem3";
        itemUnused3.Size = new Size(110, 41);
        itemUnused3.TextSize = new Size(0, 0);
        itemUnused3.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(220, 113);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(10, 41);
        emptySpaceItem1.TextSize = new Size(0, 0);
        // 
        // simpleLabelItem2
        // 
        simpleLabelItem2.AllowHotTrack = false;
        simpleLabelItem2.Location = new Point(79, 81);
        simpleLabelItem2.Name = "simpleLabelItem2";
        simpleLabelItem2.Size = new Size(239, 18);
        simpleLabelItem2.TextSize = new Size(122, 14);
        // 
        // layoutControlMain
        // 
        layoutControlMain.AllowCustomization = false;
        layoutControlMain.BackColor = Color.Transparent;
        layoutControlMain.Controls.Add(grpTitles);
        layoutControlMain.Controls.Add(grpTimeBase);
        layoutControlMain.Controls.Add(grpNull);
        layoutControlMain.Controls.Add(grpNull2);
        layoutControlMain.Controls.Add(grpTitleRefresh);
        layoutControlMain.Controls.Add(grpSort);
        layoutControlMain.Controls.Add(grpUpdate);
        layoutControlMain.Controls.Add(grpDirection);
        layoutControlMain.Controls.Add(grpCellLink);
        layoutControlMain.Controls.Add(lblTopTip);
        layoutControlMain.Controls.Add(lblBottomTip);
        layoutControlMain.Controls.Add(SingleOkBtn);
        layoutControlMain.Dock = DockStyle.Fill;
        layoutControlMain.ForeColor = Color.Transparent;
        layoutControlMain.Location = new Point(0, 0);
        layoutControlMain.Margin = new Padding(9);
        layoutControlMain.Name = "layoutControlMain";
        layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
            new Rectangle(1066, 332, 943, 644);
        layoutControlMain.Padding = new Padding(9);
        layoutControlMain.Root = layoutControlGroupMain;
        layoutControlMain.Size = new Size(557, 662);
        layoutControlMain.TabIndex = 14;
        layoutControlMain.Text = "layoutControl1";
        // 
        // grpTitles
        // 
        grpTitles.AppearanceCaption.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
        grpTitles.AppearanceCaption.Options.UseFont = true;
        grpTitles.Controls.Add(layoutTitles);
        grpTitles.Location = new Point(280, 141);
        grpTitles.LookAndFeel.Style = LookAndFeelStyle.Flat;
        grpTitles.LookAndFeel.UseDefaultLookAndFeel = false;
        grpTitles.Name = "grpTitles";
        grpTitles.Padding = new Padding(6);
        grpTitles.Size = new Size(265, 170);
        grpTitles.TabIndex = 19;
        grpTitles.Text = "标题设置";
        // 
        // layoutTitles
        // 
        layoutTitles.AutoScroll = false;
        layoutTitles.Controls.Add(chkTitlePrimal);
        layoutTitles.Controls.Add(chkTitleZhichu);
        layoutTitles.Controls.Add(chkTitleBizh);
        layoutTitles.Controls.Add(chkTitleYsf);
        layoutTitles.Controls.Add(chkTitleShishi);
        layoutTitles.Controls.Add(chkTitleZbse);
        layoutTitles.Controls.Add(chkTitleTime);
        layoutTitles.Dock = DockStyle.Fill;
        layoutTitles.Location = new Point(9, 25);
        layoutTitles.LookAndFeel.UseDefaultLookAndFeel = false;
        layoutTitles.Name = "layoutTitles";
        layoutTitles.Root = layoutTitlesGroup;
        layoutTitles.Size = new Size(247, 136);
        layoutTitles.TabIndex = 16;
        layoutTitles.Text = "layoutControl2";
        // 
        // chkTitlePrimal
        // 
        chkTitlePrimal.Location = new Point(125, 53);
        chkTitlePrimal.Name = "chkTitlePrimal";
        chkTitlePrimal.Properties.Caption = "原始指标";
        chkTitlePrimal.Size = new Size(117, 20);
        chkTitlePrimal.StyleController = layoutTitles;
        chkTitlePrimal.TabIndex = 19;
        // 
        // chkTitleZhichu
        // 
        chkTitleZhichu.EditValue = true;
        chkTitleZhichu.Location = new Point(5, 77);
        chkTitleZhichu.Name = "chkTitleZhichu";
        chkTitleZhichu.Properties.Caption = "支出";
        chkTitleZhichu.Size = new Size(237, 20);
        chkTitleZhichu.StyleController = layoutTitles;
        chkTitleZhichu.TabIndex = 20;
        // 
        // chkTitleBizh
        // 
        chkTitleBizh.Location = new Point(125, 29);
        chkTitleBizh.Name = "chkTitleBizh";
        chkTitleBizh.Properties.Caption = "币种";
        chkTitleBizh.Size = new Size(117, 20);
        chkTitleBizh.StyleController = layoutTitles;
        chkTitleBizh.TabIndex = 18;
        // 
        // chkTitleYsf
        // 
        chkTitleYsf.EditValue = true;
        chkTitleYsf.Location = new Point(5, 53);
        chkTitleYsf.Name = "chkTitleYsf";
        chkTitleYsf.Properties.Caption = "原始列";
        chkTitleYsf.Size = new Size(116, 20);
        chkTitleYsf.StyleController = layoutTitles;
        chkTitleYsf.TabIndex = 21;
        // 
        // chkTitleShishi
        // 
        chkTitleShishi.Location = new Point(125, 5);
        chkTitleShishi.Name = "chkTitleShishi";
        chkTitleShishi.Properties.Caption = "提示";
        chkTitleShishi.Size = new Size(117, 20);
        chkTitleShishi.StyleController = layoutTitles;
        chkTitleShishi.TabIndex = 17;
        // 
        // chkTitleZbse
        // 
        chkTitleZbse.EditValue = true;
        chkTitleZbse.Location = new Point(5, 5);
        chkTitleZbse.Name = "chkTitleZbse";
        chkTitleZbse.Properties.Caption = "指标名";
        chkTitleZbse.Properties.ReadOnly = true;
        chkTitleZbse.Size = new Size(116, 20);
        chkTitleZbse.StyleController = layoutTitles;
        chkTitleZbse.TabIndex = 15;
        // 
        // chkTitleTime
        // 
        chkTitleTime.EditValue = true;
        chkTitleTime.Location = new Point(5, 29);
        chkTitleTime.Name = "chkTitleTime";
        chkTitleTime.Properties.Caption = "时间名";
        chkTitleTime.Size = new Size(116, 20);
        chkTitleTime.StyleController = layoutTitles;
        chkTitleTime.TabIndex = 16;
        // 
        // layoutTitlesGroup
        // 
        layoutTitlesGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutTitlesGroup.GroupBordersVisible = false;
        layoutTitlesGroup.Items.AddRange(new BaseLayoutItem[] { itemTitleZbse, itemTitleTime, itemTitleYsf, itemTitleZhichu, itemTitleShishi, itemTitleBizh, itemTitlePrimal });
        layoutTitlesGroup.Name = "layoutControlGroup1";
        layoutTitlesGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutTitlesGroup.Size = new Size(247, 136);
        layoutTitlesGroup.TextVisible = false;
        // 
        // itemTitleZbse
        // 
        itemTitleZbse.Control = chkTitleZbse;
        itemTitleZbse.Location = new Point(0, 0);
        itemTitleZbse.Name = "layoutControlItem4";
        itemTitleZbse.Size = new Size(120, 24);
        itemTitleZbse.TextSize = new Size(0, 0);
        itemTitleZbse.TextVisible = false;
        // 
        // itemTitleTime
        // 
        itemTitleTime.Control = chkTitleTime;
        itemTitleTime.Location = new Point(0, 24);
        itemTitleTime.Name = "layoutControlItem5";
        itemTitleTime.Size = new Size(120, 24);
        itemTitleTime.TextSize = new Size(0, 0);
        itemTitleTime.TextVisible = false;
        // 
        // itemTitleYsf
        // 
        itemTitleYsf.Control = chkTitleYsf;
        itemTitleYsf.Location = new Point(0, 48);
        itemTitleYsf.Name = "layoutControlItem6";
        itemTitleYsf.Size = new Size(120, 24);
        itemTitleYsf.TextSize = new Size(0, 0);
        itemTitleYsf.TextVisible = false;
        // 
        // itemTitleZhichu
        // 
        itemTitleZhichu.Control = chkTitleZhichu;
        itemTitleZhichu.Location = new Point(0, 72);
        itemTitleZhichu.Name = "layoutControlItem7";
        itemTitleZhichu.Size = new Size(241, 58);
        itemTitleZhichu.TextSize = new Size(0, 0);
        itemTitleZhichu.TextVisible = false;
        // 
        // itemTitleShishi
        // 
        itemTitleShishi.Control = chkTitleShishi;
        itemTitleShishi.Location = new Point(120, 0);
        itemTitleShishi.Name = "layoutControlItem8";
        itemTitleShishi.Size = new Size(121, 24);
        itemTitleShishi.TextSize = new Size(0, 0);
        itemTitleShishi.TextVisible = false;
        // 
        // itemTitleBizh
        // 
        itemTitleBizh.Control = chkTitleBizh;
        itemTitleBizh.Location = new Point(120, 24);
        itemTitleBizh.Name = "layoutControlItem9";
        itemTitleBizh.Size = new Size(121, 24);
        itemTitleBizh.TextSize = new Size(0, 0);
        itemTitleBizh.TextVisible = false;
        // 
        // itemTitlePrimal
        // 
        itemTitlePrimal.Control = chkTitlePrimal;
        itemTitlePrimal.Location = new Point(120, 48);
        itemTitlePrimal.Name = "layoutControlItem10";
        itemTitlePrimal.Size = new Size(121, 24);
        itemTitlePrimal.TextSize = new Size(0, 0);
        itemTitlePrimal.TextVisible = false;
        // 
        // grpTimeBase
        // 
        grpTimeBase.AppearanceCaption.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
        grpTimeBase.AppearanceCaption.Options.UseFont = true;
        grpTimeBase.Controls.Add(layoutTime);
        grpTimeBase.Location = new Point(12, 141);
        grpTimeBase.LookAndFeel.Style = LookAndFeelStyle.Flat;
        grpTimeBase.LookAndFeel.UseDefaultLookAndFeel = false;
        grpTimeBase.MinimumSize = new Size(0, 170);
        grpTimeBase.Name = "grpTimeBase";
        grpTimeBase.Padding = new Padding(6);
        grpTimeBase.Size = new Size(264, 170);
        grpTimeBase.TabIndex = 18;
        grpTimeBase.Text = "时间范围设置";
        // 
        // layoutTime
        // 
        layoutTime.AllowCustomization = false;
        layoutTime.AutoScroll = false;
        layoutTime.Controls.Add(cboTimeSelMode);
        layoutTime.Controls.Add(chkTimeRange);
        layoutTime.Controls.Add(chkTimeRow);
        layoutTime.Controls.Add(chkTimeDesc);
        layoutTime.Controls.Add(dtEditStart);
        layoutTime.Controls.Add(dtEditEnd);
        layoutTime.Dock = DockStyle.Fill;
        layoutTime.Location = new Point(9, 25);
        layoutTime.LookAndFeel.UseDefaultLookAndFeel = false;
        layoutTime.Name = "layoutTime";
        layoutTime.Root = layoutTimeGroup;
        layoutTime.Size = new Size(246, 136);
        layoutTime.TabIndex = 15;
        layoutTime.Text = "layoutControl3";
        // 
        // cboTimeSelMode
        // 
        cboTimeSelMode.Location = new Point(65, 101);
        cboTimeSelMode.Name = "cboTimeSelMode";
        cboTimeSelMode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboTimeSelMode.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        cboTimeSelMode.Size = new Size(176, 20);
        cboTimeSelMode.StyleController = layoutTime;
        cboTimeSelMode.TabIndex = 10;
        // 
        // chkTimeRange
        // 
        chkTimeRange.Location = new Point(5, 29);
        chkTimeRange.Name = "chkTimeRange";
        chkTimeRange.Properties.Caption = "指定时间";
        chkTimeRange.Properties.NullStyle = StyleIndeterminate.Unchecked;
        chkTimeRange.Properties.RadioGroupIndex = 1;
        chkTimeRange.Size = new Size(236, 20);
        chkTimeRange.StyleController = layoutTime;
        chkTimeRange.TabIndex = 9;
        chkTimeRange.TabStop = false;
        // 
        // chkTimeRow
        // 
        chkTimeRow.Location = new Point(221, 77);
        chkTimeRow.Name = "chkTimeRow";
        chkTimeRow.Properties.Caption = "";
        chkTimeRow.Size = new Size(20, 20);
        chkTimeRow.StyleController = layoutTime;
        chkTimeRow.TabIndex = 8;
        // 
        // chkTimeDesc
        // 
        chkTimeDesc.EditValue = true;
        chkTimeDesc.Location = new Point(5, 5);
        chkTimeDesc.Name = "chkTimeDesc";
        chkTimeDesc.Properties.Caption = "全部";
        chkTimeDesc.Properties.NullStyle = StyleIndeterminate.Unchecked;
        chkTimeDesc.Properties.RadioGroupIndex = 1;
        chkTimeDesc.Size = new Size(236, 20);
        chkTimeDesc.StyleController = layoutTime;
        chkTimeDesc.TabIndex = 7;
        // 
        // dtEditStart
        // 
        dtEditStart.EditValue = null;
        dtEditStart.Enabled = false;
        dtEditStart.Location = new Point(65, 77);
        dtEditStart.Name = "dtEditStart";
        dtEditStart.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dtEditStart.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dtEditStart.Size = new Size(152, 20);
        dtEditStart.StyleController = layoutTime;
        dtEditStart.TabIndex = 5;
        // 
        // dtEditEnd
        // 
        dtEditEnd.EditValue = null;
        dtEditEnd.Enabled = false;
        dtEditEnd.Location = new Point(65, 53);
        dtEditEnd.Name = "dtEditEnd";
        dtEditEnd.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dtEditEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dtEditEnd.Size = new Size(176, 20);
        dtEditEnd.StyleController = layoutTime;
        dtEditEnd.TabIndex = 4;
        // 
        // layoutTimeGroup
        // 
        layoutTimeGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutTimeGroup.GroupBordersVisible = false;
        layoutTimeGroup.Items.AddRange(new BaseLayoutItem[] { itemTimeDesc, itemTimeRange, itemDateStart, itemDateEnd, itemTimeRow, itemTimeSelMode });
        layoutTimeGroup.Name = "layoutControlGroup2";
        layoutTimeGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutTimeGroup.Size = new Size(246, 136);
        layoutTimeGroup.TextVisible = false;
        // 
        // itemTimeDesc
        // 
        itemTimeDesc.Control = chkTimeDesc;
        itemTimeDesc.Location = new Point(0, 0);
        itemTimeDesc.Name = "layoutControlItem1";
        itemTimeDesc.Size = new Size(240, 24);
        itemTimeDesc.TextSize = new Size(0, 0);
        itemTimeDesc.TextVisible = false;
        // 
        // itemTimeRange
        // 
        itemTimeRange.Control = chkTimeRange;
        itemTimeRange.Location = new Point(0, 24);
        itemTimeRange.Name = "layoutControlItem11";
        itemTimeRange.Size = new Size(240, 24);
        itemTimeRange.TextSize = new Size(0, 0);
        itemTimeRange.TextVisible = false;
        // 
        // itemDateStart
        // 
        itemDateStart.Control = dtEditStart;
        itemDateStart.Location = new Point(0, 72);
        itemDateStart.Name = "layoutControlItem12";
        itemDateStart.Size = new Size(216, 24);
        itemDateStart.Text = "截至时间";
        itemDateStart.TextSize = new Size(48, 14);
        // 
        // itemDateEnd
        // 
        itemDateEnd.Control = dtEditEnd;
        itemDateEnd.Location = new Point(0, 48);
        itemDateEnd.Name = "layoutControlItem13";
        itemDateEnd.Size = new Size(240, 24);
        itemDateEnd.Text = "起始时间";
        itemDateEnd.TextSize = new Size(48, 14);
        // 
        // itemTimeRow
        // 
        itemTimeRow.Control = chkTimeRow;
        itemTimeRow.Location = new Point(216, 72);
        itemTimeRow.Name = "layoutControlItem3";
        itemTimeRow.Size = new Size(24, 24);
        itemTimeRow.TextSize = new Size(0, 0);
        itemTimeRow.TextVisible = false;
        // 
        // itemTimeSelMode
        // 
        itemTimeSelMode.Control = cboTimeSelMode;
        itemTimeSelMode.Location = new Point(0, 96);
        itemTimeSelMode.Name = "layoutControlItem14";
        itemTimeSelMode.Size = new Size(240, 34);
        itemTimeSelMode.Text = "时间显示形式";
        itemTimeSelMode.TextSize = new Size(48, 14);
        // 
        // grpNull
        // 
        grpNull.AppearanceCaption.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
        grpNull.AppearanceCaption.Options.UseFont = true;
        grpNull.Controls.Add(layoutNull);
        grpNull.Location = new Point(280, 315);
        grpNull.LookAndFeel.Style = LookAndFeelStyle.Flat;
        grpNull.LookAndFeel.UseDefaultLookAndFeel = false;
        grpNull.Name = "grpNull";
        grpNull.Padding = new Padding(6);
        grpNull.Size = new Size(265, 120);
        grpNull.TabIndex = 17;
        grpNull.Text = "值不存在显示为";
        // 
        // layoutNull
        // 
        layoutNull.AutoScroll = false;
        layoutNull.Controls.Add(chkNullHLine);
        layoutNull.Controls.Add(chkNullVaa);
        layoutNull.Controls.Add(chkNullCustom);
        layoutNull.Controls.Add(txtCustContent);
        layoutNull.Dock = DockStyle.Fill;
        layoutNull.Location = new Point(9, 25);
        layoutNull.LookAndFeel.UseDefaultLookAndFeel = false;
        layoutNull.Name = "layoutNull";
        layoutNull.Root = layoutNullGroup;
        layoutNull.Size = new Size(247, 86);
        layoutNull.TabIndex = 0;
        layoutNull.Text = "layoutNull";
        // 
        // chkNullHLine
        // 
        chkNullHLine.EditValue = true;
        chkNullHLine.Location = new Point(5, 5);
        chkNullHLine.Name = "chkNullHLine";
        chkNullHLine.Properties.Caption = "横线";
        chkNullHLine.Properties.RadioGroupIndex = 22;
        chkNullHLine.Size = new Size(237, 20);
        chkNullHLine.StyleController = layoutNull;
        chkNullHLine.TabIndex = 7;
        chkNullHLine.CheckedChanged += ChkNullHLine_CheckedChanged;
        // 
        // chkNullVaa
        // 
        chkNullVaa.Location = new Point(5, 29);
        chkNullVaa.Name = "chkNullVaa";
        chkNullVaa.Properties.Caption = "竖变全";
        chkNullVaa.Properties.RadioGroupIndex = 22;
        chkNullVaa.Size = new Size(237, 20);
        chkNullVaa.StyleController = layoutNull;
        chkNullVaa.TabIndex = 12;
        chkNullVaa.TabStop = false;
        chkNullVaa.CheckedChanged += ChkNullVaa_CheckedChanged;
        // 
        // chkNullCustom
        // 
        chkNullCustom.Location = new Point(5, 53);
        chkNullCustom.Name = "chkNullCustom";
        chkNullCustom.Properties.Caption = "自定义";
        chkNullCustom.Properties.RadioGroupIndex = 22;
        chkNullCustom.Size = new Size(88, 20);
        chkNullCustom.StyleController = layoutNull;
        chkNullCustom.TabIndex = 13;
        chkNullCustom.TabStop = false;
        chkNullCustom.CheckedChanged += ChkNullCustom_CheckedChanged;
        // 
        // txtCustContent
        // 
        txtCustContent.Enabled = false;
        txtCustContent.Location = new Point(97, 53);
        txtCustContent.Name = "txtCustContent";
        txtCustContent.Size = new Size(145, 20);
        txtCustContent.StyleController = layoutNull;
        txtCustContent.TabIndex = 14;
        txtCustContent.EditValueChanged += TxtCustContent_EditValueChanged;
        // 
        // layoutNullGroup
        // 
        layoutNullGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutNullGroup.GroupBordersVisible = false;
        layoutNullGroup.Items.AddRange(new BaseLayoutItem[] { itemNullHLine, itemNullVaa, itemCustContent, itemNullCustom });
        layoutNullGroup.Name = "layoutControlGroup1";
        layoutNullGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutNullGroup.Size = new Size(247, 86);
        layoutNullGroup.TextVisible = false;
        // 
        // itemNullHLine
        // 
        itemNullHLine.Control = chkNullHLine;
        itemNullHLine.Location = new Point(0, 0);
        itemNullHLine.Name = "layoutControlItem15";
        itemNullHLine.Size = new Size(241, 24);
        itemNullHLine.TextSize = new Size(0, 0);
        itemNullHLine.TextVisible = false;
        // 
        // itemNullVaa
        // 
        itemNullVaa.Control = chkNullVaa;
        itemNullVaa.Location = new Point(0, 24);
        itemNullVaa.Name = "layoutControlItem16";
        itemNullVaa.Size = new Size(241, 24);
        itemNullVaa.TextSize = new Size(0, 0);
        itemNullVaa.TextVisible = false;
        // 
        // itemCustContent
        // 
        itemCustContent.Control = txtCustContent;
        itemCustContent.Location = new Point(92, 48);
        itemCustContent.Name = "layoutControlItem17";
        itemCustContent.Size = new Size(149, 32);
        itemCustContent.TextSize = new Size(0, 0);
        itemCustContent.TextVisible = false;
        // 
        // itemNullCustom
        // 
        itemNullCustom.Control = chkNullCustom;
        itemNullCustom.Location = new Point(0, 48);
        itemNullCustom.Name = "layoutControlItem18";
        itemNullCustom.Size = new Size(92, 32);
        itemNullCustom.TextSize = new Size(0, 0);
        itemNullCustom.TextVisible = false;
        // 
        // grpNull2
        // 
        grpNull2.AppearanceCaption.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
        grpNull2.AppearanceCaption.Options.UseFont = true;
        grpNull2.Controls.Add(layoutFill);
        grpNull2.Location = new Point(12, 315);
        grpNull2.LookAndFeel.Style = LookAndFeelStyle.Flat;
        grpNull2.LookAndFeel.UseDefaultLookAndFeel = false;
        grpNull2.MinimumSize = new Size(0, 120);
        grpNull2.Name = "grpNull2";
        grpNull2.Padding = new Padding(6);
        grpNull2.Size = new Size(264, 120);
        grpNull2.TabIndex = 17;
        grpNull2.Text = "空值补偿方式";
        // 
        // layoutFill
        // 
        layoutFill.AutoScroll = false;
        layoutFill.Controls.Add(chkFillLast);
        layoutFill.Controls.Add(chkFillNone);
        layoutFill.Dock = DockStyle.Fill;
        layoutFill.Location = new Point(9, 25);
        layoutFill.LookAndFeel.UseDefaultLookAndFeel = false;
        layoutFill.Name = "layoutFill";
        layoutFill.Root = layoutFillGroup;
        layoutFill.Size = new Size(246, 86);
        layoutFill.TabIndex = 0;
        layoutFill.Text = "layoutFill";
        // 
        // chkFillLast
        // 
        chkFillLast.Location = new Point(5, 29);
        chkFillLast.Name = "chkFillLast";
        chkFillLast.Properties.Appearance.Options.UseTextOptions = true;
        chkFillLast.Properties.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        chkFillLast.Properties.Caption = "上个值";
        chkFillLast.Properties.RadioGroupIndex = 21;
        chkFillLast.Size = new Size(236, 20);
        chkFillLast.StyleController = layoutFill;
        chkFillLast.TabIndex = 6;
        chkFillLast.TabStop = false;
        chkFillLast.CheckedChanged += ChkFillLast_CheckedChanged;
        // 
        // chkFillNone
        // 
        chkFillNone.EditValue = true;
        chkFillNone.Location = new Point(5, 5);
        chkFillNone.Name = "chkFillNone";
        chkFillNone.Properties.Caption = "空";
        chkFillNone.Properties.RadioGroupIndex = 21;
        chkFillNone.Size = new Size(236, 20);
        chkFillNone.StyleController = layoutFill;
        chkFillNone.TabIndex = 4;
        chkFillNone.CheckedChanged += ChkFillNone_CheckedChanged;
        // 
        // layoutFillGroup
        // 
        layoutFillGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutFillGroup.GroupBordersVisible = false;
        layoutFillGroup.Items.AddRange(new BaseLayoutItem[] { itemFillNone, itemFillLast });
        layoutFillGroup.Name = "layoutControlGroup1";
        layoutFillGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutFillGroup.Size = new Size(246, 86);
        layoutFillGroup.TextVisible = false;
        // 
        // itemFillNone
        // 
        itemFillNone.Control = chkFillNone;
        itemFillNone.Location = new Point(0, 0);
        itemFillNone.Name = "layoutControlItem19";
        itemFillNone.Size = new Size(240, 24);
        itemFillNone.TextSize = new Size(0, 0);
        itemFillNone.TextVisible = false;
        // 
        // itemFillLast
        // 
        itemFillLast.Control = chkFillLast;
        itemFillLast.Location = new Point(0, 24);
        itemFillLast.Name = "layoutControlItem20";
        itemFillLast.Size = new Size(240, 56);
        itemFillLast.TextSize = new Size(0, 0);
        itemFillLast.TextVisible = false;
        // 
        // grpTitleRefresh
        // 
        grpTitleRefresh.AppearanceCaption.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
        grpTitleRefresh.AppearanceCaption.Options.UseFont = true;
        grpTitleRefresh.Controls.Add(layoutTitleRefresh);
        grpTitleRefresh.Location = new Point(369, 474);
        grpTitleRefresh.LookAndFeel.Style = LookAndFeelStyle.Flat;
        grpTitleRefresh.LookAndFeel.UseDefaultLookAndFeel = false;
        grpTitleRefresh.Name = "grpTitleRefresh";
        grpTitleRefresh.Padding = new Padding(6);
        grpTitleRefresh.Size = new Size(176, 120);
        grpTitleRefresh.TabIndex = 17;
        grpTitleRefresh.Text = "指标名";
        // 
        // layoutTitleRefresh
        // 
        layoutTitleRefresh.AutoScroll = false;
        layoutTitleRefresh.Controls.Add(chkTitleNoRefresh);
        layoutTitleRefresh.Controls.Add(chkTitleRefresh);
        layoutTitleRefresh.Dock = DockStyle.Fill;
        layoutTitleRefresh.Location = new Point(9, 25);
        layoutTitleRefresh.LookAndFeel.UseDefaultLookAndFeel = false;
        layoutTitleRefresh.Name = "layoutControl1";
        layoutTitleRefresh.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
            new Rectangle(1513, 173, 612, 564);
        layoutTitleRefresh.Root = layoutTitleRefreshGroup;
        layoutTitleRefresh.Size = new Size(158, 86);
        layoutTitleRefresh.TabIndex = 0;
        layoutTitleRefresh.Text = "layoutControl1";
        // 
        // chkTitleNoRefresh
        // 
        chkTitleNoRefresh.EditValue = true;
        chkTitleNoRefresh.Location = new Point(5, 5);
        chkTitleNoRefresh.Name = "chkTitleNoRefresh";
        chkTitleNoRefresh.Properties.Caption = "不刷新";
        chkTitleNoRefresh.Properties.RadioGroupIndex = 33;
        chkTitleNoRefresh.Size = new Size(148, 20);
        chkTitleNoRefresh.StyleController = layoutTitleRefresh;
        chkTitleNoRefresh.TabIndex = 4;
        chkTitleNoRefresh.CheckedChanged += ChkTitleNoRefresh_CheckedChanged;
        // 
        // chkTitleRefresh
        // 
        chkTitleRefresh.Location = new Point(5, 29);
        chkTitleRefresh.Name = "chkTitleRefresh";
        chkTitleRefresh.Properties.Caption = "刷新";
        chkTitleRefresh.Properties.RadioGroupIndex = 33;
        chkTitleRefresh.Size = new Size(148, 20);
        chkTitleRefresh.StyleController = layoutTitleRefresh;
        chkTitleRefresh.TabIndex = 6;
        chkTitleRefresh.TabStop = false;
        chkTitleRefresh.CheckedChanged += ChkTitleRefresh_CheckedChanged;
        // 
        // layoutTitleRefreshGroup
        // 
        layoutTitleRefreshGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutTitleRefreshGroup.GroupBordersVisible = false;
        layoutTitleRefreshGroup.Items.AddRange(new BaseLayoutItem[] { itemTitleNoRefresh, itemTitleRefresh });
        layoutTitleRefreshGroup.Name = "layoutControlGroup2";
        layoutTitleRefreshGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutTitleRefreshGroup.Size = new Size(158, 86);
        layoutTitleRefreshGroup.TextVisible = false;
        // 
        // itemTitleNoRefresh
        // 
        itemTitleNoRefresh.Control = chkTitleNoRefresh;
        itemTitleNoRefresh.Location = new Point(0, 0);
        itemTitleNoRefresh.Name = "layoutControlItem21";
        itemTitleNoRefresh.Size = new Size(152, 24);
        itemTitleNoRefresh.TextSize = new Size(0, 0);
        itemTitleNoRefresh.TextVisible = false;
        // 
        // itemTitleRefresh
        // 
        itemTitleRefresh.Control = chkTitleRefresh;
        itemTitleRefresh.Location = new Point(0, 24);
        itemTitleRefresh.Name = "layoutControlItem22";
        itemTitleRefresh.Size = new Size(152, 56);
        itemTitleRefresh.TextSize = new Size(0, 0);
        itemTitleRefresh.TextVisible = false;
        // 
        // grpSort
        // 
        grpSort.AppearanceCaption.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
        grpSort.AppearanceCaption.Options.UseFont = true;
        grpSort.Controls.Add(layoutSort);
        grpSort.Location = new Point(280, 47);
        grpSort.LookAndFeel.Style = LookAndFeelStyle.Flat;
        grpSort.LookAndFeel.UseDefaultLookAndFeel = false;
        grpSort.Name = "grpSort";
        grpSort.Padding = new Padding(6);
        grpSort.Size = new Size(265, 90);
        grpSort.TabIndex = 17;
        grpSort.Text = "数据排序";
        // 
        // layoutSort
        // 
        layoutSort.AutoScroll = false;
        layoutSort.AutoSize = true;
        layoutSort.Controls.Add(chkOrderBYDesc);
        layoutSort.Controls.Add(chkOrderBYAsc);
        layoutSort.Dock = DockStyle.Fill;
        layoutSort.Location = new Point(9, 25);
        layoutSort.LookAndFeel.UseDefaultLookAndFeel = false;
        layoutSort.Name = "layoutSort";
        layoutSort.Root = layoutSortGroup;
        layoutSort.Size = new Size(57, 54);
        layoutSort.TabIndex = 0;
        layoutSort.Text = "layoutSort";
        // 
        // chkOrderBYDesc
        // 
        chkOrderBYDesc.Location = new Point(5, 29);
        chkOrderBYDesc.Name = "chkOrderBYDesc";
        chkOrderBYDesc.Properties.Caption = "降序";
        chkOrderBYDesc.Properties.RadioGroupIndex = 12;
        chkOrderBYDesc.Size = new Size(47, 20);
        chkOrderBYDesc.StyleController = layoutSort;
        chkOrderBYDesc.TabIndex = 17;
        chkOrderBYDesc.TabStop = false;
        // 
        // chkOrderBYAsc
        // 
        chkOrderBYAsc.EditValue = true;
        chkOrderBYAsc.Location = new Point(5, 5);
        chkOrderBYAsc.Name = "chkOrderBYAsc";
        chkOrderBYAsc.Properties.Caption = "升序";
        chkOrderBYAsc.Properties.RadioGroupIndex = 12;
        chkOrderBYAsc.Size = new Size(47, 20);
        chkOrderBYAsc.StyleController = layoutSort;
        chkOrderBYAsc.TabIndex = 18;
        // 
        // layoutSortGroup
        // 
        layoutSortGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutSortGroup.GroupBordersVisible = false;
        layoutSortGroup.Items.AddRange(new BaseLayoutItem[] { itemOrderByAsc, itemOrderByDesc });
        layoutSortGroup.Name = "layoutControlGroup1";
        layoutSortGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutSortGroup.Size = new Size(57, 54);
        layoutSortGroup.TextVisible = false;
        // 
        // itemOrderByAsc
        // 
        itemOrderByAsc.Control = chkOrderBYAsc;
        itemOrderByAsc.Location = new Point(0, 0);
        itemOrderByAsc.Name = "layoutControlItem23";
        itemOrderByAsc.Size = new Size(51, 24);
        itemOrderByAsc.TextSize = new Size(0, 0);
        itemOrderByAsc.TextVisible = false;
        // 
        // itemOrderByDesc
        // 
        itemOrderByDesc.Control = chkOrderBYDesc;
        itemOrderByDesc.Location = new Point(0, 24);
        itemOrderByDesc.Name = "layoutControlItem24";
        itemOrderByDesc.Size = new Size(51, 24);
        itemOrderByDesc.TextSize = new Size(0, 0);
        itemOrderByDesc.TextVisible = false;
        // 
        // grpUpdate
        // 
        grpUpdate.AppearanceCaption.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
        grpUpdate.AppearanceCaption.Options.UseFont = true;
        grpUpdate.Controls.Add(layoutUpdate);
        grpUpdate.Location = new Point(191, 474);
        grpUpdate.LookAndFeel.Style = LookAndFeelStyle.Flat;
        grpUpdate.LookAndFeel.UseDefaultLookAndFeel = false;
        grpUpdate.Name = "grpUpdate";
        grpUpdate.Padding = new Padding(6);
        grpUpdate.Size = new Size(174, 120);
        grpUpdate.TabIndex = 16;
        grpUpdate.Text = "刷新设置";
        // 
        // layoutUpdate
        // 
        layoutUpdate.AutoScroll = false;
        layoutUpdate.Controls.Add(chkOptionAutoClean);
        layoutUpdate.Controls.Add(chkOptionIncUpdate);
        layoutUpdate.Controls.Add(chkOptionFullUpdate);
        layoutUpdate.Dock = DockStyle.Fill;
        layoutUpdate.Location = new Point(9, 25);
        layoutUpdate.LookAndFeel.UseDefaultLookAndFeel = false;
        layoutUpdate.Name = "layoutUpdate";
        layoutUpdate.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
            new Rectangle(1367, 44, 450, 400);
        layoutUpdate.Root = layoutUpdateGroup;
        layoutUpdate.Size = new Size(156, 86);
        layoutUpdate.TabIndex = 0;
        layoutUpdate.Text = "layoutUpdate";
        // 
        // chkOptionAutoClean
        // 
        chkOptionAutoClean.Enabled = false;
        chkOptionAutoClean.Location = new Point(56, 29);
        chkOptionAutoClean.Name = "chkOptionAutoClean";
        chkOptionAutoClean.Properties.Caption = "自动清除";
        chkOptionAutoClean.Size = new Size(95, 20);
        chkOptionAutoClean.StyleController = layoutUpdate;
        chkOptionAutoClean.TabIndex = 4;
        chkOptionAutoClean.TabStop = false;
        chkOptionAutoClean.CheckedChanged += ChkOptionAutoClean_CheckedChanged;
        // 
        // chkOptionIncUpdate
        // 
        chkOptionIncUpdate.EditValue = true;
        chkOptionIncUpdate.Location = new Point(5, 5);
        chkOptionIncUpdate.Name = "chkOptionIncUpdate";
        chkOptionIncUpdate.Properties.Caption = "增量更新";
        chkOptionIncUpdate.Properties.RadioGroupIndex = 32;
        chkOptionIncUpdate.Size = new Size(146, 20);
        chkOptionIncUpdate.StyleController = layoutUpdate;
        chkOptionIncUpdate.TabIndex = 20;
        chkOptionIncUpdate.CheckedChanged += ChkOptionIncUpdate_CheckedChanged;
        // 
        // chkOptionFullUpdate
        // 
        chkOptionFullUpdate.Location = new Point(5, 29);
        chkOptionFullUpdate.Name = "chkOptionFullUpdate";
        chkOptionFullUpdate.Properties.Caption = "完全更新";
        chkOptionFullUpdate.Properties.RadioGroupIndex = 32;
        chkOptionFullUpdate.Size = new Size(47, 20);
        chkOptionFullUpdate.StyleController = layoutUpdate;
        chkOptionFullUpdate.TabIndex = 19;
        chkOptionFullUpdate.TabStop = false;
        chkOptionFullUpdate.CheckedChanged += ChkOptionFullUpdate_CheckedChanged;
        // 
        // layoutUpdateGroup
        // 
        layoutUpdateGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutUpdateGroup.GroupBordersVisible = false;
        layoutUpdateGroup.Items.AddRange(new BaseLayoutItem[] { itemAutoClean, itemIncUpdate, itemFullUpdate });
        layoutUpdateGroup.Name = "layoutControlGroup2";
        layoutUpdateGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutUpdateGroup.Size = new Size(156, 86);
        layoutUpdateGroup.TextVisible = false;
        // 
        // itemAutoClean
        // 
        itemAutoClean.Control = chkOptionAutoClean;
        itemAutoClean.Location = new Point(51, 24);
        itemAutoClean.Name = "layoutControlItem2";
        itemAutoClean.Size = new Size(99, 56);
        itemAutoClean.TextSize = new Size(0, 0);
        itemAutoClean.TextVisible = false;
        // 
        // itemIncUpdate
        // 
        itemIncUpdate.Control = chkOptionIncUpdate;
        itemIncUpdate.Location = new Point(0, 0);
        itemIncUpdate.Name = "layoutControlItem26";
        itemIncUpdate.Size = new Size(150, 24);
        itemIncUpdate.TextSize = new Size(0, 0);
        itemIncUpdate.TextVisible = false;
        // 
        // itemFullUpdate
        // 
        itemFullUpdate.Control = chkOptionFullUpdate;
        itemFullUpdate.Location = new Point(0, 24);
        itemFullUpdate.Name = "layoutControlItem25";
        itemFullUpdate.Size = new Size(51, 56);
        itemFullUpdate.TextSize = new Size(0, 0);
        itemFullUpdate.TextVisible = false;
        // 
        // grpDirection
        // 
        grpDirection.AppearanceCaption.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
        grpDirection.AppearanceCaption.Options.UseFont = true;
        grpDirection.Controls.Add(layoutDirection);
        grpDirection.Location = new Point(12, 47);
        grpDirection.LookAndFeel.Style = LookAndFeelStyle.Flat;
        grpDirection.LookAndFeel.UseDefaultLookAndFeel = false;
        grpDirection.MinimumSize = new Size(0, 90);
        grpDirection.Name = "grpDirection";
        grpDirection.Padding = new Padding(6);
        grpDirection.Size = new Size(264, 90);
        grpDirection.TabIndex = 18;
        grpDirection.Text = "呈现顺序设置";
        // 
        // layoutDirection
        // 
        layoutDirection.AutoScroll = false;
        layoutDirection.AutoSize = true;
        layoutDirection.Controls.Add(chkDirectionH);
        layoutDirection.Controls.Add(chkDirectionV);
        layoutDirection.Dock = DockStyle.Fill;
        layoutDirection.Location = new Point(9, 25);
        layoutDirection.LookAndFeel.UseDefaultLookAndFeel = false;
        layoutDirection.Name = "layoutDirection";
        layoutDirection.Root = layoutDirectionGroup;
        layoutDirection.Size = new Size(105, 54);
        layoutDirection.TabIndex = 0;
        layoutDirection.Text = "layoutDirection";
        // 
        // chkDirectionH
        // 
        chkDirectionH.EditValue = true;
        chkDirectionH.Location = new Point(5, 5);
        chkDirectionH.Name = "chkDirectionH";
        chkDirectionH.Properties.Caption = "横向时间序列";
        chkDirectionH.Properties.RadioGroupIndex = 11;
        chkDirectionH.Size = new Size(95, 20);
        chkDirectionH.StyleController = layoutDirection;
        chkDirectionH.TabIndex = 15;
        // 
        // chkDirectionV
        // 
        chkDirectionV.Location = new Point(5, 29);
        chkDirectionV.Name = "chkDirectionV";
        chkDirectionV.Properties.Caption = "纵向时间序列";
        chkDirectionV.Properties.RadioGroupIndex = 11;
        chkDirectionV.Size = new Size(95, 20);
        chkDirectionV.StyleController = layoutDirection;
        chkDirectionV.TabIndex = 16;
        chkDirectionV.TabStop = false;
        // 
        // layoutDirectionGroup
        // 
        layoutDirectionGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutDirectionGroup.GroupBordersVisible = false;
        layoutDirectionGroup.Items.AddRange(new BaseLayoutItem[] { itemDirectionH, itemDirectionV });
        layoutDirectionGroup.Name = "layoutControlGroup1";
        layoutDirectionGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutDirectionGroup.Size = new Size(105, 54);
        layoutDirectionGroup.TextVisible = false;
        // 
        // itemDirectionH
        // 
        itemDirectionH.Control = chkDirectionH;
        itemDirectionH.Location = new Point(0, 0);
        itemDirectionH.Name = "layoutControlItem4";
        itemDirectionH.Size = new Size(99, 24);
        itemDirectionH.TextSize = new Size(0, 0);
        itemDirectionH.TextVisible = false;
        // 
        // itemDirectionV
        // 
        itemDirectionV.Control = chkDirectionV;
        itemDirectionV.Location = new Point(0, 24);
        itemDirectionV.Name = "layoutControlItem5";
        itemDirectionV.Size = new Size(99, 24);
        itemDirectionV.TextSize = new Size(0, 0);
        itemDirectionV.TextVisible = false;
        // 
        // grpCellLink
        // 
        grpCellLink.AppearanceCaption.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
        grpCellLink.AppearanceCaption.Options.UseFont = true;
        grpCellLink.Controls.Add(layoutCellLink);
        grpCellLink.Location = new Point(12, 474);
        grpCellLink.LookAndFeel.Style = LookAndFeelStyle.Flat;
        grpCellLink.LookAndFeel.UseDefaultLookAndFeel = false;
        grpCellLink.MinimumSize = new Size(0, 120);
        grpCellLink.Name = "grpCellLink";
        grpCellLink.Padding = new Padding(6);
        grpCellLink.Size = new Size(175, 120);
        grpCellLink.TabIndex = 15;
        grpCellLink.Text = "数据单元格链接";
        // 
        // layoutCellLink
        // 
        layoutCellLink.AutoScroll = false;
        layoutCellLink.Controls.Add(chkCellLinkDirect);
        layoutCellLink.Controls.Add(chkCellLinkJump);
        layoutCellLink.Dock = DockStyle.Fill;
        layoutCellLink.Location = new Point(9, 25);
        layoutCellLink.LookAndFeel.UseDefaultLookAndFeel = false;
        layoutCellLink.Name = "layoutControl3";
        layoutCellLink.Root = layoutCellLinkGroup;
        layoutCellLink.Size = new Size(157, 86);
        layoutCellLink.TabIndex = 0;
        layoutCellLink.Text = "layoutControl3";
        // 
        // chkCellLinkDirect
        // 
        chkCellLinkDirect.Location = new Point(5, 29);
        chkCellLinkDirect.Name = "chkCellLinkDirect";
        chkCellLinkDirect.Properties.Caption = "指标直连";
        chkCellLinkDirect.Properties.RadioGroupIndex = 31;
        chkCellLinkDirect.Size = new Size(147, 20);
        chkCellLinkDirect.StyleController = layoutCellLink;
        chkCellLinkDirect.TabIndex = 21;
        chkCellLinkDirect.TabStop = false;
        // 
        // chkCellLinkJump
        // 
        chkCellLinkJump.EditValue = true;
        chkCellLinkJump.Location = new Point(5, 5);
        chkCellLinkJump.Name = "chkCellLinkJump";
        chkCellLinkJump.Properties.Caption = "单元格中跳转";
        chkCellLinkJump.Properties.RadioGroupIndex = 31;
        chkCellLinkJump.Size = new Size(147, 20);
        chkCellLinkJump.StyleController = layoutCellLink;
        chkCellLinkJump.TabIndex = 20;
        // 
        // layoutCellLinkGroup
        // 
        layoutCellLinkGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutCellLinkGroup.GroupBordersVisible = false;
        layoutCellLinkGroup.Items.AddRange(new BaseLayoutItem[] { itemCellLinkJump, itemCellLinkDirect });
        layoutCellLinkGroup.Name = "layoutControlGroup1";
        layoutCellLinkGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutCellLinkGroup.Size = new Size(157, 86);
        layoutCellLinkGroup.TextVisible = false;
        // 
        // itemCellLinkJump
        // 
        itemCellLinkJump.Control = chkCellLinkJump;
        itemCellLinkJump.Location = new Point(0, 0);
        itemCellLinkJump.Name = "layoutControlItem3";
        itemCellLinkJump.Size = new Size(151, 24);
        itemCellLinkJump.TextSize = new Size(0, 0);
        itemCellLinkJump.TextVisible = false;
        // 
        // itemCellLinkDirect
        // 
        itemCellLinkDirect.Control = chkCellLinkDirect;
        itemCellLinkDirect.Location = new Point(0, 24);
        itemCellLinkDirect.Name = "layoutControlItem27";
        itemCellLinkDirect.Size = new Size(151, 56);
        itemCellLinkDirect.TextSize = new Size(0, 0);
        itemCellLinkDirect.TextVisible = false;
        // 
        // lblTopTip
        // 
        lblTopTip.Appearance.Image = Properties.Resources.refreshImg;
        lblTopTip.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
        lblTopTip.Appearance.Options.UseImage = true;
        lblTopTip.Appearance.Options.UseImageAlign = true;
        lblTopTip.AutoSizeMode = LabelAutoSizeMode.None;
        lblTopTip.ImageAlignToText = ImageAlignToText.LeftCenter;
        lblTopTip.LineLocation = LineLocation.Left;
        lblTopTip.LineVisible = true;
        lblTopTip.Location = new Point(12, 16);
        lblTopTip.Name = "lblTopTip";
        lblTopTip.Size = new Size(533, 23);
        lblTopTip.StyleController = layoutControlMain;
        lblTopTip.TabIndex = 18;
        lblTopTip.Text = "导出选项";
        // 
        // lblBottomTip
        // 
        lblBottomTip.Appearance.Image = Properties.Resources.refreshImg;
        lblBottomTip.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
        lblBottomTip.Appearance.Options.UseImage = true;
        lblBottomTip.Appearance.Options.UseImageAlign = true;
        lblBottomTip.AutoSizeMode = LabelAutoSizeMode.None;
        lblBottomTip.ImageAlignToText = ImageAlignToText.LeftCenter;
        lblBottomTip.LineLocation = LineLocation.Left;
        lblBottomTip.LineVisible = true;
        lblBottomTip.Location = new Point(12, 443);
        lblBottomTip.Name = "lblBottomTip";
        lblBottomTip.Size = new Size(533, 23);
        lblBottomTip.StyleController = layoutControlMain;
        lblBottomTip.TabIndex = 17;
        lblBottomTip.Text = "更新选项";
        // 
        // SingleOkBtn
        // 
        SingleOkBtn.Location = new Point(12, 628);
        SingleOkBtn.Name = "SingleOkBtn";
        SingleOkBtn.Size = new Size(533, 22);
        SingleOkBtn.StyleController = layoutControlMain;
        SingleOkBtn.TabIndex = 5;
        SingleOkBtn.Text = "确定";
        SingleOkBtn.Click += SingleOkBtn_Click;
        // 
        // layoutControlGroupMain
        // 
        layoutControlGroupMain.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroupMain.GroupBordersVisible = false;
        layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[] { itemOkBtn, slpItemBtn, itemTopTip, itemGrpDirection, itemGrpSort, itemGrpNull2, itemGrpNull, itemBottomTip, itemGrpCellLink, itemGrpUpdate, itemGrpTitleRefresh, itemGrpTimeBase, itemGrpTitles });
        layoutControlGroupMain.Name = "layoutControlGroup2";
        layoutControlGroupMain.Size = new Size(557, 662);
        layoutControlGroupMain.TextVisible = false;
        // 
        // itemOkBtn
        // 
        itemOkBtn.Control = SingleOkBtn;
        itemOkBtn.Location = new Point(0, 616);
        itemOkBtn.Name = "layoutControlItem11";
        itemOkBtn.Size = new Size(537, 26);
        itemOkBtn.TextSize = new Size(0, 0);
        itemOkBtn.TextVisible = false;
        // 
        // slpItemBtn
        // 
        slpItemBtn.AllowHotTrack = false;
        slpItemBtn.Location = new Point(0, 586);
        slpItemBtn.Name = "slpItemBtn";
        slpItemBtn.Size = new Size(537, 30);
        slpItemBtn.TextSize = new Size(0, 0);
        // 
        // itemTopTip
        // 
        itemTopTip.Control = lblTopTip;
        itemTopTip.Location = new Point(0, 0);
        itemTopTip.MinSize = new Size(37, 35);
        itemTopTip.Name = "layoutControlItem28";
        itemTopTip.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
        itemTopTip.Size = new Size(537, 35);
        itemTopTip.SizeConstraintsType = SizeConstraintsType.Custom;
        itemTopTip.TextSize = new Size(0, 0);
        itemTopTip.TextVisible = false;
        // 
        // itemGrpDirection
        // 
        itemGrpDirection.Control = grpDirection;
        itemGrpDirection.Location = new Point(0, 35);
        itemGrpDirection.Name = "layoutControlItem29";
        itemGrpDirection.Size = new Size(268, 94);
        itemGrpDirection.TextSize = new Size(0, 0);
        itemGrpDirection.TextVisible = false;
        // 
        // itemGrpSort
        // 
        itemGrpSort.Control = grpSort;
        itemGrpSort.Location = new Point(268, 35);
        itemGrpSort.Name = "layoutControlItem30";
        itemGrpSort.Size = new Size(269, 94);
        itemGrpSort.TextSize = new Size(0, 0);
        itemGrpSort.TextVisible = false;
        // 
        // itemGrpNull2
        // 
        itemGrpNull2.Control = grpNull2;
        itemGrpNull2.Location = new Point(0, 303);
        itemGrpNull2.Name = "layoutControlItem31";
        itemGrpNull2.Size = new Size(268, 124);
        itemGrpNull2.TextSize = new Size(0, 0);
        itemGrpNull2.TextVisible = false;
        // 
        // itemGrpNull
        // 
        itemGrpNull.Control = grpNull;
        itemGrpNull.Location = new Point(268, 303);
        itemGrpNull.Name = "layoutControlItem32";
        itemGrpNull.Size = new Size(269, 124);
        itemGrpNull.TextSize = new Size(0, 0);
        itemGrpNull.TextVisible = false;
        // 
        // itemBottomTip
        // 
        itemBottomTip.Control = lblBottomTip;
        itemBottomTip.Location = new Point(0, 427);
        itemBottomTip.MinSize = new Size(37, 35);
        itemBottomTip.Name = "layoutControlItem33";
        itemBottomTip.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 6);
        itemBottomTip.Size = new Size(537, 35);
        itemBottomTip.SizeConstraintsType = SizeConstraintsType.Custom;
        itemBottomTip.TextSize = new Size(0, 0);
        itemBottomTip.TextVisible = false;
        // 
        // itemGrpCellLink
        // 
        itemGrpCellLink.Control = grpCellLink;
        itemGrpCellLink.Location = new Point(0, 462);
        itemGrpCellLink.Name = "layoutControlItem34";
        itemGrpCellLink.Size = new Size(179, 124);
        itemGrpCellLink.TextSize = new Size(0, 0);
        itemGrpCellLink.TextVisible = false;
        // 
        // itemGrpUpdate
        // 
        itemGrpUpdate.Control = grpUpdate;
        itemGrpUpdate.Location = new Point(179, 462);
        itemGrpUpdate.Name = "layoutControlItem1";
        itemGrpUpdate.Size = new Size(178, 124);
        itemGrpUpdate.TextSize = new Size(0, 0);
        itemGrpUpdate.TextVisible = false;
        // 
        // itemGrpTitleRefresh
        // 
        itemGrpTitleRefresh.Control = grpTitleRefresh;
        itemGrpTitleRefresh.Location = new Point(357, 462);
        itemGrpTitleRefresh.Name = "layoutControlItem35";
        itemGrpTitleRefresh.Size = new Size(180, 124);
        itemGrpTitleRefresh.TextSize = new Size(0, 0);
        itemGrpTitleRefresh.TextVisible = false;
        // 
        // itemGrpTimeBase
        // 
        itemGrpTimeBase.Control = grpTimeBase;
        itemGrpTimeBase.Location = new Point(0, 129);
        itemGrpTimeBase.Name = "layoutControlItem36";
        itemGrpTimeBase.Size = new Size(268, 174);
        itemGrpTimeBase.TextSize = new Size(0, 0);
        itemGrpTimeBase.TextVisible = false;
        // 
        // itemGrpTitles
        // 
        itemGrpTitles.Control = grpTitles;
        itemGrpTitles.Location = new Point(268, 129);
        itemGrpTitles.Name = "layoutControlItem37";
        itemGrpTitles.Size = new Size(269, 174);
        itemGrpTitles.TextSize = new Size(0, 0);
        itemGrpTitles.TextVisible = false;
        // 
        // itemUnused4
        // 
        itemUnused4.Location = new Point(0, 0);
        itemUnused4.Name = "layoutControlItem38";
        itemUnused4.Size = new Size(0, 0);
        itemUnused4.TextSize = new Size(50, 20);
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new Point(0, 114);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new Size(274, 25);
        emptySpaceItem2.TextSize = new Size(0, 0);
        // 
        // itemUnused5
        // 
        itemUnused5.Location = new Point(0, 30);
        itemUnused5.Name = "layoutControlItem39";
        itemUnused5.Size = new Size(274, 30);
        itemUnused5.TextSize = new Size(0, 0);
        itemUnused5.TextVisible = false;
        // 
        // itemUnused6
        // 
        itemUnused6.Location = new Point(0, 60);
        itemUnused6.Name = "layoutControlItem29";
        itemUnused6.Size = new Size(274, 30);
        itemUnused6.TextSize = new Size(0, 0);
        itemUnused6.TextVisible = false;
        // 
        // itemUnused7
        // 
        itemUnused7.Location = new Point(0, 0);
        itemUnused7.Name = "layoutControlItem40";
        itemUnused7.Size = new Size(0, 0);
        itemUnused7.TextSize = new Size(50, 20);
        // 
        // itemUnused8
        // 
        itemUnused8.Location = new Point(0, 11);
        itemUnused8.Name = "layoutControlItem41";
        itemUnused8.Size = new Size(255, 23);
        itemUnused8.TextSize = new Size(0, 0);
        itemUnused8.TextVisible = false;
        // 
        // emptySpaceItem3
        // 
        emptySpaceItem3.AllowHotTrack = false;
        emptySpaceItem3.Location = new Point(522, 88);
        emptySpaceItem3.Name = "emptySpaceItem2";
        emptySpaceItem3.Size = new Size(164, 37);
        emptySpaceItem3.TextSize = new Size(0, 0);
        // 
        // simpleSeparator1
        // 
        simpleSeparator1.AllowHotTrack = false;
        simpleSeparator1.Location = new Point(878, 224);
        simpleSeparator1.Name = "simpleSeparator1";
        simpleSeparator1.Size = new Size(50, 214);
        // 
        // simpleSeparator2
        // 
        simpleSeparator2.AllowHotTrack = false;
        simpleSeparator2.Location = new Point(878, 222);
        simpleSeparator2.Name = "simpleSeparator2";
        simpleSeparator2.Size = new Size(50, 2);
        // 
        // EVRIVOExportOption
        // 
        AutoScaleDimensions = new SizeF(7F, 14F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(557, 662);
        Controls.Add(layoutControlMain);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        IconOptions.ShowIcon = false;
        LookAndFeel.SkinName = "The Asphalt World";
        LookAndFeel.UseDefaultLookAndFeel = false;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "EVRIVOExportOption";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "EXCEL数据导出选项";
        FormClosing += EVRIVOExportOption_FormClosing;
        Load += ExportOption_Load;
        ((ISupportInitialize)simpleLabelItem1).EndInit();
        ((ISupportInitialize)itemUnused1).EndInit();
        ((ISupportInitialize)itemUnused2).EndInit();
        ((ISupportInitialize)itemUnused3).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        ((ISupportInitialize)simpleLabelItem2).EndInit();
        ((ISupportInitialize)layoutControlMain).EndInit();
        layoutControlMain.ResumeLayout(false);
        ((ISupportInitialize)grpTitles).EndInit();
        grpTitles.ResumeLayout(false);
        ((ISupportInitialize)layoutTitles).EndInit();
        layoutTitles.ResumeLayout(false);
        ((ISupportInitialize)chkTitlePrimal.Properties).EndInit();
        ((ISupportInitialize)chkTitleZhichu.Properties).EndInit();
        ((ISupportInitialize)chkTitleBizh.Properties).EndInit();
        ((ISupportInitialize)chkTitleYsf.Properties).EndInit();
        ((ISupportInitialize)chkTitleShishi.Properties).EndInit();
        ((ISupportInitialize)chkTitleZbse.Properties).EndInit();
        ((ISupportInitialize)chkTitleTime.Properties).EndInit();
        ((ISupportInitialize)layoutTitlesGroup).EndInit();
        ((ISupportInitialize)itemTitleZbse).EndInit();
        ((ISupportInitialize)itemTitleTime).EndInit();
        ((ISupportInitialize)itemTitleYsf).EndInit();
        ((ISupportInitialize)itemTitleZhichu).EndInit();
        ((ISupportInitialize)itemTitleShishi).EndInit();
        ((ISupportInitialize)itemTitleBizh).EndInit();
        ((ISupportInitialize)itemTitlePrimal).EndInit();
        ((ISupportInitialize)grpTimeBase).EndInit();
        grpTimeBase.ResumeLayout(false);
        ((ISupportInitialize)layoutTime).EndInit();
        layoutTime.ResumeLayout(false);
        ((ISupportInitialize)cboTimeSelMode.Properties).EndInit();
        ((ISupportInitialize)chkTimeRange.Properties).EndInit();
        ((ISupportInitialize)chkTimeRow.Properties).EndInit();
        ((ISupportInitialize)chkTimeDesc.Properties).EndInit();
        ((ISupportInitialize)dtEditStart.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dtEditStart.Properties).EndInit();
        ((ISupportInitialize)dtEditEnd.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dtEditEnd.Properties).EndInit();
        ((ISupportInitialize)layoutTimeGroup).EndInit();
        ((ISupportInitialize)itemTimeDesc).EndInit();
        ((ISupportInitialize)itemTimeRange).EndInit();
        ((ISupportInitialize)itemDateStart).EndInit();
        ((ISupportInitialize)itemDateEnd).EndInit();
        ((ISupportInitialize)itemTimeRow).EndInit();
        ((ISupportInitialize)itemTimeSelMode).EndInit();
        ((ISupportInitialize)grpNull).EndInit();
        grpNull.ResumeLayout(false);
        ((ISupportInitialize)layoutNull).EndInit();
        layoutNull.ResumeLayout(false);
        ((ISupportInitialize)chkNullHLine.Properties).EndInit();
        ((ISupportInitialize)chkNullVaa.Properties).EndInit();
        ((ISupportInitialize)chkNullCustom.Properties).EndInit();
        ((ISupportInitialize)txtCustContent.Properties).EndInit();
        ((ISupportInitialize)layoutNullGroup).EndInit();
        ((ISupportInitialize)itemNullHLine).EndInit();
        ((ISupportInitialize)itemNullVaa).EndInit();
        ((ISupportInitialize)itemCustContent).EndInit();
        ((ISupportInitialize)itemNullCustom).EndInit();
        ((ISupportInitialize)grpNull2).EndInit();
        grpNull2.ResumeLayout(false);
        ((ISupportInitialize)layoutFill).EndInit();
        layoutFill.ResumeLayout(false);
        ((ISupportInitialize)chkFillLast.Properties).EndInit();
        ((ISupportInitialize)chkFillNone.Properties).EndInit();
        ((ISupportInitialize)layoutFillGroup).EndInit();
        ((ISupportInitialize)itemFillNone).EndInit();
        ((ISupportInitialize)itemFillLast).EndInit();
        ((ISupportInitialize)grpTitleRefresh).EndInit();
        grpTitleRefresh.ResumeLayout(false);
        ((ISupportInitialize)layoutTitleRefresh).EndInit();
        layoutTitleRefresh.ResumeLayout(false);
        ((ISupportInitialize)chkTitleNoRefresh.Properties).EndInit();
        ((ISupportInitialize)chkTitleRefresh.Properties).EndInit();
        ((ISupportInitialize)layoutTitleRefreshGroup).EndInit();
        ((ISupportInitialize)itemTitleNoRefresh).EndInit();
        ((ISupportInitialize)itemTitleRefresh).EndInit();
        ((ISupportInitialize)grpSort).EndInit();
        grpSort.ResumeLayout(false);
        grpSort.PerformLayout();
        ((ISupportInitialize)layoutSort).EndInit();
        layoutSort.ResumeLayout(false);
        ((ISupportInitialize)chkOrderBYDesc.Properties).EndInit();
        ((ISupportInitialize)chkOrderBYAsc.Properties).EndInit();
        ((ISupportInitialize)layoutSortGroup).EndInit();
        ((ISupportInitialize)itemOrderByAsc).EndInit();
        ((ISupportInitialize)itemOrderByDesc).EndInit();
        ((ISupportInitialize)grpUpdate).EndInit();
        grpUpdate.ResumeLayout(false);
        ((ISupportInitialize)layoutUpdate).EndInit();
        layoutUpdate.ResumeLayout(false);
        ((ISupportInitialize)chkOptionAutoClean.Properties).EndInit();
        ((ISupportInitialize)chkOptionIncUpdate.Properties).EndInit();
        ((ISupportInitialize)chkOptionFullUpdate.Properties).EndInit();
        ((ISupportInitialize)layoutUpdateGroup).EndInit();
        ((ISupportInitialize)itemAutoClean).EndInit();
        ((ISupportInitialize)itemIncUpdate).EndInit();
        ((ISupportInitialize)itemFullUpdate).EndInit();
        ((ISupportInitialize)grpDirection).EndInit();
        grpDirection.ResumeLayout(false);
        grpDirection.PerformLayout();
        ((ISupportInitialize)layoutDirection).EndInit();
        layoutDirection.ResumeLayout(false);
        ((ISupportInitialize)chkDirectionH.Properties).EndInit();
        ((ISupportInitialize)chkDirectionV.Properties).EndInit();
        ((ISupportInitialize)layoutDirectionGroup).EndInit();
        ((ISupportInitialize)itemDirectionH).EndInit();
        ((ISupportInitialize)itemDirectionV).EndInit();
        ((ISupportInitialize)grpCellLink).EndInit();
        grpCellLink.ResumeLayout(false);
        ((ISupportInitialize)layoutCellLink).EndInit();
        layoutCellLink.ResumeLayout(false);
        ((ISupportInitialize)chkCellLinkDirect.Properties).EndInit();
        ((ISupportInitialize)chkCellLinkJump.Properties).EndInit();
        ((ISupportInitialize)layoutCellLinkGroup).EndInit();
        ((ISupportInitialize)itemCellLinkJump).EndInit();
        ((ISupportInitialize)itemCellLinkDirect).EndInit();
        ((ISupportInitialize)layoutControlGroupMain).EndInit();
        ((ISupportInitialize)itemOkBtn).EndInit();
        ((ISupportInitialize)slpItemBtn).EndInit();
        ((ISupportInitialize)itemTopTip).EndInit();
        ((ISupportInitialize)itemGrpDirection).EndInit();
        ((ISupportInitialize)itemGrpSort).EndInit();
        ((ISupportInitialize)itemGrpNull2).EndInit();
        ((ISupportInitialize)itemGrpNull).EndInit();
        ((ISupportInitialize)itemBottomTip).EndInit();
        ((ISupportInitialize)itemGrpCellLink).EndInit();
        ((ISupportInitialize)itemGrpUpdate).EndInit();
        ((ISupportInitialize)itemGrpTitleRefresh).EndInit();
        ((ISupportInitialize)itemGrpTimeBase).EndInit();
        ((ISupportInitialize)itemGrpTitles).EndInit();
        ((ISupportInitialize)itemUnused4).EndInit();
        ((ISupportInitialize)emptySpaceItem2).EndInit();
        ((ISupportInitialize)itemUnused5).EndInit();
        ((ISupportInitialize)itemUnused6).EndInit();
        ((ISupportInitialize)itemUnused7).EndInit();
        ((ISupportInitialize)itemUnused8).EndInit();
        ((ISupportInitialize)emptySpaceItem3).EndInit();
        ((ISupportInitialize)simpleSeparator1).EndInit();
        ((ISupportInitialize)simpleSeparator2).EndInit();
        ResumeLayout(false);
    }

    #endregion
}
