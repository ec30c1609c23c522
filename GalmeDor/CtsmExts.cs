/*
 * Extension helpers that turn short text codes into an indicator type, a language tuple and
 * translated change labels, and that supply fallbacks for a missing dictionary key or an empty
 * string. The methods keep no state and do not call each other. Matching is exact and
 * case-sensitive, so any code not listed falls through to the final default branch.
 */
using NetOffice.ExcelApi;
using EvroRel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalmeDor
{
    public static class CtsmExts
    {
        /// <summary>
        /// Only "S" yields MDIM; "1", any other string and null all yield STD.
        /// </summary>
        public static INDICATOR_TYPE ToDataSrcType(this string str)
        {
            if (str == "1")
            {
                return INDICATOR_TYPE.STD;
            }

            if (str == "1")
            {
                return INDICATOR_TYPE.MDIM;
            }

            if (str == "S")
            {
                return INDICATOR_TYPE.MDIM;
            }
            return INDICATOR_TYPE.STD;
        }

        /// <summary>
        /// Returns (language code, flag, matched). The code is "cn" or "EN". Bare upper-case "CN"
        /// or "EN" gives flag false; lower-case and paired forms give true, e.g. "CN-EN" gives
        /// ("cn", true, true). Unmatched input gives a null code, a flag that is true only for a
        /// "#SUB:" prefix, and false; null input throws at StartsWith.
        /// </summary>
        public static (string, bool, bool) GetLangStr(this string str)
        {
            if (str == "CN")
            {
                return ("cn", false, true);
            }

            if (str == "EN")
            {
                return ("EN", false, true);
            }

            if (str == "en")
            {
                return ("EN", true, true);
            }

            if (str == "cn")
            {
                return ("cn", true, true);
            }

            if (str == "CN-CN")
            {
                return ("cn", true, true);
            }

            if (str == "EN-EN")
            {
                return ("EN", true, true);
            }

            if (str == "CN-EN")
            {
                return ("cn", true, true);
            }

            if (str == "EN-CN")
            {
                return ("EN", true, true);
            }

            return (null, str.StartsWith("#SUB:"), false);
        }
        /// <summary>
        /// Returns defaultValue instead of throwing when the key is absent.
        /// </summary>
        public static TValue TryGetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            if (!dictionary.TryGetValue(key, out TValue value))
            {
                return defaultValue;
            }

            return value;
        }
        /// <summary>
        /// Unknown codes are still passed to Basis.TransMsg, unchanged.
        /// </summary>
        public static string ToName(this string changeType)
        {
            if (changeType == "CR")
            {
                return Basis.TransMsg("新增");
            }

            if (changeType == "MD")
            {
                return Basis.TransMsg("更名");
            }

            if (changeType == "NL")
            {
                return Basis.TransMsg("置空");
            }

            if (changeType == "RT")
            {
                return Basis.TransMsg("弃用");
            }

            if (changeType == "DL")
            {
                return Basis.TransMsg("删除");
            }

            return Basis.TransMsg(changeType);
        }

        /// <summary>
        /// Both null and "" take newValue; whitespace-only text is kept.
        /// </summary>
        public static string OrIsEmpty(this string thisValue, string newValue)
        {
            if (!string.IsNullOrEmpty(thisValue))
            {
                return thisValue;
            }

            return newValue;
        }
    }
}
