/*
 * Converts indicator query responses into Excel content in two shapes. Standard responses have
 * heads that each describe one column and content rows that are string lists; dimension (Mmd)
 * responses have named columns that are matched against the definition's titles. The Generate
 * methods only build values: definition comment strings from ProXlUtils.GenerateBaseComment, or
 * object[,] arrays holding a header block and a content block. The Write methods put the same
 * blocks on the worksheet given to the constructor and, unless asked for data only, store the
 * refreshed ProDefine through ProXlUtils.WriteProBaseInfo; the UpdateDataToXl methods check their
 * input and call the Write methods in update mode. The standard paths share a null-cell policy and
 * a per-head ProDefineDetail build, and failures in the main steps are caught and logged rather
 * than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using NetOffice.ExcelApi.Enums;
using NetOffice.ExcelApi;
using Path = System.IO.Path;
using GalmeDor;
using GalmeDor.Basis;
using BrabeLia;

namespace ElveMex
{
    /// <summary>
    /// Two pieces of state are set by the constructor. The target worksheet is read by every method
    /// that writes cells. The update flag is read only by the incremental-append branches of
    /// WriteToXlStd and WriteToXlStdPiovt and by the auto-clean branch of WriteToXlStd. Methods
    /// that only build strings or arrays work with either constructor.
    /// </summary>
    public class ProXlOperation
    {
        // 当前操作的工作薄
        private Worksheet WriteSheet = null;
        // MMD数据转临时数据变量
        private bool bToMmdTemp = false;



        // 是否是需要更新时同条目对应
        private bool m_UpdateState = false;

        /// <summary>
        /// 初始化对象
        /// </summary>
        public ProXlOperation()
        {
        }

        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <param name="sh">工作表对象</param>
        /// <param name="updateState">更新状态</param>
        public ProXlOperation(Worksheet sh, bool updateState = false)
        {
            // The parameterless constructor leaves WriteSheet null. WriteToXlStd,
            // WriteToXlStdPiovt, VWriteToXlMmd and both UpdateDataToXl methods need an instance
            // built here with a real sheet. With a null sheet, their first cell access fails
            // inside their try block and is only logged.
            WriteSheet = sh;
            // When true, OptionFullUpdate is off and the definition already holds irowcol, the
            // standard writers place the returned rows relative to the stored row total instead of
            // at the first data row. When true with OptionFullUpdate and OptionAutoClean on, it
            // lets WriteToXlStd clear leftover rows below the new data.
            m_UpdateState = updateState;
        }

        #region 区域数据转换相关处理

        /// <summary>
        /// tools lang string
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string LangString(string key)
        {
            // Captions and returned messages in this class pass their Txt key through this lookup
            // before they reach the sheet or the caller.
            return SmmBaseLang.TransText(key);
        }

        /// <summary>
        /// 从基础数据格式中获取定义信息
        /// </summary>
        /// <param name="qd">快速获取数据指标数据头部原始结构</param>
        /// <param name="inIndex">检入数据索引位置</param>
        /// <returns></returns>
        private ProDefineDetail GetProDefineFromProQuotaDataHead(ProQuotaDataHead qd, int inIndex)
        {
            // A missing ReferType becomes the Null member name before Enum.Parse. Parse accepts
            // only a name or numeric string.
            string sReferType = qd.ReferType == null ? DATA_CALC_TYPE.Null.ToString() : qd.ReferType.Value.ToString();
            // Copies one response head into a detail record. A null Precision becomes -1, and
            // latestData takes the same DataLatest value as dataLatest. myIndex records the head's
            // position in qData.Heads, which in the Write methods is also its column offset from
            // iStartCol. An unknown ReferType name makes Enum.Parse throw, and the calling
            // method's catch logs it.
            ProDefineDetail df = new ProDefineDetail()
            {
                quotaId = qd.QuotaId,
                quotaName = qd.QuotaName,
                frequency = qd.Frequency,
                valueType = qd.ValueType,
                precision = qd.Precision == null ? -1 : qd.Precision.Value,
                unit = qd.Unit,
                dataStart = qd.DataStart,
                dataLatest = qd.DataLatest,
                DataState = qd.DataState,
                latestData = qd.DataLatest,
                ReferType = (DATA_CALC_TYPE)System.Enum.Parse(typeof(DATA_CALC_TYPE), sReferType),
                referInfo = qd.ReferInfo,
                source = qd.Source,
                myIndex = inIndex,
                checkState = true,
            };
            return df;
        }

        /// <summary>
        /// 从基础数据格式中获取定义信息
        /// </summary>
        /// <param name="qd">快速获取数据指标数据头部原始结构</param>
        /// <param name="inIndex">检入数据索引位置</param>
        /// <returns></returns>
        private ProDefineDetail GetProDefineFromProQuotaDataHead(ProRespEntQuotaData qd, int inIndex)
        {
            // The dimension-response form builds its single detail from BaseInfo alone: precision
            // -1, ReferType Null, index 0, and latestData taken from BaseInfo.quotaId. Unit,
            // frequency, source and value type keep the defaults of ProDefineDetail.
            ProDefineDetail df = new ProDefineDetail()
            {
                quotaId = qd.BaseInfo.quotaId,
                quotaName = qd.BaseInfo.quotaName,
                precision = -1,
                dataStart = qd.BaseInfo.startdate,
                dataLatest = qd.BaseInfo.enddate,
                latestData = qd.BaseInfo.quotaId,
                ReferType = DATA_CALC_TYPE.Null,
                myIndex = inIndex,
                checkState = true,
            };
            return df;
        }
        
        /// <summary>
        /// 从基础数据格式中获取头部指定数据
        /// </summary>
        /// <param name="qd">快速获取数据指标数据头部原始结构</param>
        /// <param name="th">标题头部格式</param>
        /// <returns></returns>
        private string GetHeaderValue(ProQuotaDataHead qd, TitleInfo th)
        {
            // A titleId with no case below yields Txt.ZeroText, so an unknown title produces a
            // cell with that text instead of an error.
            string outVal = Txt.ZeroText;
            switch (th.titleId)
            {
                case Txt.QuotaID:
                    outVal = qd.QuotaId;
                    break;
                case Txt.QuotaNM:
                    // When the head's DataState equals Txt.Down, the quota name gets the localized
                    // HasDown text as a prefix; any other state shows the bare name.
                    outVal = qd.DataState == Txt.Down ? 
                        LangString(Txt.HasDown) + qd.QuotaName : 
                        qd.QuotaName;   // 增加中文状态
                    break;
                case Txt.Unit:
                    outVal = qd.Unit;
                    break;
                case Txt.RowKey:
                    // In this per-quota form the RowKey title carries the head's Frequency value,
                    // while the caption form below labels it with the FrequencyName text.
                    outVal = qd.Frequency;
                    break;
                case Txt.Duration:
                    // The range cell is DataStart, Txt.WaveLine and DataLatest concatenated; a
                    // null part adds nothing, because string concatenation treats null as empty.
                    outVal = qd.DataStart + Txt.WaveLine + qd.DataLatest;
                    break;
                case Txt.Source:
                    outVal = qd.Source;
                    break;
                case Txt.Description:
                    // The Description title shows the head's LastUpdate value, and the caption
                    // form labels it with the DataSet text.
                    outVal = qd.LastUpdate;
                    break;
            }

            return outVal;
        }
        
        /// <summary>
        /// 从基础数据格式中获取头部指定数据
        /// </summary>
        /// <param name="th">标题头部格式</param>
        /// <returns></returns>
        private string GetHeaderValue(TitleInfo th)
        {
            // This caption form is used for the first header column (head index 0). Each title
            // yields its localized label instead of a per-quota value, and an unknown titleId
            // again yields Txt.ZeroText.
            string outVal = Txt.ZeroText;
            switch (th.titleId)
            {
                case Txt.QuotaID:
                    outVal = LangString(Txt.QuotaID);
                    break;
                case Txt.QuotaNM:
                    outVal = LangString(Txt.QuotaNM);
                    break;
                case Txt.Unit:
                    outVal = LangString(Txt.Unit);
                    break;
                case Txt.RowKey:
                    // RowKey, Duration, Source and Description are labelled through the
                    // FrequencyName, DataRange, DataSource and DataSet keys. QuotaID, QuotaNM and
                    // Unit reuse their own titleId as the key.
                    outVal = LangString(Txt.FrequencyName);
                    break;
                case Txt.Duration:
                    outVal = LangString(Txt.DataRange);
                    break;
                case Txt.Source:
                    outVal = LangString(Txt.DataSource);
                    break;
                case Txt.Description:
                    outVal = LangString(Txt.DataSet);
                    break;
            } 

            return outVal;
        }

        /// <summary>
        /// 生成的字段数据结构
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="iStartRow">开始位置行</param>
        /// <param name="iStartCol">开始位置列</param>
        /// <param name="bUpdateXl">是否完整更新</param>
        public string GenerateStdComment(ProDefine baDefine, proRespQuotaData qData, int iStartRow, int iStartCol, bool bUpdateXl = false)
        {
            // Rebuilds baDefine.quotaInfo from the current response heads and returns the
            // definition as serialized by GenerateBaseComment. iStartRow, iStartCol and bUpdateXl
            // only feed the failure log.
            try
            {
                // 允许二次编辑的区域
                int i = 0;
                // One detail per head, in head order, becomes the new quotaInfo.
                List<ProDefineDetail> df = new List<ProDefineDetail>();
                foreach (var iDt in qData.Heads)
                {
                    // i is the head's position, so the details carry myIndex 0, 1, 2 … in step
                    // with qData.Heads.
                    ProDefineDetail df1 = GetProDefineFromProQuotaDataHead(iDt, i);

                    // A requestParam entry with the same quotaId overrides ReferType and
                    // referInfo, but only when its referInfo is non-empty; otherwise the values
                    // parsed from the head stay. With duplicate quotaIds the first entry wins.
                    if (baDefine.requestParam != null)
                    {
                        var isReferRequest = baDefine.requestParam
                            .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isReferRequest != null &&
                            !string.IsNullOrEmpty(isReferRequest.referInfo))
                        {
                            df1.ReferType = isReferRequest.ReferType;
                            df1.referInfo = isReferRequest.referInfo;
                        }
                    }

                    // The lookup runs against the quotaInfo that baDefine held before this call,
                    // because the list is replaced only after the loop. This step runs after
                    // requestParam, so it wins when both match. It also carries the saved
                    // quotaName over, so a name stored in the definition survives a rebuild.
                    if (baDefine.quotaInfo != null)
                    {
                        var isNoReferQ = baDefine.quotaInfo
                                .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isNoReferQ != null &&
                            !string.IsNullOrEmpty(isNoReferQ.referInfo))
                        {
                            df1.quotaName = isNoReferQ.quotaName;
                            df1.ReferType = isNoReferQ.ReferType;
                            df1.referInfo = isNoReferQ.referInfo;
                        }
                    }
                    
                    df.Add(df1);
                    i++;
                }

                // Stamps the build time with ProConst.TimeFormat before serialization.
                baDefine.latestUpdate = System.DateTime.Now.ToString(ProConst.TimeFormat);
                // Replacing quotaInfo drops saved entries whose quotaId no longer appears among
                // the response heads.
                baDefine.quotaInfo = df;
                baDefine.rowcol = baDefine.rowcol;
                baDefine.irowcol = baDefine.irowcol;

                // The returned text is produced entirely by GenerateBaseComment from the updated
                // definition.
                return ProXlUtils.GenerateBaseComment(0, baDefine, baDefine.lang);
            }
            catch (System.Exception ex)
            {
                // The failure log writes the exception, the whole definition as JSON, and the head
                // and row counts with the start cell and update flag, each keyed by uniqueName.
                LogUtil.WriteLog(Txt.LogErrUpdate + baDefine.uniqueName, ex);
                string infoBD = JsonConvert.SerializeObject(baDefine);
                LogUtil.WriteLog(Txt.LogErrUpdateBd + baDefine.uniqueName, infoBD);
                string infoQD = string.Format(Txt.LogErrUpdateQd, qData.Heads.Count, qData.Content.Count, iStartRow, iStartCol, bUpdateXl);
                LogUtil.WriteLog(Txt.LogErrUpdateInfo + baDefine.uniqueName, infoQD);
            }
            // Txt.ZeroText is the result whenever the build throws.
            return Txt.ZeroText;
        }
        
        /// <summary>
        /// 生成的字段数据结构
        /// </summary>
        /// <param name="qCalc">基础信息定义</param>
        /// <param name="iStartRow">开始位置行</param>
        /// <param name="iStartCol">开始位置列</param>
        /// <param name="bUpdateXl">是否完整更新</param>
        public string GenerateStdComment(List<proReqQuotaCalc> qCalc, int iStartRow, int iStartCol, bool bUpdateXl = false)
        {
            // Builds a fresh definition for a calculation request list. Detail 0 is a placeholder
            // with id Txt.ZeroText and name Txt.CalcRule, and each calculation follows at myIndex
            // 1, 2, … in list order.
            try
            {
                // 设置定义信息结构
                ProDefine bd = new ProDefine();

                // 设置数据坐标与定位定义
                List<ProDefineDetail> df = new List<ProDefineDetail>();

                #region 头部信息采集

                // 设置标题信息
                List<TitleInfo> titleInfo2 = ProUtils.GetAndFixTitles(SmmBaseLang.GetLang());
                // Titles come from ProUtils.GetAndFixTitles for the language that SmmBaseLang
                // currently reports.
                bd.titles = titleInfo2;

                // The placeholder reserves index 0, so the calculation entries start at 1.
                var df1 = new ProDefineDetail()
                {
                    quotaId = Txt.ZeroText,
                    quotaName = Txt.CalcRule,
                    ReferType = DATA_CALC_TYPE.Null,
                    myIndex = 0
                };
                df.Add(df1);

                int i = 1;
                foreach (var iDt in qCalc)
                {
                    // referType is cast straight to DATA_CALC_TYPE with no range check, so a
                    // number outside the enum is kept as that raw value.
                    ProDefineDetail df2 = new ProDefineDetail()
                    {
                        quotaId = iDt.quotaId,
                        quotaName = iDt.quotaName,
                        ReferType = (DATA_CALC_TYPE)iDt.referType,
                        referInfo = iDt.referInfo,
                        myIndex = i,
                    };
                    df.Add(df2);
                    i++;
                }

                #endregion

                // 设置添加标识基本头部信息
                bd.latestUpdate = System.DateTime.Now.ToString(ProConst.TimeFormat);
                bd.quotaInfo = df;
                bd.rowcol = bd.rowcol;
                bd.irowcol = bd.irowcol;


                // Only titles, quotaInfo and latestUpdate are set on the new definition; lang and
                // the position fields keep whatever a new ProDefine starts with.
                return ProXlUtils.GenerateBaseComment(0, bd, bd.lang);
            }
            catch (System.Exception ex)
            {
                // Only the exception message is logged here; the input list is not recorded.
                LogUtil.WriteLog(Txt.LogErrXlComment, ex.Message);
            }
            return Txt.ZeroText;
        }

        /// <summary>
        /// 生成的字段数据结构
        /// </summary>
        /// <param name="qCalc">基础信息定义</param>
        public string GenerateStdComment(string[] qCalc)
        {
            // Follows the same build as the calculation-list form, but each entry is only a quota
            // id: name and referInfo are Txt.ZeroText and ReferType is Null.
            try
            {
                // 设置定义信息结构
                ProDefine bd = new ProDefine();

                // 设置数据坐标与定位定义
                List<ProDefineDetail> df = new List<ProDefineDetail>();

                #region 头部信息采集

                // 设置标题信息
                List<TitleInfo> titleInfo2 = ProUtils.GetAndFixTitles();
                // Unlike the calculation-list form, titles are fetched without a language
                // argument.
                bd.titles = titleInfo2;

                var df1 = new ProDefineDetail()
                {
                    quotaId = Txt.ZeroText,
                    quotaName = Txt.CalcRule,
                    ReferType = DATA_CALC_TYPE.Null,
                    myIndex = 0
                };
                df.Add(df1);

                int i = 1;
                foreach (var iDt in qCalc)
                {
                    ProDefineDetail df2 = new ProDefineDetail()
                    {
                        quotaId = iDt,
                        quotaName = Txt.ZeroText,
                        ReferType = DATA_CALC_TYPE.Null,
                        referInfo = Txt.ZeroText,
                        myIndex = i,
                    };
                    df.Add(df2);
                    i++;
                }

                #endregion

                // 设置添加标识基本头部信息
                bd.latestUpdate = System.DateTime.Now.ToString(ProConst.TimeFormat);
                bd.quotaInfo = df;
                bd.irowcol = bd.irowcol;
                // With ascending sort, the data-array and writer methods keep content rows in
                // response order whenever nulls are not carried forward.
                bd.dataSort = SortType.asc;

                return ProXlUtils.GenerateBaseComment(0, bd, bd.lang);
            }
            catch (System.Exception ex)
            {
                LogUtil.WriteLog(Txt.LogErrXlComment, ex.Message);
            }
            return Txt.ZeroText;
        }
        
        /// <summary>
        /// 生成的字段数据结构
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="iStartRow">开始位置行</param>
        /// <param name="iStartCol">开始位置列</param>
        /// <param name="bUpdateXl">是否完整更新</param>
        public string GenerateMmdComment(ProDefine baDefine, ProRespEntQuotaData qData, int iStartRow, int iStartCol, bool bUpdateXl = false)
        {
            try
            {
                // 允许二次编辑的区域
                List<ProDefineDetail> df = new List<ProDefineDetail>();
                // A dimension response describes one quota, so quotaInfo is rebuilt as a single
                // detail at index 0.
                var df1 = GetProDefineFromProQuotaDataHead(qData, 0);

                // Only a saved entry with the same quotaId and a non-empty referInfo carries its
                // name and refer rule into the new detail.
                if (baDefine.quotaInfo != null)
                {
                    var isNoReferQ = baDefine.quotaInfo
                        .FirstOrDefault(s => s.quotaId == qData.BaseInfo.quotaId);
                    if (isNoReferQ != null &&
                        !string.IsNullOrEmpty(isNoReferQ.referInfo))
                    {
                        df1.quotaName = isNoReferQ.quotaName;
                        df1.ReferType = isNoReferQ.ReferType;
                        df1.referInfo = isNoReferQ.referInfo;
                    }
                }

                df.Add(df1);

                baDefine.latestUpdate = System.DateTime.Now.ToString(ProConst.TimeFormat);
                baDefine.quotaInfo = df;

                // Unlike the standard form, this passes false as the fourth argument to
                // GenerateBaseComment.
                return ProXlUtils.GenerateBaseComment(0, baDefine, baDefine.lang, false);
            }
            catch (System.Exception ex)
            {
                LogUtil.WriteLog(Txt.LogErrUpdate + baDefine.uniqueName, ex);
                string infoBD = JsonConvert.SerializeObject(baDefine);
                LogUtil.WriteLog(Txt.LogErrUpdateBd + baDefine.uniqueName, infoBD);
                string infoQD = string.Format(Txt.LogErrUpdateQd, qData.Heads.Count, qData.Content.Count, iStartRow, iStartCol, bUpdateXl);
                LogUtil.WriteLog(Txt.LogErrUpdateInfo + baDefine.uniqueName, infoQD);
            }
            return Txt.ZeroText;
        }

        /// <summary>
        /// 从基础数据格式中获取头部指定数据
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="SMMSets">设置项</param>
        /// <param name="bUpdateXl">是否完整更新到Excel表</param>
        public ProExcelDataArray GenerateStdDataArray(ProDefine baDefine, proRespQuotaData qData, SMMCfg SMMSets, bool bUpdateXl = false)
        {
            // 待输出的数据内容
            ProExcelDataArray ex = new ProExcelDataArray();
            string nullText = Txt.ZeroText;
            // The null-cell policy starts from the add-in settings: OptionNullType picks what an
            // empty cell shows, OptionNullAs whether it takes the previous row's value, and
            // OptionNullText the custom text.
            var nullContent = SMMSets.OptionNullType;
            var nullWay = SMMSets.OptionNullAs;
            var nullCust = SMMSets.OptionNullText;

            // The definition's own settings replace all three only when both nilSet and splmntWay
            // differ from -1. If one is set and the other is -1, the add-in settings stay in
            // force; custContent is only taken along with the other two.
            if (baDefine.nilSet != -1 &&
                baDefine.splmntWay != -1)
            {
                nullContent = (NullType)baDefine.nilSet;
                nullWay = (NullAs)baDefine.splmntWay;
                nullCust = baDefine.custContent;
            }

            // Sets the text for empty cells: Hide gives Txt.NullHide, Cust gives the custom text,
            // and Null or any other value gives Txt.ZeroText. For example, a Cust policy with
            // custContent "n/a" turns every null that is not carried forward into "n/a".
            switch (nullContent)
            {
                case NullType.Hide:
                    nullText = Txt.NullHide;
                    break;
                case NullType.Cust:
                    nullText = nullCust;
                    break;
                case NullType.Null:
                default:
                    nullText = Txt.ZeroText;
                    break;
            }

            try
            {
                // Only checked titles become header rows, so the header height equals the number
                // of checked titles. The checkState test inside the loops is then true for every
                // entry, and jSt advances once per title.
                var tmpTitles = baDefine.titles.Where(s => s.checkState == true).ToList();
                int maxT = tmpTitles.Count;
                int maxL = qData.Heads.Count();
                // The header block is titles × heads: row j is title j and column i is head i. For
                // example, 3 checked titles and 5 heads give a 3 × 5 array.
                var sArray = new object[maxT, maxL];

                // 判断是否需要更新标题数据
                //  当执行修复功能时，此时不考虑
                //  正常执行时，需要获取数据头部
                int iSt = 0;
                List<ProDefineDetail> df = new List<ProDefineDetail>();
                foreach (var iDt in qData.Heads)
                {
                    // With bUpdateXl the header loop is skipped, and Heads is returned with every
                    // cell null but with the same titles × heads shape.
                    if (!bUpdateXl)
                    {
                        int jSt = 0;
                        foreach (var jDt in tmpTitles)
                        {
                            if (jDt.checkState)
                            {
                                // Column 0 gets each title's localized caption, and every later
                                // column gets that head's value for the title. The unit row, for
                                // example, holds the Unit caption followed by each quota's unit.
                                if (iSt == 0)
                                {
                                    sArray[jSt, iSt] = GetHeaderValue(jDt);
                                }
                                else
                                {
                                    sArray[jSt, iSt] = GetHeaderValue(iDt, jDt);
                                }

                                jSt++;
                            }
                        }
                    }

                    ProDefineDetail df1 = GetProDefineFromProQuotaDataHead(iDt, iSt);

                    if (baDefine.requestParam != null)
                    {
                        var isReferRequest = baDefine.requestParam
                            .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isReferRequest != null &&
                            !string.IsNullOrEmpty(isReferRequest.referInfo))
                        {
                            df1.ReferType = isReferRequest.ReferType;
                            df1.referInfo = isReferRequest.referInfo;
                        }
                    }

                    if (baDefine.quotaInfo != null)
                    {
                        var isNoReferQ = baDefine.quotaInfo
                            .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isNoReferQ != null &&
                            !string.IsNullOrEmpty(isNoReferQ.referInfo))
                        {
                            df1.quotaName = isNoReferQ.quotaName;
                            df1.ReferType = isNoReferQ.ReferType;
                            df1.referInfo = isNoReferQ.referInfo;
                        }
                    }

                    df.Add(df1);
                    iSt++;
                }

                ex.Heads = sArray;

                // 把各个内容向量各项输入到sArray
                if (qData.Content != null &&
                    qData.Content.Count > 0)
                {
                    // The content block is rows × heads, and each row is written left to right. A
                    // row longer than the head count throws and ends in the catch with Content
                    // unset.
                    var cArray = new object[qData.Content.Count(), maxL];
                    int iSt1 = 0;
                    if (nullWay == NullAs.Before)
                    {
                        // List.Reverse works in place, so qData.Content stays reversed for the
                        // caller and for any later use of the same response object.
                        qData.Content.Reverse();
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                // In carry-forward mode a null cell takes the value just written
                                // in the row above it in cArray. It gets nullText when that value
                                // is also null or when this is the first row. A column reading
                                // "5", null, null fills as "5", "5", "5", while a column that
                                // starts with null gets nullText. Because the list was reversed
                                // first, values carry along the reversed order.
                                cArray[iSt1, jSt] = jDt == null ?
                                    cArray[iSt1 - 1 < 0 ? iSt1 : iSt1 - 1, jSt] ?? nullText :
                                    jDt;
                                jSt++;
                            }

                            iSt1++;
                        }
                        // The array was filled in reversed order. An ascending definition passes
                        // it through Reverse() before storing it, and a descending one stores it
                        // as filled.
                        ex.Content = baDefine.dataSort == SortType.asc ? cArray.Reverse() : cArray;
                    }
                    else
                    {
                        // Without carry-forward, a descending definition reverses the caller's
                        // list in place, and an ascending one keeps the response order.
                        if (baDefine.dataSort == SortType.desc)
                        {
                            qData.Content.Reverse();
                        }
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                // Here a null becomes nullText directly, with no look at
                                // neighbouring rows.
                                cArray[iSt1, jSt] = jDt == null ? nullText : jDt;
                                jSt++;
                            }

                            iSt1++;
                        }
                        ex.Content = cArray;
                    }

                }
                else
                {
                    // With no content rows, Content keeps the default of ProExcelDataArray and
                    // only Heads is filled.
                    LogUtil.WriteLog(Txt.LogStdNoData, Txt.LogNoUpdateData);
                }
            }
            catch (System.Exception ex1)
            {
                LogUtil.WriteLog(Txt.LogErrUpdate + baDefine.uniqueName, ex1);
                string infoBD = JsonConvert.SerializeObject(baDefine);
                LogUtil.WriteLog(Txt.LogErrUpdateBd + baDefine.uniqueName, infoBD);
                string infoQD = string.Format(Txt.LogErrUpdateQd, qData.Heads.Count, qData.Content.Count, bUpdateXl);
                LogUtil.WriteLog(Txt.LogErrUpdateInfo + baDefine.uniqueName, infoQD);
            }

            return ex;
        }

        /// <summary>
        /// 从基础数据格式中获取头部指定数据
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="SMMSets">设置项</param>
        /// <param name="bUpdateXl">是否完整更新</param>
        public ProExcelEntDataArray GenerateMmdDataArray(ProDefine baDefine, ProRespEntQuotaData qData, SMMCfg SMMSets, bool bUpdateXl = false)
        {
            // 待输出的数据内容
            ProExcelEntDataArray ex = new ProExcelEntDataArray();
            // The heads are copied to a list so that column positions can be found by index; those
            // positions then select values from each content row.
            var lthd = qData.Heads.ToList();
            var qthdC = lthd.Count;
            var ltv = qData.Content;
            // A null Content gives a row count of 0 instead of an exception.
            var cArrC = ltv == null ? 0 : ltv.Count();
            var hLen = qData.Heads.Count();

            // The header row is as wide as the definition's full title count, checked or not,
            // unlike the standard form.
            int tmp_maxT = baDefine.titles.Count();
            List<int> tmpInx = new List<int>();

            try
            {


                // 判断是否需要更新标题数据
                //  当执行修复功能时，此时不考虑
                //  正常执行时，需要获取数据头部
                var hArray = new object[1, tmp_maxT];
                int hSt = 0;

                List<ProDefineDetail> df = new List<ProDefineDetail>();

                {
                    int atSt = 0;
                    // Titles drive the column order. For each title, every head is scanned, and a
                    // head counts only when columnName equals titleId and columnShow equals
                    // titleName. For example, titles [A, B] and heads [B, X, A] give tmpInx [2,
                    // 0]. Each title is expected to match at most one head; more matches than
                    // titles overflow hArray and end in the catch.
                    for (int b = 0; b < tmp_maxT; b++)
                    {
                        var tTit = baDefine.titles[b];
                        for (int a = 0; a < lthd.Count; a++)
                        {
                            var iDt = lthd[a];
                            if (tTit.titleId == iDt.columnName &&
                                tTit.titleName == iDt.columnShow
                                )
                            {
                                // With bUpdateXl the matched columns are still recorded, but the
                                // header cells stay null.
                                if (!bUpdateXl)
                                {
                                    hArray[hSt, atSt] = iDt.columnShow;
                                }
                                // tmpInx lists, in title order, which response column feeds each
                                // output column. Unmatched titles leave the trailing header and
                                // content cells null.
                                tmpInx.Add(a);
                                atSt++;
                            }
                        }
                    }
                }

                // 设置标题部分
                var df1 = GetProDefineFromProQuotaDataHead(qData, 0);

                if (baDefine.quotaInfo != null)
                {
                    var isNoReferQ = baDefine.quotaInfo
                        .FirstOrDefault(s => s.quotaId == qData.BaseInfo.quotaId);
                    if (isNoReferQ != null &&
                        !string.IsNullOrEmpty(isNoReferQ.referInfo))
                    {
                        df1.quotaName = isNoReferQ.quotaName;
                        df1.ReferType = isNoReferQ.ReferType;
                        df1.referInfo = isNoReferQ.referInfo;
                    }
                }

                df.Add(df1);


                ex.Heads = hArray;

                // 把各个内容向量各项输入到sArray
                var cArray = new object[cArrC, tmp_maxT];
                // The content array is sized before this check, so with no rows Content is still a
                // 0 × titles array.
                if (qData.Content != null &&
                    qData.Content.Count > 0)
                {
                    int iSt1 = 0;
                    // In descending order the first response row lands in the last array row, and
                    // iSt1 counts down to 0. For example, rows r0, r1, r2 become array rows 2, 1,
                    // 0. Ascending order fills from the top in response order.
                    if (baDefine.dataSort == SortType.desc)
                    {
                        // 默认内容就是递减的
                        iSt1 = cArrC - 1;
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jTop in tmpInx)
                            {
                                // iDt[jTop] picks the response column matched to output column
                                // jSt. A row shorter than that index throws into the catch.
                                cArray[iSt1, jSt] = iDt[jTop];
                                jSt++;
                            }

                            iSt1--;
                        }
                    }
                    else
                    {
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jTop in tmpInx)
                            {
                                cArray[iSt1, jSt] = iDt[jTop];
                                jSt++;
                            }

                            iSt1++;
                        }
                    }

                }
                else
                {
                    LogUtil.WriteLog(Txt.LogStdNoData, Txt.LogNoUpdateData);
                }

                ex.Content = cArray;
            }
            catch (System.Exception ex1)
            {
                LogUtil.WriteLog(Txt.LogErrUpdate + baDefine.uniqueName, ex1);
                string infoBD = JsonConvert.SerializeObject(baDefine);
                LogUtil.WriteLog(Txt.LogErrUpdateBd + baDefine.uniqueName, infoBD);
                string infoQD = string.Format(Txt.LogErrUpdateQd, qData.Heads.Count, qData.Content.Count, bUpdateXl);
                LogUtil.WriteLog(Txt.LogErrUpdateInfo + baDefine.uniqueName, infoQD);
            }

            return ex;
        }

        /// <summary>
        /// 把数据直接放到sheet中
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="SMMSets">设置项</param>
        /// <param name="bUpdateXl">是否完整更新</param>
        public object[,] GenerateStdRangeData(ProDefine baDefine, proRespQuotaData qData, SMMCfg SMMSets, bool bUpdateXl = false)
        {
            // 待输出的数据内容
            ProExcelDataArray ex = new ProExcelDataArray();
            // rArray stays null if anything throws before it is allocated, so callers can receive
            // null.
            object[,] rArray = null;
            string nullText = Txt.ZeroText;
            var nullContent = SMMSets.OptionNullType;
            var nullWay = SMMSets.OptionNullAs;
            var nullCust = SMMSets.OptionNullText;

            if (baDefine.nilSet != -1 &&
                baDefine.splmntWay != -1)
            {
                nullContent = (NullType)baDefine.nilSet;
                nullWay = (NullAs)baDefine.splmntWay;
                nullCust = baDefine.custContent;
            }

            switch (nullContent)
            {
                case NullType.Hide:
                    nullText = Txt.NullHide;
                    break;
                case NullType.Cust:
                    nullText = nullCust;
                    break;
                case NullType.Null:
                default:
                    nullText = Txt.ZeroText;
                    break;
            }

            try
            {
                var tmpTitles = baDefine.titles.Where(s => s.checkState == true).ToList();
                int tmpT = tmpTitles.Count();
                int maxT = qData.Heads.Count();
                // A null or empty Content gives zero content rows.
                int maxL = qData.Content == null || qData.Content.Count == 0 ? 0 : qData.Content.Count();

                // One array holds the headers on top and the content below. Its rows are the
                // checked titles plus the content rows, and its columns are the heads. For
                // example, 3 titles, 4 heads and 10 rows give 13 × 4. Here maxT is the head count
                // and maxL the row count, the reverse of their roles in GenerateStdDataArray.
                rArray = new object[tmpT + maxL, maxT];

                var sArray = new object[tmpT, maxT];

                // 判断是否需要更新标题数据
                //  当执行修复功能时，此时不考虑
                int iSt = 0;
                List<ProDefineDetail> df = new List<ProDefineDetail>();
                foreach (var iDt in qData.Heads)
                {
                    // 标题行数据
                    //  当执行修复功能时，此时更新需要更新标题
                    if (!bUpdateXl)
                    {
                        int jSt = 0;
                        foreach (var jDt in tmpTitles)
                        {
                            if (jDt.checkState)
                            {
                                if (iSt == 0)
                                {
                                    sArray[jSt, iSt] = GetHeaderValue(jDt);
                                }
                                else
                                {
                                    sArray[jSt, iSt] = GetHeaderValue(iDt, jDt);
                                }

                                jSt++;
                            }
                        }
                    }

                    ProDefineDetail df1 = GetProDefineFromProQuotaDataHead(iDt, iSt);

                    if (baDefine.requestParam != null)
                    {
                        var isReferRequest = baDefine.requestParam
                            .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isReferRequest != null &&
                            !string.IsNullOrEmpty(isReferRequest.referInfo))
                        {
                            df1.ReferType = isReferRequest.ReferType;
                            df1.referInfo = isReferRequest.referInfo;
                        }
                    }

                    if (baDefine.quotaInfo != null)
                    {
                        var isNoReferQ = baDefine.quotaInfo
                            .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isNoReferQ != null &&
                            !string.IsNullOrEmpty(isNoReferQ.referInfo))
                        {
                            df1.quotaName = isNoReferQ.quotaName;
                            df1.ReferType = isNoReferQ.ReferType;
                            df1.referInfo = isNoReferQ.referInfo;
                        }
                    }

                    df.Add(df1);
                    iSt++;
                }

                ex.Heads = sArray;

                // 把各个内容向量各项输入到sArray
                if (qData.Content != null &&
                    qData.Content.Count > 0)
                {
                    // The null fill and ordering rules of GenerateStdDataArray apply unchanged,
                    // including the in-place reversal of qData.Content.
                    var cArray = new object[qData.Content.Count(), maxT];
                    int iSt1 = 0;
                    if (nullWay == NullAs.Before)
                    {
                        qData.Content.Reverse();
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                cArray[iSt1, jSt] = jDt == null ?
                                    cArray[iSt1 - 1 < 0 ? iSt1 : iSt1 - 1, jSt] ?? nullText :
                                    jDt;
                                jSt++;
                            }

                            iSt1++;
                        }
                        ex.Content = baDefine.dataSort == SortType.asc ? cArray.Reverse() : cArray;
                    }
                    else
                    {
                        if (baDefine.dataSort == SortType.desc)
                        {
                            qData.Content.Reverse();
                        }
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                cArray[iSt1, jSt] = jDt == null ? nullText : jDt;
                                jSt++;
                            }

                            iSt1++;
                        }
                        ex.Content = cArray;
                    }
                }
                else
                {
                    LogUtil.WriteLog(Txt.LogStdNoData, Txt.LogNoUpdateData);
                }
                
                // Array.Copy treats both rank-2 arrays as flat row-major sequences. Because the
                // header and the result share the head count as their width, the header's elements
                // fill exactly the first tmpT rows. In the 13 × 4 example, the 12 header cells
                // take rows 0–2 and the content starts at element 12, which is row 3.
                Array.Copy((object[,])ex.Heads, 0, rArray, 0, ((object[,])ex.Heads).Length);
                // When there is no content, ex.Content is still null and this copy is skipped.
                // rArray is returned with only the header part filled.
                if (ex.Content != null)
                {
                    Array.Copy((object[,])ex.Content, 0, rArray, ((object[,])ex.Heads).Length, ((object[,])ex.Content).Length);
                }
            }
            catch (System.Exception ex1)
            {
                LogUtil.WriteLog(Txt.LogErrUpdate + baDefine.uniqueName, ex1);
                string infoBD = JsonConvert.SerializeObject(baDefine);
                LogUtil.WriteLog(Txt.LogErrUpdateBd + baDefine.uniqueName, infoBD);
                string infoQD = string.Format(Txt.LogErrUpdateQd, qData.Heads.Count, qData.Content.Count, bUpdateXl);
                LogUtil.WriteLog(Txt.LogErrUpdateInfo + baDefine.uniqueName, infoQD);
            }

            return rArray;
        }

        /// <summary>
        /// 直接把数据放到sheet中
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="SMMSets">设置项</param>
        /// <param name="bUpdateXl">是否完整更新</param>
        public object[,] GenerateMmdRangeData(ProDefine baDefine, ProRespEntQuotaData qData, SMMCfg SMMSets, bool bUpdateXl = false)
        {
            // 待输出的数据内容
            ProExcelEntDataArray ex = new ProExcelEntDataArray();
            var lthd = qData.Heads.ToList();
            var qthdC = lthd.Count;
            var ltv = qData.Content;
            var cArrC = ltv == null ? 0 : ltv.Count();
            var hLen = qData.Heads.Count();

            // The result is one header row plus all content rows, as wide as the response's head
            // count. No title matching is done here, unlike GenerateMmdDataArray.
            object[,] rArray = new object[1 + cArrC, hLen];

            // 复制之前修改写入
            try
            {
                // 判断是否需要更新标题数据
                //  当执行修复功能时，此时不考虑
                //  正常执行时，需要获取数据头部
                var hArray = new object[1, hLen];
                int hSt = 0;

                List<ProDefineDetail> df = new List<ProDefineDetail>();

                // The header row lists every head's columnShow in response order; with bUpdateXl
                // it stays null.
                if (!bUpdateXl)
                {
                    int atSt = 0;
                    for (int a = 0; a < lthd.Count; a++)
                    {
                        var iDt = lthd[a];
                        hArray[hSt, atSt] = iDt.columnShow;
                        atSt++;
                    }
                }

                // 设置标题部分
                var df1 = GetProDefineFromProQuotaDataHead(qData, 0);

                if (baDefine.quotaInfo != null)
                {
                    var isNoReferQ = baDefine.quotaInfo
                        .FirstOrDefault(s => s.quotaId == qData.BaseInfo.quotaId);
                    if (isNoReferQ != null &&
                        !string.IsNullOrEmpty(isNoReferQ.referInfo))
                    {
                        df1.quotaName = isNoReferQ.quotaName;
                        df1.ReferType = isNoReferQ.ReferType;
                        df1.referInfo = isNoReferQ.referInfo;
                    }
                }

                df.Add(df1);


                ex.Heads = hArray;

                // 把各个内容向量各项输入到sArray
                var cArray = new object[cArrC, hLen];
                if (qData.Content != null &&
                    qData.Content.Count > 0)
                {
                    int iSt1 = 0;
                    // The bottom-up fill for descending order matches GenerateMmdDataArray, but
                    // every value of each row is copied by position. A row with more values than
                    // heads throws into the catch.
                    if (baDefine.dataSort == SortType.desc)
                    {
                        // 默认内容就是递减的
                        iSt1 = cArrC - 1;
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                cArray[iSt1, jSt] = jDt;
                                jSt++;
                            }

                            iSt1--;
                        }
                    }
                    else
                    {
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                cArray[iSt1, jSt] = jDt;
                                jSt++;
                            }

                            iSt1++;
                        }
                    }

                }
                else
                {
                    LogUtil.WriteLog(Txt.LogStdNoData, Txt.LogNoUpdateData);
                }

                ex.Content = cArray;

                // The single header row of hLen cells is copied first, so the content begins at
                // element hLen, which is row 1. Content always holds an array here, possibly with
                // 0 rows, so the second copy always has a source.
                Array.Copy((object[,])ex.Heads, 0, rArray, 0, ((object[,])ex.Heads).Length);
                Array.Copy((object[,])ex.Content, 0, rArray, ((object[,])ex.Heads).Length, ((object[,])ex.Content).Length);
            }
            catch (System.Exception ex1)
            {
                LogUtil.WriteLog(Txt.LogErrUpdate + baDefine.uniqueName, ex1);
                string infoBD = JsonConvert.SerializeObject(baDefine);
                LogUtil.WriteLog(Txt.LogErrUpdateBd + baDefine.uniqueName, infoBD);
                string infoQD = string.Format(Txt.LogErrUpdateQd, qData.Heads.Count, qData.Content.Count, bUpdateXl);
                LogUtil.WriteLog(Txt.LogErrUpdateInfo + baDefine.uniqueName, infoQD);
            }

            return rArray;

        }


        #endregion

        #region 根据 Models 获取到的时间序列数据生成表格结构 ##独立表保护操作##

        /// <summary>
        /// 根据 Models 内数据写入到Exce表格区域
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="AddinCfg">插件设置项</param>
        /// <param name="iStartRow">开始位置行</param>
        /// <param name="iStartCol">开始位置列</param>
        /// <param name="isOnlyData">是否只写数据直接写数据到表中</param>
        /// <param name="bUpdateXl">是否只是更新指标数据</param>
        public void WriteToXlStd(ProDefine baDefine, proRespQuotaData qData, SMMCfg AddinCfg, int iStartRow, int iStartCol, bool isOnlyData, bool bUpdateXl = false)
        {
            // 待输出的数据内容
            ProExcelDataArray ex = new ProExcelDataArray();
            string nullText = Txt.ZeroText;
            // AddinCfg here is the SMMCfg parameter. OptionFullUpdate and OptionAutoClean are read
            // later through the full name GalmeDor.Basis.AddinCfg, because the parameter hides the
            // short name.
            var nullContent = AddinCfg.OptionNullType;
            var nullWay = AddinCfg.OptionNullAs;
            var nullCust = AddinCfg.OptionNullText;
            // SyncByDay decides below whether the content goes through File2AmtSmmFinInfo for
            // day-by-day gap filling before it is written.
            var isRevers = baDefine.SyncByDay;

            if (baDefine.nilSet != -1 &&
                baDefine.splmntWay != -1)
            {
                nullContent = (NullType)baDefine.nilSet;
                nullWay = (NullAs)baDefine.splmntWay;
                nullCust = baDefine.custContent;
            }

            switch (nullContent)
            {
                case NullType.Hide:
                    nullText = Txt.NullHide;
                    break;
                case NullType.Cust:
                    nullText = nullCust;
                    break;
                case NullType.Null:
                default:
                    nullText = Txt.ZeroText;
                    break;
            }

            try
            {
                var tmpTitles = baDefine.titles.Where(s => s.checkState == true).ToList();
                // The header block spans from (iStartRow, iStartCol) to (iStartRow + checked
                // titles − 1, iStartCol + heads − 1), and the content starts on the next row.
                Range startCell = this.WriteSheet.Cells[iStartRow, iStartCol];
                int maxT = tmpTitles.Count();
                int maxL = qData.Heads.Count();
                // maxR is the last sheet column of the block: 2 heads starting at column 3 end at
                // column 4.
                int maxR = iStartCol + maxL - 1;
                var sArray = new object[maxT, maxL];

                // 判断是否需要更新标题数据
                //  当执行修复功能时，且选中了修复标题，更新需要更新标题
                //  也就是标题每次都更新（除非设置了不更新）
                int iSt = 0;
                List<ProDefineDetail> df = new List<ProDefineDetail>();
                foreach (var iDt in qData.Heads)
                {
                    // 标题行数据
                    if (!bUpdateXl || AddinCfg.OptionTitleRefresh)
                    {
                        // Headers are rebuilt on a first write, or on an update when
                        // OptionTitleRefresh is set. Otherwise sArray stays empty and is never
                        // written.
                        int jSt = 0;
                        foreach (var jDt in tmpTitles)
                        {
                            if (jDt.checkState)
                            {
                                if (iSt == 0)
                                {
                                    sArray[jSt, iSt] = GetHeaderValue(jDt);
                                }
                                else
                                {
                                    sArray[jSt, iSt] = GetHeaderValue(iDt, jDt);
                                }

                                jSt++;
                            }
                        }

                        // 空数据时写入0
                        if (string.IsNullOrEmpty(iDt.QuotaId))
                        {
                            // A head without a QuotaId has its column formatted as a date using
                            // baDefine.timeFormat. Number heads get their own precision, and other
                            // value types keep their existing format. The column index is
                            // iStartCol plus the head position.
                            ProXlUtils.FormatExcelColumn(
                                WriteSheet,
                                iStartCol + iSt,
                                precision: 0,
                                format: ProValueType.date,
                                timeFtm: baDefine.timeFormat);
                        }
                        else if (iDt.ValueType == Txt.Number)
                        {
                            ProXlUtils.FormatExcelColumn(
                            WriteSheet,
                            iStartCol + iSt,
                            precision: iDt.Precision,
                            format: ProValueType.number,
                            timeFtm: TimeFmtType.ProConstant);
                        }

                    }

                    ProDefineDetail df1 = GetProDefineFromProQuotaDataHead(iDt, iSt);

                    if (baDefine.requestParam != null)
                    {
                        var isReferRequest = baDefine.requestParam
                            .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isReferRequest != null &&
                            !string.IsNullOrEmpty(isReferRequest.referInfo))
                        {
                            // Unlike the Generate methods, a matching requestParam entry here also
                            // replaces quotaName. A matching quotaInfo entry applied next still
                            // wins.
                            df1.quotaName = isReferRequest.quotaName;
                            df1.ReferType = isReferRequest.ReferType;
                            df1.referInfo = isReferRequest.referInfo;
                        }
                    }

                    if (baDefine.quotaInfo != null)
                    {
                        var isNoReferQ = baDefine.quotaInfo
                            .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isNoReferQ != null &&
                            !string.IsNullOrEmpty(isNoReferQ.referInfo))
                        {
                            df1.quotaName = isNoReferQ.quotaName;
                            df1.ReferType = isNoReferQ.ReferType;
                            df1.referInfo = isNoReferQ.referInfo;
                        }
                    }

                    df.Add(df1);
                    iSt++;
                }

                // 写入标题部分到Excel
                if (!bUpdateXl)
                {
                    // The target range is sized from the same maxT and maxL as sArray, so Value2
                    // receives a block of exactly matching shape.
                    Range tRange = this.WriteSheet.Cells[iStartRow + maxT - 1, maxR];
                    this.WriteSheet.Range(startCell, tRange).Value2 = sArray;
                }
                else if (AddinCfg.OptionTitleRefresh)
                {
                    Range tRange = this.WriteSheet.Cells[iStartRow + maxT - 1, maxR];
                    this.WriteSheet.Range(startCell, tRange).Value2 = sArray;
                }

                // 写入内容数据到Excel
                int dRow = iStartRow + maxT;
                // The content always starts right under the header rows, even when the headers
                // were not rewritten in this call.
                int dColF = iStartCol;
                int dColL = dColF + maxL - 1;
                string curTime = DateTime.Now.ToString(ProConst.DateFormat);
                List<List<string>> tmpData = null;

                if (qData.Content != null && qData.Content.Count > 0)
                {
                    // 它们是从小到大显示 2023-01-01,01-02,01-03,
                    // 所以需要逆向数据
                    if (isRevers)
                    {
                        // With SyncByDay set, rows are reordered and missing days are filled with
                        // null rows before writing. Those nulls then go through the null policy
                        // below like any other empty cell.
                        tmpData = File2AmtSmmFinInfo(qData.Content);
                    }
                    else
                    {
                        // A new outer list is used so that reversing tmpData below does not
                        // reorder qData.Content itself.
                        tmpData = new List<List<string>>(qData.Content);
                    }
                }

                if (tmpData != null && tmpData.Count > 0)
                {
                    var aSt = tmpData[0][0];
                    int maxR1 = tmpData.Count();
                    // dRowL is the last sheet row of the new content: a start at row 8 with 5 rows
                    // covers rows 8 to 12.
                    int dRowL = dRow + maxR1 - 1;

                    // 把各个内容向量各项输入到cArray
                    var cArray = new object[maxR1, maxL];
                    int iSt1 = 0;
                    if (nullWay == NullAs.Before)
                    {
                        tmpData.Reverse();
                        foreach (var iDt in tmpData)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                // The carry-forward rule of GenerateStdDataArray is applied to
                                // tmpData.
                                cArray[iSt1, jSt] = jDt == null ?
                                    cArray[iSt1 - 1 < 0 ? iSt1 : iSt1 - 1, jSt] ?? nullText :
                                    jDt;
                                jSt++;
                            }

                            iSt1++;
                        }
                        ex.Content = baDefine.dataSort == SortType.asc ? cArray.Reverse() : cArray;
                    }
                    else
                    {
                        if (baDefine.dataSort == SortType.desc)
                        {
                            tmpData.Reverse();
                        }
                        foreach (var iDt in tmpData)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                cArray[iSt1, jSt] = jDt == null ? nullText : jDt;
                                jSt++;
                            }

                            iSt1++;
                        }
                        ex.Content = cArray;
                    }
                    
                    // rows is the total height recorded in irowcol; in a full write it is the
                    // header rows plus the content rows.
                    int rows = maxT + maxR1;

                    // 更新时判断是否只写入新增部分，以避免重复写数据导致的内容非法
                    if (!GalmeDor.Basis.AddinCfg.OptionFullUpdate &&
                        m_UpdateState && !string.IsNullOrEmpty(baDefine.irowcol))
                    {
                        // irowcol is split on '-'. Its second field, written by this method as the
                        // row total of the previous run, is used as col below. Convert.ToInt32
                        // throws on a malformed field, which ends in the catch before the content
                        // is written.
                        string[] savePos = baDefine.irowcol.Split('-');
                        int row = Convert.ToInt32(savePos[0]);
                        int col = Convert.ToInt32(savePos[1]);

                        // In ascending mode the new rows go on top. Cells in the block's columns
                        // are inserted at the first data row tmpData.Count times, shifting the
                        // older data down, and the new rows are then written into the freed space.
                        if (baDefine.dataSort == SortType.asc)
                        {
                            // 相当于在上边插入数据，依次堆叠
                            var dStart = this.WriteSheet.Cells[dRow, dColF];
                            var dEnd = this.WriteSheet.Cells[dRow, dColL];
                            var dRange = this.WriteSheet.Range(dStart, dEnd);
                            for (int i = 0; i < tmpData.Count; i++)
                            {
                                dRange.Insert(XlInsertShiftDirection.xlShiftDown, XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                            }
                            // The recorded total grows by the new rows: a stored total of 15 plus
                            // 3 new rows gives 18.
                            rows = col + maxR1;
                        }
                        else
                        {
                            // 直接递增插入数据
                            dRow = baDefine.startPos.startRow + col;
                            // In descending mode the new rows go after the stored total. With
                            // startPos.startRow 5, a stored total of 12 and 3 new rows, rows 17–19
                            // are written and 15 is recorded.
                            dRowL = maxR1 + dRow - 1;
                            rows = col + maxR1;
                        }
                    }

                    
                    // Only the data rows are written here, from dRow to dRowL across the head
                    // columns.
                    Range dStart1 = this.WriteSheet.Cells[dRow, dColF];
                    Range dEnd1 = this.WriteSheet.Cells[dRowL, dColL];
                    string sA1 = dEnd1.Address;
                    // rowcol keeps the absolute A1 address of the last content cell, with
                    // Txt.DollarSign occurrences replaced by Txt.ZeroText.
                    baDefine.rowcol = sA1.Replace(Txt.DollarSign, Txt.ZeroText); ;
                    // irowcol stores the head count and the row total joined by
                    // Txt.TransRowAndColFlg; the incremental branch above reads it back by
                    // splitting on '-'.
                    baDefine.irowcol = maxL + Txt.TransRowAndColFlg + rows;
                    Range rg1 = this.WriteSheet.Range(dStart1, dEnd1);
                    // ex.Content is a rows × heads array and matches the range from dStart1 to
                    // dEnd1.
                    rg1.Value2 = (object[,])ex.Content;


                    // With OptionAutoClean, full updates clear what an earlier, longer write left
                    // below the new block, within the block's columns only.
                    if (GalmeDor.Basis.AddinCfg.OptionFullUpdate &&
                        m_UpdateState && GalmeDor.Basis.AddinCfg.OptionAutoClean)
                    {
                        // #### 清理转置数据 ####
                        // AutoClean if required

                        Range usedRng = this.WriteSheet.UsedRange;
                        // EndRow is the last row of the sheet's used range: a used range that
                        // starts at row 2 and has 40 rows ends at row 41.
                        dynamic EndRow = usedRng.Row + usedRng.Rows.Count - 1;
                        // Nothing is cleared when the new block reaches or passes the end of the
                        // used range.
                        if (EndRow > dRowL)
                        {
                            // The cleared area runs from the row after the new content down to
                            // EndRow, and Range.Clear removes both the values and the formatting
                            // there.
                            Range startClean = this.WriteSheet.Cells[dRowL + 1, dColF];
                            Range endClean = this.WriteSheet.Cells[EndRow, dColL];
                            var rngClean = this.WriteSheet.Range(startClean, endClean);

                            // 清空没有选中的列，维持整体数据更新
                            rngClean.Clear();
                        }
                    }
                }
                else
                {
                    LogUtil.WriteLog(Txt.LogStdNoData, Txt.LogNoUpdateData);
                }

                // With isOnlyData the cells are written but nothing is saved through
                // WriteProBaseInfo. rowcol and irowcol have already been updated on the baDefine
                // object.
                if (isOnlyData)
                {
                    return;
                }

                // 更新定位信息到备注主体中
                baDefine.latestUpdate = System.DateTime.Now.ToString(ProConst.TimeFormatOnly);
                // The details built from this response replace quotaInfo only here, once the sheet
                // writes have gone through.
                baDefine.quotaInfo = df;
                // Stores the updated definition through ProXlUtils.WriteProBaseInfo, anchored at
                // the block's start cell.
                ProXlUtils.WriteProBaseInfo(WriteSheet, iStartRow, iStartCol, 0, baDefine, baDefine.lang);
            }
            catch (System.Exception ex1)
            {
                // The failure log includes the start row and column. Sheet writes made earlier in
                // this call are not undone.
                LogUtil.WriteLog(Txt.LogErrUpdate + baDefine.uniqueName, ex1);
                string infoBD = JsonConvert.SerializeObject(baDefine);
                LogUtil.WriteLog(Txt.LogErrUpdateBd + baDefine.uniqueName, infoBD);
                string infoQD = string.Format(Txt.LogErrUpdateQd, qData.Heads.Count, qData.Content.Count, iStartRow, iStartCol, bUpdateXl);
                LogUtil.WriteLog(Txt.LogErrUpdateInfo + baDefine.uniqueName, infoQD);
            }
        }

        /// <summary>
        /// 写入数据到Excel表格
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="AddinCfg">插件设置项</param>
        /// <param name="iStartRow">开始位置行</param>
        /// <param name="iStartCol">开始位置列</param>
        /// <param name="isOnlyData">是否只写数据直接写数据到表中</param>
        /// <param name="bUpdateXl">是否只是更新指标数据</param>
        public void WriteToXlStdPiovt(ProDefine baDefine, proRespQuotaData qData, SMMCfg AddinCfg, int iStartRow, int iStartCol, bool isOnlyData, bool bUpdateXl = false)
        {
            // 允许二次编辑的区域   

            // 待输出的数据内容
            ProExcelDataArray ex = new ProExcelDataArray();
            // Follows the same flow as WriteToXlStd with two differences. When OptionAutoClean is
            // on, the top-left header cell is replaced by Txt.PivotTitle, and no rows below the
            // new block are cleared afterwards.
            string nullText = Txt.ZeroText;
            var nullContent = AddinCfg.OptionNullType;
            var nullWay = AddinCfg.OptionNullAs;
            var nullCust = AddinCfg.OptionNullText;
            var isRevers = baDefine.SyncByDay;

            if (baDefine.nilSet != -1 &&
                baDefine.splmntWay != -1)
            {
                nullContent = (NullType)baDefine.nilSet;
                nullWay = (NullAs)baDefine.splmntWay;
                nullCust = baDefine.custContent;
            }

            switch (nullContent)
            {
                case NullType.Hide:
                    nullText = Txt.NullHide;
                    break;
                case NullType.Cust:
                    nullText = nullCust;
                    break;
                case NullType.Null:
                default:
                    nullText = Txt.ZeroText;
                    break;
            }

            try
            {
                var tmpTitles = baDefine.titles.Where(s => s.checkState == true).ToList();
                Range startCell = this.WriteSheet.Cells[iStartRow, iStartCol];
                int maxT = tmpTitles.Count();
                int maxL = qData.Heads.Count();
                int maxR = iStartCol + maxL - 1;
                var sArray = new object[maxT, maxL];

                // 判断是否需要更新标题数据
                //  当执行修复功能时，且选中了修复标题，更新需要更新标题
                //  也就是标题每次都更新（除非设置了不更新）
                int iSt = 0;
                List<ProDefineDetail> df = new List<ProDefineDetail>();
                foreach (var iDt in qData.Heads)
                {
                    // 标题行数据
                    if (!bUpdateXl || AddinCfg.OptionTitleRefresh)
                    {
                        int jSt = 0;
                        foreach (var jDt in tmpTitles)
                        {
                            if (jDt.checkState)
                            {
                                if (iSt == 0)
                                {
                                    sArray[jSt, iSt] = GetHeaderValue(jDt);
                                }
                                else
                                {
                                    sArray[jSt, iSt] = GetHeaderValue(iDt, jDt);
                                }

                                jSt++;
                            }
                        }

                        // 空数据时写入0
                        if (string.IsNullOrEmpty(iDt.QuotaId))
                        {
                            ProXlUtils.FormatExcelColumn(
                                WriteSheet,
                                iStartCol + iSt,
                                precision: 0,
                                format: ProValueType.date,
                                timeFtm: baDefine.timeFormat);
                        }
                        else if (iDt.ValueType == Txt.Number)
                        {
                            ProXlUtils.FormatExcelColumn(
                            WriteSheet,
                            iStartCol + iSt,
                            precision: iDt.Precision,
                            format: ProValueType.number,
                            timeFtm: TimeFmtType.ProConstant);
                        }
                    }

                    ProDefineDetail df1 = GetProDefineFromProQuotaDataHead(iDt, iSt);

                    if (baDefine.requestParam != null)
                    {
                        var isReferRequest = baDefine.requestParam
                            .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isReferRequest != null &&
                            !string.IsNullOrEmpty(isReferRequest.referInfo))
                        {
                            df1.quotaName = isReferRequest.quotaName;
                            df1.ReferType = isReferRequest.ReferType;
                            df1.referInfo = isReferRequest.referInfo;
                        }
                    }

                    if (baDefine.quotaInfo != null)
                    {
                        var isNoReferQ = baDefine.quotaInfo
                            .FirstOrDefault(s => s.quotaId == iDt.QuotaId);
                        if (isNoReferQ != null &&
                            !string.IsNullOrEmpty(isNoReferQ.referInfo))
                        {
                            df1.quotaName = isNoReferQ.quotaName;
                            df1.ReferType = isNoReferQ.ReferType;
                            df1.referInfo = isNoReferQ.referInfo;
                        }
                    }

                    df.Add(df1);
                    iSt++;
                }

                // The replacement only shows on the sheet when headers are written in this call.
                // It needs at least one checked title and one head; otherwise index 0,0 throws
                // into the catch.
                if (GalmeDor.Basis.AddinCfg.OptionAutoClean)
                {
                    // #### 发布或者加载来的最新指标数据 ####
                    // AutoClean if required
                    sArray[0, 0] = Txt.PivotTitle;
                }

                // 写入标题部分到Excel
                if (!bUpdateXl)
                {
                    Range tRange = this.WriteSheet.Cells[iStartRow + maxT - 1, maxR];
                    this.WriteSheet.Range(startCell, tRange).Value2 = sArray;
                }
                else if (AddinCfg.OptionTitleRefresh)
                {
                    Range tRange = this.WriteSheet.Cells[iStartRow + maxT - 1, maxR];
                    this.WriteSheet.Range(startCell, tRange).Value2 = sArray;
                }

                // 写入内容数据到Excel
                int dRow = iStartRow + maxT;
                int dColF = iStartCol;
                int dColL = dColF + maxL - 1;
                string curTime = DateTime.Now.ToString(ProConst.DateFormat);
                List<List<string>> tmpData = null;

                if (qData.Content != null && qData.Content.Count > 0)
                {
                    // 它们是从小到大显示 2023-01-01,01-02,01-03,
                    // 所以需要逆向数据
                    if (isRevers)
                    {
                        // SyncByDay gap filling works as in WriteToXlStd, on a copy of the outer
                        // list.
                        tmpData = File2AmtSmmFinInfo(qData.Content);
                    }
                    else
                    {
                        tmpData = new List<List<string>>(qData.Content);
                    }
                }

                if (tmpData != null && tmpData.Count > 0)
                {
                    var aSt = tmpData[0][0];
                    int maxR1 = tmpData.Count();
                    int dRowL = dRow + maxR1 - 1;

                    // 把各个内容向量各项输入到cArray
                    var cArray = new object[maxR1, maxL];
                    int iSt1 = 0;
                    if (nullWay == NullAs.Before)
                    {
                        tmpData.Reverse();
                        foreach (var iDt in tmpData)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                cArray[iSt1, jSt] = jDt == null ?
                                    cArray[iSt1 - 1 < 0 ? iSt1 : iSt1 - 1, jSt] ?? nullText :
                                    jDt;
                                jSt++;
                            }

                            iSt1++;
                        }
                        ex.Content = baDefine.dataSort == SortType.asc ? cArray.Reverse() : cArray;
                    }
                    else
                    {
                        if (baDefine.dataSort == SortType.desc)
                        {
                            tmpData.Reverse();
                        }
                        foreach (var iDt in tmpData)
                        {
                            int jSt = 0;
                            foreach (var jDt in iDt)
                            {
                                cArray[iSt1, jSt] = jDt == null ? nullText : jDt;
                                jSt++;
                            }

                            iSt1++;
                        }
                        ex.Content = cArray;
                    }

                    int rows = maxT + maxR1;

                    // 更新时判断是否只写入新增部分，以避免重复写数据导致的内容非法
                    if (!GalmeDor.Basis.AddinCfg.OptionFullUpdate &&
                        m_UpdateState && !string.IsNullOrEmpty(baDefine.irowcol))
                    {
                        // Incremental placement matches WriteToXlStd: ascending order inserts rows
                        // at the top of the block, and descending order writes after the stored
                        // row total.
                        string[] savePos = baDefine.irowcol.Split('-');
                        int row = Convert.ToInt32(savePos[0]);
                        int col = Convert.ToInt32(savePos[1]);

                        if (baDefine.dataSort == SortType.asc)
                        {
                            // 相当于在上边插入数据，依次堆叠
                            var dStart = this.WriteSheet.Cells[dRow, dColF];
                            var dEnd = this.WriteSheet.Cells[dRow, dColL];
                            var dRange = this.WriteSheet.Range(dStart, dEnd);
                            for (int i = 0; i < tmpData.Count; i++)
                            {
                                dRange.Insert(XlInsertShiftDirection.xlShiftDown, XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                            }
                            rows = col + maxR1;
                        }
                        else
                        {
                            // 直接递增插入数据
                            dRow = baDefine.startPos.startRow + col;
                            dRowL = maxR1 + dRow - 1;
                            rows = col + maxR1;
                        }
                    }

                    Range dStart1 = this.WriteSheet.Cells[dRow, dColF];
                    Range dEnd1 = this.WriteSheet.Cells[dRowL, dColL];
                    string sA1 = dEnd1.Address;
                    baDefine.rowcol = sA1.Replace(Txt.DollarSign, Txt.ZeroText);;
                    // The stored position uses the same format as in WriteToXlStd, so either
                    // writer can read the other's irowcol.
                    baDefine.irowcol = maxL + Txt.TransRowAndColFlg  + rows;
                    Range rg1 = this.WriteSheet.Range(dStart1, dEnd1);
                    rg1.Value2 = (object[,])ex.Content;


                }
                else
                {
                    LogUtil.WriteLog(Txt.LogStdNoData, Txt.LogNoUpdateData);
                }

                if (isOnlyData)
                {
                    return;
                }

                // 更新定位信息到备注主体中
                baDefine.latestUpdate = System.DateTime.Now.ToString(ProConst.TimeFormatOnly);
                baDefine.quotaInfo = df;
                // This is reached only without isOnlyData, and it saves quotaInfo rebuilt from
                // this response.
                ProXlUtils.WriteProBaseInfo(WriteSheet, iStartRow, iStartCol, 0, baDefine, baDefine.lang);
            }
            catch (System.Exception ex1)
            {
                LogUtil.WriteLog(Txt.LogErrUpdate + baDefine.uniqueName, ex1);
                string infoBD = JsonConvert.SerializeObject(baDefine);
                LogUtil.WriteLog(Txt.LogErrUpdateBd + baDefine.uniqueName, infoBD);
                string infoQD = string.Format(Txt.LogErrUpdateQd, qData.Heads.Count, qData.Content.Count, iStartRow, iStartCol, bUpdateXl);
                LogUtil.WriteLog(Txt.LogErrUpdateInfo + baDefine.uniqueName, infoQD);
            }
        }
        #endregion

        /// <summary>
        /// 逆序数据,并补齐空数据
        /// </summary>
        /// <param name="content">列表数据</param>
        /// <returns>对齐的数据信息</returns>
        static List<List<string>> File2AmtSmmFinInfo(
            List<List<string>> content)
        {
            // 逆序数据
            List<List<string>> data2 = new List<List<string>>(content);
            // A shallow copy is reversed, so the caller's list order is untouched; the inner row
            // lists are shared until rows are copied below. Gap filling only works forward in
            // time, so after this reversal the rows need to run oldest first, which means the
            // input must be newest first.
            data2.Reverse();
            
            // 寻找是否存在空数据，如果有就补齐
            List<List<string>> data2_filled = new List<List<string>>();
            
            // Each row except the last is copied with its date normalised, then followed by one
            // null-valued row for every calendar day missing before the next row's date.
            for (int i = 0; i < data2.Count - 1; i++)
            {
                // 获取日期
                var recentD = DateTime.Parse(data2[i][0]);
                // The row is copied so that rewriting its date cell does not change the caller's
                // content.
                var v_save = new List<string>(data2[i]);
                // Column 0 must parse as a date. DateTime.Parse uses the current culture and
                // throws on other text, which ends in the calling method's catch.
                v_save[0] = recentD.ToString(ProConst.DateFormat);
                
                // 加入到列表中
                data2_filled.Add(v_save);
                
                // 获取后一个日期
                var nextD = DateTime.Parse(data2[i+1][0]);
                
                // 计算日期差
                var daysDiff = (nextD - recentD).Days;
                // Only forward gaps are filled: equal dates, or a next row with an earlier date,
                // give a daysDiff of 0 or less and add nothing. TimeSpan.Days counts whole days,
                // so time-of-day parts can shorten a gap by one.
                if (daysDiff > 1)
                {
                    // For example, a row for day D followed by one for D+3 gives daysDiff 3, so
                    // del 1 and del 2 add rows for D+1 and D+2.
                    for (int del = 1; del < daysDiff; del++)
                    {
                        // 获取下一个日期
                        string d3 = recentD.AddDays(del).ToString(ProConst.DateFormat);
                        
                        // 初始化一个空行变量
                        var d4 = new List<string>(){d3};
                        // Filler rows match the width of the row before the gap and hold nulls
                        // after the date, so the caller's null policy decides what they show.
                        for (int re = 1; re < data2[i].Count; re++)
                        {
                            d4.Add(null);
                        }
                        // 补入到原始变量
                        data2_filled.Add(d4);
                    }
                }
            }

            // The last row is added after the loop because the loop only looks ahead. An empty
            // input makes this index −1 and throws, so the callers pass only non-empty lists.
            var vlist2 = new List<string>(data2[data2.Count - 1]);
            vlist2[0] = DateTime.Parse(data2[data2.Count - 1][0]).ToString(ProConst.DateFormat);
            // 最后一个元素直接插入
            data2_filled.Add(vlist2);

            
            // Reversing back restores newest-first order with the gaps filled: input D+3, D
            // becomes D+3, D+2, D+1, D.
            data2_filled.Reverse();
            return data2_filled;
        }
        
        
        

        #region 根据 Models 获取到的时间序列数据生成表格结构，维度数据 ##独立表保护操作##

        /// <summary>
        /// 根据 Models 内数据写入到Exce表格区域
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="iStartRow">开始位置行</param>
        /// <param name="iStartCol">开始位置列</param>
        /// <param name="isOnlydata"></param>
        public void VWriteToXlMmd(ProDefine baDefine, ProRespEntQuotaData qData, int iStartRow, int iStartCol, bool isOnlydata,
            bool isUpdate = false)
        {
            // 允许二次编辑的区域
            try
            {
                // Writes a dimension response: one header row of matched titles, the content rows
                // beneath it, and then the definition saved with a single-detail quotaInfo.
                // isUpdate only skips the header write; m_UpdateState plays no part here.
                var lthd = qData.Heads.ToList();
                Range startCell = this.WriteSheet.Cells[iStartRow, iStartCol];
                // The width comes from all titles, checked or not, so the header and content
                // ranges are that many columns wide even when fewer columns matched.
                int tmp_maxT = baDefine.titles.Count();
                List<int> tmpInx = new List<int>();
                // maxR is the last header column: 4 titles starting at column 2 end at column 5.
                int maxR = iStartCol + tmp_maxT - 1;

                // 判断是否需要更新标题数据
                //  当执行修复功能时，此时不考虑
                //  正常执行时，需要获取数据头部
                var hArray = new object[1, tmp_maxT];
                int hSt = 0;

                List<ProDefineDetail> df = new List<ProDefineDetail>();

                int atSt = 0;
                // Each title is matched to response columns on both id and display name. tmpInx
                // records the source column for each match, in title order. A title with no match
                // gets neither a header cell nor a data column, so headers and data stay aligned.
                for (int b = 0; b < tmp_maxT; b++)
                {
                    var tTit = baDefine.titles[b];
                    for (int a = 0; a < lthd.Count; a++)
                    {
                        var iDt = lthd[a];
                        if (tTit.titleId == iDt.columnName &&
                            tTit.titleName == iDt.columnShow
                            )
                        {
                            // Matching uses both columnName against titleId and columnShow against
                            // titleName. Each title is expected to match at most one head, or atSt
                            // outgrows hArray and the write ends in the catch.
                            hArray[hSt, atSt] = iDt.columnShow;
                            tmpInx.Add(a);
                            atSt++;
                        }
                    }
                }

                // 设置标题部分
                //  MMD暂时不包含
                var df1 = GetProDefineFromProQuotaDataHead(qData, 0);

                if (baDefine.quotaInfo != null)
                {
                    var isNoReferQ = baDefine.quotaInfo
                        .FirstOrDefault(s => s.quotaId == qData.BaseInfo.quotaId);
                    if (isNoReferQ != null &&
                        !string.IsNullOrEmpty(isNoReferQ.referInfo))
                    {
                        df1.quotaName = isNoReferQ.quotaName;
                        df1.ReferType = isNoReferQ.ReferType;
                        df1.referInfo = isNoReferQ.referInfo;
                    }
                }

                df.Add(df1);

                // With OptionAutoClean the first header cell shows Txt.PivotTitle instead of the
                // matched column name. With no titles, this index throws into the catch.
                if (GalmeDor.Basis.AddinCfg.OptionAutoClean)
                {
                    // #### 发布或者加载来的最新指标数据 ####
                    // AutoClean if required
                    hArray[0, 0] = Txt.PivotTitle;
                }

                // 写入标题部分到Excel
                if (!isUpdate)
                {
                    // On update the header row already on the sheet is left as it is.
                    Range tRange = this.WriteSheet.Cells[iStartRow, maxR];
                    this.WriteSheet.Range(startCell, tRange).Value2 = hArray;
                }

                // 写入内容数据到Excel
                int dRow = iStartRow + 1;
                // The content begins on the row right after the single header row and spans as
                // many columns as there are titles.
                int dColF = iStartCol;
                int dColL = dColF + tmp_maxT - 1;

                if (qData.Content != null &&
                    qData.Content.Count > 0)
                {
                    int cArrC = qData.Content.Count();
                    int dRowL = dRow + cArrC - 1;
                    // 把各个内容向量各项输入到cArray
                    var cArray = new object[cArrC, tmp_maxT];
                    int iSt1 = 0;
                    // Descending definitions put the first response row at the bottom of the
                    // block, while ascending ones keep the response order from the top.
                    if (baDefine.dataSort == SortType.desc)
                    {
                        iSt1 = cArrC - 1;
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jTop in tmpInx)
                            {
                                // tmpInx maps each output column to its matched response column,
                                // so a row shorter than a mapped index throws into the catch.
                                cArray[iSt1, jSt] = iDt[jTop];
                                jSt++;
                            }

                            iSt1--;
                        }
                    }
                    else
                    {
                        foreach (var iDt in qData.Content)
                        {
                            int jSt = 0;
                            foreach (var jTop in tmpInx)
                            {
                                cArray[iSt1, jSt] = iDt[jTop];
                                jSt++;
                            }

                            iSt1++;
                        }
                    }
                    
                    Range dStart = this.WriteSheet.Cells[dRow, dColF];
                    Range dEnd = this.WriteSheet.Cells[dRowL, dColL];
                    string sA1 = dEnd.Address;
                    Range rg1 = this.WriteSheet.Range(dStart, dEnd);
                    // Title columns with no match hold null in cArray, so this write leaves those
                    // cells empty on the sheet.
                    rg1.Value2 = (object[,])cArray;
                }
                else
                {
                    LogUtil.WriteLog(Txt.LogStdNoData, Txt.LogNoUpdateData);
                }

                // With isOnlydata the cells are written but the definition is not saved.
                if (isOnlydata)
                {
                    return;
                }

                // 更新定位信息到备注主体中
                baDefine.latestUpdate = System.DateTime.Now.ToString(ProConst.TimeFormat);
                // The timestamp here uses ProConst.TimeFormat, whereas the standard writers use
                // TimeFormatOnly.
                baDefine.quotaInfo = df;
                // Like GenerateMmdComment, this passes an extra false to the ProXlUtils call.
                ProXlUtils.WriteProBaseInfo(WriteSheet, iStartRow, iStartCol, 0, baDefine, baDefine.lang, false);
            }
            catch (System.Exception ex1)
            {
                LogUtil.WriteLog(Txt.LogErrUpdate + baDefine.uniqueName, ex1);
                string infoBD = JsonConvert.SerializeObject(baDefine);
                LogUtil.WriteLog(Txt.LogErrUpdateBd + baDefine.uniqueName, infoBD);
                string infoQD = string.Format(Txt.LogErrUpdateQd, qData.Heads.Count, qData.Content.Count, iStartRow, iStartCol, isUpdate);
                LogUtil.WriteLog(Txt.LogErrUpdateInfo + baDefine.uniqueName, infoQD);
            }
        }
        #endregion

        /*------后端检入数据 Json 创建，表格数据更新--------*/

        /// <summary>
        /// 执行原始数据模式的数据刷新功能
        /// 基于原始数据完成，从而保障刷新质量不变化前提下减少计算量
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="iStartRow">开始位置行</param>
        /// <param name="iStartCol">开始位置列</param>
        public string UpdateDataToXlStd(ProDefine baDefine, proRespQuotaData qData, int iStartRow, int iStartCol)
        {
            // 电子表变化标记
            string bxlModify = Txt.ZeroText;

            // The return value is a localized message when the definition or the response is null,
            // or when there are no content rows. It is Txt.ZeroText when a write was attempted.
            if (baDefine == null || qData == null)
            {
                LogUtil.WriteLog(Txt.LogXlNullUpdate, Txt.LogXlNullUpdateBd);
                return LangString(Txt.LogXlInsufInfoToUpdate);
            }

            if (qData.Content != null && qData.Content.Count > 0)
            {
                // Calls WriteToXlStd as an update (bUpdateXl true) that also saves the definition
                // (isOnlyData false), with null handling from the add-in settings. Whether rows
                // are appended or rewritten depends on m_UpdateState and OptionFullUpdate.
                WriteToXlStd(baDefine, qData, GalmeDor.Basis.AddinCfg,
                    iStartRow, iStartCol, false, true);
            }
            else
            {
                LogUtil.WriteLog(Txt.LogXlNullUpdate, baDefine.uniqueName + Txt.XlInfoNotModift);
                // The no-change case is logged with the definition's uniqueName as well as
                // returned to the caller.
                bxlModify = LangString(Txt.XlInfoNotModift);
            }
            // A write that failed inside WriteToXlStd is only logged there, so this still returns
            // Txt.ZeroText.
            return bxlModify;
        }

        /// <summary>
        /// 执行维度数据模式的数据刷新功能
        /// </summary>
        /// <param name="baDefine">基础信息定义</param>
        /// <param name="qData">返回的数据</param>
        /// <param name="iStartRow">开始位置行</param>
        /// <param name="iStartCol">开始位置列</param>
        public string UpdateDataToXlMmd(ProDefine baDefine, ProRespEntQuotaData qData, int iStartRow, int iStartCol)
        {
            // 电子表变化标记
            string bxlModify = Txt.ZeroText;

            // Follows the same contract as UpdateDataToXlStd and logs under the Mmd keys.
            if (baDefine == null || qData == null)
            {
                LogUtil.WriteLog(Txt.LogXlMmdNullUpdate, Txt.LogXlNullUpdateBd);
                return LangString(Txt.LogXlInsufInfoToUpdate);
            }

            if (qData.Content != null && qData.Content.Count > 0)
            {

                // With isOnlydata false and isUpdate true, the header row is kept, the content is
                // rewritten from the row below it, and the definition is saved.
                VWriteToXlMmd(baDefine, qData, iStartRow, iStartCol, false, true);

            }
            else
            {
                LogUtil.WriteLog(Txt.LogXlMmdNullUpdate, baDefine.uniqueName + Txt.XlInfoNotModift);
                bxlModify = LangString(Txt.XlInfoNotModift);
            }
            // As in the standard form, failures inside VWriteToXlMmd are only logged and do not
            // change this result.
            return bxlModify;
        }
    }
}
