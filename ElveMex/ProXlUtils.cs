/*
 * Connects program definitions to a worksheet. It converts between column numbers, letters and
 * cell addresses, applies number formats to columns and rows, and builds and parses a formula that
 * carries quota parameters. It also stores definitions in cell comments as a prefix followed by
 * Base64 JSON. Writing passes a ProDefine through Simplify and GetEncodeProfile; reading strips
 * separator text, chooses the decoding by the comment's prefix, and for the simplified form calls
 * Restore, which re-fetches quota details through ProDataOperation and translates titles. Title
 * rows come from comment cells or a "PTitleRow" name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

using Newtonsoft.Json;

using NetOffice.ExcelApi;
using NetOffice.ExcelApi.Enums;

using GalmeDor;
using EvroRel;
using BrabeLia;

namespace ElveMex
{
    public static class ProXlUtils
    {
        /// <summary>
        /// Returns String.Empty on both the normal and the exception path. An exception from the
        /// worksheet is first logged with the sheet name and key. Callers such as WriteTitleRow and
        /// readTitleRow treat an empty result as no stored value.
        /// </summary>
        public static string ReadSingleSysInfoByName(Worksheet sh, string key)
        {
            try
            {
                var name = sh.Names;
                return String.Empty;
            }
            catch (Exception ex)
            {
                LogUtil.Error("ReadSingleSysInfoByName", $"worksheet-name:{sh.Name},key:{key}",ex);
            }
            return String.Empty;  // cannot find value by key
        }

        /// <summary>
        /// Builds the looked-up name as "P", then the column and '~', then the key. For example,
        /// column 5 and key "X" look up "P5~X", the same form the int-column writers below produce.
        /// </summary>
        public static string ReadSingleSysInfoByName(Worksheet sh, int iCol, string key)
        {
            return ReadSingleSysInfoByName(sh, "P"+tailstring(iCol)+key);
        }

        /// <summary>
        /// Stores the value under "P&lt;col&gt;~&lt;name&gt;" and points the Name at row 1 of that
        /// column. For example, iCol 3 refers to "$C$1", so the reference follows the column it
        /// describes.
        /// </summary>
        public static void writeSingleSysInfoByName(Worksheet sh, string name, int iCol, string value)
        {
            string refersto = refersToAlike(iCol);
            writeSingleSysInfoByName(sh, "P" + tailstring(iCol)+name, refersto, value);
        }
        /// <summary>
        /// Same "P&lt;col&gt;~&lt;name&gt;" naming as the overload above, but the caller chooses
        /// the reference string instead of deriving it from the column.
        /// </summary>
        public static void writeSingleSysInfoByName(Worksheet sh, string name, int iCol, string refersto, string value)
        {
            writeSingleSysInfoByName(sh, "P" + tailstring(iCol) + name, refersto, value);
        }
        /// <summary>
        /// Adds a worksheet-level Name and keeps the real value in its Comment, so the Name's
        /// reference only anchors the entry. Every failure is logged and swallowed, so callers get
        /// no signal when nothing was stored.
        /// </summary>
        public static void writeSingleSysInfoByName(Worksheet sh, string name, string refersto, string value)
        {
            try
            {
                sh.Names.Add(name, refersto).Comment = value;   // 由于添加的Name老是显示 =REFERS#NAME?, 所以这里加 Comment,以后所有地方不再使用 Name
            }
            catch (Exception ex)
            {
                LogUtil.Error("writeSingleSysInfoByName", "writeSingleSysInfoByName error!", ex);
            }
        }
        /// <summary>
        /// Plain-name form: no "P&lt;col&gt;~" part is added, and the Name always refers to $A$1.
        /// </summary>
        public static void writeSingleSysInfoByName(Worksheet sh, string name, string value)
        {
            writeSingleSysInfoByName(sh, name, "$A$1", value);
        }
        // the fixed cell's alike
        public static string refersToAlike(int iCol, int iRow = 1)
        {
            // The row defaults to 1. For example, iCol 28 with iRow 3 gives "$AB$3", because
            // colToAlike(28) is "AB".
            return "$" + colToAlike(iCol) + "$" + iRow.ToString();  // 用 Excel 的 Name 和 Comment 保存列号时， 注意遵循字母的格式，因为导入公式时，直接计算了参数，不再使用Address方法
        }
        // the local cell's alike
        public static string refersLocalToAlike(int iCol, int iRow = 1)
        {
            // Same as refersToAlike but without the '$' markers, so column 28, row 3 gives "AB3".
            return colToAlike(iCol) + iRow.ToString();
        }
        /// <summary>
        /// convert a int selector to excel cell alike
        /// </summary>
        /// <param name="iCol">column number</param>
        /// <returns>e.g A,B,C,AA,AB...</returns>
        public static string colToAlike(int iCol)
        {
            // Forwards to ExcelColumnFromNumber, so zero or a negative number gives an empty
            // string.
            return ExcelColumnFromNumber(iCol);
        }
        /// <summary>
        /// convert a string selector(use string datastyle) to int selector in excel
        /// </summary>
        /// <param name="AlikeCol">column name</param>
        /// <returns>e.g 1,2,3,27,28...</returns>
        public static int AlikeTCol(string AlikeCol)
        {
            // Forwards to NumberFromExcelColumn, which upper-cases first, so "ab" and "AB" both
            // give 28.
            return NumberFromExcelColumn(AlikeCol);
        }
        /// <summary>
        /// some times we need get entire column alike like "A:A"
        /// </summary>
        /// <param name="column">alike column</param>
        public static string OneExcelColumnAlike(int column)
        {
            // For example, column 3 gives "C:C". A non-positive column has no letters, so only ":"
            // is returned.
            string colval = ExcelColumnFromNumber(column);
            return colval + ":" + colval;
        }

        /// <summary>
        /// some times we need get entire column alike like "A2:A10"
        /// </summary>
        /// <param name="column">alike column</param>
        public static string OneExcelUsedColumnAlike(int iDataStartRow, int iDataEndRow, int column)
        {
            // The column is one-based here: column 2 with rows 5 and 9 gives "B5:B9".
            string colval = ExcelColumnFromNumber(column);
            return (colval + iDataStartRow.ToString()) + ":" + (colval + iDataEndRow.ToString());
        }
        /// <summary>
        /// Format some column in specified worksheet
        /// </summary>
        public static void FormatExcelColumn(Worksheet sh, int column,int? precision, DATA_VALUE_TYPE vType, DATE_FORMAT_TYPE fmt = DATE_FORMAT_TYPE.blank, ORIENTATION_TYPE dir = ORIENTATION_TYPE.HORIZONTAL)
        {
            try
            {
                // Addresses the whole column, so the format covers every row of the sheet. Only
                // decimal_value changes anything; other value types leave the column as it was.
                string colval = OneExcelColumnAlike(column);
                Range selcolumn = sh.Range(colval);
                if (vType == DATA_VALUE_TYPE.decimal_value)
                {
                    // Accounting-style layout with two decimals. super_percent swaps in the same
                    // layout with a percent sign added to each section.
                    string fmtstr = "_(* #,##0.00_);_(* (#,##0.00);_(* \"-\"??_);_(@_)";
                    if (fmt == DATE_FORMAT_TYPE.super_percent)
                    {
                        fmtstr = "_(* #,##0.00%_);_(* (#,##0.00%);_(* \"-\"??%_);_(@_%)";
                    }
                    selcolumn.NumberFormatLocal = fmtstr;
                    selcolumn.ColumnWidth = 11;   // set width
                    selcolumn.HorizontalAlignment = XlHAlign.xlHAlignCenter; // set horizontal alignment
                    selcolumn.VerticalAlignment = XlVAlign.xlVAlignCenter;  // set vertical alignment
                }
            }
            catch (Exception ex)
            {
                // COM failures are logged and swallowed, so the caller cannot tell whether the
                // format was applied.
                LogUtil.Error("FormatExcelColumn", ex);
            }
           
        }

        /// <summary>
        /// Format some row in specified worksheet
        /// </summary>
        public static void FormatExcelRow(Worksheet sh, int row, int? precision, DATA_VALUE_TYPE vType, DATE_FORMAT_TYPE fmt = DATE_FORMAT_TYPE.blank)
        {
            try
            {
                string colval = $"{row}:{row}";  // 所有行是 18:18 这样的格式
                // Only the number format is set here. Unlike FormatExcelColumn, width and
                // alignment are left unchanged.
                Range selcolumn = sh.Range(colval);
                if (vType == DATA_VALUE_TYPE.decimal_value)
                {
                    string fmtstr = "_(* #,##0.00_);_(* (#,##0.00);_(* \"-\"??_);_(@_)";
                    if (fmt == DATE_FORMAT_TYPE.super_percent)
                    {
                        fmtstr = "_(* #,##0.00%_);_(* (#,##0.00%);_(* \"-\"??%_);_(@_%)";
                    }
                    selcolumn.NumberFormatLocal = fmtstr;
                }
            }
            catch (Exception ex)
            {
                // As with the column version, an error is only logged.
                LogUtil.Error("FormatExcelRow", ex);
            }
        }

        /// <summary>
        /// Format some column in specified worksheet
        /// </summary>
        public static void FormatExcelUsedColumn(Worksheet sh, int iHeadStartRow, int iHeadEndRow, int iDataStartRow, int iDataEndRow, int column, int? precision, DATA_VALUE_TYPE vType, DATE_FORMAT_TYPE fmt = DATE_FORMAT_TYPE.blank)
        {
            try
            {
                // Header and data blocks are only touched for decimal_value. Other value types
                // return without any change.
                if (vType == DATA_VALUE_TYPE.decimal_value)
                {
                    string fmtstr = "_(* #,##0.00_);_(* (#,##0.00);_(* \"-\"??_);_(@_)";
                    if (fmt == DATE_FORMAT_TYPE.super_percent)
                    {
                        fmtstr = "_(* #,##0.00%_);_(* (#,##0.00%);_(* \"-\"??%_);_(@_%)";
                    }


                    // Here the column argument is zero-based because of the +1. For example,
                    // column 0 with header rows 1 to 2 addresses "A1:A2".
                    string colval = OneExcelUsedColumnAlike(iHeadStartRow, iHeadEndRow, column + 1);
                    Range arealeft = sh.Range(colval);
                    // The header block is only centered; it gets no number format.
                    arealeft.HorizontalAlignment = XlHAlign.xlHAlignCenter; // 全部居中
                    arealeft.VerticalAlignment = XlVAlign.xlVAlignCenter;  // 全部居中
                    
                    // A data end row of 0 means there are no data rows, so only the header block
                    // is formatted.
                    if (iDataEndRow != 0)
                    {
                        colval = OneExcelUsedColumnAlike(iDataStartRow, iDataEndRow, column + 1);
                        Range arearight = sh.Range(colval);
                        arearight.NumberFormatLocal = fmtstr;
                        arearight.HorizontalAlignment = XlHAlign.xlHAlignCenter; // 全部居中  可能跑得太慢   每个人设置的都不一致
                        arearight.VerticalAlignment = XlVAlign.xlVAlignCenter;  // 全部居中   可能跑得太慢
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("FormatExcelUsedColumn", ex);
            }
        }

        /// <summary>
        /// Reads the letters right to left as base-26 digits with A = 1. For "AB", B gives 2 × 26⁰
        /// = 2 and A gives 1 × 26¹ = 26, so the result is 28. An empty string returns 0.
        /// </summary>
        public static int NumberFromExcelColumn(string column)
        {
            int retVal = 0;
            string col = column.ToUpper();
            for (int iChar = col.Length - 1; iChar >= 0; iChar--)
            {
                // Upper-casing first keeps every letter's digit between 1 and 26.
                int colPiece = col[iChar] - 64; // 65 is Char's "A"
                retVal = retVal + colPiece * (int)Math.Pow(26, col.Length - (iChar + 1));
            }
            return retVal;
        }
        /// <summary>
        /// The '$' marker whose presence makes ByCellAddress parse an address in its absolute form.
        /// </summary>
        private static readonly string token = "$";

        /// <summary>
        /// Suffix used in stored names: 5 becomes "5~", so '~' separates the column from the key
        /// that follows.
        /// </summary>
        public static string tailstring(int iCol)
        {
            return iCol.ToString() + "~";
        }

        /// <summary>
        /// An address containing '$' is split on '$'. "$AB$12" gives ["", "AB", "12"], which is
        /// column 28, row 12. A '$' address that does not split into exactly three pieces, such as
        /// "A$1" or a multi-cell range, returns the CellAddress as its constructor left it.
        /// </summary>
        public static CellAddress ByCellAddress(string addr)
        {
            CellAddress newaddr = new CellAddress();   
            int iRow = -1;
            if (addr.IndexOf(token) >= 0)
            {
                string[] pos = addr.Split(new char[] { '$' });
                if (pos.Length == 3)
                {
                    newaddr.AlikeCol = pos[1];
                    newaddr.iCol = ProXlUtils.AlikeTCol(newaddr.AlikeCol);
                    // A non-numeric row piece gives row -1 and a warning, while the column is
                    // still filled in.
                    if (int.TryParse(pos[2], out iRow))
                    {
                        newaddr.iRow = iRow;
                    }
                    else
                    {
                        newaddr.iRow = -1;
                        LogUtil.Warn("ByCellAddress", "case data fail no-name-comment1");
                    }
                }
            }
            else
            {
                // The branch without '$' reads the leading letters as the column and the rest as
                // the row, so "B7" gives column 2, row 7, and "AB12" gives column 28, row 12.
                int nLetters = 0;
                while (nLetters < addr.Length && char.IsLetter(addr[nLetters])) nLetters++;
                newaddr.AlikeCol = addr.Substring(0, nLetters);
                newaddr.iCol = ProXlUtils.AlikeTCol(newaddr.AlikeCol);
                // A missing or non-numeric row part gives -1.
                if (int.TryParse(addr.Substring(nLetters), out iRow))
                {
                    newaddr.iRow = iRow;
                }
                else
                {
                    newaddr.iRow = -1;
                    LogUtil.Warn("ByCellAddress", "case data fail no-name-comment2");
                }
            }
            return newaddr;  // 只有地址
        }
        /// <summary>
        /// Works like base 26 with no zero digit: subtracting 1 before the modulo maps 1–26 onto
        /// A–Z. For 28, modulo 1 gives 'B' and the dividend becomes (28 − 2) / 26 = 1. Then modulo
        /// 0 gives 'A' and the dividend becomes 0, so the result is "AB". For 26, modulo 25 gives
        /// 'Z' and the dividend becomes 0.
        /// </summary>
        public static string ExcelColumnFromNumber(int column)
        {
            // decimal keeps the division exact: dividend − (modulo + 1) is always a multiple of
            // 26, so no rounding enters the loop.
            var dividend = (decimal)column;
            string columnName = String.Empty;
            while (dividend > 0)
            {
                var modulo = (dividend - 1) % 26;
                columnName = $"{(char)(modulo + 65)}{columnName}";
                dividend = (dividend - (modulo + 1)) / 26;
            }
            return columnName;
        }
        /// <summary>
        /// 生成一个数据库表的参数说明
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="profile"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public static string GetEncodeProfile<T>(T profile,string prefix)
        {
            // Serializes to JSON, takes the UTF-8 bytes, Base64-encodes them and puts the prefix
            // in front; GetDecodeProfile reverses these steps. The result is empty only when
            // serialization yields an empty string.
            string encoded = String.Empty;
            string jsonstr = JsonConvert.SerializeObject(profile);
            if (!String.IsNullOrEmpty(jsonstr))
            {
                var profilebytes = System.Text.Encoding.UTF8.GetBytes(jsonstr);
                var base64Str = Convert.ToBase64String(profilebytes);
                encoded = prefix + base64Str;
            }
            return encoded;
        }

        public static string GetFixedComment(string oldComment, string prefix, FIX_TYPE fixType)
        {
            // Only profile and incre rebuild the comment. func, addedProfile and any other type
            // return String.Empty.
            switch (fixType)
            {
                case FIX_TYPE.profile:return FixProfile(oldComment,prefix);
                case FIX_TYPE.incre: return FixIncrementInComment(oldComment, prefix);
                case FIX_TYPE.func: break;  //for func param no need to fix
                case FIX_TYPE.addedProfile: break;
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// 当然 jsonstring 修改时格式在变化导致
        /// </summary>
        /// <param name="oldComment"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        private static string FixProfile(string oldComment, string prefix)
        {
            // Round-trips a stored comment. It decodes the simplified definition and restores it
            // to a full ProDefine, which re-fetches quota details. It then replaces the titles
            // with those ProUtils.GetAndFixTitles returns and encodes the result again with the
            // indicator-and-language prefix.
            ProDefine oldDef = null;
            // generate new titles
            oldDef = Restore(GetDecodeProfile<ProDefineSimplify>(oldComment, prefix));            
            List<TitleInfo> newtitles = ProUtils.GetAndFixTitles(oldDef.lang, oldDef.titles);
            //update titles in oldDef
            oldDef.titles = newtitles;
            return GenerateBaseComment<ProDefine>(0, oldDef, oldDef.lang);
        }


        public static string FixIncrementInComment(string oldComment, string prefix)
        {
            // Follows the same decode, restore and re-encode path as FixProfile, but the only
            // explicit change is clearing FinalRowAndCol. Titles still pass through Restore and
            // are translated for the stored language.
            ProDefine oldDef = null;
            oldDef = Restore(GetDecodeProfile<ProDefineSimplify>(oldComment, prefix));
            oldDef.FinalRowAndCol = String.Empty;//只有这个位置需要清空
            return GenerateBaseComment<ProDefine>(0, oldDef, oldDef.lang);
        }

        /// <summary>
        /// 解析一个调用提交库信息参数的函数返回的格式化后的
        /// </summary>
        /// <param name="jsEncodeVal"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public static T GetDecodeProfile<T>(string jsEncodeVal,string prefix)
        {
            // Removes the prefix and Base64-decodes the rest. It uses UTF-8 when
            // EncodeCheck.IsTextUTF8 accepts the bytes and the system default encoding otherwise,
            // so text stored under either encoding parses. Empty decoded text leaves default(T),
            // which is null for reference types.
            var result= default(T); 
            
            jsEncodeVal = jsEncodeVal.Replace(prefix, String.Empty);
            // Base64 text must be contiguous, which is why the comment readers strip _seperateStr
            // before calling here; otherwise FromBase64String throws FormatException.
            var bytes = Convert.FromBase64String(jsEncodeVal);

            if (EncodeCheck.IsTextUTF8(ref bytes))
            {                
                string json = System.Text.Encoding.UTF8.GetString(bytes);

                if (!String.IsNullOrEmpty(json))
                {
                    result = JsonConvert.DeserializeObject<T>(json);
                }
            }
            else
            {
                var json = System.Text.Encoding.Default.GetString(bytes);
                if (!String.IsNullOrEmpty(json))
                {
                    result = JsonConvert.DeserializeObject<T>(json);
                }
            }
            
            return result;
        }



        /// <summary>
        /// Head of the formula that WriteProBaseInfo writes into a title cell. getDecodeProfileFunc
        /// checks for it before parsing anything.
        /// </summary>
        private static readonly string funcheadprefix = "=GOSMMDATAPRO";

        /// <summary>
        /// Marker after which getDecodeProfileFunc starts reading parameter text.
        /// </summary>
        private static readonly string funcconectprefix = ";   func://";
        /// <summary>
        /// fixParamNum is the least number of comma-separated fields needed to parse.
        /// specialParamNum − 1 is the index of the field holding the ';'-separated parameter
        /// string, that is field 1.
        /// </summary>
        private static readonly int fixParamNum = 2;
        private static readonly int specialParamNum = 2;

        /// <summary>
        /// 生成一个调用提交库信息参数的函数
        /// </summary>
        /// <param name="funcParam"></param>
        /// <returns></returns>
        public static string getEncodeProfileFunc(FuncParam funcParam)
        {
            // Forwards to getFuncInitParam. Its result becomes the second quoted argument of the
            // formula built in WriteProBaseInfo.
            return getFuncInitParam(funcParam);
        }

        /// <summary>
        /// 解析一个调用提交库信息参数的函数返回的格式化后的
        /// </summary>
        /// <param name="formula"></param>
        /// <returns></returns>
        public static FuncParam getDecodeProfileFunc(string formula)
        {

            // Text without the formula head returns null before any other parsing.
            if (formula.IndexOf(funcheadprefix) < 0)
            {
                return null;
            }
            // The +1 is applied before the range check, so a missing connector gives 0 instead of
            // -1 and still passes the check at paramStart >= 0. A found connector skips only its first
            // character, the ';'.
            int paramStart = (formula.IndexOf(funcconectprefix) + 1);
            // The parameters end at the "#END" marker. Without it, the else branch below returns
            // null.
            int paramEnd = formula.IndexOf("#END");
            FuncParam funcParam = null;
            if (paramStart >= 0 && paramEnd >= 0)
            {
                var paramText = formula.Substring(paramStart, paramEnd - paramStart);
                // Takes the text between the markers, drops every "&quto;" token, and splits the
                // rest on ','.
                var unquoted = paramText.Replace("&quto;", String.Empty);
                string[] fields = unquoted.Split(',');
                // Field 0 becomes quotaName, and field 1 is parsed by funcStringToParam. Fewer
                // than two fields leaves funcParam null, and null is returned.
                if (fields.Length >= fixParamNum)
                {
                    funcParam = funcStringToParam(fields[specialParamNum -1]);
                    funcParam.quotaName = fields[0];
                }
            }
            else
            {
                return null;
            }
            return funcParam;
        }

        private static FuncParam funcStringToParam(string param)
        {
            // Fills a FuncParam from ';'-separated positions: id, group, sort, language, start,
            // latest data, latest operation and version. Missing trailing positions keep their
            // defaults, so "q1;g1" sets only quotaId and groupName.
            var retVal = new FuncParam();
            if (!String.IsNullOrEmpty(param))
            {
                string[] fields = param.Split(';');
                if (fields.Length >= 1)
                {
                    retVal.quotaId = fields[0];
                }
                if (fields.Length >= 2)
                {
                    retVal.groupName = fields[1];
                }
                if (fields.Length >= 3)
                {
                    // Only the exact text "short" means descending, which matches what
                    // getFuncInitParam writes for desc. Anything else, "long" included, gives
                    // ascending.
                    if (fields[2] == "short")
                    {
                        retVal.sort = SORT_TYPE.desc;
                    }
                    else
                    {
                        retVal.sort = SORT_TYPE.asc;
                    }

                }
                if (fields.Length >= 4)
                {
                    // Only "cn" selects Chinese; any other text, an empty one included, gives
                    // English.
                    if (fields[3] == "cn")
                    {
                        retVal.lang = LANG_TYPE.cn;
                    }
                    else
                    {
                        retVal.lang = LANG_TYPE.en;
                    }
                }
                if (fields.Length >= 5)
                {
                    retVal.start = fields[4];
                }
                if (fields.Length >= 6)
                {
                    retVal.latestData = fields[5];
                }
                if (fields.Length >= 7)
                {
                    retVal.latestOper = fields[6];
                }
                if (fields.Length >= 8)
                {
                    retVal.ver = fields[7];
                }
            }
            return retVal;
        }

        //default,year_start,asc,cn,start,latestData,latestOper,2019
        private static string getFuncInitParam(FuncParam param)
        {
            
            // Field order matches the positions funcStringToParam reads back: id, group, sort,
            // language, start, latest data, latest operation, version.
            string lang = param.lang.ToIniValue();
            // Descending is written as "short" and every other sort as "long".
            string sort = param.sort == SORT_TYPE.desc ? "short":"long";

            string startValue = String.Empty;
            if (!string.IsNullOrEmpty(param.start))
            {
                // The DEF_NULL_STR placeholder becomes an empty field, and real values have
                // SPC_SEPARATOR removed. A null or empty start stays empty.
                startValue = param.start == ProConstants.DEF_NULL_STR ? String.Empty : param.start.Replace(ProConstants.SPC_SEPARATOR, String.Empty);
            }
            string latestValue = String.Empty;
            string quotaId = String.Empty;
            if (!string.IsNullOrEmpty(param.latestData))
            {
                latestValue = param.latestData == ProConstants.DEF_NULL_STR ? String.Empty : param.latestData.Replace(ProConstants.SPC_SEPARATOR, String.Empty);
            }
            // quotaId, groupName, latestOper and ver are used as given. A null one turns into an
            // empty field, because string concatenation treats null as empty.
            quotaId = param.quotaId;
            return (quotaId + ProConstants.EVRIVO_PARAM_SEPARATOR + param.groupName + ProConstants.EVRIVO_PARAM_SEPARATOR + sort + ProConstants.EVRIVO_PARAM_SEPARATOR + lang+ ProConstants.EVRIVO_PARAM_SEPARATOR + startValue + ProConstants.EVRIVO_PARAM_SEPARATOR + latestValue + ProConstants.EVRIVO_PARAM_SEPARATOR + param.latestOper + ProConstants.EVRIVO_PARAM_SEPARATOR + param.ver);
        }

        /// <summary>
        /// 取得一个程序的配置参数
        /// </summary>
        /// <param name="comment"></param>
        /// <returns></returns>
        public static ProDefine getDecodeProfile(string comment)
        {
            // Accepts only the _headPrefix form. Null, empty or differently prefixed text returns
            // null without logging.
            if (string.IsNullOrEmpty(comment) || !comment.StartsWith(_headPrefix))
            {
                return null;
            }
            ProDefine define = null;
            try
            {
                comment = comment.Substring(_headPrefix.Length);
                if (!string.IsNullOrEmpty(comment))
                {
                    var bytes = Convert.FromBase64String(comment);
                    // Decodes with the system default encoding, without the UTF-8 detection in
                    // GetDecodeProfile. Malformed Base64 or JSON is logged and yields null.
                    define = JsonConvert.DeserializeObject<ProDefine>(System.Text.Encoding.Default.GetString(bytes));
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("GET DECODE PROFILE", ex);
            }
            return define;
        }

        /// <summary>
        /// Head of one comment form that is decoded as a full ProDefine. _readTitleRow also uses it
        /// to find title cells.
        /// </summary>
        private static readonly string _headPrefix = "#AA;VR;1;head://";
        private static readonly string _tailPrefix = ";END time://";

        /// <summary>
        /// Prefixes that tag encoded comments. The readers compare a comment's start against them
        /// to choose between full ProDefine and simplified decoding.
        /// </summary>
        private static readonly string ProDefineCommentPrefixCN = ProConstants.PRO_DEFINE_COMMENT_PREFIX_CN;
        private static string ProDefineCommentPrefix = ProConstants.PRO_DEFINE_COMMENT_PREFIX;
        private static readonly string ProDefineCommentPrefixEN = ProConstants.PRO_DEFINE_COMMENT_PREFIX_EN;
        private static readonly string ProDefineCommentPrefixINDEN = ProConstants.PRO_DEFINE_COMMENT_PREFIX_IND_EN;
        private static readonly string ProDefineCommentPrefixINDCN = ProConstants.PRO_DEFINE_COMMENT_PREFIX_IND_CN;
        private static readonly string ProDefineTableCommentPrefixINDEN = ProConstants.PRO_DEFINE_TABLE_COMMENT_PREFIX_IND_EN;
        private static readonly string ProDefineTableCommentPrefixINDCN = ProConstants.PRO_DEFINE_TABLE_COMMENT_PREFIX_IND_CN;
        /// <summary>
        /// Literal text removed from comment text before the prefix checks and Base64 decoding.
        /// </summary>
        private static readonly string _seperateStr = "&#10;";

        /// <summary>
        /// Only quota and table definitions get the indicator-specific prefixes. Every other case
        /// gets the default prefix, or the English default prefix when the language is en.
        /// </summary>
        private static string GetProDefineCommentPrefix(INDICATOR_TYPE ind, LANG_TYPE lang)
        {
            switch (ind)
            {
                case INDICATOR_TYPE.quota:
                    if (lang == LANG_TYPE.cn)
                    {
                        return ProDefineCommentPrefixINDCN;
                    }
                    if (lang == LANG_TYPE.en)
                    {
                        return ProDefineCommentPrefixINDEN;
                    }
                    // A quota or table with a language other than cn or en falls through to the
                    // default choice below.
                    break;
                case INDICATOR_TYPE.table:
                    if (lang == LANG_TYPE.cn)
                    {
                        return ProDefineTableCommentPrefixINDCN;
                    }
                    if (lang == LANG_TYPE.en)
                    {
                        return ProDefineTableCommentPrefixINDEN;
                    }
                    break;
                default:
                    break;
            }
               
            return lang == LANG_TYPE.en ? ProDefineCommentPrefixEN : ProDefineCommentPrefix;
        }

        /// <summary>
        /// 一版不需要调试的工作本中，将提数函数对应的指标隐藏，提供友好界面
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static void WriteProBaseInfo<T>(Worksheet sh,int iTitleRow, int iCol, int writeType, T info, LANG_TYPE lang, bool hasFunc=true)
        {
            // writeType selects what is written: 0 writes the formula and the comment, 1 only the
            // formula, 2 only the comment. The formula needs a FuncParam, so a 0 or 1 call with
            // any other non-ProDefine info is moved to 2 and still gets a comment. A 1 call with a
            // ProDefine writes nothing.
            try
            {
                var cell = sh.Cells[iTitleRow, iCol];                // get the cell in the row with index i
                if (writeType == 0 || writeType == 1)  // write 0 or 1
                {
                    // old implemention   write function
                    if (info is FuncParam)
                    {
                        FuncParam funcParam = info as FuncParam;
                        var encodedParams = getEncodeProfileFunc(funcParam);
                        // Caps the display name against the encoded length. For example, encoded
                        // parameter text of 100 characters allows 256 − 100 + 50 = 206 name
                        // characters.
                        var maxlen = 256 - encodedParams.Length + 50;
                        var displayName = funcParam.quotaName;

                        if ((bool)cell.HasFormula) //存在公式
                        {
                            // Parses the formula already in the cell. When it carries the same
                            // quotaId, the name already shown there is kept instead of
                            // funcParam.quotaName.
                            var existing = ProXlUtils.getDecodeProfileFunc(cell.FormulaR1C1 as string);
                            if (existing != null && !string.IsNullOrEmpty(existing.quotaName)) //需要保留原始名称
                            {
                                if (existing.quotaId == funcParam.quotaId) //quotaId 相同保留
                                {
                                    displayName = existing.quotaName;
                                }
                            }
                        }

                        if (displayName.Length > maxlen)  // 恒定字符小于 base64Str.Length 
                        {
                            displayName = displayName.Substring(0, maxlen);
                        }
                        // With hasFunc false, the name and parameters are still computed, but the
                        // cell's formula is left unchanged.
                        if (hasFunc)
                        {
                            string formula = $"{funcheadprefix}(\"{displayName}\",\"{encodedParams}\")";// get func string
                            cell.FormulaR1C1 = formula;   // 保存函数
                        }                   
                    }
                    else if (!(info is ProDefine))
                    {
                        writeType = 2;                        
                    }
                }
                
                if (writeType == 0 || writeType == 2) // write 0 or 2
                {
                    var defPrefix = ProDefineCommentPrefix;
                    if (lang == LANG_TYPE.en)
                    {
                        // English uses the English default prefix for this call only.
                        defPrefix = ProDefineCommentPrefixEN;
                    }
                    var newCommentStr = String.Empty;
                    // A ProDefine is first reduced to ProDefineSimplify and tagged with the
                    // indicator-and-language prefix. Every other type is serialized whole under
                    // defPrefix.
                    if (info is ProDefine)
                    {
                        ProDefineSimplify simplified = Simplify((info as ProDefine));
                        newCommentStr = GetEncodeProfile<ProDefineSimplify>(simplified, GetProDefineCommentPrefix(simplified.IndicatorType, lang));
                    }
                    else
                    {
                        newCommentStr = GetEncodeProfile<T>(info, defPrefix);
                    }
                    if (!String.IsNullOrEmpty(newCommentStr))
                    {
                        // Check to see if cell already has a comment, if so then edit it. If not add a comment to the cell
                        if (cell.Comment == null)
                        {
                            cell.AddComment(newCommentStr);   // 注释有1000个字符的限制   1k最多存放179个指标   
                        }
                        else
                        {
                            // Replaces the whole text of the existing comment, so none of its
                            // earlier content is kept.
                            cell.Comment.Text(newCommentStr);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors, COM failures on the cell included, are logged and swallowed.
                LogUtil.Error("WriteProBaseInfo", "writeSingleSysInfoByName error!", ex);
            }
        }

        public static string GenerateBaseComment<T>(int writeType, T info, LANG_TYPE lang, bool hasFunc = true)
        {
            // Produces the same comment text WriteProBaseInfo would store, without touching any
            // cell. FixProfile and FixIncrementInComment use it to re-encode. On an exception the
            // result stays an empty string.
            var commInfo = String.Empty;  // ready to generater func expression  修改了expression的话， 要修改函数 
            try
            {                
                var defPrefix = ProDefineCommentPrefix;
                if (lang == LANG_TYPE.en)
                {
                    defPrefix = ProDefineCommentPrefixEN;
                }                               
                if (info is ProDefine)
                {
                    ProDefineSimplify simplified = Simplify(info as ProDefine);
                    commInfo = GetEncodeProfile<ProDefineSimplify>(simplified, GetProDefineCommentPrefix(simplified.IndicatorType, lang));
                }
                else
                {
                    commInfo = GetEncodeProfile<T>(info, defPrefix);
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("GenerateBaseComment", "GenerateBaseComment error!", ex);
            }
            return commInfo;
        }
        /// <summary>
        /// Min Comment Dealer
        /// transform db define into local define  
        /// </summary>
        /// <param name="def">server db define</param>
        /// <returns></returns>
        private static ProDefineSimplify Simplify(ProDefine def)
        {
            // Copies only the fields kept in a comment, turns null start and end dates into empty
            // strings, and converts LastUpdate to Unix seconds. Restore maps these fields back one
            // to one, so a field must appear in both to survive a round trip.
            return new ProDefineSimplify()
            {
                DataSort = def.dataSort,
                Direction = def.Direction,
                DataVersion = def.dataVersion,     // 快照版本  在东亚司是必须的
                EndDate = String.IsNullOrEmpty(def.endDate) ? String.Empty: def.endDate,
                StartDate = string.IsNullOrEmpty(def.startDate)? String.Empty : def.startDate,
                TimeFormat = def.DateFormatType,
                TimeType = def.DateRangeType,
                Lang = def.lang,
                LastUpdate = ToUnixSeconds(def.LastUpdate),
                UniqueName = def.uniqueName,
                IndicatorType = def.IndicatorType,
                QuotaInfo = Simplify(def.quotaInfo),
                Titles = Simplify(def.titles),
                FinalRowAndCol= def.FinalRowAndCol,
                NullValueShowType = def.NullValueShowType,
                FillType=def.FillType,
                CustContent=def.custContent,
                FillByCalendarDay = def.FillByCalendarDay
            };
        }

        /// <summary>
        /// Min Comment Dealer
        /// transform db define into local define  
        /// </summary>
        /// <param name="details">server db define</param>
        /// <returns></returns>
        private static List<ProDefineDetailSimplify> Simplify(List<ProDefineDetail> details)
        {
            // Stores ids, type code, calculation type, index, reference info, precision and name.
            // Source, unit, frequency and data range are not stored; Restore fetches them again.
            var list = new List<ProDefineDetailSimplify>();
            foreach (var detail in details)
            {
                list.Add(new ProDefineDetailSimplify
                {
                    QuotaId = detail.quotaId,
                    RealId = detail.RealId,
                    QuotaName = detail.quotaName,
                    TypeCode = string.IsNullOrEmpty(detail.TypeCode) ? String.Empty : detail.TypeCode,
                    DataType = detail.ReferType,
                    MyIndex = detail.myIndex,
                    ReferInfo = detail.referInfo,
                    Precision = detail.precision
                });
            }
            return list;
        }

        /// <summary>
        /// Min Comment Dealer
        /// transform db define into local define  
        /// </summary>
        /// <param name="details">server db define</param>
        /// <returns></returns>
        private static List<TitleInfoBa> Simplify(List<TitleInfo> details)
        {
            // A true checkState is stored as 1 and anything else as 0. Restore turns only 1 back
            // into true.
            var list = new List<TitleInfoBa>();
            foreach (var title in details)
            {
                list.Add(new TitleInfoBa
                {
                    titleId = title.titleId,
                    titleName = (title.titleName),
                    showOrder = (title.showOrder),
                    checkState = (title.checkState == true ? 1 : 0)                    
                });
            }
            return list;
        }

        /// <summary>
        /// Min Comment Dealer
        /// transform local into server define FOR USING
        /// </summary>
        /// <param name="b">server define</param>
        /// <returns></returns>
        private static ProDefine Restore(ProDefineSimplify simplified)
        {
            // Rebuilds a ProDefine from the stored fields and expands quota details and titles
            // with lookups and translations for the stored language. startPos is not part of the
            // simplified form, so the readers set it afterwards from the cell position.
            var retVal = new ProDefine();
            retVal.dataSort = simplified.DataSort;
            retVal.Direction = simplified.Direction;
            retVal.dataVersion = simplified.DataVersion;  // 快照版本  在东亚司是必须的
            retVal.endDate = string.IsNullOrEmpty(simplified.EndDate) ? String.Empty : simplified.EndDate;  
            retVal.startDate = string.IsNullOrEmpty(simplified.StartDate) ? String.Empty : simplified.StartDate;  
            retVal.DateFormatType = simplified.TimeFormat;
            retVal.DateRangeType = simplified.TimeType;
            retVal.lang = simplified.Lang;
            // LastUpdate passes through ToUnixSeconds again. Values already written by Simplify
            // usually have ten digits and are returned unchanged.
            retVal.LastUpdate = ToUnixSeconds(simplified.LastUpdate);
            retVal.uniqueName = simplified.UniqueName;
            retVal.IndicatorType = simplified.IndicatorType;
            retVal.quotaInfo = Restore(simplified.QuotaInfo, simplified.Lang);
            retVal.titles = Restore(simplified.Titles, retVal.lang);
            retVal.FillType = simplified.FillType;
            retVal.NullValueShowType = simplified.NullValueShowType;
            retVal.custContent = simplified.CustContent;
            retVal.FinalRowAndCol = simplified.FinalRowAndCol; 
            retVal.FillByCalendarDay = simplified.FillByCalendarDay;

            return retVal;
        }
        
        private static long ToUnixSeconds(long lastUpdate)
        {
            // A value whose decimal text has exactly ten digits is taken as Unix seconds and
            // returned as is. Any other value is read as a date string in
            // DATE_FORMAT_STYLE_WITH_TM, marked as UTC and converted.
            string text = lastUpdate.ToString();// 兼容处理
            if (text.Length == 10)
            {
                return lastUpdate;
            }
            try
            {
                // 这里用到时区信息  
                DateTime utcTime = DateTime.SpecifyKind(DateTime.ParseExact(text, ProConstants.DATE_FORMAT_STYLE_WITH_TM, System.Globalization.CultureInfo.CurrentCulture), DateTimeKind.Utc); // 这里直接是UTC
                DateTimeOffset dto = utcTime;
                return dto.ToUnixTimeSeconds();
            }
            catch (Exception)
            {
                // When the parse fails, the current UTC time is returned, so the stored value is
                // replaced rather than reported as an error.
                return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            }
        }


        private static List<ProDefineDetail> Restore(List<ProDefineDetailSimplify> details, LANG_TYPE lang)
        {
            var list = new List<ProDefineDetail>();
            // One ProDataOperation serves every lookup in this call.
            ProDataOperation dataOperation = new ProDataOperation();  //  再次读取 Query 中的指标相关信息 

            foreach (var simplified in details)
            {
                var detail = new ProDefineDetail();
                detail.quotaId = simplified.QuotaId;
                // A missing RealId falls back to the quota id.
                detail.RealId = simplified.RealId == null ? simplified.QuotaId : simplified.RealId;

                detail.TypeCode = string.IsNullOrEmpty(simplified.TypeCode) ? String.Empty: simplified.TypeCode;

                detail.ReferType = simplified.DataType;
                detail.myIndex = simplified.MyIndex;                
                detail.referInfo = simplified.ReferInfo;
                detail.precision = simplified.Precision;

                // The name is chosen in one of three ways. The server's blank quota id gets a
                // translated placeholder; ids starting with SERVER_FIXED_QUOTA_ID keep the stored
                // name; any other id is looked up again.
                if (simplified.QuotaId == ProConstants.SERVER_BLANK_QUOTA_ID)  //同一个名称的空指标  修改列时避免引起差错
                {//如果是空指标
                    var langMan = new LangMan(lang);
                    detail.quotaName = langMan.TransText("<缺数据>"); // 如果是空的 不显示名字
                }
                else if(simplified.QuotaId.StartsWith(ProConstants.SERVER_FIXED_QUOTA_ID))
                { //如果是字符常量
                    detail.quotaName = simplified.QuotaName;
                }
                else
                {
                    // Only the first returned entry is used. When the lookup returns nothing, the
                    // detail keeps the values copied from the comment and quotaName is never set.
                    var quotaInfo = dataOperation.GetQuotaInfo(simplified.QuotaId, simplified.DataType, true, simplified);
                    if (quotaInfo.Item1 != null && quotaInfo.Item1.Count > 0)
                    {
                        // An empty name or empty reference info from the lookup falls back to the
                        // stored value. RealId and the remaining fields take the looked-up values
                        // as they come.
                        detail.quotaName = String.IsNullOrEmpty(quotaInfo.Item1[0].QuotaName) ? simplified.QuotaName: quotaInfo.Item1[0].QuotaName;
                        detail.RealId = quotaInfo.Item1[0].RealId;
                        detail.dataStart = quotaInfo.Item1[0].DataStart;
                        detail.dataLatest = quotaInfo.Item1[0].DataEnd;
                        detail.frequency = quotaInfo.Item1[0].Frequency;
                        detail.referInfo = string.IsNullOrEmpty(quotaInfo.Item1[0].ReferInfo)? simplified.ReferInfo : quotaInfo.Item1[0].ReferInfo;
                        detail.source = quotaInfo.Item1[0].Source;
                        detail.unit = quotaInfo.Item1[0].Unit;
                        detail.valueType = quotaInfo.Item1[0].ValueType;
                    }

                }
                list.Add(detail);
            }
            return list;
        }

        private static List<TitleInfo> Restore(List<TitleInfoBa> titles, LANG_TYPE lang)
        {
            // One LangMan serves the whole list. Known title ids get fixed texts translated into
            // the language, and checkState 1 becomes true.
            LangMan langMan = new LangMan(lang);

            var list = new List<TitleInfo>();
            foreach (var title in titles)
            {
                switch (title.titleId)
                {
                    case "sourceLi":
                        list.Add(new TitleInfo
                        {
                            titleId = title.titleId,
                            titleName = langMan.TransText("来源"),
                            checkState = title.checkState == 1,
                            showOrder = title.showOrder
                        });
                        break;
                    case "typeCodeLi":
                        list.Add(new TitleInfo
                        {
                            titleId = title.titleId,
                            titleName = langMan.TransText("类型编码"),
                            checkState = title.checkState == 1,
                            showOrder = title.showOrder
                        });
                        break;
                    case "freqLi":
                        list.Add(new TitleInfo
                        {
                            titleId = title.titleId,
                            titleName = langMan.TransText("频度"),
                            checkState = title.checkState == 1,
                            showOrder = title.showOrder
                        });
                        break;
                    case "unitLi":
                        list.Add(new TitleInfo
                        {
                            titleId = title.titleId,
                            titleName = langMan.TransText("单位"),
                            checkState = title.checkState == 1,
                            showOrder = title.showOrder
                        });
                        break;
                    case "updateLi":
                        list.Add(new TitleInfo
                        {
                            titleId = title.titleId,
                            titleName = langMan.TransText("更新时间"),
                            checkState = title.checkState == 1,
                            showOrder = title.showOrder
                        });
                        break;
                    case "lastRowLi":
                        list.Add(new TitleInfo
                        {
                            titleId = title.titleId,
                            titleName = langMan.TransText("最新日期"),
                            checkState = title.checkState == 1,
                            showOrder = title.showOrder
                        });
                        break;
                    case "startRowLi":
                        list.Add(new TitleInfo
                        {
                            titleId = title.titleId,
                            titleName = langMan.TransText("起始日期"),
                            checkState = title.checkState == 1,
                            showOrder = title.showOrder
                        });
                        break;
                    default:
                        // Unknown ids pass their stored titleName through TransText instead of a
                        // fixed text.
                        list.Add(new TitleInfo
                        {
                            titleId = title.titleId,
                            titleName = langMan.TransText(title.titleName),
                            checkState = title.checkState == 1,
                            showOrder = title.showOrder
                        });
                        break;
                }
            }
            return list;
        }
        /// <summary>
        /// defding program info
        /// </summary>
        /// <param name="sh"></param>
        /// <returns></returns>
        public static List<ProDefine> ReadProBaseInfo(Worksheet sh)
        {
            
            // Collects one definition for each commented cell whose text starts with a recognized
            // prefix, and skips other comments. Each definition's startPos is set to its cell's
            // row and column.
            var proinfos = new List<ProDefine>();
            // Checked first because SpecialCells over comments raises an error when the sheet has
            // none.
            if (sh.Comments.Count > 0)
            {
                try {                     
                    foreach (Range cell in sh.Cells.SpecialCells(XlCellType.xlCellTypeComments))
                    {
                        if (cell.Comment != null)
                        {
                            string commentText = cell.Comment.Text();
                            var headprefix = String.Empty;
                            bool isNewDef = false;
                            if (!String.IsNullOrEmpty(commentText))
                            {
                                // Removes the literal "&#10;" text that separates parts of the
                                // stored comment, so the Base64 payload is contiguous again.
                                commentText = commentText.Replace(_seperateStr, String.Empty);   // get & line feed text
                            }
                            // get comment head 
                            if (commentText.StartsWith(_headPrefix))
                            {
                                headprefix = _headPrefix;
                            }
                            else if (commentText.StartsWith(ProDefineCommentPrefixCN))
                            {
                                headprefix = ProDefineCommentPrefixCN;
                            }
                            else if (commentText.StartsWith(ProDefineCommentPrefixINDCN))
                            {
                                isNewDef = true;
                                // The head used for stripping is the comment's first 13
                                // characters, not the constant itself.
                                headprefix = commentText.Substring(0,13);
                            }
                            else
                            {
                                continue;
                            }
               
                            // The _headPrefix and CN forms are decoded as a full ProDefine. The
                            // INDCN form is a simplified definition and goes through Restore.
                            ProDefine define = null;
                            if (isNewDef)
                            {
                                define = Restore(GetDecodeProfile<ProDefineSimplify>(commentText, headprefix));
                            }
                            else
                            {
                                define = GetDecodeProfile<ProDefine>(commentText, headprefix);
                            }
                            // A comment that decodes to null is logged and skipped, not added as
                            // an empty entry.
                            if (define == null)
                            {
                                LogUtil.Warn("ReadProBaseInfo", string.Format("comment :{0} get null define",commentText));
                            }
                            else
                            {
                                if (define.startPos == null)
                                {
                                    define.startPos = new DataRange();
                                }
                                define.startPos.startRow = cell.Row;
                                define.startPos.startCol = cell.Column;

                                proinfos.Add(define);
                            }

                        }
                    }
                    return proinfos;
                }
                catch(Exception ex)
                {
                    // An exception stops the scan. The definitions collected before it are still
                    // returned below.
                    LogUtil.Error("ReadProBaseInfo", $"acquire prodefine comment error! sheet name:{sh.Name}", ex);
                }
                
            }
            return proinfos;
            
        }

        /// <summary>
        /// 从一个cell区域读取单元格的列表,此函数不受全局取数状态影响, 它是Immutable 的
        /// </summary>
        /// <param name="rng"></param>
        /// <returns></returns>
        public static (ProDefine, string) ReadProBaseInfo(Range rng)
        {
            // Returns a status with the definition. "RET_OK" comes with the decoded definition.
            // "RET_OK_EMPTY" comes with a new empty ProDefine when there is no comment, no text,
            // an unknown head or a null decode. "RET_ERR_EXCEP" comes with the same empty
            // ProDefine when anything throws.
            ProDefine define = new ProDefine();
            if (rng.Comment == null)
            {
                return (define, "RET_OK_EMPTY");
            }
            try
            {
                
                string commentText = rng.Comment.Text();
                var headprefix = String.Empty;
                if (String.IsNullOrEmpty(commentText))
                {
                    return (define,"RET_OK_EMPTY");
                }
                commentText = commentText.Replace(_seperateStr, String.Empty);// get & line feed text
                // A comment shorter than 13 characters makes Substring throw, which ends in
                // "RET_ERR_EXCEP".
                headprefix = commentText.Substring(0, 13);
                
                // Unlike the sheet reader, this check accepts the table prefix and does not accept
                // _headPrefix.
                if (!headprefix.StartsWith(ProDefineCommentPrefixCN) && !headprefix.StartsWith(ProDefineCommentPrefixINDCN) && !headprefix.StartsWith(ProDefineTableCommentPrefixINDCN))
                {
                    return (define, "RET_OK_EMPTY");
                }

                ProDefine decoded = null;
                // Only a head starting with the INDCN prefix is decoded as simplified. The CN and
                // table heads are decoded as a full ProDefine.
                if (headprefix.StartsWith(ProDefineCommentPrefixINDCN))
                {
                    decoded = Restore(GetDecodeProfile<ProDefineSimplify>(commentText, headprefix));
                }
                else
                {
                    decoded = GetDecodeProfile<ProDefine>(commentText, headprefix);
                }
                if (decoded == null)
                {
                    LogUtil.Warn("ReadProBaseInfo", string.Format("comment :{0} get null define", commentText));
                    return (define, "RET_OK_EMPTY");
                }
                if (decoded.startPos == null)
                {
                    decoded.startPos = new DataRange();
                }
                decoded.startPos.startRow = rng.Row;
                decoded.startPos.startCol = rng.Column;
                
                define = decoded;
                
                return (define, "RET_OK");
            }
            catch (Exception ex)
            {
                LogUtil.Error("ReadProBaseInfo", "acquire prodefine comment error!", ex);
                return (define, "RET_ERR_EXCEP");
            }
        }
        /// <summary>
        /// 从数据单元格读取程序定义信息
        /// </summary>
        /// <param name="commt"></param>
        /// <param name="rng"></param>
        /// <returns></returns>
        public static ProDefine ReadProBaseInfoFromFormula(string comment, Range rng)
        {
            // Applies the sheet reader's prefix rules and decoding to the given text and takes
            // startPos from rng. An unrecognized head or a null decode returns an empty ProDefine.
            // An exception, including a null comment reaching StartsWith, returns null.
            ProDefine define = new ProDefine();
            try
            {
                var headprefix = String.Empty;
                bool isNewDef = false;
                if (!String.IsNullOrEmpty(comment))
                {
                    comment = comment.Replace(_seperateStr, String.Empty);   // get & line feed text
                }
                // get comment head 
                if (comment.StartsWith(_headPrefix))
                {
                    headprefix = _headPrefix;
                }
                else if (comment.StartsWith(ProDefineCommentPrefixCN))
                {
                    headprefix = ProDefineCommentPrefixCN;
                }                    
                else if (comment.StartsWith(ProDefineCommentPrefixINDCN))
                {
                    isNewDef = true;
                    headprefix = comment.Substring(0, 13);
                }
                else
                {
                    return define;
                }

                ProDefine decoded = null;
                if (isNewDef)
                {
                    decoded = Restore(GetDecodeProfile<ProDefineSimplify>(comment, headprefix));
                }
                else
                {
                    decoded = GetDecodeProfile<ProDefine>(comment, headprefix);
                }
                if (decoded == null)
                {
                    LogUtil.Warn("ReadProBaseInfo", string.Format("comment :{0} get null define", comment));
                    return define;
                }
                if (decoded.startPos == null)
                {
                    decoded.startPos = new DataRange();
                }
                decoded.startPos.startRow = rng.Row;
                decoded.startPos.startCol = rng.Column;

                define = decoded;

                return define;
                
            }
            catch (Exception ex)
            {
                LogUtil.Error("ReadProBaseInfo", ex);
            }
            return null;
        }
        /// <summary>
        /// 从数据单元格读取程序定义信息
        /// </summary>
        /// <param name="comment"></param>
        /// <returns></returns>
        public static ProDefine ReadProBaseInfo(string comment)
        {
            // Same as ReadProBaseInfoFromFormula but without a range. startPos stays whatever the
            // decoded object carries, or becomes a new DataRange with default values.
            ProDefine define = new ProDefine();
            try
            {
                var headprefix = String.Empty;
                bool isNewDef = false;

                if (!String.IsNullOrEmpty(comment))
                {
                    comment = comment.Replace(_seperateStr, String.Empty);   // get & line feed text
                }
                // get comment head 
                if (comment.StartsWith(_headPrefix))
                {
                    headprefix = _headPrefix;
                }
                else if (comment.StartsWith(ProDefineCommentPrefixCN))
                {
                    headprefix = ProDefineCommentPrefixCN;
                }
                else if (comment.StartsWith(ProDefineCommentPrefixINDCN))
                {
                    isNewDef = true;
                    headprefix = comment.Substring(0, 13);
                }
                else
                {
                    return define;
                }

                ProDefine decoded = null;
                if (isNewDef)
                {
                    decoded = Restore(GetDecodeProfile<ProDefineSimplify>(comment, headprefix));
                }
                else
                {
                    decoded = GetDecodeProfile<ProDefine>(comment, headprefix);
                }
                if (decoded == null)
                {
                    LogUtil.Warn("ReadProBaseInfo", string.Format("comment :{0} get null define", comment));
                    return define;
                }

                if (decoded.startPos == null)
                {
                    decoded.startPos = new DataRange();
                }

                define = decoded;

                return define;

            }
            catch (Exception ex)
            {
                LogUtil.Error("ReadProBaseInfo", ex);
            }
            return null;
        }

        public static string ReadLangFromFormula(string comment)
        {
            try
            {
                // Compares the first 13 characters against the CN and EN default prefixes by their
                // endings and returns the matching constant. Null is returned when neither
                // matches, and also, after logging, when the text is null or shorter than 13
                // characters.
                var headprefix = String.Empty;
                comment = comment.Replace(_seperateStr, String.Empty);   // get & line feed text
                headprefix = comment.Substring(0, 13);
                if (headprefix.EndsWith(ProDefineCommentPrefixCN))
                {
                    return ProDefineCommentPrefixCN;
                }
                if (headprefix.EndsWith(ProDefineCommentPrefixEN))
                {
                    return ProDefineCommentPrefixEN;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogUtil.Error("ReadProBaseInfo", ex);
                return null;
            }
        }

        public static LANG_TYPE ReadLangStringFromFormula(string comment)
        {
            try
            {
                // Applies the same test as ReadLangFromFormula, mapped to LANG_TYPE. An unmatched
                // head and every failure default to cn.
                var headprefix = String.Empty;
                comment = comment.Replace(_seperateStr, String.Empty);   // get & line feed text
                headprefix = comment.Substring(0, 13);
                if (headprefix.EndsWith(ProDefineCommentPrefixCN))
                {
                    return LANG_TYPE.cn;
                }
                if (headprefix.EndsWith(ProDefineCommentPrefixEN))
                {
                    return LANG_TYPE.en;
                }
                return LANG_TYPE.cn;
            }
            catch (Exception ex)
            {
                LogUtil.Error("ReadProBaseInfo", ex);
                return LANG_TYPE.cn;
            }
        }
        //指标值所在的行, try to use "TitleRow" define name store to store this value
        public static void WriteTitleRow(Worksheet sh, int iTitleRow)
        {
            // Keeps title rows as a comma-terminated list in the "PTitleRow" name; for example,
            // rows 3 and 7 are stored as "3,7,". A row is appended only when the text "<row>," is
            // not already in the list, and the Name always refers to $A$1.
            string refersto = refersToAlike(1, 1);
            var headstr = ReadSingleSysInfoByName(sh, "PTitleRow");
            if (!string.IsNullOrEmpty(headstr))
            {
                if (headstr.IndexOf(iTitleRow.ToString() + ",") < 0)
                {
                    headstr = headstr + iTitleRow.ToString() + ",";
                    writeSingleSysInfoByName(sh, "PTitleRow", refersto, headstr);
                }
            }
            else
            {               
                writeSingleSysInfoByName(sh, "PTitleRow", refersto, iTitleRow.ToString()+",");
            }
        }

        /// <summary>
        /// 从TitleRow定义中读取行号
        /// </summary>
        /// <param name="sh"></param>
        /// <returns></returns>
        public static List<int> readTitleRow(Worksheet sh)
        {
            // Rows found from comments take priority. The "PTitleRow" list is parsed only when the
            // comment scan finds none.
            List<int> rows = _readTitleRow(sh);

            if (rows.Count <= 0)
            {

                var allrow = ReadSingleSysInfoByName(sh, "PTitleRow");
                List<int> resrow = new List<int>();
                if (!String.IsNullOrEmpty(allrow))
                {
                    // The trailing comma leaves an empty last piece, which is skipped below.
                    // Pieces that are not integers are dropped, so "3,x,7," gives [3, 7].
                    var rowstr = allrow.Split(',');
                    if (rowstr.Length == 0) return resrow;
                    foreach (var str in rowstr)
                    {
                        if (str == string.Empty) continue;
                        int iRow = 0;
                        if (int.TryParse(str, out iRow))
                        {
                            resrow.Add(iRow);
                        }
                    }
                }
                else
                {
                    // With no stored list, the comment scan is repeated and its result returned.
                    return _readTitleRow(sh);
                }
                
                return resrow;
            }
            return rows;
            
        }


        /// <summary>
        /// 从批注中读取行号
        /// </summary>
        /// <param name="sh"></param>
        /// <returns></returns>
        private static List<int> _readTitleRow(Worksheet sh)
        {
            // Scans comment cells whose text starts with _headPrefix and returns each distinct row
            // once, in scan order.
            List<int> ret = new List<int>();
            // Guards SpecialCells, which raises an error when the sheet has no comments.
            if (sh.Comments.Count > 0)
            {
                foreach (Range commentCell in sh.Cells.SpecialCells(XlCellType.xlCellTypeComments))
                {
                    if (commentCell.Comment.Text().StartsWith(_headPrefix))
                    {
                        // The address comes back in absolute form such as "$B$7", which
                        // ByCellAddress splits into column 2, row 7.
                        var cell = ProXlUtils.ByCellAddress(commentCell.Address.ToString());
                        if (!ret.Contains(cell.iRow))
                        {
                            ret.Add(cell.iRow); 
                        }
                    }
                }

            }
            return ret;
        }


        /// <summary>
        /// 根据指标ID获取定义参数
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <returns></returns>
        public static List<proReqQuotaCalc> quotaIdToCalc(string quotaIds)
        {
            // Splits on ',' and skips empty pieces, so "a,,b," yields two entries. Each entry uses
            // the same id for quotaId and realId and gets the direct calculation type.
            List<proReqQuotaCalc> retVal = new List<proReqQuotaCalc>();

            string[] tIds = quotaIds.Split(',');
            foreach (var str in tIds)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    proReqQuotaCalc calc = new proReqQuotaCalc();
                    calc.quotaId = str;
                    calc.realId = str;
                    calc.referType = EnumHelper.GetEnumCalcType(DATA_CALC_TYPE.direct);
                    retVal.Add(calc);
                }
            }
            return retVal;
        }

        /// <summary>
        /// 根据指标ID获取定义参数
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <returns></returns>
        public static List<proReqQuotaCalc> quotaIdToCalc(List<proReqQuotaIdMore> quotaIds)
        {
            List<proReqQuotaCalc> retVal = new List<proReqQuotaCalc>();

            foreach (var quota in quotaIds)
            {
                if (!string.IsNullOrEmpty(quota.IndicatorId))
                {
                    proReqQuotaCalc calc = new proReqQuotaCalc();
                    calc.quotaId = quota.IndicatorId;
                    calc.realId = quota.RealId;

                    calc.referType = EnumHelper.GetEnumCalcType(quota.ReferType);
                    calc.unit = String.Empty; //readOnly
                    // Direct quotas send an empty name and empty reference info. Other calculation
                    // types carry the caller's name, reference info and precision. Entries with an
                    // empty IndicatorId are skipped.
                    if (quota.ReferType != DATA_CALC_TYPE.direct)
                    {
                        calc.quotaName = quota.quotaName;
                        calc.referInfo = quota.ReferInfo;
                        calc.precision = quota.precision;

                    }
                    else
                    {
                        calc.quotaName = String.Empty;
                        calc.referInfo = String.Empty;
                    }
                    retVal.Add(calc);
                }
            }

            
            return retVal;
        }

        public static List<proReqQuotaCalc> DealQuotaIdToCalc(ProDefine define)
        {
            // Unlike the quotaIdToCalc overloads, copies name, reference info and precision for
            // every calculation type, direct included. Details with an empty quotaId are skipped.
            List<proReqQuotaCalc> retVal = new List<proReqQuotaCalc>();

            foreach (var detail in define.quotaInfo)
            {
                if (!string.IsNullOrEmpty(detail.quotaId))
                {
                    proReqQuotaCalc calc = new proReqQuotaCalc();
                    calc.quotaId = detail.quotaId;
                    calc.realId = detail.RealId;

                    calc.referType = EnumHelper.GetEnumCalcType(detail.ReferType);
                    calc.unit = String.Empty; //readOnly
                    calc.precision = detail.precision;

                    calc.quotaName = detail.quotaName;
                    calc.referInfo = detail.referInfo;

                    retVal.Add(calc);
                }
            }
            return retVal;
        }


        /// <summary>
        /// 根据指标ID获取定义参数
        /// </summary>
        /// <param name="quotaIds"></param>
        /// <returns></returns>
        public static List<proReqQuotaCalc> quotaIdToCalc(List<ProQuotaInfoShow> quotaIds)
        {
            List<proReqQuotaCalc> retVal = new List<proReqQuotaCalc>();

            foreach (var quota in quotaIds)
            {
                if (!string.IsNullOrEmpty(quota.QuotaId))
                {
                    DATA_CALC_TYPE datatype = quota.ReferType;
                    proReqQuotaCalc calc = new proReqQuotaCalc();
                    calc.quotaId = quota.QuotaId;
                    calc.realId = quota.RealId;
                    calc.referType = EnumHelper.GetEnumCalcType(datatype);
                    calc.unit = String.Empty; //readOnly
                    // Same direct/non-direct rule as the proReqQuotaIdMore overload, but precision
                    // is not copied in either branch.
                    if (datatype != DATA_CALC_TYPE.direct)
                    {
                        calc.quotaName = quota.QuotaName;
                        calc.referInfo = quota.ReferInfo;

                    }
                    else
                    {
                        calc.quotaName = String.Empty; //readOnly
                        calc.referInfo = String.Empty;
                    }
                    retVal.Add(calc);
                }
            }
            return retVal;
        }
        public static proReqQuotaWithIds quotaIdToCalc(List<ProDefineDetail> details)
        {
            // Builds the request list and a comma-joined id string in one pass over the details,
            // skipping empty ids.
            proReqQuotaWithIds retVal = new proReqQuotaWithIds();
            List<proReqQuotaCalc> quotaCalc = new List<proReqQuotaCalc>();
            string joinedIds = String.Empty;
            foreach (var detail in details)
            {
                if (!string.IsNullOrEmpty(detail.quotaId))
                {
                    // Each id is appended with a leading comma, so ids a and b give ",a,b". The
                    // Substring(1) below drops that first comma, leaving "a,b".
                    joinedIds = joinedIds + "," + detail.quotaId;
                    proReqQuotaCalc calc = new proReqQuotaCalc();
                    calc.quotaId = detail.quotaId;
                    calc.realId = detail.RealId;
                    calc.quotaName = detail.quotaName;
                    calc.unit = detail.unit; //readOnly
                    calc.precision = detail.precision;
                    calc.referInfo = detail.referInfo;
                    // Uses a plain int cast of ReferType, where the other overloads call
                    // EnumHelper.GetEnumCalcType.
                    calc.referType = (int) detail.ReferType;
                    quotaCalc.Add(calc);
                }
            }
            retVal.quotaInfo = quotaCalc;
            // With no non-empty ids, qutoaIds keeps the value the new object gave it.
            if (joinedIds.Length > 1)
            {
                retVal.qutoaIds = joinedIds.Substring(1);
            }
            return retVal;
        }
    }
}
