/*
 * Supplies the ribbon definition and the ribbon button images. RibbonXml reads an embedded
 * resource once and caches the text in a static field. Each image property instead creates a new
 * blank square bitmap, 16 or 32 pixels wide, on every access.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace DataProExcelAddin.Properties
{
    /// <summary>
    /// 插件资源：功能区 XML 与功能区按钮图片（图片为空白占位图）。
    /// </summary>
    internal static class Resources
    {
        private static string _ribbonXml;

        internal static string RibbonXml
        {
            get
            {
                if (_ribbonXml == null)
                {
                    // The name must match the embedded resource's manifest name exactly; if it is
                    // absent, GetManifestResourceStream returns null and the StreamReader
                    // constructor throws ArgumentNullException.
                    using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("DataProExcelAddin.Properties.RibbonXml.xml"))
                    using (var reader = new StreamReader(stream))
                    {
                        _ribbonXml = reader.ReadToEnd();
                    }
                }
                return _ribbonXml;
            }
        }

        /// <summary>
        /// Returns a fresh Bitmap on each call, so the caller owns and disposes it; a new Bitmap of
        /// this kind starts fully transparent.
        /// </summary>
        private static Bitmap Blank(int size) => new Bitmap(size, size);

        internal static Bitmap ImgAbout => Blank(32);
        internal static Bitmap ImgAnnouncement => Blank(32);
        internal static Bitmap ImgChinese => Blank(16);
        internal static Bitmap ImgEditSelected => Blank(16);
        internal static Bitmap ImgEnglish => Blank(16);
        internal static Bitmap ImgFunction => Blank(16);
        internal static Bitmap ImgHelp => Blank(32);
        internal static Bitmap ImgHint => Blank(16);
        internal static Bitmap ImgIndicator => Blank(32);
        internal static Bitmap ImgIndicatorEdit => Blank(32);
        internal static Bitmap ImgLogin => Blank(32);
        internal static Bitmap ImgLogout => Blank(16);
        internal static Bitmap ImgManual => Blank(32);
        internal static Bitmap ImgOptions => Blank(32);
        internal static Bitmap ImgRefreshAll => Blank(16);
        internal static Bitmap ImgRefreshSelected => Blank(16);
        internal static Bitmap ImgRefreshSheet => Blank(16);
        internal static Bitmap ImgRefreshSheetLarge => Blank(32);
        internal static Bitmap ImgTools => Blank(16);
        internal static Bitmap ImgUpgrade => Blank(32);
    }
}
