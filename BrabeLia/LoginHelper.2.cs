/*
 * Signs a user in against the login endpoint and optionally keeps the credentials in the local ini
 * file. The three-argument Login reads device identifiers from the MyUUID singleton, posts them
 * with the account and password, and maps the reply code onto LoginInfo.loginState: 1 for success,
 * 10003 for expired, -1 otherwise. Exceptions raised during the request are logged and not
 * rethrown, so callers must inspect loginState. The four-argument overload wraps it and then
 * either writes or blanks the stored account, password and remember flag.
 */
using Flurl.Http;
using Newtonsoft.Json;
using SharpRaven.Data;
using GalmeDor;
using System;
using System.Collections.Generic;

namespace BrabeLia
{
    public class LoginHelper
    {
        public static LoginInfo Login(string lgAccount, string lgPass, LangString lang)
        {
            string account = lgAccount;
            LoginInfo result = new LoginInfo();
            // Empty account or password returns a fresh LoginInfo without any network call or log
            // entry.
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(lgPass))
            {
                return result;
            }
            // The first access to MyUUID.Instance runs its WMI and registry probing, so this can
            // be slow; these calls sit outside the try, so anything they throw reaches the caller.
            string cpuid = MyUUID.Instance.GetMyUUID();
            string version = MyUUID.Instance.GetOSVersion();
            string pcidc = MyUUID.Instance.GetCPUID();
            string activeuser = MyUUID.Instance.GetUA();
            string sentryUA = MyUUID.Instance.GetSentryUA();
            try
            {
                var parms = new Dictionary<string, object>
                {
                    {Language.userName(), account},
                    {Language.pwd(),lgPass },
                    {Language.loginName(),Language.SmmName() },
                    {Language.combineName(),Language.SmmValue() },
                    {Language.SmmCpuidName(),cpuid },
                    {Language.SmmVersionName(),version },
                    {Language.SmmPcidName(),pcidc },
                    {Language.SmmUserName(),activeuser }
                };
                // The language field is sent only when GetLangInt() returns 0; otherwise the
                // request carries no language parameter.
                if (Basis.SmmBaseLang.GetLangInt() == 0)
                {
                    parms.Add(Language.SmmLangName(), Language.LangValue());
                }
                LogUtil.WriteLog(Language.UserLogin(), Language.UserLoging() + account);
                // Account and password are stored before the request, so they are in the result
                // even when login fails; the four-argument overload reads them from here.
                result.account = account;
                result.password = lgPass;

                var url = new UrlInfo(lang).GetLoginUrl();

                // result is filled only inside this callback; if the request throws instead,
                // result keeps the account, the password and its initial loginState.
                HttpWebResponseUtility.PostHttpsReq<ActionResultSMM<LoginInfo>>(url, parms, (d) =>
                {
                    switch (d.Code)
                    {
                        case 0:
                            LogUtil.WriteLog(Language.UserLogin(), Language.UserLoginSuccess());
                            LogUtil.WriteLog(account + "(" + sentryUA + ") login success " + Basis.IsET + "'s client.", ErrorLevel.Info);
                            // Only the success branch reads d.Data, so replies with other codes
                            // may carry no payload.
                            result.token = d.Data.token;
                            result.loginState = 1;
                            result.resMessage = d.Msg;
                            break;
                        // Both 10003 and 20003 reach the caller as loginState 10003, so one value
                        // covers this case.
                        case 10003:
                        case 20003:
                            LogUtil.WriteLog(Language.UserLogin(), Language.UserLoginOverdue());
                            LogUtil.WriteLog(account + "(" + sentryUA + ") login error: " + d.Msg + " " + Basis.IsET + "'s client.", ErrorLevel.Error);
                            result.loginState = 10003;
                            result.resMessage = d.Msg;
                            break;
                        default:
                            result.loginState = -1;
                            result.resMessage = d.Msg;
                            LogUtil.WriteLog(Language.UserLogin(), Language.UserLoginError() + d.Msg);
                            LogUtil.WriteLog(account + "(" + sentryUA + ") login error: " + d.Msg + " " + Basis.IsET + "'s client.", ErrorLevel.Error);
                            break;
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                // Matching is by exact type, so subclasses of FlurlHttpException other than the
                // timeout type fall to the generic branch below.
                if (ex.InnerException != null && ex.InnerException.GetType() == typeof(FlurlHttpTimeoutException))
                {
                    // Only the text before the first colon of the inner message is logged; a
                    // message "A: B" is logged as "A".
                    var message = ex.InnerException.Message.Split(':')[0];
                    LogUtil.WriteLog(Language.UserLogin(), Language.UserLoginFail() + message);
                    LogUtil.WriteLog(String.Format(Language.UserLoginUK(), account, sentryUA, message, Basis.IsET), ErrorLevel.Error);
                }
                else if (ex.InnerException != null && ex.InnerException.GetType() == typeof(FlurlHttpException))
                {
                    var message = ex.InnerException.Message.Split(':')[0];
                    LogUtil.WriteLog(Language.UserLogin(), Language.UserLoginFail() + message);
                    LogUtil.WriteLog(String.Format(Language.UserLoginUK(), account, sentryUA, message, Basis.IsET), ErrorLevel.Error);
                }
                else
                {
                    LogUtil.WriteLog(Language.UserLogin(), Language.UserLoginFail() + ex.Message);
                    LogUtil.WriteLog(string.Format(Language.UserLoginUK(), account, sentryUA, ex.Message, Basis.IsET), ErrorLevel.Error);
                }
            }
            return result;
        }

        public static LoginInfo Login(bool autoLogin, string lgAccount, string lgPass, LangString lang)
        {
            LoginInfo result = Login(lgAccount, lgPass, lang);
            // Credentials are saved only when login succeeded and autoLogin is set; any other
            // combination, including a failed attempt with autoLogin true, blanks the stored name
            // and password and sets the remember flag to no.
            if (result.loginState == 1 && autoLogin)
            {
                IniHelper.WriteIniData(Language.fsSmmLoginSection(), Language.UserName(), result.account);
                IniHelper.WriteIniData(Language.fsSmmLoginSection(), Language.pwd(), result.password);
                IniHelper.WriteIniData(Language.fsSmmLoginSection(), Language.userLoginRemember(), Language.yes());
                LogUtil.WriteLog(Language.UserLogin(), string.Format(Language.UserRemember(), result.account));
            }
            else
            {
                IniHelper.WriteIniData(Language.fsSmmLoginSection(), Language.UserName(), Language.defEmpty());
                IniHelper.WriteIniData(Language.fsSmmLoginSection(), Language.pwd(), Language.defEmpty());
                IniHelper.WriteIniData(Language.fsSmmLoginSection(), Language.userLoginRemember(), Language.no());
                LogUtil.WriteLog(Language.UserLogin(), string.Format(Language.unRememberPwd(), result.account, result.loginState));
            }
            return result;
        }
    }
}
