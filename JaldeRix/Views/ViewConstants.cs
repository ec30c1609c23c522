/*
 * Gathers the login form's texts, phone area codes with matching number patterns, request
 * parameter names aliased from HttpApi.Login, login error codes, and the about and log-submission
 * texts. Two string extensions sit alongside them: an MD5 hex digest and a lookup of the current
 * language's translation.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using BrabeLia;
using ElveMex;
using GalmeDor;

namespace JaldeRix.Views
{
    /// <summary>
    /// 登录窗体的文本、ini 节与手机区号
    /// </summary>
    public static class Config
    {
        public const string LoginRequireText = "请输入账号和密码";
        public const string LoginErrText = "登录失败";
        public const string NAMESPACE = OsSMM.SPECIAL;
        /// <summary>
        /// Each area code pairs with one pattern in Constant: +86 with RegexChinaMobile, +852 with
        /// the HK pattern, +886 with TW and +853 with MO.
        /// </summary>
        public const string CHINA = "+86";
        public const string CHINA_HK = "+852";
        public const string CHINA_TW = "+886";
        public const string CHINA_MO = "+853";
        public const string MobileFormatErrorText = "手机号格式不正确";
        public const string GetVeificationCodeText = "获取验证码";
    }

    /// <summary>
    /// RCAAppCaptchaUrl is rebuilt on each read from UrlInfo(null).GetLoginHost(), giving host +
    /// '/api/user/captcha/image?captcha=' with the captcha value still to be appended.
    /// </summary>
    public static class Constant
    {
        public const string NOTICE = "提示";
        public const string EMPTYSTRING = "";
        public const string RepalcePhoneSpelcisal = " ";
        public const string EVRIVOSecond = "s";
        /// <summary>
        /// These patterns have no ^ or $ anchors, so Regex.IsMatch also succeeds on a longer string
        /// that contains a match. Lengths: mainland 11 digits such as 13912345678, Hong Kong 8
        /// digits starting with 6 to 9, Taiwan 10 digits starting with 09, Macau 8 digits starting
        /// with 6. A number like 61234567 matches both the Hong Kong and Macau patterns.
        /// </summary>
        public const string RegexChinaMobile = @"1[3-9]\d{9}";
        public const string RegexChinaHKMobile = @"[6-9]\d{7}";
        public const string RegexChinaTWMobile = @"09\d{8}";
        public const string RegexChinaMOMobile = @"6\d{7}";

        /// <summary>图形验证码图片地址（登录服务器下）</summary>
        public static string RCAAppCaptchaUrl => new UrlInfo(null).GetLoginHost() + Constants.api + Constants.pathInfo.CaptchaUrl + "/image?captcha=";
    }

    /// <summary>
    /// 登录、验证码、短信请求的参数名（与 HttpApi.Login 一致）
    /// </summary>
    public static class Parm
    {
        /// <summary>
        /// Each HttpApi.Login alias is a const copy fixed at compile time. DefaultProduceValue,
        /// SMSTypePSC and the commit log's to-server value all take HttpApi.Login.SMCID.
        /// </summary>
        public const string Parm1 = HttpApi.Login.User;
        public const string Parm2 = HttpApi.Login.Password;
        public const string ProduceType = HttpApi.Login.APPTAG;
        public const string ProduceTypePSC = HttpApi.Login.APPVER;
        public const string ProduceValue = HttpApi.Login.CID;
        public const string DefaultProduceValue = HttpApi.Login.SMCID;
        public const string PSCDeviceId = HttpApi.Login.UUID;
        public const string PSCOsver = HttpApi.Login.OSV;
        public const string PSCCpuId = HttpApi.Login.CPU;
        public const string PSCUserAgent = HttpApi.Login.UA;
        public const string WeChatWork = HttpApi.Login.DL;
        public const string WeChatWorkVal = HttpApi.Login.CN;
        /// <summary>
        /// The remaining names are request keys written here directly as literals.
        /// </summary>
        public const string PHONE = "phone";
        public const string SMSTypePSC = HttpApi.Login.SMCID;
        public const string SMSType = "sms_type";
        public const string Captcha = "captcha";
        public const string VerificationCode = "verification_code";
        public const string IsPhoneCarrier = "is_phone_carrier";
    }

    /// <summary>
    /// 登录失败码（见 ERROR_CODE）
    /// </summary>
    public static class EVRIVO
    {
        public const int UserLogin10066 = 10066;
        public const int UserLogin10003 = 10003;
        public const int UserLogin20003 = 20003;
    }

    public static class LOGMODE
    {
        public const string UILog = "UI";
    }

    public static class LangKeys
    {
        public const string LANG_EVRIVOAbout_Text = "关于";
        public const string LANG_EVRIVOAbout_btnClose = "关闭";
        public const string LANG_EVRIVOAbout_btnCommitLog = "提交日志";
        public const string LANG_EVRIVOAbout_linkLabel1 = "https://www.cn-portal.example";
        public const string LANG_EVRIVOAbout_LoginReminder = "请先登录";
        public const string LANG_EVRIVOAbout_BtnLoginReminder = "提示";
    }

    /// <summary>
    /// 提交日志窗体的文本与上传字段名
    /// </summary>
    public static class LangKeyDefinition
    {
        /// <summary>
        /// These texts are English literals, unlike the Chinese keys in LangKeys above.
        /// </summary>
        public const string SMM_COMMIT_LOG = "Submit Log";
        public const string SMM_COMMIT_LOG_DIALOG_NO_LOGIN_CONTENT = "Please log in first";
        public const string SMM_COMMIT_LOG_DIALOG_NO_LOGIN_TITLE = "Tip";
        public const string SMM_COMMIT_LOG_DIALOG_SUBMIT_SURE = "The log files will be uploaded with your feedback. Continue?";
        /// <summary>
        /// COUNT_FORMAT gives '3/10' for the arguments 3 and 10.
        /// </summary>
        public const string SMM_COMMIT_LOG_MSG_CONTENT_COUNT_FORMAT = "{0}/{1}";
        public const string SMM_COMMIT_LOG_MSG_CONTENT_JSON_USERNAME = "username";
        public const string SMM_COMMIT_LOG_MSG_CONTENT_JSON_TITLE = "title";
        public const string SMM_COMMIT_LOG_MSG_CONTENT_JSON_CONTENT = "content";
        public const string SMM_COMMIT_LOG_MSG_CONTENT_JSON_ENCRYPT_KEY = "encrypt_key";
        public const string SMM_COMMIT_LOG_MSG_CONTENT_JSON_LANGUAGE_CODE = "lang";
        public const string SMM_COMMIT_LOG_MSG_CONTENT_JSON_TO_SERVER_PARAMS = "to_server";
        public const string SMM_COMMIT_LOG_MSG_CONTENT_JSON_TO_SERVER_PARAMS_VALUE = HttpApi.Login.SMCID;
        public const string SMM_COMMIT_LOG_MSG_CONTENT_JSON_POST_CONTENT = "post_content";
        public const string SMM_COMMIT_LOG_MSG_ENCRYPT_CONTENT_ERROR = "Encryption failed: ";
        public const string SMM_COMMIT_LOG_MSG_ENCRYPT_CONTENT_NULL_ERROR = "Encrypted content is empty";
        public const string SMM_COMMIT_LOG_MSG_ERROR = "Submit log failed: {0}";
        public const string SMM_COMMIT_LOG_MSG_INFO_END = "Log submitted";
        public const string SMM_COMMIT_LOG_MSG_INFO_IS_NO_ZIP = "Submission cancelled";
        public const string SMM_COMMIT_LOG_MSG_INFO_IS_ZIP = "Attach logs: {0}";
        /// <summary>
        /// LOCAL_LOG places {0} as a separator before every part and takes five arguments. NET_LOG
        /// joins {1}, {2} and {3} with {0} between them and takes four.
        /// </summary>
        public const string SMM_COMMIT_LOG_MSG_LOCAL_LOG = "{0}Submit log failed{0}Title: {1}{0}Content: {2}{0}IsET: {3}{0}Error: {4}";
        public const string SMM_COMMIT_LOG_MSG_NET_LOG = "{1}{0}{2}{0}{3}";
        public const string SMM_COMMIT_LOG_MSG_PACKING = "Packing logs...";
        public const string SMM_COMMIT_LOG_MSG_UPLOADING_RESULT_FAIL = "Upload failed";
        public const string SMM_COMMIT_LOG_MSG_WAITING = "Spin.Waiting";
        public const string SMM_COMMIT_LOG_MSG_ZIPPING = "Zipping logs";
        public const string SMM_COMMIT_LOG_MSG_ZIP_END = "Logs zipped";
        /// <summary>
        /// The marked title wraps the asterisk in a color tag so it renders red; MARK_END is the
        /// bare asterisk.
        /// </summary>
        public const string SMM_COMMIT_LOG_TITLE_MARK = "<color=255, 0, 0>*</color>";
        public const string SMM_COMMIT_LOG_TITLE_MARK_END = "*";
        public const string SMM_COMMIT_LOG_UPLOADING = "Uploading...";
        public const string SMM_COMMIT_LOG_UPLOADING_RESULT = "Upload result";
        public const string SMM_COMMIT_LOG_UPLOADING_SUCCINCT = "Submitted successfully";
    }

    public static class SMMCommitLogAssembly
    {
        public const string LOG_TAG = "CommitLog";
    }

    public static class SMMEncryptionKey
    {
        public const string OPENAI_APP_POST_KEY = ProUtils.ProDataAuthCode;
    }

    public static class ViewStringExtensions
    {
        /// <summary>
        /// Hashes the UTF-8 bytes; BitConverter yields uppercase pairs joined by dashes, which are
        /// stripped to leave 32 hex characters, e.g. 'abc' gives 900150983CD24FB0D6963F7D28E17F72.
        /// A null input throws from GetBytes.
        /// </summary>
        public static string CreateMD5Hash(this string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", string.Empty);
        }

        /// <summary>
        /// Reads Basis.EVRIVOBaseLang on each call, so the result follows whichever language is
        /// current.
        /// </summary>
        public static string Translate(this string key) => Basis.EVRIVOBaseLang.TransText(key);
    }
}
