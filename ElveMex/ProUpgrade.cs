/*
 * Asks the server whether a client at a given integer version must upgrade. The constructor builds
 * a language-specific UrlInfo. CheckUpgradeAndResponse sends the version as its only request
 * parameter to the upgrade-check URL and reads need_update from a successful reply. Any exception
 * is logged at error level, sorted into timeout, HTTP or other failure, and swallowed, so callers
 * only receive a bool.
 */
using GalmeDor;
using EvroRel;
using BrabeLia;
using System;
using System.Collections.Generic;

namespace ElveMex
{
    public class ProUpgrade
    {
        /// <summary>
        /// Built from the language passed to the constructor; it supplies the upgrade-check URL.
        /// </summary>
        private UrlInfo urlInfo;
        private readonly LANG_TYPE LangType;

        public ProUpgrade(LANG_TYPE lang)
        {
            this.LangType = lang;
            urlInfo = new UrlInfo(lang);
        }

        public bool CheckUpgradeAndResponse(int version)
        {
            // Starts false, and only the reply callback can set it to true.
            bool needUpgrade = false;
            string MethodName = Rijndael.EvrivoDecrypt("QaA2YfIK7wsZEqQhz95k+Q==");
            needUpgrade = false;
            string returnMsg = Rijndael.EvrivoDecrypt("pNlRSvrWvfo5u7+pwTEaoA==");
            try
            {
                LogUtil.Info("MainFunDispatcher", string.Format(Rijndael.EvrivoDecrypt("j9XY+MCH7rurZbLrNDp/M0eBk1QIegkmpIDqsxaklCc="), MethodName));
                Dictionary<string, object> UpgradeCheckParams = new Dictionary<string, object>();
                UpgradeCheckParams.Add(Rijndael.EvrivoDecrypt("LAt4iPt/YJskGrKaN7QBwA=="), version);
                // The callback writes to the local needUpgrade, so the method returns whatever the
                // callback has set by the time GetHttpsReq returns, and false otherwise.
                EVRIVOHttpClient.GetHttpsReq<ActionResultEVRIVOPro<UpgradeInfo>>(urlInfo.GetUpgradeCheckUrl(), UpgradeCheckParams, (reply) =>
                {
                    // Both 0 and 200 count as success. A successful reply with null Data leaves
                    // the result false.
                    if (reply.Code == 0 || reply.Code == 200)
                    {
                        if (reply.Data != null)
                        {
                            needUpgrade = reply.Data.need_update;
                        }
                    }
                }, false);
            }
            catch (Exception ex)
            {
                // The inner exception is classified when there is one, and the exception itself is
                // classified otherwise.
                Exception innerEx = ex.InnerException??ex;
                // Timeouts get the timeout message, which also serves as the logged detail when no
                // inner exception exists.
                if (innerEx is EVRIVOHttpTimeoutException)
                {
                    returnMsg = Basis.TransMsg(MessageCode.API_RETURN_CODE.ApiRepCode.ApiRepVerifyFailTimeoutCode);

                    LogUtil.Error("MainFunDispatcher", string.Format(Rijndael.EvrivoDecrypt("f+cCDx2EAy02KALSzI9lWUorikZvXy5VRYCgWhm0ctuX/T7ItXyX0BsMVTUicemb"), MethodName, returnMsg));
                    LogUtil.WriteLog(string.Format(Rijndael.EvrivoDecrypt("sOTcLhqGz7qVik1wRvcU0staR6dHCQmcJsK79lkLA/1ObYCKzO3upNUIkjIwNEOTDcqT7Q2ey5VuDpCXhFkc7K7HIG/lwqVQsK9Bz3vItWyRwgwykAsgRLICQ0x5pM4p"), Environment.NewLine, Basis.EVRIVOBaseUsername, ex.InnerException?.Message ?? returnMsg), SharpRaven.Data.ErrorLevel.Error);

                }
                else if (innerEx is System.Threading.Tasks.TaskCanceledException || innerEx is EVRIVOHttpException)
                {
                    // Cancelled tasks and HTTP errors are logged with the inner exception's
                    // message inside the verify-failure text.
                    string errorMessage = innerEx.Message;
                    returnMsg = Basis.TransMsg(MessageCode.API_RETURN_CODE.ApiRepCode.ApiRepVerifyFailCode) + Rijndael.EvrivoDecrypt("m8Av0jWbMyP8k/XaA3Oybw==") + errorMessage + Rijndael.EvrivoDecrypt("64/O+XaH+jaQWz8x9zdUqw==");

                    LogUtil.Error(Rijndael.EvrivoDecrypt("QaA2YfIK7wsZEqQhz95k+Q=="), string.Format(Rijndael.EvrivoDecrypt("4t5jMvjhOukpk3GfsClhdMRj0i/A8vRwzbRMpzWsPGg="), errorMessage));
                    LogUtil.WriteLog(string.Format(Rijndael.EvrivoDecrypt("sOTcLhqGz7qVik1wRvcU0staR6dHCQmcJsK79lkLA/1ObYCKzO3upNUIkjIwNEOTDcqT7Q2ey5VuDpCXhFkc7K7HIG/lwqVQsK9Bz3vItWyRwgwykAsgRLICQ0x5pM4p"), Environment.NewLine, Basis.EVRIVOBaseUsername, ex.InnerException?.Message ?? returnMsg), SharpRaven.Data.ErrorLevel.Error);
                }
                else
                {
                    // Every other exception is logged with the outer exception's own message.
                    returnMsg = Basis.TransMsg(MessageCode.API_RETURN_CODE.ApiRepCode.ApiRepVerifyFailCode) + Rijndael.EvrivoDecrypt("m8Av0jWbMyP8k/XaA3Oybw==") + ex.Message + Rijndael.EvrivoDecrypt("64/O+XaH+jaQWz8x9zdUqw==");

                    LogUtil.Error(Rijndael.EvrivoDecrypt("QaA2YfIK7wsZEqQhz95k+Q=="), string.Format(Rijndael.EvrivoDecrypt("4t5jMvjhOukpk3GfsClhdMRj0i/A8vRwzbRMpzWsPGg="), ex.Message));
                    LogUtil.WriteLog(string.Format(Rijndael.EvrivoDecrypt("sOTcLhqGz7qVik1wRvcU0staR6dHCQmcJsK79lkLA/1ObYCKzO3upNUIkjIwNEOTDcqT7Q2ey5VuDpCXhFkc7K7HIG/lwqVQsK9Bz3vItWyRwgwykAsgRLICQ0x5pM4p"), Environment.NewLine, Basis.EVRIVOBaseUsername, ex.Message), SharpRaven.Data.ErrorLevel.Error);
                }
            }
            // false after any failure, after an unsuccessful code, or after a reply without data.
            return needUpgrade;
        }
    }
}
