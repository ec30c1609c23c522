/*
 * Builds and drives two trees on the form and the lookups that feed them. The indicator tree
 * (treeList1) is virtual: its nodes come from mtdDataItems, the type hierarchy, and from
 * mtdDataItems2, the entries that hang under leaf types. Both lists are loaded from the server on
 * a worker thread or from the local cache, and every control update is marshalled back with
 * Invoke. The group tree (treeList2) is rebuilt from the server's group list under a fresh root,
 * and its context menu adds, renames or deletes groups, each ending with PrepareOrRefreshGroupTree
 * followed by UpdateGroupTypeData. Selecting indicators or groups first calls
 * TrySwitchWorkspaceMode, and groupingItem/groupingName mark the group whose list is open in the
 * grid.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using DevExpress.XtraTreeList.Columns;
using GalmeDor;
using EvroRel;
using ElveMex;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static ElveMex.ProXlUtils;

namespace LanvoVia
{
    public partial class EVRIVOIndicator : DevExpress.XtraEditors.XtraForm
    {
        // 启动 UI 遮罩
        private void SetWaitFormState(bool onOff)
        {
            // The worker thread in UpdateTypeInfoShow calls this method too. In that case it
            // re-enters itself on the UI thread through Invoke, which blocks the caller until the
            // panel state has changed.
            if (this.progressPanel1.InvokeRequired)
            {
                var waitState = new WaitFormSate(SetWaitFormState);
                this.progressPanel1.Invoke(waitState, new object[] { onOff });
            }
            else
            {
                // Turning on disables the whole form before showing the panel, so no input reaches
                // it while loading. Turning off hides the panel before re-enabling the form.
                if (onOff)
                {
                    this.Enabled = false;
                    this.progressPanel1.Show();
                }
                else
                {
                    this.progressPanel1.Hide();
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns a new options object on each call, with an image wait animation at
        /// LoadingImageSize and the skin's loading element forced on.
        /// </summary>
        private static OverlayWindowOptions GetCacheLoadingOption()
        {
            return new OverlayWindowOptions(true, true, Color.White, Color.Empty, 0.9, null, null, null, null, null, LoadingImageSize, WaitAnimationType.Image, null, null, true, null)
            {
                SkinName = BasisName.EVRIVO_INDICATOR_MAIN_3x36,
                ForceUseSkinLoadingElement = true
            };
        }

        /// <summary>
        /// 更新指标树状信息 
        /// </summary>
        private void UpdateTypeInfoShow(bool isNewProj)
        {
            // A true flag starts a remote fetch on a dedicated thread behind the wait panel. The
            // same flag is passed to SetWaitFormState, so it is true there. A false flag starts
            // the cache path instead, with no panel.
            if (isNewProj)
            {
                SetWaitFormState(isNewProj);

                // The remote call runs off the UI thread so the form keeps painting. Every control
                // touched inside the lambda is reached through Invoke.
                Thread thread = new Thread(() =>
                {
                    LogUtil.Info(this.ToString(), BasisName.EVRIVO_GET_INDI_TREE_REMOTE);

                    // 获取时点指标
                    var retTree = DataOperationInstance.GetRemoteEntInfoTreeList();

                    // 获取服务器数据成功
                    if (retTree != null)
                    {
                        // Both lists are replaced before the tree refresh is invoked, because the
                        // virtual-tree callbacks read these fields directly when they rebuild
                        // nodes.
                        mtdDataItems = retTree.MtdDataItems;
                        mtdDataItems2 = retTree.MtdDataInfos;

                        LogUtil.Info(this.ToString(), BasisName.EVRIVO_END_INDI_TREE_REMOTE);

                        // 使用新的数据更新指标树状列表
                        treeList1.Invoke(new MethodInvoker(UpdateShowType));

                        // 转换为合适的数据绑定数据表
                        _selectIndiSearchLookUpEdit.Invoke(new MethodInvoker(searchLookUpEdit1PrepareData));

                        // The group lookup is refreshed here only when the workspace is in REMOTE
                        // mode.
                        if (workspace_mode == WORKSPACE_MODE.REMOTE)
                        {
                            this.Invoke(new MethodInvoker(UpdateGroupTypeData));
                        }
                    }
                    // 获取服务器数据失败
                    else
                    {
                        LogUtil.Warn(this.ToString(), BasisName.EVRIVO_GET_INDI_TREE_REMOTE_FAIL);

                        // 在对话框线程弹窗
                        this.Invoke((Action)delegate ()
                        {
                            XtraMessageBox.Show(this, LangMan.Lang.Pick(BasisName.EVRIVO_INDICATOR_GETINDICATOR_FAIL, BasisName.EVRIVO_INDICATOR_GETINDICATOR_FAIL_EN), LangMan.Lang.Pick(BasisName.EVRIVO_REMIND, BasisName.EVRIVO_REMIND_EN), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        });
                    }

                    // Runs after both the success and the failure branch, so the panel is hidden
                    // and the form re-enabled whichever way the fetch went.
                    SetWaitFormState(false);
                });

                thread.Start();
            }
            else
            {
                // The running task is stored in slot 1 of _myGroupTask instead of being awaited,
                // so this method returns at once.
                _myGroupTask[1] = Task.Run(new Func<Task>(UpdateByCacheAsync));
            }
        }

        /// <summary>
        /// 异步根据缓存包更新指标树
        /// </summary>
        private Task UpdateCache()
        {
            // The work here is synchronous. The method returns Task.CompletedTask on every path
            // only so that it matches a Task-returning signature.
            LogUtil.Info(this.ToString(), BasisName.EVRIVO_GET_ALL_INDICATOR_BY_CACHE);

            ProMtdDataType retTree = DataOperationInstance.GetLocalMtdDataType();

            // With no cache package, both lists keep their previous contents and the tree is not
            // refreshed.
            if (retTree == null)
            {
                return Task.CompletedTask;
            }

            mtdDataItems = retTree.MtdDataItems;

            mtdDataItems2 = retTree.MtdDataInfos;

            LogUtil.Info(this.ToString(), BasisName.EVRIVO_END_GET_ALL_INDICATOR_BY_CACHE);

            // Invoke is used because the caller may be on a pool thread rather than the UI thread.
            treeList1.Invoke(new MethodInvoker(UpdateShowTypeByCache));

            return Task.CompletedTask;
        }

        /// <summary>
        /// 在窗口启动后本地缓存同步查询更新指标选择序列
        /// </summary>
        private void DisplayQuotaTreeSecondRunCache()
        {
            LogUtil.Info(this.ToString(), BasisName.EVRIVO_GET_ALL_INDICATOR_BY_CACHE_SINGLE);

            // mtdDataItems2 is replaced only when the cache returns a non-empty list. The lookup
            // below is rebuilt in every case, from whatever list mtdDataItems2 then holds.
            List<ProMtdQuotaType> retTree = DataOperationInstance.GetLocalEntTreeList();

            if (retTree != null && retTree.Count > 0)
            {
                mtdDataItems2 = retTree;
            }

            _selectIndiSearchLookUpEdit.Invoke(new MethodInvoker(searchLookUpEdit1PrepareData));

            LogUtil.Info(this.ToString(), BasisName.EVRIVO_END_GET_ALL_INDICATOR_BY_CACHE_SINGLE);
        }

        /// 指标树节点查询事件
        private void treeList1_VirtualTreeGetChildNodes(object sender, DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo e)
        {
            // The tree passes a null node when it asks for the root level. Child requests look
            // first for type children in mtdDataItems. Only when a type has none does the method
            // fall back to the entries in mtdDataItems2 whose ParentCode matches. For example, a
            // type with no sub-types but two entries parented to its code shows those two entries
            // as its children.
            ProMtdQuotaType res = e.Node as ProMtdQuotaType;

            // 更新根目录
            if (res == null)
            {
                // When no data is loaded yet, e.Children stays unset and the tree shows nothing.
                if (mtdDataItems == null) return;

                var dataFilter = mtdDataItems.Where(obj => string.IsNullOrEmpty(obj.ParentCode)).ToList();

                // Sort uses the default comparison of ProMtdQuotaType, so the display order comes
                // from that type's comparer.
                dataFilter.Sort();

                e.Children = dataFilter.ToArray();
            }
            // 更新子类
            else
            {
                if (mtdDataItems == null) return;

                // The empty check comes before Equals so that root items, whose ParentCode is null
                // or empty, are skipped without calling Equals on them.
                var dataFilter = mtdDataItems.Where(obj => !string.IsNullOrEmpty(obj.ParentCode) && obj.ParentCode.Equals(res.TypeCode)).ToList();

                // 如果非空则返回
                if (dataFilter.Count > 0)
                {
                    dataFilter.Sort();

                    e.Children = dataFilter.ToArray();

                    return;
                }

                // 如果为空且是指标节点 则返回定义属性列表 
                if (mtdDataItems2 == null) return;

                // Entries use the same ParentCode-to-TypeCode link as types, so a leaf type's
                // children are the entries that name it as their parent.
                var dataFilter2 = mtdDataItems2.Where(obj => !string.IsNullOrEmpty(obj.ParentCode) && obj.ParentCode.Equals(res.TypeCode)).ToList();

                dataFilter2.Sort();

                e.Children = dataFilter2.ToArray();
            }
        }

        /// 指标树节点更新事件-根据节点查找获取对应的名称
        private void treeList1_VirtualTreeGetCellValue(object sender, DevExpress.XtraTreeList.VirtualTreeGetCellValueInfo e)
        {
            // Nodes of any other type leave the cell empty. The three column checks are
            // independent, and each column receives one field of the node.
            if (!(e.Node is ProMtdQuotaType node)) return;

            if (e.Column == treeListColumn1)
            {
                e.CellData = LangMan.Lang.Pick(node.TypeName, node.TypeNameEn);
            }
            if (e.Column == col_isQuota)
            {
                e.CellData = node.isQuota;
            }
            if (e.Column == col_Code)
            {
                e.CellData = node.TypeCode;
            }
        }

        /// <summary>
        /// 指标树双击执行更新序列选择指标操作
        /// </summary>
        private void treeList1_DoubleClick(object sender, EventArgs e)
        {
            // All three values are read from the focused node's fields. With no focused node or no
            // code, nothing happens.
            string newQuotaTypeCode = treeList1.FocusedNode?.GetValue("TypeCode") as string;
            if (newQuotaTypeCode == null)
            {
                return;
            }
            int changeCheckState = (int)treeList1.FocusedNode?.GetValue("isQuota");
            string newQuotaName = (string)treeList1.FocusedNode?.GetValue("TypeName");
            // Outside REMOTE mode, only a node with isQuota equal to 1 may trigger the switch. Any
            // other node, or a declined switch, ends the handler. In REMOTE mode, every node that
            // has a code goes on to be added.
            if (workspace_mode != WORKSPACE_MODE.REMOTE)
            {
                if (changeCheckState != 1 || TrySwitchWorkspaceMode(WORKSPACE_MODE.REMOTE, BasisName.EVRIVO_EMPTY, BasisName.EVRIVO_EMPTY) == false)
                {
                    return;
                }
            }


            string ret = "";
            try
            {
                // AddQuotaColAndRows reports problems through its returned string. An empty string
                // means there is nothing to show.
                ret = AddQuotaColAndRows(newQuotaTypeCode, changeCheckState, newQuotaName);
            }
            catch (UnAuthException ex)
            {
                // On an authorization failure the stored token is cleared and the exception
                // message is kept in AuthCode before the form closes. No message box is shown.
                GalmeDor.Basis.EVRIVOBaseToken = BasisName.EVRIVO_EMPTY;
                GalmeDor.Basis.AuthCode = ex.Message;
                this.Close();

                return;
            }
            catch (Exception ex)
            {
                ret = ex.Message;
            }

            // Other exceptions arrive here as their message text and are shown the same way as a
            // returned message.
            if (!string.IsNullOrEmpty(ret))
            {
                MsgHelper.ShowMessageWith3s(ret);
            }
        }

        /// <summary>
        /// 下拉框数据转载
        /// </summary>
        private void searchLookUpEdit1PrepareData()
        {
            // If mtdDataItems2 is null, the lookup keeps its previous selectIndiDataItems list.
            if (mtdDataItems2 != null)
            {
                selectIndiDataItems = mtdDataItems2;
            }

            // gridView2 is emptied, then one column is added to the lookup's view. The column
            // created on the next line is replaced by whatever AddField returns in the language
            // branch.
            gridView2.Columns.Clear();
            GridColumn columnSelectIndi = new GridColumn();

            // 依据语言 切换展示语言
            if (LangMan.Lang.IsChinese())
            {
                _selectIndiSearchLookUpEdit.Properties.DisplayMember = BasisName.EVRIVO_TreeList_8;
                columnSelectIndi = _selectIndiSearchLookUpEdit.Properties.View.Columns.AddField(BasisName.EVRIVO_TreeList_8);
            }
            else
            {
                _selectIndiSearchLookUpEdit.Properties.DisplayMember = BasisName.EVRIVO_TreeList_7;
                columnSelectIndi = _selectIndiSearchLookUpEdit.Properties.View.Columns.AddField(BasisName.EVRIVO_TreeList_7);
            }

            columnSelectIndi.Caption = GetLangText(BasisName.EVRIVO_INDICATOR_ALL_INDICATOR);
            columnSelectIndi.VisibleIndex = 0;
            columnSelectIndi.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            columnSelectIndi.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            columnSelectIndi.OptionsColumn.AllowEdit = false;
            columnSelectIndi.OptionsFilter.AllowFilter = false;
            _selectIndiSearchLookUpEdit.Properties.View.BestFitColumns();
            _selectIndiSearchLookUpEdit.Properties.ShowClearButton = false;
            _selectIndiSearchLookUpEdit.Properties.View.OptionsView.ShowColumnHeaders = true;
            _selectIndiSearchLookUpEdit.Properties.View.OptionsView.ShowAutoFilterRow = false;
            _selectIndiSearchLookUpEdit.Properties.NullText = BasisName.EVRIVO_EMPTY;
            // The data source is assigned after the columns and options are configured.
            _selectIndiSearchLookUpEdit.Properties.DataSource = selectIndiDataItems;
        }

        /// <summary>
        /// 指标选择序列选择行事件
        /// </summary>
        private void gridView2_RowClick(object sender, RowCellClickEventArgs e)
        {
            // Only the first selected row is used. Its TypeCode is matched again in
            // selectIndiDataItems, and the handler stops if the row is not a ProMtdQuotaType or is
            // not in that list.
            int[] selectedRows = gridView2.GetSelectedRows();
            object focusColValue = gridView2.FocusedValue;

            if (selectedRows == null) return;

            if (!(gridView2.GetRow(selectedRows[0]) is ProMtdQuotaType selectRow))
            {
                return;
            }

            ProMtdQuotaType selectQuotaType = selectIndiDataItems.Find(delegate (ProMtdQuotaType x) { return x.TypeCode == selectRow.TypeCode; });

            if (selectQuotaType == null)
            {
                return;
            }

            // 检查是否需要切换模式
            bool isWorkspaceModeChange = TrySwitchWorkspaceMode(WORKSPACE_MODE.REMOTE, BasisName.EVRIVO_EMPTY, BasisName.EVRIVO_EMPTY);

            if (!isWorkspaceModeChange)
            {
                return;
            }

            // 获取当前节点的父节点Id
            string parentId = mtdDataItems2.Find(delegate (ProMtdQuotaType x) { return x.TypeCode == selectQuotaType.TypeCode; }).ParentCode;

            // 查找父节点的祖先节点
            List<string> ancestorNodeIds = new List<string>();
            // The loop walks up mtdDataItems from the parent until it reaches an item with an
            // empty ParentCode. For example, with entry parent P, P's parent Q and root R, the
            // list becomes [P, Q, R].
            ProMtdQuotaType _findNode = mtdDataItems.Find(delegate (ProMtdQuotaType x) { return x.TypeCode == parentId; });

            if (_findNode == null) return;

            ancestorNodeIds.Add(_findNode.TypeCode);

            while (!string.IsNullOrEmpty(_findNode.ParentCode))
            {
                _findNode = mtdDataItems.Find(delegate (ProMtdQuotaType x) { return x.TypeCode == _findNode.ParentCode; });
                ancestorNodeIds.Add(_findNode.TypeCode);
            }

            // After reversing, the order is [R, Q, P]. Select is lazy, so each node is searched
            // for only after the previous one has been expanded, which keeps parents expanded
            // before their children are looked up.
            ancestorNodeIds.Reverse();

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode item in ancestorNodeIds.Select(node => treeList1.FindNodeByFieldValue(BasisName.EVRIVO_TreeList_3, node)))
            {
                treeList1.BeginUpdate();
                // Codes for which no tree node is found are skipped.
                item?.Expand();
                treeList1.EndUpdate();
            }

            // Adds the chosen entry with its own isQuota value and Chinese TypeName. Any message
            // is shown with this form as its owner.
            string ret = AddQuotaColAndRows(selectQuotaType.TypeCode, selectQuotaType.isQuota, selectQuotaType.TypeName);

            if (!string.IsNullOrEmpty(ret))
            {
                MsgHelper.ShowMessageWith3s(this, ret);
            }
        }

        /// <summary>
        /// 更新并展示已申报的指标列表
        /// </summary>
        private void GetMyChoicesTableAndShow(string groupId, string groupName)
        {
            // Replaces the bound list, refreshes the grid, and then updates the caption and the
            // save buttons to match the chosen group.
            fProQuotaInfoShows = GetDataByKey(groupId, groupName);

            _prjquotaTempList.DataSource = fProQuotaInfoShows;

            _prjquotaTempList.RefreshDataSource();

            showIndiListCaption();

            showButtonSaveList();
        }

        /// <summary>
        /// 更新指标群组子项
        /// </summary>
        private void UpdateGroupTypeData()
        {
            // Two paths exist. When the lookup is already bound, it is rebound to every group
            // except those that both carry the all-indicator id and have Enable equal to 1, and
            // the method returns. On the first call, only groups with Enable equal to 1 are bound
            // and the lookup's columns are configured.
            datasourceRemote = groupDataSource.Where(obj => !(obj.GroupId.Equals(BasisName.EVRIVO_INDICATOR_ALL_INDICATOR) && obj.Enable == 1)).ToList();
            if (repositoryItemSearchLookUpEdit1.Properties.DataSource != null)
            {
                repositoryItemSearchLookUpEdit1.Properties.BeginUpdate();
                repositoryItemSearchLookUpEdit1.Properties.DataSource = datasourceRemote;
                repositoryItemSearchLookUpEdit1.Properties.EndUpdate();
                return;
            }

            // The first-time setup runs only while the lookup has no data source, so the column
            // below is added once.
            datasourceRemote = groupDataSource.Where(obj => obj.Enable == 1).ToList();

            repositoryItemSearchLookUpEdit1.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
            repositoryItemSearchLookUpEdit1.Properties.DisplayMember = BasisName.EVRIVO_TreeList_4;
            repositoryItemSearchLookUpEdit1.Properties.ValueMember = BasisName.EVRIVO_TreeList_3;
            repositoryItemSearchLookUpEdit1.Properties.AllowNullInput = DefaultBoolean.True;
            repositoryItemSearchLookUpEdit1.Properties.View.BestFitColumns();
            repositoryItemSearchLookUpEdit1.Properties.View.OptionsView.ShowColumnHeaders = false;
            repositoryItemSearchLookUpEdit1.Properties.View.OptionsView.ShowAutoFilterRow = false;
            repositoryItemSearchLookUpEdit1.Properties.ImmediatePopup = true;
            repositoryItemSearchLookUpEdit1.Properties.TextEditStyle = TextEditStyles.Standard;
            repositoryItemSearchLookUpEdit1.Properties.DataSource = datasourceRemote;
            repositoryItemSearchLookUpEdit1.Properties.NullText = BasisName.EVRIVO_EMPTY;

            GridColumn columnGroup = repositoryItemSearchLookUpEdit1.Properties.View.Columns.AddField(BasisName.EVRIVO_TreeList_4);
            columnGroup.Caption = GetLangText(BasisName.EVRIVO_GroupName);
            columnGroup.VisibleIndex = 0;
            columnGroup.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            columnGroup.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// 选择群组后展示该群组的指标列表
        /// </summary>
        private void treeList2_Click(object sender, EventArgs e)
        {
            // The root node has an empty parent field and is ignored. Only group nodes open a
            // list.
            DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode = treeList2.FocusedNode;
            if (focusedNode == null) return;

            if (string.IsNullOrWhiteSpace(focusedNode.GetValue(BasisName.EVRIVO_TreeList_6) as string)) return;

            string groupId = focusedNode.GetValue(BasisName.EVRIVO_TreeList_3) as string;
            string groupName = focusedNode.GetValue(BasisName.EVRIVO_TreeList_4) as string;

            // The group's list is loaded only if the switch to LOCAL mode succeeds for that id and
            // name.
            if (TrySwitchWorkspaceMode(WORKSPACE_MODE.LOCAL, groupId, groupName))
            {
                GetMyChoicesTableAndShow(groupId, groupName);
            }
        }

        /// <summary>
        /// 初始化或刷新群组树
        /// </summary>
        private void PrepareOrRefreshGroupTree()
        {
            // The first bind is wrapped in BeginInit/EndInit and later refreshes in
            // BeginUpdate/EndUpdate. The flag makes sure the matching closing call is used.
            bool block = true;
            // 更新子项挂起
            if (treeList2.DataSource != null)
            {
                block = false;
                treeList2.BeginUpdate();
            }
            else
            {
                treeList2.BeginInit();
            }

            // Each call makes a new GUID for the root, so the root's key changes on every refresh.
            // All groups point to the current root through ParentId.
            string groupId = Guid.NewGuid().ToString();
            groupDataSource = new List<MyGroupTree>();
            // The root's empty ParentId is what the click handler and the context menu use to tell
            // it apart from real groups.
            MyGroupTree myGroupRoot = new MyGroupTree
            {
                GroupId = groupId.ToString(),
                GroupName = GetLangText(BasisName.EVRIVO_GroupSelect),
                ParentId = BasisName.EVRIVO_EMPTY
            };

            groupDataSource.Add(myGroupRoot);

            // groupDataSource was replaced above, so groups deleted on the server disappear on
            // refresh rather than lingering.
            List<proMyGroupList> dataApi = DataOperationInstance.GetMyGroupList();

            // With no groups returned, the tree shows only the new root.
            if (dataApi != null && dataApi.Count > 0)
            {
                foreach (proMyGroupList item in dataApi)
                {
                    MyGroupTree groupTree = new MyGroupTree
                    {
                        GroupId = item.groupId,
                        GroupName = item.gName,
                        ParentId = groupId
                    };

                    groupDataSource.Add(groupTree);
                }
            }
            else
            {
                LogUtil.Info(this.ToString(), BasisName.EVRIVO_GET_GROUPMES_FAIL);

            }

            // A single read-only, unsortable, unfocusable name column replaces any earlier columns
            // on each call.
            TreeListColumn treeColumn = new TreeListColumn
            {
                FieldName = BasisName.EVRIVO_TreeList_4,
                VisibleIndex = 0,
                Visible = true,
            };

            treeColumn.OptionsColumn.AllowSort = false;
            treeColumn.OptionsColumn.ReadOnly = true;
            treeColumn.OptionsColumn.AllowFocus = false;

            // The key and parent field names must name the MyGroupTree members that hold GroupId
            // and ParentId, or the root-and-children hierarchy will not form.
            treeList2.KeyFieldName = BasisName.EVRIVO_TreeList_3;
            treeList2.ParentFieldName = BasisName.EVRIVO_TreeList_6;
            treeList2.Columns.Clear();
            treeList2.Columns.AddRange(new TreeListColumn[] { treeColumn });
            treeList2.DataSource = groupDataSource;

            if (!block)
            {
                treeList2.EndUpdate();
            }
            else
            {
                treeList2.EndInit();
            }

            treeList2.ExpandAll();
        }

        /// <summary>
        /// 群组树节点的右键菜单
        /// </summary>
        private void treeList2_MouseUp(object sender, MouseEventArgs e)
        {
            // Only right clicks open the menu. The clicked node is focused first, so the menu
            // actions use it.
            if (e.Button != MouseButtons.Right) return;

            // Only a right click on a node opens the menu. Clicks on empty space return before
            // focus changes.
            DevExpress.XtraTreeList.TreeListHitInfo hitInfo = treeList2.CalcHitInfo(e.Location);
            var _node = hitInfo.Node;
            if (_node == null) return;
            treeList2.SetFocusedNode(_node);

            string parentId = _node.GetValue(BasisName.EVRIVO_TreeList_6) as string;

            // Old links are cleared because new menu items and handlers are created on each click.
            _groupJoinMenuPop.ClearLinks();

            if (treeList2.FocusedNode != null)
            {
                DevExpress.XtraBars.BarButtonItem deleteGroup = new DevExpress.XtraBars.BarButtonItem
                {
                    Caption = GetLangText(BasisName.EVRIVO_TreeNodeInfo_Delete),
                };

                deleteGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(DeleteGroup);

                DevExpress.XtraBars.BarButtonItem updateGroup = new DevExpress.XtraBars.BarButtonItem
                {
                    Caption = GetLangText(BasisName.EVRIVO_TreeNodeInfo_Replace),
                };

                updateGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(UpdateGroup);


                DevExpress.XtraBars.BarButtonItem insertGroup = new DevExpress.XtraBars.BarButtonItem
                {
                    Caption = GetLangText(BasisName.EVRIVO_TreeNodeInfo_Add),
                };

                insertGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(InsertGroup);

                // The root node offers only Add. Group nodes offer Rename and Delete.
                if (string.IsNullOrEmpty(parentId))
                {
                    this._groupJoinMenuPop.AddItems(new DevExpress.XtraBars.BarItem[] { insertGroup });
                }
                else
                {
                    this._groupJoinMenuPop.AddItems(new DevExpress.XtraBars.BarItem[] { updateGroup, deleteGroup });
                }
            }

            this._groupJoinMenuPop.ShowPopup(this.barManager1, Control.MousePosition);
        }

        /// <summary>
        /// 删除分组
        /// </summary>
        private void DeleteGroup(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The group is taken from the focused node, which the right-click handler set. A
            // non-empty result from DeleteMyGroup is an error message, and the tree is left
            // unchanged.
            string groupId = treeList2.FocusedNode.GetValue(BasisName.EVRIVO_TreeList_3) as string;
            string deleteRet = DataOperationInstance.DeleteMyGroup(groupId);

            if (!string.IsNullOrWhiteSpace(deleteRet))
            {
                XtraMessageBox.Show(this, deleteRet, GetLangText(BasisName.EVRIVO_INDICATOR_NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // If the deleted group is the one open in the grid, meaning its id matches and its
            // name is the visible caption, the open state is reset: the caption and toolbar
            // buttons are hidden, the list is emptied and the cache is cleared.
            if (groupingItem == groupId
                && groupingName == (_gridConfirmEditInput.GetViewCaption() as string)
                && _gridConfirmEditInput.OptionsView.ShowViewCaption)
            {
                groupingItem = null;
                groupingName = null;
                _gridConfirmEditInput.OptionsView.ShowViewCaption = false;
                toolStripButton5.Visible = false;
                toolStripButton4.Visible = false;
                toolStripButton2.Visible = false;
                toolStripButton3.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripSeparator2.Visible = false;
                fProQuotaInfoShows.Clear();
                _prjquotaTempList.RefreshDataSource();
                _cacheInstance?.ClearCache();

            }
            // The tree and then the group lookup are rebuilt, so both drop the deleted group.
            PrepareOrRefreshGroupTree();

            UpdateGroupTypeData();

            XtraMessageBox.Show(this, GetLangText(BasisName.EVRIVO_INDICATOR_DEL_GROUP_SUCCESS), GetLangText(BasisName.EVRIVO_INDICATOR_NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void UpdateGroup(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode treeNode = treeList2.FocusedNode;
            string groupId = treeNode.GetValue(BasisName.EVRIVO_TreeList_3) as string;
            // The input dialog is filled in with the node's current name.
            EVRIVOSingleInput singleInput = new EVRIVOSingleInput(
                BasisName.EVRIVO_TreeNodeInfo_Replace,
                BasisName.EVRIVO_SingleNewName,
                BasisName.EVRIVO_SingleNamePrevious,
                LangMan,
                treeNode.GetValue($"{BasisName.EVRIVO_TreeList_4}") as string)
            { StartPosition = FormStartPosition.CenterParent };
            if (singleInput.ShowDialog(this) == DialogResult.Yes)
            {
                string new_groupName = singleInput.InputInfo;
                DataOperationInstance.GetMyGroupinfo(groupId);
                // A non-empty result is an error message. The method then returns before the tree
                // refresh below.
                string ret = DataOperationInstance.UpdateMyGroup(groupId, singleInput.InputInfo);
                if (!string.IsNullOrWhiteSpace(ret))
                {
                    XtraMessageBox.Show(this, ret);
                    return;
                }
                else
                {
                    treeList2.SetFocusedNode(null);
                    XtraMessageBox.Show(this, GetLangText(BasisName.EVRIVO_INDICATOR_SUCCESS_ALTER), GetLangText(BasisName.EVRIVO_INDICATOR_NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The same open-group test as in delete. When it matches, the caption,
                    // groupingName and _cachedGroupInfo take the new name, so later saves use it.
                    if (groupingItem == groupId
                        && groupingName == (_gridConfirmEditInput.GetViewCaption() as string)
                        && _gridConfirmEditInput.OptionsView.ShowViewCaption)
                    {
                        _gridConfirmEditInput.ViewCaption = new_groupName;
                        groupingName = new_groupName;
                        _cachedGroupInfo = new ProMyGroupBase() { groupId = groupId, groupName = new_groupName };
                        showButtonSaveList();
                    }
                }
            }
            // Runs after a successful rename and also when the dialog is cancelled.
            PrepareOrRefreshGroupTree();
            UpdateGroupTypeData();
        }

        /// <summary>
        /// 新建群族
        /// </summary>
        private void InsertGroup(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // No initial text is passed, so the dialog opens empty.
            EVRIVOSingleInput singleInput = new EVRIVOSingleInput(
                BasisName.EVRIVO_TreeNodeInfo_Add,
                BasisName.EVRIVO_SingleNewName,
                BasisName.EVRIVO_SingleName,
                LangMan,
                null)
            { StartPosition = FormStartPosition.CenterParent };

            if (singleInput.ShowDialog() == DialogResult.Yes)
            {
                string ret = DataOperationInstance.AddMyGroup(singleInput.InputInfo);

                if (!string.IsNullOrWhiteSpace(ret))
                {
                    XtraMessageBox.Show(this, ret);
                    // Re-enables the form before returning on an error, which skips the refresh
                    // below.
                    SetWaitFormState(false);
                    return;
                }

                XtraMessageBox.Show(this, GetLangText(BasisName.EVRIVO_INDICATOR_ADD_GROUP_SUCCESS), GetLangText(BasisName.EVRIVO_INDICATOR_NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Runs after a successful add and also when the dialog is cancelled.
            PrepareOrRefreshGroupTree();
            UpdateGroupTypeData();
        }

        /// <summary>
        /// 菜单栏按钮执行上传操作
        /// </summary>
        private void updateButton_Click(object sender, EventArgs e)
        {
            // An upload needs an open group, since groupingItem supplies the id sent to the
            // server.
            if (string.IsNullOrWhiteSpace(groupingItem))
            {
                XtraMessageBox.Show(this, GetLangText(BasisName.EVRIVO_INDICATOR_SELECT_GROUPING), GetLangText(BasisName.EVRIVO_INDICATOR_NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (XtraMessageBox.Show(this, GetLangText(BasisName.EVRIVO_CashFlow_len2) + BasisName.EVRIVO_True, GetLangText(BasisName.EVRIVO_INDICATOR_NOTICE), MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // The grid's bound list is converted into calculation requests and saved under the
                // open group's id and name. An empty result means success.
                List<proReqQuotaCalc> conditionPreList = quotaIdToCalc(_prjquotaTempList.DataSource as List<ProQuotaInfoShow>);

                string updateRet = DataOperationInstance.UpdateMyGroup(groupingItem, groupingName, conditionPreList);

                if (string.IsNullOrWhiteSpace(updateRet))
                {
                    XtraMessageBox.Show(this, GetLangText(BasisName.EVRIVO_SUCCESSFUL_CONFIGURATION), GetLangText(BasisName.EVRIVO_INDICATOR_NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    PrepareOrRefreshGroupTree();
                    UpdateGroupTypeData();
                    showButtonSaveList();
                }
                else
                {
                    XtraMessageBox.Show(this, updateRet, GetLangText(BasisName.EVRIVO_INDICATOR_NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, GetLangText(BasisName.EVRIVO_INDICATOR_NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            finally
            {
                // This runs after the success return, the warning, and the catch alike. When the
                // recognition-change state is set, the tabs, toolbar button and tile bar are
                // re-enabled, the saved tab is reselected, and the status suffix is cut from the
                // caption.
                if (isRecognitionChange)
                {
                    xtraTabPage1.PageEnabled = true;
                    xtraTabPage2.PageEnabled = true;
                    toolStripButton3.Enabled = true;
                    string suffix = BasisName.EVRIVO_BRACKETS_LEFT + GetLangText(BasisName.EVRIVO_TONGZHICHECK) + BasisName.EVRIVO_STATUS2;
                    // The suffix is rebuilt from the same parts and its length is removed from the
                    // end of the caption. For example, a 12-character caption with a 5-character
                    // suffix keeps Substring(0, 7).
                    _gridConfirmEditInput.ViewCaption = _gridConfirmEditInput.ViewCaption.Substring(0, _gridConfirmEditInput.ViewCaption.Length - suffix.Length);
                    tileBar1.GetBarControl().Enabled = true;
                    xtraTabControl1.SelectedTabPageIndex = gSelectPage;
                    isRecognitionChange = false;
                }
            }
        }
    }
}
