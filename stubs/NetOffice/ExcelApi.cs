// Stand-in for NetOffice.ExcelApi (the NetOffice wrapper of Excel's object model): an in-memory Excel.
// Workbooks hold worksheets; a worksheet holds a sparse cell dictionary keyed by (row, column);
// a Range is one or more rectangular areas of a sheet. Formulas are stored, not calculated.
// Workbooks.Open reads a workbook file with NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using NetOffice.ExcelApi.Enums;
using NetOffice.VBIDEApi;
using NP = NPOI.SS.UserModel;

namespace NetOffice.ExcelApi
{
    public class _Application : IDisposable
    {
        // Shared by every wrapper of the same Excel (the add-in wraps the host's Application).
        internal class State
        {
            public Workbooks Workbooks;
            public Workbook ActiveWorkbook;
            public bool ScreenUpdating = true, Interactive = true, Ready = true;
            public int Hwnd;
            public string Version = "16.0", ProductCode = "{" + Guid.Empty.ToString().ToUpper() + "}";
            public double Left, Top, Width = 800;
            public VBE VBE = new VBE();
            public Application_WorkbookOpenEventHandler WorkbookOpen;
        }
        internal State S;

        public Application Application => new Application(null, this);
        public Workbooks Workbooks => S.Workbooks;
        public Workbook ActiveWorkbook => S.ActiveWorkbook;
        public object ActiveSheet => S.ActiveWorkbook?.ActiveSheet;
        public Sheets Worksheets => S.ActiveWorkbook?.Worksheets;
        public Sheets Sheets => S.ActiveWorkbook?.Sheets;
        /// <summary>The active sheet's selected range (each sheet keeps its own, A1 at first).</summary>
        public object Selection => (ActiveSheet as Worksheet)?.Selection;
        public Range ActiveCell => (ActiveSheet as Worksheet)?.Selection[1, 1];
        public bool ScreenUpdating { get => S.ScreenUpdating; set => S.ScreenUpdating = value; }
        public bool Interactive { get => S.Interactive; set => S.Interactive = value; }
        public bool Ready { get => S.Ready; set => S.Ready = value; }
        public int Hwnd { get => S.Hwnd; set => S.Hwnd = value; }
        public string Version { get => S.Version; set => S.Version = value; }
        public string ProductCode { get => S.ProductCode; set => S.ProductCode = value; }
        public double Left { get => S.Left; set => S.Left = value; }
        public double Top { get => S.Top; set => S.Top = value; }
        public double Width { get => S.Width; set => S.Width = value; }
        public VBE VBE { get => S.VBE; set => S.VBE = value; }
        public void Dispose() { }
    }

    public class Application : _Application
    {
        /// <summary>A new Excel with no workbook open.</summary>
        public Application()
        {
            S = new State();
            S.Workbooks = new Workbooks(this);
        }

        /// <summary>Wraps another Application (what the host passes to OnConnection).</summary>
        public Application(object parentObject, object comProxy)
        {
            S = ((_Application)comProxy).S;
        }

        /// <summary>Handlers are kept in the shared state, so every wrapper of this Excel hears the same event.</summary>
        public event Application_WorkbookOpenEventHandler WorkbookOpenEvent { add => S.WorkbookOpen += value; remove => S.WorkbookOpen -= value; }
    }

    public delegate void Application_WorkbookOpenEventHandler(Workbook wb);

    public class Workbooks : IEnumerable<Workbook>
    {
        private readonly List<Workbook> _list = new List<Workbook>();
        internal readonly Application App;
        internal Workbooks(Application app) { App = app; }

        public int Count => _list.Count;

        /// <summary>A new workbook with one sheet; it becomes the active workbook.</summary>
        public Workbook Add()
        {
            var wb = new Workbook(App, "Book" + (_list.Count + 1));
            _list.Add(wb);
            wb.Worksheets.Add();
            wb.Activate();
            return wb;
        }

        /// <summary>Reads a workbook file (sheet names, values, formulas, comments); Path and Name come from the file;
        /// it becomes the active workbook, with the sheet that was active when it was saved.</summary>
        public Workbook Open(string filename)
        {
            var full = System.IO.Path.GetFullPath(filename);
            NP.IWorkbook file;
            using (var stream = System.IO.File.OpenRead(full)) file = NP.WorkbookFactory.Create(stream);
            var wb = new Workbook(App, System.IO.Path.GetFileName(full)) { Path = System.IO.Path.GetDirectoryName(full) };
            _list.Add(wb);
            for (int i = 0; i < file.NumberOfSheets; i++)
            {
                var sheet = file.GetSheetAt(i);
                var ws = wb.Worksheets.Append(sheet.SheetName);
                // Blank and error cells are left out.
                foreach (NP.IRow row in sheet)
                    foreach (var cell in row)
                    {
                        Cell At() => ws.GetOrAdd(cell.RowIndex + 1, cell.ColumnIndex + 1);
                        var type = cell.CellType;
                        // Only the formula text is kept, so such a cell's Value reads null here,
                        // whereas Excel returns the last calculated result.
                        if (type == NP.CellType.Formula) At().Formula = "=" + cell.CellFormula;
                        else if (type == NP.CellType.Numeric) At().Value = NP.DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                        else if (type == NP.CellType.String) At().Value = cell.StringCellValue;
                        else if (type == NP.CellType.Boolean) At().Value = cell.BooleanCellValue;
                    }
                foreach (var c in sheet.GetCellComments())
                    ws.GetOrAdd(c.Key.Row + 1, c.Key.Column + 1).Comment = new Comment { Body = c.Value.String.String };
            }
            ((Worksheet)wb.Worksheets.ElementAt(file.ActiveSheetIndex)).Activate();
            App.S.WorkbookOpen?.Invoke(wb);
            return wb;
        }

        public IEnumerator<Workbook> GetEnumerator() => _list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class _Workbook
    {
        internal Application Application;
        public string Name { get; set; }
        /// <summary>Folder the workbook was saved in; "" while unsaved.</summary>
        public string Path { get; set; } = "";
        public string FullName => Path == "" ? Name : System.IO.Path.Combine(Path, Name);
        public Sheets Worksheets { get; internal set; }
        public Sheets Sheets => Worksheets;
        public object ActiveSheet { get; internal set; }

        public void Activate() => Application.S.ActiveWorkbook = (Workbook)this;
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app, string name)
        {
            Application = app;
            Name = name;
            Worksheets = new Sheets(this);
        }
    }

    /// <summary>The worksheets of a workbook (only worksheets exist here).</summary>
    public class Sheets : IEnumerable<object>
    {
        private readonly List<Worksheet> _list = new List<Worksheet>();
        internal readonly Workbook Book;
        internal Sheets(Workbook book) { Book = book; }

        public int Count => _list.Count;

        /// <summary>Adds a worksheet before the active one and activates it, as Excel does.</summary>
        public object Add()
        {
            int i = 1;
            while (_list.Any(w => w.Name == "Sheet" + i)) i++;
            var added = new Worksheet(Book, "Sheet" + i);
            _list.Insert(Book.ActiveSheet is Worksheet act ? _list.IndexOf(act) : _list.Count, added);
            added.Activate();
            return added;
        }

        /// <summary>A worksheet added after the others (a workbook being read from its file).</summary>
        internal Worksheet Append(string name)
        {
            var added = new Worksheet(Book, name);
            _list.Add(added);
            return added;
        }

        public IEnumerator<object> GetEnumerator() => _list.Cast<object>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>What a cell holds.</summary>
    internal class Cell
    {
        public object Value;
        public string Formula;
        public Comment Comment;
        public bool IsEmpty => Value == null && Formula == null;
    }

    public class _Worksheet
    {
        public const int MaxRows = 1048576, MaxColumns = 16384;
        internal readonly Dictionary<(int Row, int Col), Cell> Data = new Dictionary<(int, int), Cell>();
        // Formats applied to areas, latest last: (area, property name, value).
        internal readonly List<(Area Area, string Prop, object Value)> Formats = new List<(Area, string, object)>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal Range Sel;
        internal Range Selection => Sel ?? (Sel = Cells[1, 1]);

        public string Name { get; set; }
        public Workbook Parent { get; internal set; }
        public bool EnableCalculation { get; set; } = true;
        public Names Names { get; } = new Names();
        public Comments Comments => new Comments(this);

        public Range Cells => new Range((Worksheet)this, RangeKind.Cells, new Area(1, 1, MaxRows, MaxColumns));
        public Range Rows => new Range((Worksheet)this, RangeKind.Rows, new Area(1, 1, MaxRows, MaxColumns));
        public Range Columns => new Range((Worksheet)this, RangeKind.Columns, new Area(1, 1, MaxRows, MaxColumns));
        /// <summary>From the first to the last stored cell (A1 on an empty sheet); the host sizes its grid by it.</summary>
        public Range UsedRange => Data.Count == 0 ? Cells[1, 1] : new Range((Worksheet)this, RangeKind.Cells,
            new Area(Data.Keys.Min(k => k.Row), Data.Keys.Min(k => k.Col), Data.Keys.Max(k => k.Row), Data.Keys.Max(k => k.Col)));

        /// <summary>NetOffice's method form of Worksheet.Range: an A1 address, or the area spanned by two cells/addresses.</summary>
        public Range Range(object cell1, object cell2 = null)
        {
            var r1 = ToRange(cell1);
            if (cell2 == null || cell2 == Type.Missing) return r1;
            var a = r1.Areas0[0].Union(ToRange(cell2).Areas0[0]);
            return new Range((Worksheet)this, RangeKind.Cells, a);
        }

        public Range get_Range(object cell1, object cell2 = null) => Range(cell1, cell2);

        private Range ToRange(object cell) => cell is Range r ? r : new Range((Worksheet)this, RangeKind.Cells, A1.ParseAreas(Convert.ToString(cell)).ToArray());

        public void Activate()
        {
            Parent.ActiveSheet = this;
            Parent.Activate();
        }

        internal Cell Get(int row, int col) => Data.TryGetValue((row, col), out var c) ? c : null;

        internal Cell GetOrAdd(int row, int col)
        {
            if (!Data.TryGetValue((row, col), out var c)) Data[(row, col)] = c = new Cell();
            return c;
        }

        internal object GetFormat(int row, int col, string prop)
        {
            for (int i = Formats.Count - 1; i >= 0; i--)
                if (Formats[i].Prop == prop && Formats[i].Area.Contains(row, col)) return Formats[i].Value;
            return null;
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(Workbook book, string name)
        {
            Parent = book;
            Name = name;
        }
    }

    /// <summary>A rectangle of cells, 1-based and inclusive.</summary>
    internal struct Area
    {
        public int R1, C1, R2, C2;
        public Area(int r1, int c1, int r2, int c2) { R1 = Math.Min(r1, r2); C1 = Math.Min(c1, c2); R2 = Math.Max(r1, r2); C2 = Math.Max(c1, c2); }
        public int Rows => R2 - R1 + 1;
        public int Cols => C2 - C1 + 1;
        public bool Contains(int r, int c) => r >= R1 && r <= R2 && c >= C1 && c <= C2;
        public Area Union(Area o) => new Area(Math.Min(R1, o.R1), Math.Min(C1, o.C1), Math.Max(R2, o.R2), Math.Max(C2, o.C2));
    }

    internal enum RangeKind { Cells, Rows, Columns }

    /// <summary>A1 addresses: parsing ("A1", "$B$2:C3", "A:C", "2:5", "Sheet1!A1", "A1,C3") and producing.</summary>
    internal static class A1
    {
        public static string ColumnName(int col)
        {
            var sb = new StringBuilder();
            for (; col > 0; col = (col - 1) / 26) sb.Insert(0, (char)('A' + (col - 1) % 26));
            return sb.ToString();
        }

        public static int ColumnNumber(string letters)
        {
            int n = 0;
            foreach (char ch in letters.ToUpperInvariant()) n = n * 26 + (ch - 'A' + 1);
            return n;
        }

        public static IEnumerable<Area> ParseAreas(string address)
        {
            foreach (var part0 in address.Split(','))
            {
                var part = part0.Trim();
                int bang = part.LastIndexOf('!');
                // The sheet name is dropped, so "Sheet2!A1" asked of Sheet1 gives Sheet1's A1
                // here. Excel raises an error for a reference to another sheet.
                if (bang >= 0) part = part.Substring(bang + 1);
                part = part.Replace("$", "");
                var ends = part.Split(':');
                var p1 = ParseRef(ends[0]);
                var p2 = ends.Length > 1 ? ParseRef(ends[1]) : p1;
                // A missing row means whole columns, a missing column whole rows.
                yield return new Area(p1.Row == 0 ? 1 : p1.Row, p1.Col == 0 ? 1 : p1.Col,
                                      p2.Row == 0 ? _Worksheet.MaxRows : p2.Row, p2.Col == 0 ? _Worksheet.MaxColumns : p2.Col);
            }
        }

        private static (int Row, int Col) ParseRef(string s)
        {
            int i = 0;
            while (i < s.Length && char.IsLetter(s[i])) i++;
            if (s.Length == 0 || (i < s.Length && !s.Substring(i).All(char.IsDigit)))
                throw new COMException("Invalid reference: " + s);
            // A row above 1048576 or a column past XFD is accepted here, while Excel rejects such
            // an address.
            return (i < s.Length ? int.Parse(s.Substring(i)) : 0, i > 0 ? ColumnNumber(s.Substring(0, i)) : 0);
        }

        public static string Address(Area a, bool rowAbs = true, bool colAbs = true)
        {
            string R(int r) => (rowAbs ? "$" : "") + r;
            string C(int c) => (colAbs ? "$" : "") + ColumnName(c);
            if (a.R1 == 1 && a.R2 == _Worksheet.MaxRows) return C(a.C1) + ":" + C(a.C2);
            if (a.C1 == 1 && a.C2 == _Worksheet.MaxColumns) return R(a.R1) + ":" + R(a.R2);
            var s = C(a.C1) + R(a.R1);
            return a.Rows == 1 && a.Cols == 1 ? s : s + ":" + C(a.C2) + R(a.R2);
        }
    }

    public class Range : IEnumerable<Range>
    {
        internal readonly Area[] Areas0;
        internal readonly RangeKind Kind;
        private Area First => Areas0[0];

        internal Range(Worksheet sheet, RangeKind kind, params Area[] areas)
        {
            Worksheet = sheet;
            Kind = kind;
            Areas0 = areas;
        }

        public Worksheet Worksheet { get; }

        public int Row => First.R1;
        public int Column => First.C1;
        public string Address => string.Join(",", Areas0.Select(a => A1.Address(a)));

        public int Count => Areas0.Sum(a => Kind == RangeKind.Rows ? a.Rows : Kind == RangeKind.Columns ? a.Cols : a.Rows * a.Cols);
        public object CountLarge => (long)Areas0.Sum(a => Kind == RangeKind.Rows ? a.Rows : Kind == RangeKind.Columns ? a.Cols : (long)a.Rows * a.Cols);

        public Range Cells => new Range(Worksheet, RangeKind.Cells, Areas0);

        /// <summary>Cell (rowIndex, columnIndex) counted from the range's top-left cell; may lie outside the range.</summary>
        public Range this[object rowIndex, object columnIndex]
        {
            get
            {
                int r = First.R1 + Convert.ToInt32(rowIndex) - 1;
                int c = First.C1 + (columnIndex is string s ? A1.ColumnNumber(s) : Convert.ToInt32(columnIndex)) - 1;
                return new Range(Worksheet, RangeKind.Cells, new Area(r, c, r, c));
            }
        }

        /// <summary>Ctrl+Up/Down from the top-left cell: to the edge of the current block, or to the next filled cell, or to the sheet edge.</summary>
        public Range End(XlDirection direction)
        {
            // Only xlDown goes down. Every other direction, xlToLeft and xlToRight included, moves
            // up the column here, whereas Excel moves along the row for those two.
            int d = direction == XlDirection.xlDown ? 1 : -1, r = Row, c = Column;
            bool Filled(int row) => Worksheet.Get(row, c)?.IsEmpty == false;
            if (r + d >= 1 && r + d <= _Worksheet.MaxRows)
            {
                if (Filled(r) && Filled(r + d))
                    while (r + d >= 1 && r + d <= _Worksheet.MaxRows && Filled(r + d)) r += d;
                else
                {
                    var beyond = Worksheet.Data.Where(p => p.Key.Col == c && (p.Key.Row - r) * d > 0 && !p.Value.IsEmpty).Select(p => p.Key.Row).ToList();
                    r = beyond.Count > 0 ? (d > 0 ? beyond.Min() : beyond.Max()) : (d > 0 ? _Worksheet.MaxRows : 1);
                }
            }
            return new Range(Worksheet, RangeKind.Cells, new Area(r, c, r, c));
        }

        private IEnumerable<(int Row, int Col)> CellKeys()
        {
            foreach (var a in Areas0)
                for (int r = a.R1; r <= a.R2; r++)
                    for (int c = a.C1; c <= a.C2; c++)
                        yield return (r, c);
        }

        // Stored cells inside the range, without walking empty space.
        private List<KeyValuePair<(int Row, int Col), Cell>> StoredCells()
            => Worksheet.Data.Where(p => Areas0.Any(a => a.Contains(p.Key.Row, p.Key.Col))).ToList();

        private object Read(bool value2)
        {
            var a = First;
            object One(int r, int c)
            {
                var v = Worksheet.Get(r, c)?.Value;
                return value2 && v is DateTime d ? d.ToOADate() : v;
            }
            if (a.Rows == 1 && a.Cols == 1) return One(a.R1, a.C1);
            var arr = (object[,])Array.CreateInstance(typeof(object), new[] { a.Rows, a.Cols }, new[] { 1, 1 });
            foreach (var p in Worksheet.Data)
                if (a.Contains(p.Key.Row, p.Key.Col)) arr[p.Key.Row - a.R1 + 1, p.Key.Col - a.C1 + 1] = One(p.Key.Row, p.Key.Col);
            return arr;
        }

        // An array goes into the first area from its top-left cell (a 1-D array fills a row); any other value goes into every cell.
        private void Write(object value)
        {
            if (value is Array arr && arr.Rank == 2)
            {
                var a = First;
                // Cells of the range beyond the array's size keep what they held here, while Excel
                // fills them with #N/A.
                int rows = Math.Min(arr.GetLength(0), a.Rows), cols = Math.Min(arr.GetLength(1), a.Cols);
                int lr = arr.GetLowerBound(0), lc = arr.GetLowerBound(1);
                for (int i = 0; i < rows; i++)
                    for (int j = 0; j < cols; j++)
                        Store(a.R1 + i, a.C1 + j, arr.GetValue(lr + i, lc + j));
            }
            else if (value is Array row && row.Rank == 1)
            {
                var a = First;
                // Only the range's first row is written here, while Excel writes the
                // one-dimensional array into each row of the range.
                for (int j = 0; j < Math.Min(row.Length, a.Cols); j++)
                    Store(a.R1, a.C1 + j, row.GetValue(row.GetLowerBound(0) + j));
            }
            else if (value == null || value as string == "") ClearContents();
            else
            {
                foreach (var k in CellKeys().ToList()) Store(k.Row, k.Col, value);
            }
        }

        // As Excel stores an entered value: numbers become double, "" empties the cell, "=..." is a formula,
        // numeric text becomes a number unless the cell is formatted as text ("@").
        private void Store(int r, int c, object v)
        {
            var cell = Worksheet.GetOrAdd(r, c);
            cell.Formula = null;
            cell.Value = null;
            if (v is string s)
            {
                // Text that reads as a date, time or percentage, or that has thousands separators,
                // stays text here. Excel converts it as if it were typed.
                if (s.Length > 1 && s[0] == '=') cell.Formula = s;
                else if (s.Length > 0 && (Worksheet.GetFormat(r, c, "NumberFormatLocal") as string) != "@"
                         && double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out var d)) cell.Value = d;
                else if (s.Length > 0) cell.Value = s;
            }
            else if (v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is float || v is decimal)
                cell.Value = Convert.ToDouble(v);
            else cell.Value = v;
            if (cell.IsEmpty && cell.Comment == null) Worksheet.Data.Remove((r, c));
        }

        public object Value { get => Read(false); set => Write(value); }
        public object Value2 { get => Read(true); set => Write(value); }

        /// <summary>The top-left cell's formula, or its constant as text.</summary>
        public object Formula
        {
            get { var cell = Worksheet.Get(Row, Column); return cell?.Formula ?? Convert.ToString(cell?.Value is DateTime d ? d.ToOADate() : cell?.Value, CultureInfo.InvariantCulture) ?? ""; }
            set => Write(value);
        }

        /// <summary>Formulas are kept as written (no A1/R1C1 reference translation).</summary>
        public object FormulaR1C1 { get => Formula; set => Formula = value; }

        /// <summary>True when every cell holds a formula, false when none does, null when mixed.</summary>
        public object HasFormula
        {
            get
            {
                long n = StoredCells().Count(p => p.Value.Formula != null);
                return n == 0 ? false : n == (long)CountLarge ? true : (object)null;
            }
        }

        /// <summary>The top-left cell's value as text.</summary>
        public object Text
        {
            get
            {
                // The number format and column width are ignored here, so a double shows in its
                // plain current-culture form. In Excel, Text is the displayed text, "####"
                // included.
                var v = Worksheet.Get(Row, Column)?.Value;
                return v is double d ? d.ToString(CultureInfo.CurrentCulture) : Convert.ToString(v) ?? "";
            }
        }

        /// <summary>
        /// These getters read only the top-left cell. Excel returns null when the cells of the
        /// range differ in that format.
        /// </summary>
        public object NumberFormatLocal { get => Worksheet.GetFormat(Row, Column, "NumberFormatLocal") ?? "General"; set => SetFormat("NumberFormatLocal", value); }
        public object HorizontalAlignment { get => Worksheet.GetFormat(Row, Column, "HorizontalAlignment") ?? XlHAlign.xlHAlignGeneral; set => SetFormat("HorizontalAlignment", value); }
        public object VerticalAlignment { get => Worksheet.GetFormat(Row, Column, "VerticalAlignment") ?? XlVAlign.xlVAlignBottom; set => SetFormat("VerticalAlignment", value); }
        public Interior Interior => new Interior(this);

        internal void SetFormat(string prop, object value)
        {
            foreach (var a in Areas0) Worksheet.Formats.Add((a, prop, value));
        }

        internal object GetFormat(string prop) => Worksheet.GetFormat(Row, Column, prop);

        /// <summary>Width of the first column, in characters (Excel's default 8.43).</summary>
        public object ColumnWidth
        {
            // Only the first column's width is read. Excel returns null when the columns of the
            // range have different widths.
            get => Worksheet.ColumnWidths.TryGetValue(Column, out var w) ? w : 8.43;
            set { foreach (var a in Areas0) for (int c = a.C1; c <= a.C2; c++) Worksheet.ColumnWidths[c] = Convert.ToDouble(value); }
        }

        /// <summary>Sets each column's width to its longest text (whole columns are measured).</summary>
        public object AutoFit()
        {
            foreach (var a in Areas0)
                for (int c = a.C1; c <= a.C2; c++)
                {
                    int col = c;
                    var lens = Worksheet.Data.Where(p => p.Key.Col == col && (Kind == RangeKind.Columns || a.Contains(p.Key.Row, p.Key.Col)))
                                             .Select(p => Worksheet.Cells[p.Key.Row, col].Text.ToString().Length).ToList();
                    // The width is the character count plus one, whatever the font. Excel measures
                    // the text as drawn, and it fails AutoFit on a range that is not whole rows or
                    // columns.
                    Worksheet.ColumnWidths[c] = lens.Count == 0 ? 8.43 : Math.Max(lens.Max() + 1, 1);
                }
            return true;
        }

        /// <summary>The top-left cell's comment, or null.</summary>
        public Comment Comment => Worksheet.Get(Row, Column)?.Comment;

        public Comment AddComment(object text = null)
        {
            var cell = Worksheet.GetOrAdd(Row, Column);
            if (cell.Comment != null) throw new COMException("The cell already has a comment.");
            cell.Comment = new Comment { Body = Convert.ToString(text) ?? "" };
            return cell.Comment;
        }

        private void ClearComments()
        {
            foreach (var p in StoredCells()) { p.Value.Comment = null; if (p.Value.IsEmpty) Worksheet.Data.Remove(p.Key); }
        }

        public object ClearContents()
        {
            foreach (var p in StoredCells()) { p.Value.Value = null; p.Value.Formula = null; if (p.Value.Comment == null) Worksheet.Data.Remove(p.Key); }
            return true;
        }

        public object ClearFormats()
        {
            foreach (var prop in Worksheet.Formats.Select(f => f.Prop).Distinct().ToList()) SetFormat(prop, null);
            return true;
        }

        public object Clear()
        {
            ClearContents();
            ClearFormats();
            ClearComments();
            return true;
        }

        /// <summary>Inserts blank cells of this range's size, moving the cells below down (xlShiftDown) or to the right (xlShiftToRight).
        /// With xlFormatFromLeftOrAbove the new cells take the number format above/left.</summary>
        public object Insert(object shift = null, object copyOrigin = null)
        {
            var a = First;
            bool down = shift == null ? a.Cols >= a.Rows : (XlInsertShiftDirection)shift == XlInsertShiftDirection.xlShiftDown;
            var moved = Worksheet.Data.Where(p => down ? p.Key.Row >= a.R1 && p.Key.Col >= a.C1 && p.Key.Col <= a.C2
                                                       : p.Key.Col >= a.C1 && p.Key.Row >= a.R1 && p.Key.Row <= a.R2).ToList();
            // Entries in Worksheet.Formats keep their areas, so formatting stays where it was
            // while the cells move. Excel moves formats together with the cells.
            foreach (var p in moved) Worksheet.Data.Remove(p.Key);
            foreach (var p in moved)
            {
                var key = down ? (p.Key.Row + a.Rows, p.Key.Col) : (p.Key.Row, p.Key.Col + a.Cols);
                // Cells pushed past the sheet's edge are dropped here. Excel refuses the insert
                // when non-blank cells would be pushed off the sheet.
                if (key.Item1 > _Worksheet.MaxRows || key.Item2 > _Worksheet.MaxColumns) continue;
                Worksheet.Data[key] = p.Value;
            }
            // Only the number format is carried into the new cells, while Excel copies all the
            // formatting from above or from the left.
            if (copyOrigin == null || (XlInsertFormatOrigin)copyOrigin == XlInsertFormatOrigin.xlFormatFromLeftOrAbove)
                for (int r = a.R1; r <= a.R2; r++)
                    for (int c = a.C1; c <= a.C2; c++)
                    {
                        var fmt = Worksheet.GetFormat(down ? a.R1 - 1 : r, down ? c : a.C1 - 1, "NumberFormatLocal");
                        if (fmt != null) Worksheet.Formats.Add((new Area(r, c, r, c), "NumberFormatLocal", fmt));
                    }
            return true;
        }

        /// <summary>The cells with a comment inside this range; like Excel it throws when none is found.</summary>
        public Range SpecialCells(XlCellType type, object value = null)
        {
            // Only xlCellTypeComments is handled here, and a one-cell range searches just that
            // cell. Excel handles every type and, on a single cell, searches the sheet's used
            // range.
            if (type != XlCellType.xlCellTypeComments) throw new NotSupportedException(type.ToString());
            var hits = StoredCells().Where(p => p.Value.Comment != null)
                                    .Select(p => p.Key).OrderBy(k => k.Row).ThenBy(k => k.Col)
                                    .Select(k => new Area(k.Row, k.Col, k.Row, k.Col)).ToArray();
            if (hits.Length == 0) throw new COMException("No cells were found.");
            return new Range(Worksheet, RangeKind.Cells, hits);
        }

        /// <summary>Makes this range the selection (its sheet and workbook become active).</summary>
        public object Select()
        {
            // A range on an inactive sheet is selected here by activating its sheet, while Excel
            // fails to select it.
            Worksheet.Sel = this;
            Worksheet.Activate();
            return true;
        }

        /// <summary>
        /// Activate replaces the selection here, so ActiveCell is always the selection's top-left
        /// cell. Excel keeps the selection and moves only the active cell when the cell lies inside
        /// it.
        /// </summary>
        public object Activate() => Select();

        public object Calculate() => true;

        public IEnumerator<Range> GetEnumerator()
        {
            foreach (var a in Areas0)
            {
                if (Kind == RangeKind.Rows)
                    for (int r = a.R1; r <= a.R2; r++) yield return new Range(Worksheet, RangeKind.Rows, new Area(r, a.C1, r, a.C2));
                else if (Kind == RangeKind.Columns)
                    for (int c = a.C1; c <= a.C2; c++) yield return new Range(Worksheet, RangeKind.Columns, new Area(a.R1, c, a.R2, c));
                else
                    for (int r = a.R1; r <= a.R2; r++)
                        for (int c = a.C1; c <= a.C2; c++) yield return new Range(Worksheet, RangeKind.Cells, new Area(r, c, r, c));
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Fill of a range (read from its top-left cell).</summary>
    public class Interior
    {
        private readonly Range _r;
        internal Interior(Range r) { _r = r; }
        public object Color { get => _r.GetFormat("Interior.Color") ?? 16777215d; set => _r.SetFormat("Interior.Color", value); }
        public object ColorIndex { get => _r.GetFormat("Interior.ColorIndex") ?? -4142; set => _r.SetFormat("Interior.ColorIndex", value); }
    }

    public class Comment
    {
        internal string Body;

        /// <summary>Returns the text; with text given, replaces it first.</summary>
        public string Text(object text = null)
        {
            if (text != null) Body = Convert.ToString(text);
            return Body;
        }
    }

    public class Comments
    {
        internal Comments(_Worksheet sheet) { Count = sheet.Data.Count(p => p.Value.Comment != null); }
        public int Count { get; }
    }

    /// <summary>Defined names of a worksheet.</summary>
    public class Names : IEnumerable<Name>
    {
        private readonly List<Name> _list = new List<Name>();

        public int Count => _list.Count;

        /// <summary>By name (Excel throws for an unknown name).</summary>
        public Name this[object index]
            => _list.FirstOrDefault(n => string.Equals(n.Key, Convert.ToString(index), StringComparison.OrdinalIgnoreCase)) ?? throw new COMException("Name not found: " + index);

        /// <summary>Adds or redefines a name; refersTo like "=Sheet1!$A$1" (a leading "=" is added when missing).</summary>
        public Name Add(object name, object refersTo)
        {
            var key = Convert.ToString(name);
            var refers = Convert.ToString(refersTo) ?? "";
            if (!refers.StartsWith("=")) refers = "=" + refers;
            var n = _list.FirstOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));
            if (n == null) _list.Add(n = new Name { Key = key });
            n.Value = refers;
            return n;
        }

        public IEnumerator<Name> GetEnumerator() => _list.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Name
    {
        internal string Key;

        /// <summary>What the name refers to, e.g. "=$A$1".</summary>
        public string Value { get; internal set; }
        public string Comment { get; set; } = "";
    }
}
