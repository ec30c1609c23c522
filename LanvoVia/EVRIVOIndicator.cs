/*
 * Backs a form that shows a tree of quota path types, a subject tree and a result grid, and adds a
 * keyword search whose hits appear in a floating panel under the keyword box. Path tree nodes
 * carry their ProRespQuotaType in Tag, which the state-image handler reads to choose image 0
 * (enabled), 1 (no permission) or none. The locate and match methods turn a quota into a chain of
 * type codes and expand the tree nodes along that chain. Search runs on a thread pool task and
 * hands its result back to the UI thread with BeginInvoke. The counter _searchGeneration, the
 * current CancellationTokenSource and the page counters decide whether a response is still
 * current, so a superseded response is dropped. Typing restarts a 350 ms debounce timer, and the
 * load-more handler asks for the next 100-hit page when the panel's last row is visible.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GalmeDor;
using EvroRel;
using ElveMex;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LanvoVia
{
    public partial class EVRIVOIndicator : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 生成无权限状态图（16x16）。
        /// </summary>
        private static Image _CreatePathStateClosedImage()
        {
            SvgImage closeIcon = global::ExcelContext.AddinMainIcon.ComponentIcons.PathNodeClose;
            // The bitmap and the draw rectangle are both 16x16, so the SVG is scaled to fill the
            // whole canvas.
            Image image = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                using (GraphicsCache cache = new GraphicsCache(graphics))
                {
                    cache.DrawSvgImage(closeIcon, new Rectangle(0, 0, 16, 16), null);
                }
            }
            return image;
        }
        /// <summary>
        /// 生成已启用状态图（14x14）；没有图标资源时返回空。
        /// </summary>
        private static Image _CreatePathStateOpenImage()
        {
            SvgImage excelIcon = global::ExcelContext.AddinMainIcon.excel_excel;
            // Returns null when the resource is missing, and _EnsurePathStateImageSource passes
            // that result straight to AddImage.
            if (excelIcon == null)
            {
                return null;
            }
            Image image = new Bitmap(14, 14);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                using (GraphicsCache cache = new GraphicsCache(graphics))
                {
                    cache.DrawSvgImage(excelIcon, new Rectangle(0, 0, 14, 14), null);
                }
            }
            return image;
        }
        /// <summary>
        /// 生成中文模式的已启用状态图：原图 28x10 绘制在画布左侧，上下居中。
        /// </summary>
        private static Image _BuildChineseOpenPathImage()
        {
            SvgImage openIcon = global::ExcelContext.AddinMainIcon.ComponentIcons.PathNodeOpen;
            if (openIcon == null)
            {
                return null;
            }
            // The width comes from _GetPathStateImageWidth and is shared with the image
            // collection's ImageSize in Chinese mode, so the canvas and the slot size match.
            int canvasWidth = _GetPathStateImageWidth();
            int canvasHeight = 14;
            // Centres the 10px-high icon vertically: (14 - 10) / 2 = 2, which leaves 2px above and
            // 2px below.
            int top = (canvasHeight - 10) / 2;
            int left = 2;
            Image image = new Bitmap(canvasWidth, canvasHeight);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                // Clearing to transparent lets the row background show around the icon.
                graphics.Clear(Color.Transparent);
                using (GraphicsCache cache = new GraphicsCache(graphics))
                {
                    // The icon is drawn into the rectangle (2, 2, 28, 10), so it spans x = 2 to 30
                    // of the canvas.
                    cache.DrawSvgImage(openIcon, new Rectangle(left, top, 28, 10), null);
                }
            }
            return image;
        }
        /// <summary>
        /// 生成中文模式的无权限状态图：14x14 图标在 28px 宽的区域内水平居中。
        /// </summary>
        private static Image _BuildChineseClosedPathImage()
        {
            SvgImage closeIcon = global::ExcelContext.AddinMainIcon.ComponentIcons.PathNodeClose;
            int canvasWidth = _GetPathStateImageWidth();
            int canvasHeight = 14;
            int iconSize = 14;
            // Centres the 14px icon inside the same 28px band, starting at x = 2, that the open
            // image uses: 2 + (28 - 14) / 2 = 9, so the icon covers x = 9 to 23. This keeps both
            // states aligned in the row.
            int left = 2 + (28 - iconSize) / 2;
            Image image = new Bitmap(canvasWidth, canvasHeight);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.Transparent);
                using (GraphicsCache cache = new GraphicsCache(graphics))
                {
                    cache.DrawSvgImage(closeIcon, new Rectangle(left, 0, iconSize, iconSize), null);
                }
            }
            return image;
        }
        /// <summary>
        /// Rebuilds the path tree by hand in unbound mode. Only the types returned by
        /// _getQuotaTypeandChildrenType are appended here, each as a root node with no parent.
        /// </summary>
        private void _LoadTreeNodes()
        {
            // The data source is detached first because the nodes below are added one at a time
            // rather than bound.
            tvPathList.DataSource = null;
            tvPathList.BeginUnboundLoad();
            try
            {
                tvPathList.ClearNodes();
                foreach (ProRespQuotaType oneType in _getQuotaTypeandChildrenType())
                {
                    // Null entries in the type list are skipped, not turned into empty nodes.
                    if (oneType == null)
                    {
                        continue;
                    }
                    _AppendPathNode(oneType, null);
                }
            }
            finally
            {
                // EndUnboundLoad sits in finally so the tree leaves load mode even if building the
                // list or appending a node throws.
                tvPathList.EndUnboundLoad();
            }
        }
        private TreeListNode _AppendPathNode(ProRespQuotaType currentType, TreeListNode parentNode)
        {
            // The value order (name, IsQuota, TypeCode, RealId) must match the tree's column
            // order. FindNodeByFieldValue later searches nodes by the TREE_PID field.
            TreeListNode node = tvPathList.AppendNode(
                new object[] { currentType.TypeName, currentType.IsQuota, currentType.TypeCode, currentType.RealId },
                parentNode);
            // The state-image handler reads the type object back from Tag.
            node.Tag = currentType;
            // HasChildren comes from _HasChildPathType, not from appended children, so a node can
            // show an expand button before any child node exists.
            node.HasChildren = _HasChildPathType(currentType);
            return node;
        }
        /// <summary>
        /// Creates the state image list once. Later calls return at once because the collection
        /// field is already set.
        /// </summary>
        private void _EnsurePathStateImageSource()
        {
            if (_pathStateImageCollection != null)
            {
                return;
            }
            // In Chinese mode the slot is _GetPathStateImageWidth() wide and 14 high and holds the
            // wider open image. Otherwise the slot is 14x14.
            bool isChinese = GalmeDor.Basis.EVRIVOBaseLang.ApiCode == ALL_LANGUAGE_APICODE.CH;
            _pathStateImageCollection = new ImageCollection
            {
                ImageSize = isChinese ? new Size(_GetPathStateImageWidth(), 14) : new Size(14, 14)
            };
            //索引 0：已启用；索引 1：无权限
            if (isChinese)
            {
                _pathStateImageCollection.AddImage(_BuildChineseOpenPathImage());
                _pathStateImageCollection.AddImage(_BuildChineseClosedPathImage());
            }
            else
            {
                _pathStateImageCollection.AddImage(_CreatePathStateOpenImage());
                _pathStateImageCollection.AddImage(_CreatePathStateClosedImage());
            }
            // Row images are drawn in the indent area, and each row's image index is chosen per
            // node through the GetStateImage handler.
            tvPathList.StateImageList = _pathStateImageCollection;
            tvPathList.OptionsView.RowImagesShowMode = RowImagesShowMode.InIndent;
            // Detaching before attaching keeps one subscription to the state-image handler.
            tvPathList.GetStateImage -= tvPathList_GetStateImage;
            tvPathList.GetStateImage += tvPathList_GetStateImage;
        }
        /// <summary>
        /// 给节点的状态列切换图片。
        /// </summary>
        /// <param name="e">DevExpress 节点事件参数。</param>
        private void _OnPathStateImageRequired(GetStateImageEventArgs e)
        {
            // Defaults to -1 (no image), which every case that does not set an index keeps.
            e.NodeImageIndex = -1;
            ProRespQuotaType quotaType = e.Node?.Tag as ProRespQuotaType;
            // Only nodes whose tagged type has IsQuota == 1 get an image. Nodes without a
            // ProRespQuotaType tag and non-quota types stay blank.
            if ((quotaType == null) || (quotaType.IsQuota != 1))
            {
                return;
            }
            // Permission is checked before state, so a type with HasAuth other than 1 shows image
            // 1 even when its DataState is OPEN.
            if (quotaType.HasAuth != 1)
            {
                e.NodeImageIndex = 1;
                return;
            }
            // An authorised quota shows image 0 only when DataState equals SMMQUOTASTATE.OPEN,
            // ignoring case. Any other state keeps -1. For example, HasAuth = 1 with DataState
            // "open" gives 0, and HasAuth = 0 gives 1.
            if (string.Equals(quotaType.DataState, SMMQUOTASTATE.OPEN, StringComparison.OrdinalIgnoreCase))
            {
                e.NodeImageIndex = 0;
                return;
            }
        }
        /// <summary>
        /// Expands the path tree once for each quota in currentQuotaList. Each pass resets the tree
        /// and expands that quota's type-code chain, then indexes and expands the node of its
        /// parent type.
        /// </summary>
        private void _MatchQuotatype()
        {
            int matchedCount = 0;
            try
            {
                foreach (ProQuotaInfoShow quotaInfo in currentQuotaList)
                {
                    // Quotas without HasAuth == 1 are skipped and are not counted as matched.
                    if (quotaInfo.HasAuth != 1)
                    {
                        continue;
                    }
                    List<string> parentTypeCodeList = _GetParentTypeCodeList(quotaInfo);
                    if (parentTypeCodeList.Count == 0)
                    {
                        continue;
                    }
                    // A quota counts as matched only when its chain holds at least one code.
                    matchedCount++;
                    _SelectTreeNodeByTypeCodeChain(parentTypeCodeList);
                    ProRespQuotaType quotaTypeInfo = _GetQuotaTypeInfo(quotaInfo.QuotaId);
                    if ((quotaTypeInfo != null) && !string.IsNullOrEmpty(quotaTypeInfo.ParentCode))
                    {
                        // The parent type is also indexed, and the node whose TREE_PID equals
                        // ParentCode is expanded when it exists.
                        _ListToIndexQuotatype(quotaTypeInfo.ParentCode);
                        tvPathList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, quotaTypeInfo.ParentCode)?.Expand(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the whole loop, so later quotas are not processed, and it is
                // written to the log.
                EvroRel.LogUtil.Error(EVRIVOBaseTags.DatacommonJob, EVRIVOBaseTags.DataGetQuotaCommonExp + ex.ToString());
            }
            finally
            {
                // Runs on every path. It logs the list size (a null list counts as 0) and how many
                // quotas were matched.
                EvroRel.LogUtil.Info(EVRIVOBaseTags.ALL_FUNC_EXECUTE, string.Format(EVRIVOBaseTags.DataGetQuotaCommonPara,
                    currentQuotaList?.Count ?? 0, matchedCount));
            }
        }
        /// <summary>
        /// Locates a quota by id for the path tree. The case-insensitive match in currentQuotaList
        /// gives its chain. If the quota is not in the list, the chain comes from the TypeAll of
        /// the quota's type info, and null is passed when that type info is missing.
        /// </summary>
        private void _MatchTypeAll(string quotaId)
        {
            try
            {
                ProQuotaInfoShow targetQuota = currentQuotaList.FirstOrDefault(quota => string.Equals(quota.QuotaId, quotaId, StringComparison.OrdinalIgnoreCase));
                List<string> parentTypeCodeList = targetQuota != null
                    ? _GetParentTypeCodeList(targetQuota)
                    : _getTypeListByTypeCode(_GetQuotaTypeInfo(quotaId)?.TypeAll);
                // An empty chain means nothing can be located, so the tree is left as it is.
                if (parentTypeCodeList.Count == 0)
                {
                    return;
                }
                _SelectTreeNodeByTypeCodeChain(parentTypeCodeList);
                ProRespQuotaType quotaTypeInfo = _GetQuotaTypeInfo(quotaId);
                if ((quotaTypeInfo != null) && !string.IsNullOrEmpty(quotaTypeInfo.ParentCode))
                {
                    _ListToIndexQuotatype(quotaTypeInfo.ParentCode);
                    tvPathList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, quotaTypeInfo.ParentCode)?.Expand(false);
                }
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.Error(EVRIVOBaseTags.DatacommonJob, EVRIVOBaseTags.DataGetQuotaCommonExp + ex.ToString());
            }
        }
        /// <summary>
        /// Works like _MatchTypeAll, but takes the chain from the typeAllPath entry whose QuotaId
        /// matches (ignoring case). The type info's TypeAll is the fallback.
        /// </summary>
        private void _MatchSearchTypeAll(string quotaId)
        {
            try
            {
                TypeAllPath currentTypeAllPath = typeAllPath.FirstOrDefault(path => string.Equals(path.QuotaId, quotaId, StringComparison.OrdinalIgnoreCase));
                List<string> parentTypeCodeList = currentTypeAllPath != null
                    ? _GetSearchParentTypeCodeList(currentTypeAllPath)
                    : _getTypeListByTypeCode(_GetQuotaTypeInfo(quotaId)?.TypeAll);
                if (parentTypeCodeList.Count == 0)
                {
                    return;
                }
                _SelectTreeNodeByTypeCodeChain(parentTypeCodeList);
                ProRespQuotaType quotaTypeInfo = _GetQuotaTypeInfo(quotaId);
                if ((quotaTypeInfo != null) && !string.IsNullOrEmpty(quotaTypeInfo.ParentCode))
                {
                    _ListToIndexQuotatype(quotaTypeInfo.ParentCode);
                    tvPathList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, quotaTypeInfo.ParentCode)?.Expand(false);
                }
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.Error(EVRIVOBaseTags.DatacommonJob, EVRIVOBaseTags.DataGetQuotaCommonExp + ex.ToString());
            }
        }
        /// <summary>
        /// Single-quota version of _MatchQuotatype. Unlike the list version it does not check
        /// HasAuth, so matchedCount ends as 0 or 1.
        /// </summary>
        private void _MatchQuotatype(ProQuotaInfoShow selectedQuota)
        {
            int matchedCount = 0;
            try
            {
                List<string> parentTypeCodeList = _GetParentTypeCodeList(selectedQuota);
                if (parentTypeCodeList.Count == 0)
                {
                    // Returning here still runs the finally block, which logs a match count of 0.
                    return;
                }
                matchedCount++;
                _SelectTreeNodeByTypeCodeChain(parentTypeCodeList);
                ProRespQuotaType quotaTypeInfo = _GetQuotaTypeInfo(selectedQuota.QuotaId);
                if ((quotaTypeInfo != null) && !string.IsNullOrEmpty(quotaTypeInfo.ParentCode))
                {
                    _ListToIndexQuotatype(quotaTypeInfo.ParentCode);
                    tvSubjList.BeginUpdate();
                    tvPathList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, quotaTypeInfo.ParentCode)?.Expand(false);
                    tvSubjList.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                EvroRel.LogUtil.Error(EVRIVOBaseTags.DatacommonJob, EVRIVOBaseTags.DataGetQuotaCommonExp + ex.ToString());
            }
            finally
            {
                EvroRel.LogUtil.Info(EVRIVOBaseTags.ALL_FUNC_EXECUTE, string.Format(EVRIVOBaseTags.DataGetQuotaCommonPara,
                    currentQuotaList?.Count ?? 0, matchedCount));
            }
        }
        /// <summary>
        /// Switches to the second tab page only when the form was opened with a startup navigation
        /// target.
        /// </summary>
        private void _SelectQuotaSubjectTab()
        {
            if (_hasStartupNavigationTarget)
            {
                _currentTabControl.SelectedTabPageIndex = 1;
            }
        }
        /// <summary>
        /// For subject mode, keeps only the quotas that have an entry in _allMtdList and expands
        /// the subject tree along each one's parent chain. The result grid is then rebound to the
        /// filtered list.
        /// </summary>
        private void _MatchMtdQuotatype()
        {
            if (_hasStartupNavigationTarget)
            {
                _currentTabControl.SelectedTabPageIndex = 2;
            }
            // Without the full MTD list nothing is filtered and the grid is left unchanged. The
            // tab switch above has already happened.
            if (_allMtdList == null)
            {
                return;
            }
            try
            {
                // Works on a copy so quotas can be removed while the loop runs over the original
                // list.
                List<ProQuotaInfoShow> matchedQuotaList = new List<ProQuotaInfoShow>(currentQuotaList);
                foreach (ProQuotaInfoShow quotaInfo in currentQuotaList)
                {
                    // Quota ids are matched to MTD type codes with ==, which is case-sensitive,
                    // unlike the case-insensitive lookups used for the path tree.
                    ProMtdQuotaType mtdQuota = _allMtdList.Find(mtd => mtd.TypeCode == quotaInfo.QuotaId);
                    if (mtdQuota == null)
                    {
                        matchedQuotaList.Remove(quotaInfo);
                        continue;
                    }
                    string parentCode = mtdQuota.ParentCode;
                    List<string> typeCodeList = new List<string>();
                    // Builds the chain upward from the direct parent through _targetMtdList until
                    // a type with no ParentCode is reached. For example, parent C under B under
                    // root A gives [C, B, A].
                    ProMtdQuotaType parentType = _targetMtdList.Find(mtd => mtd.TypeCode == parentCode);
                    typeCodeList.Add(parentType.TypeCode);
                    while (!string.IsNullOrEmpty(parentType.ParentCode))
                    {
                        parentType = _targetMtdList.Find(mtd => mtd.TypeCode == parentType.ParentCode);
                        typeCodeList.Add(parentType.TypeCode);
                    }
                    // Reversing gives [A, B, C], so expansion runs from the root down to the
                    // direct parent.
                    typeCodeList.Reverse();
                    tvSubjList.BeginUpdate();
                    foreach (string typeCode in typeCodeList)
                    {
                        tvSubjList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, typeCode)?.Expand(false);
                    }
                    tvSubjList.EndUpdate();
                }
                // Replaces the shared currentQuotaList. Quotas removed here are no longer found by
                // later lookups such as _LocateQuota.
                currentQuotaList = matchedQuotaList;
                if (matchedQuotaList.Count > 0)
                {
                    _currentResultGrid.DataSource = matchedQuotaList;
                    _currentResultGrid.RefreshDataSource();
                }
                else
                {
                    // With no match left, the grid is unbound instead of showing an empty list.
                    _currentResultGrid.DataSource = null;
                }
                _RefreshResultGrid();
                _RefreshResultStatus();
            }
            catch (Exception ex)
            {
                // An exception thrown before the assignment above leaves currentQuotaList and the
                // grid unchanged.
                EvroRel.LogUtil.Error(EVRIVOBaseTags.DatacommonJob, EVRIVOBaseTags.DataMatchMtdQuotaExp + ex.ToString());
            }
        }
        /// <summary>
        /// Focuses a quota's node in the tree for the current mode. It only does so when the quota
        /// is still in currentQuotaList (matched by exact id) and the matching tab is selected.
        /// </summary>
        private void _LocateQuota(ProQuotaInfoShow selectedQuota)
        {
            if (selectedQuota == null)
            {
                return;
            }
            if (currentQuotaList.Find(quota => quota.QuotaId == selectedQuota.QuotaId) == null)
            {
                return;
            }
            switch (currMode)
            {
                // Quota-tree mode requires tab 0. Invoke runs the focus on the tree's UI thread
                // and waits until it finishes.
                case WORKSPACE_MODE.QUOTA_TREE:
                    if (_currentTabControl.SelectedTabPageIndex != 0)
                    {
                        return;
                    }
                    tvPathList.Invoke(new Action(() => _FocusQuotatype(selectedQuota)));
                    return;
                // Subject-tree mode requires tab 2. Any other mode does nothing.
                case WORKSPACE_MODE.SUBJECT_TREE:
                    if (_currentTabControl.SelectedTabPageIndex != 2)
                    {
                        return;
                    }
                    tvSubjList.Invoke(new Action(() => _FocusQuotaSubject(selectedQuota)));
                    return;
            }
        }
        /// <summary>
        /// Selects the quota's own node in the path tree and scrolls it into view.
        /// </summary>
        private void _FocusQuotatype(ProQuotaInfoShow selectedQuota)
        {
            TreeListNode targetNode = tvPathList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, selectedQuota.QuotaId);
            if (targetNode == null)
            {
                // If the node is not found, it expands the quota's parent chain through
                // _MatchQuotatype and searches again.
                _MatchQuotatype(selectedQuota);
                targetNode = tvPathList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, selectedQuota.QuotaId);
            }
            if (targetNode == null)
            {
                return;
            }
            // Selecting and scrolling between BeginUpdate and EndUpdate gives one repaint instead
            // of two.
            tvPathList.BeginUpdate();
            targetNode.Selected = true;
            tvPathList.MakeNodeVisible(targetNode);
            tvPathList.EndUpdate();
        }
        /// <summary>
        /// Unlike the path tree version, this does not expand anything when the node is missing. It
        /// just returns.
        /// </summary>
        private void _FocusQuotaSubject(ProQuotaInfoShow selectedQuota)
        {
            TreeListNode targetNode = tvSubjList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, selectedQuota.QuotaId);
            if (targetNode == null)
            {
                return;
            }
            tvSubjList.BeginUpdate();
            targetNode.Selected = true;
            tvSubjList.MakeNodeVisible(targetNode);
            tvSubjList.EndUpdate();
        }
        /// <summary>
        /// Builds a quota's chain of type codes. The TypeAll of the quota's type info is tried
        /// first, then the quota's own TypeAllCode through the fallback helper, and an empty list
        /// is returned when neither gives codes.
        /// </summary>
        private List<string> _GetParentTypeCodeList(ProQuotaInfoShow quotaInfo)
        {
            ProRespQuotaType quotaTypeInfo = _GetQuotaTypeInfo(quotaInfo?.QuotaId);
            if ((quotaTypeInfo != null) && !string.IsNullOrEmpty(quotaTypeInfo.TypeAll))
            {
                return _getTypeListByTypeCode(quotaTypeInfo.TypeAll);
            }
            if (!string.IsNullOrEmpty(quotaInfo?.TypeAllCode))
            {
                List<string> fallbackParentTypeCodeList = _GetFallbackParentTypeCodeList(quotaInfo.TypeAllCode);
                // An empty fallback result is not returned. It falls through to the fresh empty
                // list below.
                if (fallbackParentTypeCodeList.Count > 0)
                {
                    return fallbackParentTypeCodeList;
                }
            }
            return new List<string>();
        }
        /// <summary>
        /// A path with a null or empty Code, or one whose code list comes back empty, gives an
        /// empty list.
        /// </summary>
        private List<string> _GetSearchParentTypeCodeList(TypeAllPath currentTypeAllPath)
        {
            if (!string.IsNullOrEmpty(currentTypeAllPath?.Code))
            {
                List<string> parentTypeCodeList = _getTypeListByTypeCode(currentTypeAllPath.Code);
                if (parentTypeCodeList.Count > 0)
                {
                    return parentTypeCodeList;
                }
            }
            return new List<string>();
        }
        /// <summary>
        /// Resets the path tree's state, then expands each code's node in the order the chain gives
        /// them. Null chains do nothing. Empty codes and codes with no matching node are skipped.
        /// </summary>
        private void _SelectTreeNodeByTypeCodeChain(IEnumerable<string> typeCodeChain)
        {
            if (typeCodeChain == null)
            {
                return;
            }
            int expandedCount = 0;
            // All expansions happen inside one BeginUpdate/EndUpdate pair, and EndUpdate sits in
            // finally so the tree repaints even after an exception.
            tvPathList.BeginUpdate();
            try
            {
                _ResetPathTreeState(null);
                foreach (string typeCode in typeCodeChain)
                {
                    if (string.IsNullOrEmpty(typeCode))
                    {
                        continue;
                    }
                    TreeListNode currentNode = tvPathList.FindNodeByFieldValue(EVRIVOAddinParameters.TREE_PID, typeCode);
                    if (currentNode == null)
                    {
                        continue;
                    }
                    currentNode.Expand(false);
                    expandedCount++;
                }
            }
            finally
            {
                tvPathList.EndUpdate();
                // Logs how many nodes were actually expanded, which can be fewer than the number
                // of codes in the chain.
                EvroRel.LogUtil.Info(EVRIVOBaseTags.ALL_FUNC_EXECUTE, string.Format(EVRIVOBaseTags.DataExpandTypeNodePara, expandedCount));
            }
        }
        /// <summary>
        /// Sets up the search UI once. Later calls return because _searchPanel is already set.
        /// </summary>
        private void _InitSearchPanel()
        {
            if (_searchPanel != null)
            {
                return;
            }
            _searchPanel = new EVRIVOQuotaSearchResultsPanel();
            // Column captions and the mark text are looked up by resource key through
            // _requestSingleString.
            _searchPanel.SetRealIdColumnCaption(_requestSingleString("CA5084CF48266E609E9105040FCE4557"));
            _searchPanel.SetQuotaNameColumnCaption(_requestSingleString("0F63D93C49C330693BEA891205A8D015"));
            _searchPanel.SetFormerIdColumnCaption(_requestSingleString("858CB4CC423053D74C24E3C69957F215"));
            _searchPanel.SetFormerMarkText(_requestSingleString("E3F01B1243F1038E23504190C536BB8E"));
            // The panel is a child of the form and is brought to the front so it can float over
            // the tree and grid.
            Controls.Add(_searchPanel);
            _searchPanel.BringToFront();
            // The panel reports its own focus loss to the same handler as the keyword box, so
            // leaving either one is handled the same way.
            _searchPanel.AttachLostFocus(txbKeyWord_LostFocus);
            // Each handler is detached before it is attached, which keeps exactly one
            // subscription.
            _searchPanel.HitDoubleClick -= _OnSearchPanelHitDoubleClick;
            _searchPanel.HitDoubleClick += _OnSearchPanelHitDoubleClick;
            _searchPanel.RequestMore -= _OnSearchPanelRequestMore;
            _searchPanel.RequestMore += _OnSearchPanelRequestMore;
            txbKeyWord.Enabled = true;
            txbKeyWord.Properties.ReadOnly = false;
            txbKeyWord.Properties.TextEditStyle = TextEditStyles.Standard;
            txbKeyWord.Properties.AllowNullInput = DefaultBoolean.True;
            txbKeyWord.Properties.Buttons.Clear();
            // The Search button sits on the left and a Delete button on the right, and
            // _OnSearchButtonClicked tells them apart by Kind.
            txbKeyWord.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Search) { IsLeft = true });
            txbKeyWord.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));
            txbKeyWord.Properties.NullValuePromptShowForEmptyValue = true;
            txbKeyWord.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.NullValue | ShowNullValuePromptOptions.EmptyValue;
            txbKeyWord.EditValueChanged -= txbKeyWord_EditValueChanged;
            txbKeyWord.EditValueChanged += txbKeyWord_EditValueChanged;
            txbKeyWord.KeyDown -= _OnSearchKeyDown;
            txbKeyWord.KeyDown += _OnSearchKeyDown;
            txbKeyWord.ButtonClick -= _OnSearchButtonClicked;
            txbKeyWord.ButtonClick += _OnSearchButtonClicked;
            txbKeyWord.Enter -= txbKeyWord_Enter;
            txbKeyWord.Enter += txbKeyWord_Enter;
            txbKeyWord.LostFocus -= txbKeyWord_LostFocus;
            txbKeyWord.LostFocus += txbKeyWord_LostFocus;
            // Resizing the form or layout, or moving the splitter, repositions a visible panel.
            SizeChanged -= _OnResultLayoutViewportChanged;
            SizeChanged += _OnResultLayoutViewportChanged;
            tlMain.SizeChanged -= _OnResultLayoutViewportChanged;
            tlMain.SizeChanged += _OnResultLayoutViewportChanged;
            tlMain.SplitterPositionChanged -= _OnResultLayoutSplitterPositionChanged;
            tlMain.SplitterPositionChanged += _OnResultLayoutSplitterPositionChanged;
            // A mouse press in the path tree or the result grid, or a tab change, cancels the
            // search and hides the panel.
            tvPathList.MouseDown -= treeList_MouseDown;
            tvPathList.MouseDown += treeList_MouseDown;
            _currentResultGrid.MouseDown -= treeList_MouseDown;
            _currentResultGrid.MouseDown += treeList_MouseDown;
            _currentTabControl.SelectedPageChanged -= _currentTabControl_SelectedPageChanged;
            _currentTabControl.SelectedPageChanged += _currentTabControl_SelectedPageChanged;
            // The timer is created stopped. Text edits start it, and a tick runs the search, so a
            // search starts 350 ms after the last change.
            _searchDebounceTimer = new System.Windows.Forms.Timer { Interval = 350 };
            _searchDebounceTimer.Tick -= _OnSearchDebounceTimerTick;
            _searchDebounceTimer.Tick += _OnSearchDebounceTimerTick;
        }
        /// <summary>
        /// Defers the restore until the focus event has finished. It is skipped without a window
        /// handle, because BeginInvoke needs one.
        /// </summary>
        private void txbKeyWord_Enter(object sender, EventArgs e)
        {
            if (!IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new Action(_RestoreSearchResultsOnEnter));
        }
        /// <summary>
        /// Defers the check until the focus change has completed, so _HidePickerIfFocusLeft runs
        /// after the focus move.
        /// </summary>
        private void txbKeyWord_LostFocus(object sender, EventArgs e)
        {
            if (!IsHandleCreated)
            {
                return;
            }
            BeginInvoke(new Action(_HidePickerIfFocusLeft));
        }
        /// <summary>
        /// Shared by the path tree and the result grid. It cancels any request in flight, so a late
        /// response is discarded, then hides the panel.
        /// </summary>
        private void treeList_MouseDown(object sender, MouseEventArgs e)
        {
            _CloseSearchOverlayAndInvalidateRequests();
            _HideSearchResultPanel();
        }
        private void _currentTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            _CloseSearchOverlayAndInvalidateRequests();
            _HideSearchResultPanel();
        }
        /// <summary>
        /// Only a visible panel is re-shown, so layout changes never open a hidden panel.
        /// </summary>
        private void _OnResultLayoutViewportChanged(object sender, EventArgs e)
        {
            if (_IsSearchOverlayVisible())
            {
                _ShowSearchResultPanel();
            }
        }
        private void _OnResultLayoutSplitterPositionChanged(object sender, EventArgs e)
        {
            if (_IsSearchOverlayVisible())
            {
                _ShowSearchResultPanel();
            }
        }
        private void _OnSearchButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            // Ignores clicks that carry no button.
            if (e.Button == null)
            {
                return;
            }
            // Delete stops any pending debounce so a queued search cannot run after the box is
            // cleared.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                _searchDebounceTimer?.Stop();
                _ClearSearchStateAndHidePanel();
                return;
            }
            // Search skips the debounce and runs page 1 immediately. Buttons of any other kind do
            // nothing.
            if (e.Button.Kind == ButtonPredefines.Search)
            {
                _searchDebounceTimer?.Stop();
                _LoadSearchPage(true);
            }
        }
        /// <summary>
        /// 输入框获得焦点后：关键词未变且已有结果时直接重新显示结果面板，否则重新搜索。
        /// </summary>
        private void _RestoreSearchResultsOnEnter()
        {
            // Does nothing while the code itself is setting the text, or when the panel is already
            // showing.
            if (_searchSuppressTextChanged || (txbKeyWord == null) || _IsSearchOverlayVisible())
            {
                return;
            }
            string normalizedKeyWord = _GetNormalizedSearchKeyWord();
            // An empty or whitespace-only keyword clears the search state instead of searching.
            if (string.IsNullOrEmpty(normalizedKeyWord))
            {
                _ClearSearchStateAndHidePanel();
                return;
            }
            // When the trimmed keyword equals the last searched one exactly and the panel still
            // holds results, it only re-shows the panel and sends no new request.
            if (string.Equals(normalizedKeyWord, currentSearchKeyWord, StringComparison.Ordinal)
                && (_searchPanel != null)
                && _searchPanel.HasContent)
            {
                _SyncSearchPanelLayout();
                return;
            }
            _LoadSearchPage(true);
        }
        private void txbKeyWord_EditValueChanged(object sender, EventArgs e)
        {
            // Edits made by the code itself, while _searchSuppressTextChanged is set, do not
            // trigger searches.
            if (_searchSuppressTextChanged)
            {
                return;
            }
            // Each change stops the timer and starts it again below, so typing "a" then "b"
            // quickly gives one search, 350 ms after "b".
            _searchDebounceTimer?.Stop();
            if (string.IsNullOrEmpty(_GetNormalizedSearchKeyWord()))
            {
                _ClearSearchStateAndHidePanel();
                return;
            }
            _searchDebounceTimer?.Start();
        }
        /// <summary>
        /// Escape cancels and hides, and Enter searches at once. Setting Handled and
        /// SuppressKeyPress stops both keys from reaching the editor. Other keys pass through
        /// untouched.
        /// </summary>
        private void _OnSearchKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                _CloseSearchOverlayAndInvalidateRequests();
                _HideSearchResultPanel();
                return;
            }
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
            _searchDebounceTimer?.Stop();
            _LoadSearchPage(true);
        }
        private void _OnSearchDebounceTimerTick(object sender, EventArgs e)
        {
            // Stopping inside the tick makes the timer fire once per burst of edits.
            _searchDebounceTimer?.Stop();
            _LoadSearchPage(true);
        }
        private string _GetNormalizedSearchKeyWord()
        {
            if (txbKeyWord == null)
            {
                return string.Empty;
            }
            object editValue = txbKeyWord.EditValue;
            // EditValue is preferred, with Text used when it is null. Trimming turns "  abc " into
            // "abc", and a whitespace-only value into an empty keyword.
            return Convert.ToString(editValue ?? txbKeyWord.Text ?? "").Trim();
        }
        /// <summary>
        /// A null source counts as cancelled. Otherwise the token's state decides, and a disposed
        /// source also counts as cancelled.
        /// </summary>
        private bool _IsSearchTaskCancelled(CancellationTokenSource cancellationSource, int generation, string keyword)
        {
            if (cancellationSource == null)
            {
                return true;
            }
            try
            {
                return cancellationSource.IsCancellationRequested;
            }
            catch (ObjectDisposedException)
            {
                return true;
            }
        }
        private void _CancelCurrentSearch()
        {
            // Closes the loading overlay before the request is dropped.
            _CloseSearchOverlay();
            CancellationTokenSource currentSource = _searchCancellationSource;
            if (currentSource == null)
            {
                return;
            }
            // Clears the field before cancelling, so code that checks _searchCancellationSource no
            // longer sees this source as current. A task that captured it sees it as cancelled.
            _searchCancellationSource = null;
            try
            {
                currentSource.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
            // The source is disposed here. _FinishSearchRequest may dispose it again, which is why
            // it catches ObjectDisposedException.
            currentSource.Dispose();
        }
        /// <summary>
        /// Runs _PreservePickerSelectionForDismiss on the panel's thread through BeginInvoke when
        /// the panel has a handle, and directly otherwise. A missing or disposed panel does
        /// nothing.
        /// </summary>
        private void _DismissPickerAndResetSearchSource()
        {
            if ((_searchPanel == null) || _searchPanel.IsDisposed)
            {
                return;
            }
            if (_searchPanel.IsHandleCreated)
            {
                _searchPanel.BeginInvoke(new Action(_PreservePickerSelectionForDismiss));
                return;
            }
            _PreservePickerSelectionForDismiss();
        }
        private void _CloseSearchOverlay()
        {
            // The field is cleared before closing, so a second call has no handle and returns.
            IOverlaySplashScreenHandle splashHandle = _searchSplashHandle;
            _searchSplashHandle = null;
            if (splashHandle == null)
            {
                return;
            }
            try
            {
                SplashScreenManager.CloseOverlayForm(splashHandle);
            }
            catch (ObjectDisposedException)
            {
            }
        }
        /// <summary>
        /// Raising the generation makes the generation captured by any request in flight stale, so
        /// _ApplySearchPageResult drops it. Clearing the loading flag lets a new page load start.
        /// </summary>
        private void _CloseSearchOverlayAndInvalidateRequests()
        {
            _CancelCurrentSearch();
            _searchGeneration++;
            _searchLoadingInProgress = false;
        }
        /// <summary>
        /// Cancels the previous request, then returns the new generation and source. The caller
        /// captures both in its task. For example, generation 4 becomes 5, and a reply still tagged
        /// 4 is then ignored.
        /// </summary>
        private void _BeginSearchRequest(out int generation, out CancellationTokenSource cancellationSource)
        {
            _CancelCurrentSearch();
            generation = ++_searchGeneration;
            _searchLoadingInProgress = true;
            cancellationSource = new CancellationTokenSource();
            _searchCancellationSource = cancellationSource;
        }
        private void _FinishSearchRequest(int generation, CancellationTokenSource cancellationSource)
        {
            // Only the current request clears the loading flag, and it clears the source field
            // only when that field still holds its own source. A stale completion cannot reset a
            // newer request.
            if (generation == _searchGeneration)
            {
                _searchLoadingInProgress = false;
                if (cancellationSource == _searchCancellationSource)
                {
                    _searchCancellationSource = null;
                }
            }
            // The passed source is disposed whether or not the request is current.
            if (cancellationSource == null)
            {
                return;
            }
            try
            {
                cancellationSource.Dispose();
            }
            catch (ObjectDisposedException)
            {
            }
            // Only the current request closes the overlay, so a stale completion leaves a newer
            // request's overlay open.
            if (generation == _searchGeneration)
            {
                _CloseSearchOverlay();
            }
        }
        /// <summary>
        /// Loads one 100-hit page of search results. resetPage = true starts again from page 1 and
        /// clears the rows. false asks for the next page, unless a load is running or every hit has
        /// arrived.
        /// </summary>
        private void _LoadSearchPage(bool resetPage)
        {
            if ((txbKeyWord == null) || (_dataoper == null))
            {
                return;
            }
            string normalizedKeyWord = _GetNormalizedSearchKeyWord();
            if (string.IsNullOrEmpty(normalizedKeyWord))
            {
                _ClearSearchStateAndHidePanel();
                return;
            }
            // A page load is refused while another is in flight, but a reset always goes ahead and
            // cancels the running one.
            if (_searchLoadingInProgress && !resetPage)
            {
                return;
            }
            if (resetPage)
            {
                _searchServerPageIndex = 1;
                _searchServerLoadedCount = 0;
                _searchServerRequestCount = 0;
                _searchPanel?.ClearRows();
            }
            else
            {
                // Stops once the loaded hits reach the server total. For example, with Total =
                // 250, pages 1 to 3 bring the count to 100, 200 and 250, and no fourth request is
                // made. A total of 0 means no answer has arrived yet, so loading continues.
                if (_searchServerLoadedCount >= _searchServerRequestCount && _searchServerRequestCount > 0)
                {
                    return;
                }
                _searchServerPageIndex++;
            }
            currentSearchKeyWord = normalizedKeyWord;
            _BeginSearchRequest(out int currentGeneration, out CancellationTokenSource currentSearchSource);
            // The page index is copied into a local so the task uses the value from the moment of
            // the request.
            int currentPageIndex = _searchServerPageIndex;
            if (resetPage)
            {
                _SyncSearchPanelLayout();
            }
            // These locals are captured by the task, written on the worker thread and read in the
            // UI callback after the task completes.
            ProRespSdataSearch searchResult = null;
            string emptyHint = null;
            int exceptionCode = 0;
            bool unauthorized = false;
            string authMessage = null;
            _DismissPickerAndResetSearchSource();
            Task.Run(() =>
            {
                try
                {
                    // The remote call runs on the thread pool with a page size of 100.
                    var (sdata, sdataMessage, sdataCode) = _dataoper.SearchRemoteSdata(
                        normalizedKeyWord,
                        currentPageIndex,
                        100);
                    // A non-zero code is raised as ExceptionWithCode with the server message, so
                    // it goes through the same catch path as thrown errors.
                    searchResult = sdataCode == 0 ? sdata : throw new GalmeDor.ExceptionWithCode(sdataCode, sdataMessage);
                }
                catch (GalmeDor.UnAuthException UAEx)
                {
                    // Authorisation failures are only recorded here and acted on back on the UI
                    // thread.
                    unauthorized = true;
                    authMessage = UAEx.Message;
                }
                catch (GalmeDor.ExceptionWithCode exceptionWithCode)
                {
                    exceptionCode = exceptionWithCode.ExceptionCode;
                    // Codes 10003 and 10066 each get their own hint and are treated specially in
                    // _ApplySearchPageResult. Every other code gets the same hint as an unexpected
                    // exception.
                    if (exceptionCode == 10003)
                    {
                        emptyHint = _requestSingleString("0DDE6064289E6DB8941BEB165C01EF3E");
                    }
                    else if (exceptionCode == 10066)
                    {
                        emptyHint = _requestSingleString("DF7D21793CE760597B3A555FE7CF3349");
                    }
                    else
                    {
                        emptyHint = _requestSingleString("ADCEDE89366454B1E045BB9B318F2997");
                    }
                }
                catch (Exception)
                {
                    emptyHint = _requestSingleString("ADCEDE89366454B1E045BB9B318F2997");
                }
            }).ContinueWith(task =>
            {
                // The continuation runs on the default scheduler, off the UI thread, so it goes
                // back to the form through BeginInvoke. Nothing happens once the form is disposed
                // or has no handle.
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                BeginInvoke(new Action(() =>
                {
                    // An authorisation failure clears the stored token, keeps the message in
                    // AuthCode and closes the form. This happens even when the request was
                    // superseded.
                    if (unauthorized)
                    {
                        _FinishSearchRequest(currentGeneration, currentSearchSource);
                        GalmeDor.Basis.EVRIVOBaseToken = string.Empty;
                        GalmeDor.Basis.AuthCode = authMessage;
                        Close();
                        return;
                    }
                    // A cancelled request only releases its bookkeeping and applies no results.
                    if (_IsSearchTaskCancelled(currentSearchSource, currentGeneration, normalizedKeyWord))
                    {
                        _FinishSearchRequest(currentGeneration, currentSearchSource);
                        return;
                    }
                    _ApplySearchPageResult(currentGeneration, resetPage, searchResult, emptyHint, exceptionCode, currentSearchSource);
                }));
            }, TaskScheduler.Default);
        }
        /// <summary>
        /// Applies one page of results on the UI thread. A reply from a superseded generation
        /// returns before the try block, so none of its state is touched.
        /// </summary>
        private void _ApplySearchPageResult(int generation, bool resetPage, ProRespSdataSearch result, string emptyHint, int exceptionCode, CancellationTokenSource cancellationSource)
        {
            if (generation != _searchGeneration)
            {
                return;
            }
            try
            {
                // Codes 10003 and 10066 hand over to _PrepareEmptyLayoutFromImmediateCondition and
                // skip the panel update. The finally block still releases the request.
                if ((exceptionCode == 10003) || (exceptionCode == 10066))
                {
                    _PrepareEmptyLayoutFromImmediateCondition(exceptionCode, emptyHint);
                    return;
                }
                if (_searchPanel == null)
                {
                    return;
                }
                _searchPanel.SetSearchKeyword(currentSearchKeyWord);
                // Other errors replace the rows with the hint only when a first page was
                // requested. A failed load-more leaves the rows already shown as they are.
                if (!string.IsNullOrEmpty(emptyHint))
                {
                    if (resetPage)
                    {
                        _searchPanel.ClearRows();
                        _searchPanel.EmptyHint = emptyHint;
                        _SyncSearchPanelLayout();
                        _searchPanel.RefreshHits();
                    }
                    return;
                }
                // A missing result is treated as a new empty response object.
                if (result == null)
                {
                    result = new ProRespSdataSearch();
                }
                // The total is refreshed from every page, while the loaded count builds up. The
                // two counts drive the stop check in _LoadSearchPage and
                // _TryLoadMoreSearchResults.
                _searchServerRequestCount = result.Total;
                List<ProRespSdataSearchHit> hits = result.Hits ?? new List<ProRespSdataSearchHit>();
                _searchServerLoadedCount += hits.Count;
                _searchPanel.AppendHits(hits);
                // The empty hint shows only when the panel has no rows at all, and it is cleared
                // otherwise.
                _searchPanel.EmptyHint = _searchPanel.RowCount == 0 ? _requestSingleString("FCDEB090415985B9B7EBFAC2304005A3") : string.Empty;
                _SyncSearchPanelLayout();
                _searchPanel.RefreshHits();
            }
            finally
            {
                // The request is released on every path, including the early returns above.
                _FinishSearchRequest(generation, cancellationSource);
            }
        }
        private bool _IsSearchOverlayVisible()
        {
            return (_searchPanel != null) && _searchPanel.Visible;
        }
        /// <summary>
        /// Reports whether the user is engaged with the search, checked in this order: the panel is
        /// being resized, focus is in the keyword box, focus is in the panel, or the pointer is
        /// over the panel.
        /// </summary>
        private bool _IsResultPanelInteractionActive()
        {
            if ((_searchPanel != null) && _searchPanel.IsResizing)
            {
                return true;
            }
            if ((txbKeyWord != null) && txbKeyWord.ContainsFocus)
            {
                return true;
            }
            if ((_searchPanel != null) && _searchPanel.ContainsFocus)
            {
                return true;
            }
            return (_searchPanel != null) && _searchPanel.IsPointerOver();
        }
        private void _ShowSearchResultPanel()
        {
            // Places the panel under the keyword box, within this form.
            _searchPanel?.ShowBelow(txbKeyWord, this);
        }
        private void _SyncSearchPanelLayout()
        {
            _ShowSearchResultPanel();
        }
        /// <summary>
        /// Clears the search but keeps the panel showing with a prompt hint instead of hiding it.
        /// Does nothing before _InitSearchPanel has run.
        /// </summary>
        private void _ClearSearchStateAndHidePanel()
        {
            if (_searchPanel == null)
            {
                return;
            }
            _CloseSearchOverlayAndInvalidateRequests();
            // Page index 0 along with zero counts marks that no search has been run.
            _searchServerPageIndex = 0;
            _searchServerRequestCount = 0;
            _searchServerLoadedCount = 0;
            currentSearchKeyWord = string.Empty;
            if (txbKeyWord != null)
            {
                // The suppress flag stops EditValueChanged from starting the debounce, or clearing
                // again, while the box is emptied. It is reset in finally even if setting the
                // value throws.
                _searchSuppressTextChanged = true;
                try
                {
                    txbKeyWord.EditValue = null;
                }
                finally
                {
                    _searchSuppressTextChanged = false;
                }
            }
            _searchPanel.ClearRows();
            _searchPanel.SetSearchKeyword(string.Empty);
            _searchPanel.EmptyHint = _requestSingleString("91226F5B284F284C6B9A5B145738BCFC");
            _SyncSearchPanelLayout();
            _searchPanel.RefreshHits();
        }
        private void _HideSearchResultPanel()
        {
            _searchPanel?.HidePanel();
        }
        private void _OnSearchPanelHitDoubleClick(object sender, EVRIVOQuotaSearchHitRow hit)
        {
            _TriggerOpenPathIfHitValid(hit);
        }
        private void _OnSearchPanelRequestMore(object sender, EventArgs e)
        {
            _TryLoadMoreSearchResults();
        }
        /// <summary>
        /// Resets the search and hides the panel. With keepKeyWord the box text and
        /// currentSearchKeyWord stay, otherwise both are cleared without raising a search.
        /// </summary>
        private void _ResetResultLayoutState(bool keepKeyWord)
        {
            _CloseSearchOverlayAndInvalidateRequests();
            _searchServerPageIndex = 0;
            _searchServerRequestCount = 0;
            _searchServerLoadedCount = 0;
            currentSearchKeyWord = keepKeyWord ? currentSearchKeyWord : string.Empty;
            _searchPanel?.ClearRows();
            _HideSearchResultPanel();
            if (txbKeyWord != null)
            {
                txbKeyWord.Cursor = System.Windows.Forms.Cursors.Default;
                if (!keepKeyWord)
                {
                    _searchSuppressTextChanged = true;
                    try
                    {
                        txbKeyWord.EditValue = null;
                    }
                    finally
                    {
                        _searchSuppressTextChanged = false;
                    }
                }
            }
        }
        /// <summary>
        /// Asks for the next page only when no load is running, the panel already has rows, the
        /// loaded count is still below the server total, and the last row is visible.
        /// </summary>
        private void _TryLoadMoreSearchResults()
        {
            if (_searchLoadingInProgress
                || (_searchPanel == null)
                || (_searchPanel.RowCount == 0))
            {
                return;
            }
            if (_searchServerLoadedCount >= _searchServerRequestCount && _searchServerRequestCount > 0)
            {
                return;
            }
            if (!_searchPanel.IsLastRowVisible())
            {
                return;
            }
            _LoadSearchPage(false);
        }
        private void _TriggerOpenPathIfHitValid(EVRIVOQuotaSearchHitRow hit)
        {
            // Before the form has loaded, it first tries to switch to quota-tree mode, and it
            // stops when that navigation fails.
            if (!isLoaded
                && !_Navigate(WORKSPACE_MODE.QUOTA_TREE, string.Empty, string.Empty))
            {
                return;
            }
            string authCode = string.Empty;
            try
            {
                // OpenPath returns a message string. An empty result means there is nothing to
                // tell the user.
                authCode = OpenPath(hit.QuotaId, hit.RealId, 1, hit.QuotaName);
            }
            catch (UnAuthException UAEx)
            {
                // Authorisation failures clear the token, keep the message and close the form, the
                // same as in the search callback.
                GalmeDor.Basis.EVRIVOBaseToken = string.Empty;
                GalmeDor.Basis.AuthCode = UAEx.Message;
                Close();
                return;
            }
            catch
            {
            }
            // Any other exception leaves authCode empty, so no message is shown.
            if (!string.IsNullOrEmpty(authCode))
            {
                MsgHelper.ShowMessageWith3s(this, authCode);
            }
        }
    }
}
