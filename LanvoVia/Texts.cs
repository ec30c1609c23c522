/*
 * Fixed strings for an indicator-calculation form: formula tokens, a pattern for numeric
 * constants, column labels, prompts and log or error captions, together with an enum of three
 * property names and an extension method that turns an enum member into a property name.
 */
using System;

namespace LanvoVia
{
    /// <summary>
    /// 指标计算窗体使用的文本：公式记号、日志标签、提示（中文原文作为 LangMan 的键）
    /// </summary>
    internal static class Texts
    {
        public const string Abs = "abs";
        public const string G1 = "(";
        public const string X1 = ")";
        public const string X3 = "/";
        public const string CalcSymbol = "*";
        public const string Square = "^2";
        public const string Null = "";
        /// <summary>
        /// Accepts an optional minus sign and digits, then optionally a dot followed by at least
        /// one digit: "-3.5" and "12" fit the pattern, while ".5" and "3." do not.
        /// </summary>
        public const string ConstantEditorMask = @"-?\d+(\.\d+)?";
        public const string QuotaIdFormat = "{0}";
        public const string QuotaName = "指标名称";
        public const string QuotaShowName = "显示名称";
        public const string SelfDefine = "自制指标";
        public const string FormulaNoInput = "请输入计算公式";
        public const string IndicatorNameIsEmpty = "请输入指标名称";
        public const string IndicatorNotFoundFromSelect = "SaveQuotaInfo: quota info is null";
        public const string SMMQuotationComputation = "SMMQuotaComputation";
        public const string SMMQuotationComputationLoad = "form load";
        public const string SMMQuotationComputationTitle = "指标计算";
        public const string SMMQuotationComputationSource = "";
        public const string SMMQuotationComputationSearch = "";
        public const string SMMQuotationComputationStartWith = "";
        public const string Exception = "SMMQuotaComputation exception";
        public const string ErrorCaption = "SMMQuotaComputation error";
    }

    /// <summary>指标计算窗体取用的 ProQuotaInfoShow 属性</summary>
    internal enum Index { QuotaName, ShowName, QuotaId }

    /// <summary>
    /// PropertyFullName never reads the type it extends, so Index.ShowName gives "ShowName"
    /// whatever type it is called on.
    /// </summary>
    internal static class IndexExtensions
    {
        /// <summary>属性名（Index 的成员名即属性名）</summary>
        public static string PropertyFullName(this Type type, Index index) => index.ToString();
    }
}
