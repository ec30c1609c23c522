/*
 * Carries details about a calling cell: workbook and sheet names, a parameter string, a cache
 * string, start and end rows and columns, and the worksheet object itself.
 */
namespace GalmeDor {
    using NetOffice.ExcelApi;

    /// <summary>
    /// This holder does no validation, so nothing checks that the start comes before the end or
    /// that the names match CurrentSheet. Every property is virtual, so a subclass can replace any
    /// accessor.
    /// </summary>
    public class CallerCellInfo {
        private string _workbookName;
        private string _sheetName;
        private string _paramStr;
        private string _cacheStr;
        private int _startRow;
        private int _startCol;
        private int _endRow;
        private int _endCol;
        private Worksheet _currentSheet;

        public virtual string WorkbookName {
            get => _workbookName;
            set => _workbookName = value;
        }

        public virtual string SheetName {
            get => _sheetName;

            set => _sheetName = value;
        }

        public virtual string ParamStr {
            get => _paramStr;

            set => _paramStr = value;
        }

        public virtual string CacheStr {
            get => _cacheStr;

            set => _cacheStr = value;
        }

        public virtual int StartRow {
            get => _startRow;

            set => _startRow = value;
        }

        public virtual int StartCol {
            get => _startCol;

            set => _startCol = value;
        }

        public virtual int EndRow {
            get => _endRow;

            set => _endRow = value;
        }

        public virtual int EndCol {
            get => _endCol;

            set => _endCol = value;
        }

        public virtual Worksheet CurrentSheet {
            get => _currentSheet;

            set => _currentSheet = value;
        }
    }
}
