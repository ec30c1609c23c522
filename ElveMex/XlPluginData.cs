/*
 * Reads column definitions that a worksheet carries as JSON after a fixed marker, in either cell
 * comments or defined-name comments, and groups them into header records keyed by row and group
 * name. PluginData holds the marker prefix and a read-mode switch, and ReadHeaderWithDef321 uses
 * the switch to pick a reader. Both readers parse each marked text with DeserializeOrDefault and
 * skip entries that fail. For saving, execUpdateBySheet gets a sheet-level definition from
 * readSheetDefAll, which prefers named system-info values and falls back to
 * readCommentHeaderDefAll, and then collects date parameters from the sheet.
 */
using GalmeDor;
using Newtonsoft.Json;
using NetOffice.ExcelApi;
using NetOffice.ExcelApi.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElveMex
{
    /// <summary>
    /// String keys and flag values; PluginData is the prefix a comment or name comment must start
    /// with to be read as a definition.
    /// </summary>
    public class OldConstVar
    {
        public const string RetrieveData = "retrieve-data";
        public const string PluginData = "plugin-data";
        public const string DataSort = "data-sort";
        public const string DataFormat = "date-format";
        public const string RevSort = "0";
        public const string NativeSort = "1";
        public const string Frequency2Date = "1";
        public const string DefaultDate = "0";
    }

    public class PluginData
    {
        /// <summary>
        /// 1 selects the cell-comment reader and 2 the defined-name reader in ReadHeaderWithDef321;
        /// nothing in this class changes it from 1.
        /// </summary>
        private int WayToRead = 1;
        private string Comment_Start = OldConstVar.PluginData;
        private int iLastCol;
        ProDataOperation _proData;
        private LangMan _langMan;
        public PluginData(LangMan lang)
        {
            _langMan = lang;
            _proData = new ProDataOperation();
        }

        /// <summary>
        /// Only JsonException is caught, so malformed JSON yields default(T), which is null for the
        /// class types used here; every caller treats that as an unrecognised format and logs it.
        /// </summary>
        private static T DeserializeOrDefault<T>(string text)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(text);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }

        /// <summary>
        /// 读取含有定义（批注）的数据格式
        /// </summary>
        /// <param name="sh"></param>
        /// <returns></returns>
        public List<HeaderInfo> readCommentHeader321(Worksheet sh)
        {
            List<int> existPaRows = new List<int>();
            List<HeaderInfo> headersAll = new List<HeaderInfo>();
            // Excel's SpecialCells raises an error when no cell matches, so the comment count is
            // checked before asking for comment cells.
            if (sh.Comments.Count > 0)
            {
                foreach (Range item in sh.Cells.SpecialCells(XlCellType.xlCellTypeComments))
                {
                    if (item.Comment != null)
                    {
                        string commentText = item.Comment.Text();
                        if (commentText.StartsWith(Comment_Start))
                        {
                            // The cell's address is parsed into the row and column stored on the
                            // header and on its column detail.
                            CellAddress addrCell = XlUtilsOld.ByCellAddress(item.Address.ToString());
                            string groupName;
                            
                            HeaderDetail headerColumn = new HeaderDetail();
                                headerColumn.iCol = addrCell.iCol;
                                headerColumn.AlikeCol = XlUtilsOld.colToAlike(headerColumn.iCol);

                                // The marker is stripped and the rest is parsed as a
                                // HeaderDefObjMore; a failed parse logs the text and skips this
                                // cell.
                                headerColumn.def = DeserializeOrDefault<HeaderDefObjMore>(commentText.Replace(Comment_Start, ""));
                            if (headerColumn.def == null)
                            {
                                LogUtil.WriteLog(";定义生成错误;", ";不识别的批注格式" + commentText);
                                continue;
                            }
                                groupName = string.IsNullOrEmpty(headerColumn.def.groupName) ? "" : headerColumn.def.groupName;
                                headerColumn.IsDate = headerColumn.def != null ? headerColumn.def.IsDate : "0";

                            // Columns are grouped by row and group name. For example, comments on
                            // B3 and C3 with group name g share one header with two cols, while a
                            // comment on D3 with group h starts another. The first column seen for
                            // a group supplies that header's baseDef, dataSort and mergeByDate.
                            HeaderInfo existingHeader = headersAll.Where(b => b.iRow == addrCell.iRow && b.groupName == groupName).FirstOrDefault();
                            if (existingHeader != null)
                            {
                                if (existingHeader.cols == null)
                                {
                                    existingHeader.cols = new List<HeaderDetail>();
                                }
                                existingHeader.cols.Add(headerColumn);
                                // groupApiName is built as a comma-led list, e.g. ",A,B", so a
                                // name is matched with its leading and a trailing comma, so a
                                // typeName that is a prefix of one already added, like "A" after
                                // "AB", is not counted as present.
                                if (!(existingHeader.groupApiName + ",").Contains("," + headerColumn.def.typeName + ","))
                                {
                                    existingHeader.groupApiName += "," + headerColumn.def.typeName;
                                }
                            }
                            else
                            {
                                HeaderInfo newHeader = new HeaderInfo();
                                newHeader.iRow = addrCell.iRow;
                                newHeader.baseDef = headerColumn.def;
                                newHeader.dataSort = headerColumn.def.dataSort;
                                newHeader.groupName = groupName;
                                newHeader.groupApiName = "," + headerColumn.def.typeName;
                                newHeader.mergeByDate = headerColumn.def.mergeByDate;
                                newHeader.cols = new List<HeaderDetail>();
                                newHeader.cols.Add(headerColumn);
                                headersAll.Add(newHeader);
                            }
                        }
                    }
                }
            }
            // Drops the leading comma each header was started with, so ",A,B" becomes "A,B"; a
            // header whose only typeName was null ends up with an empty string.
            foreach (HeaderInfo item in headersAll)
            {
                item.groupApiName = item.groupApiName.Substring(1);
            }

            return headersAll;
        }

        /// <summary>
        /// 从名称读取
        /// </summary>
        /// <param name="sh"></param>
        /// <returns></returns>
        public List<HeaderInfo> readNameHeader321(Worksheet sh)
        {
            List<int> existPaRows = new List<int>();
            List<HeaderInfo> headersAll = new List<HeaderInfo>();
            // Each defined name on the sheet is a candidate, and its Value is taken as the cell
            // address that gives the row and column of the definition.
            if (sh.Names.Count > 0)
            {
                foreach (Name item in sh.Names)
                {
                    string commentText = item.Comment;
                    // item.Comment can be null for a name that has no comment, so it is checked
                    // before StartsWith.
                    if (commentText != null && commentText.StartsWith(Comment_Start))
                    {
                        CellAddress addrCell = XlUtilsOld.ByCellAddress(item.Value.ToString());
                        string groupName;

                        HeaderDetail headerColumn = new HeaderDetail();
                        headerColumn.iCol = addrCell.iCol;

                        headerColumn.def = DeserializeOrDefault<HeaderDefObjMore>(commentText.Replace(Comment_Start, ""));
                        if (headerColumn.def == null)
                        {
                            LogUtil.WriteLog(";定义生成错误;", ";不识别的批注格式" + commentText);
                            continue;
                        }
                        groupName = string.IsNullOrEmpty(headerColumn.def.groupName) ? "" : headerColumn.def.groupName;
                        headerColumn.IsDate = headerColumn.def != null ? headerColumn.def.IsDate : "0";

                        // Grouping follows the same row and group-name rule as the comment reader.
                        // Here, though, AlikeCol, dataSort and groupApiName are not filled in, so
                        // these headers carry only row, group name, base definition, merge flag
                        // and columns.
                        HeaderInfo existingHeader = headersAll.Where(b => b.iRow == addrCell.iRow && b.groupName == groupName).FirstOrDefault();
                        if (existingHeader != null)
                        {
                            if (existingHeader.cols == null)
                            {
                                existingHeader.cols = new List<HeaderDetail>();
                            }
                            existingHeader.cols.Add(headerColumn);
                        }
                        else
                        {
                            HeaderInfo newHeader = new HeaderInfo();
                            newHeader.iRow = addrCell.iRow;
                            newHeader.baseDef = headerColumn.def;
                            newHeader.groupName = groupName;
                            newHeader.mergeByDate = headerColumn.def.mergeByDate;
                            newHeader.cols = new List<HeaderDetail>();
                            newHeader.cols.Add(headerColumn);
                            headersAll.Add(newHeader);
                        }

                    }
                }
            }

            return headersAll;
        }
        /// <summary>
        /// Returns the comment-based headers when WayToRead is 1, the name-based headers when it is
        /// 2, and null for any other value.
        /// </summary>
        public List<HeaderInfo> ReadHeaderWithDef321(Worksheet sh)
        {
            if (WayToRead == 1)
            {
                return readCommentHeader321(sh);
            }
            else if (WayToRead == 2)
            {
                return readNameHeader321(sh);
            }
            return null;
        }

        /// <summary>
        /// 执行Sheet的数据更新
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        public string execUpdateBySheet(Worksheet sheet)
        {
            string exeMsg = "";
            // A null sheet returns a fixed error message; every other path returns an empty
            // string, unless an exception is caught, in which case the exception message is
            // returned.
            if (sheet == null)
            {
                LogUtil.WriteLog(";执行保存;", "sheet为空");
                return "保存出错.sheet为空";
            }
            try
            {
                LogUtil.WriteLog(";执行保存;", "将执行保存:" + sheet.Name);
                // readSheetDefAll returns null on a read error, which the next check treats the
                // same as a missing type string.
                HeaderDefObj definition = readSheetDefAll(sheet);
                // A missing definition or an empty typeAccStr ends the save quietly with an empty
                // message.
                if (definition == null || definition.typeAccStr == null || definition.typeAccStr.Length <= 0)
                {
                    return exeMsg;
                }
                TypeByAccOld typeByAcc = new TypeByAccOld();
                typeByAcc.PTA_Ext_EnName = definition.typeAccStr;
                if (typeByAcc == null)
                {
                    return exeMsg;
                }
                Dictionary<string, string> otherParm = new Dictionary<string, string>();
                // The sdatetime and edatetime system-info values are read by name; only a
                // non-empty start value is added to otherParm, alongside today's date formatted as
                // yyyy-MM-dd.
                string tickerCell = XlUtilsOld.readSingleSysInfoByName(sheet, "sdatetime");
                string tickerEndCell = XlUtilsOld.readSingleSysInfoByName(sheet, "edatetime");
                if (!string.IsNullOrEmpty(tickerCell))
                {
                    otherParm.Add(";关联时间批注;", tickerCell);
                }
                otherParm.Add(";挑选结束日期;", DateTime.Now.Date.ToString("yyyy-MM-dd"));

            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(";执行保存;", "保存出错:" + sheet.Name);
                exeMsg = ex.Message;
            }
            return exeMsg;
        }

        /// <summary>
        /// 读取定义文件
        /// </summary>
        /// <param name="sh"></param>
        /// <returns></returns>
        HeaderDefObj readSheetDefAll(Worksheet sh)
        {
            try
            {
                HeaderDefObj definition = new HeaderDefObj();
                definition.def_id = XlUtilsOld.readSingleSysInfoByName(sh, "def_ID");
                // Only a def_id of exactly XYB1.0 reads the remaining fields from named system
                // info; any other or empty value logs a message and returns the definition found
                // in cell comments instead.
                if (string.IsNullOrEmpty(definition.def_id) || definition.def_id != "XYB1.0")
                {
                    definition = readCommentHeaderDefAll(sh);
                    LogUtil.WriteLog(";执行保存;", "不支持的定义格式");
                    return definition;
                }
                definition.def_update_time = XlUtilsOld.readSingleSysInfoByName(sh, "def_update_time");
                definition.typeAccStr = XlUtilsOld.readSingleSysInfoByName(sh, "DataTypeAcc");
                definition.sdatetime = XlUtilsOld.readSingleSysInfoByName(sh, "sdatetime");
                definition.edatetime= XlUtilsOld.readSingleSysInfoByName(sh, "edatetime");

                return definition;
            }
            catch (Exception ex)
            {
                // Any exception while reading is logged with its full text, and the method returns
                // null.
                LogUtil.WriteLog(";执行保存;", "定义读取失败:" + ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// 读取批注中的定义文件
        /// </summary>
        /// <param name="sh"></param>
        /// <returns></returns>
        HeaderDefObj readCommentHeaderDefAll(Worksheet sh)
        {
            List<int> existPaRows = new List<int>();
            HeaderDefObj definition = new HeaderDefObj();
            // With no comments on the sheet, the freshly created empty definition is returned, not
            // null.
            if (sh.Comments.Count > 0)
            {
                // A marked comment on A1 is tried first and returned if it parses; otherwise every
                // comment cell is scanned, A1 included again, and the first one that parses wins.
                Comment firstComment = sh.Cells[1, 1].Comment;
                string commentText = firstComment != null ? firstComment.Text() : "";
                // A missing A1 comment gives empty text, so the StartsWith test simply fails and
                // the scan below runs.
                if (commentText.StartsWith(Comment_Start))
                {
                    definition = DeserializeOrDefault<HeaderDefObj>(commentText.Replace(Comment_Start, ""));
                    if (definition == null)
                    {
                        LogUtil.WriteLog(";定义生成错误;", ";不识别的批注格式" + commentText);
                    }
                    else
                    {
                        return definition;
                    }
                }
                foreach (Range item in sh.Cells.SpecialCells(XlCellType.xlCellTypeComments))
                {
                    commentText = item.Comment.Text();
                    if (commentText.StartsWith(Comment_Start))
                    {
                        // If no comment parses, definition keeps the null from the last failed attempt
                        // instead of the empty object created at the start.
                        definition = DeserializeOrDefault<HeaderDefObj>(commentText.Replace(Comment_Start, ""));
                        if (definition != null)
                        {
                            break;
                        }
                        else
                        {
                            LogUtil.WriteLog(";定义生成错误;", ";不识别的批注格式" + commentText);
                        }
                    }
                }

            }
            return definition;
        }
    }
}
