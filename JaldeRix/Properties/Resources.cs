/*
 * Serves the form images as properties that build a new object on every read: empty SVG icons and
 * blank bitmaps of fixed pixel sizes.
 */
using System.Drawing;
using System.IO;
using System.Text;
using DevExpress.Utils.Svg;

namespace JaldeRix.Properties
{
    /// <summary>
    /// 界面图片。原图片资源不在源码中，这里是空白占位图。
    /// </summary>
    internal static class Resources
    {
        internal static SvgImage password => BlankSvg();
        internal static SvgImage user => BlankSvg();
        internal static SvgImage verifycode => BlankSvg();
        internal static Bitmap login_logo => new Bitmap(64, 64);
        internal static Bitmap AboutLogo => new Bitmap(64, 64);
        internal static Bitmap Info_tip_24px => new Bitmap(24, 24);

        private static SvgImage BlankSvg()
        {
            // The markup sets only a 16 by 16 canvas with no shapes.
            return new SvgImage(new MemoryStream(Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>")));
        }
    }
}
