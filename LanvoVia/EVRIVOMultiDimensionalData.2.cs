/*
 * Exports indicator data into the active Excel workbook and keeps the form's indicator grid, its
 * cached "latest view" and its toolbar buttons in step. The list in xa is the grid's data source
 * and is what NormalTopText and CacheLatestInfo persist through wy, so code that replaces or
 * clears xa then rebinds the grid and re-caches it. The mode in wp decides whether a group
 * caption, plain list or extended title columns are shown, both when restoring the cache and when
 * showing lists. Export_ItemClick builds a request with GetExportRequest, brackets the work with
 * KS3Stop(true) and KS3Stop(false), and sends it to ExportQuotaData or ExportMtdData according to
 * wm and the request's source type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using NetOffice.ExcelApi;
using GalmeDor;
using ElveMex;
using BrabeLia;
using ItemClickEventArgs = DevExpress.XtraBars.ItemClickEventArgs;

namespace LanvoVia
{
	/// <summary> 指标多维数据下载 </summary>
	public partial class EVRIVOMultiDimensionalData : XtraForm
	{
		/// <summary>
		/// Returns an empty string on success; any non-empty string is a message the caller shows,
		/// and the form then stays open.
		/// </summary>
		private string ExportMtdData(proReqExportQuotaData reqData, bool linkCheck = false)
		{
			dynamic excelApp = Basis.ExcelApp;
			string message = "";
			var result = wv.RefreshMtdData(reqData.quotaIds, reqData.startDt, reqData.endDt);
			ProRespEntQuotaData respData = result.Item1;
			string str = result.Item2;
			// When the third item of the refresh result equals this code, its second item is
			// returned as the message and nothing is written to the sheet.
			if (result.Item3 == 100024001)
			{
				return str;
			}


			// A response with no heads or no content counts as empty, so nothing is written and a
			// translated notice is returned instead.
			if (respData == null || respData.Heads == null || respData.Heads.Count <= 0 || respData.Content == null)
			{
				return Translate("EmptyDataOfRequest");
			}

			// Excel activates a newly added worksheet, so the ActiveSheet read below is the new
			// sheet in this mode.
			if (reqData.dataExportTo == ExportPosition.ExportToNewWorkSheet)
			{
				excelApp.ActiveWorkbook.Worksheets.Add();
			}

			Worksheet sheet = excelApp.ActiveSheet as Worksheet;
			dynamic activeCell = excelApp.ActiveCell;
			// Only titles the user left checked in xc are passed on as export columns.
			List<TitleInfo> list = xc.FindAll(delegate (TitleInfo n)
			{
				return n.checkState;
			});
			ProDefine pro = new ProDefine
			{
				timeType = reqData.timeType,
				timeFormat = reqData.timeFmt,
				startDate = reqData.startDt,
				endDate = reqData.endDt,
				lang = reqData.lang,
				dataSort = reqData.dataSort,
				dataExportTo = reqData.dataExportTo,
				titles = list,
				uniqueName = ProUtils.GetProGroupName(),
				dataVersion = "1.0",
				SrcType = DataSrcType.sswy
			};
			// The active cell's row and column are the anchor where the exported block begins.
			ProXlOperation xlOpe = new ProXlOperation(sheet, false);
			activeCell.Select();
			activeCell.Activate();
			xlOpe.ExportEntQuotaData(pro, respData, activeCell.Row, activeCell.Column, linkCheck);
			// Columns are auto-fitted only after the data has been written, so widths match the
			// exported values.
			sheet.Columns.AutoFit();
			activeCell.Calculate();
			return message;
		}

		/// <summary>
		/// Reloads the group's list from the cache, rebinds the grid and then re-caches it as the
		/// latest view.
		/// </summary>
		private void RefreshQuotaView(string groupId, string groupName)
		{
			xa = GetDataFromCache(groupId, groupName);
			abf.DataSource = xa;
			abf.RefreshDataSource();
			NormalTopText();
		}

		private void SetViewCaption(bool showCaption, string caption, string groupName)
		{
			string text = "";
			// The caption shown is the caption argument unchanged.
			abk.OptionsView.ShowViewCaption = showCaption;
			abk.ViewCaption = text + caption;
		}

		/// <summary>
		/// 常规勾选显示
		/// </summary>
		private void NormalTopText()
		{
			// Group id and name are filled only in group-list mode with a current group in wz; in
			// other modes empty strings are cached.
			string groupInfoId = "";
			string groupName = "";
			if (wp == DataTypeMode.DataTypeQuotaGroupList && wz != null)
			{
				groupInfoId = wz.groupId;
				groupName = wz.groupName;
			}
			CacheLatestInfo(wp, groupInfoId, groupName, xa);
		}

		/// <summary>
		/// 缓存内容，方便查询
		/// </summary>
		/// <param name="mode"></param>
		/// <param name="groupId"></param>
		/// <param name="groupName"></param>
		/// <param name="qShowInfoList"></param>
		private void CacheLatestInfo(DataTypeMode mode, string groupId, string groupName, List<ProQuotaInfoShow> qShowInfoList)
		{
			// The group info is attached only for group-list mode, which is what RestoreLatestView
			// relies on when it reads groupInfo back.
			proQuotaLatest quotaLatest = new proQuotaLatest
			{
				latestType = mode
			};
			if (mode == DataTypeMode.DataTypeQuotaGroupList)
			{
				quotaLatest.groupInfo = new proMyGroupBase
				{
					groupId = groupId,
					groupName = groupName
				};
			}
			quotaLatest.latestQuotaInfo = qShowInfoList;
			// When wy is null, nothing is cached.
			wy?.CachInfoWithThread<proQuotaLatest>(quotaLatest);
		}

		/// <summary>
		/// 读取缓存内容
		/// </summary>

		private proQuotaLatest QueryLatestInfo()
		{
			// Yields null when wy is null or nothing is stored, and RestoreLatestView then leaves
			// the view as it is.
			return wy?.QueryInfo<proQuotaLatest>();
		}

		private void RestoreLatestView()
		{
			proQuotaLatest latest = QueryLatestInfo();
			if (latest == null)
			{
				return;
			}

			// Each branch sets wp before showing the list, because ShowQuotaList checks wp to
			// decide whether to build extended title columns. Any mode other than group list or
			// extended falls back to the latest-indicators view.
			switch (latest.latestType)
			{
				case DataTypeMode.DataTypeQuotaGroupList:

					wp = DataTypeMode.DataTypeQuotaGroupList;
					this.ShowGroupQuota(latest.groupInfo.groupId, latest.groupInfo.groupName, latest.latestQuotaInfo);
					break;

				case DataTypeMode.DataTypeExtend:

					wp = DataTypeMode.DataTypeExtend;
					LoadExtendTitles();
					this.ShowQuotaList(latest.latestQuotaInfo);
					break;

				default:

					wp = DataTypeMode.DataTypeQuotaLatest;
					Getwidth();
					this.ShowQuotaList(latest.latestQuotaInfo);
					break;
			}
		}

		/// <summary>
		/// Shows a group's indicators: the group id and name are stored in wc and wd, the group
		/// toolbar items are shown and adv is reset to unchecked but visible.
		/// </summary>
		private void ShowGroupQuota(string groupId, string groupName, List<ProQuotaInfoShow> listShowInfo)
		{
			xa = listShowInfo;
			abk.OptionsView.ShowViewCaption = true;
			// An empty group name gets a translated placeholder caption.
			abk.ViewCaption = string.IsNullOrEmpty(groupName) ? Translate(" --  ") : groupName;
			wc = groupId;
			wd = groupName;
			adk.Visible = true;
			adj.Visible = true;
			adn.Visible = true;
			adl.Visible = true;
			adm.Visible = false;
			ado.Visible = true;
			adr.Visible = true;
			adv.Checked = false;
			adv.Visibility = BarItemVisibility.Always;
			abf.DataSource = xa;
			abf.RefreshDataSource();
			foreach (GridColumn gridColumn in abk.Columns)
			{
				gridColumn.BestFit();
				// Each column gets six extra pixels beyond its best-fit width.
				gridColumn.Width += 6;
			}
		}
		private void ShowQuotaList(List<ProQuotaInfoShow> list)
		{
			xa = list;
			abf.DataSource = xa;
			abf.RefreshDataSource();
			foreach (GridColumn gridColumn in abk.Columns)
			{
				gridColumn.BestFit();
				gridColumn.Width += 6;
			}
			// Only extended mode goes on to build the extra title columns.
			if (wp != DataTypeMode.DataTypeExtend)
			{
				return;
			}
			List<TitleInfo> list2 = new List<TitleInfo>();
			List<quota_ent_tit> entTitles = new List<quota_ent_tit>();
			IFreeSql evriVoData = ProConfig.EVRIVOData;
			// When the local title table already has rows, every saved column becomes a checked
			// title and no server request is made.
			List<quota_ent_tit> list3 = evriVoData.Select<quota_ent_tit>().ToList();
			if (list3.Count > 0)
			{
				foreach (quota_ent_tit quota_ent_tit in list3)
				{
					TitleInfo titleInfo = new TitleInfo();
					titleInfo.checkState = true;
					titleInfo.titleId = quota_ent_tit.col_id;
					titleInfo.titleName = quota_ent_tit.col_name;
					titleInfo.showOrder = quota_ent_tit.list_order;
					list2.Add(titleInfo);
				}
				xc = list2;
				UpdatingOrAddingExtensionColumn();
				return;
			}
			proReqExportQuotaData proReqExportQuotaData = GetExportRequest();
			if (proReqExportQuotaData == null)
			{
				return;
			}
			// Titles are fetched from the server only when exactly one indicator is selected.
			if (string.IsNullOrEmpty(proReqExportQuotaData.quotaIds) || proReqExportQuotaData.quotaMores.Count != 1)
			{
				return;
			}
			// Only the response heads are used here, so DateTime.MaxValue is passed as both start
			// and end date.
			var refreshResult = wv.RefreshMtdData(proReqExportQuotaData.quotaIds, DateTime.MaxValue.ToShortDateString(), DateTime.MaxValue.ToShortDateString());
			ProRespEntQuotaData respData = refreshResult.Item1;
			if (respData?.Heads == null || respData.Heads.Count <= 0)
			{
				return;
			}
			list2.Clear();
			foreach (ProEntQuotaDataHead proEntQuotaDataHead in respData.Heads)
			{
				TitleInfo Titleinfo = new TitleInfo
				{ 
					checkState = true,
					titleId = proEntQuotaDataHead.columnName,
					titleName = proEntQuotaDataHead.columnShow,
					showOrder = proEntQuotaDataHead.listOrder
				};
				quota_ent_tit qe = new quota_ent_tit
				{
					col_id = proEntQuotaDataHead.columnName,
					col_name = proEntQuotaDataHead.columnShow,
					list_order = proEntQuotaDataHead.listOrder,
					value_type = proEntQuotaDataHead.valueType,
					unit = proEntQuotaDataHead.unit
				};
				list2.Add(Titleinfo);
				entTitles.Add(qe);
			}
			xc = list2;
			// The heads are saved to the local title table with insert-or-update, so the next call
			// takes the local branch at the top.
			evriVoData.InsertOrUpdate<quota_ent_tit>().SetSource(entTitles, null).ExecuteAffrows();
			UpdatingOrAddingExtensionColumn();
		}
		private void ClearAndReload_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Clearing the list in place empties the bound grid; RefreshData shows that, and
			// NormalTopText caches the now-empty list before the tree is reloaded.
			xa.Clear();
			abk.RefreshData();
			NormalTopText();
			KS2LbotLoad(true);
		}

		private void ClearAndLoadGroups_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Same clear-and-cache sequence as the other clear handlers, but this one reloads
			// through KS3MbotLoad.
			xa.Clear();
			abk.RefreshData();
			NormalTopText();
			KS3MbotLoad();
		}
		private void ClearAndRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			xa.Clear();
			abk.RefreshData();
			NormalTopText();
			ReloadQuotaTree(true);
		}
		/// <summary> 树节点双击后的处理函数 </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void QuotaTree_DoubleClick(object sender, EventArgs e)
		{
			// Ignores the double-click when no node is focused or the node has no UniqueID.
			TreeListNode focusedNode = act.FocusedNode;
			string id = (string)focusedNode?.GetValue("UniqueID");
			if (id == null)
			{
				return;
			}
			int num = (int)focusedNode.GetValue("SrcType");
			string content = (string)focusedNode.GetValue("Name");
			// Outside the latest-indicators mode, a node whose SrcType is not 1 must match a name
			// in xg, and then either wk is set or the user must accept the
			// NoticeOfUnknownIndicator prompt.
			if (wp != DataTypeMode.DataTypeQuotaLatest)
			{
				if (num != 1)
				{
					if (xg == null)
					{
						return;
					}
					if (xg.Where(delegate (ProRespQuotaType Item)
					{
						return Item.name == id;
					}).Count<ProRespQuotaType>() <= 0)
					{
						return;
					}
				}
				if (!wk && !NoticeOfUnknownIndicator(DataTypeMode.DataTypeQuotaLatest, "", ""))
				{
					return;
				}
			}
			string text = "";
			try
			{
				// An authorization failure clears the stored token, keeps the exception message as
				// the auth code and closes the form; any other exception is swallowed, so no
				// message is shown.
				text = this.LoadIndicator(id, num, content);
			}
			catch (UnAuthException ex)
			{
				Basis.EvrivoBaseToken = "";
				Basis.AuthCode = ex.Message;
				base.Close();
				return;
			}
			catch (Exception)
			{
			}
			if (!string.IsNullOrEmpty(text))
			{
				MsgHelper.ShowMessageWith3s(this, text);
			}
		}

		/// <summary> 将按钮事件分开，模块化 </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Collapse_ItemClick(object sender, ItemClickEventArgs e)
		{
			CollapseTreeView();
		}

		/// <summary> 刷新树形结果 </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Sort_ItemClick(object sender, ItemClickEventArgs e)
		{
			// When zh is checked the tree is sorted with DELETE and the top area shown; otherwise
			// zf is checked instead and UPDATE sorting hides it.
			if (zh.Checked)
			{
				this.SortQuotaTree(SORT_TYPE.DELETE);
				ShowOrHideTop(true);
				return;
			}
			zf.Checked = true;
			this.SortQuotaTree(SORT_TYPE.UPDATE);
			ShowOrHideTop(false);
		}

		/// <summary>
		/// 手动刷新指标数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RefreshData_ItemClick(object sender, ItemClickEventArgs e)
		{
			KS3Stop(true);
			// KS12 runs on a thread-pool task that is not awaited, so this handler returns at
			// once.
			Task.Factory.StartNew(new Action(KS12));
		}

		private void Export_ItemClick(object sender, ItemClickEventArgs e)
		{
			bool linkcheck = zi.Checked;
			xq = adv.Checked;
			// With link checking on and the reminder setting enabled, cancelling the confirmation
			// dialog returns before any export work starts.
			if (linkcheck && Basis.AddinCfg.ReminderOnlyData)
			{
				EVRIVOMessage tmpSmsg = new EVRIVOMessage(wx);
				if (tmpSmsg.ShowDialog() != DialogResult.OK)
				{ return; }
			}
			try
			{
				if (wv == null)
				{
					return;
				}

				// KS3Stop(true) marks the start of the export; the early-exit paths below call
				// KS3Stop(false) before returning.
				KS3Stop(true);

				proReqExportQuotaData keyInfo = GetExportRequest();
				if (keyInfo == null || string.IsNullOrEmpty(keyInfo.quotaIds))
				{
					XtraMessageBox.Show(this, Translate("EmptyIndicatorToExport"), Translate("Successfully"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					// 彻底结束
					KS3Stop(false);
					return;
				}
				// Requests with more than 100 indicators are refused.
				if (keyInfo.quotaMores.Count > 100)
				{
					XtraMessageBox.Show(this, Translate("FailToExportMore"), Translate("Successfully"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					// 彻底结束
					KS3Stop(false);
					return;
				}
				string text = "";
				// When wm is set, ExportQuotaData is used with wo. Otherwise a kyyhqxy source
				// first opens an options dialog whose chosen titles go to xb and whose chosen
				// indicators are exported, while an sswy source goes to ExportMtdData. Any other
				// source type leaves text empty, so the form closes as after a successful export.
				if (wm)
				{
					text = this.ExportQuotaData(keyInfo, this.wo, linkcheck);
				}
				else
				{
					switch (keyInfo.srcType)
					{
						case DataSrcType.kyyhqxy:
							{
								EVRIVOExportOption suboption = new EVRIVOExportOption(keyInfo);
								if (suboption.ShowDialog() != DialogResult.OK)
								{
									KS3Stop(false);
									return;
								}
								var exportOpt = suboption.ExportOption;
								xb = exportOpt.ExportTitles;
								proReqExportQuotaData subkeyInfo = exportOpt.ExportIndicators;
								text = this.ExportQuotaData(subkeyInfo, null, linkcheck);
								break;
							}
						case DataSrcType.sswy:
							text = this.ExportMtdData(keyInfo, linkcheck);
							break;
					}
				}
				// A non-empty result is treated as a failure message, and the form stays open so
				// the user can adjust the request.
				if (!string.IsNullOrEmpty(text))
				{
					XtraMessageBox.Show(this, text, Translate("Tips"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					// 彻底结束
					KS3Stop(false);
					return;
				}

				// 彻底结束
				KS3Stop(false);
				base.Close();
			}
			catch (UnAuthException ex)
			{
				string msg = ex.Message;
				// The numeric code is read from the text before the first "key" in the message.
				// Only codes 10003 and 10066 are handled, by calling wb, logging, showing the
				// reason and closing the form; other codes end the handler without any further
				// action.
				short code = Convert.ToInt16(msg.Substring(0, msg.IndexOf("key")));
				string reason = msg.Substring(msg.IndexOf("key") + 1);
				if (code == 10003 || code == 10066)
				{
					//token失效 提示
					wb(reason);

					LogUtil.WriteLog("Token error:Exportbtn_click", ex);
					XtraMessageBox.Show(this, reason, Translate("Tips"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


					KS3Stop(false);
					base.Close();
				}
			}
			catch (ApplicationException ex2)
			{
				// ApplicationException messages are shown as tips and other exceptions as errors;
				// both paths end the export and close the form.
				XtraMessageBox.Show(this, ex2.Message, Translate("Tips"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				KS3Stop(false);
				base.Close();
			}
			catch (Exception ex3)
			{
				XtraMessageBox.Show(this, ex3.Message, Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

				KS3Stop(false);
				base.Close();
			}
		}
		private void Form_Event(object sender, EventArgs e)
		{
			// Only writes a line to the console.
			Console.WriteLine("MultiDimensionalData event");
		}
		/// <summary> 展示位置变成Top </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ActiveSheet_ItemClick(object sender, ItemClickEventArgs e)
		{
			// zd and ze behave as a pair: if zd is no longer checked, ze is checked and new-sheet
			// export is chosen.
			if (zd.Checked)
			{
				this.SetExportPosition(ExportPosition.ExportToActiveSheet);
				return;
			}
			ze.Checked = true;
			this.SetExportPosition(ExportPosition.ExportToNewWorkSheet);
		}

		/// <summary> 展示位置变成ATop </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NewSheet_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Mirror of ActiveSheet_ItemClick: if ze is no longer checked, zd is checked and
			// export goes to the active sheet.
			if (ze.Checked)
			{
				this.SetExportPosition(ExportPosition.ExportToNewWorkSheet);
				return;
			}
			zd.Checked = true;
			this.SetExportPosition(ExportPosition.ExportToActiveSheet);
		}

		/// <summary>
		/// 删除一个组或指标后触发刷新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void QuotaDeleted(object sender, EventArgs e)
		{
			// KS5Start runs first, and then the current list is cached again as the latest view.
			KS5Start();
			NormalTopText();
		}
	}
}
