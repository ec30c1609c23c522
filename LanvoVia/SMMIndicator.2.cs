/*
 * Loads and caches the planning-indicator tree from a remote service and drives the tree's lazy
 * expansion, context menu, removal, permission filter and import actions. Root and branch types
 * live in aid, with children in each type's NextList, and leaf item lists live in aie keyed by
 * type code; both are guarded by the aig lock because fetches run on thread-pool tasks as well as
 * on the UI thread. Reads go through the TryGet...Cache methods and fall back to the Fetch...
 * methods, which sort by OrderBy, store the result and pass the return code to HandleProCode.
 * Preload waits for earlier tasks, loads roots, refreshes the tree on the UI thread and then
 * starts a background warmup.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using GalmeDor;
using EvroRel;
using SMMVersionTransfer;
using BrabeLia;
using DevExpress.XtraTreeList.Nodes;
using AntdUI;
using System.Drawing;
using ElveMex;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.StyleFormatConditions;
using System.Collections.Concurrent;
using System.Drawing.Design;
using System.Threading;
using System.Threading.Tasks;


namespace LanvoVia
{
    /// <summary>
    /// SMM 规划指标可视化管理器
    /// 提供规划指标的树形和列表两种可视化管理界面
    /// </summary>
    public partial class SMMIndicator : XtraForm
    {
        /// <summary>
        /// Returns null both for a null node and for a node whose Tag is not a ProRespQuotaType, so
        /// callers must fall back to column values or stop.
        /// </summary>
        private static GalmeDor.ProRespQuotaType GetQuotaTag(DevExpress.XtraTreeList.Nodes.TreeListNode? node)
        {
            return node?.Tag as GalmeDor.ProRespQuotaType;
        }

        #region 预加载与缓存
        /// <summary>
        /// 预加载全量规划指标数据（根级+子级）。
        /// </summary>
        private void PreloadAllRemoteTreeNodes()
        {
            // Exceptions are only logged, and the finally block logs and dismisses the loading
            // form on every path, including the early return for a missing handle.
            try
            {
                PreloadAllRemoteTreeNodesInternal();
            }
            catch (Exception ex)
            {
                LogUtil.Error(LanvoVia_MyMethodBase.GetCurrentMethod(), LanvoVia_MyMethodBase.GetCurrentMethodName() + ex.Message);
            }
            finally
            {
                LogUtil.Info(LanvoVia_MyMethodBase.GetCurrentMethod(), LanvoVia_MyMethodBase.GetCurrentMethodName());
                DismissLoadingForm(false);
            }
        }

        /// <summary>
        /// The first call, while aij is set, only clears the flag and relies on a load already in
        /// flight; later calls wait for the previous list warmup, show the overlay and fetch roots
        /// synchronously before continuing.
        /// </summary>
        private void PreloadAllRemoteTreeNodesInternal()
        {
            if (aij)
            {
                aij = false;
            }
            else
            {
                WaitAllTasks();
                LoadOverlayForm(true);
                StartPreloadRemoteTreeNodes();
            }

            // Joins any tree preload started by StartTreePreloadTask so the cache check below sees
            // its result.
            WaitTreePreloadTask();

            // The root cache reports a miss when aid is empty, so if the server returned zero
            // roots the fetch is repeated once here.
            if (!TryGetRemoteTreeNodesCache(null, out _))
            {
                StartPreloadRemoteTreeNodes();
            }

            // Without a window handle Invoke cannot marshal to the UI thread, so the refresh and
            // background warmup are both skipped.
            if (!IsHandleCreated)
            {
                LogUtil.Info(LanvoVia_MyMethodBase.GetCurrentMethod(), LanvoVia_MyMethodBase.GetCurrentMethodName()+"主线程句柄创建失败");
                return;
            }

            // The refresh runs synchronously on the UI thread, so the warmup below starts only
            // after the tree shows the preloaded roots.
            aob.Invoke((System.Windows.Forms.MethodInvoker)RefreshTreeListAfterPreload);

            LogUtil.Info(LanvoVia_MyMethodBase.GetCurrentMethod(), LanvoVia_MyMethodBase.GetCurrentMethodName()+"开始后台加载列表数据");
            // The task is kept in aii so the next preload and WaitAllTasks can block until this
            // warmup finishes.
            aii = Task.Run(WarmupAllAuthorizedNodes);

        }

        private void StartTreePreloadTask()
        {
            // Same guard as StartPreloadRemoteTreeNodes: no request without the service object and
            // a non-empty token, and aih then keeps its previous value.
            if (ahe == null || string.IsNullOrEmpty(Basis.SMMBaseToken)) { return; }
            aih = Task.Run(StartPreloadRemoteTreeNodes);
        }

        private void WaitTreePreloadTask()
        {
            // The field is copied to a local so a concurrent reassignment cannot swap the task
            // between the null check and the wait.
            var t = aih;
            if (t == null) { return; }
            // Wait returns at once for a finished task; a faulted task surfaces as
            // AggregateException and only its first inner message is logged.
            try { t.Wait(); }
            catch (AggregateException ex) { LogUtil.Error(LanvoVia_MyMethodBase.GetCurrentMethod(), LanvoVia_MyMethodBase.GetCurrentMethodName()+"预加载任务等待失败：" + ex.InnerException?.Message); }
        }

        private void WaitAllTasks()
        {
            var t = aii;
            if (t == null) { return; }
            // Blocks the caller until the background list warmup ends, so preload never overlaps a
            // running warmup.
            try { t.Wait(); }
            catch (AggregateException ex) { LogUtil.Error(LanvoVia_MyMethodBase.GetCurrentMethod(), LanvoVia_MyMethodBase.GetCurrentMethodName()+"列表异步加载任务等待失败：" + ex.InnerException?.Message); }
        }

        private void StartPreloadRemoteTreeNodes()
        {
            if (ahe == null || string.IsNullOrEmpty(Basis.SMMBaseToken)) { return; }

            // A non-empty root list in aid counts as loaded, so repeated calls cost one request at
            // most until the roots are replaced.
            if (TryGetRemoteTreeNodesCache(null, out _))
            {
                LogUtil.Debug(LanvoVia_MyMethodBase.GetCurrentMethod(), LanvoVia_MyMethodBase.GetCurrentMethodName()+"跳过后台预加载列表");
                return;
            }

            FetchRemoteTreeNodes(null, LanvoVia_MyMethodBase.GetCurrentMethodName() + "按视图约束自动预加载");
        }

        private void WarmupNodesByRules()
        {
            if (ahe == null || string.IsNullOrEmpty(Basis.SMMBaseToken)) { return; }

            ProRespQuotaType[] roots;
            lock (aig)
            {
                // Takes a sorted snapshot under the lock so the loop below works on a stable array
                // while fetch threads may replace aid.
                roots = aid.OrderBy(static item => item.OrderBy)
                    .ThenBy(static item => item.TypeName, StringComparer.Ordinal)
                    .ToArray();
            }
            if (roots == null || roots.Length == 0) { return; }

            List<string> targetCodes = new List<string>();
            string firstForm = null;
            foreach (ProRespQuotaType root in roots)
            {
                // Only roots that are neither quotas nor IsLast=1 and have a code are targets;
                // firstForm just records the first such code for the log line.
                if (root != null && root.IsQuota != 1 && root.IsLast != 1 && !string.IsNullOrEmpty(root.TypeCode))
                {
                    if (firstForm == null)
                    {
                        firstForm = root.TypeCode;
                    }
                    targetCodes.Add(root.TypeCode);
                }
            }

            if (targetCodes.Count == 0)
            {
                LogUtil.Debug(LanvoVia_MyMethodBase.GetCurrentMethod(), LanvoVia_MyMethodBase.GetCurrentMethodName()+"没有需要预热到IsLast=1的节点");
                return;
            }

            LogUtil.Info(LanvoVia_MyMethodBase.GetCurrentMethod(), $"开始精准预热：form={firstForm ?? "未知"}, count={targetCodes.Count}");
            WarmupNodesByConstraintWindow(targetCodes, LanvoVia_MyMethodBase.GetCurrentMethodName() + "按视图约束预热");
        }

        private void WarmupNodesByConstraintWindow(IEnumerable<string> targetCodes, string logMethodName)
        {
            // Materialised once so the count and the parallel loop see the same sequence; null
            // input is treated as empty and returns without logging.
            List<string> toWarmup = (targetCodes == null ? new List<string>() : targetCodes.ToList());
            if (toWarmup.Count == 0)
            {
                return;
            }

            int success = 0;
            ConcurrentBag<KeyValuePair<string, long>> slowNodes = new ConcurrentBag<KeyValuePair<string, long>>();

            // At most four codes are checked at a time; success is incremented with Interlocked
            // because the lambda runs concurrently. Each step only looks up the leaf cache and
            // counts hits, issuing no request.
            Parallel.ForEach(toWarmup, new ParallelOptions { MaxDegreeOfParallelism = 4 }, code =>
            {
                ProRespQuotaType[] items;
                bool ok = TryGetRemoteTreeNodesCacheByCode(code, out items);
                if (ok)
                {
                    Interlocked.Increment(ref success);
                }
            });

            // Slow-node samples are listed slowest first, ties ordered by code, e.g. "B:900ms |
            // A:300ms".
            string normalizedSlow = string.Join(" | ",
                slowNodes
                    .OrderByDescending(static item => item.Value)
                    .ThenBy(static item => item.Key, StringComparer.Ordinal)
                    .Select(static item => $"{item.Key}:{item.Value}ms"));

            LogUtil.Info(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("{0} 完成，目标节点={1}，成功={2}，慢节点样本=[{3}]", logMethodName, toWarmup.Count, success, normalizedSlow));
        }

        private void WarmupRemoteTreeNodesByCode(ProRespQuotaType root)
        {
            if (ahe == null || string.IsNullOrEmpty(Basis.SMMBaseToken)) { return; }
            // A cached leaf list, even an empty one, counts as done, so each code is requested at
            // most once until the cache is overwritten.
            if (TryGetRemoteTreeNodesCacheByCode(root.TypeCode, out _)) { return; }
            FetchRemoteTreeItems(root.TypeCode, "后台顺查");
        }

        private void WarmupRemoteTreeNodesByCode(string typeCode)
        {
            if (ahe == null || string.IsNullOrEmpty(Basis.SMMBaseToken)) { return; }
            if (TryGetRemoteTreeNodesCacheByCode(typeCode, out _)) { return; }
            FetchRemoteTreeItems(typeCode, "后台顺查");
        }

        private HashSet<string> CollectTargetWarmupCodes()
        {
            HashSet<string> targetCodes = new HashSet<string>(StringComparer.Ordinal);
            // For each quota in ahj the path is scanned from its last code backwards, and the
            // first code found in the cached tree with IsLast=1 is taken; the set removes
            // duplicates across quotas.
            foreach (ProQuotaInfoShow quotaInfo in ahj)
            {
                List<string> pathCodes = GetQuotaPathCodes(quotaInfo);
                for (int i = pathCodes.Count - 1; i >= 0; i--)
                {
                    string code = pathCodes[i];
                    ProRespQuotaType type;
                    if (TryFindCachedTreeType(code, out type) && type.IsLast == 1)
                    {
                        targetCodes.Add(code);
                        break;
                    }
                }
            }
            return targetCodes;
        }

        private bool TryFindCachedTreeType(string typeCode, out ProRespQuotaType type)
        {
            type = null;
            if (string.IsNullOrEmpty(typeCode)) { return false; }

            // Reading the tree under aig keeps the search from seeing a NextList or root list that
            // a fetch thread is replacing.
            lock (aig)
            {
                return TryFindTreeType(aid, typeCode, out type);
            }
        }

        private bool TryGetRemoteTreeNodesCache(string parentCode, out ProRespQuotaType[] items)
        {
            items = null;
            lock (aig)
            {
                // A null or empty parent means the root level; roots are ordered by OrderBy, then
                // TypeName with ordinal comparison.
                if (string.IsNullOrEmpty(parentCode))
                {
                    if (aid.Count == 0) { return false; }

                    items = aid.OrderBy(static item => item.OrderBy)
                        .ThenBy(static item => item.TypeName, StringComparer.Ordinal)
                        .ToArray();
                    return true;
                }

                ProRespQuotaType parent;
                // A parent whose NextList is still null has never been fetched; an empty list
                // means it was fetched with no children and is a hit.
                if (!TryFindTreeType(aid, parentCode, out parent) || parent.NextList == null) { return false; }

                // Children are ordered by OrderBy alone, unlike roots, and a new array is returned
                // so callers never hold the cached list.
                items = parent.NextList.OrderBy(static item => item.OrderBy).ToArray();
                return true;
            }
        }

        private ProRespQuotaType[] FetchRemoteTreeNodes(string parentCode, string logMethodName)
        {
            // aiu is passed as the only-my-quota filter; the message and return code come from the
            // third and fourth tuple items.
            var result = ahe.GetRemoteTreeNodes(parentCode, aiu);
            List<ProRespQuotaType> nodes = result.Item1;
            string apiMsg = result.Item3;
            int retCode = result.Item4;
            // Runs before caching, so the data is still stored even when the code closes the form.
            HandleProCode(retCode, apiMsg);

            // A null or empty response becomes an empty list, which for a parent is cached as an
            // empty NextList and stops later refetches.
            List<ProRespQuotaType> sorted = (nodes == null || nodes.Count == 0)
                ? new List<ProRespQuotaType>()
                : nodes.OrderBy(static item => item.OrderBy).ToList();

            lock (aig)
            {
                if (string.IsNullOrEmpty(parentCode))
                {
                    // New roots have their NextList cleared so every child level is fetched again
                    // after a root reload.
                    foreach (ProRespQuotaType node in sorted)
                    {
                        if (node != null)
                        {
                            node.NextList = null;
                        }
                    }
                    aid.Clear();
                    aid.AddRange(sorted);
                }
                else
                {
                    ProRespQuotaType parent;
                    if (TryFindTreeType(aid, parentCode, out parent))
                    {
                        // The fetched list replaces the parent's NextList, discarding any deeper
                        // levels loaded earlier under it.
                        parent.NextList = sorted;
                    }
                    else
                    {
                        // With no matching parent in the tree the result is not cached, but it is
                        // still returned to the caller.
                        LogUtil.Warn(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("{0} 未找到父节点，parentCode={1}", logMethodName, parentCode));
                    }
                }
            }

            LogUtil.Info(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("{0} 加载树节点完成，parent={1}，数量={2}，code={3}{4}",
                logMethodName,
                string.IsNullOrEmpty(parentCode) ? "根节点" : parentCode,
                sorted.Count,
                retCode,
                string.IsNullOrEmpty(apiMsg) ? string.Empty : "，msg=" + apiMsg));
            return sorted.ToArray();
        }

        private bool TryGetRemoteTreeNodesCacheByCode(string typeCode, out ProRespQuotaType[] items)
        {
            items = null;
            if (string.IsNullOrEmpty(typeCode)) { return false; }

            lock (aig)
            {
                // Leaf lists are looked up by exact key; any cached array, empty or not, counts as
                // a hit.
                return aie.TryGetValue(typeCode, out items);
            }
        }

        private ProRespQuotaType[] FetchRemoteTreeItems(string typeCode, string logMethodName)
        {
            // Unlike GetRemoteTreeNodes, this tuple carries the message in Item2 and the return
            // code in Item3.
            var result = ahe.GetRemoteTreeItems(typeCode);
            List<ProRespQuotaType> items = result.Item1;
            string apiMsg = result.Item2;
            int retCode = result.Item3;
            HandleProCode(retCode, apiMsg);

            ProRespQuotaType[] sorted = (items == null || items.Count == 0)
                ? Array.Empty<ProRespQuotaType>()
                : items.OrderBy(static item => item.OrderBy).ToArray();

            lock (aig)
            {
                // The indexer overwrites any earlier entry, so the latest fetch for a code wins;
                // an empty array is also stored.
                aie[typeCode] = sorted;
            }

            LogUtil.Info(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("{0} 加载末级节点完成，typeCode={1}，数量={2}，code={3}{4}",
                logMethodName,
                typeCode,
                sorted.Length,
                retCode,
                string.IsNullOrEmpty(apiMsg) ? string.Empty : "，msg=" + apiMsg));
            return sorted;
        }

        /// <summary>
        /// Cache-first read of a child level; on a miss it fetches, which blocks the calling thread
        /// on the network.
        /// </summary>
        private ProRespQuotaType[] ProTreeChildrenCache(string parentCode)
        {
            ProRespQuotaType[] items;
            if (TryGetRemoteTreeNodesCache(parentCode, out items))
            {
                LogUtil.Debug(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("命中树节点缓存，parent={0}，数量={1}", string.IsNullOrEmpty(parentCode) ? "根节点" : parentCode, items.Length));
                return items;
            }

            LogUtil.Debug(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("未命中树节点缓存，parent={0}", string.IsNullOrEmpty(parentCode) ? "根节点" : parentCode));
            return FetchRemoteTreeNodes(parentCode, "展开加载树节点");
        }

        /// <summary>
        /// Cache-first read of a leaf list by type code; callers on the UI thread block on a miss.
        /// </summary>
        private ProRespQuotaType[] ProTreeChildrenCacheByCode(string typeCode)
        {
            ProRespQuotaType[] items;
            if (TryGetRemoteTreeNodesCacheByCode(typeCode, out items))
            {
                LogUtil.Debug(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("命中末级节点缓存，typeCode={0}，数量={1}", typeCode, items.Length));
                return items;
            }

            LogUtil.Debug(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("未命中末级节点缓存，typeCode={0}", typeCode));
            return FetchRemoteTreeItems(typeCode, "加载末级节点");
        }

        /// <summary>
        /// 处理规划指标管理器的操作消息
        /// </summary>
        /// <param name="baseMsg">返回码</param>
        /// <param name="apiMsg">接口消息</param>
        private void HandleProCode(int baseMsg, string apiMsg)
        {
            // Only codes 10003 and 10066 act; every other code, including failures, is ignored
            // here.
            switch (baseMsg)
            {
                case 10003:
                case 10066:
                    // The code and the message are joined with SMMConstant.Spliter, e.g. "10003" +
                    // Spliter + msg, before being handed to the afx callback.
                    string finalMsg = baseMsg.ToString() + SMMConstant.Spliter + apiMsg;
                    SMMIndicatorWinFormClosedInvoke(finalMsg);
                    // BeginInvoke queues Close on the UI thread, so this is usable from the
                    // thread-pool fetches and does not close mid-call.
                    if (IsHandleCreated) { BeginInvoke(new Action(Close)); }
                    break;
            }
        }

        private void SMMIndicatorWinFormClosedInvoke(string finalMsg)
        {
            afx?.Invoke(finalMsg);
        }

        private void ArrangeRankedTreeListIfReady()
        {
            int rankedCount = 0;
            int cacheCount = 0;
            lock (aig)
            {
                // Flattens every cached leaf list, treats null arrays as empty, keeps the first
                // item per TypeCode in dictionary enumeration order, then sorts by OrderBy and
                // ordinal TypeName; a code cached under two parents appears once.
                ahp = aie.Values.SelectMany(static arr => arr ?? Array.Empty<ProRespQuotaType>()).GroupBy(static item => item.TypeCode, StringComparer.Ordinal)
                .Select(static items => items.First())
                .OrderBy(static item => item.OrderBy)
                .ThenBy(static item => item.TypeName, StringComparer.Ordinal).ToList();

                rankedCount = ahp?.Count ?? 0;
                cacheCount = aie.Count;
            }
            LogUtil.Debug(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format(LanvoVia_MyMethodBase.GetCurrentMethodName() + "列表全量数据已经准备完成，根排序项={0}，缓存节点={1}", rankedCount, cacheCount));
        }

        private ProRespQuotaType FindRankedType(string typeCode)
        {
            string code = typeCode;
            if (string.IsNullOrEmpty(code)) { return null; }

            lock (aig)
            {
                // Linear scan over all cached leaf lists; the first array containing the code
                // decides the result.
                foreach (ProRespQuotaType[] arr in aie.Values)
                {
                    ProRespQuotaType match = arr.FirstOrDefault(c => c.TypeCode == code);
                    if (match != null) { return match; }
                }
            }
            return null;
        }        

        private ProRespQuotaType[] RunWithProgress(DevExpress.XtraTreeList.Nodes.TreeListNode node, string typeCode, Func<ProRespQuotaType[]> action)
        {
            // Invalid input returns an empty array, which BeforeExpand treats as "no children".
            if (node == null || string.IsNullOrEmpty(typeCode) || action == null) { return Array.Empty<ProRespQuotaType>(); }

            // 进度框保护本请求并发去重。
            if (!ail.Add(typeCode))
            {
                return Array.Empty<ProRespQuotaType>();
            }

            // Both finally blocks run even when Wait throws, so the overlay is closed and the code
            // leaves ail, allowing a later retry.
            try
            {
                LogUtil.Debug(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("{0} 加载tree子节点，typeCode={1}", LanvoVia_MyMethodBase.GetCurrentMethodName(), typeCode));
                DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle handle = DevExpress.XtraSplashScreen.SplashScreenManager.ShowOverlayForm(aob, GetOverlayFormOptions());

                try
                {
                    // The fetch runs on the thread pool while this thread waits in 100 ms slices
                    // and calls DoEvents so the form keeps repainting and handling input.
                    Task<ProRespQuotaType[]> task = Task.Run(action);
                    while (!task.Wait(100))
                    {
                        Application.DoEvents();
                    }
                    if (task.IsFaulted)
                    {
                        string error = task.Exception?.GetBaseException()?.Message ?? "接口暂时无响应，请稍后重试。";
                        LogUtil.Error(LanvoVia_MyMethodBase.GetCurrentMethod(), string.Format("{0} 加载tree子节点数据异常，typeCode={1}, error={2}", LanvoVia_MyMethodBase.GetCurrentMethodName(), typeCode, error));
                        AntdUI.Message.error(this, "网络繁忙，数据加载失败，请稍后重试：" + error);
                        return Array.Empty<ProRespQuotaType>();
                    }

                    return task.Result ?? Array.Empty<ProRespQuotaType>();
                }
                finally
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseOverlayForm(handle);
                }
            }
            finally
            {
                ail.Remove(typeCode);
            }
        }

        private ProRespQuotaType[] GetAllTreeItemsFromCache()
        {
            lock (aig)
            {
                // Returns a sorted copy of the roots or an empty array, never null, so callers can
                // enumerate without checks.
                if (aid.Count == 0) { return Array.Empty<ProRespQuotaType>(); }

                return aid.OrderBy(static item => item.OrderBy)
                            .ThenBy(static item => item.TypeName, StringComparer.Ordinal)
                            .ToArray();
            }
        }

        private static bool RequiresManualExpand(ProRespQuotaType item)
        {
            if (item == null) { return false; }
            // Everything except a quota (IsQuota=1) needs an explicit expand, including a null
            // check that returns false.
            return item.IsQuota != 1;
        }
        #endregion

        #region 事件处理
        private void PROIndicator_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            // The default menu is always cleared and suppressed; a custom menu is shown only when
            // every check below passes.
            e.Menu?.Items.Clear();
            e.Allow = false;
            if (!(sender is TreeList tree)) { return; }
            TreeListHitInfo hit = tree.CalcHitInfo(e.Point);
            TreeListNode? node = hit.Node;
            if (node == null) { return; }

            // Right-clicking the state image also focuses that node, so Remove_ItemClick acts on
            // the clicked row.
            if (hit.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage)
            {
                aob.SetFocusedNode(node);
            }

            ProRespQuotaType? treeType = GetQuotaTag(node);
            string? typeCode = treeType != null ? treeType.TypeCode : node.GetValue(PROQuotaName.PROQUOTA_TYPE_CODE) as string;
            if (string.IsNullOrEmpty(typeCode)) { return; }
            int isQuota = treeType?.IsQuota ?? Convert.ToInt32(node.GetValue(PROQuotaName.PROQUOTA_ISQUOTA));
            if (isQuota == 1) { return; }
            // The menu requires a tagged IsLast=1 type; untagged nodes stop here even though a
            // code was read from the columns.
            if (treeType == null || treeType.IsLast != 1) { return; }

            // May fetch from the server on a cache miss; a node whose leaf list is empty gets no
            // menu.
            ProRespQuotaType[] children = ProTreeChildrenCacheByCode(typeCode);
            if (children.Length == 0) { return; }

            // Links are cleared before adding so items from earlier popups do not accumulate.
            alq.ClearLinks();
            BarButtonItem remove = new BarButtonItem();
            remove.Caption = GetColRemoveCaption(LanvoVia_MyMethodBase.GetCurrentMethodName());
            remove.ItemClick += Remove_ItemClick;

            alq.AddItems(new BarItem[] { remove });
            aob.SetFocusedNode(node);
            alq.ShowPopup(ala, Control.MousePosition);
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void Remove_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode? node = aob.FocusedNode;
            ProRespQuotaType? treeType = GetQuotaTag(node);
            string? typeCode = treeType != null ? treeType.TypeCode : node?.GetValue(PROQuotaName.PROQUOTA_TYPE_CODE) as string;
            if (string.IsNullOrEmpty(typeCode)) { return; }
            int isQuota = treeType?.IsQuota ?? Convert.ToInt32(node.GetValue(PROQuotaName.PROQUOTA_ISQUOTA));
            if (isQuota == 1) { return; }

            // Uses the same leaf list as the menu check, so removal targets exactly the items that
            // made the menu appear.
            ProRespQuotaType[] childrenToRemove = ProTreeChildrenCacheByCode(typeCode);
            if (childrenToRemove.Length == 0) { return; }

            foreach (ProRespQuotaType child in childrenToRemove)
            {
                // Walks ahj backwards so removing an entry does not shift unvisited ones; with ahj
                // = [A, B, A] and child code A, indices 2 and 0 are removed.
                for (int i = ahj.Count - 1; i >= 0; i--)
                {
                    if (ahj[i].QuotaId == child.TypeCode)
                    {
                        ahj.Remove(ahj[i]);
                    }
                }
            }
            // The grid must be refreshed after editing ahj, and the column widths are then
            // recalculated for the remaining rows.
            amn.RefreshDataSource();
            AutoAdjustColWidth();
        }

        /// <summary>
        /// 只能管理自己的规划指标
        /// 根据权限来声称
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void checkEdit1_CheckChanged(object sender, EventArgs e)
        {
            bool onlyMyQuota = aqd.Checked;
            // Leaving early when the value is unchanged avoids a reload and a config write when
            // the check state is set to its current value.
            if (onlyMyQuota == aiu) { return; }
            aiu = onlyMyQuota;

            if (ahe != null)
            {
                // The service receives the same flag that FetchRemoteTreeNodes passes per call.
                ahe.OnlyMyQuota = aiu;
            }

            // When agv is set the choice is not persisted; a failed save is only logged and the
            // reload still happens.
            if (!agv)
            {
                try
                {
                    ahn.OptionWithAuth = aiu ? SMMConstant.STR_WITH_AUTH_YES : SMMConstant.STR_WITH_AUTH_NO;
                    ProLocalConfigService.LocalConfig.Save(ahn);
                }
                catch (Exception ex)
                {
                    LogUtil.Warn(SMMConst.NameSpaceOfAddinProContext.ClassNameOfAddinFunctions.GetCurrentClassNameWithNameSpace(), string.Format(LanvoVia_MyMethodBase.GetCurrentMethodName() + "写入本地配置失败（路径：{0}）：{1}", Basis.BaseDir, ex.Message));
                }
            }

            // The tree is rebuilt so the new filter applies to every cached level.
            ReloadTreeList(true);

        }

        private void PROIndicator_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            ApplyNodeStateImage(e);
        }

        private void PROIndicator_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            // Nodes that already have children expand without a request; only empty nodes trigger
            // a load.
            if (e.Node == null) { return; }
            if (e.Node.Nodes.Count > 0) { return; }

            ProRespQuotaType? current = GetQuotaTag(e.Node);
            // Untagged nodes and quotas cannot hold children, so the expand button is removed.
            if (current == null || current.IsQuota == 1)
            {
                e.Node.HasChildren = false;
                return;
            }

            ProRespQuotaType[] children;
            // IsLast=1 types load their leaf items from the code-keyed cache; other types load the
            // next tree level.
            if (current.IsLast == 1)
            {
                children = RunWithProgress(e.Node, current.TypeCode, () => ProTreeChildrenCacheByCode(current.TypeCode));
            }
            else
            {
                children = RunWithProgress(e.Node, current.TypeCode, () => ProTreeChildrenCache(current.TypeCode));
            }

            // An empty or re-entrant result also clears HasChildren, so the node shows no expand
            // button until it is rebuilt.
            if (children == null || children.Length == 0)
            {
                e.Node.HasChildren = false;
                return;
            }

            // Bulk node creation is wrapped so the control updates once, and EndUnboundLoad runs
            // even if AddTreeNode throws.
            aob.BeginUnboundLoad();
            try
            {
                foreach (ProRespQuotaType type in children)
                {
                    if (type != null)
                    {
                        AddTreeNode(type, e.Node);
                    }
                }
            }
            finally
            {
                aob.EndUnboundLoad();
            }
            // Null entries are skipped, so the flag follows the nodes actually added rather than
            // the array length.
            e.Node.HasChildren = e.Node.Nodes.Count > 0;
        }

        /// <summary>
        /// 导入所选节点的规划指标
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void aqc_Click(object sender, EventArgs e)
        {
            TreeListNode node = aob.FocusedNode;
            // The code comes from the node's column value, not its Tag, so untagged nodes can
            // still be imported.
            string typeCode = node?.GetValue(PROQuotaName.PROQUOTA_TYPE_CODE) as string;
            if (typeCode == null) { return; }
            int isQuota = Convert.ToInt32(node!.GetValue(PROQuotaName.PROQUOTA_ISQUOTA));
            string? lastUpTime = node.GetValue(SMMConst.VALUE_LAST_UPTIME) as string;

            // The expansion and authorization checks apply only when a workspace mode is set; in
            // UNDEFINED mode the import runs directly.
            if (agy != WORKSPACE_MODE.UNDEFINED)
            {
                // 父节点必须先展开到末级，再允许 IsLast=1/IsQuota=1 的导入查询操作。
                if (isQuota != 1)
                {
                    ProRespQuotaType? current = GetQuotaTag(node);
                    if (current != null && current.IsLast != 1)
                    {
                        return;
                    }

                    // May trigger a remote leaf fetch; a code with no leaf items cannot be
                    // imported.
                    if (ProTreeChildrenCacheByCode(typeCode).Length == 0)
                    {
                        return;
                    }
                }

                // agt bypasses the stored-authorization check; when the check fails the import
                // stops silently.
                if (!agt &&
                    !CheckAuthWithStore(WORKSPACE_MODE.UNDEFINED, string.Empty, string.Empty))
                {
                    return;
                }
            }

            string message = string.Empty;
            try
            {
                message = FetchQuotaInfo(typeCode, lastUpTime, isQuota, node!.GetValue(PROQuotaName.PROQUOTA_TYPE_PARENT) as string);
            }
            catch (UnAuthException auth)
            {
                // An authorization failure clears the shared token, keeps the exception message in
                // AuthCode and closes the form.
                Basis.SMMBaseToken = string.Empty;
                Basis.AuthCode = auth.Message;
                Close();
                return;
            }
            catch (Exception)
            {
            }
            // A non-empty result message is shown in a transient notice on this form.
            if (!string.IsNullOrEmpty(message))
            {
                MsgHelper.ShowMessageWith3s(this, message);
            }
        }
        #endregion
    }
}
