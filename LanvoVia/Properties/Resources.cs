/*
 * Supplies the bitmaps and SVG images used on form buttons and formula marks. Every property is
 * expression-bodied, so each read runs Blank or BlankSvg again and returns a new object: a 16×16
 * Bitmap, or an SvgImage loaded from a fresh, empty MemoryStream. No instance is kept or shared
 * between reads.
 */
using System.Drawing;
using System.IO;
using DevExpress.Utils.Svg;

namespace LanvoVia.Properties
{
    /// <summary>
    /// 窗体按钮与公式记号的图片。图片文件不在仓库中：为空白占位图（SVG 为空图）。
    /// </summary>
    internal static partial class Resources
    {
        private static Bitmap Blank() => new Bitmap(16, 16);
        private static SvgImage BlankSvg() => new SvgImage(new MemoryStream());

        /// <summary>
        /// Two reads of the same property give two distinct objects, so reference equality between
        /// them is always false.
        /// </summary>
        internal static Bitmap MoveUp => Blank();
        internal static Bitmap MoveDown => Blank();
        internal static Bitmap refreshImg => Blank();
        internal static SvgImage absolute => BlankSvg();
        internal static SvgImage x22 => BlankSvg();
        internal static SvgImage g1 => BlankSvg();
        internal static SvgImage x1 => BlankSvg();
        internal static SvgImage s3 => BlankSvg();
        internal static SvgImage x3 => BlankSvg();
        internal static SvgImage constantButton => BlankSvg();
        internal static SvgImage divisionButton => BlankSvg();
        internal static SvgImage calcSymbolButton => BlankSvg();
        internal static SvgImage squareButton => BlankSvg();
        internal static SvgImage openBracketButton => BlankSvg();
        internal static SvgImage closeBracketButton => BlankSvg();
        internal static SvgImage absoluteButton => BlankSvg();
    }
}
