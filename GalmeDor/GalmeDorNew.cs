/*
 * Converts the plugin's enum values into the strings and integers used by a server, by saved
 * settings and by users, and converts language codes back into enum values. Two
 * ApplicationException subclasses carry only a message and an optional inner exception. The
 * language setting keeps its value in a static field. Each assignment also writes the value into a
 * named shared-memory block, so other code that opens the same name can read it. Language
 * conversions treat en_US as the only English case, and every other value maps to the Chinese
 * code, suffix or text.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using SharpRaven;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.MemoryMappedFiles;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace GalmeDor
{
    public static class EnumExt
    {
        /// <summary>
        /// Values without their own case, EMPTY_STRING among them, yield an empty string, so a null
        /// cell shows nothing by default.
        /// </summary>
        public static string EnumToStr(this NULL_VALUE_SHOW_TYPE type)
        {
            switch (type)
            {
                case NULL_VALUE_SHOW_TYPE.DEF4T:
                    return "DEF4T";
                case NULL_VALUE_SHOW_TYPE.NA:
                    return "n.a.";
                case NULL_VALUE_SHOW_TYPE.EMPTY_STRING:
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unmapped values return 0, the same code as REVERT.
        /// </summary>
        public static int ToServerSortType(this SORT_TYPE type)
        {
            switch (type)
            {
                case SORT_TYPE.REVERT:
                    return 0;
                case SORT_TYPE.NATIVE:
                    return 1;
                default:
                    return 0;
            }
        }
    }

    public static class EnumHelper
    {
        public static string SrcTypeNormal => "normal";
        public static string SrcTypeEnt => "ent";

        /// <summary>
        /// Each calculation type maps to a fixed server code. Unmapped values return 0 and cannot
        /// be told apart from NORMAL.
        /// </summary>
        public static int GetEnumCalcType(DATA_CALC_TYPE calcType)
        {
            switch (calcType)
            {
                case DATA_CALC_TYPE.NORMAL:
                    return 0;
                case DATA_CALC_TYPE.EXPRESS:
                    return 10;
                case DATA_CALC_TYPE.FREQUENCY:
                    return 20;
                case DATA_CALC_TYPE.ACCUMULATE:
                    return 21;
                case DATA_CALC_TYPE.FUNCTION:
                    return 30;
                case DATA_CALC_TYPE.LRR:
                    return 40;
                case DATA_CALC_TYPE.YOY:
                    return 50;
                case DATA_CALC_TYPE.SELF:
                    return 60;
                case DATA_CALC_TYPE.UNIT_CONVERSION:
                    return 70;
                case DATA_CALC_TYPE.MONTAGE:
                    return 80;
                default:
                    return 0;
            }
        }
    }

    /// <summary>
    /// 自定义异常
    /// </summary>
    public class OverLimitException : ApplicationException
    {
        public OverLimitException()
        {
        }

        public OverLimitException(string message)
            : base(message)
        {
        }

        public OverLimitException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Serialization-based formatters use this constructor to rebuild the exception from its
        /// stored base data.
        /// </summary>
        protected OverLimitException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// 自定义异常
    /// </summary>
    public class UnAuthException : ApplicationException
    {
        public UnAuthException()
        {
        }

        public UnAuthException(string message)
            : base(message)
        {
        }

        public UnAuthException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected UnAuthException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// 将语言设置变为在内存中共享
    /// </summary>
    public class GlobalLangSetting
    {
        private static readonly string SHARE_LANG_MEM_NAME = "LANG_VERSION";
        /// <summary>
        /// The shared block is 1024 bytes: the 4-byte length prefix leaves 1020 bytes for the UTF-8
        /// language code.
        /// </summary>
        private static readonly int LEN_MEM = 1024;
        /// <summary>
        /// The static field keeps the mapping's handle open after the setter returns. A
        /// non-persisted named mapping disappears once every handle to it is closed.
        /// </summary>
        public static MemoryMappedFile mmfLang;

        /// <summary>
        /// 插件当前的语言状态
        /// </summary>
        private static string m_LangObj = "zh-CN";
        public static string LangObj
        {
            get
            {
                return m_LangObj;
            }
            set
            {
                // The field is updated before the shared write, so if _initMemMap throws, LangObj
                // has already changed in this process.
                m_LangObj = value;
                _initMemMap(value);
            }
        }
        /// <summary>
        /// Opens the block named by SHARE_LANG_MEM_NAME, or creates it, and writes a
        /// length-prefixed UTF-8 string. For example, "en-US" writes the int 5 at offset 0 and the
        /// five bytes at offsets 4 to 8.
        /// </summary>
        private static void _initMemMap(string langCode)
        {
            mmfLang = MemoryMappedFile.CreateOrOpen(SHARE_LANG_MEM_NAME, LEN_MEM);
            using (var accessor = mmfLang.CreateViewAccessor())
            {
                // A null value stays null in m_LangObj but is published as "zh-CN", so the getter
                // and the shared block can disagree.
                var text = langCode ?? "zh-CN";
                var bytes = Encoding.UTF8.GetBytes(text);
                // Readers must rely on this prefix, because a shorter code leaves the tail of an
                // earlier, longer code in the block.
                accessor.Write(0, bytes.Length); // 先写长度
                accessor.WriteArray(4, bytes, 0, bytes.Length); // 再写内容
            }
        }
    }

    /// <summary>
    /// <seealso cref="LANG_TYPE"/> 扩展。
    /// </summary>
    public static class LangExtensions
    {
        /// <summary>
        /// 转换为 API 使用的语言代码。
        /// </summary>
        public static string ToApiCode(this LANG_TYPE lang)
            => lang == LANG_TYPE.en_US ? "en-US" : "zh-CN";

        /// <summary>
        /// Writes the enum's numeric value, which FromIniValue parses back to the same member.
        /// </summary>
        public static string ToIniValue(this LANG_TYPE lang)
            => ((int)lang).ToString();

        public static string ToResourceSuffix(this LANG_TYPE lang)
            => lang == LANG_TYPE.en_US ? "en" : "zh";

        /// <summary>
        /// 未知码 -> zh_CN（避免因老数据破坏语言设置）。
        /// </summary>
        public static LANG_TYPE FromApiCode(string code)
            => code == "en-US"
                ? LANG_TYPE.en_US
                : LANG_TYPE.zh_CN;

        /// <summary>
        /// 数字或 API code 字符串均可识别。
        /// </summary>
        public static LANG_TYPE FromIniValue(string iniValue)
        {
            // Blank input, undefined numbers and any other text all fall back to zh_CN instead of
            // throwing.
            if (string.IsNullOrWhiteSpace(iniValue)) return LANG_TYPE.zh_CN;
            if (iniValue == "en-US") return LANG_TYPE.en_US;
            if (iniValue == "zh-CN") return LANG_TYPE.zh_CN;

            int v;
            // Enum.IsDefined rejects integers that match no member, so an out-of-range number
            // still yields zh_CN.
            if (int.TryParse(iniValue, out v) && Enum.IsDefined(typeof(LANG_TYPE), v))
                return (LANG_TYPE)v;
            return LANG_TYPE.zh_CN;
        }

        public static bool IsChinese(this LANG_TYPE lang) => lang == LANG_TYPE.zh_CN;
        public static bool IsEnglish(this LANG_TYPE lang) => lang == LANG_TYPE.en_US;

        /// <summary>
        /// 用户可见文本(MessageBox / TaskPane / 状态栏 / 图表 label 等)的便捷三元选择。
        /// 强制调用方显式提供两种文本,防止遗漏某一种。
        /// </summary>
        public static string Pick(this LANG_TYPE lang, string zh, string en)
            => lang == LANG_TYPE.en_US ? en : zh;

        /// <summary>
        /// Uses the same rule as the string overload: en_US gets the English image and anything
        /// else gets the Chinese one.
        /// </summary>
        public static Bitmap Pick(this LANG_TYPE lang, Bitmap zh, Bitmap en)
            => lang == LANG_TYPE.en_US ? en : zh;
    }

}
