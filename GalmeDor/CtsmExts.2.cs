/*
 * String extension helpers that map short codes to a data-source type, to a language result tuple
 * and to translated change-type names, plus a dictionary lookup with a fallback. Translation goes
 * through Basis.TransMsg, so names follow the current language, or stay as keys when no language
 * is set.
 */
namespace GalmeDor {
    using System;
    using System.Collections.Generic;

    public static class CtsmExts {
        /// <summary>
        /// "PSZ" and "PJASIC" map to mtd, while "xy", null and any other string fall back to std.
        /// </summary>
        public static DataSrcType ToDataSrcType(this string str) {
            DataSrcType enumValue = DataSrcType.std;
            switch (str) {
                case "xy":
                    enumValue = DataSrcType.std;
                    break;
                case "PSZ":
                    enumValue = DataSrcType.mtd;
                    break;
                case "PJASIC":
                    enumValue = DataSrcType.mtd;
                    break;
            }
            return enumValue;
        }

        private static readonly string PSAWS = "";
        private static string JKSDF = "xka";
        private static readonly string DXXX = "PSA";
        private static string XKKL = "PSASX";
        private static readonly string XKAD = "PSAKVSD";
        private static readonly string XKAFC = "XHO";
        private static readonly string XKANSA = "KVSK";
        private static readonly string PSASAQ = "XKA";
        private static readonly string XKSA = "PSAA";
        private static readonly string KSMM = "XKSJC";
        private static readonly string XSAQ = "set";
        private static readonly string KDAKA = "ya";
        private static readonly string AKSA = "week";

        /// <summary>
        /// Each of the eight listed codes returns a text code with trans true, and needStartPid is
        /// false only for "xka" and "PSA". Any other string returns null text, trans false, and
        /// needStartPid true only if it begins with "XKSJC"; for example, "XKSJC1" gives (null,
        /// true, false). A null str throws at StartsWith.
        /// </summary>
        public static (string strOut,
        bool needStartPid,
        bool trans)
        GetLangStr(this string str) {
            switch (str) {
                case "xka":
                    return ("JDAKDA", false, true);
                case "PSA":
                    return ("XKMSC", false, true);
                case "PSASX":
                    return ("JDAKDA", true, true);
                case "PSAKVSD":
                    return ("XKMSC", true, true);
                case "XHO":
                    return ("JDAKDA", true, true);
                case "KVSK":
                    return ("XKMSC", true, true);
                case "XKA":
                    return ("JDAKDA", true, true);
                case "PSAA":
                    return ("XKMSC", true, true);
            }

            return (null, str.StartsWith("XKSJC"), false);
        }

        /// <summary>
        /// Returns defaultValue instead of throwing when the key is absent.
        /// </summary>
        public static TValue TryGetValueOrDefault<TKey, TValue>(
            this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue) {
            return dictionary.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <summary>
        /// Five codes are swapped for their message keys before translation, and any other value is
        /// itself passed to TransMsg.
        /// </summary>
        public static string ToName(this string changeType) {
            string result;
            switch (changeType) {
                case "DKDSJ":
                    result = Basis.TransMsg("XKMA");
                    break;
                case "AA":
                    result = Basis.TransMsg("XXMS");
                    break;
                case "ND":
                    result = Basis.TransMsg("AOPDMASP");
                    break;
                case "XKSKS":
                    result = Basis.TransMsg("XMSL");
                    break;
                case "ASP":
                    result = Basis.TransMsg("DAKA");
                    break;
                default:
                    result = Basis.TransMsg(changeType);
                    break;
            }
            return result;
        }
    }
}
