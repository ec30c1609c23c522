// Stand-in for NetOffice.ExcelApi.Enums (Excel's enumerations): the members DataPro uses, with Excel's values.
namespace NetOffice.ExcelApi.Enums
{
    public enum XlDirection { xlDown = -4121, xlUp = -4162 }

    public enum XlCellType { xlCellTypeComments = -4144 }

    public enum XlInsertShiftDirection { xlShiftDown = -4121, xlShiftToRight = -4161 }

    public enum XlInsertFormatOrigin { xlFormatFromLeftOrAbove = 0 }

    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignGeneral = 1 }

    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108 }
}
