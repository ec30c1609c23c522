/*
 * Constants and small helpers that the indicator picker's partial files read: text keys for groups
 * and trees, texts of the insert code, log tags, column names and format strings of the
 * selected-indicator grid, and the rules for which selected indicators each dialog and the export
 * take. Most members are constants or expression-bodied getters with no state. The exceptions are
 * ProQuotaEntTitService, which holds export titles in one shared list for the process, and
 * ExceptionWithCode, which carries a server code next to its message. The icon getters all return
 * null.
 */
using DevExpress.Utils.Svg;
using GalmeDor;
using System.Collections.Generic;

namespace LanvoVia
{
    /// <summary>Texts of the indicator picker's group and tree code (EVRIVOIndicator.TreesAndGroups); keys are translated by LangMan.</summary>
    internal static class BasisName
    {
        public const string EVRIVO_EMPTY = "";
        public const string EVRIVO_True = "?";
        public const string EVRIVO_BRACKETS_LEFT = "(";
        public const string EVRIVO_STATUS2 = ")";
        public const string EVRIVO_TONGZHICHECK = "识别";
        public const string EVRIVO_CashFlow_len2 = "保存当前指标到分组";
        public const string EVRIVO_GET_INDI_TREE_REMOTE = "开始获取时点指标";
        public const string EVRIVO_END_INDI_TREE_REMOTE = "获取时点指标结束";
        public const string EVRIVO_GET_INDI_TREE_REMOTE_FAIL = "获取时点指标失败";
        public const string EVRIVO_GET_ALL_INDICATOR_BY_CACHE = "开始从缓存获取指标";
        public const string EVRIVO_END_GET_ALL_INDICATOR_BY_CACHE = "从缓存获取指标结束";
        public const string EVRIVO_GET_ALL_INDICATOR_BY_CACHE_SINGLE = "开始从缓存获取指标列表";
        public const string EVRIVO_END_GET_ALL_INDICATOR_BY_CACHE_SINGLE = "从缓存获取指标列表结束";
        public const string EVRIVO_GET_GROUPMES_FAIL = "获取分组失败";
        public const string EVRIVO_INDICATOR_GETINDICATOR_FAIL = "获取指标失败";
        public const string EVRIVO_INDICATOR_GETINDICATOR_FAIL_EN = "Failed to get indicators";
        public const string EVRIVO_REMIND = "提示";
        public const string EVRIVO_REMIND_EN = "Notice";
        public const string EVRIVO_INDICATOR_NOTICE = "提示";
        public const string EVRIVO_INDICATOR_MAIN_3x36 = "Loading";
        public const string EVRIVO_INDICATOR_ALL_INDICATOR = "全部指标";
        public const string EVRIVO_INDICATOR_ADD_GROUP_SUCCESS = "新建分组成功";
        public const string EVRIVO_INDICATOR_DEL_GROUP_SUCCESS = "删除分组成功";
        public const string EVRIVO_INDICATOR_SUCCESS_ALTER = "修改成功";
        public const string EVRIVO_INDICATOR_SELECT_GROUPING = "请先选择分组";
        public const string EVRIVO_SUCCESSFUL_CONFIGURATION = "保存成功";
        public const string EVRIVO_GroupName = "分组名称";
        public const string EVRIVO_GroupSelect = "我的分组";
        public const string EVRIVO_SingleName = "分组名称";
        public const string EVRIVO_SingleNewName = "新名称";
        public const string EVRIVO_SingleNamePrevious = "原名称";
        public const string EVRIVO_TreeNodeInfo_Add = "新建分组";
        public const string EVRIVO_TreeNodeInfo_Delete = "删除分组";
        public const string EVRIVO_TreeNodeInfo_Replace = "重命名分组";
        // MyGroupTree fields (key, name, parent) and ProMtdQuotaType names (English, Chinese).
        public const string EVRIVO_TreeList_3 = "GroupId";
        public const string EVRIVO_TreeList_4 = "GroupName";
        public const string EVRIVO_TreeList_6 = "ParentId";
        public const string EVRIVO_TreeList_7 = "TypeNameEn";
        public const string EVRIVO_TreeList_8 = "TypeName";
    }

    /// <summary>Texts of the insert code (EVRIVOIndicator.Toolbar).</summary>
    internal static class Strings
    {
        /// <summary>
        /// These texts are methods, not constants, so each call evaluates its expression.
        /// CodeSeparator reads another member at call time, which a const field could do only if
        /// that member were a constant too.
        /// </summary>
        public static string Blank() => "";
        public static string CodeSeparator() => url.query;
        public static string DataVersion() => "1.0";
        public static string GuidFormat() => "N";
        public static string PromptTitle() => "提示";
        public static string WarningTitle() => "警告";
        public static string ErrorTitle() => "错误";
        public static string NoIndicatorMessage() => "请先选择指标";
        public static string TooManyIndicatorsMessage() => "一次最多导出100个指标";
        public static string ResearchModeMessage() => "当前模式不支持此操作";
        public static string NoConvertibleIndicatorMessage() => "没有可以转换频率的指标";
        public static string NoHeadsMessage() => "没有获取到指标数据";
        public static string NoContentMessage() => "没有获取到数据内容";
        public static string NoAuthMessage() => "没有指标权限";
        public static string AuthLogSource() => "EVRIVOIndicator";
        public static string AuthLogMessage() => "授权失效";
        public static string ConfigLogSource() => "EVRIVOIndicator";
        public static string ConfigLogMessage() => "读取数据选项失败：";
        public static string RefreshLogSource() => "EVRIVOIndicator";
        public static string RefreshLogMessage() => "预览数据失败";
    }

    /// <summary>Log tags of the tree code (EVRIVOIndicator.cs).</summary>
    internal static class EVRIVOBaseTags
    {
        public const string DatacommonJob = "EVRIVOIndicator";
        public const string ALL_FUNC_EXECUTE = "EVRIVOIndicator";
        public const string DataGetQuotaCommonExp = "定位指标失败：";
        public const string DataGetQuotaCommonPara = "定位指标：{0} 个，已定位 {1} 个";
        public const string DataExpandTypeNodePara = "展开分类节点 {0} 个";
        public const string DataMatchMtdQuotaExp = "定位时点指标失败：";
    }

    internal static class EVRIVOAddinParameters
    {
        /// <summary>
        /// Field name of the code column in both the indicator tree and the subject tree, as
        /// InitializeComponent sets it.
        /// </summary>
        public const string TREE_PID = "TypeCode";
    }

    internal static class SMMQUOTASTATE
    {
        public const string OPEN = "1";
    }

    internal static class ALL_LANGUAGE_APICODE
    {
        public const string CH = "zh-CN";
    }

    /// <summary>Column names, texts and icons of the selected-indicator grid (EVRIVOIndicator.Grid).</summary>
    internal static class ICO_INDICATOR_CONTEXT
    {
        /// <summary>
        /// Field names of the name and path columns of selectedGridView. The grid binds a column to
        /// the row property of the same name, so a renamed property leaves its column empty.
        /// </summary>
        public const string TEXT_QUOTE_SHOW_NAME = "QuotaName";
        public const string TEXT_QUOTE_PATH_NAME = "TypeAllName";
        public const string TEXT_REF_COUNT_PREFIX = "+";
        public const string TEXT_API_CODE_ENGLISH = "en-US";
        public const string TEXT_EVRIVO_QUOTA_MAIN_VIEW = "已选指标";
        public const string TEXT_TOOL_SYMBOL_X = "x";
        /// <summary>
        /// Format string for a path link, with {1} as the href and {0} and {2} as the shown text.
        /// For example, string.Format(TEXT_QUOTE_PATH_CLICK_A, 2, "id7", "Prices") gives
        /// "&lt;href=id7&gt;2. Prices&lt;/href&gt;".
        /// </summary>
        public const string TEXT_QUOTE_PATH_CLICK_A = "<href={1}>{0}. {2}</href>";
        /// <summary>
        /// Each icon getter returns null, so code that draws these gets no image.
        /// </summary>
        public static SvgImage Lock => null;
        public static SvgImage ico_ind_statistic_active => null;
        public static SvgImage ico_text_expand => null;
        public static SvgImage ico_text_expand_active => null;
        public static SvgImage ico_text_list_folder => null;
    }

    internal static class Ind_Context_Cont
    {
        public const string TEXT_EMPTY = "";
        public const string TEXT_PHYSICAL_REF_TIP = "{0} {1}";
    }

    /// <summary>Which selected indicators each derived-indicator dialog and the export take.</summary>
    internal sealed class IndicatorFilters
    {
        /// <summary>
        /// One shared instance; the class has no fields, so every caller gets the same answers.
        /// </summary>
        public static readonly IndicatorFilters Instance = new IndicatorFilters();
        /// <summary>
        /// Frequency conversion needs HasAuth == 1 and ReferType NORMAL. Computation and period
        /// comparison need only HasAuth == 1. CanExport inverts the check for derived rows: HasAuth
        /// 0 with NORMAL is not exported, while HasAuth 0 with any other ReferType is.
        /// </summary>
        public bool CanConvertFrequency(ProQuotaInfoShow quota) => quota.HasAuth == 1 && quota.ReferType == DATA_CALC_TYPE.NORMAL;
        public bool CanCompute(ProQuotaInfoShow quota) => quota.HasAuth == 1;
        public bool CanCompareOverPeriod(ProQuotaInfoShow quota) => quota.HasAuth == 1;
        /// <summary>Derived indicators (made by the frequency, computation and X-over-X dialogs) carry no authorisation of their own.</summary>
        public bool CanExport(ProQuotaInfoShow quota) => quota.HasAuth == 1 || quota.ReferType != DATA_CALC_TYPE.NORMAL;
    }
}

namespace Evrivo
{
    public static class ProDataResult
    {
        /// <summary>
        /// NONE is first, so it is the default (zero) value of a field of this type.
        /// </summary>
        public enum TASK_STA_TYPE { NONE, COUNTS_READY }
    }
}

namespace GalmeDor
{
    /// <summary>A server answer with a code other than success.</summary>
    public class ExceptionWithCode : System.ApplicationException
    {
        /// <summary>
        /// The code is set only here and cannot change, so a catch block can branch on
        /// ExceptionCode while Message carries the text.
        /// </summary>
        public ExceptionWithCode(int code, string message) : base(message) { ExceptionCode = code; }
        public int ExceptionCode { get; }
    }
}

namespace ElveMex
{
    /// <summary>The titles of the multi-dimensional export, kept for the session.</summary>
    public sealed class ProQuotaEntTitService
    {
        /// <summary>
        /// One store for the whole process, shared by every caller; the titles live only as long as
        /// the process does.
        /// </summary>
        public static readonly ProQuotaEntTitService QuotaEntTit = new ProQuotaEntTitService();
        private readonly List<quota_ent_tit> rows = new List<quota_ent_tit>();
        /// <summary>
        /// Returns a new list, so callers can add or remove entries without changing the stored
        /// rows.
        /// </summary>
        public List<quota_ent_tit> GetAll() => new List<quota_ent_tit>(rows);
        public void UpsertRange(List<quota_ent_tit> items)
        {
            // Each incoming row replaces every stored row with the same col_id, and new ids are
            // appended. Stored ids {A, B} plus incoming {B', C} give {A, B', C}. Two incoming rows
            // with the same col_id are both added.
            rows.RemoveAll(row => items.Exists(item => item.col_id == row.col_id));
            rows.AddRange(items);
        }
    }
}

/// <summary>The add-in's icons that the indicator tree draws; none is shipped, so each is null.</summary>
internal static class ExcelContext
{
    internal static class AddinMainIcon
    {
        /// <summary>
        /// Null, like the other icons here, so the tree draws these nodes without an image.
        /// </summary>
        public static SvgImage excel_excel => null;
        internal static class ComponentIcons
        {
            public static SvgImage PathNodeOpen => null;
            public static SvgImage PathNodeClose => null;
        }
    }
}
