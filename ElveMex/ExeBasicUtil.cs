/*
 * Small shared pieces: the folder constant for local data, a log message format for failed name
 * reads, and myRgb, whose myDefault returns six Basis palette colours as RGB values.
 */
using System.Drawing;
using GalmeDor;

namespace ElveMex
{
    /// <summary>
    /// 本地数据目录（%LOCALAPPDATA% 下的公司目录）
    /// </summary>
    public static class ExeBasicUtil
    {
        public const string EVRIVO_RegCompanyPath = "EVRIVO";
    }

    public static class AppDataUtil
    {
        public const string LogUtil_Record_Fail = "读取名称定义失败，工作表：{0}，名称：{1}";
    }

    /// <summary>
    /// 颜色（RGB）；默认色板取 Basis 的配色
    /// </summary>
    public class myRgb
    {
        public int myR { get; set; }
        public int myG { get; set; }
        public int myB { get; set; }

        /// <summary>
        /// Builds a new array on each call, so callers may change the entries freely.
        /// </summary>
        public myRgb[] myDefault()
        {
            Color[] colors = { Basis.COLOUR_BLUE, Basis.COLOUR_GREEN, Basis.COLOUR_PUPLE, Basis.COLOUR_WRAN, Basis.COLOUR_GREY, Basis.COLOUR_BLACK };
            return System.Array.ConvertAll(colors, c => new myRgb { myR = c.R, myG = c.G, myB = c.B });
        }
    }
}
