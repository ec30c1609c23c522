/*
 * Handles this form's toolbar, tree and menu events: choosing title columns, null-value options,
 * submitting or querying the quota list, and feeding the virtual quota-type tree. It also manages
 * saved "my groups", which can be created, renamed, deleted, loaded and overwritten through a
 * tree, its right-click menu and a search box. Handlers share state: titleInfos and vgcode_titles
 * hold the chosen titles, megTreeGroup and megTreeGroupName name the loaded group, and
 * bQuotaSubmit marks a pending submit whose locked UI is restored after a save or return.
 * RefreshMyGroupTree rebuilds myGroups, which RefreshMyGroupInfoDs then filters, so every handler
 * here calls them in that order.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using SharpRaven.Data;
using GalmeDor;
using ElveMex;
using BrabeLia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace LanvoVia
{
	public partial class EVRIVOMultiDimensionalData : XtraForm
	{
		/// <summary>
		/// Picks one of three title sources. In common-quota mode and in the last branch,
		/// titleInfos is filled lazily from a different source but shared, so whichever branch
		/// loads it first decides what the other one sees. Fixed mode edits the separate
		/// vgcode_titles list. Cancelling any dialog leaves the lists unchanged.
		/// </summary>
		private void barTitle_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (bCommQuota)
			{
				if (titleInfos == null)
				{
					titleInfos = _proDefine.titles;
				}
				EVRIVOTitleSelect evriVoTitleSelect = new EVRIVOTitleSelect(titleInfos, _langMan, showVgcd: false);
				if (evriVoTitleSelect.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				titleInfos = evriVoTitleSelect.SelectTitles;
				RefreshTitles();
				return;
			}
			// Fixed mode edits its own list and redraws through refreshVgCodeTitles, not
			// RefreshTitles, and the dialog hides the vgcd option.
			if (_selDtMode == DataTypeMode.MODE_FIXED)
			{
				EVRIVOTitleSelect evriVoTitleSelect2 = new EVRIVOTitleSelect(vgcode_titles, _langMan, showVgcd: false);
				if (evriVoTitleSelect2.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				vgcode_titles = evriVoTitleSelect2.SelectTitles;
				refreshVgCodeTitles();
				return;
			}
			if (titleInfos == null)
			{
				titleInfos = _proDataOperation.GetTitles();
			}
			EVRIVOTitleSelect evriVoTitleSelect3 = new EVRIVOTitleSelect(titleInfos, _langMan, showVgcd: true);
			if (evriVoTitleSelect3.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			titleInfos = evriVoTitleSelect3.SelectTitles;
			RefreshTitles();
		}

		/// <summary>
		/// Null handling can't be changed in fixed mode. The dialog gets the current settings and
		/// hands back new ones; bEmptyReFilter is only passed in and never read back here.
		/// </summary>
		private void barOption_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (_selDtMode == DataTypeMode.MODE_FIXED)
			{
				XtraMessageBox.Show(this, GetLang(LangResource.xmf_chg_nkss_tip), GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			EVRIVONullOption evriVoNullOption = new EVRIVONullOption(_langMan, bCstEmpty, _selNullType, customValue, _selNullAs, bTitleRefresh, bEmptyReFilter);
			if (evriVoNullOption.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			bCstEmpty = evriVoNullOption.IsCstEmpty;
			// The detailed null settings are copied only when custom empty handling is on. When it
			// is off, the old values are kept and offered again the next time the dialog opens,
			// while the shown text falls back to the add-in default.
			if (bCstEmpty)
			{
				_selNullType = evriVoNullOption.NullValueType;
				customValue = evriVoNullOption.CustomValue;
				_selNullAs = evriVoNullOption.NulAs;
				bTitleRefresh = evriVoNullOption.IsTitleRefresh;
				mvvmContext1.ViewModel.OptionNullValueText = evriVoNullOption.NullValueTypeStr;
			}
			else
			{
				mvvmContext1.ViewModel.OptionNullValueText = GetLang(Basis.AddinCfg.OptionNullText);
			}
		}

		private void barPanelShow_Click(object sender, EventArgs e)
		{
			ShowQuotaPanel(true);
		}

		private void barPanelHide_Click(object sender, EventArgs e)
		{
			ShowQuotaPanel(false);
		}

		/// <summary>
		/// CheckSwtSubmit gates the refresh. The shared calculation cache is cleared only when no
		/// quota submit is pending after that check.
		/// </summary>
		private void bar_submit_Click(object sender, EventArgs e)
		{
			if (CheckSwtSubmit(query: false))
			{
				refreshQuotaList();
				if (proCacheCommJs != null && !bQuotaSubmit)
				{
					proCacheCommJs.ClearCache();
				}
			}
		}

		/// <summary>
		/// Returns the rows in the view's current filter and sort order, not in data-source order.
		/// </summary>
		public IList GetSortedData(GridView view)
		{
			return view.DataController.GetAllFilteredAndSortedRows();
		}

		/// <summary>
		/// Same gate as submit, but in query mode, and it reloads the loaded group instead of
		/// clearing the cache when no submit is pending.
		/// </summary>
		private void bar_query_Click(object sender, EventArgs e)
		{
			if (CheckSwtSubmit(query: true))
			{
				refreshQuotaList();
				if (!bQuotaSubmit)
				{
					refreshMyGroup();
				}
			}
		}

		/// <summary>
		/// Supplies child nodes on demand. A null node means the root level, whose children are the
		/// QuotaList entries with ParentId "0". A node named by the Cllx_ZBMC resource (in either
		/// language) takes the whole saved common list. Any other node takes QuotaList children by
		/// RealId and otherwise falls back to quotaListSaved. A null source list leaves e.Children
		/// unset, so the node gets no children.
		/// </summary>
		private void xtMyGroups_VirtualTreeGetChildNodes(object sender, VirtualTreeGetChildNodesInfo e)
		{
			ProRespQuotaType parent = e.Node as ProRespQuotaType;
			if (parent == null)
			{
				if (QuotaList == null)
				{
					return;
				}
				List<ProRespQuotaType> list = (from ls in QuotaList
					where ls.ParentId == "0"
					select ls).ToList();
				list.Sort();
				e.Children = list.ToArray();
			}
			else if (parent.TypeName == LangResource.Cllx_ZBMC || parent.TypeNameEn == LangResource.Cllx_ZBMC_EN)
			{
				if (quotaCommListSaved == null)
				{
					return;
				}
				// Unlike the other branches, this sorts the stored quotaCommListSaved in place
				// rather than a filtered copy, so its order persists between calls.
				quotaCommListSaved.Sort();
				e.Children = quotaCommListSaved.ToArray();
			}
			else
			{
				if (QuotaList == null)
				{
					return;
				}
				List<ProRespQuotaType> list2 = (from ls in QuotaList
					where ls.ParentId == parent.RealId
					select ls).ToList();
				// Example: a node with RealId "12" that has no QuotaList entry with ParentId "12"
				// gets the quotaListSaved entries whose ParentId is "12" instead.
				if (list2.Count > 0)
				{
					list2.Sort();
					e.Children = list2.ToArray();
				}
				else
				{
					if (quotaListSaved == null)
					{
						return;
					}
					List<ProRespQuotaType> list3 = (from ls in quotaListSaved
						where ls.ParentId == parent.RealId
						select ls).ToList();
					list3.Sort();
					e.Children = list3.ToArray();
				}
			}
		}

		/// <summary>
		/// Fills one cell per call; nodes of other types and unmatched columns are left empty.
		/// </summary>
		private void xtMyGroups_VirtualTreeGetCellValue(object sender, VirtualTreeGetCellValueInfo e)
		{
			if (!(e.Node is ProRespQuotaType proRespQuotaType))
			{
				return;
			}
			if (e.Column == colBm)
			{
				// The name cell shows the English name only when the UI language is EN; any other
				// language gets TypeName.
				e.CellData = ((_langMan.GetLang() == LangString.EN) ? proRespQuotaType.TypeNameEn : proRespQuotaType.TypeName);
			}
			else if (e.Column == colFl)
			{
				e.CellData = proRespQuotaType.IsQuota;
			}
			else if (e.Column == colSj)
			{
				e.CellData = proRespQuotaType.TypeCode;
			}
			else if (e.Column == treeListColumn1)
			{
				e.CellData = proRespQuotaType.RealId;
			}
		}

		private void barDown_Click(object sender, EventArgs e)
		{
			ChangeQuotaOrder(-1);
		}

		private void barUp_Click(object sender, EventArgs e)
		{
			ChangeQuotaOrder(1);
		}

		/// <summary>
		/// Rebuilds the lookup editor's dropdown. QuotaListSavedSel is replaced only when a saved
		/// list exists, so a null quotaListSaved keeps the previous binding.
		/// </summary>
		private void RefreshLkEdList()
		{
			if (quotaListSaved != null)
			{
				QuotaListSavedSel = quotaListSaved;
			}
			gdViewList.Columns.Clear();
			GridColumn gridColumn = new GridColumn();
			// The display field follows the language (CN or anything else), while ValueMember
			// below is always the code field, so the editor's value is the code whatever name is
			// shown.
			if (_langMan.GetLang() == LangString.CN)
			{
				RepositoryItemLookUpEdit1.Properties.DisplayMember = LangResource.xm_yhdmc;
				gridColumn = RepositoryItemLookUpEdit1.Properties.View.Columns.AddField(LangResource.xm_yhdmc);
			}
			else
			{
				RepositoryItemLookUpEdit1.Properties.DisplayMember = LangResource.xm_yhdmcs;
				gridColumn = RepositoryItemLookUpEdit1.Properties.View.Columns.AddField(LangResource.xm_yhdmcs);
			}
			gridColumn.Caption = GetLang(LangResource.Cllx_Name);
			gridColumn.VisibleIndex = 0;
			gridColumn.SortMode = ColumnSortMode.DisplayText;
			gridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
			gridColumn.OptionsColumn.AllowEdit = false;
			gridColumn.OptionsFilter.AllowFilter = false;
			GridColumn gridColumn3 = RepositoryItemLookUpEdit1.Properties.View.Columns.AddField(LangResource.Cllx_Code);
			gridColumn3.Caption = GetLang(LangResource.Cllx_Code_CN);
			gridColumn3.VisibleIndex = 1;
			gridColumn3.OptionsColumn.AllowEdit = false;
			gridColumn3.OptionsFilter.AllowFilter = false;
			gridColumn3.Width = 30;
			RepositoryItemLookUpEdit1.Properties.ValueMember = LangResource.Cllx_Code;
			RepositoryItemLookUpEdit1.Properties.View.BestFitColumns();
			RepositoryItemLookUpEdit1.Properties.ShowClearButton = false;
			RepositoryItemLookUpEdit1.Properties.View.OptionsView.ShowColumnHeaders = true;
			RepositoryItemLookUpEdit1.Properties.View.OptionsView.ShowAutoFilterRow = false;
			RepositoryItemLookUpEdit1.Properties.DataSource = QuotaListSavedSel;
			RepositoryItemLookUpEdit1.Properties.NullText = LangResource.xm_dbdnxz;
		}

		private void RefreshMyGroupInfoDs()
		{
			// On later calls this filter, which excludes one ParentId value, is what gets bound.
			// On the first call it is replaced by the non-empty-ParentId filter below.
			qryGroups = (from ls in myGroups
				where ls.ParentId != LangResource.xm_wxsjjz
				select ls).ToList();
			// Once the search box is bound, only its data source is swapped; the column and
			// display setup runs on the first call only, and then binds the groups under the
			// root, which have a non-empty ParentId.
			if (cbSearch.Properties.DataSource != null)
			{
				cbSearch.Properties.BeginUpdate();
				cbSearch.Properties.DataSource = qryGroups;
				cbSearch.Properties.EndUpdate();
				return;
			}
			qryGroups = (from ls in myGroups
				where !string.IsNullOrEmpty(ls.ParentId)
				select ls).ToList();
			// Auto-population is off, so the name column added at the end is the only column in
			// the dropdown, and it stays sorted by display text.
			cbSearch.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
			cbSearch.Properties.DisplayMember = LangResource.xm_xt_guid_name;
			cbSearch.Properties.ValueMember = LangResource.xm_xt_guid_uuid;
			cbSearch.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			cbSearch.Properties.View.BestFitColumns();
			cbSearch.Properties.View.OptionsView.ShowColumnHeaders = false;
			cbSearch.Properties.View.OptionsView.ShowAutoFilterRow = false;
			cbSearch.Properties.ImmediatePopup = true;
			cbSearch.Properties.TextEditStyle = TextEditStyles.Standard;
			cbSearch.Properties.DataSource = qryGroups;
			cbSearch.Properties.NullText = LangResource.xm_dbdnxz;
			GridColumn gridColumn = cbSearch.Properties.View.Columns.AddField(LangResource.xm_xt_guid_name);
			gridColumn.Caption = GetLang(LangResource.xm_xwfa);
			gridColumn.VisibleIndex = 0;
			gridColumn.SortMode = ColumnSortMode.DisplayText;
			gridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
		}

		/// <summary>
		/// Checking the box turns sorting off and disables the sort controls. Unchecking it forces
		/// chkPXDJ on and re-sorts ascending.
		/// </summary>
		private void chkDJGL_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (chkDJGL.Checked)
			{
				SortQuotaList(SORT_TYPE.SORT_NONE);
				SetSortEnabled(false);
				return;
			}
			chkPXDJ.Checked = true;
			SortQuotaList(SORT_TYPE.SORT_ASC);
			SetSortEnabled(true);
		}

		/// <summary>
		/// Only nodes whose parent field holds a non-blank string load a group; the direct casts
		/// assume those fields hold strings. CheckSwitchMode can veto the switch to custom mode
		/// before the group is loaded.
		/// </summary>
		private void xtMyGroups_DoubleClick(object sender, EventArgs e)
		{
			TreeListNode focusedNode = xtMyGroups.FocusedNode;
			if (focusedNode == null)
			{
				return;
			}
			if (string.IsNullOrWhiteSpace((string)focusedNode.GetValue(LangResource.xm_xt_guid_my_fl_id)))
			{
				return;
			}
			string groupId = (string)focusedNode.GetValue(LangResource.xm_xt_guid_uuid);
			string groupName = (string)focusedNode.GetValue(LangResource.xm_xt_guid_name);
			if (CheckSwitchMode(DataTypeMode.MODE_CUSTOM, groupId, groupName))
			{
				LoadMyGroup(groupId, groupName);
			}
		}

		/// <summary>
		/// Rebinds the group tree. The first binding uses BeginInit/EndInit and later ones
		/// BeginUpdate/EndUpdate, and bInit makes the closing call match the opening one.
		/// </summary>
		private void RefreshMyGroupTree()
		{
			bool bInit = true;
			if (xtMyGroups.DataSource != null)
			{
				bInit = false;
				xtMyGroups.BeginUpdate();
			}
			else
			{
				xtMyGroups.BeginInit();
			}
			// A fresh root id is made on each call, and every group's ParentId points to it. The
			// tree is therefore always two levels deep, and the root's id changes between
			// refreshes.
			Guid rootId = Guid.NewGuid();
			myGroups = new List<MyGroupTree>();
			MyGroupTree rootGroup = new MyGroupTree
			{
				GroupId = rootId.ToString(),
				GroupName = GetLang(LangResource.xm_mygroup_root),
				ParentId = string.Empty
			};
			myGroups.Add(rootGroup);
			List<proMyGroupList> groupList = _proDataOperation.GetMyGroupList();
			// With no saved groups the tree shows only the root.
			if (groupList != null && groupList.Count > 0)
			{
				foreach (proMyGroupList group in groupList)
				{
					MyGroupTree item = new MyGroupTree();
					item.GroupId = group.groupId;
					item.GroupName = group.gName;
					item.ParentId = rootId.ToString();
					myGroups.Add(item);
				}
			}
			else
			{
				LogUtil.WriteLog(LangResource.xm_mygroup_log, LangResource.xm_mygroup_empty);
			}
			TreeListColumn nameColumn = new TreeListColumn();
			nameColumn.FieldName = LangResource.xm_xt_guid_name;
			nameColumn.VisibleIndex = 0;
			nameColumn.Visible = true;
			nameColumn.OptionsColumn.AllowSort = false;
			nameColumn.OptionsColumn.ReadOnly = true;
			nameColumn.OptionsColumn.AllowFocus = false;
			xtMyGroups.KeyFieldName = LangResource.xm_xt_guid_uuid;
			xtMyGroups.ParentFieldName = LangResource.xm_xt_guid_my_fl_id;
			// Columns are cleared and rebuilt on every call, so the tree always shows just the
			// single read-only name column.
			xtMyGroups.Columns.Clear();
			xtMyGroups.Columns.AddRange(new TreeListColumn[] { nameColumn });
			xtMyGroups.DataSource = myGroups;
			if (!bInit)
			{
				xtMyGroups.EndUpdate();
			}
			else
			{
				xtMyGroups.EndInit();
			}
			xtMyGroups.ExpandAll();
		}

		/// <summary>
		/// Builds the context menu anew for each right-click. Focus moves only when the click lands
		/// on a cell, so a click elsewhere on a node keeps the old focused node (which the handlers
		/// act on) while the menu choice follows the clicked node.
		/// </summary>
		private void xtMyGroups_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			TreeListHitInfo treeListHitInfo = xtMyGroups.CalcHitInfo(e.Location);
			TreeListNode node = treeListHitInfo.Node;
			if (node == null)
			{
				return;
			}
			if (treeListHitInfo.HitInfoType == HitInfoType.Cell)
			{
				xtMyGroups.SetFocusedNode(treeListHitInfo.Node);
			}
			string text = node.GetValue(LangResource.xm_xt_guid_my_fl_id) as string;
			popuTreeList.ClearLinks();
			if (xtMyGroups.FocusedNode != null)
			{
				BarButtonItem barButtonItem = new BarButtonItem();
				barButtonItem.Caption = GetLang(LangResource.xmc_tj_jc);
				barButtonItem.ItemClick += barTreeNew_ItemClick;
				BarButtonItem barButtonItem2 = new BarButtonItem();
				barButtonItem2.Caption = GetLang(LangResource.xmc_sc_fa);
				barButtonItem2.ItemClick += barTreeSc_ItemClick;
				BarButtonItem barButtonItem3 = new BarButtonItem();
				barButtonItem3.Caption = GetLang(LangResource.xmc_fa_rename);
				barButtonItem3.ItemClick += barTreeUp_ItemClick;
				// A node with a blank parent field is offered "add" only; any other node is
				// offered rename and delete.
				if (string.IsNullOrEmpty(text))
				{
					popuTreeList.AddItems(new BarItem[] { barButtonItem });
				}
				else
				{
					popuTreeList.AddItems(new BarItem[] { barButtonItem3, barButtonItem2 });
				}
			}
			popuTreeList.ShowPopup(barManager1, Control.MousePosition);
		}

		/// <summary>
		/// Acts on the focused node. A non-blank return string from DeleteMyGroup is an error
		/// message and stops here. If the deleted group is the one on screen (same id and caption,
		/// caption shown), the custom view is torn down: its buttons are hidden, its rows are
		/// cleared and the cache is dropped.
		/// </summary>
		private void barTreeSc_ItemClick(object sender, ItemClickEventArgs e)
		{
			string gid = xtMyGroups.FocusedNode.GetValue(LangResource.xm_xt_guid_uuid) as string;
			string text = _proDataOperation.DeleteMyGroup(gid);
			if (!string.IsNullOrWhiteSpace(text))
			{
				XtraMessageBox.Show(this, text, GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (megTreeGroup == gid && megTreeGroupName == gdViewCustom.GetViewCaption() && gdViewCustom.OptionsView.ShowViewCaption)
			{
				megTreeGroup = null;
				megTreeGroupName = null;
				gdViewCustom.OptionsView.ShowViewCaption = false;
				barCustomUp.Visible = false;
				barCustomSc.Visible = false;
				barCustomCas.Visible = false;
				barCustomRet.Visible = false;
				toolStripSeparator1.Visible = false;
				toolStripSeparator2.Visible = false;
				_prodQuotaInf.Clear();
				gridControlList.RefreshDataSource();
				proCacheCommJs?.ClearCache();
			}
			RefreshMyGroupTree();
			RefreshMyGroupInfoDs();
			XtraMessageBox.Show(this, this.GetLang(LangResource.xm_sccgts_info), GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// The dialog confirms with Yes. An update error returns before the tree refresh.
		/// Cancelling still rebuilds the tree and search box.
		/// </summary>
		private void barTreeUp_ItemClick(object sender, ItemClickEventArgs e)
		{
			TreeListNode focusedNode = xtMyGroups.FocusedNode;
			string text = focusedNode.GetValue(LangResource.xm_xt_guid_uuid) as string;
			string text2 = (string)focusedNode.GetValue(LangResource.xm_xt_guid_name);
			EVRIVOSingleInput evriVoSingleInput = new EVRIVOSingleInput(LangResource.xmc_fa_rename, LangResource.xm_scfa, LangResource.xm_xzfajlmc_info, _langMan, text2)
			{
				StartPosition = FormStartPosition.CenterParent
			};
			if (evriVoSingleInput.ShowDialog(this) == DialogResult.Yes)
			{
				string inputInfo = evriVoSingleInput.InputInfo;
				_proDataOperation.GetMyGroupinfo(text);
				string text3 = _proDataOperation.UpdateMyGroup(text, evriVoSingleInput.InputInfo);
				if (!string.IsNullOrWhiteSpace(text3))
				{
					XtraMessageBox.Show(this, text3);
					return;
				}
				xtMyGroups.SetFocusedNode(null);
				XtraMessageBox.Show(this, this.GetLang(LangResource.xm_gxcgts_info), GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// If the renamed group is the one on screen, the caption, stored name and
				// proMyGroupInfo are updated and the group is reloaded under its new name.
				if (megTreeGroup == text && megTreeGroupName == gdViewCustom.GetViewCaption() && gdViewCustom.OptionsView.ShowViewCaption)
				{
					gdViewCustom.ViewCaption = inputInfo;
					megTreeGroupName = inputInfo;
					proMyGroupInfo = new proMyGroupBase
					{
						groupId = text,
						groupName = inputInfo
					};
					refreshMyGroup();
				}
			}
			RefreshMyGroupTree();
			RefreshMyGroupInfoDs();
		}

		/// <summary>
		/// AddMyGroup returns an error string or blank on success. On error the tree is reshown
		/// without rebuilding the lookup list, and the method returns before the refresh below.
		/// Cancelling still refreshes.
		/// </summary>
		private void barTreeNew_ItemClick(object sender, ItemClickEventArgs e)
		{
			EVRIVOSingleInput evriVoSingleInput = new EVRIVOSingleInput(LangResource.xmc_tj_jc, LangResource.xm_scfa, LangResource.xm_xzfale_info, _langMan, null)
			{
				StartPosition = FormStartPosition.CenterParent
			};
			if (evriVoSingleInput.ShowDialog() == DialogResult.Yes)
			{
				string text = _proDataOperation.AddMyGroup(evriVoSingleInput.InputInfo);
				if (!string.IsNullOrWhiteSpace(text))
				{
					XtraMessageBox.Show(this, text);
					ShowTreeList(refreshLkEd: false);
					return;
				}
				XtraMessageBox.Show(this, this.GetLang(LangResource.xm_xjdzts_info), GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			RefreshMyGroupTree();
			RefreshMyGroupInfoDs();
		}

		/// <summary>
		/// Overwrites the loaded group with the grid's current rows. Both early returns happen
		/// before the try, so declining here leaves a pending submit's locked UI untouched.
		/// </summary>
		private void bar_save_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(megTreeGroup))
			{
				XtraMessageBox.Show(this, GetLang(LangResource.xm_qxzfa_info), GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (XtraMessageBox.Show(this, GetLang(LangResource.xm_bcdqblsj_info) + LangResource.xm_wtjzb, GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				// The `as` cast yields null if the grid isn't bound to a List<ProQuotaInfoShow>;
				// what quotaIdToCalc does with that is up to it.
				List<proReqQuotaCalc> src = ProXlUtils.quotaIdToCalc(gridControlList.DataSource as List<ProQuotaInfoShow>);
				string text = _proDataOperation.UpdateMyGroup(megTreeGroup, megTreeGroupName, src);
				if (string.IsNullOrWhiteSpace(text))
				{
					XtraMessageBox.Show(this, this.GetLang(LangResource.xm_gxMygroup_suc), GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					RefreshMyGroupTree();
					RefreshMyGroupInfoDs();
					refreshMyGroup();
					return;
				}
				XtraMessageBox.Show(this, text, GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception e2)
			{
				LogUtil.WriteLog(e2.Message, ErrorLevel.Error);
				XtraMessageBox.Show(this, e2.Message, GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// Runs after success, error or exception and unlocks the UI a pending submit had
				// locked. The caption must end with the suffix built from those three strings, or
				// at least be as long as it, or Substring throws here. Example: for a caption of
				// length 10 and a suffix of length 4, the first 6 characters are kept.
				if (bQuotaSubmit)
				{
					xtraTabPage1.PageEnabled = true;
					xtraTabPage2.PageEnabled = true;
					barCustomRet.Enabled = true;
					string text2 = LangResource.xm_bcddjg_tm + GetLang(LangResource.xm_chexiao_qry) + LangResource.xm_xt_h;
					gdViewCustom.ViewCaption = gdViewCustom.ViewCaption.Substring(0, gdViewCustom.ViewCaption.Length - text2.Length);
					bar_ctrl.GetBarControl().Enabled = true;
					xtraTabControl1.SelectedTabPageIndex = nActiveTabPage;
					bQuotaSubmit = false;
				}
			}
		}

		/// <summary>
		/// Saves the grid rows as a new group under a name from the dialog. An empty or unbound
		/// grid is rejected, and cancelling returns before the try, so the submit state stays as it
		/// is.
		/// </summary>
		private void barCustomSc_ItemClick(object sender, EventArgs e)
		{
			List<ProQuotaInfoShow> list = gridControlList.DataSource as List<ProQuotaInfoShow>;
			if (list == null || list.Count == 0)
			{
				XtraMessageBox.Show(this, this.GetLang(LangResource.xm_bcxzd_info), GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			EVRIVOSingleInput evriVoSingleInput = new EVRIVOSingleInput(LangResource.xm_bc_dqblsj_info, LangResource.xm_scfa, LangResource.xm_xzfale_info, _langMan, null)
			{
				StartPosition = FormStartPosition.CenterParent
			};
			string text = string.Empty;
			if (evriVoSingleInput.ShowDialog() != DialogResult.Yes)
			{
				return;
			}
			try
			{
				List<ProQuotaInfoShow> prodQuotaInf = gridControlList.DataSource as List<ProQuotaInfoShow>;
				List<object> list2 = loadGridCtrlData(prodQuotaInf);
				// The name is stored only after the grid copy succeeds. If loadGridCtrlData
				// throws, the finally block sets the caption to the empty string.
				text = evriVoSingleInput.InputInfo;
				string text2 = _proDataOperation.AddMyGroup(evriVoSingleInput.InputInfo, list2);
				if (string.IsNullOrWhiteSpace(text2))
				{
					XtraMessageBox.Show(this, this.GetLang(LangResource.xm_gxMygroup_suc), GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					RefreshMyGroupTree();
					RefreshMyGroupInfoDs();
				}
				else
				{
					XtraMessageBox.Show(this, text2);
					ShowTreeList(refreshLkEd: false);
				}
			}
			catch (Exception e2)
			{
				LogUtil.WriteLog(LangResource.xmc_zdybb_xjdz, e2.Message);
				LogUtil.WriteLog(string.Format(LangResource.xm_zdylbbljsb_info, Basis.UserName, e2.Message), ErrorLevel.Error);
			}
			finally
			{
				if (bQuotaSubmit)
				{
					xtraTabPage1.PageEnabled = true;
					xtraTabPage2.PageEnabled = true;
					barCustomRet.Enabled = true;
					gdViewCustom.ViewCaption = text;
					bar_ctrl.GetBarControl().Enabled = true;
					xtraTabControl1.SelectedTabPageIndex = nActiveTabPage;
					bQuotaSubmit = false;
				}
			}
		}

		/// <summary>
		/// Copies each display row into a ProQuotaInfo in the same order, storing ReferType as its
		/// int value. A null list throws at the foreach.
		/// </summary>
		private List<object> loadGridCtrlData(List<ProQuotaInfoShow> prodQuotaInf)
		{
			List<object> list = new List<object>();
			foreach (ProQuotaInfoShow item2 in prodQuotaInf)
			{
				ProQuotaInfo item = new ProQuotaInfo
				{
					data_type = (int)item2.ReferType,
					quota_id = item2.QuotaId,
					real_id = item2.RealId,
					quota_name = item2.QuotaName,
					precision = item2.Precision,
					refer_info = item2.ReferInfo
				};
				list.Add(item);
			}
			return list;
		}

		/// <summary>
		/// Asks before leaving the custom group. On Yes, a pending submit's locked UI is unlocked
		/// and the return button hidden, then the default mode is shown whether or not a submit was
		/// pending.
		/// </summary>
		private void barCustomRet_ItemClick(object sender, EventArgs e)
		{
			string text = string.Format(LangResource.xm_tsblkgb, GetLang(LangResource.xm_customFa), megTreeGroupName);
			if (XtraMessageBox.Show(this, text, GetLang(LangResource.Loadresinfo_prompt), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				if (bQuotaSubmit)
				{
					xtraTabPage1.PageEnabled = true;
					xtraTabPage2.PageEnabled = true;
					barCustomRet.Enabled = true;
					barCustomRet.Visible = false;
					bar_ctrl.GetBarControl().Enabled = true;
					xtraTabControl1.SelectedTabPageIndex = nActiveTabPage;
					bQuotaSubmit = false;
				}
				RefreshShowQuota(DataTypeMode.MODE_DEFAULT);
			}
		}
	}
}
