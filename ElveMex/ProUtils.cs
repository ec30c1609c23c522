/*
 * Holds the Pro edition's shared pieces. It defines the request parameter names and fixed values
 * and reads and writes ini settings for language, data version and user number. It also builds
 * bilingual caption strings for orientation, sort order and output position, and finds and clears
 * data rows on Excel worksheets through NetOffice. Its title lists supply column headers with
 * check states, ordered by showOrder. The language helpers send a null language to Japanese. The
 * row finders use Range.End(xlDown) and treat any result at or past row 65536 as having found no
 * further data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalmeDor;
using EvroRel;
using BrabeLia;
using XlApi = NetOffice.ExcelApi;

namespace ElveMex
{
    /// <summary>
    /// Pro版専用のユーティリティ。Community版とProを区分する為、Pro版資源もCommunityに定義しない。
    /// </summary>
    public class ProUtils
    {
        // リクエスト項目名とその固定値（暗号化前の JSON キー、GET/POST のパラメータ名）
        public const string PRO_PARAM_DATA = "data";
        public const string PRO_PARAM_APICODE = "apicode";
        public const string PRO_PARAM_ENC_APIMARK = "enc_mark";
        public const string PRO_PARAM_ENC_INFO = "enc_info";
        /// <summary>
        /// Value sent with PRO_PARAM_ENC_INFO; the two are used as a name/value pair.
        /// </summary>
        public const string PRO_PARAM_ENC_INFO_VAL = "1";
        public const string PRO_PARAM_TYPE_CODE = "type_code";
        public const string PRO_PARAM_TYPE_IDS = "quota_ids";
        public const string PRO_PARAM_FLAG = "flag";
        public const string PRO_PARAM_AUTH = "auth";
        public const string PRO_PARAM_KEYWORD = "keyword";
        public const string PRO_PARAM_PAGE = "page";
        public const string PRO_PARAM_SIZE = "size";
        public const string PRO_PARAM_COIN_CALC = "calc";
        public const string PRO_PARAM_START = "start_date";
        public const string PRO_PARAM_END = "end_date";
        public const string PRO_PARAM_APIMARKCODE = "api_mark_code";
        public const string PRO_PARAM_UUID = "uuid";
        public const string PRO_PARAM_SORTTYPE = "sort_type";
        public const string PRO_PARAM_OPTION_NULL = "option_null";
        public const string PRO_PARAM_OPTION_CUSTOM = "option_custom";
        public const string PRO_PARAM_OPTION_FILLBYCALENDAR = "option_fill_by_calendar";
        public const string PRO_PARAM_INC_MODE = "inc_mode";
        /// <summary>
        /// Value paired with PRO_PARAM_INC_MODE.
        /// </summary>
        public const string PRO_PARAM_INC_MODE_VAL = "1";
        public const string PRO_PARAM_LAST = "last_update";
        public const string PRO_IDENTITY = "identity";
        public const string PRO_BMCTR = "identity";
        public const string IDENTITY_VAL = "std";
        public const string IDENTITY_MTD_VAL = "mtd";
        public const string PRO_CURLANG = "cur_lang";
        public const string PRO_CURLANG_VAL = "all";
        public const string PRO_CURLOC = "cur_loc";
        public const string PRO_CURLOC_VAL = "all";
        public const string PRO_CURAREA = "cur_area";
        public const string PRO_CURCHANNEL = "cur_channel";
        public const string PRO_TREE_FILTER = "tree_filter";
        public const string PRO_TREE_CURTREE = "cur_tree";
        /// <summary>
        /// Compared as a string, not a number.
        /// </summary>
        public const string ProQuotaTree_NoAuth = "0";
        /// <summary>データ暗号化のキー（コーデックのバージョン）</summary>
        public const string ProDataAuthCode = "v1";
        public const string NullValueString = "n.a."; // the NA mark (EnumExt.EnumToStr)
        public const string ProQuotaDataState_UpDated = "updated";
        /// <summary>
        /// Prefix string; its concatenation happens outside this class.
        /// </summary>
        public const string ProQtPrefix = "Q_";
        public const string UndefinedLabel = "未分类";
        public const string UndefinedCode = "undefined";

        /// <summary>
        /// Pro版キャッシュデータフォルダ名
        /// </summary>
        public static string CacheSqliteFileName => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Community用語.BaseDir, Community用語.CacheDirName, Pro専用用語.pkg_sqlite);


        /// <summary>
        /// Gives only the cache directory name, not a full path; CacheSqliteFileName above builds
        /// the full path under LocalApplicationData.
        /// </summary>
        public static string CacheBaseDir => Community用語.CacheDirName;

        /// <summary>
        /// UpgradeExeUtil.exe
        /// </summary>
        public static string UpgradeExe => Pro専用用語.UpgradeExe;

        /// <summary>
        /// アップグレードキーファイル
        /// </summary>
        public static string UpgradeFileFullName => Path.Combine(Basis.AddInDir, UpgradeExe);

        /// <summary>
        /// データバージョン情報
        /// </summary>
        public static string dataVersion
        {
            get
            {
                // The add-in ini is read on every access, so a changed value is picked up without
                // a restart.
                string dataVer = IniHelper.ReadAddInVer(Pro専用用語.PROV);
                if (!string.IsNullOrEmpty(dataVer))
                {
                    return dataVer;
                }

                // An empty or missing ini entry falls back to the built-in default version.
                return Pro専用用語.DefaultDataVersion;
            }
        }

        /// <summary>
        /// 言語情報(前回の実行言語を取得)
        /// </summary>
        public static LANG_TYPE GetNowIniLang()
        {
            // Reads the raw ini string and converts it back to LANG_TYPE, so any value
            // FromIniValue accepts decides the result.
            return GalmeDor.LangExtensions.FromIniValue(ReadIniLangValue());
        }

        /// <summary>
        /// 言語情報(前回の実行言語を取得)
        /// </summary>
        /// <returns>ini言語値（0:Ja,1:En）</returns>
        public static string ReadIniLangValue()
        {
            // The third argument is the ini form of Japanese, passed along with the section and
            // key of the language entry.
            return IniHelper.ReadIniData(Pro専用用語.Section_Language, Pro専用用語.Key_Lang_Ja_0_En_1,
                GalmeDor.LangExtensions.ToIniValue(LANG_TYPE.ja));
        }

        /// <summary>
        /// 言語情報(実行言語を保存)
        /// </summary>
        /// <param name="lang">言語</param>
        public static bool SaveIniLang(LANG_TYPE lang)
        {
            // Returns the result of the ini write, so a caller can tell whether the language was
            // saved.
            return IniHelper.WriteIniData(Pro専用用語.Section_Language, Pro専用用語.Key_Lang_Ja_0_En_1,
                GalmeDor.LangExtensions.ToIniValue(lang));
        }

        /// <summary>
        /// Kept as a thin wrapper that forwards to ReadIniLangValue; both return the same string.
        /// </summary>
        [Obsolete("Use ReadIniLangValue()")]
        public static string GetNowIniLangValue()
        {
            return ReadIniLangValue();
        }


        /// <summary>
        /// (LANG_TYPE)空による値を置換
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        public static LANG_TYPE getLangOrDefault(LANG_TYPE? lang)
        {
            // A null language becomes Japanese; any supplied value passes through unchanged.
            var _lang = LANG_TYPE.ja;
            if (lang.HasValue)
            {
                _lang = lang.Value;
            }

            return _lang;
        }

        /// <summary>
        /// ORIENTATION種類から名称を取得：
        /// 縦方向名、横方向名
        /// </summary>
        /// <param name="_OrientationType">ORIENTATION種類</param>
        /// <param name="lang">アドイン言語区分</param>
        /// <returns></returns>
        public static string GetOrientationCation(ORIENTATION_TYPE _OrientationType, LANG_TYPE? lang)
        {
            // Starts from the Japanese caption and swaps in the English one only when the resolved
            // language is en.
            var caption = Community用語.Data_方向;
            var _lang = getLangOrDefault(lang);
            if (LANG_TYPE.en == _lang)
            {
                caption = Community用語.DataEn_方向;
            }

            // Result has the shape "<caption> >> <orientation name> " with a trailing space; the
            // resolved language, never null, is passed on.
            return caption + " >> " + GetOrientationName(_OrientationType, _lang) + " ";
        }


        /// <summary>
        /// ORIENTATION_TYPE種類から名称を取得：
        /// 　縦方向、横方向
        /// </summary>
        /// <param name="OrientationType">ORIENTATION種類</param>
        /// <param name="lang">アドイン言語区分</param>
        /// <returns></returns>
        public static string GetOrientationName(ORIENTATION_TYPE OrientationType, LANG_TYPE? lang)
        {
            var name = Community用語.Blank;
            // Null and every language other than en take the Japanese branch.
            if (lang != null && lang == LANG_TYPE.en)
            {
                // Only vertical maps to the vertical label; every other ORIENTATION_TYPE value
                // gets the horizontal label.
                name = OrientationType == ORIENTATION_TYPE.vertical
                    ? Community用語.DataEn_縦方向
                    : Community用語.DataEn_横方向;
            }
            else
            {
                name = OrientationType == ORIENTATION_TYPE.vertical
                    ? Community用語.Data_縦方向
                    : Community用語.Data_横方向;
            }

            return name;
        }

        /// <summary>
        /// SORT_TYPE種類から名称を取得、名称前に"Timeline(時系列) >> 正順"磁気の「出力設定情報」は特別扱い
        /// </summary>
        /// <param name="_sortType"></param>
        /// <param name="lang"></param>
        /// <param name="isMmdData"></param>
        /// <returns></returns>
        public static string GetSortCation(SORT_TYPE _sortType, LANG_TYPE? lang, bool isMmdData = false)
        {
            // In Japanese, isMmdData picks the timeline caption instead of the coordinate-order
            // caption.
            string caption = isMmdData ? Community用語.Data_時系列 : Community用語.Data_座標位置順;
            var _lang = getLangOrDefault(lang);
            if (LANG_TYPE.en == _lang)
            {
                caption = Community用語.DataEn_座標位置順;
            }

            // Same "<caption> >> <name> " shape as the orientation caption.
            return caption + " >> " + GetSortName(_sortType, _lang) + " ";
        }


        /// <summary>
        /// SORT_TYPE種類から名称を取得： 正順、逆順
        /// </summary>
        /// <param name="sortType"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public static string GetSortName(SORT_TYPE sortType, LANG_TYPE? lang)
        {
            var name = Community用語.Blank;
            if (lang != null && lang == LANG_TYPE.en)
            {
                // forward gives the forward label; any other SORT_TYPE value gives the reverse
                // label.
                name = sortType == SORT_TYPE.forward
                    ? Community用語.DataEn_正順
                    : Community用語.DataEn_逆順;
            }
            else
            {
                name = sortType == SORT_TYPE.forward
                    ? Community用語.Data_正順
                    : Community用語.Data_逆順;
            }

            return name;
        }


        /// <summary>
        /// カラーグループ名
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public static string GetTargetCation(EXPORT_POSITION _pos, LANG_TYPE? lang)
        {
            // Color-group caption, switched to English only when the resolved language is en.
            var caption = Community用語.Data_カラーグループ名;
            var _lang = getLangOrDefault(lang);
            if (LANG_TYPE.en == _lang)
            {
                caption = Community用語.DataEn_カラーグループ名;
            }

            // Same "<caption> >> <name> " shape as the other captions.
            return caption + " >> " + GetTargetName(_pos, _lang) + " ";
        }


        /// <summary>
        /// 「P:」「F:」～
        /// 出力場所から名称:
        /// 「※前に出す」「※後に出す」
        /// </summary>
        /// <param name="_pos">出力場所</param>
        /// <param name="lang">言語</param>
        /// <returns></returns>
        public static string GetTargetName(EXPORT_POSITION _pos, LANG_TYPE? lang)
        {
            var name = Community用語.Blank;
            if (lang != null && lang == LANG_TYPE.en)
            {
                // Only pre maps to the "put in front" label; every other EXPORT_POSITION value
                // yields the "put after" label.
                if (_pos == EXPORT_POSITION.pre)
                {
                    name = Community用語.DataEn_前に出す;
                }
                else
                {
                    name = Community用語.DataEn_後に出す;
                }
            }
            else
            {
                // Japanese branch, also taken when lang is null.
                if (_pos == EXPORT_POSITION.pre)
                {
                    name = Community用語.Data_前に出す;
                }
                else
                {
                    name = Community用語.Data_後に出す;
                }
            }

            return name;
        }

        /// <summary>
        /// 期間範囲取得 
        /// </summary>
        /// <param name="tType"></param>
        /// <param name="startDt">開始時間</param>
        /// <param name="endDt">終了時間</param>
        /// <returns></returns>
        public static string GetTimeShow(DATE_RANGE_TYPE tType, string startDt, string endDt)
        {
            string timeRng;
            switch (tType)
            {
                // triple shows the start date followed by translated fixed text; endDt is not used
                // here.
                case DATE_RANGE_TYPE.triple:
                    timeRng = startDt + "～" + Basis.EVRIVOBaseLang.TransText(Community用語.Data_期間_triple);
                    break;
                // double_day joins both dates with "～", for example start "A" and end "B" give
                // "A～B".
                case DATE_RANGE_TYPE.double_day:
                    timeRng = startDt + "～" + endDt;
                    break;
                // single and any unlisted type show only the translated fixed text and ignore both
                // dates.
                case DATE_RANGE_TYPE.single:
                default:
                    timeRng = Basis.EVRIVOBaseLang.TransText(Community用語.Data_期間_single);
                    break;
            }

            return timeRng;
        }

        /// <summary>
        /// 出力ファイル時間シール書式取得
        /// </summary>
        /// <param name="tFmt"></param>
        /// <returns></returns>
        public static string GetTimeFormatShow(DATE_FORMAT_TYPE tFmt)
        {
            string timeFmt;
            // Only DATE_FORMAT_TYPE.date yields a date-and-time stamp; none and every other value
            // yield the date alone.
            if (tFmt != DATE_FORMAT_TYPE.none && tFmt == DATE_FORMAT_TYPE.date)
            {
                // The time part uses dots instead of colons, because colons cannot appear in
                // Windows file names.
                timeFmt = DateTime.Now.ToString(@"yyyy-MM-dd HH.mm.ss");
            }
            else
            {
                timeFmt = DateTime.Now.ToString(@"yyyy-MM-dd");
            }

            return timeFmt;
        }

        /// <summary>
        /// プロユーザーのIDを取得。または、アプリケーションIDとして取得
        /// </summary>
        /// <returns>id番号</returns>
        public static string GetProGroupName()
        {
            // Calls GetGroupId, so each call also advances the stored user number.
            return GetGroupId();
        }

        /// <summary>
        /// プロイザーＩＤを取得
        /// </summary>
        /// <returns>id番号</returns>
        public static string GetGroupId()
        {
            int iUserNo;
            // Reads the stored user number from the Pro data section of the ini file.
            var value = IniHelper.ReadIniData(Pro専用用語.Section_ProData, Community用語.Key_User_ID);
            if (string.IsNullOrEmpty(value))
            {
                // With no stored value, counting starts from 1, so the first call writes and
                // returns "2".
                iUserNo = 1;
            }
            else
            {
                // A non-numeric value leaves iUserNo at 0, which skips the write below and returns
                // blank.
                int.TryParse(value, out iUserNo);
            }

            //新しいユーザー番号
            if (iUserNo > 0)
            {
                // Worked case: a stored "5" becomes "6", which is written back and returned; the
                // next call then yields "7".
                string ret = (iUserNo + 1).ToString();

                // The new number is returned only if the ini write succeeds; a failed write
                // returns blank and the stored value is unchanged.
                if (IniHelper.WriteIniData(Pro専用用語.Section_ProData, Community用語.Key_User_ID, ret))
                {
                    return ret;
                }
            }

            return Community用語.Blank;
        }


        /// <summary>
        /// セルの最終行数取得
        /// </summary>
        /// <param name="rng">指定範囲</param>
        /// <returns>最終行数</returns>
        public static int getRangeMaxRow(XlApi.Range rng)
        {
            // Range.End(xlDown) behaves like Ctrl+Down in Excel. From a filled cell it stops at
            // the last filled cell before a blank, from a blank cell it jumps to the next filled
            // one, and with nothing below it lands on the sheet's last row.
            return rng.End(XlApi.Enums.XlDirection.xlDown).Row;
        }

        /// <summary>
        /// セルの最終行数取得
        /// </summary>
        /// <param name="sh">セル</param>
        /// <param name="iRow">データは０起動 iRow：0→1行目の意味</param>
        /// <param name="startCol">取得範囲開始列</param>
        /// <param name="endCol">取得範囲終了列</param>
        /// <returns>最終行数</returns>
        public static int getRangeMaxRow(XlApi.Worksheet sh, int iRow, int startCol, int endCol)
        {
            // Row 0 or less is raised to 1, so a zero-based start of 0 reads from the first row.
            if (iRow <= 0)
            {
                iRow = 1;
            }

            // Jumps down from a one-row range spanning startCol to endCol.
            int lastRow = getRangeMaxRow(sh.Range(sh.Cells[iRow, startCol], sh.Cells[iRow, endCol]));
            // A jump at or past 65536 means nothing was found below, so the start row itself is
            // returned.
            if (lastRow >= 65536)
            {
                lastRow = iRow;
            }

            return lastRow;
        }

        /// <summary>
        /// セルの最終行数取得
        /// </summary>
        /// <param name="sh">セル</param>
        /// <param name="iRow">データは０起動 iRow：0→1行目の意味</param>
        /// <param name="icol">取得列</param>
        /// <returns>最終行数</returns>
        public static int getRangeMaxRow(XlApi.Worksheet sh, int iRow, int icol)
        {
            // This overload does not clamp iRow, so iRow must already be a valid 1-based row.
            int lastRow = getRangeMaxRow(sh.Cells[iRow, icol]);
            if (lastRow >= 65536)
            {
                // Unlike the range overload, running off the bottom returns iRow + 1, the row just
                // below the start.
                lastRow = iRow + 1;
            }

            return lastRow;
        }

        /// <summary>
        /// セルの最終行数取得
        /// </summary>
        /// <param name="sh">セル</param>
        /// <param name="iRow">データは０起動 iRow：0→1行目の意味</param>
        /// <param name="icol">取得列</param>
        /// <returns>最終行数</returns>
        public static int getRangeMaxRowSkipBlank(XlApi.Worksheet sh, int iRow, int icol)
        {
            // The first jump from the start cell: stopping early gives a candidate, running off
            // the bottom leaves the start row.
            int maxRow = getRangeMaxRow(sh.Cells[iRow, icol]);
            int maybeRow = maxRow >= 65536 ? iRow : maxRow;
            // Keeps jumping from each row found, so blank gaps inside the column are crossed and
            // the last filled row is kept.
            while (maxRow < 65536)
            {
                maxRow = getRangeMaxRow(sh.Cells[maxRow, icol]);
                // A jump that reaches 65536 ends the loop without being kept, so the last row found
                // before it is returned. If the very first jump already runs off the bottom, the
                // start row comes back.
                if (maxRow < 65536)
                {
                    maybeRow = maxRow;
                }
            }

            return maybeRow;
        }

        /// <summary>
        /// セルの最終行数(一行目がブランクの場合もセットブランク、二行目がブランク場合もブランクではない
        /// ）
        /// </summary>
        /// <param name="sh">セル</param>
        /// <param name="iRow">データは０起動 iRow：0→1行目の意味</param>
        /// <param name="startCol">取得範囲開始列</param>
        /// <param name="endCol">取得範囲終了列</param>
        /// <returns>最終行数</returns>
        public static int getRangeMaxRowSkipBlank(XlApi.Worksheet sh, int iRow, int startCol, int endCol)
        {
            // Same repeated jump as the single-column version, over the columns startCol to
            // endCol.
            int maxRow = getRangeMaxRow(sh.Range(sh.Cells[iRow, startCol], sh.Cells[iRow, endCol]));
            int maybeRow = maxRow >= 65536 ? iRow : maxRow;
            // Worked case: start row 2, data in rows 2-5 and 8-10. The jumps go 5, 8, 10, then
            // past 65536, so 10 is returned even though row 6 is blank.
            while (maxRow < 65536)
            {
                maxRow = getRangeMaxRow(sh.Range(sh.Cells[maxRow, startCol], sh.Cells[maxRow, endCol]));
                if (maxRow < 65536)
                {
                    maybeRow = maxRow;
                }
            }

            return maybeRow;
        }


        /// <summary>
        /// 範囲コピー＠セルの下に行を追加。
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="iStartRow">行数は０起動 iStartRow：0→1行目の意味</param>
        /// <param name="rowCount">追加行数</param>
        /// <param name="iStartCol">開始列</param>
        /// <param name="iEndCol">終了列</param>
        public static void CopyAndPasteExcelRange(XlApi.Worksheet sh, int iStartRow, int rowCount, int iStartCol, int iEndCol)
        {
            try
            {
                // Converts the zero-based start row to Excel's 1-based row.
                iStartRow += 1;
                // Covers rowCount rows from the converted start row. For example iStartRow 4 and
                // rowCount 3 give rows 5 to 7, only within columns iStartCol to iEndCol.
                var rng = sh.Range(sh.Cells[iStartRow, iStartCol], sh.Cells[iStartRow + rowCount - 1, iEndCol]);
                rng.Select();
                // Inserts cells of that size and shifts the existing cells down instead of
                // inserting whole sheet rows; the new cells take the format of the cells above.
                rng.Insert(XlApi.Enums.XlInsertShiftDirection.xlShiftDown, XlApi.Enums.XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
            }
            catch (Exception ex)
            {
                // Errors are logged with the arguments and not rethrown. The logged start row is
                // already the converted 1-based value.
                LogUtil.Error(Community用語.LogUtil_Info, $@"{iStartRow},{rowCount},{iStartCol},{iEndCol}", ex);
            }
        }


        /// <summary>
        /// データ範囲をクリア
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="iStartRow">行数は０起動 iStartRow：0→1行目の意味</param>
        /// <param name="iStartCol">開始列</param>
        /// <param name="iEndCol">終了列</param>
        /// <returns>最終行数</returns>
        public static int clearData(XlApi.Worksheet sh, int iStartRow, int iStartCol, int iEndCol)
        {
            // The returned row is at least iStartRow, even when no data is found below it.
            int fixLastRow = iStartRow;
            // The skip-blank search finds the last data row across the column span, crossing blank
            // gaps.
            int maxRow = getRangeMaxRowSkipBlank(sh, iStartRow, iStartCol, iEndCol);
            if (maxRow > fixLastRow)
            {
                fixLastRow = maxRow;
            }

            // Clears from the start row down to the last data row found, across the given columns.
            var rng = sh.Range(sh.Cells[iStartRow, iStartCol], sh.Cells[maxRow, iEndCol]);
            rng.Select();
            // ClearContents removes values and formulas but keeps cell formatting.
            rng.ClearContents();
            return fixLastRow;
        }

        /// <summary>
        /// データの最終行数
        /// </summary>
        /// <param name="sh"></param>
        /// <param name="iStartRow">行数は０起動 iStartRow：0→1行目の意味</param>
        /// <param name="iStartCol">開始列</param>
        /// <param name="iEndCol">終了列</param>
        /// <returns></returns>
        public static int maxDataRow(XlApi.Worksheet sh, int iStartRow, int iStartCol, int iEndCol)
        {
            // Same row search as clearData, but nothing on the sheet is changed.
            int fixLastRow = iStartRow;
            int maxRow = getRangeMaxRowSkipBlank(sh, iStartRow, iStartCol, iEndCol);
            if (maxRow > fixLastRow)
            {
                fixLastRow = maxRow;
            }

            return fixLastRow;
        }


        /// <summary>
        /// 言語バージョン別にタイトル名称を取得（"SELECTED" オプションを見てチェック状態を更新）
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="optionTitle">オプションタイトル指定</param>
        /// <returns>言語別タイトル</returns>
        public static List<TitleInfo> GetTitles(LANG_TYPE lang, string[] optionTitle)
        {
            List<TitleInfo> titleInfos = new List<TitleInfo>();
            // All header names are translated through this LangMan instance for the given
            // language.
            var langTransTool = new LangMan(lang);
            // The last-updated column is checked only when its id appears in optionTitle;
            // optionTitle must not be null, because Contains is called on it.
            titleInfos.Add(new TitleInfo
            {
                checkState = optionTitle.Contains(Pro専用用語.列名_最終更新日),
                titleId = Pro専用用語.列名_最終更新日,
                showOrder = 20,
                titleName = langTransTool.TransText(Pro専用用語.最終更新日)
            });
            //保存日Visible切り替えたいので、必跳出：
            titleInfos.Add(new TitleInfo()
            {
                checkState = true,
                titleId = Pro専用用語.列名_保存日,
                showOrder = 10,
                titleName = langTransTool.TransText(Pro専用用語.保存日)
            });
            // Each remaining column below is checked only when its column id appears in
            // optionTitle.
            titleInfos.Add(new TitleInfo()
            {
                checkState = optionTitle.Contains(Pro専用用語.列名_保存名),
                titleId = Pro専用用語.列名_保存名,
                showOrder = 30,
                titleName = langTransTool.TransText(Pro専用用語.保存名)
            });
            // The after-save-name column, with the same rule as above.
            titleInfos.Add(new TitleInfo()
            {
                checkState = optionTitle.Contains(Pro専用用語.列名_後保存名),
                titleId = Pro専用用語.列名_後保存名,
                showOrder = 40,
                titleName = langTransTool.TransText(Pro専用用語.後保存名)
            });
            // The tag column, with the same rule as above.
            titleInfos.Add(new TitleInfo()
            {
                checkState = optionTitle.Contains(Pro専用用語.列名_タグ),
                titleId = Pro専用用語.列名_タグ,
                showOrder = 50,
                titleName = langTransTool.TransText(Pro専用用語.タグ)
            });
            // The version column, with the same rule as above.
            titleInfos.Add(new TitleInfo()
            {
                checkState = optionTitle.Contains(Pro専用用語.列名_バージョン),
                titleId = Pro専用用語.列名_バージョン,
                showOrder = 60,
                titleName =langTransTool.TransText(Pro専用用語.バージョン)
            });
            // The SAVEID column, with the same rule as above.
            titleInfos.Add(new TitleInfo()
            {
                checkState = optionTitle.Contains(Pro専用用語.列名_SAVEID),
                titleId = Pro専用用語.列名_SAVEID,
                showOrder = 70,
                titleName = langTransTool.TransText(Pro専用用語.SAVEID)
            });
            // Sorting by showOrder puts the save-date column (10) first even though it was added
            // second.
            return titleInfos.OrderBy(b => b.showOrder).ToList();
        }

        /// <summary>
        /// 言語バージョン別にタイトル名称を取得
        /// </summary>
        /// <param name="lang"></param>
        /// <returns>言語別タイトル</returns>
        public static List<TitleInfo> GetTitles(LANG_TYPE lang)
        {
            // Variant without options: fixed defaults, with the first four columns checked and
            // tag, version and SAVEID unchecked.
            List<TitleInfo> titleInfos = new List<TitleInfo>();
            var langTransTool = new LangMan(lang);
            titleInfos.Add(new TitleInfo
            {
                checkState = true,
                titleId = Pro専用用語.列名_最終更新日,
                showOrder = 20,
                titleName = langTransTool.TransText(Pro専用用語.最終更新日)
            });
            //保存日Visible切り替えたいので、必跳出：
            titleInfos.Add(new TitleInfo()
            {
                checkState = true,
                titleId = Pro専用用語.列名_保存日,
                showOrder = 10,
                titleName = langTransTool.TransText(Pro専用用語.保存日)
            });
            titleInfos.Add(new TitleInfo()
            {
                checkState = true,
                titleId = Pro専用用語.列名_保存名,
                showOrder = 30,
                titleName = langTransTool.TransText(Pro専用用語.保存名)
            });
            titleInfos.Add(new TitleInfo()
            {
                checkState = true,
                titleId = Pro専用用語.列名_後保存名,
                showOrder = 40,
                titleName = langTransTool.TransText(Pro専用用語.後保存名)
            });
            titleInfos.Add(new TitleInfo()
            {
                checkState = false,
                titleId = Pro専用用語.列名_タグ,
                showOrder = 50,
                titleName = langTransTool.TransText(Pro専用用語.タグ)
            });
            titleInfos.Add(new TitleInfo()
            {
                checkState = false,
                titleId = Pro専用用語.列名_バージョン,
                showOrder = 60,
                titleName = langTransTool.TransText(Pro専用用語.バージョン)
            });
            titleInfos.Add(new TitleInfo()
            {
                checkState = false,
                titleId = Pro専用用語.列名_SAVEID,
                showOrder = 70,
                titleName = langTransTool.TransText(Pro専用用語.SAVEID)
            });
            // Sorted by showOrder, so the order runs from 10 to 70.
            return titleInfos.OrderBy(b => b.showOrder).ToList();
        }

        /// <summary>
        /// 言語バージョン別にタイトル名称を取得
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="brokenTitleInfos"></param>
        /// <returns>言語別タイトル</returns>
        public static List<TitleInfo> GetAndFixTitles(LANG_TYPE lang, List<TitleInfo> brokenTitleInfos)
        {
            // Builds the full default set, then overlays check states from the supplied list.
            var langTransTool = new LangMan(lang);
            var titleInfos = new List<TitleInfo>()
            {
                new TitleInfo
                {
                    // Only the save-date column starts checked; all the others default to
                    // unchecked until the supplied list overrides them.
                    checkState = true,
                    titleId = Pro専用用語.列名_保存日,
                    showOrder =10,
                    titleName = langTransTool.TransText(Pro専用用語.保存日)
                },
                new TitleInfo
                {
                    checkState = false,
                    titleId = Pro専用用語.列名_最終更新日,
                    showOrder = 20,
                    titleName =langTransTool.TransText(Pro専用用語.最終更新日)
                },
                new TitleInfo()
                {
                    checkState = false,
                    titleId =Pro専用用語.列名_保存名,
                    showOrder = 30,
                    titleName = langTransTool.TransText(Pro専用用語.保存名)
                },
                new TitleInfo()
                {
                    checkState = false,
                    titleId =Pro専用用語.列名_後保存名,
                    showOrder = 40,
                    titleName = langTransTool.TransText(Pro専用用語.後保存名)
                },
                new TitleInfo()
                {
                    checkState = false,
                    titleId =Pro専用用語.列名_タグ,
                    showOrder = 50,
                    titleName = langTransTool.TransText(Pro専用用語.タグ)
                },
                new TitleInfo()
                {
                    checkState = false,
                    titleId =Pro専用用語.列名_バージョン,
                    showOrder = 60,
                    titleName = langTransTool.TransText(Pro専用用語.バージョン)
                },
                new TitleInfo()
                {
                    checkState = false,
                    titleId =Pro専用用語.列名_SAVEID,
                    showOrder = 70,
                    titleName = langTransTool.TransText(Pro専用用語.SAVEID)
                }
            };

            //本物を使用：
            if (null != brokenTitleInfos)
            {
                // For each supplied entry, the checkState is copied onto the default entry with
                // the same titleId. Unknown ids are ignored, and for duplicate ids the last one
                // wins.
                foreach (var fixInfo in brokenTitleInfos)
                {
                    foreach (var titleInfo in titleInfos)
                    {
                        if (titleInfo.titleId == fixInfo.titleId)
                        {
                            // Only checkState is taken from the supplied entry. The name and
                            // showOrder stay the freshly translated defaults, so a stale name or
                            // order in the input has no effect.
                            titleInfo.checkState = fixInfo.checkState;
                        }
                    }
                }
            }

            // A null input list returns the defaults, sorted by showOrder.
            return titleInfos.OrderBy(b => b.showOrder).ToList();
        }
    }
}
