/*
 * Runs the export-dialog form's user actions: exporting the checked quotas to Excel, picking
 * titles and empty-value options, feeding the virtual source tree, and keeping the user's custom
 * groups in step with the quota service. Export reads its request from GetReqExportParameter and
 * picks an ExportDataToExcel overload from fastExportNew and the request's source type. The
 * custom-group handlers call proQuotaData, then rebuild the group tree with LoadMyGroup before the
 * lookup list with LoadGroupNode, because the lookup is filtered from the tree's myGroup list.
 * Fields such as selectedGroup, selectedGroupName, SelectTitles, isEditGroup and quotaDataCache
 * are shared across handlers and decide what each one refreshes or clears.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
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
    public partial class EVRIVOQuotaData : DevExpress.XtraEditors.XtraForm
    {
        private void ExportToolV2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The export uses checkIncludeTitle, while the isIncludeTitle field is set from
            // barCheckTitle and is later passed to the empty-value options dialog.
            bool includeTitle = checkIncludeTitle.Checked;
            isIncludeTitle = barCheckTitle.Checked;

            // The reminder dialog appears only when titles are included and the add-in config asks
            // for it; any result other than OK cancels the export before the panel is touched.
            if (includeTitle && Basis.AddinCfg.ReminderOnlyData && DialogResult.OK != new EVRIVOMessage(exportLang).ShowDialog())
            {
                return;
            }

            try
            {
                // With no proQuotaData loaded the click does nothing, and neither the panel nor
                // the form changes.
                if (proQuotaData != null)
                {
                    // PostPanel(true) is paired with the parameterless PostPanel() on every path
                    // below, including the three catch blocks, so any new exit added here must
                    // call PostPanel() too.
                    PostPanel(true);
                    var req = GetReqExportParameter();
                    // A null request and one with no quota ids both get the same warning, and the
                    // form stays open.
                    if (req == null || string.IsNullOrEmpty(req.quotaIds))
                    {
                        XtraMessageBox.Show(this, GetLangString(nameof(EvrivoExpressionEnum.NoSelectQuota)), GetLangString(nameof(EvrivoExpressionEnum.Warning)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        PostPanel();
                        return;
                    }

                    // The limit is on quotaMores, not on the id string: 100 entries export, 101
                    // are refused with the MaxTarget warning.
                    if (req.quotaMores.Count > 100)
                    {
                        XtraMessageBox.Show(this, GetLangString(nameof(EvrivoExpressionEnum.MaxTarget)), GetLangString(nameof(EvrivoExpressionEnum.Warning)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        PostPanel();
                        return;
                    }

                    string exMsg = string.Empty;
                    // Fast mode always passes rangeFast. Otherwise the Net source uses the
                    // three-argument overload with a null range, and the Internet source uses the
                    // two-argument overload.
                    if (fastExportNew)
                    {
                        exMsg = ExportDataToExcel(req, rangeFast, includeTitle);
                    }
                    else
                    {
                        // A source type other than Net or Internet leaves exMsg empty, so the form
                        // closes as if the export had succeeded.
                        switch (req.srcType)
                        {
                            case DataSrcType.Net:
                                {
                                    exMsg = ExportDataToExcel(req, null, includeTitle);
                                    break;
                                }
                            case DataSrcType.Internet:
                                {
                                    exMsg = ExportDataToExcel(req, includeTitle);
                                    break;
                                }
                        }
                    }

                    // A non-empty return from ExportDataToExcel is a message for the user; the
                    // form stays open so the selection can be changed and the export tried again.
                    if (!string.IsNullOrEmpty(exMsg))
                    {
                        XtraMessageBox.Show(this, exMsg, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        PostPanel();
                        return;
                    }

                    PostPanel();
                    Close();
                }
            }
            catch (UnAuthException unEx)
            {
                var errMsg = unEx.Message;
                // The exception message holds a numeric code, a line feed, then the text to show.
                // For example "12\nSome text" gives errCode 12 and showErrMsg "Some text".
                var errCode = Convert.ToInt16(errMsg.Substring(0, errMsg.IndexOf(Char.ConvertFromUtf32(0x000A))));
                var showErrMsg = errMsg.Substring(errMsg.IndexOf(Char.ConvertFromUtf32(0x000A)) + 1);
                // Only the login-required and token-expired codes reset the token and close the
                // form. Any other unauthorized code shows its message and undoes PostPanel(true).
                if (errCode == (short)ResponseCode.LoginFirst || errCode == (short)ResponseCode.TokenExpired)
                {
                    tryAgainSetToken(showErrMsg);
                    LogUtil.WriteLog(nameof(EvrivoExpressionEnum.ExcelQuotaDataExport_UnAuth_WriteSysLog), unEx);
                    XtraMessageBox.Show(this, showErrMsg, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    PostPanel();
                    Close();
                }
                else
                {
                    XtraMessageBox.Show(this, showErrMsg, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    PostPanel();
                }
            }
            catch (ApplicationException appEx)
            {
                // Application and general exceptions both close the form after the message, unlike
                // the non-token unauthorized branch, which leaves it open.
                XtraMessageBox.Show(this, appEx.Message, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                PostPanel();
                Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, GetLangString(nameof(EvrivoExpressionEnum.Error)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                PostPanel();
                Close();
            }
        }

        private void EVRIVOQuotaData_FormClosed(object sender, EventArgs e)
        {
            // Closing the form only writes the enum member's name to the console.
            Console.WriteLine(nameof(EvrivoExpressionEnum.Start));
        }

        private void RadioExportStyleHorizontal_ItemClick(object sender, ItemClickEventArgs e)
        {
            // When the clicked option ends up unchecked, the other option is checked and applied,
            // so one export style is always in force.
            if (radioExportStyleHorizontal.Checked)
            {
                ExportStyleSwitch(ExportPosition.Horizontal);
            }
            else
            {
                radioExportStyleVertical.Checked = true;
                ExportStyleSwitch(ExportPosition.Vertical);
            }
        }

        private void RadioExportStyleVertical_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Mirrors the horizontal handler: an unchecked vertical option falls back to
            // horizontal.
            if (radioExportStyleVertical.Checked)
            {
                ExportStyleSwitch(ExportPosition.Vertical);
            }
            else
            {
                radioExportStyleHorizontal.Checked = true;
                ExportStyleSwitch(ExportPosition.Horizontal);
            }
        }

        private void EVRIVOQuotaData_Load(object sender, EventArgs e)
        {
            // Layout is initialised before the groups are loaded, so the group controls exist when
            // GetMyGroup fills them.
            InitLayout();
            GetMyGroup();
        }

        private void BarButtonTitleSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Fast mode starts from the V2 data's titles and passes false as the dialog's third
            // argument. The normal path below passes true.
            if (fastExportNew)
            {
                // SelectTitles is shared by the fast and normal paths and is filled only while
                // null, so titles picked in one mode carry over to the other.
                if (SelectTitles == null)
                {
                    SelectTitles = proQuotaDataV2.titles;
                }
                EVRIVOTitleSelect f = new EVRIVOTitleSelect(SelectTitles, exportLang, false);
                // Cancelling keeps the previous selection and leaves the checked tree as it was.
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                SelectTitles = f.SelectTitles;
                ExportCheckedTree();
                return;
            }

            DataTypeMode cTypeMode = dataTypeMode;
            // Group mode keeps its own title list, SelectTitlesGroup, and has no lazy fill here,
            // so the dialog gets whatever that field currently holds.
            if (cTypeMode == DataTypeMode.Group)
            {
                EVRIVOTitleSelect fGroup = new EVRIVOTitleSelect(SelectTitlesGroup, exportLang, false);
                if (fGroup.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                SelectTitlesGroup = fGroup.SelectTitles;
                ExportCheckedTreeGroup();
                return;
            }

            if (SelectTitles == null)
            {
                SelectTitles = proQuotaData.GetTitles();
            }
            EVRIVOTitleSelect f01 = new EVRIVOTitleSelect(SelectTitles, exportLang, true);
            if (f01.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            SelectTitles = f01.SelectTitles;
            ExportCheckedTree();

        }

        private void BarButtonUserOption_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataTypeMode cType = dataTypeMode;
            // Empty-value options cannot be set in group mode; the user gets the NotSetBatch
            // warning instead.
            if (cType == DataTypeMode.Group)
            {
                XtraMessageBox.Show(this, GetLangString(nameof(EvrivoExpressionEnum.NotSetBatch)), GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The dialog is pre-filled with the current option fields so that it opens showing the
            // settings already in force.
            EVRIVONullOption userf = new EVRIVONullOption(exportLang, isCustomSet, optionNullValueType, optionCstText, optionNulAs, isRefreshTitle, isIncludeTitle);
            if (userf.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Turning custom settings off changes only isCustomSet and the shown text; the stored
            // null type, custom text, NulAs and refresh flag keep their old values for the next
            // time it is turned on.
            isCustomSet = userf.IsCstEmpty;
            if (isCustomSet)
            {
                optionNullValueType = userf.NullValueType;
                optionCstText = userf.CustomValue;
                optionNulAs = userf.NulAs;
                isRefreshTitle = userf.IsTitleRefresh;
                stablePanelControl2.ViewModel.OptionNullValueText = userf.NullValueTypeStr;
            }
            else
            {
                // With custom settings off, the panel shows the localized default text named in
                // the add-in config.
                stablePanelControl2.ViewModel.OptionNullValueText = GetLangString(Basis.AddinCfg.OptionNullText);
            }
        }

        private void FastPanelExpand_Click(object sender, EventArgs e)
        {
            SwitchFastPanel(true);
        }

        private void FastPanelCollapse_Click(object sender, EventArgs e)
        {
            SwitchFastPanel(false);
        }

        private void RefreshData_Click(object sender, EventArgs e)
        {
            // Nothing is refreshed if LoadData(false) reports failure.
            if (LoadData(false))
            {
                RefreshCartData();
                // The cache is left alone while a custom group is being edited, so the group's
                // pending rows are not lost.
                if (quotaDataCache != null && !isEditGroup)
                {
                    quotaDataCache.ClearCache();
                }
            }
        }

        public IList GetSortedData(GridView view)
        {
            // Returns the rows in the order the grid currently shows them, after its active filter
            // and sort.
            DataController controller = view.DataController;
            return controller.GetAllFilteredAndSortedRows();
        }

        private void fastExport_CheckedChanged(object sender, EventArgs e)
        {
            // LoadData(true) is the fast-mode load; on failure the cart and groups are left as
            // they were.
            if (!LoadData(true))
            {
                return;
            }

            RefreshCartData();

            // Groups are reloaded only outside group-editing mode, for the same reason the cache
            // is kept in RefreshData_Click.
            if (!isEditGroup)
            {
                GetMyGroup();
            }

        }

        /// <summary>
        /// Supplies children for the virtual tree on demand. Leaving e.Children unset, as the early
        /// returns do, gives the node no children.
        /// </summary>
        private void LvAllSource_GetChildren(object sender, VirtualTreeGetChildNodesInfo e)
        {
            ProRespQuotaType item = e.Node as ProRespQuotaType;
            // A null node is the tree asking for its top level: the entries whose ParentId is the
            // root id constant.
            if (item == null)
            {
                if (mySource == null)
                {
                    return;
                }

                var firstLevelNode = mySource.Where(p => p.ParentId == StaticConstString.QuotaRootNodeId).ToList();
                // List.Sort with no comparer relies on ProRespQuotaType's own ordering, and so do
                // the sorts below.
                firstLevelNode.Sort();
                e.Children = firstLevelNode.ToArray();
                return;
            }

            // The group-key node, matched by its Chinese or English name, takes its children from
            // proResult instead of mySource.
            if (item.TypeName == StaticConstString.GroupKey_Prop || item.TypeNameEn == StaticConstString.GroupKey_PropEn)
            {
                if (proResult == null)
                {
                    return;
                }

                proResult.Sort();
                e.Children = proResult.ToArray();
            }
            else
            {
                if (mySource == null)
                {
                    return;
                }

                // Other nodes first look for children in mySource by QuotaIdRow. Only when none
                // are found does the lookup fall back to proders, matched by TypeCode.
                Func<ProRespQuotaType, bool> predicate = p => p.ParentId == item.QuotaIdRow;
                var result = mySource.Where(predicate).ToList();
                if (result.Count > 0)
                {
                    result.Sort();
                    e.Children = result.ToArray();
                }
                else
                {
                    if (proders == null)
                    {
                        return;
                    }

                    Func<ProRespQuotaType, bool> predicate1 = p => p.ParentId == item.TypeCode;
                    var result01 = proders.Where(predicate1).ToList();
                    result01.Sort();
                    e.Children = result01.ToArray();
                }
            }
        }

        private void LvAllSource_GetCellValue(object sender, VirtualTreeGetCellValueInfo e)
        {
            // Nodes that are not ProRespQuotaType get no cell values.
            if (!(e.Node is ProRespQuotaType item))
            {
                return;
            }

            if (e.Column == cLvPropName)
            {
                // English uses TypeNameEn, and every other language uses TypeName.
                e.CellData = exportLang.GetLang() == LangString.En ? item.TypeNameEn : item.TypeName;
            }
            else if (e.Column == cLvAllSourceIsQuota)
            {
                e.CellData = item.IsQuota;
            }
            else if (e.Column == cLvAllSourceTypeCode)
            {
                e.CellData = item.TypeCode;
            }
            else if (e.Column == cLvAllSourceRealId)
            {
                e.CellData = item.RealId;
            }
        }

        private void MoveUp_Click(object sender, EventArgs e)
        {
            // The sign sets the direction: -1 moves the selected quota up one place, 1 moves it
            // down.
            MoveQuotaItem(-1);
        }

        private void MoveDown_Click(object sender, EventArgs e)
        {
            MoveQuotaItem(1);
        }

        private void InitProderLookup()
        {
            // When proders is null, proderLookupSource keeps whatever it held before, so the
            // lookup keeps showing the earlier list.
            if (proders != null)
            {
                proderLookupSource = proders;
            }

            gridLkpProderView.Columns.Clear();
            GridColumn nameColumn;
            // The display member and the name column follow the language: Cn uses TypeName, any
            // other language TypeNameEn. The value member is always TypeCode.
            if (exportLang.GetLang() == LangString.Cn)
            {
                gridLkpProder.Properties.DisplayMember = nameof(EvrivoExpressionEnum.TypeName);
                nameColumn = gridLkpProder.Properties.View.Columns.AddField(nameof(EvrivoExpressionEnum.TypeName));
            }
            else
            {
                gridLkpProder.Properties.DisplayMember = nameof(EvrivoExpressionEnum.TypeNameEn);
                nameColumn = gridLkpProder.Properties.View.Columns.AddField(nameof(EvrivoExpressionEnum.TypeNameEn));
            }
            nameColumn.Caption = GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_TypeName));
            nameColumn.VisibleIndex = 0;
            nameColumn.SortMode = ColumnSortMode.DisplayText;
            nameColumn.SortOrder = ColumnSortOrder.Ascending;
            nameColumn.OptionsColumn.AllowEdit = false;
            nameColumn.OptionsFilter.AllowFilter = false;

            // The code column is added after the name column and fixed narrow; BestFitColumns
            // below then sizes the view.
            GridColumn codeColumn = gridLkpProder.Properties.View.Columns.AddField(nameof(EvrivoExpressionEnum.TypeCode));
            codeColumn.Caption = GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_TypeCode));
            codeColumn.VisibleIndex = 1;
            codeColumn.OptionsColumn.AllowEdit = false;
            codeColumn.OptionsFilter.AllowFilter = false;
            codeColumn.Width = 30;

            gridLkpProder.Properties.ValueMember = nameof(EvrivoExpressionEnum.TypeCode);
            gridLkpProder.Properties.View.BestFitColumns();
            gridLkpProder.Properties.ShowClearButton = false;
            gridLkpProder.Properties.View.OptionsView.ShowColumnHeaders = true;
            gridLkpProder.Properties.View.OptionsView.ShowAutoFilterRow = false;
            gridLkpProder.Properties.DataSource = proderLookupSource;
            // An empty NullText shows a blank editor until a type is chosen.
            gridLkpProder.Properties.NullText = string.Empty;
        }

        private void LoadGroupNode()
        {
            // Only entries with a ParentId are kept, which drops the synthetic root that
            // LoadMyGroup adds, so LoadMyGroup must have run first.
            myGroupNodes = myGroup.Where(m => !string.IsNullOrWhiteSpace(m.ParentId)).ToList();
            // A DataSource that is already set means the lookup was configured on an earlier call,
            // so it is only rebound. Reconfiguring it would add a second GroupName column.
            if (gridLkpMyGroup.Properties.DataSource != null)
            {
                gridLkpMyGroup.Properties.BeginUpdate();
                gridLkpMyGroup.Properties.DataSource = myGroupNodes;
                gridLkpMyGroup.Properties.EndUpdate();
                return;
            }

            myGroupNodes = myGroup.Where(m => !string.IsNullOrWhiteSpace(m.ParentId)).ToList();
            gridLkpMyGroup.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
            gridLkpMyGroup.Properties.DisplayMember = nameof(EvrivoExpressionEnum.GroupName);
            gridLkpMyGroup.Properties.ValueMember = nameof(EvrivoExpressionEnum.GroupId);
            gridLkpMyGroup.Properties.AllowNullInput = DefaultBoolean.True;
            gridLkpMyGroup.Properties.View.BestFitColumns();
            gridLkpMyGroup.Properties.View.OptionsView.ShowColumnHeaders = false;
            gridLkpMyGroup.Properties.View.OptionsView.ShowAutoFilterRow = false;
            gridLkpMyGroup.Properties.ImmediatePopup = true;
            gridLkpMyGroup.Properties.TextEditStyle = TextEditStyles.Standard;
            gridLkpMyGroup.Properties.DataSource = myGroupNodes;
            gridLkpMyGroup.Properties.NullText = string.Empty;

            // The single GroupName column sorts by display text, so groups appear alphabetically
            // whatever order the service returned.
            GridColumn groupNameColumn = gridLkpMyGroup.Properties.View.Columns.AddField(nameof(EvrivoExpressionEnum.GroupName));
            groupNameColumn.Caption = GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_GroupName));
            groupNameColumn.VisibleIndex = 0;
            groupNameColumn.SortMode = ColumnSortMode.DisplayText;
            groupNameColumn.SortOrder = ColumnSortOrder.Ascending;
        }

        private void LkpExportViewCaption_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same fallback as the style options: if ascending ends up unchecked, descending is
            // checked and applied.
            if (radioSortAsc.Checked)
            {
                SetDataSort(SORT_TYPE.Asc);
                return;
            }
            radioSortDesc.Checked = true;
            SetDataSort(SORT_TYPE.Desc);
        }
        private void LkpDataTypeSelect_ItemClick(object sender, System.EventArgs e)
        {
            TreeListNode fnod = treeListItem.FocusedNode;
            // Nothing happens without a focused node, or when the focused node is the root, whose
            // ParentId is empty.
            if (fnod == null)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace((string)fnod.GetValue(nameof(EvrivoExpressionEnum.ParentId))))
            {
                return;
            }
            var selectGroupId = (string)fnod.GetValue(nameof(EvrivoExpressionEnum.GroupId));
            var selectGroupName = (string)fnod.GetValue(nameof(EvrivoExpressionEnum.GroupName));
            // The group is loaded only when NodeSelectedHandle returns true for the MyGroup mode
            // and this id and name.
            if (NodeSelectedHandle(DataTypeMode.MyGroup, selectGroupId, selectGroupName))
            {
                GroupNodeSelected(selectGroupId, selectGroupName);
            }
        }

        private void LoadMyGroup()
        {
            bool isInit = true;
            // The first bind uses BeginInit/EndInit and later rebinds use BeginUpdate/EndUpdate;
            // the isInit flag makes sure the matching end call is made.
            if (treeListItem.DataSource != null)
            {
                isInit = false;
                treeListItem.BeginUpdate();
            }
            else
            {
                treeListItem.BeginInit();
            }

            // A new root id is made on every call, so the root's GroupId changes with each reload
            // and the child rows below point at the new value.
            Guid gid = Guid.NewGuid();
            myGroup = new List<MyGroupTree>();
            MyGroupTree root = new MyGroupTree() { GroupId = gid.ToString(), GroupName = GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_DefaultAllType)), ParentId = string.Empty };
            myGroup.Add(root);
            List<proMyGroupList> proMygroup = proQuotaData.GetMyGroupList();
            // Columns and DataSource are always bound. With no groups from the service, a
            // warning is logged and the tree shows only the root.
            if (proMygroup != null && proMygroup.Count > 0)
            {
                foreach (var item in proMygroup)
                {
                    MyGroupTree myGroupTree = new MyGroupTree();
                    myGroupTree.GroupId = item.groupId;
                    myGroupTree.GroupName = item.gName;
                    // Every service group is placed directly under the root, so the tree is always
                    // two levels deep.
                    myGroupTree.ParentId = gid.ToString();
                    myGroup.Add(myGroupTree);
                }
            }
            else
            {
                LogUtil.WriteLog(LogLevelString.Warn, nameof(EvrivoExpressionEnum.NoCustomGroup));
            }
            TreeListColumn treeListColumn = new TreeListColumn();
            treeListColumn.FieldName = nameof(EvrivoExpressionEnum.GroupName);
            treeListColumn.VisibleIndex = 0;
            treeListColumn.Visible = true;
            treeListColumn.OptionsColumn.AllowSort = false;
            treeListColumn.OptionsColumn.ReadOnly = true;
            treeListColumn.OptionsColumn.AllowFocus = false;
            // KeyFieldName and ParentFieldName build the hierarchy from the flat myGroup list,
            // with GroupId as the key and ParentId as the link.
            treeListItem.KeyFieldName = nameof(EvrivoExpressionEnum.GroupId);
            treeListItem.ParentFieldName = nameof(EvrivoExpressionEnum.ParentId);
            treeListItem.Columns.Clear();
            treeListItem.Columns.AddRange(new TreeListColumn[] { treeListColumn });
            treeListItem.DataSource = myGroup;

            if (!isInit)
            {
                treeListItem.EndUpdate();
            }
            else
            {
                treeListItem.EndInit();
            }
            // Expanding all nodes keeps every group visible under the root after a reload.
            treeListItem.ExpandAll();
        }
        private void TreeListItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click on a node opens the menu; clicks on empty space are ignored.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            TreeListHitInfo hitInfo = treeListItem.CalcHitInfo(e.Location);
            TreeListNode node = hitInfo.Node;
            if (node == null)
            {
                return;
            }

            // The node is focused only when the click lands on a cell, while the menu below is
            // chosen from the clicked node's ParentId.
            if (hitInfo.HitInfoType == HitInfoType.Cell)
            {
                treeListItem.SetFocusedNode(hitInfo.Node);
            }

            string selectKey = (string)node.GetValue(nameof(EvrivoExpressionEnum.ParentId));
            // Old links are cleared and new items created on each right click, so the menu never
            // builds up entries from earlier clicks.
            barMenuItem01.ClearLinks();
            if (treeListItem.FocusedNode != null)
            {
                var lkpAdd = new BarButtonItem
                {
                    Caption = GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_AddSonGroup))
                };
                lkpAdd.ItemClick += LkpAdd_ItemClick;

                BarButtonItem lkpDelete = new BarButtonItem
                {
                    Caption = GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_DelgroupName))
                };
                lkpDelete.ItemClick += LkpDelete_ItemClick;

                BarButtonItem lkpEdit = new BarButtonItem
                {
                    Caption = GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_RenameGroup))
                };
                lkpEdit.ItemClick += LkpEdit_ItemClick;

                // The root, whose ParentId is empty, offers only adding a group. Any other node
                // offers rename and delete.
                if (string.IsNullOrEmpty(selectKey))
                {
                    barMenuItem01.AddItems(new BarItem[] { lkpAdd });
                }
                else
                {
                    barMenuItem01.AddItems(new BarItem[] { lkpEdit, lkpDelete });
                }

            }

            barMenuItem01.ShowPopup(panelControlMenu, Control.MousePosition);
        }

        private void LkpDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The group to delete is read from the focused node; a right click on a cell focused
            // it before the menu opened.
            string selectGroupId = (string)treeListItem.FocusedNode.GetValue(nameof(EvrivoExpressionEnum.GroupId));

            // An empty or whitespace reply means success; any other text is a failure message, and
            // the tree is not reloaded.
            string pMsg = proQuotaData.DeleteMyGroup(selectGroupId);
            if (!string.IsNullOrWhiteSpace(pMsg))
            {
                XtraMessageBox.Show(this, pMsg, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The grid is reset only when the deleted group is the one being shown: same id,
            // caption equal to its name, and caption visible.
            if (selectedGroup == selectGroupId && selectedGroupName == gridColumnView.GetViewCaption() && gridColumnView.OptionsView.ShowViewCaption == true)
            {
                selectedGroup = null;
                selectedGroupName = null;
                gridColumnView.OptionsView.ShowViewCaption = false;
                groupNameCtrItem.Visible = false;

                gridTitleById.Visible = false;
                gridExportItemById.Visible = false;
                subExt.Visible = false;
                gridQuotaById.Visible = false;

                gridExportMemoById.Visible = false;

                // The group's rows, the grid and the cache are cleared together, so nothing from
                // the deleted group stays on screen.
                gtmGroup.Clear();
                gridSessionList.RefreshDataSource();

                quotaDataCache?.ClearCache();
            }
            LoadMyGroup();
            LoadGroupNode();
            XtraMessageBox.Show(this, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_DelCustomSuccess)), GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void LkpEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode fnod = treeListItem.FocusedNode;
            string selectGroupId = (string)fnod.GetValue(nameof(EvrivoExpressionEnum.GroupId));
            //重命名
            EVRIVOSingleInput form = new EVRIVOSingleInput(
                nameof(EvrivoExpressionEnum.EVRIVO_RenameGroup),
                nameof(EvrivoExpressionEnum.EVRIVO_EnterChineseNameExample),
                nameof(EvrivoExpressionEnum.EVRIVO_EnterChineseNameModifyExample),
                exportLang,
                (string)fnod.GetValue(nameof(EvrivoExpressionEnum.GroupName))
            )
            { StartPosition = FormStartPosition.CenterParent };
            // Only Yes from the input dialog counts as confirmation; any other result skips
            // straight to the reload.
            DialogResult isSubAdd = form.ShowDialog(this);
            if (isSubAdd == DialogResult.Yes)
            {
                string newGroupName = form.InputInfo;
                proQuotaData.GetMyGroupinfo(selectGroupId);
                // A non-empty reply is shown as a plain message and the method returns before the
                // reload.
                string editMsg = proQuotaData.UpdateMyGroup(selectGroupId, form.InputInfo);
                if (!string.IsNullOrWhiteSpace(editMsg))
                {
                    XtraMessageBox.Show(this, editMsg);
                    return;
                }
                // Focus is cleared because the reload below rebuilds every node.
                treeListItem.SetFocusedNode(null);
                XtraMessageBox.Show(this, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_UpdateGroupNameSuccess)), GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Information);

                // When the renamed group is the one shown, the caption, selectedGroupName and
                // groupItem are updated and the group is reloaded under its new name.
                if (selectedGroup == selectGroupId && selectedGroupName == gridColumnView.GetViewCaption() && gridColumnView.OptionsView.ShowViewCaption == true)
                {
                    gridColumnView.ViewCaption = newGroupName;
                    selectedGroupName = newGroupName;
                    groupItem = new proMyGroupBase() { groupId = selectGroupId, groupName = newGroupName };
                    GetMyGroup();
                }
            }
            // The tree and lookup are rebuilt even after Cancel, which also gives the root a new
            // id.
            LoadMyGroup();
            LoadGroupNode();
        }
        private void LkpAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            EVRIVOSingleInput form = new EVRIVOSingleInput(
                nameof(EvrivoExpressionEnum.EVRIVO_AddSonGroup),
                nameof(EvrivoExpressionEnum.EVRIVO_EnterChineseNameExample),
                nameof(EvrivoExpressionEnum.EVRIVO_EnterGroup),
                exportLang,
                null)
            { StartPosition = FormStartPosition.CenterParent };
            // No parent id is sent, so the new group appears directly under the root once the tree
            // is reloaded.
            if (form.ShowDialog() == DialogResult.Yes)
            {
                string exMsg = proQuotaData.AddMyGroup(form.InputInfo);
                if (!string.IsNullOrWhiteSpace(exMsg))
                {
                    XtraMessageBox.Show(this, exMsg);
                    // On failure PostPanel() runs and the method returns before the reload.
                    PostPanel();
                    return;
                }
                XtraMessageBox.Show(this, GetLangString(nameof(EvrivoExpressionEnum.GroupNameAddSuccess)), GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            LoadMyGroup();
            LoadGroupNode();
        }

        private void SaveDataItemData_Click(object sender, EventArgs e)
        {
            // Saving needs a custom group to be selected; otherwise a warning is shown and nothing
            // is sent.
            if (string.IsNullOrWhiteSpace(selectedGroup))
            {
                XtraMessageBox.Show(this, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_PromtNotCheckedCustomGroup)), GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The confirmation is checked before the try block, so declining skips the finally
            // block and leaves edit mode on.
            if (XtraMessageBox.Show(this, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_PromptSaveCurOrNot)) + Char.ConvertFromUtf32(0x000A), GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // The grid's current rows are turned into calculation entries and sent under the
                // selected group's id and name.
                List<proReqQuotaCalc> quotaCalcs = ProXlUtils.quotaIdToCalc(gridSessionList.DataSource as List<ProQuotaInfoShow>);
                string pmsg = proQuotaData.UpdateMyGroup(selectedGroup, selectedGroupName, quotaCalcs);
                // An empty reply means success, and the tree, lookup and group contents are
                // reloaded from the service.
                if (string.IsNullOrWhiteSpace(pmsg))
                {
                    XtraMessageBox.Show(this, GetLangString(nameof(EvrivoExpressionEnum.GlobalOpSuccess)), GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LoadMyGroup();
                    LoadGroupNode();
                    GetMyGroup();
                }
                else
                {
                    XtraMessageBox.Show(this, pmsg, GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_Prompt)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, GetLangString(nameof(EvrivoExpressionEnum.Error)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Edit mode is undone whenever a save was attempted, whether the save worked or
                // threw.
                if (isEditGroup)
                {
                    tabPageMyShortcut.PageEnabled = true;
                    tabPageFastGroup.PageEnabled = true;

                    subExt.Enabled = true;
                    string editHint = Char.ConvertFromUtf32(0x000A) + Char.ConvertFromUtf32(0x000A) + GetLangString(nameof(EvrivoExpressionEnum.EVRIVO_EditingCustomGroup));

                    // The caption is expected to end with the edit hint, which is two line feeds
                    // and the localized text. For example, a 30-character caption with a
                    // 12-character hint keeps its first 18 characters.
                    gridColumnView.ViewCaption = gridColumnView.ViewCaption.Substring(0, gridColumnView.ViewCaption.Length - editHint.Length);
                    ribToolBar.GetBarControl().Enabled = true;
                    // The tab saved in confIdex is selected again, and the toolbar and tabs are
                    // re-enabled before isEditGroup is cleared.
                    switchImageBox.SelectedTabPageIndex = confIdex;

                    isEditGroup = false;
                }
            }
        }
    }
}
