using GalmeDor;
using Newtonsoft.Json;
using NetOffice.ExcelApi;
using NetOffice.ExcelApi.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElveMex
{
    public class OldConstVar
    {
        /// <summary>
        /// The names and string values are kept apart by design: DataFormat maps to "date-format",
        /// and the sort and date flags are compared as strings "0" and "1".
        /// </summary>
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
        /// Selects the header source: 1 reads cell comments and 2 reads workbook names; any other
        /// value makes ReadHeaderWithDef321 return null.
        /// </summary>
        private int WayToRead = 1;
        private string Comment_Start = OldConstVar.PluginData;
        private int iLastCol;
        ProDataOperation _proData;
        private LangMan _lm;
        public PluginData(LangMan lang)
        {
            _lm = lang;
            _proData = new ProDataOperation();
        }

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
            if (sh.Comments.Count > 0)
            {
                // SpecialCells yields only cells that carry a comment; the Count check above keeps
                // it from being called on a sheet that has none.
                foreach (Range item in sh.Cells.SpecialCells(XlCellType.xlCellTypeComments))
                {
                    if (item.Comment != null)
                    {
                        string comText = item.Comment.Text();
                        if (comText.StartsWith(Comment_Start))
                        {
                            // The row and column come from the cell address, so the header row of
                            // each group is the row where its comments sit.
                            CellAddress addrCell = XlUtilsOld.ByCellAddress(item.Address.ToString());
                            string groupName;
                            
                            HeaderDetail hdCur = new HeaderDetail();
                                hdCur.iCol = addrCell.iCol;
                                hdCur.AlikeCol = XlUtilsOld.colToAlike(hdCur.iCol);

                                // Only the first marker text is expected, but Replace removes
                                // every occurrence of it in the comment, including any inside the
                                // JSON.
                                hdCur.def = DeserializeOrDefault<HeaderDefObjMore>(comText.Replace(Comment_Start, ""));
                            if (hdCur.def == null)
                            {
                                LogUtil.WriteLog(";定义生成错误;", ";不识别的批注格式" + comText);
                                continue;
                            }
                                groupName = string.IsNullOrEmpty(hdCur.def.groupName) ? "" : hdCur.def.groupName;
                                // def is never null at this point because the null case was
                                // skipped above, so IsDate always comes from the definition.
                                hdCur.IsDate = hdCur.def != null ? hdCur.def.IsDate : "0";

                            // Definitions are grouped by the pair (row, groupName), so two
                            // comments on the same row with different group names give two
                            // separate HeaderInfo entries.
                            HeaderInfo hdIhave = headersAll.Where(b => b.iRow == addrCell.iRow && b.groupName == groupName).FirstOrDefault();
                            if (hdIhave != null)
                            {
                                if (hdIhave.cols == null)
                                {
                                    hdIhave.cols = new List<HeaderDetail>();
                                }
                                hdIhave.cols.Add(hdCur);
                                // groupApiName is built as a comma-led list, e.g. ",A,B", so a
                                // name is matched with its leading and a trailing comma, so a
                                // typeName that is a prefix of one already added, like "A" after
                                // "AB", is not counted as present.
                                if (!(hdIhave.groupApiName + ",").Contains("," + hdCur.def.typeName + ","))
                                {
                                    hdIhave.groupApiName += "," + hdCur.def.typeName;
                                }
                            }
                            else
                            {
                                HeaderInfo hdinfo = new HeaderInfo();
                                hdinfo.iRow = addrCell.iRow;
                                hdinfo.baseDef = hdCur.def;
                                // Row-level settings such as dataSort and mergeByDate come from
                                // whichever column on the row is read first; later columns in the
                                // same group do not change them.
                                hdinfo.dataSort = hdCur.def.dataSort;
                                hdinfo.groupName = groupName;
                                hdinfo.groupApiName = "," + hdCur.def.typeName;
                                hdinfo.mergeByDate = hdCur.def.mergeByDate;
                                hdinfo.cols = new List<HeaderDetail>();
                                hdinfo.cols.Add(hdCur);
                                headersAll.Add(hdinfo);
                            }
                        }
                    }
                }
            }
            // Strip the leading comma that every groupApiName starts with, turning ",A,B" into
            // "A,B"; each entry always has at least one comma here because the first column added
            // one.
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
            if (sh.Names.Count > 0)
            {
                foreach (Name item in sh.Names)
                {
                    string comText = item.Comment;
                    // item.Comment can be null for a name that has no comment, so it is checked
                    // before StartsWith.
                    if (comText != null && comText.StartsWith(Comment_Start))
                    {
                        // The column and row come from the name's RefersTo value, which has to
                        // parse as a single cell address.
                        CellAddress addrCell = XlUtilsOld.ByCellAddress(item.Value.ToString());
                        string groupName;

                        HeaderDetail hdCur = new HeaderDetail();
                        hdCur.iCol = addrCell.iCol;

                        hdCur.def = DeserializeOrDefault<HeaderDefObjMore>(comText.Replace(Comment_Start, ""));
                        if (hdCur.def == null)
                        {
                            LogUtil.WriteLog(";定义生成错误;", ";不识别的批注格式" + comText);
                            continue;
                        }
                        groupName = string.IsNullOrEmpty(hdCur.def.groupName) ? "" : hdCur.def.groupName;
                        hdCur.IsDate = hdCur.def != null ? hdCur.def.IsDate : "0";

                        // Unlike the comment reader, this path leaves groupApiName, dataSort and
                        // AlikeCol unset.
                        HeaderInfo hdIhave = headersAll.Where(b => b.iRow == addrCell.iRow && b.groupName == groupName).FirstOrDefault();
                        if (hdIhave != null)
                        {
                            if (hdIhave.cols == null)
                            {
                                hdIhave.cols = new List<HeaderDetail>();
                            }
                            hdIhave.cols.Add(hdCur);
                        }
                        else
                        {
                            HeaderInfo hdinfo = new HeaderInfo();
                            hdinfo.iRow = addrCell.iRow;
                            hdinfo.baseDef = hdCur.def;
                            hdinfo.groupName = groupName;
                            hdinfo.mergeByDate = hdCur.def.mergeByDate;
                            hdinfo.cols = new List<HeaderDetail>();
                            hdinfo.cols.Add(hdCur);
                            headersAll.Add(hdinfo);
                        }

                    }
                }
            }

            return headersAll;
        }
        /// <summary>
        /// Callers have to handle null when WayToRead is neither 1 nor 2.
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
            if (sheet == null)
            {
                LogUtil.WriteLog(";执行保存;", "sheet为空");
                return "保存出错.sheet为空";
            }
            try
            {
                LogUtil.WriteLog(";执行保存;", "将执行保存:" + sheet.Name);
                // An empty return string means nothing was saved and no error occurred; a caught
                // exception returns its message.
                HeaderDefObj hd = readSheetDefAll(sheet);
                if (hd == null || hd.typeAccStr == null || hd.typeAccStr.Length <= 0)
                {
                    return exeMsg;
                }
                TypeByAccOld typeByAcc = new TypeByAccOld();
                typeByAcc.PTA_Ext_EnName = hd.typeAccStr;
                if (typeByAcc == null)
                {
                    return exeMsg;
                }
                Dictionary<string, string> otherParm = new Dictionary<string, string>();
                // Missing system-info values come back null or empty, which is why the start cell
                // is checked before it is added.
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
                HeaderDefObj hd = new HeaderDefObj();
                hd.def_id = XlUtilsOld.readSingleSysInfoByName(sh, "def_ID");
                // Only the exact def_ID "XYB1.0" is read from system info; anything else,
                // including a missing id, falls back to the JSON in the cell comments.
                if (string.IsNullOrEmpty(hd.def_id) || hd.def_id != "XYB1.0")
                {
                    // The fallback result can be an empty HeaderDefObj with null typeAccStr, and
                    // execUpdateBySheet then returns without doing anything.
                    hd = readCommentHeaderDefAll(sh);
                    LogUtil.WriteLog(";执行保存;", "不支持的定义格式");
                    return hd;
                }
                hd.def_update_time = XlUtilsOld.readSingleSysInfoByName(sh, "def_update_time");
                hd.typeAccStr = XlUtilsOld.readSingleSysInfoByName(sh, "DataTypeAcc");
                hd.sdatetime = XlUtilsOld.readSingleSysInfoByName(sh, "sdatetime");
                hd.edatetime= XlUtilsOld.readSingleSysInfoByName(sh, "edatetime");

                return hd;
            }
            catch (Exception ex)
            {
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
            HeaderDefObj hd = new HeaderDefObj();
            if (sh.Comments.Count > 0)
            {
                // A definition in A1 takes priority; the scan below runs only when A1 has no
                // marker comment or its JSON does not parse.
                Comment firstComment = sh.Cells[1, 1].Comment;
                string comText = firstComment != null ? firstComment.Text() : "";
                if (comText.StartsWith(Comment_Start))
                {
                    hd = DeserializeOrDefault<HeaderDefObj>(comText.Replace(Comment_Start, ""));
                    if (hd == null)
                    {
                        LogUtil.WriteLog(";定义生成错误;", ";不识别的批注格式" + comText);
                    }
                    else
                    {
                        return hd;
                    }
                }
                // The first comment anywhere on the sheet that parses is used; because A1 is
                // visited again, a failed parse there is logged a second time.
                foreach (Range item in sh.Cells.SpecialCells(XlCellType.xlCellTypeComments))
                {
                    comText = item.Comment.Text();
                    if (comText.StartsWith(Comment_Start))
                    {
                        // If no comment parses, hd keeps the null from the last failed attempt
                        // instead of the empty object created at the start.
                        hd = DeserializeOrDefault<HeaderDefObj>(comText.Replace(Comment_Start, ""));
                        if (hd != null)
                        {
                            break;
                        }
                        else
                        {
                            LogUtil.WriteLog(";定义生成错误;", ";不识别的批注格式" + comText);
                        }
                    }
                }

            }
            return hd;
        }
    }
}
