/*
 * Declares shared constants, two event-handler delegate signatures and a set of enums, many of
 * which give several names to one underlying value. Because aliases share a number, comparisons
 * treat them as one value, a switch with two case labels of equal value fails to compile, and
 * Enum.ToString on such a value may return any of its names. A second, internal namespace adds two
 * small enums whose values are partly implicit.
 */
namespace GalmeDor
{
    public delegate void AuthChangedEventHandler(string strErr);
    public delegate void UserChangedEventHandler(bool isSameUser, bool isSameToken);
    /// <summary>
    /// These are const fields, so their values are copied into each referencing assembly at compile
    /// time; changing one means rebuilding those callers too.
    /// </summary>
    public static class CONST
    {
        public const string ADDIN_VERSION_SHOW = "1.9.0";
        public const int ADDIN_VERSION_NUM = 1900;
        public const string ADDIN_BUILD = "1044.2026.1";
    }
    public enum DATA_VALUE_TYPE
    {
        DATE,
        DOUBLE,
        STRING,
        NO_CALC = DATE,
        NUMBER = DOUBLE,
        decimal_value = DOUBLE
    }

    public enum NULL_VALUE_SHOW_TYPE
    {
        DEF4T,
        NA,
        CUSTOM,
        Space = DEF4T,
        Mark = NA,
        AsText = NA,
        CustomText = CUSTOM,
        AsCustom = CUSTOM,
        /// <summary>
        /// EMPTY_STRING is the only member set to 3; every other name here resolves to 0, 1 or 2.
        /// </summary>
        EMPTY_STRING = 3,
        ORIGINAL = DEF4T,
        NV_KEEP = DEF4T, NV_INV = NA, NV_FILL = CUSTOM,
        NVST_ZERO = DEF4T, NVST_HYPEN = NA, NVST_CUSTOM = CUSTOM,
        VAA = DEF4T, HLine = NA, DefContent = CUSTOM
    }

    public enum DATE_FORMAT_TYPE
    {
        YYYY_MM_DD_DASH,
        YYYY_M_D_SLASH,
        super_percent,
        date,
        blank = YYYY_MM_DD_DASH,
        none = YYYY_MM_DD_DASH,
        FULL_YMD = YYYY_MM_DD_DASH,
        /// <summary>
        /// super_percent (2) is the only underlying value here with no alias.
        /// </summary>
        DATE_FORMAT_SHORT = YYYY_MM_DD_DASH, DATE_FORMAT_LONG = date,
        YD = YYYY_MM_DD_DASH, YM = YYYY_M_D_SLASH,
    }
    public enum ORIENTATION_TYPE
    {
        HORIZONTAL,
        VERTICAL,
        vertical = VERTICAL,
        CROSS = VERTICAL,
        BY_ROW = VERTICAL,
        Horizy = HORIZONTAL, Vert = VERTICAL
    }

    public enum SORT_TYPE
    {
        NATIVE,
        REVERT,
        POSITIVE = NATIVE,
        asc = NATIVE,
        forward = NATIVE,
        REVERSE = REVERT,
        desc = REVERT,
        ASC = NATIVE, ByCode = NATIVE, Asc = NATIVE,
        DES = REVERT, Desc = REVERT
    }


    /// <summary>
    /// Values are spaced apart, with ACCUMULATE at 21 next to FREQUENCY at 20, so casting an
    /// arbitrary int can produce an unnamed value; Enum.IsDefined reports whether a number has a
    /// name.
    /// </summary>
    public enum DATA_CALC_TYPE
    {
        NORMAL = 0,
        EXPRESS = 10,
        FREQUENCY = 20,
        ACCUMULATE = 21,
        FUNCTION = 30,
        LRR = 40,
        YOY = 50,
        SELF = 60,
        UNIT_CONVERSION = 70,
        MONTAGE = 80,
        TYPE0 = NORMAL,
        NO_CALC = NORMAL,
        direct = NORMAL,
        SOURCE = NORMAL, DataComputed = EXPRESS, DATA_CALCTYPE_FREQCHANGE = FREQUENCY,
        /// <summary>
        /// CHILD_UNFOLD_TOTAL equals YOY (50) and CHILD_UNFOLD_AVERAGE equals LRR (40), so these
        /// pairs cannot be told apart by value.
        /// </summary>
        CHILD_UNFOLD_TOTAL = YOY, CHILD_UNFOLD_AVERAGE = LRR,
        NONE = NORMAL
    }

    public enum DATE_RANGE_TYPE
    {
        ALL,
        BETWEEN,
        START,
        single = ALL,
        double_day = BETWEEN,
        CUSTOMER_RANGE = BETWEEN,
        triple = START,
        OLD_AND_NEW_RANGE = START,
        DATE_RANGE_ALL = ALL, DATE_RANGE_PERIOD = BETWEEN, DATE_RANGE_SINGLE = START,
        SELECT_DEFAULT = ALL, SELECT_FROM_BOTH = BETWEEN, SELECT_FROM_NOT_FIX = START,
        Range = BETWEEN, Desc = START,
    }

    public enum LANG_TYPE
    {
        zh_CN,
        en_US,
        ENGLISH = en_US,
        EN_US = en_US,
        ZH_CN = zh_CN,
        LNAG_ZH = zh_CN,
        cn = zh_CN,
        简体 = zh_CN,
        ja = zh_CN,
        en = en_US
    }

    public enum INDICATOR_TYPE
    {
        STD = 0,
        MDIM = 1,
        quota = STD,
        table = MDIM,
        STATISTICS = MDIM,
        BASE = STD,
        QUOTA = STD,
        TYPE_STANDARD_INDICATOR = STD, TYPE_MACRO_INDICATOR = MDIM, TABLE = MDIM
    }

    /// <summary>
    /// Numbering starts at 1, so default(INDICATOR_CHANGE_NOTICE_TYPE), which is 0, matches no
    /// named member.
    /// </summary>
    public enum INDICATOR_CHANGE_NOTICE_TYPE
    {
        NEW = 1,
        STOP = 2,
        INFO = 3,
        FOCUS_NEW = NEW,
        FOCUS_STOP = STOP
    }
    public enum NULL_VALUE_FILL_TYPE
    {
        NIL = 0,
        PREVIOUS = 1,
        NullValueAs = PREVIOUS,
        EMPTY = NIL,
        NVFT_NULL = NIL, NVFT_VALUE = PREVIOUS, NO = NIL, Last = PREVIOUS,
    }

    public enum WORKSPACE_MODE
    {
        STD_INDI = 0,
        GROUP = 1,
        MDIM_INDI = 2,
        PRO_WORKSPACE_RESEARCH = 3,
        REMOTE = STD_INDI, QUOTA_TREE = STD_INDI, WORKSPACE_COMMON = STD_INDI,
        LOCAL = GROUP, WORKSPACE_CLOUD_PROJ = GROUP, SUBJECT_TREE = MDIM_INDI, WORKSPACE_CLOUD_ENT = MDIM_INDI
    }

    /// <summary>
    /// NONE equals INCREMENT (1), not 0, so a zero-initialised FIX_TYPE reads as TITLE; func (2)
    /// and addedProfile (3) have no aliases.
    /// </summary>
    public enum FIX_TYPE
    {
        TITLE = 0,
        INCREMENT = 1,
        func = 2,
        addedProfile = 3,
        profile = TITLE,
        incre = INCREMENT,
        EXCHANGE = TITLE,
        NONE = INCREMENT,
    }

    public enum EXPORT_POSITION
    {
        CurrentSheet = 0,
        NewSheet = 1,
        pre = CurrentSheet,
        NEW_SHEET = NewSheet,
        PRO_EXPORT_NEWEXCEL = NewSheet
    }
    /// <summary>
    /// There are no aliases: the 1 bit is set exactly in FULL_WITH_FIX and INCREMENT_WITH_FIX, and
    /// the 2 bit exactly in INCREMENT and INCREMENT_WITH_FIX.
    /// </summary>
    public enum EXPORT_MODE
    {
        FULL = 0,
        FULL_WITH_FIX = 1,
        INCREMENT = 2,
        INCREMENT_WITH_FIX = 3
    }

    /// <summary>
    /// Codes are sparse; QUOTA_LIMIT, 100024001, still fits within int's maximum of 2147483647.
    /// </summary>
    public enum ERROR_CODE
    {
        TIMEOUT = 504,

        /// <summary>
        /// 活跃账户数量超出限制
        /// </summary>
        ACTIVE_ACCOUNT_LIMIT = 10003,


        /// <summary>
        /// 设备数量超出限制
        /// </summary>
        EQUIPMENT_LIMIT = 10066,

        /// <summary>
        /// 超出限额
        /// </summary>
        QUOTA_LIMIT = 100024001
    }
}

namespace GalmeDor.Internal
{
    /// <summary>
    /// Default is 0 and First is 1, so Second takes 2 by following First.
    /// </summary>
    internal enum InternalKind
    {
        First = 1,
        Second,
        Default = 0
    }
    /// <summary>
    /// Second and Third follow First implicitly as 11 and 12; 0, the default value, has no name.
    /// </summary>
    internal enum InternalCode
    {
        First = 10,
        Second,
        Third
    }
}
