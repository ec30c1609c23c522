// Stand-in for Excel as the host of a COM add-in (not part of the product): creates the in-memory Excel of
// stubs/NetOffice with a new workbook (or opens the workbook file given on the command line), creates the add-in from
// its ProgId, connects it, shows the ribbon XML it returns (tab, groups, buttons, menus) with the labels, images,
// enabled and visible states its callbacks answer, calls its onAction callbacks by name, and shows the active sheet as
// an editable grid whose current cell and selection are Excel's ActiveCell and Selection; a cell with a comment has a
// red corner, a tooltip and shows it in the side pane. The sheet tabs end with a "+" tab that adds a worksheet.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using NetOffice.OfficeApi;
using NetOffice.Tools;
using Excel = NetOffice.ExcelApi;

namespace ExcelHost
{
    /// <summary>
    /// A half-second timer, and each edit or command, make the form read the in-memory Excel again,
    /// where Excel redraws when a sheet changes; the add-in's callbacks are found by name among its
    /// public methods through reflection.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var excel = new Excel.Application();
            if (args.Length > 0) excel.Workbooks.Open(args[0]);
            else excel.Workbooks.Add();
            Application.Run(new HostForm(excel));
        }
    }

    internal class HostForm : Form
    {
        private static readonly XNamespace Ns = "http://schemas.microsoft.com/office/2009/07/customui";
        private readonly Excel.Application _excel;
        private readonly RibbonUI _ribbonUI = new RibbonUI();
        private readonly List<(XElement El, object Ui)> _controls = new List<(XElement, object)>();
        private readonly Label _tabLabel = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold) };
        private readonly FlowLayoutPanel _ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 142, WrapContents = false, AutoScroll = true };
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false, RowHeadersWidth = 64, ShowCellToolTips = true, SelectionMode = DataGridViewSelectionMode.CellSelect,
        };
        private readonly ToolStrip _sheetTabs = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
        private readonly TextBox _commentPane = new TextBox { Dock = DockStyle.Right, Width = 260, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly Timer _timer = new Timer { Interval = 500 };
        private object _addin;
        private Excel.Worksheet _shown;
        private Excel.Worksheet _editSheet;
        private string _lastAddress;
        private bool _syncing;

        public HostForm(Excel.Application excel)
        {
            _excel = excel;
            Text = "ExcelHost";
            Size = new Size(1200, 760);
            Controls.Add(_grid);
            Controls.Add(_commentPane);
            Controls.Add(_sheetTabs);
            Controls.Add(_ribbon);
            Controls.Add(_tabLabel);
            _grid.CellValueNeeded += (s, e) => e.Value = Shown(Cell(e.RowIndex, e.ColumnIndex));
            // A typed value goes to the sheet it was typed on, and the grid is read again only after the grid has
            // finished its commit (moving the current cell inside it would leave the typed text to another cell).
            _grid.CellBeginEdit += (s, e) => _editSheet = Sheet;
            _grid.CellValuePushed += (s, e) =>
            {
                _editSheet.Cells[e.RowIndex + 1, e.ColumnIndex + 1].Value = e.Value;
                BeginInvoke((Action)SyncFromExcel);
            };
            _grid.CellToolTipTextNeeded += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) e.ToolTipText = Cell(e.RowIndex, e.ColumnIndex).Comment?.Text(); };
            _grid.CellPainting += PaintCommentMarker;
            _grid.RowPostPaint += (s, e) => TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                _grid.Font, new Rectangle(e.RowBounds.X, e.RowBounds.Y, _grid.RowHeadersWidth, e.RowBounds.Height), Color.Black);
            _grid.SelectionChanged += (s, e) => PushSelection();
            _timer.Tick += (s, e) => { if (!_grid.IsCurrentCellInEditMode) SyncFromExcel(); };
            LocationChanged += (s, e) => TellBounds();
            SizeChanged += (s, e) => TellBounds();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Real Excel's Hwnd can only be read; here the form's handle is written into the
            // in-memory Excel.
            _excel.Hwnd = Handle.ToInt32();
            TellBounds();
            SyncFromExcel();
            try
            {
                LoadAddin();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString(), "Add-in not loaded", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            _timer.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            _timer.Stop();
            if (_addin is IDTExtensibility2 ext)
            {
                Array custom = new object[0];
                try
                {
                    ext.OnBeginShutdown(ref custom);
                    ext.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
            base.OnFormClosing(e);
        }

        /// <summary>As COM does for Excel: the class with the ProgId is created, connected, asked for its ribbon and told that the ribbon loaded.</summary>
        private void LoadAddin()
        {
            var settings = ConfigurationManager.AppSettings;
            var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["addinAssembly"]));
            // The add-in is found by the ProgId attribute on a type of the assembly named in the
            // app settings, not through the registry as Excel finds it.
            var type = assembly.GetExportedTypes().First(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == settings["addinProgId"]);
            _addin = Activator.CreateInstance(type);
            // Excel passes a COMAddIn object as the third argument of OnConnection; here the
            // add-in is passed itself.
            Array custom = new object[0];
            ((IDTExtensibility2)_addin).OnConnection(_excel, ext_ConnectMode.ext_cm_Startup, _addin, ref custom);
            ((IDTExtensibility2)_addin).OnStartupComplete(ref custom);
            var ui = XDocument.Parse(((IRibbonExtensibility)_addin).GetCustomUI("Microsoft.Excel.Workbook"));
            BuildRibbon(ui);
            _ribbonUI.Invalidated += id => { if (!IsDisposed) BeginInvoke((Action)(() => RefreshRibbon(id))); };
            var onLoad = (string)ui.Root.Attribute("onLoad");
            if (onLoad != null) Call(onLoad, false, _ribbonUI);
            RefreshRibbon(null);
        }

        private object Call(string method, bool showError, params object[] args)
        {
            try
            {
                return _addin.GetType().GetMethod(method).Invoke(_addin, args);
            }
            catch (TargetInvocationException ex)
            {
                Console.Error.WriteLine(method + ": " + ex.InnerException);
                if (showError) MessageBox.Show(this, ex.InnerException.ToString(), method, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private void BuildRibbon(XDocument ui)
        {
            foreach (var tab in ui.Descendants(Ns + "tab"))
            {
                _controls.Add((tab, _tabLabel));
                foreach (var group in tab.Elements(Ns + "group"))
                {
                    var box = new GroupBox { Height = 112 };
                    var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                    box.Controls.Add(flow);
                    _ribbon.Controls.Add(box);
                    _controls.Add((group, box));
                    FlowLayoutPanel column = null;
                    // Each child of a group other than a menu becomes a plain button, and a menu's
                    // children become items one level deep, where Excel draws separators,
                    // checkboxes, galleries and nested menus as their own kinds.
                    foreach (var item in group.Elements())
                    {
                        var button = new RibbonButton { AutoSize = true, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText };
                        button.FlatAppearance.BorderSize = 0;
                        if ((string)item.Attribute("size") == "large")
                        {
                            button.TextImageRelation = TextImageRelation.ImageAboveText;
                            button.TextAlign = ContentAlignment.BottomCenter;
                            button.MinimumSize = new Size(64, 70);
                            flow.Controls.Add(button);
                            column = null;
                        }
                        else
                        {
                            if (column == null || column.Controls.Count == 3)
                            {
                                column = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
                                flow.Controls.Add(column);
                            }
                            column.Controls.Add(button);
                        }
                        _controls.Add((item, button));
                        if (item.Name == Ns + "menu")
                        {
                            var menu = new ContextMenuStrip();
                            foreach (var sub in item.Elements())
                            {
                                var menuItem = new ToolStripMenuItem();
                                menuItem.Click += (s, e) => OnAction(sub);
                                menu.Items.Add(menuItem);
                                _controls.Add((sub, menuItem));
                            }
                            button.Click += (s, e) => menu.Show(button, 0, button.Height);
                        }
                        else
                        {
                            button.Click += (s, e) => OnAction(item);
                        }
                    }
                }
            }
        }

        /// <summary>Reads the callbacks again for one control (or all, id null), as Office does after Invalidate/InvalidateControl.</summary>
        private void RefreshRibbon(string id)
        {
            foreach (var (el, ui) in _controls.Where(c => id == null || (string)c.El.Attribute("id") == id))
            {
                var control = new RibbonControl((string)el.Attribute("id"), (string)el.Attribute("tag") ?? "");
                var label = (Get(el, "getLabel", control) as string ?? (string)el.Attribute("label") ?? "").TrimEnd();
                var image = Get(el, "getImage", control) as Image;
                var enabled = Get(el, "getEnabled", control) as bool? ?? (string)el.Attribute("enabled") != "false";
                var visible = Get(el, "getVisible", control) as bool? ?? (string)el.Attribute("visible") != "false";
                if (el.Name == Ns + "menu") label += " \u25BE";
                if (ui is ToolStripItem item)
                {
                    item.Text = label;
                    item.Image = image;
                    item.Enabled = enabled;
                    item.Visible = visible;
                }
                else if (ui is Control c)
                {
                    c.Text = label;
                    c.Enabled = enabled;
                    c.Visible = visible;
                    if (c is Button b) b.Image = image;
                }
            }
            // Each group as wide as what it shows now.
            foreach (GroupBox box in _ribbon.Controls) box.Width = box.Controls[0].GetPreferredSize(Size.Empty).Width + 12;
        }

        private object Get(XElement el, string attribute, IRibbonControl control)
        {
            var method = (string)el.Attribute(attribute);
            return method == null ? null : Call(method, false, control);
        }

        private void OnAction(XElement el)
        {
            var method = (string)el.Attribute("onAction");
            if (method == null) return;
            // As Excel ends the cell entry before a command runs, the add-in sees the typed value.
            _grid.EndEdit();
            Call(method, true, new RibbonControl((string)el.Attribute("id"), (string)el.Attribute("tag") ?? ""));
            SyncFromExcel();
        }

        private void TellBounds()
        {
            _excel.Left = Left;
            _excel.Top = Top;
            _excel.Width = Width;
        }

        private Excel.Worksheet Sheet => _excel.ActiveSheet as Excel.Worksheet;

        private Excel.Range Cell(int row, int column) => Sheet.Cells[row + 1, column + 1];

        private static object Shown(Excel.Range cell)
        {
            var value = cell.Value;
            // Dates show as yyyy-MM-dd and other values as they are, where Excel shows each cell
            // by its number format.
            return value is DateTime d ? d.ToString("yyyy-MM-dd") : value ?? cell.Formula;
        }

        private static string ColumnName(int col)
        {
            var name = "";
            for (; col > 0; col = (col - 1) / 26) name = (char)('A' + (col - 1) % 26) + name;
            return name;
        }

        private void PaintCommentMarker(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || Cell(e.RowIndex, e.ColumnIndex).Comment == null) return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            var r = e.CellBounds;
            e.Graphics.FillPolygon(Brushes.Red, new[] { new Point(r.Right - 7, r.Top), new Point(r.Right - 1, r.Top), new Point(r.Right - 1, r.Top + 6) });
            e.Handled = true;
        }

        /// <summary>The grid's selection becomes Excel's Selection (its top-left cell the ActiveCell).</summary>
        private void PushSelection()
        {
            if (_syncing || Sheet == null) return;
            var cells = _grid.SelectedCells.Cast<DataGridViewCell>().ToList();
            if (cells.Count == 0) return;
            var sheet = Sheet;
            // Cells picked apart with Ctrl become one rectangle spanning them all, so B2 and D5
            // give B2:D5, where Excel keeps separate areas.
            var range = sheet.Range(sheet.Cells[cells.Min(c => c.RowIndex) + 1, cells.Min(c => c.ColumnIndex) + 1],
                                    sheet.Cells[cells.Max(c => c.RowIndex) + 1, cells.Max(c => c.ColumnIndex) + 1]);
            range.Select();
            _lastAddress = range.Address;
            ShowComment();
        }

        private void ShowComment()
        {
            var cell = _excel.ActiveCell;
            _commentPane.Text = cell == null ? "" : cell.Address.Replace("$", "") + Environment.NewLine + cell.Comment?.Text();
        }

        /// <summary>Shows what Excel holds now: sheet tabs, the active sheet, its size and selection.</summary>
        private void SyncFromExcel()
        {
            var sheet = Sheet;
            if (sheet == null) return;
            _syncing = true;
            try
            {
                var sheets = _excel.ActiveWorkbook.Worksheets.Cast<Excel.Worksheet>().ToList();
                if (!sheets.Select(w => w.Name).Concat(new[] { "+" }).SequenceEqual(_sheetTabs.Items.Cast<ToolStripItem>().Select(i => i.Text)))
                {
                    _sheetTabs.Items.Clear();
                    foreach (var w in sheets)
                        _sheetTabs.Items.Add(new ToolStripButton(w.Name, null, (s, e) => { w.Activate(); SyncFromExcel(); }));
                    _sheetTabs.Items.Add(new ToolStripButton("+", null, (s, e) => { _excel.ActiveWorkbook.Worksheets.Add(); SyncFromExcel(); }) { ToolTipText = "New sheet" });
                }
                foreach (ToolStripButton tab in _sheetTabs.Items) tab.Checked = tab.Text == sheet.Name;
                Text = "ExcelHost - " + _excel.ActiveWorkbook.Name + " - " + sheet.Name;

                var last = Regex.Match(sheet.UsedRange.Address.Split(':').Last(), @"\$([A-Z]+)\$(\d+)");
                // The grid spans only the used range plus 20 rows and 5 columns, with at least 100
                // rows and 26 columns, not Excel's full sheet. A used range ending at $AB$250
                // gives 270 rows and 28 + 5 = 33 columns.
                int rows = Math.Max(int.Parse(last.Groups[2].Value) + 20, 100), cols = Math.Max(last.Groups[1].Value.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1) + 5, 26);
                if (_grid.ColumnCount != cols)
                {
                    _grid.ColumnCount = cols;
                    for (int c = 0; c < cols; c++) _grid.Columns[c].HeaderText = ColumnName(c + 1);
                }
                if (_grid.RowCount != rows) _grid.RowCount = rows;

                var selection = _excel.Selection as Excel.Range;
                if (selection != null && (sheet != _shown || selection.Address != _lastAddress))
                {
                    _lastAddress = selection.Address;
                    // Only the first area of a multi-area selection is drawn. If the rows spanned
                    // minus one, times the columns spanned minus one, reach 5000, no cells are
                    // marked beyond the current cell: A1:CV100 gives 99 × 99. Excel shows every
                    // selected cell.
                    var ends = selection.Address.Replace("$", "").Split(',')[0].Split(':');
                    int r2 = selection.Row, c2 = selection.Column;
                    var end = Regex.Match(ends.Last(), @"([A-Z]+)(\d+)");
                    if (end.Success) { r2 = int.Parse(end.Groups[2].Value); c2 = end.Groups[1].Value.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1); }
                    _grid.ClearSelection();
                    if (selection.Row <= rows && selection.Column <= cols)
                        _grid.CurrentCell = _grid[selection.Column - 1, selection.Row - 1];
                    for (int r = selection.Row; r <= Math.Min(r2, rows) && (r2 - selection.Row) * (c2 - selection.Column) < 5000; r++)
                        for (int c = selection.Column; c <= Math.Min(c2, cols); c++) _grid[c - 1, r - 1].Selected = true;
                }
                _shown = sheet;
                ShowComment();
                _grid.Invalidate();
            }
            catch (InvalidOperationException)
            {
                // The add-in's background work changed the sheet while it was read; the next tick reads it again.
            }
            finally
            {
                _syncing = false;
            }
        }

        /// <summary>A ribbon button: like Excel's it takes no keyboard focus, which stays with the sheet, so typing
        /// after a command goes into the active cell and Return does not run the command again.</summary>
        private class RibbonButton : Button
        {
            public RibbonButton() { SetStyle(ControlStyles.Selectable, false); }
        }
    }
}
