/*
 * Holds the texts for converting old workbooks as const strings. The compiler copies these into
 * each caller, so changing one means the callers must be rebuilt.
 */
namespace SmmVersionTransfer
{
    /// <summary>
    /// 转换旧版工作簿时用到的文本：参数名、标记和日志。
    /// </summary>
    public static class TransferLanguage
    {
        /// <summary>
        /// Main_SDataPro and TM_SDataProMark hold the same text but are separate constants.
        /// </summary>
        public const string Main_SDataPro = "DataPro";
        public const string TM_NormalVal = "0";
        public const string TM_EmptyStr = "";
        public const string TM_SDataProMark = "DataPro";
        public const string TM_LogCate = "Transfer";
        public const string TM_TransferLog = "Looking up the indicators of an old header";
        public const string TM_Transfer_Param_Token = "token";
        public const string TM_Transfer_Param_Acc = "acc";
        public const string TM_Transfer_Param_UILang = "apicode";
        public const string TM_GetTransferQuotaError = "Transfer lookup failed: ";
        public const string TM_TransferException = "Transfer lookup error: ";
        public const string TM_PeriodEndBeginStr = "期初期末";
        /// <summary>
        /// A bare comma, with no space after it.
        /// </summary>
        public const string TM_JoinConcatStr = ",";
    }
}
