/*
 * Logs in an account by posting its credentials and the device identifiers from DeviceHelper to
 * the login URL, then maps the server's reply code onto a LoginInfo. The autoLogin overload then
 * either saves the account, password and remember flag to the ini file or clears them, depending
 * on the outcome. Request exceptions are logged and swallowed, so callers get a LoginInfo back
 * rather than an exception and must inspect loginState.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalmeDor;
using EvroRel;

namespace BrabeLia
{
    public class LoginHelper
    {
        public static LoginInfo Login(string lgAccount, string lgPass, LANG_TYPE lang)
        {
            return EntryLogin(lgAccount, lgPass, lang);
        }
        public static LoginInfo Login(string lgAccount, string lgPass, LANG_TYPE lang, bool autoLogin)
        {
            var returnInfo = Login(lgAccount, lgPass, lang);
            // & evaluates both operands. Saved credentials are kept only when loginState is 1
            // (server code 0) and autoLogin is set.
            if (returnInfo.loginState == 1 & autoLogin)
            {
                IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.ACCOUNT, returnInfo.account);
                IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.PASSWORD, returnInfo.password);
                IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.REMEMBER, OsSMM.REMTRUE);
                LogUtil.Info(OsSMM.LOGINTAG, string.Format(OsSMM.LOGINAUTO, returnInfo.account));
            }
            else
            {
                // Any other outcome overwrites the saved account and password with OsSMM.NOTHING
                // and the remember flag with OsSMM.REMFALSE. This includes autoLogin false after a
                // successful login.
                IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.ACCOUNT, OsSMM.NOTHING);
                IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.PASSWORD, OsSMM.NOTHING);
                IniHelper.WriteIniData(OsSMM.SPECIAL, OsSMM.REMEMBER, OsSMM.REMFALSE);
                LogUtil.Info(OsSMM.LOGINTAG, string.Format(OsSMM.LOGINCLEARED, returnInfo.account, returnInfo.loginState));
            }
            return returnInfo;
        }

        /// <summary>
        /// 登录
        /// </summary>
        private static LoginInfo EntryLogin(string lgAccount, string lgPass, LANG_TYPE langType)
        {
            var logInfo = new LoginInfo();
            var account = lgAccount;
            // A null or empty account or password returns a fresh LoginInfo without any request or
            // logging.
            if (String.IsNullOrEmpty(account) || String.IsNullOrEmpty(lgPass))
            {
                return logInfo;
            }

            // The first use of DeviceHelper.Instance runs its one-time WMI and registry reads
            // here.
            var deviceUUID = DeviceHelper.Instance.GetMyUUID();
            var osver = DeviceHelper.Instance.GetOSVersion();
            var myCPU = DeviceHelper.Instance.GetCPUID();
            var myUA = DeviceHelper.Instance.GetUA();
            try
            {
                var dic = new Dictionary<string, object>();
                dic.Add(HttpApi.Login.User, account);
                dic.Add(HttpApi.Login.Password, lgPass);
                dic.Add(HttpApi.Login.APPTAG, HttpApi.Login.APPVER);
                dic.Add(HttpApi.Login.CID, HttpApi.Login.SMCID);
                dic.Add(HttpApi.Login.UUID, deviceUUID);
                dic.Add(HttpApi.Login.OSV, osver);
                dic.Add(HttpApi.Login.CPU, myCPU);
                dic.Add(HttpApi.Login.UA, myUA);
                // The language marker is sent only when the base language is Chinese.
                if (GalmeDor.LangExtensions.IsChinese(Basis.EVRIVOBaseLang.Lang)) dic.Add(HttpApi.Login.DL, HttpApi.Login.CN);
                LogUtil.Info(OsSMM.LOGINLOGTAG, $"用户开始登录 {account}, 开发版：{Basis.IsET}");
                LogUtil.Info(OsSMM.LOGINLOGTAG, "用户开始登录 ：" + account);
                // account and password are set before the request, so they appear in the result
                // even when the request fails or throws.
                logInfo.account = account;
                logInfo.password = lgPass;
                // The reply handler writes straight into logInfo, and the method returns that same
                // object after the call.
                EVRIVOHttpClient.SendPostRequest<ActionResultSMM<LoginInfo>>(new UrlInfo(langType).GetLoginUrl(), dic, d =>
                {
                    switch (d.Code)
                    {
                        // Server code 0 is the only success path; it maps to loginState 1 and
                        // stores the returned token.
                        case 0:
                            LogUtil.Info(OsSMM.LOGINLOGTAG, $"用户登陆成功, {account}");
                            logInfo.token = d.Data.token;
                            logInfo.loginState = 1;
                            logInfo.resMessage = d.Msg;
                            break;
                        // Codes 10003 and 20003 both map to loginState 10003, so callers cannot
                        // tell them apart.
                        case 10003:
                        case 20003:
                            LogUtil.Warn(OsSMM.LOGINLOGTAG, $"用户登陆失败, {account} {d.Code} {d.Msg}");
                            logInfo.loginState = 10003;
                            logInfo.resMessage = d.Msg;
                            break;
                        // Every other code becomes loginState -1, with the server message kept in
                        // resMessage.
                        default:
                            logInfo.loginState = -1;
                            logInfo.resMessage = d.Msg;
                            LogUtil.Warn(OsSMM.LOGINLOGTAG, $"用户登陆失败, {account} {d.Code} {d.Msg}");
                            break;
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                // Wrapped exceptions are unwrapped one level so that timeout and HTTP errors are
                // recognised by their type.
                var innerEx = ex.InnerException ?? ex;

                if (innerEx is EVRIVOHttpTimeoutException ||
                    innerEx is TaskCanceledException)
                {
                    var errorMsg = innerEx.Message;
                    LogUtil.Error(OsSMM.LOGINLOGTAG, $"用户登陆出现错误, {account} {errorMsg}");
                    LogUtil.WriteLog($"登录失败用户：{Environment.NewLine}{account}" +
                                     $"开发版：{Basis.IsET}" +
                                     $"错误：{errorMsg}", SharpRaven.Data.ErrorLevel.Error);
                }
                else if (innerEx is EVRIVOHttpException)
                {
                    var errorMsg = innerEx.Message;
                    LogUtil.Error(OsSMM.LOGINLOGTAG, $"用户登陆出现错误, {account} {errorMsg}");
                    LogUtil.WriteLog($"登录失败用户：{Environment.NewLine}{account}" +
                                     $"开发版：{Basis.IsET}" +
                                     $"错误：{errorMsg}", SharpRaven.Data.ErrorLevel.Error);
                }
                else
                {
                    // Other exceptions log the outer exception's message rather than the inner
                    // one.
                    LogUtil.Error(OsSMM.LOGINLOGTAG, $"用户登陆出现错误, {account} {ex.Message}");
                    LogUtil.WriteLog($"登录失败用户：{Environment.NewLine}{account}" +
                                     $"开发版：{Basis.IsET}" +
                                     $"错误：{ex.Message}", SharpRaven.Data.ErrorLevel.Error);
                }
            }
            return logInfo;
        }
    }

}
