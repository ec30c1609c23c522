using System;
using System.Drawing;

using GalmeDor;
using EvroRel;
using BrabeLia;

using XlApi = NetOffice.ExcelApi;

namespace ElveMex
{
    /// <summary>
    /// APP専用の外部処理ライブラリ
    /// 利用：セル・ブック名
    /// APP側から呼び出される。硬チェック
    /// </summary>
    public static class XlUtilsOld
    {
        #region SINGLE　読み及び書き

        /// <summary>
        /// セル位置から左の係名（設定）を読む 
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="key">「Ａ$１」合い見たいの形式</param>
        /// <returns>セル位置から左の係名（設定）の値</returns>
        public static string readSingleSysInfoByName(XlApi.Worksheet sh, string key)
        {
            // Settings are kept in the Comment of a sheet-level name. A missing name makes the
            // lookup throw; this is logged and a blank is returned.
            try
            {
                var nm = sh.Names;
                //存在するか
                var nn = sh.Names[key];
                return sh.Names[key].Comment;
            }
            catch (Exception e)
            {
                LogUtil.Error(nameof(readSingleSysInfoByName), string.Format(AppDataUtil.LogUtil_Record_Fail, sh.Name, key), e);
            }
            return Community用語.Blank;
        }

        /// <summary>
        /// 列位置から左の係名（設定）を読む 
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="iCol">iCol 列 iRow 行 → columne+数字.にて読み込み</param>
        /// <param name="key">左の係名（設定）キー</param>
        /// <returns>列位置から左の係名（設定）の値</returns>
        public static string readSingleSysInfoByName(XlApi.Worksheet sh, int iCol, string key)
        {
            // The name key is "column" text, then the column number, the node separator and the
            // key. Reads and writes must build it the same way to meet.
            return readSingleSysInfoByName(sh, Community用語.column + tailstring(iCol) + key);
        }
        /// <summary>
        /// 列位置から左の係名（設定）を書く 
        /// </summary> 
        /// <param name="sh"></param>
        /// <param name="name">左の係名（設定）</param>
        /// <param name="iCol">iCol 列 iRow 行 → columne+数字.にて読み込み</param>
        /// <param name="value">値</param>
        public static void writeSingleSysInfoByName(XlApi.Worksheet sh, string name, int iCol, string value)
        {
            // The name must refer to some cell, so it is anchored in row 1 of the same column. The
            // value itself lives only in the Comment.
            string refersto = refersToAlike(iCol);
            writeSingleSysInfoByName(sh, Community用語.column + tailstring(iCol) + name, refersto, value);
        }

        /// <summary>
        /// 列位置から左の係名（設定）を書く 
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="name">左の係名（設定）</param>
        /// <param name="iCol">iCol 列 iRow 行 → columne+数字.にて読み込み</param>
        /// <param name="refersto">任意のセル（"=$A$1$"形式）</param>
        /// <param name="value">値</param>
        public static void writeSingleSysInfoByName(XlApi.Worksheet sh, string name, int iCol, string refersto, string value)
        {
            writeSingleSysInfoByName(sh, Community用語.column + tailstring(iCol) + name, refersto, value);
        }

        /// <summary>
        /// 行指定任意のセル（"=$A$1$"形式）から左の係名（設定）を読む 
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="name">左の係名（設定）キー</param>
        /// <param name="refersto">行指定任意のセル（"=$A$1$"形式）</param>
        /// <param name="value">値</param>
        public static void writeSingleSysInfoByName(XlApi.Worksheet sh, string name, string refersto, string value)
        {
            try
            {
                // Adding a name that already exists on the sheet redefines it, so writing the same
                // key again replaces the earlier value. Failures are logged, not rethrown.
                sh.Names.@Add(name, refersto).Comment = value;
            }
            catch (Exception e)
            {
                LogUtil.Error(nameof(writeSingleSysInfoByName), Community用語.LogUtil_Error_Record_Fail, e);
            }
        }

        /// <summary>
        /// 一行目の対象値の係名（設定）を書く
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="name">左の係名（設定）</param>
        /// <param name="value">値</param>
        public static void writeSingleSysInfoByName(XlApi.Worksheet sh, string name, string value)
        {
            //行１固定
            writeSingleSysInfoByName(sh, name, Community用語.refersRowOne, value);
        }

        #endregion


        /// <summary>
        /// A$1型ParseRows
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public static string refersToAlike(int iCol, int iRow = 1)
        {
            //= $A$1$
            return Community用語.eq + colToAlike(iCol) + Community用語.eq + iRow.ToString();
        }

        /// <summary>
        /// A1型ParseRows
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public static string refersLocalToAlike(int iCol, int iRow = 1)
        {
            // No "$" markers here, giving a relative form such as "B3".
            return colToAlike(iCol) + iRow.ToString();
        }

        /// <summary>
        /// 列の値を英文型にチェンジ（A~AA~）
        /// </summary>
        /// <param name="iCol">変更値（autoがサッバット）</param>
        /// <returns>変更後の値（A~AA~）</returns>
        public static string colToAlike(int iCol)
        {
            return ExcelColumnFromNumber(iCol);
        }

        /// <summary>
        /// 英文型を列の値にチェンジ
        /// </summary>
        /// <param name="AlikeCol">A~AA~</param>
        /// <returns>変更後の値（auto）</returns>
        public static int AlikeTCol(string AlikeCol)
        {
            return NumberFromExcelColumn(AlikeCol);
        }

        /// <summary>
        /// 数値を対応する列名に変換
        /// 
        /// (0 -> 1 -> 2  : o -> a -> b)
        /// </summary>
        /// <param name="column">列の数値</param>
        /// <returns>列名.AA.BA.BCが</returns>

        public static string ExcelColumnFromNumber(int column)
        {
            string columnString = Community用語.Blank;

            // This is bijective base 26, with no zero digit. Example: 28 gives (27 % 26) = 1,
            // which is "B". Then (28 - 2) / 26 = 1, which is "A", so the result is "AB". 0 or
            // negative gives an empty string.
            decimal columnNumber = column;
            while (columnNumber > 0)
            {
                decimal currentLetterNumber = (columnNumber - 1) % 26;
                char currentLetter = (char)(currentLetterNumber + 65);
                // 先にcurrentLetterを生成し、前に追加していく
                columnString = currentLetter + columnString;
                columnNumber = (columnNumber - (currentLetterNumber + 1)) / 26;
            }

            return columnString;
        }

        /// <summary>
        /// 該当する列の列名を、列番号に変換
        /// 
        /// A - Z  : 1 - 26
        /// AA - AZ：27 - 52
        /// BA - BZ：53-78
        /// </summary>
        /// <param name="column">列名</param>
        /// <returns>列の番号（列数）</returns>
        public static int NumberFromExcelColumn(string column)
        {
            //该当する列番号
            int retVal = 0;
            //大文字に変換
            string col = column.ToUpper();

            // Each letter counts its 1-26 value times a power of 26 by its place from the right.
            // Example: "AB" = 2*1 + 1*26 = 28. An empty string gives 0. Characters outside A-Z are
            // not rejected and add out-of-range values.
            for (int iChar = col.Length - 1; iChar >= 0; iChar--)
            {
                //對比A（65）為１對比Z（90）為26
                int colPiece = col[iChar] - 64;
                //N乘冪
                //取得変換後の値
                retVal = retVal + colPiece * (int)Math.Pow(26, col.Length - (iChar + 1));
            }
            return retVal;
        }

        /// <summary>
        /// 列の値+列の値を取得："A1:A1","AA1:AA1"
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public static string OneExcelColumnAlike(int column)
        {
            var columnString = ExcelColumnFromNumber(column);
            return columnString + Community用語.colon + columnString;
        }

        /// <summary>
        /// 添加後坠文字列取得
        /// </summary>
        /// <param name="iCol"></param>
        /// <returns>列値の後に区切り文字を付けた文字列</returns>
        public static string tailstring(int iCol)
        {
            return iCol.ToString() + Community用語.node;
        }

        /// <summary>
        /// 列のタイトルからセル情報透視（Ａ￥１←$Ａ$１）
        /// </summary>
        /// <param name="addr">列のタイトル例:$Ａ$１</param>
        /// <returns>セル情報（行or列はマイナスの場合エラー）</returns>
        public static CellAddress ByCellAddress(string addr)
        {
            var cellAddress = new CellAddress();
            int iRow = -1;
            if (addr.IndexOf(Community用語.eq) >= 0)
            {
                // For "$A$1", splitting on '$' gives "", "A" and "1". Any other number of parts
                // leaves the address at its defaults.
                var parts = addr.Split('$');
                if (parts.Length == 3)
                {
                    cellAddress.AlikeCol = parts[1];
                    cellAddress.iCol = AlikeTCol(cellAddress.AlikeCol);
                    if (int.TryParse(parts[2], out iRow))
                    {
                        cellAddress.iRow = iRow;
                    }
                    else
                    {
                        cellAddress.iRow = -1;
                        LogUtil.Warn(Community用語.LogUtil_Warn, Community用語.LogUtil_Info_読み取り失敗);
                    }
                }
            }
            else
            {
                // Without the marker, the leading characters up to the first digit are read as the
                // column and the rest as the row.
                int iSplit = addr.IndexOfAny("0123456789".ToCharArray());
                if (iSplit < 0)
                {
                    iSplit = addr.Length;
                }
                cellAddress.AlikeCol = addr.Substring(0, iSplit);
                cellAddress.iCol = AlikeTCol(cellAddress.AlikeCol);
                if (int.TryParse(addr.Substring(iSplit), out iRow))
                {
                    cellAddress.iRow = iRow;
                }
                else
                {
                    cellAddress.iRow = -1;
                    LogUtil.Warn(Community用語.LogUtil_Warn, Community用語.LogUtil_Info_読み取り失敗);
                }
            }
            return cellAddress;
        }


        /// <summary>
        /// ageteで利用するのdefault color（20101的pdf檔的顔色）
        /// </summary>
        /// <param name="idx">ageteの最終値（再利用）</param>
        /// <returns></returns>
        public static Color getRgb(int idx)
        {
            //20101.pdfのgenesiseカラー編（最低13色*２位プラス*カスタムを物理色を先に用意）
            myRgb[] myColor = new myRgb().myDefault();
            var tmpIdx = idx;
            if (idx >= myColor.Length)
            {
                // Indexes past the palette wrap around, so colors repeat in palette order.
                tmpIdx = idx % myColor.Length;
            }
            var rgb = myColor[tmpIdx];
            if (rgb != null)
            {
                return Color.FromArgb(rgb.myR, rgb.myG, rgb.myB);
            }

            // A null palette entry falls back to this pale yellow.
            return Color.FromArgb(255, 255, 192);
        }
    }
}
