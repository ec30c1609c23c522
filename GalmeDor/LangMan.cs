/*
 * Translates UI text by looking up the source text in a dictionary loaded from an embedded JSON
 * resource for the chosen language. When no entry exists, it returns the text unchanged. Each of
 * the two dictionaries is loaded lazily, at most once per process, and all instances share it
 * through static fields, with a lock guarding the first load. A loading problem is logged and
 * replaced by an empty dictionary, so translation falls back to passing text through instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;

namespace GalmeDor
{
    /// <summary>
    /// 翻译管理器(嵌入式 JSON 资源版)。
    ///
    /// 使用方式:
    ///     new LangMan().TransText("MenuHori")           // 中文
    ///     new LangMan(LANG_TYPE.en_US).TransText(x)     // 指定语言
    ///
    /// 资源命名约定:
    ///     GalmeDor.Resources.zh.json   (简体中文 / 默认)
    ///     GalmeDor.Resources.en.json   (英文)
    ///
    /// TransText 行为:
    ///   1. 非中文时但字典里没此 key 的, 写一行日志 (便于发现需要补翻的条目)
    ///   2. 找不到时原样返回 (fallback 到原文)
    /// </summary>
    public class LangMan
    {
        // 每份字典只构建一次
        private static IReadOnlyDictionary<string, string> _zhDict;
        /// <summary>
        /// Null until the first English instance is built. After that it holds either the parsed
        /// resource or an empty dictionary.
        /// </summary>
        private static IReadOnlyDictionary<string, string> _enDict;
        /// <summary>
        /// One lock covers the first load of both dictionaries.
        /// </summary>
        private static readonly object _initLock = new object();

        private readonly IReadOnlyDictionary<string, string> _current;
        private readonly LANG_TYPE _lang;

        private static readonly string TAG = "LangMan";

        /// <summary>
        /// 默认实例, 使用中文。
        /// </summary>
        public LangMan() : this(LANG_TYPE.zh_CN) { }

        /// <summary>
        /// 显式指定语言的实例。资源加载失败时返回空字典(TransText 全部透传原文)。
        /// </summary>
        public LangMan(LANG_TYPE? lang)
        {
            // A null argument becomes the enum's default value, and any value other than en_US
            // selects the Chinese dictionary.
            _lang = lang.GetValueOrDefault();
            _current = _GetDictFor(_lang);
        }

        /// <summary>当前实例的语言</summary>
        public LANG_TYPE Lang => _lang;

        /// <summary>
        /// API 调用使用的语言代码, 例如 zh-CN / en-US。
        /// </summary>
        public string ApiCode => _lang.ToApiCode();

        /// <summary>关于窗体的版本与说明文本</summary>
        public string VersionString => TransText("版本") + " " + CONST.ADDIN_VERSION_SHOW + " (" + CONST.ADDIN_BUILD + ")";
        public string DescriptionString => TransText("DataPro 数据插件");

        /// <summary>
        /// 翻译 key -> 当前语言文本。
        /// </summary>
        public string TransText(string oriText)
        {
            if (string.IsNullOrEmpty(oriText)) return oriText;
            // Keys are the source texts, so a key missing in Chinese mode still comes back as the
            // same Chinese text.
            if (_current.TryGetValue(oriText, out var hit)) return hit;

            // 记录漏翻的 key(仅英文模式下才有意义, 中文模式 key 本身就是中文)
            if (!_lang.IsChinese())
                EvroRel.LogUtil.Debug(TAG, MISSING_MARK + oriText);

            return oriText; // fallback 原文
        }

        // ---- 旧签名兼容
        [Obsolete("Use Lang property.")]
        public LANG_TYPE GetLang() => _lang;

        [Obsolete("Use ApiCode property.")]
        public string GetLangName() => ApiCode;

        // ============== 静态 helpers ==============

        private static IReadOnlyDictionary<string, string> _GetDictFor(LANG_TYPE lang)
        {
            return lang == LANG_TYPE.en_US
                ? _GetDict(ref _enDict, LANG_TYPE.en_US)
                : _GetDict(ref _zhDict, LANG_TYPE.zh_CN);
        }

        private static IReadOnlyDictionary<string, string> _GetDict(ref IReadOnlyDictionary<string, string> slot,
                                                                    LANG_TYPE kind)
        {
            // Fast path that skips the lock once the slot is filled.
            if (slot != null) return slot;

            lock (_initLock)
            {
                // Checked again inside the lock, because another thread may have filled the slot
                // while this one waited.
                if (slot != null) return slot;
                // Writes through ref into the static field, so the result is cached and never
                // reloaded, even when it is an empty fallback.
                slot = _LoadEmbedded(kind);
                return slot;
            }
        }

        /// <summary>
        /// The name must match the embedded resource exactly, for example
        /// GalmeDor.Resources.en.json.
        /// </summary>
        private static string _ResourceName(LANG_TYPE kind)
        {
            // GalmeDor.Resources.zh.json
            return typeof(LangMan).Namespace + ".Resources." + kind.ToResourceSuffix() + ".json";
        }

        private static IReadOnlyDictionary<string, string> _LoadEmbedded(LANG_TYPE kind)
        {
            // The name is the namespace plus ".Resources." plus the suffix plus ".json", e.g.
            // "GalmeDor.Resources.en.json" for en_US.
            var resourceName = _ResourceName(kind);
            try
            {
                using (var stream = Assembly.GetExecutingAssembly()
                                            .GetManifestResourceStream(resourceName))
                {
                    // A missing resource yields a null stream, not an exception.
                    if (stream == null)
                    {
                        EvroRel.LogUtil.Warn(TAG, "找不到语言资源: " + resourceName);
                        return new Dictionary<string, string>();
                    }
                    using (var sr = new StreamReader(stream, Encoding.UTF8))
                    {
                        var json = sr.ReadToEnd();
                        if (string.IsNullOrWhiteSpace(json))
                        {
                            EvroRel.LogUtil.Warn(TAG, "语言资源为空: " + resourceName);
                            return new Dictionary<string, string>();
                        }
                        // A JSON body of null deserializes to null, which is replaced here by an
                        // empty dictionary. Malformed JSON throws and is caught below.
                        return JsonConvert.DeserializeObject<Dictionary<string, string>>(json)
                               ?? new Dictionary<string, string>();
                    }
                }
            }
            catch (Exception ex)
            {
                // 任何 IO / JSON 错误只会让翻译退化到原文, 不应该崩插件
                EvroRel.LogUtil.Warn(TAG, "加载语言资源失败: " + resourceName + " - " + ex.Message);
                // _GetDict stores this empty fallback, so a failed load stays failed for the life
                // of the process.
                return new Dictionary<string, string>();
            }
        }

        // 缺失词条的统一标记(便于搜索)
        private const string MISSING_MARK = " [MISSING-TRANSLATION] ";
    }
}
