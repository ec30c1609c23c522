/*
 * Writes indicator data into the Excel worksheet held in mySheet and records what was written
 * through ProXlUtils. Each writer builds a header block, writes it when it is a fresh write or
 * when title refresh is on, writes the data rows beneath it, and ends with
 * ProXlUtils.WriteProBaseInfo carrying the resolved ProDefineDetail list. The header puts title
 * labels in the first column and per-indicator head info in the rest. The OLE writers either merge
 * new rows with rows already on the sheet by a numeric first field, or replace them and clear
 * leftover rows. GenerateStdComment builds comment text without touching the sheet, and the
 * UpdateDataToXl methods check their inputs before choosing a writer.
 */
using NetOffice.ExcelApi;
using NetOffice.ExcelApi.Enums;
using Newtonsoft.Json;
using GalmeDor;
using static GalmeDor.Basis;
using EvroRel;
using System;
using System.Collections.Generic;
using System.Linq;
using static ElveMex.ProXlUtils;

namespace ElveMex
{
    public class ProXlOperation
    {
        /// <summary>
        /// Target worksheet for every cell read and write in the class. Only the two-argument
        /// constructor sets it, so an instance from the parameterless constructor suits
        /// GenerateStdComment but not the sheet writers.
        /// </summary>
        private Worksheet mySheet;

        private bool bUpdateDataPage;

        private bool bUpdateMode;

        /// <summary>
        /// Leaves mySheet null, so any method that reads or writes cells needs an instance built
        /// with the other constructor.
        /// </summary>
        public ProXlOperation()
        {
        }

        public ProXlOperation(Worksheet sh, bool updateState = false)
        {
            mySheet = sh;

            bUpdateMode = updateState;
        }

        /// <summary>
        /// Routes display strings through EVRIVOBaseLang.TransText so header labels and status
        /// messages follow the current language. getTitleName, getRowData and both update methods
        /// get their text from here.
        /// </summary>
        private string transText(string textIn)
        {
            return EVRIVOBaseLang.TransText(textIn);
        }

        /// <summary>
        /// Merges the rows already on the sheet with new rows into one block that runs from the
        /// largest first-column key down to the smallest. This path is used for SORT_TYPE.REVERSE.
        /// The sheet block is read from startRow down to the last used row of col, across to
        /// lastCol. handleData must already be in descending key order, or the merge interleaves it
        /// wrongly.
        /// </summary>
        private object[,] combinedSortByFirstFields(int startRow, int col, int lastCol, List<object[]> handleData)
        {
            // End(xlUp) from the bottom row of col finds the last non-empty cell in that column,
            // so the block spans the existing data rows. If nothing sits below startRow, that cell
            // lies above it and the range covers those upper rows instead. Their text first cells
            // are then dropped by the numeric check below.
            int lastRow = mySheet.Cells[mySheet.Rows.Count, col].End(XlDirection.xlUp).Row;

            Range StartCell = mySheet.Cells[startRow, col];
            Range endCell = mySheet.Cells[lastRow, lastCol];
            Range fields = mySheet.Range(StartCell, endCell);

            List<object[]> fromSheetdata = new List<object[]>();

            // A one-cell range yields a single value rather than object[,], so value2 is null and
            // the merge uses handleData alone. Arrays from Value2 are 1-based, which is why the
            // bounds are read instead of assumed to start at 0.
            object[,] value2 = fields.Value2 as object[,];
            if (value2 != null)
            {
                int rowLowerBound = value2.GetLowerBound(0);
                int rowUpperBound = value2.GetUpperBound(0);
                int lowerBound = value2.GetLowerBound(1);
                int upperBound = value2.GetUpperBound(1);
                int arrayColLength = upperBound - lowerBound + 1;

                // Keyed by the numeric first field. A later sheet row with the same key replaces
                // an earlier one, so duplicates collapse to the one furthest down the sheet.
                Dictionary<double, object[]> dictionary = new Dictionary<double, object[]>();
                for (int ii = rowLowerBound; ii <= rowUpperBound; ii++)
                {
                    object firstField = value2[ii, lowerBound];
                    // A row whose first cell is blank, or whose first cell can't convert to
                    // double, is dropped here and so vanishes from the rewritten block. Date cells
                    // come through Value2 as serial numbers, so they pass this check and sort
                    // chronologically.
                    if (string.IsNullOrWhiteSpace(Convert.ToString(firstField)))
                        continue;

                    double firstValTmp;
                    try
                    {
                        firstValTmp = Convert.ToDouble(firstField);
                    }
                    catch
                    {
                        continue;
                    }

                    object[] curArrayTmp = new object[arrayColLength];
                    for (int jj = lowerBound; jj <= upperBound; jj++)
                    {
                        object cellValue = value2[ii, jj];
                        // A cell whose Value2 is the int -2146826246 is written back as
                        // ProSetting.解除合并 instead of that number. Every other value is copied
                        // unchanged.
                        if (cellValue is int)
                        {
                            int tmpVal = (int)cellValue;
                            if (tmpVal == -2146826246)
                            {
                                curArrayTmp[jj - lowerBound] = ProSetting.解除合并;
                                continue;
                            }
                        }

                        curArrayTmp[jj - lowerBound] = value2[ii, jj];
                    }

                    dictionary[firstValTmp] = curArrayTmp;
                }

                if (dictionary.Count > 0)
                {
                    List<double> keys = dictionary.Keys.ToList();
                    // Sorting the keys ascending and then reversing the list below gives the
                    // descending order that CombineLists_2Dwithdata_reverse expects for its first
                    // argument.
                    keys.Sort();

                    foreach (double item in keys)
                    {
                        fromSheetdata.Add(dictionary[item]);
                    }
                }
            }

            fromSheetdata.Reverse();

            // Worked example: sheet keys 1, 2, 3 become 3, 2, 1. Merged with new keys 4, 3, the
            // result is 4, then 3 from the new rows, then 2 and 1.
            return CombineLists_2Dwithdata_reverse(fromSheetdata, handleData);
        }
        /// <summary>
        /// Reads and filters the existing sheet block exactly as combinedSortByFirstFields does,
        /// but keeps the keys ascending and merges with CombineLists_2Dwithdata. It serves
        /// SORT_TYPE.POSITIVE, so handleData must already be ascending by first field. Its only
        /// other difference is the marker ProSetting.解除合并降序, written in place of the int value
        /// -2146826246.
        /// </summary>
        private object[,] combinedSortByFirstFieldsReverse(int startRow, int col, int lastCol, List<object[]> handleData)
        {
            int lastRow = mySheet.Cells[mySheet.Rows.Count, col].End(XlDirection.xlUp).Row;

            Range StartCell = mySheet.Cells[startRow, col];
            Range endCell = mySheet.Cells[lastRow, lastCol];
            Range fields = mySheet.Range(StartCell, endCell);

            List<object[]> fromSheetdata = new List<object[]>();

            object[,] value2 = fields.Value2 as object[,];
            if (value2 != null)
            {
                int rowLowerBound = value2.GetLowerBound(0);
                int rowUpperBound = value2.GetUpperBound(0);
                int lowerBound = value2.GetLowerBound(1);
                int upperBound = value2.GetUpperBound(1);
                int arrayColLength = upperBound - lowerBound + 1;

                Dictionary<double, object[]> dictionary = new Dictionary<double, object[]>();
                for (int ii = rowLowerBound; ii <= rowUpperBound; ii++)
                {
                    object firstField = value2[ii, lowerBound];
                    if (string.IsNullOrWhiteSpace(Convert.ToString(firstField)))
                        continue;

                    double firstValTmp;
                    try
                    {
                        firstValTmp = Convert.ToDouble(firstField);
                    }
                    catch
                    {
                        continue;
                    }

                    object[] curArrayTmp = new object[arrayColLength];
                    for (int jj = lowerBound; jj <= upperBound; jj++)
                    {
                        object cellValue = value2[ii, jj];
                        if (cellValue is int)
                        {
                            int tmpVal = (int)cellValue;
                            if (tmpVal == -2146826246)
                            {
                                curArrayTmp[jj - lowerBound] = ProSetting.解除合并降序;
                                continue;
                            }
                        }

                        curArrayTmp[jj - lowerBound] = value2[ii, jj];
                    }

                    dictionary[firstValTmp] = curArrayTmp;
                }

                if (dictionary.Count > 0)
                {
                    List<double> keys = dictionary.Keys.ToList();
                    keys.Sort();

                    foreach (double item in keys)
                    {
                        fromSheetdata.Add(dictionary[item]);
                    }
                }
            }

            // Example: sheet keys 1, 2, 3 merged with new keys 3, 4 give 1, 2, then 3 taken from
            // the new rows, then 4.
            return CombineLists_2Dwithdata(fromSheetdata, handleData);
        }

        private static object[,] CombineLists_2Dwithdata(List<object[]> data1, List<object[]> data2)
        {
            List<object[]> handleData = new List<object[]>();

            int i = 0; int j = 0;
            while (i < data1.Count && j < data2.Count)
            {
                double val1 = (double)data1[i][0]; // 假定第一个字段是可转换的
                double val2 = Convert.ToDouble(data2[j][0]);
                int comparison = val1.CompareTo(val2);
                if (comparison < 0)
                {
                    handleData.Add(data1[i]);
                    i++;
                }
                else if (comparison > 0)
                {
                    handleData.Add(data2[j]);
                    j++;
                }
                else
                {
                    handleData.Add(data2[j]);
                    i++;
                    j++;
                }
            }

            // Once one list is used up, the rest of the other is already in order and is appended
            // as it is.
            while (i < data1.Count)
            {
                handleData.Add(data1[i++]);
            }
            while (j < data2.Count)
            {
                handleData.Add(data2[j++]);
            }

            return ProList2Array2D(handleData);
        }

        /// <summary>
        /// Mirror of CombineLists_2Dwithdata for lists sorted descending: the larger key is taken
        /// first. On a tie the data2 row again replaces the data1 row.
        /// </summary>
        private static object[,] CombineLists_2Dwithdata_reverse(List<object[]> data1, List<object[]> data2)
        {
            List<object[]> handleData = new List<object[]>();

            int i = 0; int j = 0;
            while (i < data1.Count && j < data2.Count)
            {
                double val1 = (double)data1[i][0]; // 假定第一个字段是可转换的
                double val2 = Convert.ToDouble(data2[j][0]);
                int comparison = val1.CompareTo(val2);
                if (comparison > 0)
                {
                    handleData.Add(data1[i]);
                    i++;
                }
                else if (comparison < 0)
                {
                    handleData.Add(data2[j]);
                    j++;
                }
                else
                {
                    handleData.Add(data2[j]);
                    i++;
                    j++;
                }
            }

            while (i < data1.Count)
            {
                handleData.Add(data1[i++]);
            }
            while (j < data2.Count)
            {
                handleData.Add(data2[j++]);
            }

            return ProList2Array2D(handleData);
        }

        /// <summary>
        /// Turns ragged rows into the rectangular array that Range.Value2 needs. The width is the
        /// longest row, shorter rows are padded with null, and a null row becomes a row of nulls.
        /// Example: rows of length 3 and 1 give a 2 x 3 array whose second row holds nulls in its
        /// last two columns. A null or empty list gives a 0 x 0 array.
        /// </summary>
        private static object[,] ProList2Array2D(List<object[]> listData)
        {
            if (listData == null || listData.Count == 0)
            {
                return new object[0, 0];
            }

            //计算并集列数
            int maxColumnCount = maxRowLength(listData);

            object[,] result = new object[listData.Count, maxColumnCount];

            for (int i = 0; i < listData.Count; i++)
            {
                object[] row = listData[i] ?? new object[0];

                for (int j = 0; j < maxColumnCount; j++)
                {
                    result[i, j] = j < row.Length ? row[j] : null;
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves how empty values are shown. Global LocalConf options give the defaults. The
        /// define overrides show type, fill type and custom text together, and only when both
        /// NullValueShowType and FillType are not -1; a -1 in either keeps all three global.
        /// Empty_text follows from the show type, with Mark and any unlisted value giving
        /// ProSetting.空值标记. fillCalendar always comes from the define.
        /// </summary>
        private void fixBaseInfo(ProDefine baDefine, out string Empty_text, out NULL_VALUE_FILL_TYPE filltype, out bool fillCalendar)
        {
            Empty_text = ProSetting.空值标记;
            NULL_VALUE_SHOW_TYPE nullValueShowType = GalmeDor.Basis.LocalConf.OptionNullType;
            filltype = GalmeDor.Basis.LocalConf.OptionNullAs;
            string custContent = GalmeDor.Basis.LocalConf.OptionNullText;
            fillCalendar = baDefine.FillByCalendarDay;

            if (baDefine.NullValueShowType != -1 && baDefine.FillType != -1)
            {
                nullValueShowType = (NULL_VALUE_SHOW_TYPE)baDefine.NullValueShowType;
                filltype = (NULL_VALUE_FILL_TYPE)baDefine.FillType;
                custContent = baDefine.custContent;
            }

            switch (nullValueShowType)
            {
                case NULL_VALUE_SHOW_TYPE.Space:
                    Empty_text = ProSetting.空值空字符;
                    break;
                case NULL_VALUE_SHOW_TYPE.CustomText:
                    Empty_text = custContent;
                    break;
                case NULL_VALUE_SHOW_TYPE.Mark:
                default:
                    Empty_text = ProSetting.空值标记;
                    break;
            }
        }

        /// <summary>
        /// EMM数据需要转换
        /// </summary>
        private ProDefineDetail converToProDefineDetail(ProQuotaDataHead baDefine, int index)
        {
            // A missing ReferType means ProSetting.直接取数. Otherwise its string form is parsed with
            // Enum.Parse, which accepts a DATA_CALC_TYPE member name or a numeric string and
            // throws on anything else.
            string refer_type = baDefine.ReferType == null ? ProSetting.直接取数 : baDefine.ReferType.Value.ToString();

            // myIndex records the head's position in qData.Heads, which in the standard writers is
            // also its column offset from iStartCol. A missing Precision becomes -1.
            ProDefineDetail curDefine_tmp = new ProDefineDetail
            {
                quotaId = baDefine.QuotaId,
                RealId = baDefine.RealId,
                quotaName = baDefine.QuotaName,
                frequency = baDefine.Frequency,
                valueType = baDefine.ValueType,
                unit = baDefine.Unit,
                source = baDefine.Source,
                precision = baDefine.Precision == null ? -1 : baDefine.Precision.Value,
                dataStart = baDefine.DataStart,
                dataLatest = baDefine.DataLatest,
                DataState = baDefine.DataState,
                latestData = baDefine.DataLatest,
                ReferType = (DATA_CALC_TYPE)System.Enum.Parse(typeof(DATA_CALC_TYPE), refer_type),
                referInfo = baDefine.ReferInfo,
                myIndex = index,
                checkState = true,
            };

            return curDefine_tmp;
        }

        /// <summary>
        /// 跨境电商数据需要转换
        /// </summary>
        private ProDefineDetail converToProDefineDetail(ProRespEntQuotaData baDefine, int index)
        {
            // Builds the single detail for an enterprise response from BaseInfo alone, with no
            // calculation type and precision -1.
            ProDefineDetail curDefine_tmp = new ProDefineDetail
            {
                quotaId = baDefine.BaseInfo.quotaId,
                quotaName = baDefine.BaseInfo.quotaName,
                precision = -1,
                dataStart = baDefine.BaseInfo.startdate,
                dataLatest = baDefine.BaseInfo.enddate,
                latestData = baDefine.BaseInfo.quotaId,
                ReferType = DATA_CALC_TYPE.NO_CALC,
                myIndex = index,
                checkState = true,
            };

            return curDefine_tmp;
        }

        /// <summary>
        /// Returns the text that one header row shows for one indicator, chosen by the title's id.
        /// The name gets the translated ProSetting.临更标记 prefix when DataState equals
        /// ProSetting.数据临更标记. The time range joins DataStart and DataLatest with ProSetting.符号连接.
        /// Any other title id yields ProSetting.空值标记.
        /// </summary>
        private string getRowData(ProQuotaDataHead rowInfo, TitleInfo curTitle)
        {
            string headInfo = ProSetting.空值标记;

            switch (curTitle.titleId)
            {
                case ProSetting.表头指标编号:
                    headInfo = rowInfo.RealId;
                    break;

                case ProSetting.表头指标名称:
                    headInfo = rowInfo.DataState == ProSetting.数据临更标记 ? transText(ProSetting.临更标记) + rowInfo.QuotaName : rowInfo.QuotaName;
                    break;

                case ProSetting.表头单位:
                    headInfo = rowInfo.Unit;
                    break;

                case ProSetting.表头频率:
                    headInfo = rowInfo.Frequency;
                    break;

                case ProSetting.表头时间范围:
                    headInfo = rowInfo.DataStart + ProSetting.符号连接 + rowInfo.DataLatest;
                    break;

                case ProSetting.表头来源:
                    headInfo = rowInfo.Source;
                    break;

                case ProSetting.表头最新更新:
                    headInfo = rowInfo.LastUpdate;
                    break;

                default:
                    break;
            }

            return headInfo;
        }

        /// <summary>
        /// Returns the translated short label for a title id. The standard writers put these labels
        /// in the first column of the header block in place of the first head's own info. Unknown
        /// ids give ProSetting.空值标记.
        /// </summary>
        private string getTitleName(TitleInfo curTitle)
        {
            string myText = ProSetting.空值标记;

            switch (curTitle.titleId)
            {
                case ProSetting.表头指标编号:
                    myText = transText(ProSetting.表头省略指标编号);
                    break;

                case ProSetting.表头指标名称:
                    myText = transText(ProSetting.表头省略指标名称);
                    break;

                case ProSetting.表头单位:
                    myText = transText(ProSetting.表头省略单位);
                    break;

                case ProSetting.表头频率:
                    myText = transText(ProSetting.表头省略频率);
                    break;

                case ProSetting.表头时间范围:
                    myText = transText(ProSetting.表头省略数据日期);
                    break;

                case ProSetting.表头来源:
                    myText = transText(ProSetting.表头省略来源);
                    break;

                case ProSetting.表头最新更新:
                    myText = transText(ProSetting.表头省略更新时间);
                    break;

                default:
                    break;
            }

            return myText;
        }

        /// <summary>
        /// Builds a ProDefine from the requested calculations and returns the comment text from
        /// ProXlUtils.GenerateBaseComment, without writing to the sheet. Titles follow the current
        /// language setting.
        /// </summary>
        public string GenerateStdComment(List<proReqQuotaCalc> qCalc, int iStartRow, int iStartCol, bool bUpdateXl = false)
        {
            try
            {
                ProDefine baDefine = new ProDefine();

                List<ProDefineDetail> DetailList = new List<ProDefineDetail>();
                List<TitleInfo> titles = ProUtils.GetAndFixTitles(EVRIVOBaseLang.Lang, null);
                baDefine.titles = titles;

                // Index 0 is a placeholder detail for the first column, so requested indicators
                // take myIndex 1, 2, 3 and so on. With two requests the list is the placeholder at
                // 0, then the requests at 1 and 2.
                ProDefineDetail noCalcDetail = new ProDefineDetail();
                noCalcDetail.quotaId = ProSetting.空值标记;
                noCalcDetail.quotaName = ProSetting.基础信息原数据;
                noCalcDetail.ReferType = DATA_CALC_TYPE.NO_CALC;
                noCalcDetail.myIndex = 0;
                DetailList.Add(noCalcDetail);
                int ii = 1;
                foreach (proReqQuotaCalc item in qCalc)
                {
                    ProDefineDetail curItem = new ProDefineDetail();

                    curItem.quotaId = item.quotaId;
                    curItem.RealId = item.realId;
                    curItem.quotaName = item.quotaName;
                    curItem.ReferType = (DATA_CALC_TYPE)item.referType;
                    curItem.referInfo = item.referInfo;
                    curItem.myIndex = ii++;

                    DetailList.Add(curItem);
                }

                baDefine.LastUpdate = baDefine.LastUpdate;
                baDefine.quotaInfo = DetailList;
                baDefine.FinalRowAndCol = baDefine.FinalRowAndCol;
                return ProXlUtils.GenerateBaseComment(0, baDefine, baDefine.lang);
            }
            catch (Exception ex)
            {
                // Any failure is logged and turned into ProSetting.空值标记, so callers get that value
                // rather than an exception.
                LogUtil.Error(ProSetting.基础信息, ProSetting.指标生成批注功能 + ex.Message);
                return ProSetting.空值标记;
            }
        }

        /// <summary>
        /// Variant that takes bare indicator ids. Titles are fixed to LANG_TYPE.简体, and each id
        /// becomes a NO_CALC detail whose name and refer info are ProSetting.空值标记. The sort is set
        /// to SORT_TYPE.REVERSE, which the OLE writer maps to the descending merge.
        /// </summary>
        public string GenerateStdComment(string[] qCalc) 
        {
            try
            {
                ProDefine baDefine = new ProDefine();

                List<ProDefineDetail> DetailList = new List<ProDefineDetail>();
                List<TitleInfo> titles = ProUtils.GetAndFixTitles(LANG_TYPE.简体, null);
                baDefine.titles = titles;

                ProDefineDetail noCalcDetail = new ProDefineDetail();
                noCalcDetail.quotaId = ProSetting.空值标记;
                noCalcDetail.quotaName = ProSetting.基础信息原数据;
                noCalcDetail.ReferType = DATA_CALC_TYPE.NO_CALC;
                noCalcDetail.myIndex = 0;
                DetailList.Add(noCalcDetail);
                int ii = 1;
                foreach (string item in qCalc)
                {
                    ProDefineDetail curItem = new ProDefineDetail();

                    curItem.quotaId = item;
                    curItem.quotaName = ProSetting.空值标记;
                    curItem.ReferType = DATA_CALC_TYPE.NO_CALC;
                    curItem.referInfo = ProSetting.空值标记;
                    curItem.myIndex = ii++;

                    DetailList.Add(curItem);
                }

                baDefine.LastUpdate = baDefine.LastUpdate;
                baDefine.quotaInfo = DetailList;
                baDefine.FinalRowAndCol = baDefine.FinalRowAndCol;
                baDefine.dataSort = SORT_TYPE.REVERSE;
                return ProXlUtils.GenerateBaseComment(0, baDefine, baDefine.lang);
            }
            catch (Exception ex)
            {
                LogUtil.Error(ProSetting.基础信息, ProSetting.指标生成批注功能 + ex.Message);
                return ProSetting.空值标记;
            }
        }

        /// <summary>
        /// Public entry points that forward unchanged to the private writers. WriteStandardDataToXl
        /// writes content as given. WriteStandardOLEDataToXl merges new rows with the rows on the
        /// sheet. The WithClear variant replaces the rows and clears any leftovers.
        /// </summary>
        public void WriteStandardDataToXl(ProDefine baDefine, ProRespIndicatorData qData, int iStartRow, int iStartCol, bool isOnlyData, bool isUpdateMode = false)
        {
            _WriteStandardDataToXl(baDefine, qData, iStartRow, iStartCol, isOnlyData, isUpdateMode);
        }

        public void WriteStandardOLEDataToXl(ProDefine baDefine, ProRespIndicatorDataOLE qData, int iStartRow, int iStartCol, bool isOnlyData, bool isUpdateMode = false)
        {
            _WriteStandardOLEDataToXl(baDefine, qData, iStartRow, iStartCol, isOnlyData, isUpdateMode);
        }

        public void WriteStandardOLEDataToXlWithClear(ProDefine baDefine, ProRespIndicatorDataOLE qData, int iStartRow, int iStartCol, bool isOnlyData, bool isUpdateMode = false)
        {
            _WriteStandardOLEDataToXl_clear(baDefine, qData, iStartRow, iStartCol, isOnlyData, isUpdateMode);
        }

        /// <summary>
        /// Writes a header block and then qData.Content as given, with no merge with existing rows
        /// and no clearing below. Example: 3 checked titles and 4 heads starting at row 1, column
        /// 1, with 10 content rows, put the header in rows 1-3 of columns 1-4 and the data in rows
        /// 4-13.
        /// </summary>
        private void _WriteStandardDataToXl(ProDefine baDefine, ProRespIndicatorData qData, int iStartRow, int iStartCol, bool isOnlyData, bool isUpdateMode = false)
        {
            ProExcelDataArray excelData = new ProExcelDataArray();

            try
            {
                // Only checked titles become header rows, so titleCols is also the offset from
                // iStartRow to the first data row.
                List<TitleInfo> titlesInUse = baDefine.titles.Where(title => title.checkState).ToList();

                Range cellStart = mySheet.Cells[iStartRow, iStartCol];
                int titleCols = titlesInUse.Count;
                int quotaCounts = qData.Heads.Count();

                int iLastCol = iStartCol + quotaCounts - 1;

                object[,] titleWrite = new object[titleCols, quotaCounts];

                int headsIndex = 0;
                List<ProDefineDetail> curDefines = new List<ProDefineDetail>();

                foreach (ProQuotaDataHead quotaData in qData.Heads)
                {
                    // In update mode without OptionTitleRefresh, the header cells and number
                    // formats stay as they are; only the details below are rebuilt.
                    if (!isUpdateMode || LocalConf.OptionTitleRefresh)
                    {
                        int curRowShowIndex = 0;
                        foreach (TitleInfo titleInfoItem in titlesInUse)
                        {
                            if (titleInfoItem.checkState)
                            {
                                // The first head's column carries the title labels. Each later
                                // head fills its own column with its info from getRowData.
                                if (headsIndex == 0)
                                {
                                    titleWrite[curRowShowIndex, headsIndex] = getTitleName(titleInfoItem);
                                }
                                else
                                {
                                    titleWrite[curRowShowIndex, headsIndex] = getRowData(quotaData, titleInfoItem);
                                }

                                curRowShowIndex++;
                            }
                        }
                        // 更新指标数字格式
                        {
                            // A head with no QuotaId gets the NO_CALC format with the define's
                            // date format. It is applied to the row at iStartRow in CROSS layout
                            // and to the head's column otherwise. Numeric heads get a number
                            // format at their own precision, and other value types keep their
                            // current format.
                            if (string.IsNullOrEmpty(quotaData.QuotaId))
                            {
                                if (baDefine.Direction == ORIENTATION_TYPE.CROSS)
                                {
                                    ProXlUtils.FormatExcelRow(mySheet, iStartRow, 0, DATA_VALUE_TYPE.NO_CALC, baDefine.DateFormatType);
                                }
                                else
                                {
                                    ProXlUtils.FormatExcelColumn(mySheet, iStartCol + headsIndex, 0, DATA_VALUE_TYPE.NO_CALC, baDefine.DateFormatType);
                                }
                            }
                            else if (quotaData.ValueType == ProSetting.数据类型数字)
                            {
                                ProXlUtils.FormatExcelColumn(mySheet, iStartCol + headsIndex, quotaData.Precision, DATA_VALUE_TYPE.NUMBER, DATE_FORMAT_TYPE.FULL_YMD);
                            }
                        }
                    }

                    ProDefineDetail curDefine_tmp = converToProDefineDetail(quotaData, headsIndex);

                    // Request parameters override a head's name, calculation and id when they
                    // carry refer info. The stored quotaInfo is checked afterwards, so when both
                    // match, the stored values win. Matching is by QuotaId, and only the first
                    // match in each list is used.
                    if (baDefine.requestParam != null)
                    {
                        proReqQuotaIdMore requested = baDefine.requestParam.FirstOrDefault(u => u.IndicatorId == quotaData.QuotaId);
                        if (requested != null && !string.IsNullOrEmpty(requested.ReferInfo))
                        {
                            curDefine_tmp.quotaName = requested.quotaName;
                            curDefine_tmp.ReferType = requested.ReferType;
                            curDefine_tmp.referInfo = requested.ReferInfo;
                            curDefine_tmp.RealId = requested.RealId;
                        }
                    }

                    if (baDefine.quotaInfo != null)
                    {
                        ProDefineDetail stored = baDefine.quotaInfo.FirstOrDefault(u => u.quotaId == quotaData.QuotaId);
                        if (stored != null && !string.IsNullOrEmpty(stored.referInfo))
                        {
                            curDefine_tmp.quotaName = stored.quotaName;
                            curDefine_tmp.ReferType = stored.ReferType;
                            curDefine_tmp.referInfo = stored.referInfo;
                            curDefine_tmp.RealId = stored.RealId;
                        }
                    }

                    curDefines.Add(curDefine_tmp);

                    headsIndex++;
                }

                // A fresh write puts the header block in place. CROSS swaps its axes first, so 3
                // titles and 4 heads fill 4 rows by 3 columns instead of 3 rows by 4.
                if (!isUpdateMode)
                {
                    if (baDefine.Direction == ORIENTATION_TYPE.CROSS)
                    {
                        int rowCount = titleWrite.GetLength(0);
                        int colCount = titleWrite.GetLength(1);
                        object[,] transposed = new object[colCount, rowCount];
                        for (int titleIndex = 0; titleIndex < rowCount; titleIndex++)
                        {
                            for (int quotaIndex = 0; quotaIndex < colCount; quotaIndex++)
                            {
                                transposed[quotaIndex, titleIndex] = titleWrite[titleIndex, quotaIndex];
                            }
                        }
                        titleWrite = transposed;

                        var cellEnd = mySheet.Cells[iStartRow + titleWrite.GetLength(0) - 1, iStartCol + titleWrite.GetLength(1) - 1];
                        mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                    }
                    else
                    {
                        var cellEnd = mySheet.Cells[iStartRow + titleCols - 1, iLastCol];
                        mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                    }
                }
                else if (LocalConf.OptionTitleRefresh)
                {
                    // During an update, the header is rewritten only when OptionTitleRefresh is
                    // set.
                    var cellEnd = mySheet.Cells[iStartRow + titleCols - 1, iLastCol];
                    mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                }

                int iStartRow_tmp = iStartRow + titleCols;
                int iStartCol_tmp = iStartCol;
                int iLastCol_tmp = iStartCol_tmp + quotaCounts - 1;

                // 更新方式
                if (!string.IsNullOrEmpty(baDefine.FinalRowAndCol))
                {
                    string[] finalRowIndexs = baDefine.FinalRowAndCol.Split('-');
                    int finalRowIndex = Convert.ToInt32(finalRowIndexs[0]);
                    int finalRowCount = Convert.ToInt32(finalRowIndexs[1]);
                }

                double d_unixTimestamp = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;

                excelData.Content = ProList2Array2D(qData.Content);

                // lastRow counts rows from iStartRow with the header included, while newLastRow is
                // the absolute sheet row. Starting at row 5 with 3 titles and 10 data rows gives
                // lastRow 13 and newLastRow 17. FinalRowAndCol stores the head count and lastRow
                // joined by ProSetting.符号分隔.
                int lastRow = titleCols + excelData.Content.GetLength(0);
                int newLastRow = iStartRow_tmp + excelData.Content.GetLength(0) - 1;
                var start = mySheet.Cells[iStartRow_tmp, iStartCol_tmp];
                var end = mySheet.Cells[newLastRow, iLastCol_tmp];
                baDefine.FinalRowAndCol = quotaCounts.ToString() + ProSetting.符号分隔 + lastRow.ToString();

                mySheet.Range(start, end).Value2 = excelData.Content;

                // With isOnlyData, the cells are written but the base info is not. The define
                // keeps its previous LastUpdate and quotaInfo, although FinalRowAndCol has already
                // been changed above.
                if (isOnlyData)
                    return;

                baDefine.LastUpdate = qData.LatestUpdate;
                baDefine.quotaInfo = curDefines;

                // The resolved details and the response's latest update time go into the base
                // info, which is anchored at iStartRow and iStartCol.
                ProXlUtils.WriteProBaseInfo(mySheet, iStartRow, iStartCol, 0, baDefine, baDefine.lang);
            }
            catch (Exception e)
            {
                // Any exception from the header, data or base info writes ends here and is not
                // rethrown. The define is serialised only so its length can be logged, along with
                // the length of the argument string.
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName} 数据写表完毕，但写批注出错：", e);
                var jsonBaDefine = JsonConvert.SerializeObject(baDefine);
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName}，批注json长 {jsonBaDefine?.Length ?? 0}");
                var argStr = $"包括指标数量 {qData.Heads.Count}， 数据 {qData.Content.Count}， 开始行， {iStartRow}， 开始列，{iStartCol}， 是否数据更新{isUpdateMode}";
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName}， 参数faw {argStr?.Length ?? 0}");
            }
        }

        /// <summary>
        /// Runs the same header and detail steps as _WriteStandardDataToXl, but without per-head
        /// number formats. The data rows are then merged with the rows already below the header by
        /// first-field key, in the order that baDefine.dataSort names, and rows past the new end
        /// are cleared.
        /// </summary>
        private void _WriteStandardOLEDataToXl(ProDefine baDefine, ProRespIndicatorDataOLE qData, int iStartRow, int iStartCol, bool isOnlyData, bool isUpdateMode = false)
        {
            ProExcelDataArray excelData = new ProExcelDataArray();

            fixBaseInfo(baDefine, out string Empty_text, out NULL_VALUE_FILL_TYPE fillType, out bool isFillCalendarDay);

            // The last used row of the first column is taken before anything is written. It
            // therefore still marks the end of the old data when the code decides what to clear
            // afterwards.
            int iLastRow = mySheet.Cells[mySheet.Rows.Count, iStartCol].End(XlDirection.xlUp).Row;

            try
            {
                List<TitleInfo> titlesInUse = baDefine.titles.Where(title => title.checkState).ToList();

                Range cellStart = mySheet.Cells[iStartRow, iStartCol];
                int titleCols = titlesInUse.Count;
                int quotaCounts = qData.Heads.Count();

                int iLastCol = iStartCol + quotaCounts - 1;

                object[,] titleWrite = new object[titleCols, quotaCounts];

                int headsIndex = 0;
                List<ProDefineDetail> curDefines = new List<ProDefineDetail>();

                foreach (ProQuotaDataHead quotaData in qData.Heads)
                {
                    if (!isUpdateMode || LocalConf.OptionTitleRefresh)
                    {
                        int curRowShowIndex = 0;
                        foreach (TitleInfo titleInfoItem in titlesInUse)
                        {
                            if (titleInfoItem.checkState)
                            {
                                if (headsIndex == 0)
                                {
                                    titleWrite[curRowShowIndex, headsIndex] = getTitleName(titleInfoItem);
                                }
                                else
                                {
                                    titleWrite[curRowShowIndex, headsIndex] = getRowData(quotaData, titleInfoItem);
                                }

                                curRowShowIndex++;
                            }
                        }
                    }

                    // Details are resolved as in the standard writer: request parameters first,
                    // then stored quotaInfo, so the stored values win when both match.
                    ProDefineDetail curDefine_tmp = converToProDefineDetail(quotaData, headsIndex);

                    if (baDefine.requestParam != null)
                    {
                        proReqQuotaIdMore requested = baDefine.requestParam.FirstOrDefault(u => u.IndicatorId == quotaData.QuotaId);
                        if (requested != null && !string.IsNullOrEmpty(requested.ReferInfo))
                        {
                            curDefine_tmp.quotaName = requested.quotaName;
                            curDefine_tmp.ReferType = requested.ReferType;
                            curDefine_tmp.referInfo = requested.ReferInfo;
                            curDefine_tmp.RealId = requested.RealId;
                        }
                    }

                    if (baDefine.quotaInfo != null)
                    {
                        ProDefineDetail stored = baDefine.quotaInfo.FirstOrDefault(u => u.quotaId == quotaData.QuotaId);
                        if (stored != null && !string.IsNullOrEmpty(stored.referInfo))
                        {
                            curDefine_tmp.quotaName = stored.quotaName;
                            curDefine_tmp.ReferType = stored.ReferType;
                            curDefine_tmp.referInfo = stored.referInfo;
                            curDefine_tmp.RealId = stored.RealId;
                        }
                    }

                    curDefines.Add(curDefine_tmp);

                    headsIndex++;
                }

                // The header placement matches the standard writer, including the axis swap for
                // CROSS on a fresh write.
                if (!isUpdateMode)
                {
                    if (baDefine.Direction == ORIENTATION_TYPE.CROSS)
                    {
                        int rowCount = titleWrite.GetLength(0);
                        int colCount = titleWrite.GetLength(1);
                        object[,] transposed = new object[colCount, rowCount];
                        for (int titleIndex = 0; titleIndex < rowCount; titleIndex++)
                        {
                            for (int quotaIndex = 0; quotaIndex < colCount; quotaIndex++)
                            {
                                transposed[quotaIndex, titleIndex] = titleWrite[titleIndex, quotaIndex];
                            }
                        }
                        titleWrite = transposed;

                        var cellEnd = mySheet.Cells[iStartRow + titleWrite.GetLength(0) - 1, iStartCol + titleWrite.GetLength(1) - 1];
                        mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                    }
                    else
                    {
                        var cellEnd = mySheet.Cells[iStartRow + titleCols - 1, iLastCol];
                        mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                    }
                }
                else if (LocalConf.OptionTitleRefresh)
                {
                    var cellEnd = mySheet.Cells[iStartRow + titleCols - 1, iLastCol];
                    mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                }

                int iStartRow_tmp = iStartRow + titleCols;
                int iStartCol_tmp = iStartCol;
                int iLastCol_tmp = iStartCol_tmp + quotaCounts - 1;

                if (!string.IsNullOrEmpty(baDefine.FinalRowAndCol))
                {
                    string[] finalRowIndexs = baDefine.FinalRowAndCol.Split('-');
                    int finalRowIndex = Convert.ToInt32(finalRowIndexs[0]);
                    int finalRowCount = Convert.ToInt32(finalRowIndexs[1]);
                }

                // POSITIVE takes the ascending merge and REVERSE the descending one. Each reads
                // the existing block from iStartRow_tmp to the last used row. The written result
                // therefore holds old and new rows together, and a new row replaces an old one
                // that has the same key.
                switch (baDefine.dataSort)
                {
                    case SORT_TYPE.POSITIVE:
                        excelData.Content = combinedSortByFirstFieldsReverse(iStartRow_tmp, iStartCol_tmp, iLastCol_tmp, qData.Content);
                        break;

                    case SORT_TYPE.REVERSE:
                        excelData.Content = combinedSortByFirstFields(iStartRow_tmp, iStartCol_tmp, iLastCol_tmp, qData.Content);
                        break;

                    default:
                        break;
                }

                // lastRow is relative to iStartRow and newLastRow is absolute, as in
                // _WriteStandardDataToXl. Here the row count of Content includes the sheet rows
                // that survived the merge.
                int lastRow = titleCols + excelData.Content.GetLength(0);
                int newLastRow = iStartRow_tmp + excelData.Content.GetLength(0) - 1;
                var start = mySheet.Cells[iStartRow_tmp, iStartCol_tmp];
                var end = mySheet.Cells[newLastRow, iLastCol_tmp];
                baDefine.FinalRowAndCol = quotaCounts.ToString() + ProSetting.符号分隔 + lastRow.ToString();

                mySheet.Range(start, end).Value2 = excelData.Content;

                // If the written block ends above the old last row, the leftover rows across the
                // data columns are cleared; Range.Clear removes formats as well as values.
                // Example: old data ending at row 40 and a new block ending at row 30 clears rows
                // 31-40.
                if (newLastRow < iLastRow)
                {
                    var startClear = mySheet.Cells[newLastRow + 1, iStartCol_tmp];
                    var endClear = mySheet.Cells[iLastRow, iLastCol_tmp];
                    mySheet.Range(startClear, endClear).Clear();
                }

                // 基础、填空项 格式
                ProXlUtils.FormatExcelColumn(mySheet, iStartCol, 0, DATA_VALUE_TYPE.NO_CALC, baDefine.DateFormatType);

                // Returns before the base info write. The define's LastUpdate and quotaInfo stay
                // unchanged, though FinalRowAndCol has already been updated.
                if (isOnlyData) return;

                baDefine.LastUpdate = qData.LatestUpdate;
                baDefine.quotaInfo = curDefines;

                ProXlUtils.WriteProBaseInfo(mySheet, iStartRow, iStartCol, 0, baDefine, baDefine.lang);
            }
            catch (Exception e)
            {
                // Errors are logged in the same way as in _WriteStandardDataToXl and are not
                // passed to the caller.
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName} 数据写表完毕，但写批注出错：", e);
                var jsonBaDefine = JsonConvert.SerializeObject(baDefine);
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName}，批注json长 {jsonBaDefine?.Length ?? 0}");
                var argStr = $"包括指标数量 {qData.Heads.Count}， 数据 {qData.Content.Count}， 开始行， {iStartRow}， 开始列，{iStartCol}， 是否数据更新{isUpdateMode}";
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName}， 参数faw {argStr?.Length ?? 0}");
            }
        }

        /// <summary>
        /// Full-replace variant, chosen by UpdateDataToXlStd when OptionFullUpdate and
        /// OptionAutoClean are both set. It runs the same header and detail steps, then writes
        /// qData.Content as given with no merge, and clears old rows beyond its end.
        /// </summary>
        private void _WriteStandardOLEDataToXl_clear(ProDefine baDefine, ProRespIndicatorDataOLE qData, int iStartRow, int iStartCol, bool isOnlyData, bool isUpdateMode = false)
        {
            ProExcelDataArray excelData = new ProExcelDataArray();

            fixBaseInfo(baDefine, out string Empty_text, out NULL_VALUE_FILL_TYPE fillType, out bool isFillCalendarDay);

            // Measured before writing, as in the merging writer, because it sets the lower bound
            // of the rows cleared later.
            int iLastRow = mySheet.Cells[mySheet.Rows.Count, iStartCol].End(XlDirection.xlUp).Row;

            try
            {
                List<TitleInfo> titlesInUse = baDefine.titles.Where(title => title.checkState).ToList();

                Range cellStart = mySheet.Cells[iStartRow, iStartCol];
                int titleCols = titlesInUse.Count;
                int quotaCounts = qData.Heads.Count();

                int iLastCol = iStartCol + quotaCounts - 1;

                object[,] titleWrite = new object[titleCols, quotaCounts];

                int headsIndex = 0;
                List<ProDefineDetail> curDefines = new List<ProDefineDetail>();

                foreach (ProQuotaDataHead quotaData in qData.Heads)
                {
                    if (!isUpdateMode || LocalConf.OptionTitleRefresh)
                    {
                        int curRowShowIndex = 0;
                        foreach (TitleInfo titleInfoItem in titlesInUse)
                        {
                            if (titleInfoItem.checkState)
                            {
                                if (headsIndex == 0)
                                {
                                    titleWrite[curRowShowIndex, headsIndex] = getTitleName(titleInfoItem);
                                }
                                else
                                {
                                    titleWrite[curRowShowIndex, headsIndex] = getRowData(quotaData, titleInfoItem);
                                }
                                curRowShowIndex++;
                            }
                        }
                    }

                    ProDefineDetail curDefine_tmp = converToProDefineDetail(quotaData, headsIndex);

                    if (baDefine.requestParam != null)
                    {
                        proReqQuotaIdMore requested = baDefine.requestParam.FirstOrDefault(u => u.IndicatorId == quotaData.QuotaId);
                        if (requested != null && !string.IsNullOrEmpty(requested.ReferInfo))
                        {
                            curDefine_tmp.quotaName = requested.quotaName;
                            curDefine_tmp.ReferType = requested.ReferType;
                            curDefine_tmp.referInfo = requested.ReferInfo;
                            curDefine_tmp.RealId = requested.RealId;
                        }
                    }

                    if (baDefine.quotaInfo != null)
                    {
                        ProDefineDetail stored = baDefine.quotaInfo.FirstOrDefault(u => u.quotaId == quotaData.QuotaId);
                        if (stored != null && !string.IsNullOrEmpty(stored.referInfo))
                        {
                            curDefine_tmp.quotaName = stored.quotaName;
                            curDefine_tmp.ReferType = stored.ReferType;
                            curDefine_tmp.referInfo = stored.referInfo;
                            curDefine_tmp.RealId = stored.RealId;
                        }
                    }

                    curDefines.Add(curDefine_tmp);

                    headsIndex++;
                }

                if (!isUpdateMode)
                {
                    if (baDefine.Direction == ORIENTATION_TYPE.CROSS)
                    {
                        int rowCount = titleWrite.GetLength(0);
                        int colCount = titleWrite.GetLength(1);
                        object[,] transposed = new object[colCount, rowCount];
                        for (int titleIndex = 0; titleIndex < rowCount; titleIndex++)
                        {
                            for (int quotaIndex = 0; quotaIndex < colCount; quotaIndex++)
                            {
                                transposed[quotaIndex, titleIndex] = titleWrite[titleIndex, quotaIndex];
                            }
                        }
                        titleWrite = transposed;

                        var cellEnd = mySheet.Cells[iStartRow + titleWrite.GetLength(0) - 1, iStartCol + titleWrite.GetLength(1) - 1];
                        mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                    }
                    else
                    {
                        var cellEnd = mySheet.Cells[iStartRow + titleCols - 1, iLastCol];
                        mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                    }
                }
                else if (LocalConf.OptionTitleRefresh)
                {
                    var cellEnd = mySheet.Cells[iStartRow + titleCols - 1, iLastCol];
                    mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                }

                int iStartRow_tmp = iStartRow + titleCols;
                int iStartCol_tmp = iStartCol;
                int iLastCol_tmp = iStartCol_tmp + quotaCounts - 1;

                // 更新方式
                if (!string.IsNullOrEmpty(baDefine.FinalRowAndCol))
                {
                    string[] finalRowIndexs = baDefine.FinalRowAndCol.Split('-');
                    int finalRowIndex = Convert.ToInt32(finalRowIndexs[0]);
                    int finalRowCount = Convert.ToInt32(finalRowIndexs[1]);
                }

                // Content replaces the data region wholesale. Rows already on the sheet survive
                // only if they are also in qData.Content.
                excelData.Content = ProList2Array2D(qData.Content);

                int lastRow = titleCols + excelData.Content.GetLength(0);
                int newLastRow = iStartRow_tmp + excelData.Content.GetLength(0) - 1;
                var start = mySheet.Cells[iStartRow_tmp, iStartCol_tmp];
                var end = mySheet.Cells[newLastRow, iLastCol_tmp];
                baDefine.FinalRowAndCol = quotaCounts.ToString() + ProSetting.符号分隔 + lastRow.ToString();

                mySheet.Range(start, end).Value2 = excelData.Content;

                // Example: old data reaching row 40 and 22 new rows starting at row 4 end the
                // block at row 25, so rows 26-40 are cleared from iStartCol to iLastCol_tmp.
                if (newLastRow < iLastRow)
                {
                    var startClear = mySheet.Cells[newLastRow + 1, iStartCol_tmp];
                    var endClear = mySheet.Cells[iLastRow, iLastCol_tmp];
                    mySheet.Range(startClear, endClear).Clear();
                }

                // The first column is then formatted as NO_CALC with the define's date format,
                // which also covers cells whose format the clear removed.
                ProXlUtils.FormatExcelColumn(mySheet, iStartCol, 0, DATA_VALUE_TYPE.NO_CALC, baDefine.DateFormatType);

                if (isOnlyData) return;

                baDefine.LastUpdate = qData.LatestUpdate;
                baDefine.quotaInfo = curDefines;

                ProXlUtils.WriteProBaseInfo(mySheet, iStartRow, iStartCol, 0, baDefine, baDefine.lang);
            }
            catch (Exception e)
            {
                // Errors are logged in the same way as in the other writers and are not rethrown.
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName} 数据写表完毕，但写批注出错：", e);
                var jsonBaDefine = JsonConvert.SerializeObject(baDefine);
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName}，批注json长 {jsonBaDefine?.Length ?? 0}");
                var argStr = $"包括指标数量 {qData.Heads.Count}， 数据 {qData.Content.Count}， 开始行， {iStartRow}， 开始列，{iStartCol}， 是否数据更新{isUpdateMode}";
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName}， 参数faw {argStr?.Length ?? 0}");
            }
        }

        public void WriteToXlStdPivot(ProDefine baDefine, ProRespIndicatorData qData, int iStartRow, int iStartCol, bool isOnlyData, bool bUpdateXl = false)
        {
        }

        /// <summary>
        /// Returns the width of the widest row. Null rows are ignored, and an empty list gives 0.
        /// </summary>
        private static int maxRowLength(List<object[]> qData)
        {
            int maxLength = 0;
            foreach (object[] item in qData)
            {
                if (item != null && item.Length > maxLength)
                {
                    maxLength = item.Length;
                }
            }

            return maxLength;
        }

        /// <summary>
        /// Takes rows whose first cell is a date string, in descending order, and inserts a row for
        /// each missing calendar day while keeping the order descending. It works on an ascending
        /// copy, walks adjacent pairs, formats each date with ProSetting.時間格式显示 and adds a
        /// null-filled row for every skipped day. Example: rows for the 5th and the 2nd yield the
        /// 5th, 4th, 3rd and 2nd, with the middle two empty. It needs at least one row, and every
        /// first cell must parse as a date.
        /// </summary>
        private static List<List<string>> FillDateHoles_DESC(List<List<string>> dataList)
        {
            // The reverse happens on a copy, and each row is copied before its date is rewritten,
            // so the caller's list and rows stay unchanged.
            List<List<string>> reverseData = new List<List<string>>(dataList);
            reverseData.Reverse();

            List<List<string>> result = new List<List<string>>();

            for (int i = 0; i < reverseData.Count - 1; i++)
            {
                DateTime currentDate = DateTime.Parse(reverseData[i][0]);
                DateTime nextDate = DateTime.Parse(reverseData[i + 1][0]);

                // 添加当前日期对应的原始数据
                List<string> modifiedRow = new List<string>(reverseData[i]);
                modifiedRow[0] = currentDate.ToString(ProSetting.时间格式显示);
                result.Add(modifiedRow);

                // Days truncates to whole days, so a gap of less than two days inserts nothing.
                // Dates that are not ascending after the reverse give a difference that isn't
                // above 1, so nothing is inserted for them either.
                int daysBetween = (nextDate - currentDate).Days;

                if (daysBetween > 1) // 如果日期不连续
                {
                    for (int j = 1; j < daysBetween; j++)
                    {
                        // 创建一个新的行，第一列是当前日期加j天
                        string middleDate = currentDate.AddDays(j).ToString(ProSetting.时间格式显示);
                        List<string> middleRow = new List<string> { middleDate };

                        // 对于剩余的列，我们使用 null（因为我们没有相应的数据）
                        for (int k = 1; k < reverseData[i].Count; k++)
                        {
                            middleRow.Add(null);
                        }

                        result.Add(middleRow);
                    }
                }
            }

            // The final row has no successor in the pair loop, so it is formatted and added here.
            // The result is then reversed back to descending order.
            List<string> lastModifiedRow = new List<string>(reverseData[reverseData.Count - 1]);
            lastModifiedRow[0] = DateTime.Parse(reverseData[reverseData.Count - 1][0]).ToString(ProSetting.时间格式显示);
            result.Add(lastModifiedRow);

            result.Reverse();

            return result;
        }

        /// <summary>
        /// 企业出海数据更新，基于基础批注更新，已有批注更新字段数据。
        /// </summary>
        public void VWriteToXlMmd(ProDefine baDefine, ProRespEntQuotaData qData, int iStartRow, int iStartCol, bool isOnlydata, bool isUpdate = false)
        {
            // Writes an enterprise response as one header row plus data rows, choosing and
            // ordering the data columns by the define's titles rather than by the response's own
            // column order. Every title counts toward the block width, so titles without a
            // matching head leave empty trailing columns.
            try
            {
                List<ProEntQuotaDataHead> tmpHeads = qData.Heads.ToList();

                Range cellStart = mySheet.Cells[iStartRow, iStartCol];

                int titleCols = baDefine.titles.Count();
                List<int> columnMapping = new List<int>();
                int iLastCol = iStartCol + titleCols - 1;

                object[,] titleWrite = new object[1, titleCols];
                int index = 0;
                List<ProDefineDetail> curDefines = new List<ProDefineDetail>();
                // A title matches a head only when its id and name equal the head's columnName and
                // columnShow. columnMapping keeps, in title order, the source index of each
                // matched head. Example: titles A, B, C and heads C, A give mapping 1, 0 and a
                // header of A, C and an empty cell, since B has no head.
                foreach (TitleInfo titleInfoItem in baDefine.titles)
                {
                    foreach (ProEntQuotaDataHead quotaData in tmpHeads)
                    {
                        if (titleInfoItem.titleId == quotaData.columnName && titleInfoItem.titleName == quotaData.columnShow)
                        {
                            titleWrite[0, index] = quotaData.columnShow;
                            columnMapping.Add(tmpHeads.IndexOf(quotaData));
                            // The header advances only with a mapped column, so each data column
                            // stays under its own header.
                            index++;
                        }
                    }
                }

                // Only one detail is produced, for qData.BaseInfo. A stored quotaInfo entry with
                // refer info overrides its name and calculation, but not RealId, which this
                // converter never sets.
                ProDefineDetail curDefine_tmp = converToProDefineDetail(qData, 0);

                if (baDefine.quotaInfo != null)
                {
                    ProDefineDetail stored = baDefine.quotaInfo.FirstOrDefault(u => u.quotaId == qData.BaseInfo.quotaId);
                    if (stored != null && !string.IsNullOrEmpty(stored.referInfo))
                    {
                        curDefine_tmp.quotaName = stored.quotaName;
                        curDefine_tmp.ReferType = stored.ReferType;
                        curDefine_tmp.referInfo = stored.referInfo;
                    }
                }

                curDefines.Add(curDefine_tmp);

                // With OptionAutoClean, the first header cell is replaced by ProSetting.表头共用标记.
                if (LocalConf.OptionAutoClean)
                {
                    titleWrite[0, 0] = ProSetting.表头共用标记;
                }

                // The header row is written only on a fresh write, so updates from
                // UpdateDataToXlMmd leave it in place.
                if (!isUpdate)
                {
                    var cellEnd = mySheet.Cells[iStartRow, iLastCol];
                    mySheet.Range(cellStart, cellEnd).Value2 = titleWrite;
                }

                int iStartRow_tmp = iStartRow + 1;
                int iStartCol_tmp = iStartCol;
                int iLastCol_tmp = iStartCol_tmp + titleCols - 1;

                if (qData.Content != null && qData.Content.Count > 0)
                {
                    int rowCount = qData.Content.Count();

                    int newLastRow = iStartRow_tmp + rowCount - 1;
                    object[,] value2 = new object[rowCount, titleCols];
                    int rowIndex = 0;

                    // POSITIVE fills value2 from the bottom up, which reverses the content order
                    // on the sheet: with 3 rows, the first content row lands in the last row. Any
                    // other sort keeps the order given. Every content row needs an entry at each
                    // mapped index.
                    if (baDefine.dataSort == SORT_TYPE.POSITIVE)
                    {
                        rowIndex = rowCount - 1;
                        foreach (List<string> contentRow in qData.Content)
                        {
                            int colIndex = 0;
                            foreach (int sourceCol in columnMapping)
                            {
                                value2[rowIndex, colIndex] = contentRow[sourceCol];
                                colIndex++;
                            }

                            rowIndex--;
                        }
                    }
                    else
                    {
                        foreach (List<string> contentRow in qData.Content)
                        {
                            int colIndex = 0;
                            foreach (int sourceCol in columnMapping)
                            {
                                value2[rowIndex, colIndex] = contentRow[sourceCol];
                                colIndex++;
                            }

                            rowIndex++;
                        }
                    }

                    var start = mySheet.Cells[iStartRow_tmp, iStartCol_tmp];
                    var end = mySheet.Cells[newLastRow, iLastCol_tmp];

                    string c = end.Address;

                    // Rows below the new block are not cleared here, so a response with fewer rows
                    // leaves older rows beneath it.
                    mySheet.Range(start, end).Value2 = value2;
                }
                else
                {
                    // Empty content writes nothing below the header, but the base info is still
                    // written unless isOnlydata is set.
                    LogUtil.Info(ProSetting.基础信息, ProSetting.无批注无数据);
                }

                if (isOnlydata)
                    return;

                // Unlike the standard writers, LastUpdate is set to 0 rather than taken from the
                // response, and WriteProBaseInfo receives an extra final false argument.
                baDefine.LastUpdate = 0;
                baDefine.quotaInfo = curDefines;

                ProXlUtils.WriteProBaseInfo(mySheet, iStartRow, iStartCol, 0, baDefine, baDefine.lang, false);
            }
            catch (Exception e)
            {
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName} 数据写表完毕，但写批注出错：", e);
                var jsonBaDefine = JsonConvert.SerializeObject(baDefine);
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName}，批注json长 {jsonBaDefine?.Length ?? 0}");
                // Errors are logged with the lengths of the serialised define and the argument
                // string, as in the other writers, and are not rethrown.
                var argStr = $"包括指标数量 {qData.Heads.Count}， 数据 {qData.Content.Count}， 开始行， {iStartRow}， 开始列，{iStartCol}，是否更新{isUpdate}";
                LogUtil.Error(ProSetting.基础信息, $"快报：{baDefine.uniqueName}， 参数faw {argStr?.Length ?? 0}");
            }
        }

        /// <summary>
        /// Update entry point for OLE data. Null inputs return the translated ProSetting.更新失败参数缺失,
        /// and empty content returns the translated ProSetting.更新异常无数据 without touching the sheet.
        /// Otherwise the data is written in update mode together with the base info. A successful
        /// call returns ProSetting.空值标记, and so does a write whose exception the writer logged and
        /// swallowed.
        /// </summary>
        public string UpdateDataToXlStd(ProDefine baDefine, ProRespIndicatorDataOLE qData, int iStartRow, int iStartCol)
        {
            string upResult = ProSetting.空值标记;

            if (baDefine == null || qData == null)
            {
                LogUtil.Warn(ProSetting.指标更新, ProSetting.参数为空不执行);
                return transText(ProSetting.更新失败参数缺失);
            }

            if (qData.Content != null && qData.Content.Count > 0)
            {
                // With OptionFullUpdate and OptionAutoClean both set, the sheet rows are replaced
                // and leftovers are cleared. Otherwise the new rows are merged with those on the
                // sheet by key.
                if (LocalConf.OptionFullUpdate && LocalConf.OptionAutoClean)
                {
                    WriteStandardOLEDataToXlWithClear(baDefine, qData, iStartRow, iStartCol, false, true);
                }
                else
                {
                    WriteStandardOLEDataToXl(baDefine, qData, iStartRow, iStartCol, false, true);
                }
            }
            else
            {
                LogUtil.Warn(ProSetting.指标更新, $"快报： {baDefine.uniqueName} 数据为空");
                upResult = transText(ProSetting.更新异常无数据);
            }

            return upResult;
        }

        /// <summary>
        /// Applies the same checks and return values as UpdateDataToXlStd, for enterprise data. The
        /// write runs with isUpdate set, so the header row is kept and only the data rows and base
        /// info change.
        /// </summary>
        public string UpdateDataToXlMmd(ProDefine baDefine, ProRespEntQuotaData qData, int iStartRow, int iStartCol)
        {
            string upResult = ProSetting.空值标记;
            if (baDefine == null || qData == null)
            {
                LogUtil.Warn(ProSetting.指标更新, ProSetting.参数为空不执行);
                return transText(ProSetting.更新失败参数缺失);
            }

            if (qData.Content != null && qData.Content.Count > 0)
            {
                VWriteToXlMmd(baDefine, qData, iStartRow, iStartCol, false, true);
            }
            else
            {
                LogUtil.Warn(ProSetting.指标更新, $"快报： {baDefine.uniqueName} 数据为空");
                upResult = transText(ProSetting.更新异常无数据);
            }

            return upResult;
        }
    }
}
