/*
 * Maps text to the current language: under zh_CN it is returned as is; otherwise it is looked up
 * in Translations, and a missing entry is logged at debug level and the text returned unchanged.
 */
using IxmeBex;
using System.Collections.Generic;

namespace IxmeBex.Support
{
    internal class SourceDataLang
    {
        internal static Dictionary<string, string> Translations = new Dictionary<string, string>();
        internal static string Translate(string text)
        {
            if (Basis._Lang == "zh_CN")
                return text;
            if (Translations.ContainsKey(text))
                return Translations[text];
            EvroRel.LogUtil.Debug("백", "Not Find SMM原始数据中 Text : " + text);
            return text;
        }
    }
}
