/*
 * Handles the toolbar actions of the indicator selection form: writing the selected indicators
 * into the active Excel sheet, adding derived indicators through frequency-conversion, computation
 * and period-comparison dialogs, and refreshing a preview from the server. GetRequestData is the
 * shared step, turning selectedIndicators plus the form's date, sort, direction and null-value
 * fields into one proReqExportQuotaData request. Both the insert handler and RefreshDataFromServer
 * check that request for empty ids and the 100-indicator cap before using it. The refresh path
 * runs off the UI thread and hands each result or error to a small context object whose method
 * runs through Invoke. The three derive handlers share one pattern: filter selectedIndicators,
 * show a dialog, append its SelectQuotaInfo and its TypeAllPaths, then refresh the grid.
 */
using NetOffice.ExcelApi;
using GalmeDor;
using ElveMex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace LanvoVia
{
	public partial class EVRIVOIndicator : XtraForm
	{
		/// <summary>
		/// Checks run in order: an optional reminder dialog, then an empty-request check, then the
		/// 100-indicator cap, and only then the write. Every exit after SetBusyState(true) calls
		/// SetBusyState(false) again, except when dataOperation is null (nothing was started) and when an
		/// UnAuthException carries another code.
		/// </summary>
		private void InsertDataButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			// onlyDataItem.Checked is read once and used both to decide whether the reminder shows
			// and as the onlyData flag passed to the write.
			bool isChecked = onlyDataItem.Checked;
			// Read here, before GetRequestData, because the request copies fillByCalendarDay into
			// FillByCalendarDay.
			fillByCalendarDay = fillByCalendarDayItem.Checked;
			// The reminder appears only when "only data" is checked and the local config asks for
			// it. Anything but OK cancels before any request is built or busy state is set.
			if (isChecked && Basis.LocalConf.ReminderOnlyData)
			{
				EVRIVOReminder evriVoReminder = new EVRIVOReminder(langMan);
				if (evriVoReminder.ShowDialog() != DialogResult.OK)
				{
					return;
				}
			}
			try
			{
				// When dataOperation is null the handler does nothing at all and the form stays
				// open.
				if (dataOperation != null)
				{
					// Paired with SetBusyState(false) on every branch below.
					SetBusyState(true);
					proReqExportQuotaData proReqExportQuotaData = GetRequestData();
					// quotaIds is set only when at least one id was joined, so this test catches
					// both an empty selection and one where no entry passed CanExport.
					if (proReqExportQuotaData == null || string.IsNullOrEmpty(proReqExportQuotaData.quotaIds))
					{
						XtraMessageBox.Show(this, Msg(Strings.NoIndicatorMessage()), Msg(Strings.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						SetBusyState(false);
					}
					else if (proReqExportQuotaData.quotaMores.Count > 100)
					{
						// quotaMores holds only the entries that passed CanExport. For example,
						// 101 selected indicators with one dropped give 100 entries and pass the
						// cap.
						XtraMessageBox.Show(this, Msg(Strings.TooManyIndicatorsMessage()), Msg(Strings.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						SetBusyState(false);
					}
					else
					{
						// text receives the message returned by the write, and a blank string
						// means success.
						string text = Strings.Blank();
						// When isEditMode is set, the write always goes through the standard path with
						// rangeToClear as the range to clear, whatever srcType holds.
						if (isEditMode)
						{
							text = WriteStandardData(proReqExportQuotaData, rangeToClear, isChecked);
						}
						else
						{
							// For a srcType that is neither standard nor macro, no write runs,
							// text stays blank and the form closes.
							INDICATOR_TYPE srcType = proReqExportQuotaData.srcType;
							if (srcType == INDICATOR_TYPE.TYPE_STANDARD_INDICATOR)
							{
								text = WriteStandardData(proReqExportQuotaData, null, isChecked);
							}
							else if (srcType == INDICATOR_TYPE.TYPE_MACRO_INDICATOR)
							{
								// Macro writes are not given a range to clear, unlike the standard
								// path.
								text = WriteMacroData(proReqExportQuotaData, isChecked);
							}
						}
						// A non-blank text is shown as a warning and the form stays open so the
						// selection can be changed. A blank text closes the form.
						if (!string.IsNullOrEmpty(text))
						{
							XtraMessageBox.Show(this, text, Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							SetBusyState(false);
						}
						else
						{
							SetBusyState(false);
							Close();
						}
					}
				}
			}
			catch (UnAuthException ex)
			{
				string message = ex.Message;
				// The message is read as a code, the separator, then text. A message that starts
				// with 10003 followed by the separator yields errorCode 10003 and everything after
				// the separator as errorText. Without the separator, IndexOf returns -1 and
				// Substring throws inside this catch, so the exception leaves the handler.
				short errorCode = Convert.ToInt16(message.Substring(0, message.IndexOf(Strings.CodeSeparator())));
				string errorText = message.Substring(message.IndexOf(Strings.CodeSeparator()) + 1);
				// Only these two codes get a response. Any other code shows nothing and leaves the
				// form open.
				if (errorCode == 10003 || errorCode == 10066)
				{
					// errorText goes to dataTransfer first, then a warning is logged, then the
					// same text is shown.
					dataTransfer(errorText);
					EvroRel.LogUtil.Warn(Strings.AuthLogSource(), Strings.AuthLogMessage());
					XtraMessageBox.Show(this, errorText, Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					SetBusyState(false);
					Close();
				}
			}
			catch (ApplicationException ex2)
			{
				// ApplicationException is caught before Exception, so its message appears under
				// the warning title instead of the error title. Both close the form.
				XtraMessageBox.Show(this, ex2.Message, Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				SetBusyState(false);
				Close();
			}
			catch (Exception ex3)
			{
				XtraMessageBox.Show(this, ex3.Message, Msg(Strings.ErrorTitle()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				SetBusyState(false);
				Close();
			}
		}

		/// <summary>
		/// Adds a frequency-converted indicator to selectedIndicators and its paths to typeAllPathList. This is not allowed in
		/// research workspace mode.
		/// </summary>
		private void FreqConversionButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Research mode is tested before the selection, so the warning shows even when nothing
			// is selected.
			if (workspaceMode == WORKSPACE_MODE.PRO_WORKSPACE_RESEARCH)
			{
				XtraMessageBox.Show(this, Msg(Strings.ResearchModeMessage()), Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (selectedIndicators.Count <= 0)
			{
				return;
			}
			List<ProQuotaInfoShow> list = new List<ProQuotaInfoShow>();
			// Only entries passing CanConvertFrequency reach the dialog, as a separate list, so
			// selectedIndicators is unchanged unless the dialog returns OK.
			list.AddRange(selectedIndicators.Where(IndicatorFilters.Instance.CanConvertFrequency));
			if (list.Count < 1)
			{
				XtraMessageBox.Show(this, Msg(Strings.NoConvertibleIndicatorMessage()), Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			EVRIVOFrequencyConversion evriVoFreqConversion = new EVRIVOFrequencyConversion(langMan, list);
			if (evriVoFreqConversion.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			ProQuotaInfoShow selectQuotaInfo = evriVoFreqConversion.SelectQuotaInfo;
			// The derived indicator is appended, so it is not checked against entries already in
			// selectedIndicators.
			selectedIndicators.Add(selectQuotaInfo);
			// TypeAllPaths may be null on the derived indicator. typeAllPathList is appended to
			// without removing paths it already holds.
			if (selectQuotaInfo.TypeAllPaths != null)
			{
				typeAllPathList.AddRange(selectQuotaInfo.TypeAllPaths);
			}
			// The grid is refreshed after selectedIndicators changes so the new row shows.
			selectedGrid.RefreshDataSource();
			ResetTipControl();
		}

		/// <summary>
		/// Follows the same steps as FreqConversionButton_ItemClick, with CanCompute as the filter
		/// and SMMQuotaComputation as the dialog. A cancelled dialog leaves selectedIndicators and
		/// typeAllPathList unchanged.
		/// </summary>
		private void IndicatorComputationButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (workspaceMode == WORKSPACE_MODE.PRO_WORKSPACE_RESEARCH)
			{
				XtraMessageBox.Show(this, Msg(Strings.ResearchModeMessage()), Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (selectedIndicators.Count <= 0)
			{
				return;
			}
			List<ProQuotaInfoShow> list = new List<ProQuotaInfoShow>();
			list.AddRange(selectedIndicators.Where(IndicatorFilters.Instance.CanCompute));
			if (list.Count < 1)
			{
				XtraMessageBox.Show(this, Msg(Strings.ResearchModeMessage()), Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			SMMQuotaComputation evriVoIndicatorComputation = new SMMQuotaComputation(langMan, list);
			if (evriVoIndicatorComputation.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			ProQuotaInfoShow selectQuotaInfo = evriVoIndicatorComputation.SelectQuotaInfo;
			selectedIndicators.Add(selectQuotaInfo);
			if (selectQuotaInfo.TypeAllPaths != null)
			{
				typeAllPathList.AddRange(selectQuotaInfo.TypeAllPaths);
			}
			selectedGrid.RefreshDataSource();
			ResetTipControl();
		}

		/// <summary>
		/// Same flow again, using CanCompareOverPeriod and SMMXOverX, written with if/else branches
		/// in place of early returns.
		/// </summary>
		private void XOverXButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (workspaceMode == WORKSPACE_MODE.PRO_WORKSPACE_RESEARCH)
			{
				XtraMessageBox.Show(this, Msg(Strings.ResearchModeMessage()), Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				if (selectedIndicators.Count <= 0)
				{
					return;
				}
				List<ProQuotaInfoShow> list = new List<ProQuotaInfoShow>();
				list.AddRange(selectedIndicators.Where(IndicatorFilters.Instance.CanCompareOverPeriod));
				if (list.Count < 1)
				{
					XtraMessageBox.Show(this, Msg(Strings.ResearchModeMessage()), Msg(Strings.WarningTitle()), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					SMMXOverX sMMXOverX = new SMMXOverX(langMan, list);
					if (sMMXOverX.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					ProQuotaInfoShow selectQuotaInfo = sMMXOverX.SelectQuotaInfo;
					selectedIndicators.Add(selectQuotaInfo);
					if (selectQuotaInfo.TypeAllPaths != null)
					{
						typeAllPathList.AddRange(selectQuotaInfo.TypeAllPaths);
					}
					selectedGrid.RefreshDataSource();
					ResetTipControl();
				}
			}
		}

		/// <summary>
		/// Never returns null. If selectedIndicators is null or empty it returns a request whose quotaIds is
		/// unset, and callers treat that as "no indicator".
		/// </summary>
		private proReqExportQuotaData GetRequestData()
		{
			proReqExportQuotaData proReqExportQuotaData = new proReqExportQuotaData();
			if (selectedIndicators == null || selectedIndicators.Count() <= 0)
			{
				return proReqExportQuotaData;
			}
			string joinedIds = Strings.Blank();
			// Both dates start at DateTime.MinValue. Because nothing parses to a value below
			// MinValue, "earliestStart > start" is never true, so earliestStart stays at MinValue. latestEnd takes the latest
			// parseable DataEnd. Neither is used further below.
			DateTime earliestStart = DateTime.MinValue;
			DateTime latestEnd = DateTime.MinValue;
			List<proReqQuotaIdMore> list = new List<proReqQuotaIdMore>();
			foreach (ProQuotaInfoShow item in selectedIndicators.Where(IndicatorFilters.Instance.CanExport))
			{
				// Each id is prefixed with a comma. For ids 7 and 9, joinedIds becomes ",7,9", and
				// the Substring(1) below yields "7,9".
				joinedIds = joinedIds + "," + item.QuotaId;
				list.Add(new proReqQuotaIdMore
				{
					IndicatorId = item.QuotaId,
					RealId = item.RealId,
					quotaName = item.QuotaName,
					ReferType = item.ReferType,
					ReferInfo = item.ReferInfo,
					precision = item.Precision
				});
				if (DateTime.TryParse(item.DataStart, out var start) && earliestStart > start)
				{
					earliestStart = start;
				}
				if (DateTime.TryParse(item.DataEnd, out var end) && latestEnd < end)
				{
					latestEnd = end;
				}
			}
			// Any appended id brings a leading comma, so a length above 1 means at least one
			// non-empty id was joined. A single empty QuotaId leaves "," of length 1 and no
			// quotaIds.
			if (joinedIds.Length > 1)
			{
				proReqExportQuotaData.quotaIds = joinedIds.Substring(1);
				// The source type comes from the first entry in selectedIndicators, even if that entry was
				// dropped by CanExport.
				proReqExportQuotaData.srcType = selectedIndicators[0].DataType;
			}
			// When isEditMode is set, the fields already on the form are used. Otherwise the saved data
			// options are reloaded first.
			if (isEditMode)
			{
				proReqExportQuotaData.dataSort = sortType;
				proReqExportQuotaData.quotaMores = list;
				proReqExportQuotaData.dataExportTo = exportPosition;
				proReqExportQuotaData.lang = langMan.Lang;
				proReqExportQuotaData.timeType = dateRangeType;
				proReqExportQuotaData.startDt = dataStartDate;
				proReqExportQuotaData.endDt = dataEndDate;
				proReqExportQuotaData.timeFmt = dateFormatType;
				proReqExportQuotaData.FillByCalendarDay = fillByCalendarDay;
				proReqExportQuotaData.Direction = direction;
				if (hasNullValueSetting)
				{
					// Fill and null-display options are sent only when hasNullValueSetting is set.
					proReqExportQuotaData.FillType = Convert.ToInt32(nullValueFillType);
					proReqExportQuotaData.NullShowType = Convert.ToInt32(nullValueShowType);
					proReqExportQuotaData.custContent = customNullContent;
				}
			}
			else
			{
				try
				{
					// The saved config overwrites the form's start date, end date, range, format
					// and sort fields, so after a non-edit request those fields hold the config
					// values.
					dataConfig = ProLocalConfigService.LocalConfig.CurrentDataConf;
					dataStartDate = dataConfig.OptionStartDate;
					dataEndDate = dataConfig.OptionEndDate;
					// Each option goes through Convert.ToInt32 and a cast to its enum. If one
					// fails, the catch only logs it, so the fields assigned before it keep the new
					// values and the later ones keep their old values.
					dateRangeType = (DATE_RANGE_TYPE)Convert.ToInt32(dataConfig.OptionDateRange);
					dateFormatType = (DATE_FORMAT_TYPE)Convert.ToInt32(dataConfig.OptionDateFormatType);
					sortType = (SORT_TYPE)Convert.ToInt32(dataConfig.OptionSort);
				}
				catch (Exception ex)
				{
					EvroRel.LogUtil.Error(Strings.ConfigLogSource(), Strings.ConfigLogMessage() + ex.Message);
				}
				// Both branches fill the request the same way. exportPosition, direction and the
				// null-value fields are never reloaded from config.
				proReqExportQuotaData.dataSort = sortType;
				proReqExportQuotaData.quotaMores = list;
				proReqExportQuotaData.dataExportTo = exportPosition;
				proReqExportQuotaData.lang = langMan.Lang;
				proReqExportQuotaData.timeType = dateRangeType;
				proReqExportQuotaData.startDt = dataStartDate;
				proReqExportQuotaData.endDt = dataEndDate;
				proReqExportQuotaData.timeFmt = dateFormatType;
				proReqExportQuotaData.FillByCalendarDay = fillByCalendarDay;
				proReqExportQuotaData.Direction = direction;
				if (hasNullValueSetting)
				{
					proReqExportQuotaData.FillType = Convert.ToInt32(nullValueFillType);
					proReqExportQuotaData.NullShowType = Convert.ToInt32(nullValueShowType);
					proReqExportQuotaData.custContent = customNullContent;
				}
			}
			return proReqExportQuotaData;
		}

		/// <summary>
		/// Invoke calls show that this method runs off the UI thread, so every UI update is
		/// marshalled back. SetBusyState(false) always runs in the finally block.
		/// </summary>
		private void RefreshDataFromServer()
		{
			// context is shared by every outcome object below, and its Message carries the service
			// text to whichever Show method runs.
			RefreshContext context = new RefreshContext();
			context.Owner = this;
			context.Message = Strings.Blank();
			try
			{
				proReqExportQuotaData requestData = GetRequestData();
				if (requestData == null || string.IsNullOrEmpty(requestData.quotaIds))
				{
					// An empty request returns silently. The finally block still clears the busy
					// state.
					return;
				}
				if (requestData.quotaMores.Count > 100)
				{
					// Invoke waits until the UI thread has run the callback, so the return happens
					// only after the message is shown.
					Invoke(new Action(context.ShowTooManyIndicators));
					return;
				}
				INDICATOR_TYPE srcType = requestData.srcType;
				if (srcType == INDICATOR_TYPE.TYPE_STANDARD_INDICATOR)
				{
					// When the code is 100024001, the returned message is shown and no data is
					// bound.
					var (proRespIndicatorData, standardMessage, standardCode) = dataOperation.GetStandardData(requestData);
					context.Message = standardMessage;
					if (standardCode == 100024001)
					{
						Invoke(new Action(context.ShowStandardDataError));
					}
					else
					{
						StandardDataContext standardContext = new StandardDataContext();
						standardContext.Context = context;
						// When Auth is true, the no-authorization message is shown and the table
						// conversion is skipped.
						if (proRespIndicatorData.Auth)
						{
							Invoke(new Action(context.ShowNoAuth));
							return;
						}
						// The table is built on this background thread, and only the binding runs
						// on the UI thread.
						standardContext.Result = dataOperation.TransStdDataTable(proRespIndicatorData, sortType, direction, fillByCalendarDay);
						Invoke(new Action(standardContext.Bind));
					}
				}
				else if (srcType == INDICATOR_TYPE.TYPE_MACRO_INDICATOR)
				{
					// Macro data is fetched from the joined ids and the request's two dates only.
					// Sort, direction and fill options are not sent.
					var (proRespEntQuotaData, macroMessage, macroCode) = dataOperation.RefreshMtdData(requestData.quotaIds, requestData.startDt, requestData.endDt);
					context.Message = macroMessage;
					if (macroCode == 100024001)
					{
						Invoke(new Action(context.ShowMacroDataError));
					}
					else
					{
						MacroDataContext macroContext = new MacroDataContext();
						macroContext.Context = context;
						// macroTitles supplies the column titles for the macro table.
						macroContext.Result = dataOperation.TransMtdDataTable(proRespEntQuotaData, macroTitles);
						Invoke(new Action(macroContext.Bind));
					}
				}
			}
			catch (UnAuthException ex)
			{
				UnAuthContext unAuthContext = new UnAuthContext();
				unAuthContext.Context = context;
				string message = ex.Message;
				// The code and text are split from the message the same way as in
				// InsertDataButton_ItemClick, and codes other than the two below show nothing.
				short errorCode = Convert.ToInt16(message.Substring(0, message.IndexOf(Strings.CodeSeparator())));
				unAuthContext.Message = message.Substring(message.IndexOf(Strings.CodeSeparator()) + 1);
				if (errorCode == 10003 || errorCode == 10066)
				{
					dataTransfer(unAuthContext.Message);
					EvroRel.LogUtil.Warn(Strings.AuthLogSource(), Strings.AuthLogMessage());
					Invoke(new Action(unAuthContext.Show));
				}
			}
			catch (ApplicationException ex2)
			{
				ApplicationErrorContext errorContext = new ApplicationErrorContext();
				errorContext.Context = context;
				errorContext.Error = ex2;
				Invoke(new Action(errorContext.Show));
				// Logging happens after Invoke returns, so the dialog is shown before the error is
				// written.
				EvroRel.LogUtil.Error(Strings.RefreshLogSource(), Strings.RefreshLogMessage(), errorContext.Error);
			}
			catch (Exception ex3)
			{
				ErrorContext errorContext = new ErrorContext();
				errorContext.Context = context;
				errorContext.Error = ex3;
				Invoke(new Action(errorContext.Show));
				EvroRel.LogUtil.Error(Strings.RefreshLogSource(), Strings.RefreshLogMessage(), errorContext.Error);
			}
			finally
			{
				SetBusyState(false);
			}
		}

		private void Clear()
		{
			// Columns are removed before an empty DataTable is bound, so no columns from the
			// previous result remain in the preview.
			previewGridView.Columns.Clear();
			previewGrid.DataSource = new DataTable();
			previewGridView.RefreshData();
			previewGrid.RefreshDataSource();
		}

		/// <summary>
		/// Returns a blank string on success, or the reason nothing was written. The checks run in
		/// this order: service code, missing heads, missing content, then the Auth flag.
		/// </summary>
		private string WriteStandardData(proReqExportQuotaData request, Range targetRange, bool onlyData = false)
		{
			NetOffice.ExcelApi.Application excelApp = Basis.ExcelApp;
			// Data is fetched before any sheet is added or cleared, so each early return leaves
			// the workbook unchanged.
			var (proRespIndicatorData, message, code) = dataOperation.GetStandardData(request);
			if (code == 100024001)
			{
				return message;
			}
			if (proRespIndicatorData == null || proRespIndicatorData.Heads == null || proRespIndicatorData.Heads.Count <= 0)
			{
				return Msg(Strings.NoHeadsMessage());
			}
			if (proRespIndicatorData.Content == null)
			{
				return Msg(Strings.NoContentMessage());
			}
			if (proRespIndicatorData.Auth)
			{
				return Msg(Strings.NoAuthMessage());
			}
			if (request.dataExportTo == EXPORT_POSITION.PRO_EXPORT_NEWEXCEL)
			{
				// Sheets.Add makes the new sheet active, so ActiveSheet and ActiveCell below point
				// into it.
				excelApp.ActiveWorkbook.Sheets.Add();
			}
			Worksheet sheet = excelApp.ActiveSheet as Worksheet;
			Range activeCell = excelApp.ActiveCell;
			if (standardTitles == null)
			{
				// Titles are fetched once and cached in standardTitles for later writes.
				standardTitles = dataOperation.GetTitles();
			}
			// uniqueName gets a fresh GUID on every write, so two writes of the same request still
			// get different names.
			ProDefine data = new ProDefine
			{
				custContent = request.custContent,
				dataSort = request.dataSort,
				dataVersion = Strings.DataVersion(),
				endDate = request.endDt,
				lang = request.lang,
				NullValueShowType = request.NullShowType,
				requestParam = request.quotaMores,
				FillType = request.FillType,
				startDate = request.startDt,
				DateFormatType = request.timeFmt,
				DateRangeType = request.timeType,
				titles = standardTitles,
				IndicatorType = INDICATOR_TYPE.TYPE_STANDARD_INDICATOR,
				uniqueName = Guid.NewGuid().ToString(Strings.GuidFormat()),
				FillByCalendarDay = request.FillByCalendarDay,
				LastUpdate = request.LastUpdate,
				Direction = request.Direction
			};
			ProXlOperation proXlOperation = new ProXlOperation(sheet, false);
			// The active cell is cleared first, then targetRange. In edit mode, targetRange is
			// rangeToClear.
			activeCell.ClearFormats();
			activeCell.ClearContents();
			targetRange?.Clear();
			// The block is written starting at the active cell's row and column, with onlyData
			// passed on from the caller.
			proXlOperation.WriteStandardDataToXl(data, proRespIndicatorData, activeCell.Row, activeCell.Column, onlyData, false);
			// AutoFit runs over every column of the sheet, not only the columns just written.
			sheet.Columns.AutoFit();
			// Selecting activeCell again puts the selection back on the cell where the write
			// started.
			activeCell?.Select();
			return Strings.Blank();
		}
	}
}
