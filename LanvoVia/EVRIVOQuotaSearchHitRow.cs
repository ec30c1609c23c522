/*
 * Small data types for search results and their display: a result row, a start-and-length span for
 * one keyword match, status icons, a data-state value, a language code, an empty common text, and
 * the screen scale factor read from the primary display's DPI.
 */
using System.IO;
using DevExpress.Utils.Svg;

namespace LanvoVia
{
    /// <summary>
    /// 检索结果浮层的一行（由 ProRespSdataSearchHit 填入）
    /// </summary>
    public class EVRIVOQuotaSearchHitRow
    {
        public string QuotaId { get; set; }
        public string RealId { get; set; }
        public bool MatchId { get; set; }
        public string QuotaName { get; set; }
        public string DataState { get; set; }
        public int HasAuth { get; set; }
    }

    /// <summary>关键字在文本中的一处匹配</summary>
    internal class TextMatchSpan
    {
        /// <summary>
        /// Start is an index into the matched text and Length a character count; neither is
        /// range-checked here.
        /// </summary>
        public TextMatchSpan(int start, int length)
        {
            Start = start;
            Length = length;
        }

        public int Start { get; }
        public int Length { get; }
    }

    /// <summary>指标状态图标。图片文件不在仓库中：为空图。</summary>
    internal static class EVRIVOStopColor
    {
        /// <summary>
        /// Each property creates a new SvgImage from an empty stream on every access, so no two
        /// reads return the same object.
        /// </summary>
        public static SvgImage qstatus_fixcount_48 => new SvgImage(new MemoryStream());
        public static SvgImage qstatus_fixcount0yearerror_48 => new SvgImage(new MemoryStream());
        public static SvgImage qstatus_fixcount0yearerror_hk_48 => new SvgImage(new MemoryStream());
    }

    /// <summary>指标数据状态值</summary>
    internal static class EVRIVOBaseIDDataKey
    {
        public const string _FIXCOUNT0YEARERROR = "3";
    }

    /// <summary>语言接口代码</summary>
    internal static class EVRIVOBaseVariable
    {
        public const string _ApiHK = "zh-HK";
    }
}

namespace LanvoVia
{
    /// <summary>公共文本</summary>
    internal static class lang_setting
    {
        public const string com_Empty = "";
    }

    /// <summary>屏幕缩放系数（按主屏 DPI，96 为 1）</summary>
    internal static class ScaleDPI
    {
        /// <summary>
        /// Reads the screen's device context on each access and divides by 96, so 144 DPI gives 1.5
        /// and 96 DPI gives 1; the Graphics is disposed by the using block.
        /// </summary>
        public static System.Drawing.SizeF ScaleFactor
        {
            get
            {
                using (var g = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero))
                {
                    return new System.Drawing.SizeF(g.DpiX / 96f, g.DpiY / 96f);
                }
            }
        }
    }
}
