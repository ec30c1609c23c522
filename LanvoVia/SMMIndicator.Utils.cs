/*
 * Part of the indicator form that translates its captions and labels, applies the sort,
 * orientation, export-target, date-range, title and null-value options, and switches the grid
 * between database, group and series workspaces. The option setters store the chosen enum, uncheck
 * the paired menu item, refresh captions and status labels, and save the value to the local config
 * unless IsFirstLoad is set. The click handlers for each pair of check items make sure one of the
 * pair stays checked, then call the matching setter. Mode changes go through SwitchWorkspaceMode
 * or OpenMyGroup, and LeaveGroupMode and LeaveSeriesMode clear StoreItems and SeriesCache before
 * the next mode's controls are shown. The clear, back and remove handlers empty StoreItems and
 * then reload through StartLoading, ReloadCurrentGroup or ReloadSeries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GalmeDor;
using EvroRel;
using ElveMex;
using BrabeLia;

namespace LanvoVia
{
    public partial class SMMIndicator : DevExpress.XtraEditors.XtraForm
    {
        #region 服务
        /// <summary>
        /// 汉化名称（通过获取界面控件Name方法耗时。直接写名字）
        /// </summary>
        private void LocalizeControls()
        {
            // Each caption is passed through Translate and written back over itself, so the
            // designer text is the lookup key; if this ran a second time, Translate would get the
            // already translated text.
            Text = Translate(Text);
            _Button_AddGroup.Caption = Translate(_Button_AddGroup.Caption);
            _btnGroupView.Caption = Translate(_btnGroupView.Caption);
            _Button_Add.Caption = Translate(_Button_Add.Caption);
            _Button_AddTitle.Caption = Translate(_Button_AddTitle.Caption);
            _Button_CleanTitle.Caption = Translate(_Button_CleanTitle.Caption);
            _itemTargetDatabase.Caption = Translate(_itemTargetDatabase.Caption);
            _Button_Clean.Caption = Translate(_Button_Clean.Caption);
            _itemTargetCst.Caption = Translate(_itemTargetCst.Caption);
            _itemValueOrderWithin.Caption = Translate(_itemValueOrderWithin.Caption);
            _itemValueOrderReverse.Caption = Translate(_itemValueOrderReverse.Caption);
            _Button_Ok.Caption = Translate(_Button_Ok.Caption);
            _Button_BackView.Caption = Translate(_Button_BackView.Caption);
            _Button_CancelTitle.Caption = Translate(_Button_CancelTitle.Caption);
            _Button_CancelGroup.Caption = Translate(_Button_CancelGroup.Caption);
            _btnGotoTop.Caption = Translate(_btnGotoTop.Caption);
            _Button_Cancel.Caption = Translate(_Button_Cancel.Caption);
            _Button_NegativeValue.Caption = Translate(_Button_NegativeValue.Caption);
            splitContainerControl2.Text = Translate(splitContainerControl2.Text);
            splitContainerControl3.Text = Translate(splitContainerControl3.Text);
            splitContainerControl4.Text = Translate(splitContainerControl4.Text);
            groupControl2.Text = Translate(groupControl2.Text);
            groupControl3.Text = Translate(groupControl3.Text);
            groupControl4.Text = Translate(groupControl4.Text);
            _btnOptionSource.Caption = Translate(_btnOptionSource.Caption);
            _lblOptionDateRangeStatus.Text = Translate(_lblOptionDateRangeStatus.Text);
            _lblOptionDateRangeStatus.Text = Translate(_lblOptionDateRangeStatus.Text);
            _lblOptionDatabaseTime.Text = Translate(_lblOptionDatabaseTime.Text);
            // The database time name keeps its text when nulls are shown as empty under
            // SHOW_EMPTY_NULL; any other null display type translates it.
            _lblOptionDatabaseTimeName.Text = NullValueType == GalmeDor.NULL_VALUE_SHOW_TYPE.SHOW_EMPTY_NULL ? _lblOptionDatabaseTimeName.Text : Translate(_lblOptionDatabaseTimeName.Text);
            _lblOptionNullValueStatus.Text = Translate(_lblOptionNullValueStatus.Text);
            _lblOptionWorkspacesStatus.Text = Translate(_lblOptionWorkspacesStatus.Text);
            _lblOptionSortTitle.Text = Translate(_lblOptionSortTitle.Text);
            _lblOptionTargetTitle.Text = Translate(_lblOptionTargetTitle.Text);
            // The memo prompt is built from P_EMPTY_TIP_SHOW_SRC rather than from the current
            // prompt, unlike the editors after it.
            _memoSource.Properties.NullValuePrompt = Translate(P_EMPTY_TIP_SHOW_SRC());
            _spinnerSourceCheck.Properties.NullValuePrompt = Translate(_spinnerSourceCheck.Properties.NullValuePrompt);
            _textSourceFilter.Properties.NullValuePrompt = Translate(_textSourceFilter.Properties.NullValuePrompt);
            _mSubItemSeriesType.Text = Translate(_mSubItemSeriesType.Text);
            _iBarSubMenuTitle.Text = Translate(_iBarSubMenuTitle.Text);
            _menuSubRename.Text = Translate(_menuSubRename.Text);
            _btnSourceCheck.Text = Translate(_btnSourceCheck.Text);
            _btnGroupRename.Text = Translate(_btnGroupRename.Text);
            _btnGroupDelete.Text = Translate(_btnGroupDelete.Text);
            _menuSubDelete.Text = Translate(_menuSubDelete.Text);
            _menuSubRemove.Text = Translate(_menuSubRemove.Text);
            _menuAddToGroup.Text = Translate(_menuAddToGroup.Text);
            _menuSubRefresh.Text = Translate(_menuSubRefresh.Text);
            _itemIndicatorSeries.Caption = Translate(_itemIndicatorSeries.Caption);
            _checkSourceShowAll.Properties.Caption = Translate(_checkSourceShowAll.Properties.Caption);

            //工具栏
            SetBarItemInfo();
        }

        /// <summary>
        /// 工具栏信息
        /// </summary>
        private void SetBarItemInfo()
        {
            // Ends the localization pass by translating the toolbar tooltips and grid column
            // captions, then hands over to SetQuotaTextDetailInfos.
            var storeColumnView = _storeColumnView;
            // Each index is checked against Count first, so a bar with fewer buttons skips that
            // tooltip instead of throwing.
            if (_DataViewButtons.Buttons.Count > 0)
            {
                //清除全部
                _DataViewButtons.Buttons[0].ToolTip = Translate(P_NEWBUILD_CLEAN_ALL());
            }

            if (_DataViewButtons.Buttons.Count > 1)
            {
                // The second data-view button gets its own tooltip text, separate from the
                // clear-all tooltip on the first button.
                _DataViewButtons.Buttons[1].ToolTip = Translate(P_DATAVIEW_BUTTON_TIP());
            }

            // OfType keeps only GridColumn instances and Where drops nulls, so every remaining
            // column caption is translated in place.
            foreach (
                var column in
                storeColumnView.Columns.OfType<DevExpress.XtraGrid.Columns.GridColumn>()
                    .Where(column => column != null))
            {
                column.Caption = Translate(column.Caption);
            }

            // Quota detail texts are set last, after the column captions have been translated.
            SetQuotaTextDetailInfos();
        }

        /// <summary>
        /// 设置日期格式显示
        /// </summary>
        private void SetOptionFormatText(GalmeDor.DATE_FORMAT_TYPE pformat)
        {
            // The year-less pattern is used only for INDEX_DATE_FORMAT_WITHOUT_YEAR and the full
            // short pattern for every other value. The current time is formatted with the
            // invariant culture as a sample, so the preview does not follow the machine's regional
            // settings.
            string str = pformat == GalmeDor.DATE_FORMAT_TYPE.INDEX_DATE_FORMAT_WITHOUT_YEAR ? P_SHORT_DATE_TIME_WITHOUT_YEAR() : P_SHORT_DATE_TIME();
            _uCSMMStatus.ViewModel.OptionFormatText = DateTime.Now.ToString(str, DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary> 
        /// 排序
        /// </summary>
        /// <param name="pSortType">类型</param>
        private void SetSortType(GalmeDor.SORT_TYPE pSortType)
        {
            // The field is set before the captions below are built, because they read _eSortType
            // rather than the parameter.
            _eSortType = pSortType;
            // Only the opposite item is unchecked here, and the click handlers take care of
            // checking the chosen one. Any sort value other than these two leaves both items as
            // they are.
            switch (_eSortType)
            {
                case GalmeDor.SORT_TYPE.SORT_Common:  //通用
                    _itemValueOrderReverse.Checked = false;
                    break;
                case GalmeDor.SORT_TYPE.SORT_Within:  //组内
                    _itemValueOrderWithin.Checked = false;
                    break;
            }
            // The enum's integer value is what gets saved, written as its decimal string.
            var sortType = Convert.ToInt32(_eSortType);
            // The sort caption depends on whether the form is in series mode, so it is also
            // rebuilt whenever the workspace mode changes.
            _mBtnSort.Caption = ElveMex.ProUtils.GetSortCation(_eSortType, _CurrentConf.Lang, _eWorkspaceMode == GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SERIES);

            string lblText = ElveMex.ProUtils.GetSortName(_eSortType, _CurrentConf.Lang);
            _lblOptionSortStatus.Text = lblText;

            //刷新
            if (IsFirstLoad)
            {
                // While the form is first loading, the UI is updated but nothing is saved, so
                // applying the stored settings does not write them straight back.
                return;
            }
            try
            {
                // If saving fails, the exception is only logged; the in-memory option and the UI
                // labels keep the new value.
                _LocalConf.OptionSort = sortType.ToString();
                ProLocalConfigService.LocalConfig.Save(_LocalConf);
            }
            catch (Exception Exp)
            {
                // The warning includes Basis.BaseDir and the exception message.
                LogUtil.Warn(s.编码("5o2T6aqM", false), string.Format(s.编码("5aSx6LSl77ya5p+l55yL6L+Z5Liq5paH5Lu2Ojpzb3VyY2UkJABcY291cmNlAgHlsIZwcmF0cw==", true), Basis.BaseDir, Exp.Message));
            }
        }

        /// <summary>
        /// 纵向排序
        /// </summary>
        /// <param name="pValue"></param>
        private void SetOrientationType(GalmeDor.ORIENTATION_TYPE pValue)
        {
            // Works the same way as SetSortType: the field is stored first, the opposite check
            // item is cleared, the caption and label are refreshed, and the value is saved only
            // after the first load.
            _eOrientationType = pValue;
            switch (_eOrientationType)
            {
                case GalmeDor.ORIENTATION_TYPE.VERTICAL:  //纵
                    _itemValueParallel.Checked = false;
                    break;
                case GalmeDor.ORIENTATION_TYPE.PARALLEL:  //横
                    _itemValueVertical.Checked = false;
                    break;
            }
            // The orientation is saved as the enum's integer value in OptionOrientation.
            int rroderType = Convert.ToInt32(_eOrientationType);
            _btnOrderView.Caption = ElveMex.ProUtils.GetOrientationCation(_eOrientationType, _CurrentConf.Lang);

            string lblText = ElveMex.ProUtils.GetOrientationName(_eOrientationType, _CurrentConf.Lang);
            _lblOptionFormatTransferStatus.Text = lblText;

            //刷新
            if (IsFirstLoad)
            {
                // No save happens during the first load.
                return;
            }
            try
            {
                // A failed save is logged and leaves the new orientation in effect.
                _LocalConf.OptionOrientation = rroderType.ToString();
                ProLocalConfigService.LocalConfig.Save(_LocalConf);
            }
            catch (Exception Exp)
            {
                LogUtil.Warn(s.编码("5o2T6aqM", false), string.Format(s.编码("5aSx6LSl77ya5p+l55yL6L+Z5Liq5paH5Lu2Ojpzb3VyY2UkJABcY291cmNlAgHlsIZwcmF0cw==", true), Basis.BaseDir, Exp.Message));
            }
        }

        /// <summary>
        /// 数据库导出位置
        /// </summary>
        /// <param name="pTarget"></param>
        private void SetExportTarget(GalmeDor.EXPORT_POSITION pTarget)
        {
            // The paired item is unchecked before _eTarget is assigned. Captions are built only
            // after the assignment, so this order does not change the result.
            switch (pTarget)
            {
                case GalmeDor.EXPORT_POSITION.PASTE_Database:
                    _itemTargetCst.Checked = false;
                    break;
                case GalmeDor.EXPORT_POSITION.PASTE_NEW_SHEET:
                    _itemTargetDatabase.Checked = false;
                    break;
            }
            _eTarget = pTarget;
            // The export target is saved as the enum's integer value in OptionTarget.
            int target = Convert.ToInt32(_eTarget);
            _btnTarget.Caption = ElveMex.ProUtils.GetTargetCation(_eTarget, _CurrentConf.Lang);

            string lblText = ElveMex.ProUtils.GetTargetName(_eTarget, _CurrentConf.Lang);
            _lblOptionTarget.Text = lblText;

            //刷新
            if (IsFirstLoad)
            {
                // No save happens during the first load.
                return;
            }
            try
            {
                // A failed save is logged and leaves the new target in effect.
                _LocalConf.OptionTarget = target.ToString();
                ProLocalConfigService.LocalConfig.Save(_LocalConf);
            }
            catch (Exception Exp)
            {
                LogUtil.Warn(s.编码("5o2T6aqM", false), string.Format(s.编码("5aSx6LSl77ya5p+l55yL6L+Z5Liq5paH5Lu2Ojp0YXJnZXQkJABcdGFyZ2V0AgHlsIZwcmF0cw==", true), Basis.BaseDir, Exp.Message));
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 设置 查询时间范围
        /// </summary>
        private void ChooseDateRange()
        {
            // During first load the dialog opens with the in-memory values and a false flag. Later
            // calls first reload the four values from the local config and then open it with true.
            if (IsFirstLoad)
            {
                var frmChooseDateRange = new SMMChooseDateRange(DateRangeType, DateFormatType, StartDate, FinishDate, _CurrentConf, _uCSMMStatus, false);
                if (frmChooseDateRange.ShowDialog() == DialogResult.OK)
                {
                    // The values are copied back only when the dialog returns OK; cancelling
                    // leaves them unchanged.
                    StartDate = frmChooseDateRange._DateStart;
                    FinishDate = frmChooseDateRange._DateFinish;
                    DateRangeType = frmChooseDateRange._DateRangeType;
                    DateFormatType = frmChooseDateRange._DateFormatType;
                }
            }
            else
            {
                try
                {
                    // Replaces _LocalConf with the current data config. If one of the
                    // Convert.ToInt32 calls throws on a non-numeric string, the dates already
                    // assigned above keep their new values and the exception is only logged.
                    _LocalConf = ProLocalConfigService.LocalConfig.CurrentDataConf;
                    StartDate = _LocalConf.OptionStartDate;
                    FinishDate = _LocalConf.OptionEndDate;
                    DateRangeType = (GalmeDor.DATE_RANGE_TYPE)Convert.ToInt32(_LocalConf.OptionDateRange);
                    DateFormatType = (GalmeDor.DATE_FORMAT_TYPE)Convert.ToInt32(_LocalConf.OptionDateFormatType);
                }
                catch (Exception Exp)
                {
                    LogUtil.Warn(s.编码("5o2T6aqM", false), string.Format(s.编码("5aSx6LSl77ya57+75p+l5pys5Zyw5pWw5o2u5bqT5Lit5pe26Ze06IyD5Zu077yI6K+q77ya5aWR77yJOjp9AgFcc3RhcnREYXRlXHN0b3JlJCQgDkoHDBMKOyAiBxEDOyAiEwIOBQQFLyAhFAIhAAUBBCAiBxEDOyAiEwIOFwoxCgwXAzkKDQIHBQQNAAUBBCEWBSAEORULEQUVCA4PCyEWBSAEOyAQLyAiLAUiEQI7ICAJFgcZBTcKEThBeToMFiAMEQU5FgUgBjsaCxYLORcKEQM7ICAJFgcZEz4fPhsiDDolC8OjBSsxDQA5BSAgEx4hFhcJPz05BDg1CBYpQD9TQVlTdWJhcGR3fHt7OyUOIgIFEzkJAgI1FQcVCBYHOQw1Nz49NzEhODg1eA=="), Basis.BaseDir, Exp.Message));
                }

                // The dialog opens even if reloading the config failed, using whatever values the
                // fields hold at that point.
                var frmChooseDateRange = new SMMChooseDateRange(DateRangeType, DateFormatType, StartDate, FinishDate, _CurrentConf, _uCSMMStatus, true);
                if (frmChooseDateRange.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                StartDate = frmChooseDateRange._DateStart;
                FinishDate = frmChooseDateRange._DateFinish;
                DateRangeType = frmChooseDateRange._DateRangeType;
                DateFormatType = frmChooseDateRange._DateFormatType;
            }
        }

        /// <summary>
        /// 设置查询时间范围
        /// </summary>
        /// <param name="pDateRange"></param>
        /// <param name="pDateStart"></param>
        /// <param name="pDateFinish"></param>
        /// <param name="pFormatType"></param>
        /// <param name="isShowQuestion">是否重新提示选择指标</param>
        private void SetDateRange(GalmeDor.DATE_RANGE_TYPE pDateRange, String pDateStart, String pDateFinish, GalmeDor.DATE_FORMAT_TYPE pFormatType, bool isShowQuestion = true)
        {
            // All four fields are stored before the status text is built, so the text always
            // matches the stored range.
            DateRangeType = pDateRange;
            StartDate = pDateStart;
            FinishDate = pDateFinish;
            DateFormatType = pFormatType;

            string dateText;
            // Single period shows the start date with a translated single-period marker; a period
            // shows start and finish joined by a fixed separator; every other range type shows a
            // translated whole-range text.
            switch (pDateRange)
            {
                case GalmeDor.DATE_RANGE_TYPE.DATE_RANGE_SINGLE: //单时期
                    dateText = StartDate + s.编码("5Yiw5pe0Og==", true) + Translate(s.编码("5Y2VIOaXtuacnw==", true));
                    break;
                case GalmeDor.DATE_RANGE_TYPE.DATE_RANGE_PERIOD: //时间段
                    dateText = StartDate + s.编码("5Yiw5pe0Og==", true) + pDateFinish;
                    break;
                default:       //全时期
                    dateText = Translate(s.编码("5YWo5pe26Ze06IyD5Zu0"));
                    break;
            }
            // Only the status view model is updated here; nothing is saved and no data is
            // reloaded.
            _uCSMMStatus.ViewModel.OptionTimeText = dateText;
        }

        /// <summary>
        /// 重新设置归属 菜单内容
        /// </summary>
        private void RefreshTitleMenu()
        {
            // The menu is cleared before the null check, so when GroupTitles is null the menu ends
            // up empty rather than stale.
            if (_iBarSubMenuTitle.HasDropDownItems)
            {
                _iBarSubMenuTitle.DropDownItems.Clear();
            }
            if (GroupTitles == null)
            {
                return;
            }
            // Only system titles (IS_SYS_TITLE) become menu entries, each labelled by its
            // titleName.
            foreach (GalmeDor.TitleInfo title in GroupTitles.Where(title => title.TitleDataType == GalmeDor.TITLE_DATACOLUMN.IS_SYS_TITLE))
            {
                _iBarSubMenuTitle.DropDownItems.Add(title.titleName);
            }
        }

        /// <summary>
        /// 重新设置归属 菜单内容
        /// </summary>
        private void RefreshSeriesTypeMenu()
        {
            // Mirrors RefreshTitleMenu, but for the series-type menu built from SearchType.
            if (_mSubItemSeriesType.HasDropDownItems)
            {
                _mSubItemSeriesType.DropDownItems.Clear();
            }
            if (SearchType == null)
            {
                return;
            }
            // Only system titles from SearchType are added, so other title kinds never show up in
            // this menu.
            foreach (var title in SearchType.Where(title => title.TitleDataType == GalmeDor.TITLE_DATACOLUMN.IS_SYS_TITLE))
            {
                _mSubItemSeriesType.DropDownItems.Add(title.titleName);
            }
        }

        /// <summary>
        /// 修改时间范围状态
        /// </summary>
        private void OnDateRangeItemClick(object pSender, ItemClickEventArgs pE)
        {
            // Every click reopens the date range dialog; ChooseDateRange chooses the first-load or
            // saved-config path.
            ChooseDateRange();
        }

        /// <summary>
        /// 纵向
        /// </summary>
        private void OnVerticalItemClick(object pSender, ItemClickEventArgs pE)
        {
            // If the click unchecked the vertical item, the parallel item is checked instead, so
            // one of the pair is always on. SetOrientationType then clears the other one.
            if (_itemValueVertical.Checked)
            {
                SetOrientationType(GalmeDor.ORIENTATION_TYPE.VERTICAL);
            }
            else
            {
                _itemValueParallel.Checked = true;
                SetOrientationType(GalmeDor.ORIENTATION_TYPE.PARALLEL);
            }
        }

        /// <summary>
        /// 横向
        /// </summary>
        private void OnParallelItemClick(object pSender, ItemClickEventArgs pE)
        {
            // Mirror of the vertical handler: unchecking parallel turns vertical on.
            if (_itemValueParallel.Checked)
            {
                SetOrientationType(GalmeDor.ORIENTATION_TYPE.PARALLEL);
            }
            else
            {
                _itemValueVertical.Checked = true;
                SetOrientationType(GalmeDor.ORIENTATION_TYPE.VERTICAL);
            }
        }

        /// <summary>
        /// 排序方式
        /// </summary>
        private void OnSortWithinItemClick(object pSender, ItemClickEventArgs pE)
        {
            // The choice here depends on the state of _itemValueOrderReverse: when it is checked
            // SORT_Within is applied; otherwise _itemValueOrderWithin is checked and SORT_Common
            // is applied.
            if (_itemValueOrderReverse.Checked)
            {
                SetSortType(GalmeDor.SORT_TYPE.SORT_Within);
            }
            else
            {
                _itemValueOrderWithin.Checked = true;
                SetSortType(GalmeDor.SORT_TYPE.SORT_Common);
            }
        }

        /// <summary>
        /// 导出目标
        /// </summary>
        private void OnTargetDatabaseItemClick(object pSender, ItemClickEventArgs pE)
        {
            // Unchecking the database target turns the sheet target on, so one export target
            // always stays selected.
            if (_itemTargetDatabase.Checked)
            {
                SetExportTarget(GalmeDor.EXPORT_POSITION.PASTE_Database);
            }
            else
            {
                _itemTargetCst.Checked = true;
                SetExportTarget(GalmeDor.EXPORT_POSITION.PASTE_NEW_SHEET);
            }
        }

        /// <summary>
        /// 导出目标
        /// </summary>
        private void OnTargetSheetItemClick(object pSender, ItemClickEventArgs pE)
        {
            // Unchecking the sheet target turns the database target on.
            if (_itemTargetCst.Checked)
            {
                SetExportTarget(GalmeDor.EXPORT_POSITION.PASTE_NEW_SHEET);
            }
            else
            {
                _itemTargetDatabase.Checked = true;
                SetExportTarget(GalmeDor.EXPORT_POSITION.PASTE_Database);
            }
        }

        /// <summary>
        /// 归属设置  服务
        /// </summary>
        private void OnChooseTitleItemClick(object pSender, ItemClickEventArgs pE)
        {
            // Three paths: during first load, titles come lazily from StaticServiceInfo.titles and
            // the dialog gets false; in series mode, SearchType and its menu are edited; otherwise
            // titles come lazily from StaticService.GetTitles and the dialog gets true.
            if (IsFirstLoad)
            {
                if (GroupTitles == null)
                {
                    // Loaded only while GroupTitles is null, so later openings start from the
                    // previous selection.
                    GroupTitles = StaticServiceInfo.titles;  //加载
                }
                var frmTitle = new SMMChooseTitle(GroupTitles, _CurrentConf, false);
                if (frmTitle.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                //刷新下拉菜单
                GroupTitles = frmTitle.SelectTitles;
                // The drop-down is rebuilt only after an OK result, from the titles selected in
                // the dialog.
                RefreshTitleMenu();
            }
            else
            {
                // Series mode edits SearchType instead of GroupTitles and returns early, so group
                // titles are left untouched.
                if (_eWorkspaceMode == GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SERIES)
                {
                    var frmTitle = new SMMChooseTitle(SearchType, _CurrentConf, false);
                    if (frmTitle.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    //刷新下拉菜单
                    SearchType = frmTitle.SelectTitles;
                    RefreshSeriesTypeMenu();
                    return;
                }
                // Titles are fetched from the service only the first time; after that the earlier
                // selection is reused.
                if (GroupTitles == null)
                {
                    GroupTitles = StaticService.GetTitles();  //加载
                }
                // The dialog is given true outside first load, while the first-load path passes
                // false.
                var frmTitleS = new SMMChooseTitle(GroupTitles, _CurrentConf, true);
                if (frmTitleS.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                //刷新下拉菜单
                GroupTitles = frmTitleS.SelectTitles;
                RefreshTitleMenu();
            }
        }

        /// <summary>
        /// 空值设置 按钮点击事件
        /// </summary>
        private void OnNullValueItemClick(object pSender, ItemClickEventArgs pE)
        {
            // Null value options are refused in series mode with a warning, and no dialog opens.
            if (_eWorkspaceMode == GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SERIES)
            {
                XtraMessageBox.Show(this, Translate(s.编码("T?9QkC038ek7CTU8kTkte04VQ5UgJp6WRQC9WAl9eACYNAkABYABPAkALTFwrKy1EBgITQyFFM1dFWl0iQE8NIiElMy1QEzEwLDsDNwUxEg1cLQAROUAHNSw1AycRPwMKRUA/DTEmJhE=")), Translate(s.编码("KDcqXANTAhJaXV9oVUUIT3hCOUdPSlpZV1c+T0IcGEYDCRoHFgICFAQDF10LAx02M1UzXwUfHjkJDlYVU0pL")), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //调用
            var frmNullOption = new SMMNullOption(_CurrentConf, IsNullValueCstEmpty, NullValueType, NullValueCustom, NullValueAs, IsTitleRefresh, IsSeriesRefresh);
            // The dialog receives all the current null settings; nothing changes unless it returns
            // OK.
            if (frmNullOption.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // IsCstEmpty is always copied back, but the type, custom value, NulAs and
            // title-refresh flag are copied only when it is true. Otherwise the earlier values
            // stay in the fields and the status falls back to the translated default text from
            // Basis.LocalConf.OptionNullText.
            IsNullValueCstEmpty = frmNullOption.IsCstEmpty;
            if (IsNullValueCstEmpty)
            {
                NullValueType = frmNullOption.NullValueType;
                NullValueCustom = frmNullOption.CustomValue;
                NullValueAs = frmNullOption.NulAs;
                IsTitleRefresh = frmNullOption.IsTitleRefresh;

                _uCSMMStatus.ViewModel.OptionNullValueText = frmNullOption.NullValueTypeStr;
            }
            else
            {
                _uCSMMStatus.ViewModel.OptionNullValueText = Translate(Basis.LocalConf.OptionNullText);
            }
        }

        /// <summary>
        /// 指标按指标名称排序  菜单点击事件
        /// </summary>
        private void OnIndicatorSeriesItemClick(object pSender, ItemClickEventArgs pE)
        {
            // This only records the check state; nothing is reloaded until later code reads
            // IsSeriesRefresh.
            IsSeriesRefresh = _itemIndicatorSeries.Checked;
        }

        /// <summary>
        /// 排序方式
        /// </summary>
        private void OnSortCommonItemClick(object pSender, ItemClickEventArgs pE)
        {
            // When _itemValueOrderWithin is checked SORT_Common is applied; otherwise
            // _itemValueOrderReverse is checked and SORT_Within is applied.
            if (_itemValueOrderWithin.Checked)
            {
                SetSortType(GalmeDor.SORT_TYPE.SORT_Common);
            }
            else
            {
                _itemValueOrderReverse.Checked = true;
                SetSortType(GalmeDor.SORT_TYPE.SORT_Within);
            }
        }

        /// <summary>
        /// 清除全部  按钮点击事件
        /// </summary>
        private void OnClearAllItemClick(object pSender, ItemClickEventArgs pE)
        {
            // StoreItems is emptied and the view refreshed before ResetStoreView, so the grid
            // shows no stale rows. StartLoading(true) then goes through the first-load path.
            StoreItems.Clear();
            _storeColumnView.RefreshData();
            ResetStoreView();
            StartLoading(true);
        }

        /// <summary>
        /// 组内返回
        /// </summary>
        private void OnBackGroupItemClick(object pSender, ItemClickEventArgs pE)
        {
            // Same reset sequence, then the current group is reloaded instead of starting a full
            // load.
            StoreItems.Clear();
            _storeColumnView.RefreshData();
            ResetStoreView();
            ReloadCurrentGroup();
        }

        /// <summary>
        /// 单个删除
        /// </summary>
        private void OnRemoveItemClick(object pSender, ItemClickEventArgs pE)
        {
            // Same reset sequence, then ReloadSeries(true) repopulates the series.
            StoreItems.Clear();
            _storeColumnView.RefreshData();
            ResetStoreView();
            ReloadSeries(true);
        }

        /// <summary>
        /// 清除全部
        /// </summary>
        private void OnClearAllClick(object pSender, EventArgs pE)
        {
            // EventArgs version of the bar item clear-all handler, with the same steps in the same
            // order.
            StoreItems.Clear();
            _storeColumnView.RefreshData();
            ResetStoreView();
            StartLoading(true);
        }

        /// <summary>
        /// 组内返回
        /// </summary>
        private void OnBackGroupClick(object pSender, EventArgs pE)
        {
            // EventArgs version of the bar item back-to-group handler.
            StoreItems.Clear();
            _storeColumnView.RefreshData();
            ResetStoreView();
            ReloadCurrentGroup();
        }

        /// <summary>
        /// 单个删除
        /// </summary>
        private void OnRemoveClick(object pSender, EventArgs pE)
        {
            // EventArgs version of the bar item remove handler.
            StoreItems.Clear();
            _storeColumnView.RefreshData();
            ResetStoreView();
            ReloadSeries(true);
        }
        #endregion

        #region 工作空间
        /// <summary>
        /// 显示表头
        /// </summary>
        /// <param name="isShow"></param>
        /// <param name="text"></param>
        /// <param name="groupId"></param>
        private void ShowViewCaption(bool isShow, string text, string groupId)
        {
            // The caption shown is a fixed prefix plus text, and it is displayed only when isShow
            // is true.
            string TitlePrefix = s.编码("5a6a5Yi2");
            _storeColumnView.OptionsView.ShowViewCaption = isShow;
            _storeColumnView.ViewCaption = TitlePrefix + text;
        }

        /// <summary>
        /// 选择内容，不同状态切换
        /// </summary>
        /// <param name="n_StateIndex"></param>
        /// <param name="str_GroupId"></param>
        /// <param name="str_GroupName"></param>
        /// <returns>是否切换成功</returns>
        private bool SwitchWorkspaceMode(GalmeDor.WORKSPACE_MODE n_StateIndex, string str_GroupId, string str_GroupName)
        {
            // Switching to the current mode returns true at once, with no prompt and no clearing.
            if (_eWorkspaceMode == n_StateIndex)
            {
                return true;
            }
            //进行状态判断，是否切换
            if (StoreItems != null && StoreItems.Count() > 0)
            {
                string fromDesc = GetWorkspaceModeName(_eWorkspaceMode);
                string toDesc = GetWorkspaceModeName(n_StateIndex);

                // The message is built from the translated from/to prefixes and both mode names
                // from GetWorkspaceModeName.
                string content = string.Format(s.编码("5b2T5YmN57uE5Lu244CQe+OAkeeKtuaAgeWQkeOAkHvjgJHnirbmgIHliIfmjaLvvJ/liIfmjaLlkI7vvIzmiYDmnInmlbDmja7lsIbkuKLlpLHvvIE="), Translate(P_SWITCH_FROM()), fromDesc, Translate(P_SWITCH_TO()), toDesc);
                // Any answer other than No, including closing the box, lets the switch go ahead.
                if (XtraMessageBox.Show(this, content, Translate(s.编码("5YiH5o2i6K+35rGC")), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }

            //刷新信息
            if (_eWorkspaceMode == GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_GROUP)
            {
                LeaveGroupMode(n_StateIndex);
            }
            if (_eWorkspaceMode == GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SERIES)
            {
                LeaveSeriesMode(n_StateIndex);
            }
            // Only series mode needs extra setup here; the database and group cases rely on what
            // the leave methods already reset.
            switch (n_StateIndex)
            {
                case GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SERIES:   //序列
                    ShowSeriesView();  //重新加载数据
                    break;
                case GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SPACE:    //数据库
                    break;
                case GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_GROUP:    //分组
                    break;
            }
            //刷新布局
            _eWorkspaceMode = n_StateIndex;
            return true;
        }

        /// <summary>
        /// 退出分组
        /// </summary>
        private void LeaveGroupMode(GalmeDor.WORKSPACE_MODE? pMode)
        {
            // Clears the group identity and hides the group-only menu items, then shows the
            // add-to-group and title menus again.
            MyGroupId = null;  //数据库模式  不需要分组之
            MyGroupName = null;   //数据库模式  不需要分组之
            _storeColumnView.OptionsView.ShowViewCaption = false;

            _menuSubDelete.Visible = false;
            _menuSubRename.Visible = false;
            _menuSubRefresh.Visible = false;
            _menuSubRemove.Visible = false;
            _menuAddToGroup.Visible = true;
            _menuSubSeparator1.Visible = false;
            _menuSubSeparator2.Visible = false;
            _mSubItemSeriesType.Visible = false;
            _iBarSubMenuTitle.Visible = true;

            // The items are cleared before RefreshDataSource so the grid drops the group rows at
            // once.
            StoreItems.Clear();  //清除数据
            _storeGridControl.RefreshDataSource();
            // A null target mode falls back to the database workspace, and the clear-all button,
            // hidden in group mode, is shown again.
            _eWorkspaceMode = pMode ?? GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SPACE;
            _DataViewButtons.Buttons[0].Visible = true;

            // Clearing CurrentGroup and the series cache stops the next mode from reusing group
            // data; the cache call is skipped when SeriesCache is null.
            CurrentGroup = null;
            SeriesCache?.ClearCache();
        }

        /// <summary>
        /// 退出序列
        /// </summary>
        private void LeaveSeriesMode(GalmeDor.WORKSPACE_MODE? pMode)
        {
            // Undoes ShowSeriesView: it clears the data and caches and shows the database-mode
            // labels, menus and buttons again.
            _storeColumnView.OptionsView.ShowViewCaption = false;
            StoreItems.Clear(); //清除数据
            _storeGridControl.RefreshDataSource();
            // Unlike LeaveGroupMode, a null mode here becomes default(WORKSPACE_MODE) through
            // GetValueOrDefault rather than the database mode.
            _eWorkspaceMode = pMode.GetValueOrDefault();

            CurrentGroup = null;
            SeriesCache?.ClearCache();
            _lblOptionDatabaseTimeName.Visible = true;
            _lblOptionDatabaseTime.Visible = true;
            _menuAddToGroup.Visible = true;
            _lblOptionDataUpdate.Visible = true;
            _mSubItemSeriesType.Visible = false;
            _iBarSubMenuTitle.Visible = true;
            _itemIndicatorSeries.Checked = false;
            _itemIndicatorSeries.Visibility = BarItemVisibility.Always;
            // Runs after _eWorkspaceMode has been updated above, so the series flag reflects the
            // target mode, not series.
            _mBtnSort.Caption = ElveMex.ProUtils.GetSortCation(_eSortType, _CurrentConf.Lang, _eWorkspaceMode == GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SERIES);
            _Button_CancelGroup.Visibility = BarItemVisibility.Always;
            _Button_NegativeValue.Visibility = BarItemVisibility.Always;
            _btnGroupView.Visibility = BarItemVisibility.Always;
            _lblOptionTargetTitle.Visible = true;
            _lblOptionNullValueStatus.Visible = true;
            _lblOptionTargetName.Visible = true;
            _lblOptionDateRangeStatus.Visible = true;
            _lblOptionDatabaseTimeTitle.Visible = true;
            _lblOptionNullValueTitle.Visible = true;
            _btnOrderView.Visibility = BarItemVisibility.Always;
            _lblOptionOrientationTitle.Visible = true;
            _lblOptionFormatTransferStatus.Visible = true;
            _lblOptionOrientationName.Visible = true;
            _DataViewButtons.Buttons[0].Visible = true;
            // The status text is set to the database workspace text whatever target mode was
            // passed.
            _lblOptionWorkspacesStatus.Text = Translate(P_WORKSPACE_DATABASE_STATUS());
        }

        /// <summary>
        /// 打开我的分组
        /// </summary>
        private List<GalmeDor.ProQuotaInfoShow> OpenMyGroup(string groupId, string groupName)
        {
            // Enters group mode directly, without going through SwitchWorkspaceMode, so there is
            // no confirmation prompt and no leave method runs here.
            ShowViewCaption(true, groupName, s.编码("5YiG57uE"));
            MyGroupId = groupId;
            MyGroupName = groupName;

            _menuSubDelete.Visible = true;
            _menuSubRename.Visible = true;
            _menuSubRefresh.Visible = true;
            _menuSubRemove.Visible = true;
            _menuAddToGroup.Visible = false;
            _menuSubSeparator1.Visible = true;
            _menuSubSeparator2.Visible = true;

            // CurrentGroup is rebuilt from the id and name alone; the clear-all button is hidden
            // while a group is open.
            CurrentGroup = new GalmeDor.ProMyGroupBase { groupId = groupId, groupName = groupName };
            _eWorkspaceMode = GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_GROUP;
            _DataViewButtons.Buttons[0].Visible = false;

            // The group's members are fetched from the service and mapped in the order it returns
            // them.
            List<GalmeDor.ProMyGroupInfo> groupInfos = StaticService.GetMyGroupinfo(groupId);
            var quotas = new List<GalmeDor.ProQuotaInfoShow>();
            // Order numbers are 1-based: three members get OrderValue 1, 2 and 3. Every row starts
            // checked.
            int order = 0;
            // The language is read once; each Pick call chooses between a field and its En
            // counterpart according to it.
            var lang = _CurrentConf.Lang;
            foreach (GalmeDor.ProMyGroupInfo info in groupInfos)
            {
                order++;
                quotas.Add(new GalmeDor.ProQuotaInfoShow
                {
                    CheckState = true,
                    OrderValue = order,
                    QuotaId = info.QuotaId,
                    RealId = info.RealId,
                    QuotaName = GalmeDor.LangExtensions.Pick(lang, info.QuotaName, info.EnQuotaName),
                    Mark = GalmeDor.LangExtensions.Pick(lang, info.Mark, info.EnMark),
                    Unit = GalmeDor.LangExtensions.Pick(lang, info.Unit, info.EnUnit),
                    Source = GalmeDor.LangExtensions.Pick(lang, info.Source, info.EnSource),
                    Frequency = GalmeDor.LangExtensions.Pick(lang, info.Frequency, info.EnFrequency),
                    TypeAllName = GalmeDor.LangExtensions.Pick(lang, info.AllType, info.EnTypeAll),
                    TypeAllCode = info.TypeAllCode,
                    ValueType = info.ValueType,
                    DataStart = info.DataStart,
                    DataEnd = info.DataEnd,
                    AuthLevel = info.AuthLevel,
                    HasAuth = info.HasAuth,
                    AuthFinish = info.AuthFinish,
                    ListOrder = info.ListOrder,
                    Precision = info.Precision,
                    ReferInfo = info.ReferInfo,
                    ReferType = (GalmeDor.DATA_CALC_TYPE)info.ReferType,
                    Tags = info.Tags,
                    TypeCode = info.TypeCode,
                    AuthDesc = StaticService.GetAuthDesc(info.HasAuth, info.AuthLevel, info.AuthFinish),
                    DataState = info.DataState,
                    LatestUpdate = info.LatestUpdate
                });
            }
            // Returns only the mapped list; putting it into StoreItems is left to the caller.
            return quotas;
        }

        /// <summary>
        /// 切换到序列
        /// </summary>
        private void ShowSeriesView()
        {
            // The mode is set before the sort caption is built, so GetSortCation gets true for
            // series mode.
            ShowViewCaption(true, Translate(s.编码("5bqP5YiX")), s.编码("5a6a5Yi2"));
            _eWorkspaceMode = GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SERIES;
            // Hides the database time, target, null-value, date-range and orientation labels, and
            // swaps the title menu for the series-type menu.
            _lblOptionDatabaseTimeName.Visible = false;
            _lblOptionDatabaseTime.Visible = false;
            _menuAddToGroup.Visible = false;
            _lblOptionDataUpdate.Visible = false;
            _mSubItemSeriesType.Visible = true;
            _iBarSubMenuTitle.Visible = false;
            _itemIndicatorSeries.Checked = false;
            // The indicator-series option is unchecked and hidden, because series mode does not
            // use it.
            _itemIndicatorSeries.Visibility = BarItemVisibility.Never;
            _mBtnSort.Caption = ElveMex.ProUtils.GetSortCation(_eSortType, _CurrentConf.Lang, _eWorkspaceMode == GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SERIES);
            _btnOrderView.Visibility = BarItemVisibility.Never;
            _Button_CancelGroup.Visibility = BarItemVisibility.Never;
            _Button_NegativeValue.Visibility = BarItemVisibility.Never;
            _btnGroupView.Visibility = BarItemVisibility.Never;
            _lblOptionTargetTitle.Visible = false;
            _lblOptionNullValueStatus.Visible = false;
            _lblOptionTargetName.Visible = false;
            _lblOptionDateRangeStatus.Visible = false;
            _lblOptionDatabaseTimeTitle.Visible = false;
            _lblOptionNullValueTitle.Visible = false;
            _lblOptionOrientationTitle.Visible = false;
            _lblOptionFormatTransferStatus.Visible = false;
            _lblOptionOrientationName.Visible = false;
            // The status text switches to the series workspace text; LeaveSeriesMode sets it back.
            _lblOptionWorkspacesStatus.Text = Translate(P_WORKSPACE_SERIES_STATUS());
        }

        /// <summary>
        /// 恢复序列相关控件
        /// </summary>
        private void RestoreSeriesControls()
        {
            // Restores only part of what ShowSeriesView hides: the database time labels,
            // orientation labels, order button, sort caption, status text and mode are left as
            // they are.
            _menuAddToGroup.Visible = true;
            _mSubItemSeriesType.Visible = false;
            _iBarSubMenuTitle.Visible = true;
            _itemIndicatorSeries.Checked = false;
            _itemIndicatorSeries.Visibility = BarItemVisibility.Always;
            _Button_CancelGroup.Visibility = BarItemVisibility.Always;
            _Button_NegativeValue.Visibility = BarItemVisibility.Always;
            _btnGroupView.Visibility = BarItemVisibility.Always;
            _lblOptionTargetTitle.Visible = true;
            _lblOptionNullValueStatus.Visible = true;
            _lblOptionTargetName.Visible = true;
            _lblOptionDateRangeStatus.Visible = true;
            _lblOptionDatabaseTimeTitle.Visible = true;
            _lblOptionNullValueTitle.Visible = true;
        }
        #endregion

        #region 数据方法
        /// <summary>
        /// 工作空间模式名称
        /// </summary>
        private string GetWorkspaceModeName(GalmeDor.WORKSPACE_MODE pWorkSpaceMode)
        {
            // The prefix string is the fallback; only the three known modes replace it, each with
            // a translated name.
            var str = s.编码("5a6a5Yi2");
            switch (pWorkSpaceMode)
            {
                case GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_GROUP: //分组
                    str = Translate(s.编码("5YiG57uE"));
                    break;
                case GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SERIES://序列
                    str = Translate(s.编码("5bqP5YiX"));
                    break;
                case GalmeDor.WORKSPACE_MODE.WORKSPACE_MODE_SPACE://数据库
                    str = Translate(s.编码("5pWw5o2u5bqT"));
                    break;
            }
            return str;
        }

        /// <summary>
        /// 根据IndexType，名称，查找对应的code
        /// </summary>
        /// <returns></returns>
        private static bool FindQuotaType(IList<ProRespQuotaType> types, string opType, out GalmeDor.ProRespQuotaType pResult)
        {
            // Depth-first search: each node's TypeCode is compared ordinally, so the match is
            // case-sensitive, before its NextList is searched. For A("1", children [B("2")])
            // followed by C("2"), looking up "2" returns B because A's children are searched
            // before C.
            pResult = null;
            if (types != null)
            {
                if (types.Count == 0)
                {
                    // A null or empty list returns false with pResult left null.
                    return false;
                }
            }
            else
            {
                return false;
            }
            foreach (ProRespQuotaType childListType in types)
            {
                if (childListType != null)
                {
                    if (string.Equals(childListType.TypeCode, opType, StringComparison.Ordinal))
                    {
                        pResult = childListType;
                        return true;
                    }
                }
                // Null entries are skipped both for the comparison and for recursion, so they
                // never stop the search.
                if (childListType?.NextList != null)
                {
                    // The first match found in a child list ends the whole search; recursion goes
                    // as deep as the type tree.
                    if (FindQuotaType(childListType.NextList, opType, out GalmeDor.ProRespQuotaType result))
                    {
                        pResult = result;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 拆分序列类型
        /// </summary>
        private static List<string> SplitSeriesTypes(string pSeriesType)
        {
            // Null or empty input gives a new empty list rather than null, so callers can
            // enumerate it directly.
            if (string.IsNullOrEmpty(pSeriesType))
            {
                return new List<string>();
            }
            // Empty pieces are dropped but whitespace is kept: "a;;b;" gives ["a","b"] and " a"
            // keeps its leading space.
            return pSeriesType.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// 转换过程
        /// </summary>
        private static List<string> SplitTagIds(string pTagId)
        {
            // Null or empty input gives a new empty list.
            if (string.IsNullOrEmpty(pTagId))
            {
                return new List<string>();
            }
            // Splits on '-' and drops empty pieces: "12-34--5" gives ["12","34","5"].
            return pTagId.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
        #endregion

        #region 异步

        /// <summary>
        /// A first load runs IsFirst(true) on the calling thread, then starts IsShowQutoa on a
        /// background thread, which does not keep the process alive on exit.
        /// </summary>
        private void StartLoading(bool pFirst)
        {
            if (pFirst)
            {
                IsFirst(true);//首次加载
                new System.Threading.Thread(IsShowQutoa) { IsBackground = true }.Start();
                return;
            }
            // Other loads run IsFirst_View on the thread pool and store the task in taskList[0],
            // replacing any earlier task reference.
            taskList[0] = System.Threading.Tasks.Task.Run(IsFirst_View);//切换界面
        }

        private void ClearHeaderCache(bool pFirst = false)
        {
            // Both header caches are cleared while holding lockObject, so code reading them under
            // the same lock never sees one cleared without the other.
            lock (lockObject)
            {
                hDataCacheList.Clear();  //表头在每次汇总时（或切换指标序列）时重新生成，减少后续对map的循环；
                hDataCacheList_Desc.Clear();  //表头在每次汇总时（或切换指标序列）时重新生成，减少后续对map的循环；
            }
            // The cached link is reset outside the lock, after both caches are empty.
            showGetUrl_ = null;//清除链接
        }
        #endregion
    }
}
