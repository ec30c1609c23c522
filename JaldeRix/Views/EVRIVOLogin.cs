/*
 * Shows a modal login dialog that sends an account, password and device details to a login
 * endpoint, and keeps the server token in the LoginInfo that GetLogininfo returns. The login
 * button checks the input, builds LoginInfo with an MD5 hex of the password and calls doLogin.
 * doLogin clears the saved credentials in the INI store before posting, and writes them back only
 * when the request returns code 0 with auto-login checked. A second tab, hidden at design time,
 * holds a phone flow: check the number against a per-region pattern, fetch a captcha, maybe ask
 * for an image code, request an SMS, then count the button down once a second. A proxy link swaps
 * the tab pane in the content panel for the proxy view, and a ControlRemoved handler puts the tab
 * pane back when that view leaves.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using SharpRaven.Data;
using GalmeDor;
using EvroRel;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

#pragma warning disable CS1591

namespace JaldeRix.Views
{
    /// <summary>
    /// DialogResult is set to OK only in btn_login_Click after doLogin returns true, so callers
    /// should read GetLogininfo only when ShowDialog returns OK.
    /// </summary>
    public class EVRIVOLogin : XtraForm
    {
        /// <summary>
        /// Null until the login button passes its empty-field check; then holds the account, the
        /// hashed password and the auto-login flag, plus the token after a successful request.
        /// </summary>
        private LoginInfo info;

        /// <summary>
        /// Translator for captions and messages; the constructor fills it from
        /// Basis.EVRIVOBaseLang, not from its own argument.
        /// </summary>
        private GalmeDor.LangMan langMan;
        /// <summary>
        /// Created in Load and shown inside pl_content when the proxy link is clicked.
        /// </summary>
        EVRIVOProxy proxyView;

        public LoginInfo GetLogininfo() { return this.info; }

        /// <summary>
        /// Seconds left before the verify-code button is enabled again; each SMS request replaces
        /// it with the server's countdown, and it is reset to 60 when the countdown ends.
        /// </summary>
        TimeSpan timeSpan = new TimeSpan(0, 0, 60);
        /// <summary>
        /// Used for area index 0 (+86); each alternative needs a prefix from 13 to 19 followed by
        /// nine digits, e.g. 13812345678.
        /// </summary>
        Regex regPhone = new Regex(@"^13[0-9]{9}$|14[0-9]{9}$|15[0-9]{9}$|16[0-9]{9}$|17[0-9]{9}$|18[0-9]{9}$|19[0-9]{9}$");
        /// <summary>
        /// Used for area index 1 (+852): eight digits whose first digit is 6 to 9, e.g. 61234567.
        /// </summary>
        Regex regHKPhone = new Regex(@"^[6-9]\d{7}$");
        /// <summary>
        /// Used for area index 2 (+886): 09 followed by eight digits, ten digits in all.
        /// </summary>
        Regex regTWPhone = new Regex(@"^09\d{8}$");
        /// <summary>
        /// Used for area index 3 (+853): 6 followed by seven digits.
        /// </summary>
        Regex regMOPhone = new Regex(@"^6\d{7}$");
        /// <summary>
        /// The lang argument only decides whether the register link row is hidden. transControl
        /// must run after InitializeComponent, because it translates the captions the designer has
        /// just set.
        /// </summary>
        public EVRIVOLogin(GalmeDor.LangMan lang)
        {
            langMan = Basis.EVRIVOBaseLang;
            InitializeComponent();
            transControl();
            if (lang.Lang.IsEnglish())
            {
                lci_account.Enabled = false;
                lci_account.Visibility = LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// proxyView stays null until this runs, so the proxy link depends on Load having happened.
        /// </summary>
        private void EVRIVOLogin_Load(object sender, EventArgs e)
        {
            this.txt_userName.Focus();
            proxyView = new EVRIVOProxy(this.pl_content, Basis.EVRIVOBaseLang);
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            // Empty fields leave info unchanged and show a notice; nothing is sent.
            if (string.IsNullOrEmpty(this.txt_userName.Text) || string.IsNullOrEmpty(this.txt_passWord.Text))
            {
                XtraMessageBox.Show(this, trans(Config.LoginRequireText), trans(Constant.NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.info = new LoginInfo();
            this.info.account = this.txt_userName.Text;
            // Only the lowercase MD5 hex is kept and sent, and it is also the value doLogin saves
            // for auto-login.
            this.info.password = this.txt_passWord.Text.CreateMD5Hash().ToLower();
            this.info.autoLogin = this.chk_autologin.Checked;
            // On failure the dialog stays open so the user can retry; doLogin has already shown
            // the error.
            if (doLogin())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Each caption is its own lookup key, so a second call would pass already translated text
        /// back into trans.
        /// </summary>
        private void transControl()
        {
            this.Text = trans(this.Text);
            this.tnp_account.Caption = trans(this.tnp_account.Caption);
            this.btn_login.Text = trans(this.btn_login.Text);
            this.lbl_userName.Text = trans(this.lbl_userName.Text);
            this.lbl_password.Text = trans(this.lbl_password.Text);
            this.chk_autologin.Text = trans(this.chk_autologin.Text);
            this.hyperlabel_proxy.Text = trans(this.hyperlabel_proxy.Text);
        }
        private string trans(string text)
        {
            // When langMan is null, a fresh LangMan is created for each lookup.
            if (this.langMan != null)
                return this.langMan.TransText(text);
            return new GalmeDor.LangMan().TransText(text);
        }

        (string Captcha, bool needImageCode, int sec) getCaptcha(string Phone)
        {
            // Defaults returned when the request fails or returns an error: an empty captcha, no
            // image step and a 60-second countdown. The callback sets these locals, and the method
            // returns whatever the callback has set by the time GetHttpsReq returns.
            var needImageCode = false;
            var Captcha = Constant.EMPTYSTRING;
            var CountDown = 60;
            try
            {
                LogUtil.Info(LOGMODE.UILog, "Request start");
                var URLPath = new UrlInfo(this.langMan.Lang).GetCaptchaUrl();
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add(Parm.PHONE, Phone);
                dict.Add(Parm.ProduceType, Parm.ProduceTypePSC);
                EVRIVOHttpClient.GetHttpsReq<ActionResultEVRIVOPro<ProCaptcha>>(URLPath, dict, (result) =>
                 {
                     // Only code 0 with data present replaces the defaults; other results are
                     // logged and the defaults stand.
                     if (result.Code == 0 && result.Data != null)
                     {
                         Captcha = result.Data.Captcha;
                         needImageCode = result.Data.NeedImageCode;
                         CountDown = result.Data.CountDown;
                         return;
                     }
                     LogUtil.Warn(LOGMODE.UILog, "Error return: " + result.Msg);
                 }, true);
            }
            catch (Exception ex) { LogUtil.Error(LOGMODE.UILog, "Request failed", ex); }
            return (Captcha, needImageCode, CountDown);
        }

        /// <summary>
        /// Returns the server's countdown in seconds, or 0 when the request throws or returns an
        /// error, because CountDown changes only in the code 0 branch.
        /// </summary>
        int SendMsg(string phone, string Captcha, string VerificationCode)
        {
            var CountDown = 0;
            try
            {
                LogUtil.Info(LOGMODE.UILog, "Request start");
                var URLPath = new UrlInfo(this.langMan.Lang).GetLoginSMSUrl();
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add(Parm.PHONE, phone);
                dict.Add(Parm.ProduceType, Parm.ProduceTypePSC);
                dict.Add(Parm.ProduceValue, Parm.SMSTypePSC);
                dict.Add(Parm.SMSType, Constant.EMPTYSTRING);
                dict.Add(Parm.Captcha, Captcha);
                dict.Add(Parm.VerificationCode, VerificationCode);
                dict.Add(Parm.IsPhoneCarrier, Constant.EMPTYSTRING);
                EVRIVOHttpClient.GetHttpsReq<ActionResultEVRIVOPro<ProSMS>>(URLPath, dict, (result) =>
                {
                    if (result.Code == 0 && result.Data != null)
                    {
                        CountDown = result.Data.CountDown;
                        return;
                    }
                    LogUtil.Warn(LOGMODE.UILog, "Error return: " + result.Msg);
                }, true);
            }
            catch (Exception ex) { LogUtil.Error(LOGMODE.UILog, "Request failed", ex); }
            return CountDown;
        }
        /// <summary>
        /// Returns true only when the callback reaches the code 0 branch. success is a captured
        /// local, so the result reflects what the callback did before SendPostRequest returned.
        /// </summary>
        bool doLogin()
        {
            bool success = false;
            // Guards against a call made before btn_login_Click has built info.
            if (this.info == null)
            {
                XtraMessageBox.Show(this, trans(Config.LoginErrText), trans(Constant.NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return success;
            }
            var strDeviceId = DeviceHelper.Instance.GetMyUUID();
            var strOsver = DeviceHelper.Instance.GetOSVersion();
            var strCpuId = DeviceHelper.Instance.GetCPUID();
            var strUA = DeviceHelper.Instance.GetUA();
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add(Parm.Parm1, info.account);
            dict.Add(Parm.Parm2, this.info.password);
            dict.Add(Parm.ProduceType, Parm.ProduceTypePSC);
            dict.Add(Parm.ProduceValue, Parm.DefaultProduceValue);
            dict.Add(Parm.PSCDeviceId, strDeviceId);
            dict.Add(Parm.PSCOsver, strOsver);
            dict.Add(Parm.PSCCpuId, strCpuId);
            dict.Add(Parm.PSCUserAgent, strUA);
            // This extra parameter is added only when the shared base language is Chinese.
            if (Basis.EVRIVOBaseLang.Lang.IsChinese()) dict.Add(Parm.WeChatWork, Parm.WeChatWorkVal);

            LogUtil.Info(LOGMODE.UILog, string.Format("WechatMessageID:{0}-{1}", info.account, Basis.IsET));
            LogUtil.Info(LOGMODE.UILog, string.Format("用户开始登陆：账号【{0}】", info.account));
            // Saved credentials are cleared before the request, so a failed login or an unchecked
            // auto-login box leaves an empty account and password and autoLogin set to False.
            IniHelper.WriteIniData(Config.NAMESPACE, "account", string.Empty);
            IniHelper.WriteIniData(Config.NAMESPACE, "password", string.Empty);
            IniHelper.WriteIniData(Config.NAMESPACE, "autoLogin", "False");

            try
            {
                EVRIVOHttpClient.SendPostRequest<ActionResultEVRIVO<LoginInfo>>(new UrlInfo(this.langMan.Lang).GetLoginUrl(), dict, (result) =>
                {
                    switch (result.Code)
                    {
                        case 0:
                            LogUtil.Info(LOGMODE.UILog, string.Format("用户登陆成功：账号【{0}】", info.account));
                            // Storing the token on info is what lets callers of GetLogininfo use
                            // the session.
                            info.token = result.Data.token;
                            if (info.autoLogin)
                            {
                                IniHelper.WriteIniData(Config.NAMESPACE, "account", this.info.account);
                                // The stored password is the MD5 hex, not the text the user typed.
                                IniHelper.WriteIniData(Config.NAMESPACE, "password", this.info.password);
                                IniHelper.WriteIniData(Config.NAMESPACE, "autoLogin", "True");
                            }
                            success = true;
                            return;
                        // Every failure code logs and shows the server message in the same way;
                        // the cases differ only by the code they match.
                        case EVRIVO.UserLogin10066:
                            LogUtil.Warn(LOGMODE.UILog, string.Format("用户登陆失败：账号【{0}】：{1}【{2}】", info.account, result.Code, result.Msg));
                            XtraMessageBox.Show(this, this.trans(Config.LoginErrText) + Environment.NewLine + result.Msg + "!", this.trans(Constant.NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        case EVRIVO.UserLogin10003:
                        case EVRIVO.UserLogin20003:
                            LogUtil.Warn(LOGMODE.UILog, string.Format("用户登陆失败：账号【{0}】：{1}【{2}】", info.account, result.Code, result.Msg));
                            XtraMessageBox.Show(this, this.trans(Config.LoginErrText) + Environment.NewLine + result.Msg + "!", this.trans(Constant.NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        default:
                            LogUtil.Warn(LOGMODE.UILog, string.Format("用户登陆失败：账号【{0}】：{1}【{2}】", info.account, result.Code, result.Msg));
                            XtraMessageBox.Show(this, this.trans(Config.LoginErrText) + Environment.NewLine + result.Msg + "!", this.trans(Constant.NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                    }
                }, false, false);
            }
            catch (Exception ex)
            {
                // Prefers the inner exception. For a timeout, a task cancellation or the HTTP
                // client's exception its own message is shown; otherwise the outer exception's
                // message is used.
                var error = ex.InnerException ?? ex;
                var errMsg = (error is EVRIVOHttpTimeoutException || error is TaskCanceledException || error is EVRIVOHttpException) ? error.Message : ex.Message;
                LogUtil.Error(LOGMODE.UILog, string.Format("用户登陆异常：账号【{0}】：{1}", info.account, errMsg));
                LogUtil.WriteLog(string.Format("{0}Login exception{0}Account: {1}{0}IsET: {2}{0}Error: {3}", Environment.NewLine, info.account, Basis.IsET, errMsg), ErrorLevel.Info);
                // Shows three lines: the login error text, the network hint, then errMsg.
                var display = string.Format("{1}{0}{2}{0}{3}", Environment.NewLine, this.trans(Config.LoginErrText), this.trans("Please check your network connection and try again"), errMsg);
                XtraMessageBox.Show(this, display, this.trans(Constant.NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Stays false after an exception, because only the code 0 branch sets success.
            return success;
        }
        private void btn_sendMsg_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Indexes 0 to 3 of cbbox_area select the pattern and prefix. Any other index leaves
        /// phoneValid false, which shows the format error.
        /// </summary>
        private void txt_verifyCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var phoneValid = false;
            var PhoneFormer = Constant.EMPTYSTRING;
            switch (this.cbbox_area.SelectedIndex)
            {
                case 0:
                    phoneValid = regPhone.IsMatch(this.txt_phone.EditValue.ToString());
                    // Only the +86 number has Constant.RepalcePhoneSpelcisal removed before the
                    // prefix is added; the pattern check runs on the text before removal.
                    PhoneFormer = Config.CHINA + this.txt_phone.EditValue.ToString().Replace(Constant.RepalcePhoneSpelcisal, string.Empty);
                    break;
                case 1:
                    phoneValid = regHKPhone.IsMatch(this.txt_phone.EditValue.ToString());
                    PhoneFormer = Config.CHINA_HK + this.txt_phone.EditValue.ToString();
                    break;
                case 2:
                    phoneValid = regTWPhone.IsMatch(this.txt_phone.EditValue.ToString());
                    PhoneFormer = Config.CHINA_TW + this.txt_phone.EditValue.ToString();
                    break;
                case 3:
                    phoneValid = regMOPhone.IsMatch(this.txt_phone.EditValue.ToString());
                    PhoneFormer = Config.CHINA_MO + this.txt_phone.EditValue.ToString();
                    break;
            }

            if (phoneValid)
            {
                // PhoneFormer is the prefix joined to the digits, e.g. Config.CHINA_HK followed by
                // 61234567.
                var Captcha = this.getCaptcha(PhoneFormer);
                var VerificationCode = string.Empty;
                var countdown = 0;

                // When the server asks for an image code, the image is downloaded and shown in
                // EVRIVOMessage. If that dialog is cancelled, VerificationCode stays empty and the
                // SMS request still goes out.
                if (Captcha.needImageCode)
                {
                    Image img;
                    using (Stream stream = WebRequest.Create(Constant.RCAAppCaptchaUrl + Captcha.Captcha).GetResponse().GetResponseStream())
                    {
                        img = Image.FromStream(stream);
                    }
                    EVRIVOMessage message = new EVRIVOMessage(this.langMan, img);
                    message.ShowDialog();
                    if (message.DialogResult == DialogResult.OK) VerificationCode = message.verfyCode;
                }

                countdown = this.SendMsg(PhoneFormer, Captcha.Captcha, VerificationCode);
                // A countdown of 0 from a failed request still disables the button; the first tick
                // takes the span below zero and enables it again about a second later.
                this.timeSpan = new TimeSpan(0, 0, countdown);
                this.timer1.Interval = 1000;
                this.txt_verifyCode.Properties.Buttons[0].Enabled = false;
                this.timer1.Start();
            }
            else
                XtraMessageBox.Show(this, this.trans(Config.MobileFormatErrorText), this.trans(Constant.NOTICE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Worked example: a countdown of 60 shows 59 on the first tick and 0 on tick 60. On tick
        /// 61 the span falls below zero, so the timer stops, the span resets to 60 and the button
        /// is enabled again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timeSpan = this.timeSpan.Subtract(new TimeSpan(0, 0, 1));
            if (this.timeSpan.TotalSeconds < 0)
            {
                this.timer1.Stop();
                this.timeSpan = new TimeSpan(0, 0, 60);
                this.txt_verifyCode.Properties.Buttons[0].Caption = Config.GetVeificationCodeText;
                this.txt_verifyCode.Properties.Buttons[0].Enabled = true;
                return;
            }
            // timeSpan.Seconds is only the seconds component (0 to 59), e.g. 89 seconds remaining
            // displays 29.
            var display = Config.GetVeificationCodeText + timeSpan.Seconds.ToString() + Constant.EVRIVOSecond;
            this.txt_verifyCode.Properties.Buttons[0].Caption = display;
        }

        private void cbbox_area_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switches the input mask to the chosen region and clears the number, so digits typed
            // for one region do not carry over to another.
            switch (this.cbbox_area.SelectedIndex)
            {
                case 0:
                    this.txt_phone.Properties.Mask.EditMask = Constant.RegexChinaMobile;
                    this.txt_phone.EditValue = Constant.EMPTYSTRING;
                    break;
                case 1:
                    this.txt_phone.Properties.Mask.EditMask = Constant.RegexChinaHKMobile;
                    this.txt_phone.EditValue = Constant.EMPTYSTRING;
                    break;
                case 2:
                    this.txt_phone.Properties.Mask.EditMask = Constant.RegexChinaTWMobile;
                    this.txt_phone.EditValue = Constant.EMPTYSTRING;
                    break;
                case 3:
                    this.txt_phone.Properties.Mask.EditMask = Constant.RegexChinaMOMobile;
                    this.txt_phone.EditValue = Constant.EMPTYSTRING;
                    break;
            }
        }

        private void tabPane1_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
        {
            // Makes Enter press the button of the visible tab: login on the account tab,
            // btn_sendMsg on the phone tab.
            switch (this.tabPane1.SelectedPageIndex)
            {
                case 0:
                    this.AcceptButton = this.btn_login;
                    break;
                case 1:
                    this.AcceptButton = this.btn_sendMsg;
                    break;
            }
        }

        private void hyperLinkEdit_Account_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            this.hyperLinkEdit_Account.LinkVisited = true;
            // Hands the link target to the shell through Process.Start.
            System.Diagnostics.Process.Start(e.Link);
        }

        private void btn_proxy_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            // The handler is detached so that removing tabPane1 does not add it straight back. It
            // is then attached again so that removing proxyView later restores the tab pane.
            this.pl_content.ControlRemoved -= Pl_content_ControlRemoved;
            this.pl_content.Controls.Remove(this.tabPane1);
            this.pl_content.Controls.Add(this.proxyView);
            this.proxyView.Dock = DockStyle.Fill;
            this.pl_content.ControlRemoved += Pl_content_ControlRemoved;
        }

        private void Pl_content_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Runs for any control removed from pl_content while subscribed, and adds tabPane1
            // back.
            this.pl_content.Controls.Add(this.tabPane1);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns timer1 and dxValidationProvider1, before
            // the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: account tab, phone tab with PageVisible false, logo and content panel;
        /// it also wires the event handlers used above, including ControlRemoved on pl_content.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btn_login = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl_account = new DevExpress.XtraLayout.LayoutControl();
            this.hyperLinkEdit_Account = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.lbl_userName = new DevExpress.XtraEditors.LabelControl();
            this.txt_passWord = new DevExpress.XtraEditors.TextEdit();
            this.chk_autologin = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_password = new DevExpress.XtraEditors.LabelControl();
            this.txt_userName = new DevExpress.XtraEditors.TextEdit();
            this.hyperlabel_proxy = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.layoutGroup_account = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_userName = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_account = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_autologin = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_login = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_userNameLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_passwordLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_password = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_account = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_proxy = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.tnp_account = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tnp_bindPhone = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl_phone = new DevExpress.XtraLayout.LayoutControl();
            this.txt_phone = new DevExpress.XtraEditors.TextEdit();
            this.btn_sendMsg = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_phone = new DevExpress.XtraEditors.LabelControl();
            this.chk_autologinPhone = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_verifyCode = new DevExpress.XtraEditors.LabelControl();
            this.cbbox_area = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txt_verifyCode = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutGroup_phone = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_verifyCodeLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_phoneLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_sendMsg = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_area = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_phone = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_autologinPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_verifyCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_phone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl_main = new DevExpress.XtraLayout.LayoutControl();
            this.pl_content = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.layoutGroup_main = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_logo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_content = new DevExpress.XtraLayout.LayoutControlItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_account)).BeginInit();
            this.layoutControl_account.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_passWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_autologin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_userName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_account)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_userName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_account)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_autologin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_login)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_userNameLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_passwordLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_password)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_account)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_proxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            this.tnp_account.SuspendLayout();
            this.tnp_bindPhone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_phone)).BeginInit();
            this.layoutControl_phone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_phone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_autologinPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbox_area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_verifyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_verifyCodeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_phoneLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_sendMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_area)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_autologinPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_verifyCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_main)).BeginInit();
            this.layoutControl_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pl_content)).BeginInit();
            this.pl_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_content)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_login
            // 
            this.btn_login.Location = new System.Drawing.Point(12, 218);
            this.btn_login.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btn_login.Name = "btn_login";
            this.btn_login.Size = new System.Drawing.Size(296, 22);
            this.btn_login.StyleController = this.layoutControl_account;
            this.btn_login.TabIndex = 0;
            this.btn_login.Text = "登录";
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            // 
            // layoutControl_account
            // 
            this.layoutControl_account.AllowCustomization = false;
            this.layoutControl_account.Controls.Add(this.hyperLinkEdit_Account);
            this.layoutControl_account.Controls.Add(this.btn_login);
            this.layoutControl_account.Controls.Add(this.lbl_userName);
            this.layoutControl_account.Controls.Add(this.txt_passWord);
            this.layoutControl_account.Controls.Add(this.chk_autologin);
            this.layoutControl_account.Controls.Add(this.lbl_password);
            this.layoutControl_account.Controls.Add(this.txt_userName);
            this.layoutControl_account.Controls.Add(this.hyperlabel_proxy);
            this.layoutControl_account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_account.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_account.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl_account.Name = "layoutControl_account";
            this.layoutControl_account.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(578, 236, 876, 800);
            this.layoutControl_account.Root = this.layoutGroup_account;
            this.layoutControl_account.Size = new System.Drawing.Size(320, 252);
            this.layoutControl_account.TabIndex = 7;
            this.layoutControl_account.Text = "layoutControl_account";
            // 
            // hyperLinkEdit_Account
            // 
            this.hyperLinkEdit_Account.Appearance.LinkColor = System.Drawing.Color.Blue;
            this.hyperLinkEdit_Account.Appearance.Options.UseLinkColor = true;
            this.hyperLinkEdit_Account.Appearance.Options.UsePressedColor = true;
            this.hyperLinkEdit_Account.Appearance.Options.UseVisitedColor = true;
            this.hyperLinkEdit_Account.Appearance.PressedColor = System.Drawing.Color.Violet;
            this.hyperLinkEdit_Account.Appearance.VisitedColor = System.Drawing.Color.Navy;
            this.hyperLinkEdit_Account.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperLinkEdit_Account.Location = new System.Drawing.Point(12, 108);
            this.hyperLinkEdit_Account.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.hyperLinkEdit_Account.Name = "hyperLinkEdit_Account";
            this.hyperLinkEdit_Account.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.hyperLinkEdit_Account.Size = new System.Drawing.Size(52, 20);
            this.hyperLinkEdit_Account.StyleController = this.layoutControl_account;
            this.hyperLinkEdit_Account.TabIndex = 7;
            this.hyperLinkEdit_Account.Text = "<href=https://account.example/register>注册账号</href>";
            this.hyperLinkEdit_Account.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperLinkEdit_Account_HyperlinkClick);
            // 
            // lbl_userName
            // 
            this.lbl_userName.Appearance.Options.UseTextOptions = true;
            this.lbl_userName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_userName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_userName.Location = new System.Drawing.Point(12, 12);
            this.lbl_userName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lbl_userName.Name = "lbl_userName";
            this.lbl_userName.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lbl_userName.ShowLineShadow = false;
            this.lbl_userName.Size = new System.Drawing.Size(296, 20);
            this.lbl_userName.StyleController = this.layoutControl_account;
            this.lbl_userName.TabIndex = 4;
            this.lbl_userName.Text = "账号";
            // 
            // txt_passWord
            // 
            this.txt_passWord.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_passWord.Location = new System.Drawing.Point(12, 84);
            this.txt_passWord.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txt_passWord.Name = "txt_passWord";
            this.txt_passWord.Properties.ContextImageOptions.SvgImage = global::JaldeRix.Properties.Resources.password;
            this.txt_passWord.Properties.UseSystemPasswordChar = true;
            this.txt_passWord.Size = new System.Drawing.Size(296, 20);
            this.txt_passWord.StyleController = this.layoutControl_account;
            this.txt_passWord.TabIndex = 3;
            // 
            // chk_autologin
            // 
            this.chk_autologin.AutoSizeInLayoutControl = true;
            this.chk_autologin.EditValue = true;
            this.chk_autologin.Location = new System.Drawing.Point(125, 195);
            this.chk_autologin.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.chk_autologin.Name = "chk_autologin";
            this.chk_autologin.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_autologin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chk_autologin.Properties.AutoWidth = true;
            this.chk_autologin.Properties.Caption = "自动登录";
            this.chk_autologin.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            this.chk_autologin.Size = new System.Drawing.Size(70, 19);
            this.chk_autologin.StyleController = this.layoutControl_account;
            this.chk_autologin.TabIndex = 6;
            // 
            // lbl_password
            // 
            this.lbl_password.Appearance.Options.UseTextOptions = true;
            this.lbl_password.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_password.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_password.Location = new System.Drawing.Point(12, 60);
            this.lbl_password.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lbl_password.Size = new System.Drawing.Size(296, 20);
            this.lbl_password.StyleController = this.layoutControl_account;
            this.lbl_password.TabIndex = 5;
            this.lbl_password.Text = "密码";
            // 
            // txt_userName
            // 
            this.txt_userName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_userName.Location = new System.Drawing.Point(12, 36);
            this.txt_userName.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txt_userName.Name = "txt_userName";
            this.txt_userName.Properties.ContextImageOptions.SvgImage = global::JaldeRix.Properties.Resources.user;
            this.txt_userName.Size = new System.Drawing.Size(296, 20);
            this.txt_userName.StyleController = this.layoutControl_account;
            this.txt_userName.TabIndex = 2;
            // 
            // hyperlabel_proxy
            // 
            this.hyperlabel_proxy.Appearance.LinkColor = System.Drawing.Color.Blue;
            this.hyperlabel_proxy.Appearance.Options.UseLinkColor = true;
            this.hyperlabel_proxy.Appearance.Options.UsePressedColor = true;
            this.hyperlabel_proxy.Appearance.Options.UseVisitedColor = true;
            this.hyperlabel_proxy.Appearance.PressedColor = System.Drawing.Color.Violet;
            this.hyperlabel_proxy.Appearance.VisitedColor = System.Drawing.Color.Navy;
            this.hyperlabel_proxy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperlabel_proxy.Location = new System.Drawing.Point(256, 108);
            this.hyperlabel_proxy.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.hyperlabel_proxy.Name = "hyperlabel_findPWD";
            this.hyperlabel_proxy.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.hyperlabel_proxy.Size = new System.Drawing.Size(52, 20);
            this.hyperlabel_proxy.StyleController = this.layoutControl_account;
            this.hyperlabel_proxy.TabIndex = 7;
            this.hyperlabel_proxy.Text = "<href>代理设置</href>";
            this.hyperlabel_proxy.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.btn_proxy_HyperlinkClick);
            // 
            // layoutGroup_account
            // 
            this.layoutGroup_account.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutGroup_account.GroupBordersVisible = false;
            this.layoutGroup_account.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_userName,
            this.emptySpaceItem_account,
            this.lci_autologin,
            this.lci_login,
            this.lci_userNameLabel,
            this.lci_passwordLabel,
            this.lci_password,
            this.lci_account,
            this.lci_proxy});
            this.layoutGroup_account.Name = "layoutGroup_account";
            this.layoutGroup_account.Size = new System.Drawing.Size(320, 252);
            this.layoutGroup_account.TextVisible = false;
            // 
            // lci_userName
            // 
            this.lci_userName.Control = this.txt_userName;
            this.lci_userName.Location = new System.Drawing.Point(0, 24);
            this.lci_userName.Name = "lci_userName";
            this.lci_userName.Size = new System.Drawing.Size(300, 24);
            this.lci_userName.TextSize = new System.Drawing.Size(0, 0);
            this.lci_userName.TextVisible = false;
            // 
            // emptySpaceItem_account
            // 
            this.emptySpaceItem_account.AllowHotTrack = false;
            this.emptySpaceItem_account.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem_account.Name = "emptySpaceItem_account";
            this.emptySpaceItem_account.Size = new System.Drawing.Size(300, 63);
            this.emptySpaceItem_account.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_autologin
            // 
            this.lci_autologin.Control = this.chk_autologin;
            this.lci_autologin.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lci_autologin.Location = new System.Drawing.Point(0, 183);
            this.lci_autologin.Name = "lci_autologin";
            this.lci_autologin.Size = new System.Drawing.Size(300, 23);
            this.lci_autologin.TextSize = new System.Drawing.Size(0, 0);
            this.lci_autologin.TextVisible = false;
            // 
            // lci_login
            // 
            this.lci_login.Control = this.btn_login;
            this.lci_login.Location = new System.Drawing.Point(0, 206);
            this.lci_login.Name = "lci_login";
            this.lci_login.Size = new System.Drawing.Size(300, 26);
            this.lci_login.TextSize = new System.Drawing.Size(0, 0);
            this.lci_login.TextVisible = false;
            // 
            // lci_userNameLabel
            // 
            this.lci_userNameLabel.Control = this.lbl_userName;
            this.lci_userNameLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lci_userNameLabel.FillControlToClientArea = false;
            this.lci_userNameLabel.Location = new System.Drawing.Point(0, 0);
            this.lci_userNameLabel.Name = "lci_userNameLabel";
            this.lci_userNameLabel.Size = new System.Drawing.Size(300, 24);
            this.lci_userNameLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lci_userNameLabel.TextVisible = false;
            this.lci_userNameLabel.TrimClientAreaToControl = false;
            // 
            // lci_passwordLabel
            // 
            this.lci_passwordLabel.Control = this.lbl_password;
            this.lci_passwordLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lci_passwordLabel.FillControlToClientArea = false;
            this.lci_passwordLabel.Location = new System.Drawing.Point(0, 48);
            this.lci_passwordLabel.Name = "lci_passwordLabel";
            this.lci_passwordLabel.Size = new System.Drawing.Size(300, 24);
            this.lci_passwordLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lci_passwordLabel.TextVisible = false;
            this.lci_passwordLabel.TrimClientAreaToControl = false;
            // 
            // lci_password
            // 
            this.lci_password.Control = this.txt_passWord;
            this.lci_password.Location = new System.Drawing.Point(0, 72);
            this.lci_password.Name = "lci_password";
            this.lci_password.Size = new System.Drawing.Size(300, 24);
            this.lci_password.TextSize = new System.Drawing.Size(0, 0);
            this.lci_password.TextVisible = false;
            // 
            // lci_account
            // 
            this.lci_account.Control = this.hyperLinkEdit_Account;
            this.lci_account.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lci_account.Location = new System.Drawing.Point(0, 96);
            this.lci_account.Name = "lci_account";
            this.lci_account.Size = new System.Drawing.Size(56, 24);
            this.lci_account.TextSize = new System.Drawing.Size(0, 0);
            this.lci_account.TextVisible = false;
            this.lci_account.TrimClientAreaToControl = false;
            // 
            // lci_proxy
            // 
            this.lci_proxy.Control = this.hyperlabel_proxy;
            this.lci_proxy.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lci_proxy.CustomizationFormText = "lci_account";
            this.lci_proxy.Location = new System.Drawing.Point(56, 96);
            this.lci_proxy.Name = "lci_proxy";
            this.lci_proxy.Size = new System.Drawing.Size(244, 24);
            this.lci_proxy.TextSize = new System.Drawing.Size(0, 0);
            this.lci_proxy.TextVisible = false;
            this.lci_proxy.TrimClientAreaToControl = false;
            // 
            // tabPane1
            // 
            this.tabPane1.Controls.Add(this.tnp_account);
            this.tabPane1.Controls.Add(this.tnp_bindPhone);
            this.tabPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPane1.Location = new System.Drawing.Point(0, 0);
            this.tabPane1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tnp_account,
            this.tnp_bindPhone});
            this.tabPane1.RegularSize = new System.Drawing.Size(320, 282);
            this.tabPane1.SelectedPage = this.tnp_account;
            this.tabPane1.Size = new System.Drawing.Size(320, 282);
            this.tabPane1.TabIndex = 8;
            this.tabPane1.Text = "tabPane1";
            this.tabPane1.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.tabPane1_SelectedPageChanged);
            // 
            // tnp_account
            // 
            this.tnp_account.Caption = "账号登录";
            this.tnp_account.Controls.Add(this.layoutControl_account);
            this.tnp_account.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tnp_account.Name = "tnp_account";
            this.tnp_account.Size = new System.Drawing.Size(320, 252);
            // 
            // tnp_bindPhone
            // 
            this.tnp_bindPhone.Caption = "手机登录";
            this.tnp_bindPhone.Controls.Add(this.layoutControl_phone);
            this.tnp_bindPhone.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tnp_bindPhone.Name = "tnp_bindPhone";
            this.tnp_bindPhone.PageVisible = false;
            this.tnp_bindPhone.Size = new System.Drawing.Size(296, 236);
            // 
            // layoutControl_phone
            // 
            this.layoutControl_phone.AllowCustomization = false;
            this.layoutControl_phone.Controls.Add(this.txt_phone);
            this.layoutControl_phone.Controls.Add(this.btn_sendMsg);
            this.layoutControl_phone.Controls.Add(this.lbl_phone);
            this.layoutControl_phone.Controls.Add(this.chk_autologinPhone);
            this.layoutControl_phone.Controls.Add(this.lbl_verifyCode);
            this.layoutControl_phone.Controls.Add(this.cbbox_area);
            this.layoutControl_phone.Controls.Add(this.txt_verifyCode);
            this.layoutControl_phone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_phone.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_phone.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl_phone.Name = "layoutControl_phone";
            this.layoutControl_phone.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(578, 236, 876, 800);
            this.layoutControl_phone.Root = this.layoutGroup_phone;
            this.layoutControl_phone.Size = new System.Drawing.Size(296, 236);
            this.layoutControl_phone.TabIndex = 8;
            this.layoutControl_phone.Text = "layoutControl_phone";
            // 
            // txt_phone
            // 
            this.txt_phone.CausesValidation = false;
            this.txt_phone.EditValue = Constant.EMPTYSTRING;
            this.txt_phone.Location = new System.Drawing.Point(75, 36);
            this.txt_phone.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txt_phone.Name = "txt_phone";
            this.txt_phone.Properties.Mask.EditMask = Constant.RegexChinaMobile;
            this.txt_phone.Properties.Mask.IgnoreMaskBlank = false;
            this.txt_phone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt_phone.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_phone.Size = new System.Drawing.Size(209, 20);
            this.txt_phone.StyleController = this.layoutControl_phone;
            this.txt_phone.TabIndex = 8;
            // 
            // btn_sendMsg
            // 
            this.btn_sendMsg.Location = new System.Drawing.Point(12, 202);
            this.btn_sendMsg.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btn_sendMsg.Name = "btn_sendMsg";
            this.btn_sendMsg.Size = new System.Drawing.Size(272, 22);
            this.btn_sendMsg.StyleController = this.layoutControl_phone;
            this.btn_sendMsg.TabIndex = 0;
            this.btn_sendMsg.Text = "登录";
            this.btn_sendMsg.Click += new System.EventHandler(this.btn_sendMsg_Click);
            // 
            // lbl_phone
            // 
            this.lbl_phone.Appearance.Options.UseTextOptions = true;
            this.lbl_phone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lbl_phone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_phone.Location = new System.Drawing.Point(12, 12);
            this.lbl_phone.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lbl_phone.Name = "lbl_phone";
            this.lbl_phone.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lbl_phone.ShowLineShadow = false;
            this.lbl_phone.Size = new System.Drawing.Size(272, 20);
            this.lbl_phone.StyleController = this.layoutControl_phone;
            this.lbl_phone.TabIndex = 4;
            this.lbl_phone.Text = "手机号";
            // 
            // chk_autologinPhone
            // 
            this.chk_autologinPhone.AutoSizeInLayoutControl = true;
            this.chk_autologinPhone.EditValue = true;
            this.chk_autologinPhone.Location = new System.Drawing.Point(113, 179);
            this.chk_autologinPhone.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.chk_autologinPhone.Name = "chk_autologinPhone";
            this.chk_autologinPhone.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_autologinPhone.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.chk_autologinPhone.Properties.AutoWidth = true;
            this.chk_autologinPhone.Properties.Caption = "自动登录";
            this.chk_autologinPhone.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            this.chk_autologinPhone.Size = new System.Drawing.Size(70, 19);
            this.chk_autologinPhone.StyleController = this.layoutControl_phone;
            this.chk_autologinPhone.TabIndex = 6;
            this.chk_autologinPhone.Visible = false;
            // 
            // lbl_verifyCode
            // 
            this.lbl_verifyCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbl_verifyCode.Location = new System.Drawing.Point(12, 60);
            this.lbl_verifyCode.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lbl_verifyCode.Name = "lbl_verifyCode";
            this.lbl_verifyCode.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lbl_verifyCode.Size = new System.Drawing.Size(272, 20);
            this.lbl_verifyCode.StyleController = this.layoutControl_phone;
            this.lbl_verifyCode.TabIndex = 5;
            this.lbl_verifyCode.Text = "验证码";
            // 
            // cbbox_area
            // 
            this.cbbox_area.EditValue = "+86";
            this.cbbox_area.Location = new System.Drawing.Point(12, 36);
            this.cbbox_area.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbbox_area.Name = "cbbox_area";
            this.cbbox_area.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbox_area.Properties.Items.AddRange(new object[] {
            "+86",
            "+852",
            "+886",
            "+853"});
            this.cbbox_area.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbox_area.Size = new System.Drawing.Size(59, 20);
            this.cbbox_area.StyleController = this.layoutControl_phone;
            this.cbbox_area.TabIndex = 7;
            this.cbbox_area.SelectedIndexChanged += new System.EventHandler(this.cbbox_area_SelectedIndexChanged);
            // 
            // txt_verifyCode
            // 
            this.txt_verifyCode.Location = new System.Drawing.Point(12, 84);
            this.txt_verifyCode.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txt_verifyCode.Name = "txt_verifyCode";
            this.txt_verifyCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, Config.GetVeificationCodeText, -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txt_verifyCode.Properties.ContextImageOptions.SvgImage = global::JaldeRix.Properties.Resources.verifycode;
            this.txt_verifyCode.Properties.UseSystemPasswordChar = true;
            this.txt_verifyCode.Size = new System.Drawing.Size(272, 21);
            this.txt_verifyCode.StyleController = this.layoutControl_phone;
            this.txt_verifyCode.TabIndex = 3;
            this.txt_verifyCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_verifyCode_ButtonClick);
            // 
            // layoutGroup_phone
            // 
            this.layoutGroup_phone.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutGroup_phone.GroupBordersVisible = false;
            this.layoutGroup_phone.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_verifyCodeLabel,
            this.lci_phoneLabel,
            this.lci_sendMsg,
            this.lci_area,
            this.emptySpaceItem_phone,
            this.lci_autologinPhone,
            this.lci_verifyCode,
            this.lci_phone});
            this.layoutGroup_phone.Name = "layoutGroup_phone";
            this.layoutGroup_phone.Size = new System.Drawing.Size(296, 236);
            // 
            // lci_verifyCodeLabel
            // 
            this.lci_verifyCodeLabel.Control = this.lbl_verifyCode;
            this.lci_verifyCodeLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lci_verifyCodeLabel.FillControlToClientArea = false;
            this.lci_verifyCodeLabel.Location = new System.Drawing.Point(0, 48);
            this.lci_verifyCodeLabel.Name = "lci_verifyCodeLabel";
            this.lci_verifyCodeLabel.Size = new System.Drawing.Size(276, 24);
            this.lci_verifyCodeLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lci_verifyCodeLabel.TextVisible = false;
            this.lci_verifyCodeLabel.TrimClientAreaToControl = false;
            // 
            // lci_phoneLabel
            // 
            this.lci_phoneLabel.Control = this.lbl_phone;
            this.lci_phoneLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lci_phoneLabel.FillControlToClientArea = false;
            this.lci_phoneLabel.Location = new System.Drawing.Point(0, 0);
            this.lci_phoneLabel.Name = "lci_phoneLabel";
            this.lci_phoneLabel.Size = new System.Drawing.Size(276, 24);
            this.lci_phoneLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lci_phoneLabel.TextVisible = false;
            this.lci_phoneLabel.TrimClientAreaToControl = false;
            // 
            // lci_sendMsg
            // 
            this.lci_sendMsg.Control = this.btn_sendMsg;
            this.lci_sendMsg.Location = new System.Drawing.Point(0, 190);
            this.lci_sendMsg.Name = "lci_sendMsg";
            this.lci_sendMsg.Size = new System.Drawing.Size(276, 26);
            this.lci_sendMsg.TextSize = new System.Drawing.Size(0, 0);
            this.lci_sendMsg.TextVisible = false;
            // 
            // lci_area
            // 
            this.lci_area.Control = this.cbbox_area;
            this.lci_area.Location = new System.Drawing.Point(0, 24);
            this.lci_area.MaxSize = new System.Drawing.Size(63, 24);
            this.lci_area.MinSize = new System.Drawing.Size(63, 24);
            this.lci_area.Name = "lci_area";
            this.lci_area.Size = new System.Drawing.Size(63, 24);
            this.lci_area.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_area.TextSize = new System.Drawing.Size(0, 0);
            this.lci_area.TextVisible = false;
            // 
            // emptySpaceItem_phone
            // 
            this.emptySpaceItem_phone.AllowHotTrack = false;
            this.emptySpaceItem_phone.Location = new System.Drawing.Point(0, 97);
            this.emptySpaceItem_phone.Name = "emptySpaceItem_phone";
            this.emptySpaceItem_phone.Size = new System.Drawing.Size(276, 70);
            this.emptySpaceItem_phone.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_autologinPhone
            // 
            this.lci_autologinPhone.Control = this.chk_autologinPhone;
            this.lci_autologinPhone.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lci_autologinPhone.Location = new System.Drawing.Point(0, 167);
            this.lci_autologinPhone.Name = "lci_autologinPhone";
            this.lci_autologinPhone.Size = new System.Drawing.Size(276, 23);
            this.lci_autologinPhone.TextSize = new System.Drawing.Size(0, 0);
            this.lci_autologinPhone.TextVisible = false;
            this.lci_autologinPhone.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lci_verifyCode
            // 
            this.lci_verifyCode.Control = this.txt_verifyCode;
            this.lci_verifyCode.Location = new System.Drawing.Point(0, 72);
            this.lci_verifyCode.Name = "lci_verifyCode";
            this.lci_verifyCode.Size = new System.Drawing.Size(276, 25);
            this.lci_verifyCode.TextSize = new System.Drawing.Size(0, 0);
            this.lci_verifyCode.TextVisible = false;
            // 
            // lci_phone
            // 
            this.lci_phone.Control = this.txt_phone;
            this.lci_phone.Location = new System.Drawing.Point(63, 24);
            this.lci_phone.Name = "lci_phone";
            this.lci_phone.Size = new System.Drawing.Size(213, 24);
            this.lci_phone.TextSize = new System.Drawing.Size(0, 0);
            this.lci_phone.TextVisible = false;
            // 
            // layoutControl_main
            // 
            this.layoutControl_main.AllowCustomization = false;
            this.layoutControl_main.Controls.Add(this.pl_content);
            this.layoutControl_main.Controls.Add(this.pictureBox_logo);
            this.layoutControl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_main.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl_main.Name = "layoutControl_main";
            this.layoutControl_main.Root = this.layoutGroup_main;
            this.layoutControl_main.Size = new System.Drawing.Size(481, 306);
            this.layoutControl_main.TabIndex = 9;
            this.layoutControl_main.Text = "layoutControl_main";
            // 
            // pl_content
            // 
            this.pl_content.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pl_content.Controls.Add(this.tabPane1);
            this.pl_content.Location = new System.Drawing.Point(149, 12);
            this.pl_content.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pl_content.Name = "pl_content";
            this.pl_content.Size = new System.Drawing.Size(320, 282);
            this.pl_content.TabIndex = 10;
            this.pl_content.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.Pl_content_ControlRemoved);
            // 
            // pictureBox_logo
            // 
            this.pictureBox_logo.Image = global::JaldeRix.Properties.Resources.login_logo;
            this.pictureBox_logo.Location = new System.Drawing.Point(19, 19);
            this.pictureBox_logo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.Size = new System.Drawing.Size(119, 268);
            this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_logo.TabIndex = 9;
            this.pictureBox_logo.TabStop = false;
            // 
            // layoutGroup_main
            // 
            this.layoutGroup_main.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutGroup_main.GroupBordersVisible = false;
            this.layoutGroup_main.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_logo,
            this.lci_content});
            this.layoutGroup_main.Name = "layoutGroup_main";
            this.layoutGroup_main.Size = new System.Drawing.Size(481, 306);
            this.layoutGroup_main.TextVisible = false;
            // 
            // lci_logo
            // 
            this.lci_logo.Control = this.pictureBox_logo;
            this.lci_logo.Location = new System.Drawing.Point(0, 0);
            this.lci_logo.Name = "lci_logo";
            this.lci_logo.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 9, 9, 9);
            this.lci_logo.Size = new System.Drawing.Size(137, 286);
            this.lci_logo.TextSize = new System.Drawing.Size(0, 0);
            this.lci_logo.TextVisible = false;
            // 
            // lci_content
            // 
            this.lci_content.Control = this.pl_content;
            this.lci_content.Location = new System.Drawing.Point(137, 0);
            this.lci_content.Name = "lci_content";
            this.lci_content.Size = new System.Drawing.Size(324, 286);
            this.lci_content.TextSize = new System.Drawing.Size(0, 0);
            this.lci_content.TextVisible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EVRIVOLogin
            // 
            this.AcceptButton = this.btn_login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 306);
            this.Controls.Add(this.layoutControl_main);
            this.DoubleBuffered = true;
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.ShowIcon = false;
            this.LookAndFeel.SkinName = "Office 2019 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EVRIVOLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.EVRIVOLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_account)).EndInit();
            this.layoutControl_account.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_passWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_autologin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_userName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_account)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_userName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_account)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_autologin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_login)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_userNameLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_passwordLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_password)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_account)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_proxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            this.tnp_account.ResumeLayout(false);
            this.tnp_bindPhone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_phone)).EndInit();
            this.layoutControl_phone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_phone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_autologinPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbox_area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_verifyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_verifyCodeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_phoneLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_sendMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_area)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_autologinPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_verifyCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_main)).EndInit();
            this.layoutControl_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pl_content)).EndInit();
            this.pl_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroup_main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_content)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tnp_account;
        /// <summary>
        /// The phone login page; PageVisible false in InitializeComponent keeps it hidden.
        /// </summary>
        private DevExpress.XtraBars.Navigation.TabNavigationPage tnp_bindPhone;
        private DevExpress.XtraBars.Navigation.TabPane tabPane1;
        /// <summary>
        /// Its first button requests the SMS code and also shows the countdown caption.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit txt_verifyCode;
        private DevExpress.XtraEditors.CheckEdit chk_autologin;
        private DevExpress.XtraEditors.CheckEdit chk_autologinPhone;
        /// <summary>
        /// The item order +86, +852, +886, +853 must match the indexes the phone handlers switch
        /// on.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbbox_area;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlabel_proxy;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperLinkEdit_Account;
        private DevExpress.XtraEditors.LabelControl lbl_userName;
        private DevExpress.XtraEditors.LabelControl lbl_password;
        private DevExpress.XtraEditors.LabelControl lbl_phone;
        private DevExpress.XtraEditors.LabelControl lbl_verifyCode;
        private DevExpress.XtraEditors.SimpleButton btn_login;
        private DevExpress.XtraEditors.SimpleButton btn_sendMsg;
        private DevExpress.XtraEditors.TextEdit txt_userName;
        private DevExpress.XtraEditors.TextEdit txt_passWord;
        private DevExpress.XtraEditors.TextEdit txt_phone;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_phone;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_account;
        private DevExpress.XtraLayout.LayoutControl layoutControl_account;
        private DevExpress.XtraLayout.LayoutControl layoutControl_main;
        private DevExpress.XtraLayout.LayoutControl layoutControl_phone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroup_phone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroup_account;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroup_main;
        private DevExpress.XtraLayout.LayoutControlItem lci_userName;
        private DevExpress.XtraLayout.LayoutControlItem lci_passwordLabel;
        private DevExpress.XtraLayout.LayoutControlItem lci_password;
        private DevExpress.XtraLayout.LayoutControlItem lci_autologin;
        private DevExpress.XtraLayout.LayoutControlItem lci_login;
        private DevExpress.XtraLayout.LayoutControlItem lci_userNameLabel;
        private DevExpress.XtraLayout.LayoutControlItem lci_area;
        private DevExpress.XtraLayout.LayoutControlItem lci_account;
        private DevExpress.XtraLayout.LayoutControlItem lci_autologinPhone;
        private DevExpress.XtraLayout.LayoutControlItem lci_phone;
        private DevExpress.XtraLayout.LayoutControlItem lci_phoneLabel;
        private DevExpress.XtraLayout.LayoutControlItem lci_sendMsg;
        private DevExpress.XtraLayout.LayoutControlItem lci_logo;
        private DevExpress.XtraLayout.LayoutControlItem lci_proxy;
        private DevExpress.XtraLayout.LayoutControlItem lci_verifyCode;
        private DevExpress.XtraLayout.LayoutControlItem lci_verifyCodeLabel;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        /// <summary>
        /// Ticks every 1000 ms once an SMS has been requested and drives timer1_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Holds either tabPane1 or proxyView, swapped by the proxy link and ControlRemoved
        /// handlers.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pl_content;
        private DevExpress.XtraLayout.LayoutControlItem lci_content;
    }
}
