/*
 * Shows paged search hits in a floating DevExpress grid that a host mounts just below an input
 * control. The host feeds pages through ClearRows, AppendHits and then RefreshHits. It sets
 * captions, hint, mark and keyword text, and listens for RequestMore and HitDoubleClick. Scrolling
 * raises RequestMore while the last row is at least partly visible, and a double click hands the
 * bound row to the host. A bottom-right grip resizes the panel; the size is kept in _lastPanelSize
 * and reused, clamped to the host's client area, on the next ShowBelow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using GalmeDor;
using static GalmeDor.Basis;

namespace LanvoVia
{
	/// <summary>
	/// 检索结果浮层：列表展示命中行，支持拖拽缩放与滚动到末行时加载更多。
	/// </summary>
	public class EVRIVOQuotaSearchResultsPanel : XtraUserControl
	{
		/// <summary>
		/// Raised from every top-row change or wheel event while the last row is visible, so a
		/// handler may receive it several times before the next page arrives.
		/// </summary>
		public event EventHandler RequestMore;

		/// <summary>命中行双击（由宿主解析并写入模板）。</summary>
		public event EventHandler<EVRIVOQuotaSearchHitRow> HitDoubleClick;

		/// <summary>
		/// Unscaled 96-DPI pixels; EnsureLastPanelSize passes them through Scale before use.
		/// </summary>
		public const int DefaultWidth = 500;

		public const int DefaultHeight = 280;

		/// <summary>
		/// Unscaled lower bounds used both while dragging and in ShowBelow; when the host is
		/// smaller, these win and the panel may extend past the host.
		/// </summary>
		private const int MinWidth = 240;

		private const int MinHeight = 120;

		private const int MinVisibleWidth = 60;

		private const int MinVisibleHeight = 60;

		private const int SearchHitIconWidth = 16;

		private const int SearchHitIconHeight = 16;

		private const int SearchHitIconGap = 2;

		private const int SearchResultMargin = 2;

		private const bool LogSearchMatchMetric = false;

		private static readonly Color FormerQuotaCodeMarkColor = Color.FromArgb(100, 173, 255);

		private static readonly Color SearchKeywordHighlightColor = Color.FromArgb(255, 210, 0);

		/// <summary>
		/// Data source of the grid; AppendHits only adds to it, ClearRows empties it, and RowCount
		/// and HasContent read it.
		/// </summary>
		private readonly BindingList<EVRIVOQuotaSearchHitRow> _bindingList = new BindingList<EVRIVOQuotaSearchHitRow>();

		/// <summary>
		/// Size reused by ShowBelow; it stays empty until the first show or drag, and
		/// EnsureLastPanelSize then substitutes the scaled defaults.
		/// </summary>
		private Size _lastPanelSize;

		/// <summary>
		/// True between a left press on the grip and its release; exposed through IsResizing.
		/// </summary>
		private bool _resizing;

		/// <summary>
		/// Screen position of the pointer at the press, compared against later screen positions.
		/// </summary>
		private Point _resizeStart;

		private Size _resizeStartSize;

		private IContainer _components;

		private PanelControl _panelSearchList;

		private DevExpress.XtraGrid.GridControl _gridControl;

		private DevExpress.XtraGrid.Views.Grid.GridView _gridView;

		private DevExpress.XtraGrid.Columns.GridColumn _newQuotaCodeColumn;

		private DevExpress.XtraGrid.Columns.GridColumn _qutoaNameColumn;

		private DevExpress.XtraGrid.Columns.GridColumn _oldQuotaCodeColumn;

		/// <summary>无结果提示文案（由宿主传入），为空时不绘制。</summary>
		private string _emptyHint = lang_setting.com_Empty;

		/// <summary>旧编码标记文本（由宿主传入）。</summary>
		private string _formerMarkText = lang_setting.com_Empty;

		/// <summary>搜索关键词（由宿主传入），用于名称列高亮。</summary>
		private string _searchKeyword = lang_setting.com_Empty;

		/// <summary>
		/// 构造函数：初始化面板控件与列表事件。
		/// </summary>
		public EVRIVOQuotaSearchResultsPanel()
		{
			InitializeComponent();
			_gridControl.DataSource = _bindingList;
			// The former code column starts hidden and is shown only by
			// UpdateFormerIdColumnVisibility.
			_oldQuotaCodeColumn.Visible = false;
			// Stays hidden until ShowBelow mounts and positions it.
			Visible = false;
			EnsureResizeGrip();
		}

		/// <summary>浮层是否正在拖拽缩放（供 Host 的命中测试与挂载判定使用）。</summary>
		public bool IsResizing => _resizing;

		/// <summary>当前命中行数。</summary>
		public int RowCount => _bindingList.Count;

		/// <summary>存在命中行或无结果提示文案时返回 <see langword="true"/>。</summary>
		public bool HasContent => _bindingList.Count > 0 || !string.IsNullOrEmpty(_emptyHint);

		/// <summary>无结果提示文案。</summary>
		public string EmptyHint
		{
			get => _emptyHint;
			set
			{
				// Null becomes the empty string, so HasContent and the empty-foreground drawing
				// both treat it as no hint.
				_emptyHint = value ?? lang_setting.com_Empty;
				_gridView.Invalidate();
			}
		}

		/// <summary>
		/// 初始化缩放手柄：固定在列表面板右下角。
		/// </summary>
		private void EnsureResizeGrip()
		{
			// Keeps the grip at least 12 px even when the scale factor is below 1.
			int gripSize = Math.Max(12, Scale(12));
			// Edge 3 sets bit 1 (width) and bit 2 (height), so this grip changes both dimensions.
			Control grip = CreateResizeGrip(Cursors.SizeNWSE, 3);
			grip.Size = new Size(gripSize, gripSize);
			grip.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			grip.Paint += OnResizeGripPaint;
			_panelSearchList.Controls.Add(grip);
			grip.BringToFront();
			// Removing before adding keeps a single Resize subscription even if this method runs
			// again.
			_panelSearchList.Resize -= OnResizeGripParentResize;
			_panelSearchList.Resize += OnResizeGripParentResize;
			PositionResizeGrip(grip);
		}

		/// <summary>创建缩放手柄小面板并绑定拖拽事件。</summary>
		private Control CreateResizeGrip(Cursor cursor, int edge)
		{
			Control grip = new Panel { TabStop = false, Cursor = cursor, BackColor = Color.Transparent };
			grip.MouseDown += (s, e) => ResizeGrip_MouseDown(grip, e);
			grip.MouseMove += (s, e) => ResizeGrip_MouseMove(grip, e, edge);
			grip.MouseUp += ResizeGrip_MouseUp;
			return grip;
		}

		/// <summary>缩放手柄定位到父容器右下角。</summary>
		private void PositionResizeGrip(Control grip)
		{
			if (grip == null)
			{
				return;
			}
			// Each coordinate is clamped to 0, so a panel smaller than the grip pins the grip to
			// the top-left corner.
			grip.Location = new Point(Math.Max(0, _panelSearchList.ClientSize.Width - grip.Width),
				Math.Max(0, _panelSearchList.ClientSize.Height - grip.Height));
		}

		/// <summary>父容器尺寸变化后重新摆放缩放手柄。</summary>
		private void OnResizeGripParentResize(object sender, EventArgs e)
		{
			foreach (Control control in _panelSearchList.Controls)
			{
				// The grip is found by its SizeNWSE cursor; only the first such child is
				// repositioned.
				if (control.Cursor == Cursors.SizeNWSE)
				{
					PositionResizeGrip(control);
					return;
				}
			}
		}

		/// <summary>绘制缩放手柄的暗角标记。</summary>
		private void OnResizeGripPaint(object sender, PaintEventArgs e)
		{
			if (!(sender is Control grip))
			{
				return;
			}
			ControlPaint.DrawSizeGrip(e.Graphics, grip.BackColor, grip.ClientRectangle);
		}

		/// <summary>缩放手柄按下：记录起始鼠标位置与浮层尺寸。</summary>
		private void ResizeGrip_MouseDown(Control grip, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			_resizing = true;
			// Screen coordinates are used because the grip, anchored bottom-right, moves with the
			// panel during the drag, so coordinates relative to it would shift.
			_resizeStart = Control.MousePosition;
			_resizeStartSize = Size;
			// Capture keeps MouseMove and MouseUp reaching the grip after the pointer leaves its
			// small area.
			grip.Capture = true;
		}

		/// <summary>缩放手柄移动：根据方向计算新尺寸并限制最小值与父容器可视边界。</summary>
		private void ResizeGrip_MouseMove(Control grip, MouseEventArgs e, int edge)
		{
			// ApplyPanelSize reads Parent.ClientSize, so nothing is applied without a parent.
			if (!_resizing || !grip.Capture || Parent == null)
			{
				return;
			}
			Point current = Control.MousePosition;
			int width = _resizeStartSize.Width;
			int height = _resizeStartSize.Height;
			// Example: start 500x280, pointer moved by (+40, -30) with edge 3 gives 540x250 before
			// clamping.
			if ((edge & 1) != 0)
			{
				width += current.X - _resizeStart.X;
			}
			if ((edge & 2) != 0)
			{
				height += current.Y - _resizeStart.Y;
			}
			ApplyPanelSize(width, height);
		}

		/// <summary>缩放手柄释放：结束本次缩放。</summary>
		private void ResizeGrip_MouseUp(object sender, MouseEventArgs e)
		{
			_resizing = false;
			if (sender is Control grip)
			{
				grip.Capture = false;
			}
			_lastPanelSize = Size;
		}

		/// <summary>将用户请求的尺寸限制在最小值与父容器客户端范围内后应用。</summary>
		private void ApplyPanelSize(int width, int height)
		{
			int minWidth = Scale(MinWidth);
			int minHeight = Scale(MinHeight);
			Point location = Location;
			// The maximum leaves a 1 px gap at the parent's right edge; parent width 800 and X 100
			// give 699. If that is below the minimum, the minimum is used.
			int maxWidth = Math.Max(minWidth, Parent.ClientSize.Width - location.X - 1);
			int maxHeight = Math.Max(minHeight, Parent.ClientSize.Height - location.Y - 1);
			width = Math.Max(minWidth, Math.Min(width, maxWidth));
			height = Math.Max(minHeight, Math.Min(height, maxHeight));
			Size = new Size(width, height);
			_lastPanelSize = Size;
		}

		/// <summary>确保浮层尺寸有效，缺省值回退到 DefaultWidth/DefaultHeight。</summary>
		private void EnsureLastPanelSize()
		{
			// Any non-positive dimension discards the stored size.
			if (_lastPanelSize.Width > 0 && _lastPanelSize.Height > 0)
			{
				return;
			}
			_lastPanelSize = new Size(Scale(DefaultWidth), Scale(DefaultHeight));
		}

		/// <summary>
		/// 设置「旧编码」列标题。
		/// </summary>
		/// <param name="caption">列标题文本。</param>
		public void SetFormerIdColumnCaption(string caption)
		{
			_oldQuotaCodeColumn.Caption = caption ?? lang_setting.com_Empty;
		}

		/// <summary>
		/// 设置「新编码」列标题。
		/// </summary>
		/// <param name="caption">列标题文本。</param>
		public void SetRealIdColumnCaption(string caption)
		{
			_newQuotaCodeColumn.Caption = caption ?? lang_setting.com_Empty;
		}

		/// <summary>
		/// 设置「QuotaName」列标题。
		/// </summary>
		/// <param name="caption">列标题文本。</param>
		public void SetQuotaNameColumnCaption(string caption)
		{
			_qutoaNameColumn.Caption = caption ?? lang_setting.com_Empty;
		}

		/// <summary>
		/// 设置旧编码标记文本，在旧编码单元格前绘制（本地化占位）。
		/// </summary>
		public void SetFormerMarkText(string markText)
		{
			_formerMarkText = markText ?? lang_setting.com_Empty;
			_gridView.Invalidate();
		}

		/// <summary>
		/// 设置当前会话搜索框关键词。
		/// </summary>
		public void SetSearchKeyword(string keyword)
		{
			_searchKeyword = keyword ?? lang_setting.com_Empty;
			_gridView.Invalidate();
		}

		/// <summary>挂接浮层与网格失去焦点时的回调。</summary>
		public void AttachLostFocus(EventHandler handler)
		{
			LostFocus -= handler;
			LostFocus += handler;
			_gridControl.LostFocus -= handler;
			_gridControl.LostFocus += handler;
		}

		/// <summary>
		/// 清空命中行列表、无结果提示文案与关键词。
		/// </summary>
		public void ClearRows()
		{
			_bindingList.Clear();
			_emptyHint = lang_setting.com_Empty;
			_searchKeyword = lang_setting.com_Empty;
			// With the list just emptied, no row qualifies, so the former code column is hidden.
			UpdateFormerIdColumnVisibility(_searchKeyword);
			_gridView.RefreshData();
		}

		/// <summary>
		/// 追加一页命中行（跳过空行与无 QuotaId 的行）。
		/// </summary>
		/// <param name="hits">本页命中集合。</param>
		public void AppendHits(IEnumerable<ProRespSdataSearchHit> hits)
		{
			if (hits == null)
			{
				return;
			}
			// Column visibility is not recomputed here; RefreshHits does that after a page has
			// been appended.
			foreach (ProRespSdataSearchHit hit in hits)
			{
				// Skipping rows without QuotaId means every row has one, which the double-click
				// and former-code drawing also require.
				if (hit == null || string.IsNullOrEmpty(hit.QuotaId))
				{
					continue;
				}
				_bindingList.Add(new EVRIVOQuotaSearchHitRow
				{
					QuotaId = hit.QuotaId,
					RealId = hit.RealId,
					MatchId = hit.MatchId,
					QuotaName = hit.QuotaName,
					DataState = hit.DataState,
					HasAuth = hit.HasAuth
				});
			}
		}

		/// <summary>
		/// 重设「旧编码」列可见性并刷新网格数据。
		/// </summary>
		public void RefreshHits()
		{
			UpdateFormerIdColumnVisibility(_searchKeyword);
			_gridView.RefreshData();
		}

		/// <summary>
		/// 判断末行是否可见（完全/部分），供滚动触发「加载更多」判定。
		/// </summary>
		/// <returns>行存在且末行完全或部分可见时返回 <see langword="true"/>。</returns>
		public bool IsLastRowVisible()
		{
			// With no rows, the load-more check never fires.
			if (_gridView.RowCount <= 0)
			{
				return false;
			}
			// Checks the row whose handle is RowCount - 1; a partly clipped row also counts.
			DevExpress.XtraGrid.Views.Grid.RowVisibleState visible = _gridView.IsRowVisible(_gridView.RowCount - 1);
			return visible == DevExpress.XtraGrid.Views.Grid.RowVisibleState.Visible || visible == DevExpress.XtraGrid.Views.Grid.RowVisibleState.Partially;
		}

		/// <summary>判断鼠标指针是否位于浮层自身边界框内。</summary>
		/// <returns>浮层可见且指针在屏幕坐标矩形内时返回 <see langword="true"/>。</returns>
		public bool IsPointerOver()
		{
			if (!Visible)
			{
				return false;
			}
			// Compares in screen coordinates against the control's full bounds.
			return RectangleToScreen(new Rectangle(Point.Empty, Size)).Contains(Control.MousePosition);
		}

		/// <summary>隐藏浮层。</summary>
		public void HidePanel()
		{
			Visible = false;
		}

		/// <summary>
		/// 将浮层挂到宿主容器，定位到 <paramref name="anchor"/> 正下方，
		/// 并把浮层尺寸截断到宿主可视区。
		/// </summary>
		/// <param name="anchor">锚点（输入控件本身）。</param>
		/// <param name="host">挂载宿主。</param>
		public void ShowBelow(Control anchor, Control host)
		{
			// PointToScreen on the anchor needs its handle, so the call returns silently before
			// the handle exists.
			if (anchor == null || host == null || !anchor.IsHandleCreated)
			{
				return;
			}
			if (host.InvokeRequired)
			{
				// Re-enters on the host's UI thread, since controls may only be added and moved
				// there.
				host.BeginInvoke(new Action(() => ShowBelow(anchor, host)));
				return;
			}

			if (!ReferenceEquals(Parent, host))
			{
				// Adding moves the panel to this host; re-adding to the same parent is skipped.
				host.Controls.Add(this);
			}

			// The screen point is the anchor's bottom-left corner plus the scaled margin, then
			// converted into host client coordinates.
			Point screenPos = anchor.PointToScreen(new Point(0, anchor.Height + Scale(SearchResultMargin)));
			Point clientPos = host.PointToClient(screenPos);
			// Coordinates are kept at least 1, so the panel never starts on or beyond the host's
			// top or left edge.
			if (clientPos.X < 1)
			{
				clientPos.X = 1;
			}
			if (clientPos.Y < 1)
			{
				clientPos.Y = 1;
			}

			int minWidth = Scale(MinWidth);
			int minHeight = Scale(MinHeight);
			EnsureLastPanelSize();
			int width = Math.Max(minWidth, _lastPanelSize.Width);
			int height = Math.Max(minHeight, _lastPanelSize.Height);
			// Example at 100% scale: host width 800, X 350, stored width 500 gives min(500,
			// max(240, 449)) = 449.
			width = Math.Min(width, Math.Max(minWidth, host.ClientSize.Width - clientPos.X - 1));
			height = Math.Min(height, Math.Max(minHeight, host.ClientSize.Height - clientPos.Y - 1));

			Bounds = new Rectangle(clientPos, new Size(width, height));
			// The clamped size is remembered, so later shows start from it and not from the larger
			// stored size.
			_lastPanelSize = Size;
			Visible = true;
			BringToFront();
		}

		/// <summary>
		/// Both scroll paths share one check; each call may raise RequestMore.
		/// </summary>
		private void _gridView_TopRowChanged(object sender, EventArgs e)
		{
			RequestMoreIfLastRowVisible();
		}

		private void _gridControl_MouseWheel(object sender, MouseEventArgs e)
		{
			RequestMoreIfLastRowVisible();
		}

		/// <summary>末行可见时触发加载更多。</summary>
		private void RequestMoreIfLastRowVisible()
		{
			// RowCount is the bound list count, while IsLastRowVisible checks the view rows.
			if (RowCount == 0 || !IsLastRowVisible())
			{
				return;
			}
			RequestMore?.Invoke(this, EventArgs.Empty);
		}

		private void _gridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
		{
			// The second click of a double click arrives with Clicks equal to 2; single clicks are
			// ignored.
			if (e.Clicks != 2)
			{
				return;
			}
			// Rows without QuotaId are never passed to the host.
			if (!(_gridView.GetRow(e.RowHandle) is EVRIVOQuotaSearchHitRow row) || string.IsNullOrEmpty(row.QuotaId))
			{
				return;
			}
			HitDoubleClick?.Invoke(this, row);
		}

		private void _gridView_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
		{
			// The hint is drawn only when the view has no rows and a hint text is set.
			if (_gridView.RowCount > 0 || string.IsNullOrEmpty(_emptyHint))
			{
				return;
			}
			// Default drawing paints the empty background first, and the hint is then overlaid in
			// gray, centered in both directions.
			e.DefaultDraw();
			StringFormat sf = new StringFormat
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			};
			e.Cache.DrawString(_emptyHint, e.Appearance.Font, e.Cache.GetSolidBrush(Color.Gray), e.Bounds, sf);
		}

		private void _gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			// Only the name and former code columns are custom drawn; the code column keeps
			// default drawing.
			if (ReferenceEquals(e.Column, _qutoaNameColumn))
			{
				DrawQuotaNameCell(e);
				return;
			}
			if (ReferenceEquals(e.Column, _oldQuotaCodeColumn))
			{
				DrawFormerQuotaCodeCell(e);
			}
		}

		/// <summary>
		/// 按命中行重设「旧编码」列可见性：存在匹配旧编码且新旧编码不同的行时可见。
		/// </summary>
		/// <param name="searchKeyword">当前搜索关键词。</param>
		private void UpdateFormerIdColumnVisibility(string searchKeyword)
		{
			if (_oldQuotaCodeColumn == null)
			{
				return;
			}
			// Visible when a row has MatchId set, a RealId different from the keyword and a RealId
			// different from its QuotaId. Example: keyword "A1", row RealId "B2", QuotaId "A1",
			// MatchId true shows the column.
			bool hasMatchedOldRow = _bindingList.Any(r => r.MatchId && searchKeyword != r.RealId && r.RealId != r.QuotaId);
			_oldQuotaCodeColumn.Visible = hasMatchedOldRow;
		}

		private void DrawQuotaNameCell(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			if (!(_gridView.GetRow(e.RowHandle) is EVRIVOQuotaSearchHitRow row))
			{
				return;
			}
			// Rows with HasAuth 1 and any other data state keep default drawing; only these two
			// cases get an icon.
			if (row.HasAuth == 1 && row.DataState != EVRIVOBaseIDDataKey._FIXCOUNT0YEARERROR)
			{
				return;
			}
			SvgImage fixCountIcon = EVRIVOStopColor.qstatus_fixcount_48;
			SvgImage zeroYearDateErrorIcon = EVRIVOStopColor.qstatus_fixcount0yearerror_48;
			SvgImage hkZeroYearDateErrorIcon = EVRIVOStopColor.qstatus_fixcount0yearerror_hk_48;
			// If any icon resource is missing, the cell falls back to default drawing.
			if (fixCountIcon == null || zeroYearDateErrorIcon == null || hkZeroYearDateErrorIcon == null)
			{
				return;
			}
			// HasAuth other than 1 always uses the fix-count icon, even when in the error state.
			// The zero-year icon, with its HK variant under the HK API code, is used only with
			// HasAuth 1.
			SvgImage icon = fixCountIcon;
			bool limitedZeroYearDateError = row.HasAuth == 1 && row.DataState == EVRIVOBaseIDDataKey._FIXCOUNT0YEARERROR;
			if (limitedZeroYearDateError)
			{
				icon = EVRIVOBaseLang.ApiCode == EVRIVOBaseVariable._ApiHK ? hkZeroYearDateErrorIcon : zeroYearDateErrorIcon;
			}
			// Handled suppresses default drawing, so the background must be filled here.
			e.Handled = true;
			Rectangle bounds = e.Bounds;
			e.Cache.FillRectangle(e.Appearance.GetBackBrush(e.Cache), bounds);
			int iconWidth = Scale(SearchHitIconWidth);
			int iconHeight = Scale(SearchHitIconHeight);
			if (EVRIVOBaseLang.ApiCode == EVRIVOBaseVariable._ApiHK && limitedZeroYearDateError)
			{
				// The HK icon is wider and flatter: 16x16 at 100% scale becomes 24x10 through
				// integer division.
				iconWidth = iconWidth * 3 / 2;
				iconHeight = iconHeight * 2 / 3;
			}
			int iconX = bounds.X + Scale(SearchHitIconGap);
			int iconY = bounds.Y + Math.Max(0, (bounds.Height - iconHeight) / 2);
			Rectangle iconBounds = new Rectangle(iconX, iconY, iconWidth, iconHeight);
			e.Cache.DrawSvgImage(icon, iconBounds, null);

			// Falls back to the grid's display text when the row has no name.
			string title = string.IsNullOrEmpty(row.QuotaName) ? e.DisplayText : row.QuotaName;
			if (string.IsNullOrEmpty(title))
			{
				return;
			}
			int textLeft = iconBounds.Right + Scale(SearchHitIconGap);
			// Text starts one gap to the right of the icon; width is clamped at 0 for narrow
			// cells.
			Rectangle textBounds = new Rectangle(textLeft, bounds.Y, Math.Max(0, bounds.Right - textLeft), bounds.Height);
			DrawCellHighlightedText(e, textBounds, title, _searchKeyword, null);
		}

		/// <summary>
		/// 绘制「旧编码」列单元格：有旧编码时先绘制标记徽标，再绘制旧编码文本。
		/// </summary>
		private void DrawFormerQuotaCodeCell(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			// Handled is set before the row check, so rows without a match show only an empty
			// background.
			e.Handled = true;
			e.Cache.FillRectangle(e.Appearance.GetBackBrush(e.Cache), e.Bounds);
			if (!(_gridView.GetRow(e.RowHandle) is EVRIVOQuotaSearchHitRow row) || !row.MatchId || string.IsNullOrEmpty(row.QuotaId))
			{
				return;
			}
			string formerQuotaCode = row.QuotaId;
			Rectangle bounds = e.Bounds;
			string badgeText = _formerMarkText;
			Font markFont = e.Appearance.Font;
			// The badge font is one point smaller than the cell font, but never below 7 pt; it is
			// disposed in the outer finally.
			Font badgeFont = new Font(markFont.FontFamily, Math.Max(7f, markFont.Size - 1f), FontStyle.Regular);
			try
			{
				SizeF labelSize = e.Cache.CalcTextSize(badgeText, badgeFont);
				// Badge size is the measured text plus 6 px width and 3 px height padding, with
				// minimums of 16 and 14 px.
				int badgeWidth = Math.Max(Scale(16), (int) Math.Ceiling(labelSize.Width) + Scale(6));
				int badgeHeight = Math.Max(Scale(14), (int) Math.Ceiling(labelSize.Height) + Scale(3));
				int badgeX = bounds.X + Scale(SearchResultMargin);
				int badgeY = bounds.Y + (bounds.Height - badgeHeight) / 2;
				Rectangle badgeBounds = new Rectangle(badgeX, badgeY, badgeWidth, badgeHeight);
				e.Cache.DrawRoundedRectangle(FormerQuotaCodeMarkColor, 1, badgeBounds, new CornerRadius(3));
				// The appearance is cloned so the badge font and color don't change the grid's
				// shared appearance; the clone is disposed after drawing.
				AppearanceObject badgeAppearance = (AppearanceObject) e.Appearance.Clone();
				try
				{
					badgeAppearance.Font = badgeFont;
					badgeAppearance.ForeColor = FormerQuotaCodeMarkColor;
					badgeAppearance.TextOptions.HAlignment = HorzAlignment.Center;
					badgeAppearance.TextOptions.VAlignment = VertAlignment.Center;
					badgeAppearance.Options.UseTextOptions = true;
					badgeAppearance.DrawString(e.Cache, badgeText, badgeBounds);
				}
				finally
				{
					badgeAppearance.Dispose();
				}

				// Text begins one margin after the badge and stops one margin before the cell's
				// right edge.
				Rectangle textBounds = new Rectangle(badgeX + badgeWidth + Scale(SearchResultMargin), bounds.Y, bounds.Right - badgeX - badgeWidth - Scale(SearchResultMargin * 2), bounds.Height);
				DrawCellHighlightedText(e, textBounds, formerQuotaCode, _searchKeyword);
			}
			finally
			{
				badgeFont.Dispose();
			}
		}

		/// <summary>在指定区域内左对齐、垂直居中绘制单元格文本。</summary>
		private static void DrawCellHighlightedText(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e, Rectangle bounds, string text, string keyword, Font font = null)
		{
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			// A cloned appearance carries the optional font and alignment without altering the
			// cell's own appearance.
			AppearanceObject textAppearance = (AppearanceObject) e.Appearance.Clone();
			try
			{
				if (font != null)
				{
					textAppearance.Font = font;
				}
				textAppearance.TextOptions.HAlignment = HorzAlignment.Near;
				textAppearance.TextOptions.VAlignment = VertAlignment.Center;
				textAppearance.Options.UseTextOptions = true;
				textAppearance.DrawString(e.Cache, text, bounds);
			}
			finally
			{
				textAppearance.Dispose();
			}
		}

		/// <summary>
		/// Returns non-overlapping, case-insensitive occurrences as start and length; "abAB" with
		/// "ab" gives (0,2) and (2,2). An empty keyword returns no matches, which also stops
		/// IndexOf from matching at the same position forever.
		/// </summary>
		private static List<TextMatchSpan> GetCaseInsensitiveMatches(string text, string keyword)
		{
			List<TextMatchSpan> matches = new List<TextMatchSpan>();
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(keyword))
			{
				return matches;
			}
			int searchStart = 0;
			int matchIndex;
			while ((matchIndex = text.IndexOf(keyword, searchStart, StringComparison.OrdinalIgnoreCase)) >= 0)
			{
				matches.Add(new TextMatchSpan(matchIndex, keyword.Length));
				searchStart = matchIndex + keyword.Length;
			}
			return matches;
		}

		/// <summary>将未缩放的基准像素转换为当前 DPI 下的实际像素（取整）。</summary>
		private int Scale(int value) => (int) Math.Round(value * ScaleDPI.ScaleFactor.Width);

		/// <summary>
		/// 释放资源。
		/// </summary>
		/// <param name="disposing">是否释放托管资源。</param>
		protected override void Dispose(bool disposing)
		{
			// _components holds container-owned components; child controls are disposed by the
			// base class.
			if (disposing)
			{
				_components?.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree: the panel fills this control and the grid fills the panel. It
		/// defines three read-only, unsortable columns bound by field name to RealId, QuotaName and
		/// QuotaId, and wires the grid events this class handles.
		/// </summary>
		private void InitializeComponent()
		{
			_panelSearchList = new PanelControl();
			_gridControl = new DevExpress.XtraGrid.GridControl();
			_gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			_newQuotaCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			_qutoaNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			_oldQuotaCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			((ISupportInitialize) _panelSearchList).BeginInit();
			_panelSearchList.SuspendLayout();
			((ISupportInitialize) _gridControl).BeginInit();
			((ISupportInitialize) _gridView).BeginInit();
			SuspendLayout();
			// 
			// _panelSearchList
			// 
			_panelSearchList.Controls.Add(_gridControl);
			_panelSearchList.Dock = DockStyle.Fill;
			_panelSearchList.Location = new Point(0, 0);
			_panelSearchList.LookAndFeel.SkinName = "WXI";
			_panelSearchList.LookAndFeel.UseDefaultLookAndFeel = false;
			_panelSearchList.Name = "_panelSearchList";
			_panelSearchList.Padding = new Padding(3);
			_panelSearchList.Size = new Size(583, 327);
			_panelSearchList.TabIndex = 0;
			// 
			// _gridControl
			// 
			_gridControl.Dock = DockStyle.Fill;
			_gridControl.EmbeddedNavigator.Margin = new Padding(4);
			_gridControl.Location = new Point(5, 5);
			_gridControl.MainView = _gridView;
			_gridControl.Name = "_gridControl";
			_gridControl.Size = new Size(573, 317);
			_gridControl.TabIndex = 0;
			_gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { _gridView });
			_gridControl.MouseWheel += _gridControl_MouseWheel;
			// 
			// _gridView
			// 
			_gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			_gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { _newQuotaCodeColumn, _qutoaNameColumn, _oldQuotaCodeColumn });
			_gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			_gridView.GridControl = _gridControl;
			_gridView.Name = "_gridView";
			_gridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
			_gridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
			_gridView.OptionsBehavior.Editable = false;
			_gridView.OptionsCustomization.AllowFilter = false;
			_gridView.OptionsCustomization.AllowSort = false;
			_gridView.OptionsMenu.EnableColumnMenu = false;
			_gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			_gridView.OptionsView.ShowGroupPanel = false;
			_gridView.OptionsView.ShowIndicator = false;
			_gridView.RowClick += _gridView_RowClick;
			_gridView.CustomDrawCell += _gridView_CustomDrawCell;
			_gridView.TopRowChanged += _gridView_TopRowChanged;
			_gridView.CustomDrawEmptyForeground += _gridView_CustomDrawEmptyForeground;
			// 
			// _newQuotaCodeColumn
			// 
			_newQuotaCodeColumn.Caption = "编码";
			_newQuotaCodeColumn.FieldName = "RealId";
			_newQuotaCodeColumn.MinWidth = 90;
			_newQuotaCodeColumn.Name = "_newQuotaCodeColumn";
			_newQuotaCodeColumn.OptionsColumn.AllowEdit = false;
			_newQuotaCodeColumn.OptionsColumn.FixedWidth = true;
			_newQuotaCodeColumn.OptionsFilter.AllowFilter = false;
			_newQuotaCodeColumn.Visible = true;
			_newQuotaCodeColumn.VisibleIndex = 0;
			_newQuotaCodeColumn.Width = 90;
			// 
			// _qutoaNameColumn
			// 
			_qutoaNameColumn.Caption = "名称";
			_qutoaNameColumn.FieldName = "QuotaName";
			_qutoaNameColumn.MinWidth = 240;
			_qutoaNameColumn.Name = "_qutoaNameColumn";
			_qutoaNameColumn.OptionsColumn.AllowEdit = false;
			_qutoaNameColumn.OptionsColumn.ShowInCustomizationForm = false;
			_qutoaNameColumn.OptionsColumn.ShowInExpressionEditor = false;
			_qutoaNameColumn.OptionsFilter.AllowFilter = false;
			_qutoaNameColumn.OptionsFilter.AllowInHeaderSearch = DefaultBoolean.False;
			_qutoaNameColumn.Visible = true;
			_qutoaNameColumn.VisibleIndex = 1;
			_qutoaNameColumn.Width = 323;
			// 
			// _oldQuotaCodeColumn
			// 
			_oldQuotaCodeColumn.Caption = "旧编码";
			_oldQuotaCodeColumn.FieldName = "QuotaId";
			_oldQuotaCodeColumn.MinWidth = 120;
			_oldQuotaCodeColumn.Name = "_oldQuotaCodeColumn";
			_oldQuotaCodeColumn.OptionsColumn.AllowEdit = false;
			_oldQuotaCodeColumn.OptionsColumn.FixedWidth = true;
			_oldQuotaCodeColumn.OptionsFilter.AllowFilter = false;
			_oldQuotaCodeColumn.Visible = true;
			_oldQuotaCodeColumn.VisibleIndex = 2;
			_oldQuotaCodeColumn.Width = 140;
			// 
			// EVRIVOQuotaSearchResultsPanel
			// 
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			Controls.Add(_panelSearchList);
			DoubleBuffered = true;
			LookAndFeel.SkinName = "WXI";
			LookAndFeel.UseDefaultLookAndFeel = false;
			Name = "EVRIVOQuotaSearchResultsPanel";
			Size = new Size(583, 327);
			((ISupportInitialize) _panelSearchList).EndInit();
			_panelSearchList.ResumeLayout(false);
			((ISupportInitialize) _gridControl).EndInit();
			((ISupportInitialize) _gridView).EndInit();
			ResumeLayout(false);
		}
	}
}
