/*
 * Hosts a COM add-in that registers itself for the host spreadsheet application and builds a
 * ribbon tab. Every label, image, visibility and enabled state on that tab is answered by
 * callbacks that read _controlsDic. Clicks are dispatched to indicator dialogs, sheet refreshes
 * and comment maintenance. OnConnection wraps the host application object and stores it in
 * Basis.ExcelApp, which the other methods read. OnStartupComplete logs host details, loads local
 * configuration, queues a background auto-login and schedules a one-time UI warm-up. Login state
 * lives in Basis.EVRIVOBaseUsername and Basis.EVRIVOBaseToken, and the login, logout and
 * auth-reset paths each rebuild the login controls and invalidate the ribbon so Office asks the
 * callbacks again.
 */
using App.Text;
using StringTable = App.Text.StringTable;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using NetOffice.OfficeApi;
using NetOffice.Tools;
using NetOffice.VBIDEApi;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Excel = NetOffice.ExcelApi;
using GalmeDor;
using ElveMex;
using EvroRel;
using JaldeRix.Commons;
using LanvoVia;
using BrabeLia;
using JaldeRix;
using JaldeRix.Views;

namespace DataProExcelAddin
{
    /// <summary>
    /// Excel COM插件主类
    /// </summary>
    [ComVisible(true)]
    [ProgId("Addin.EVRIVO.DataPro.Connect.1")]
    [Guid("CEC602F7-4D92-48FC-BFA4-E3EC0CD0DD6C")]
    public class EVRIVODataProTab : IDTExtensibility2, IRibbonExtensibility
    {

        /// <summary>
        /// Static, so the handle stored by DataPro_OnLoad is shared by every instance of this
        /// class. It stays null until Office loads the ribbon, which is why RefreshLoginView uses
        /// ?. while the click handlers call it directly.
        /// </summary>
        private static IRibbonUI _ribbon;

        /// <summary>
        /// Starts at 0 and is swapped to 1 once; nothing resets it, so the background login is
        /// queued at most once per instance.
        /// </summary>
        private int _authLoadState = 0;

        #region 语言相关
        /// <summary>
        /// Set by LoadLanguage, or on failure taken from Basis.EVRIVOBaseLang; T, CheckManual and
        /// RunUpgrade check it for null before use.
        /// </summary>
        private LangMan _lang;

        /// <summary>
        /// 界面程序集NetSkin初始化状态
        /// </summary>
        private bool _isSkinApplied = false;

        /// <summary>
        /// Latch for WarmupAddinUiShellLater in the same style as _authLoadState: once swapped from
        /// 0 to 1 it is never reset, so the warm-up timer is created at most once per instance.
        /// </summary>
        private int _warmupState = 0;

        #endregion

        #region  COM程序接口
        /// <summary>
        /// Excel程序句柄
        /// </summary>
        private Excel.Application m_CurrExApp;

        /// <summary>
        /// 控件标签文本等的集合。
        /// </summary>
        private Dictionary<string, RibbonControlInfo> _controlsDic = new Dictionary<string, RibbonControlInfo>();

        /// <summary>
        /// 全局插件属性对象。
        /// </summary>
        PluginData PluginAttrObj { get; set; }
        #endregion

        #region 首次加载的处理
        /// <summary>
        /// Invoked by COM registration with the class type. It writes the class's CLSID subkeys,
        /// the ProgId mapping and the per-user add-in entry that lets the host load the add-in.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterFunction(Type type)
        {
            try
            {
                // Only its CodeBase is used, as the value written under the in-process server key.
                var dll = Assembly.GetAssembly(typeof(EVRIVODataProTab));
                //注册程序集

                var oKey = Registry.ClassesRoot.CreateSubKey(StringTable.ClsidKeyPrefix() + type.GUID.ToString().ToUpper() + StringTable.InprocServerKeySuffix());
                // oKey points at the key built from the prefix, the upper-cased GUID and the
                // suffix; UnregisterFunction builds its paths with the same prefix and casing, so
                // both address the same keys.
                oKey.SetValue(StringTable.CodeBaseValueName(), dll.CodeBase);
                oKey.Close();

                // Only the existence of this key matters; no value is written to it.
                Registry.ClassesRoot.CreateSubKey(StringTable.ClsidKeyPrefix() + type.GUID.ToString().ToUpper() + StringTable.ProgrammableKeySuffix());

                oKey = Registry.ClassesRoot.CreateSubKey(StringTable.ProgIdClsidKeyPath());
                // A null result, whether the default value is absent or not a string, triggers the
                // write below. An existing value, even one holding another CLSID, is left as it
                // is.
                var clsIDStr = oKey.GetValue(StringTable.EmptyText()) as string; //设置当前新建项键的默认值
                                                                                  //若注册表中未登记，则写注册表信息，供office程序载入本插件
                if (clsIDStr == null)
                {
                    oKey.SetValue(StringTable.EmptyText(), StringTable.AddinClsid());
                }
                oKey.Close();

                //在注册表中登记加载项信息，Office打开即运行本插件
                var regKey = Registry.CurrentUser.CreateSubKey(AddInKeyPath + ExcelToolProgId);
                // LoadBehavior 3 makes Office load the add-in at startup. The key is under
                // CurrentUser, so only the registering user gets the entry; the description and
                // friendly name come from the static fields below.
                regKey.SetValue(StringTable.LoadBehaviorValueName(), 3);
                regKey.SetValue(StringTable.DescriptionValueName(), ExcelToolDescription);
                regKey.SetValue(StringTable.FriendlyNameValueName(), ExcelToolFriendName);
                regKey.Close();

            }
            catch (Exception e)
            {
                // Any registry failure, such as missing rights on ClassesRoot, ends in this
                // message box instead of an exception. Keys written before the failure remain.
                string devMsg = string.Format(StringTable.ErrorDetailFormat(), e.Message, Environment.NewLine);
                MessageBox.Show(
                    StringTable.RegistrationErrorMessage() + devMsg, StringTable.RegisterErrorTitle() + ExcelToolProgId,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the Programmable subkey and the per-user add-in key. The false argument means a
        /// key that is already gone raises no error, so unregistering twice only repeats the
        /// deletes.
        /// </summary>
        [ComUnregisterFunction]
        public static void UnregisterFunction(Type type)
        {
            try
            {
                Registry.ClassesRoot.DeleteSubKey(StringTable.ClsidKeyPrefix() + type.GUID.ToString().ToUpper() + StringTable.ProgrammableKeySuffix(), false);
                Registry.CurrentUser.DeleteSubKey(AddInKeyPath + ExcelToolProgId, false);
            }
            catch (Exception e)
            {
                string devMsg = string.Format(StringTable.ErrorDetailFormat(), e.Message, Environment.NewLine);
                MessageBox.Show(
                    StringTable.RegistrationErrorMessage() + devMsg, StringTable.UnregisterErrorTitle() + ExcelToolProgId,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Read from StringTable in static initializers, so the static registration methods can use
        /// them without an instance.
        /// </summary>
        private static readonly string ExcelToolFriendName = StringTable.FriendlyName();
        private static readonly string ExcelToolDescription = StringTable.Description();
        private static readonly string AddInKeyPath = StringTable.AddInKeyPath();
        private static readonly string ExcelToolProgId = StringTable.ProgId();

        /// <summary>
        /// Derived from the default look-and-feel; SkinnedLook switches it to its own skin on first
        /// use, and every XtraMessageBox in this class is given it.
        /// </summary>
        private UserLookAndFeel _UserLF = new UserLookAndFeel(UserLookAndFeel.Default);

        /// <summary>
        /// Runs when COM creates the add-in, before OnConnection, so Basis.ExcelApp is not set yet
        /// here; only paths, ribbon state, language and the auth subscription are prepared.
        /// </summary>
        public EVRIVODataProTab()
        {
            AntdUI.Config.ShowInWindow = true;//启用窗口内展示弹窗

            // AddInDir is the folder holding this assembly and BaseDir is its parent:
            // C:\X\Addin\DataPro.dll gives AddInDir C:\X\Addin and BaseDir C:\X. CheckManual
            // builds its path from AddInDir, so this has to run before ResetControlLabels.
            Basis.AddInDir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Basis.BaseDir = new DirectoryInfo(System.IO.Path.GetDirectoryName(Basis.AddInDir)).FullName;
            // True when the host executable's name, without extension, equals
            // StringTable.EtProcessName(). It decides later whether the function button depends on
            // VBE access.
            Basis.IsET = System.IO.Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName) == StringTable.EtProcessName();

            // Must come first: UpdateLangBtn, ResetControlLabels and UpdateEvrivoBaseUserLogin all
            // index _controlsDic and would throw on an empty dictionary.
            InitializeRibbonUI();

            LoadLanguage();

            // The language buttons can only be updated after LoadLanguage. If reading the language
            // failed, _lang is the shared language Basis already holds.
            this.UpdateLangBtn(_lang.Lang);

            // Labels are translated through T, which uses _lang, so this follows LoadLanguage.
            ResetControlLabels();

            // The background login has not run yet, so this shows the login group unless Basis
            // already holds both a username and a token. LoadAuthAndRefreshLoginView runs it again
            // once the login attempt ends.
            UpdateEvrivoBaseUserLogin();

            // An auth change raised through Basis clears the stored login and shows the message it
            // carries.
            Basis.AuthChanged += RefreshAuth;

            JaldeRix.Commons.BaseLocalization.Register();
        }

        #region IDTExtensibility2 接口实现
        public void OnAddInsUpdate(ref Array custom)
        {
        }

        /// <summary>
        /// Called when the host starts to close; it releases the shared language object and the
        /// application wrapper.
        /// </summary>
        public void OnBeginShutdown(ref Array custom)
        {
            ReleaseAtShutdown();
        }

        /// <summary>
        /// 加载插件，获取Excel程序对象。
        /// </summary>
        /// <param name="Application"></param>
        /// <param name="ConnectMode"></param>
        /// <param name="AddInInst"></param>
        /// <param name="custom"></param>
        public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            // Application is the host's COM application object, handed over by Office on load.
            NewAddinIntance(Application);
        }

        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
        }

        /// <summary>
        /// 程序启动完成。
        /// </summary>
        /// <param name="custom"></param>
        public void OnStartupComplete(ref Array custom)
        {
            // Runs after the host has finished loading, so the Basis.ExcelApp set in OnConnection
            // can be queried for version and product code.
            StartAddInFirstWork();
        }

        /// <summary>
        /// Wraps the raw COM object in a NetOffice Excel.Application and publishes it as
        /// Basis.ExcelApp, which every ribbon action reads. If wrapping throws, the error is shown,
        /// m_CurrExApp stays null and Basis.ExcelApp keeps its earlier value.
        /// </summary>
        private void NewAddinIntance(object Application = null)
        {
            try
            {
                m_CurrExApp = new Excel.Application(null, Application);
                Basis.ExcelApp = m_CurrExApp;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(StringTable.AddinErrorFormat(), Environment.NewLine, ex.Message), ExcelToolProgId, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both are null-checked with ?., so shutting down after a failed connection does not throw
        /// here. Any other failure is shown rather than passed back to the host.
        /// </summary>
        private void ReleaseAtShutdown()
        {
            try
            {
                GalmeDor.GlobalLangSetting.mmfLang?.Dispose();
                m_CurrExApp?.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(StringTable.AddinErrorFormat(), Environment.NewLine, ex.Message), ExcelToolProgId, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Four steps, with the first two guarded separately so one failing does not stop the next:
        /// host logging, local config, the queued login, then the warm-up.
        /// </summary>
        private void StartAddInFirstWork()
        {
            //失败时，不应该影响插件核心功能的使用。                      
            try
            {
                LogUtil.Info(StringTable.StartupLogTag(), string.Format(StringTable.StartupInfoFormat(), StringTable.AddinVersion(), Basis.IsET, Environment.Is64BitProcess, Environment.Is64BitOperatingSystem));

                // ProductCode is a GUID in braces; TrimStart and TrimEnd remove them, so {ABC} is
                // logged as ABC. Reading it needs Basis.ExcelApp, and a null there lands in the
                // catch below.
                var msg = string.Format(StringTable.HostInfoFormat(), Basis.ExcelApp.Version, Basis.IsET, Basis.ExcelApp.ProductCode.TrimStart('{').TrimEnd('}'), System.Environment.Is64BitProcess, Environment.Is64BitOperatingSystem);
                LogUtil.Info(StringTable.HostLogTag(), msg);

            }
            catch (Exception ex)
            {
                LogUtil.Error(StringTable.StartupLogTag(), ex);
            }

            try
            {
                // If reading the local configuration throws, the catch logs the expected file path
                // and puts ProLocalConfig.CreateDefault() in Basis.LocalConf. A read failure
                // therefore still leaves a default configuration for ResetExtraCfg and the
                // dialogs.
                Basis.LocalConf = ProLocalConfigService.LocalConfig.Current;
                LogUtil.Info(StringTable.ConfigLogTag(), StringTable.ConfigLoadedMessage());

            }
            catch (Exception ex)
            {
                // The path under LocalApplicationData is built only for the warning text; nothing
                // here opens that file.
                var configFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.ConfigFileName());
                LogUtil.Warn(StringTable.ConfigLogTag(), string.Format(StringTable.ConfigLoadFailedFormat(), configFileName, ex.Message));
                Basis.LocalConf = ProLocalConfig.CreateDefault();
            }

            // 线程池任务中加载登录认证
            LoadAuthInBackground();

            // 低优先级预热WorkForm，主要处理第一次使用时耗时的问题
            WarmupAddinUiShellLater();
        }

        /// <summary>
        /// 延迟预热插件WorkForm，避免首次打开数据功能时同步构建导航界面。
        /// </summary>
        private void WarmupAddinUiShellLater()
        {
            // Only the first caller swaps 0 to 1 and goes on; every later call sees 1 and returns.
            if (Interlocked.CompareExchange(ref _warmupState, 1, 0) != 0)
            {
                return;
            }

            // A Windows Forms timer raises Tick on the thread that created it, here the host's UI
            // thread, so WarmupUiShell builds its controls there and not on a worker.
            System.Windows.Forms.Timer warmupTimer = new System.Windows.Forms.Timer();
            // The warm-up runs on the first tick, about 100 ms after Start.
            warmupTimer.Interval = 100;
            warmupTimer.Tick += (s, e) =>
            {
                // Stopping and disposing on the first tick makes the timer fire once. The lambda
                // captures warmupTimer so it can dispose itself.
                warmupTimer.Stop();
                warmupTimer.Dispose();

                try
                {
                    // A failure only logs a warning and leaves the rest of the add-in usable.
                    EVRIVOBaseForm.WarmupUiShell();
                    LogUtil.Info(StringTable.WarmupLogTag(), StringTable.WarmupDone());
                }
                catch (Exception ex)
                {
                    LogUtil.Warn(StringTable.WarmupLogTag(), string.Format(StringTable.WarmupFailedFormat(), ex.Message));
                }
            };
            warmupTimer.Start();
        }

        private void LoadAuthInBackground()
        {
            // This guards against queuing the background login more than once. _authLoadState is
            // used only as this latch.
            if (Interlocked.CompareExchange(ref _authLoadState, 1, 0) != 0)
            {
                return;
            }
            // LoadAuthAndRefreshLoginView runs on a thread-pool thread, so the login call inside
            // LoadAuth does not block the host during startup.
            ThreadPool.QueueUserWorkItem(LoadAuthAndRefreshLoginView);
        }

        /// <summary>
        /// 后台线程处理
        /// </summary>
        private void LoadAuthAndRefreshLoginView(object state)
        {
            try
            {
                LoadAuth();
            }
            catch (Exception ex)
            {
                LogUtil.Warn(StringTable.AuthLogTag(), string.Format(StringTable.AuthLoadFailedFormat(), ex.Message));
            }
            RefreshLoginView();
        }
        #endregion

        /// <summary>
        /// Attached to DataTransferEvent of the indicator, restore and function forms. strErr is
        /// ignored, and any raise logs the user out through UpdateLoginState.
        /// </summary>
        public void AuthChangedEvent(string strErr)
        {
            UpdateLoginState();
        }

        /// <summary>
        /// Handler for Basis.AuthChanged. It clears caches, options and the stored login, then
        /// shows strErr as a warning with the skinned look.
        /// </summary>
        public void RefreshAuth(string strErr)
        {
            ClearAuthState();
            XtraMessageBox.Show(SkinnedLook(), strErr, T(StringTable.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Applies the skin only on the first call. _isSkinApplied keeps SetSkinStyle from running
        /// again for each later message box.
        /// </summary>
        private UserLookAndFeel SkinnedLook()
        {
            if (!this._isSkinApplied)
            {
                this._UserLF.UseDefaultLookAndFeel = false;
                this._UserLF.SetSkinStyle(StringTable.SkinName());
                this._isSkinApplied = true;
            }

            return this._UserLF;
        }

        /// <summary>
        /// Called from the background login thread. It rebuilds the login controls and invalidates
        /// the ribbon if one is loaded; failures are logged instead of thrown.
        /// </summary>
        private void RefreshLoginView()
        {
            try
            {
                UpdateEvrivoBaseUserLogin();
                _ribbon?.Invalidate();
            }
            catch (Exception ex)
            {
                LogUtil.Warn(StringTable.LoginLogTag(), string.Format(StringTable.RefreshLoginFailedFormat(), ex.Message));
            }
        }

        #region Ribbon XML and Label
        /// <summary>
        /// 功能区加载完成时调用。
        /// </summary>
        /// <param name="ribbonUI"></param>
        public void DataPro_OnLoad(IRibbonUI ribbonUI)
        {
            // Stored first, so the Invalidate calls made later by the login, logout and language
            // paths have a target.
            _ribbon = ribbonUI;

            // The update check sleeps 2000 ms before doing any work, so it runs on its own thread
            // instead of holding up the ribbon load. The thread is not marked as background.
            Thread t = new Thread(new ThreadStart(CheckIfUpdateAvailable));
            t.Start();

            // When Basis.IsET is true this sets the function button's Visible entry, which
            // EVRIVOGetVisible reports when Office asks.
            SetVBEButtonVisible();

        }

        /// <summary>
        /// Office calls this for the ribbon XML; the same XML is returned for every ribbonID.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            return GetResourceString(StringTable.RibbonResourceName());
        }

        #region 按钮动作

        /// <summary>
        /// The about dialog is modal, and its OpenCommitLogAfterClose flag is read only after it
        /// closes. The commit log therefore opens after the about dialog, not over it.
        /// </summary>
        public void EVRIVOBtnAboutClick(IRibbonControl ribbonControl)
        {
            var about = new EVRIVOAbout(this._lang);
            about.ShowDialog();
            if (about.OpenCommitLogAfterClose)
            {
                EVRIVOCommitLog viewCommit = new EVRIVOCommitLog();
                viewCommit.ShowDialog();
            }
        }

        /// <summary>
        /// If the chosen language differs from the one saved in the ini file, the user is logged
        /// out before the new value is saved. Choosing the saved language skips the logout but
        /// still saves and reloads.
        /// </summary>
        public void EVRIVOBtnChineseClick(IRibbonControl ribbonControl)
        {
            if (IsLangChanged(LANG_TYPE.ZH_CN))
            {
                OnLogoutEvent();
            }
            this.UpdateLangValue(LANG_TYPE.ZH_CN);
        }
        /// <summary>
        /// Same flow as the Chinese button, with EN_US.
        /// </summary>
        public void EVRIVOBtnEnglishClick(IRibbonControl ribbonControl)
        {
            if (IsLangChanged(LANG_TYPE.EN_US))
            {
                OnLogoutEvent();
            }
            this.UpdateLangValue(LANG_TYPE.EN_US);
        }

        public void EVRIVOBtnInfoClick(IRibbonControl ribbonControl)
        {

        }

        /// <summary>
        /// Passing true makes CheckManual open the manual for the current language with
        /// Process.Start.
        /// </summary>
        public void EVRIVOBtnManualClick(IRibbonControl ribbonControl)
        {
            this.CheckManual(true);
        }

        /// <summary>
        /// Shared click callback for most buttons. A workbook is added when none is open, so
        /// actions that read ActiveWorkbook or ActiveSheet have one to work on. Login and upgrade
        /// are handled before any token check; every other id goes through RunLoggedInAction.
        /// </summary>
        public void EVRIVOClickOnAction(IRibbonControl ribbonControl)
        {
            if (Basis.ExcelApp.Workbooks.Count == 0)
            {
                Basis.ExcelApp.Workbooks.Add();
            }

            if (ribbonControl.Id == StringTable.IdLogin())
            {
                LoginClickEvent();
            }
            else if (ribbonControl.Id == StringTable.IdUpgrade())
            {
                RunUpgrade();
            }
            else
            {
                RunLoggedInAction(ribbonControl.Id);
            }
        }

        public void EVRIVOClickOnActionLogout(IRibbonControl ribbonControl)
        {
            OnLogoutEvent();
        }

        /// <summary>
        /// getEnabled callback. It returns the stored flag, for example false for the edit-selected
        /// button as set in InitializeRibbonUI.
        /// </summary>
        public bool EVRIVOGetEnabled(IRibbonControl ribbonControl)
        {
            return _controlsDic[ribbonControl.Id].Enabled;
        }

        /// <summary>
        /// getImage callback. It compares the id with each StringTable id in turn and returns the
        /// bitmap of the first match. Several ids share one image, and an id that matches none gets
        /// null.
        /// </summary>
        public Bitmap EVRIVOGetImage(IRibbonControl ribbonControl)
        {
            string id = ribbonControl.Id;
            if (id == null)
                return null;

            if (id == StringTable.IdChinese())
                return DataProExcelAddin.Properties.Resources.ImgChinese;
            if (id == StringTable.IdEnglish())
                return DataProExcelAddin.Properties.Resources.ImgEnglish;
            if (id == StringTable.IdLogin())
                return DataProExcelAddin.Properties.Resources.ImgLogin;
            if (id == StringTable.IdLogout())
                return DataProExcelAddin.Properties.Resources.ImgLogout;
            if (id == StringTable.IdIndicator())
                return DataProExcelAddin.Properties.Resources.ImgIndicator;
            if (id == StringTable.IdIndicatorExtra())
                return DataProExcelAddin.Properties.Resources.ImgIndicator;
            if (id == StringTable.IdIndicatorEdit())
                return DataProExcelAddin.Properties.Resources.ImgIndicatorEdit;
            if (id == StringTable.IdEditSelected())
                return DataProExcelAddin.Properties.Resources.ImgEditSelected;
            if (id == StringTable.IdRefreshSheet())
                return DataProExcelAddin.Properties.Resources.ImgRefreshSheet;
            if (id == StringTable.IdAbout())
                return DataProExcelAddin.Properties.Resources.ImgAbout;
            if (id == StringTable.IdManualButton())
                return DataProExcelAddin.Properties.Resources.ImgManual;
            // The language menu image follows the shared language: Pick selects the Chinese or the
            // English bitmap according to Basis.EVRIVOBaseLang.Lang.
            if (id == StringTable.IdLanguage())
                return Basis.EVRIVOBaseLang.Lang.Pick(DataProExcelAddin.Properties.Resources.ImgChinese, DataProExcelAddin.Properties.Resources.ImgEnglish);
            if (id == StringTable.IdHelp())
                return DataProExcelAddin.Properties.Resources.ImgHelp;
            if (id == StringTable.IdHelpLarge())
                return DataProExcelAddin.Properties.Resources.ImgHelp;
            if (id == StringTable.IdRefreshSheetLarge())
                return DataProExcelAddin.Properties.Resources.ImgRefreshSheetLarge;
            if (id == StringTable.IdRefreshAll())
                return DataProExcelAddin.Properties.Resources.ImgRefreshAll;
            if (id == StringTable.IdRefreshSelected())
                return DataProExcelAddin.Properties.Resources.ImgRefreshSelected;
            if (id == StringTable.IdUpgrade())
                return DataProExcelAddin.Properties.Resources.ImgUpgrade;
            if (id == StringTable.IdOptions())
                return DataProExcelAddin.Properties.Resources.ImgOptions;
            if (id == StringTable.IdHint())
                return DataProExcelAddin.Properties.Resources.ImgHint;
            if (id == StringTable.IdFunction())
                return DataProExcelAddin.Properties.Resources.ImgFunction;
            if (id == StringTable.IdAnnouncement())
                return DataProExcelAddin.Properties.Resources.ImgAnnouncement;
            if (id == StringTable.IdToolsMenu())
                return DataProExcelAddin.Properties.Resources.ImgTools;

            return null;
        }

        public string EVRIVOGetLabel(IRibbonControl ribbonControl)
        {
            return this.EVRIVOCommonGetLabel(ribbonControl, false);
        }

        /// <summary>
        /// Returns the same label with Environment.NewLine appended, for controls that name the
        /// large-label callback.
        /// </summary>
        public string EVRIVOGetLargeLabel(IRibbonControl ribbonControl)
        {
            return this.EVRIVOCommonGetLabel(ribbonControl, true);
        }


        public string EVRIVOGetTitle(IRibbonControl ribbonControl)
        {
            return this.EVRIVOCommonGetLabel(ribbonControl, false);
        }

        /// <summary>
        /// getVisible callback. It reports the stored flag, which SetVBEButtonVisible,
        /// ResetControlLabels, UpdateEvrivoBaseUserLogin and ShowUpgradeButton change at run time.
        /// </summary>
        public bool EVRIVOGetVisible(IRibbonControl ribbonControl)
        {
            return _controlsDic[ribbonControl.Id].Visible;
        }

        /// <summary>
        /// 在ET环境下，无VBE时隐藏按钮。
        /// </summary>
        private void SetVBEButtonVisible()
        {
            if (!Basis.IsET) return;
            try
            {
                VBE vbe = Basis.ExcelApp?.VBE;
                _controlsDic[StringTable.IdFunction()].Visible = vbe != null;
            }
            catch (Exception)
            {
                _controlsDic[StringTable.IdFunction()].Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// 处理按钮单击阶段公共代码
        /// </summary>
        /// <param name="ctrlId"></param>
        private void RunLoggedInAction(string ctrlId)
        {
            // Every action here needs a token. An empty or null token shows a login-first dialog
            // owned by the host window and stops.
            if (string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
            {
                new EVRIVOWinWrap(Basis.ExcelApp.Hwnd).ShowOKDialog(T(StringTable.TextLoginFirst()), T(StringTable.TextError()), MessageBoxIcon.Error);
                return;
            }

            // A busy host, as judged by DataUnAvailableInXl, blocks every action below with an
            // error box.
            if (DataUnAvailableInXl())
            {
                XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextExcelBusy()), T(StringTable.TextError()), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Ids matched by no branch fall through and do nothing.
            if (ctrlId == StringTable.IdIndicator())
            {
                this.ShowNewIndicator();
            }
            else if (ctrlId == StringTable.IdIndicatorEdit())
            {
                this.ShowIndicatorEdit();
            }
            else if (ctrlId == StringTable.IdEditSelected())
            {
                this.EditSelectedIndicator();
            }
            else if (ctrlId == StringTable.IdFunction())
            {
                this.ShowIndicatorFunction();
            }
            else if (ctrlId == StringTable.IdRefreshSheet() || ctrlId == StringTable.IdRefreshSheetLarge())
            {
                // Resets the shared once-only error flags before each refresh, so an error held
                // back during the previous refresh can be shown again. All three refresh branches
                // do the same reset.
                Basis.IsOnceErr = false; //重置单次提醒错误
                Basis.IsOnceMsgShowing = false;
                this.ProcXlCurSheet();
            }
            else if (ctrlId == StringTable.IdRefreshAll())
            {
                Basis.IsOnceErr = false; //重置单次提醒错误
                Basis.IsOnceMsgShowing = false;
                this.ProcXlAllSheet();
            }
            else if (ctrlId == StringTable.IdRefreshSelected())
            {
                Basis.IsOnceErr = false; //重置单次提醒错误
                Basis.IsOnceMsgShowing = false;
                this.ProcXlSelectSheet();
            }
            else if (ctrlId == StringTable.IdOptions())
            {
                this.ClickOptionInfo();
            }
            else if (ctrlId == StringTable.IdLogout())
            {
                // Logout also reaches this point, although it has its own callback,
                // EVRIVOClickOnActionLogout.
                this.OnLogoutEvent();
            }
            else if (ctrlId == StringTable.IdClearFormula())
            {
                this.ClearFormulas();
            }
            else if (ctrlId == StringTable.IdClearCache())
            {
                this.ClearCachedValues();
            }
            else if (ctrlId == StringTable.IdRestoreData())
            {
                this.RestoreSelectedData();
            }
            else if (ctrlId == StringTable.IdUpdateComment())
            {
                this.UpdateComments();
            }
            else if (ctrlId == StringTable.IdSaveTransfer())
            {
                this.SaveTransferredFile();
            }
            else if (ctrlId == StringTable.IdVersion() || ctrlId == StringTable.IdUserName() || ctrlId == StringTable.IdCopyInfo())
            {
                // The version, user-name and copy-info buttons copy the value part of their own
                // label to the clipboard.
                this.CopyLabelValue(ctrlId);
            }
            else if (ctrlId == StringTable.IdAnnouncement())
            {
                this.ShowAnnouncement();
            }
        }


        /// <summary>
        /// 重写标签文本值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="isLargeLabel"></param>
        /// <returns></returns>
        private string EVRIVOCommonGetLabel(IRibbonControl control, bool isLargeLabel)
        {
            // Shared by the label, large-label and title callbacks. Title and normal label return
            // the stored text unchanged.
            string label = _controlsDic[control.Id].Label;
            return isLargeLabel ? label + Environment.NewLine : label;
        }

        #endregion

        #region private Methods


        /// <summary>
        /// 所有菜单值的设置等操作都是基于此方法。
        /// </summary>
        private void InitializeRibbonUI()
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so every StringTable id
            // listed here must be distinct. Each id the ribbon XML asks about must be listed,
            // since the callbacks use the indexer without TryGetValue.
            _controlsDic.Add(StringTable.IdTab(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdIndicator(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdIndicatorExtra(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdIndicatorEdit(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdEditSelected(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdFunction(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdRefreshGroup(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdRefreshSheetLarge(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdRefreshAll(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdRefreshSelected(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdDataGroup(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdToolsMenu(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdSettingsGroup(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdLanguage(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdChinese(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdEnglish(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdManual(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdHelpLarge(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdHelp(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdManualGroup(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdInfoGroup(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdAboutGroup(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdManualButton(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdClearFormula(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdClearCache(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdRestoreData(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdUpdateComment(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdSaveTransfer(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdOptions(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdReserved(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdContactGroup(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdVersion(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdCopyInfo(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdAbout(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdAnnouncement(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdLoginGroup(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdLogin(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdUserGroup(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdLogout(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdUserName(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdUserInfo(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdHint(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdUpgrade(), new RibbonControlInfo());
            _controlsDic.Add(StringTable.IdRefreshSheet(), new RibbonControlInfo());

            // Hint and upgrade start hidden, and CheckIfUpdateAvailable may reveal the upgrade
            // button later. Edit-selected starts disabled, and no other line in this class sets
            // its Enabled flag.
            _controlsDic[StringTable.IdHint()].Visible = false;
            _controlsDic[StringTable.IdUpgrade()].Visible = false;
            _controlsDic[StringTable.IdEditSelected()].Enabled = false;


        }

        #region 登录退出和注销

        /// <summary>
        /// Runs on a pool thread. It first empties the username and token. Only when the ini save
        /// flag reads as true does it read the stored account and secret and call
        /// LoginHelper.Login. A loginState of 1 publishes account and token to Basis; a null result
        /// or any other state leaves the token empty and logs the returned message.
        /// </summary>
        private void LoadAuth()
        {
            try
            {
                Basis.EVRIVOBaseUsername = StringTable.EmptyText();
                Basis.EVRIVOBaseToken = StringTable.EmptyText();

                LoginInfo logininfo = new LoginInfo();

                // The third argument is returned when the key is absent, so a missing entry reads
                // as ValueFalse and means no auto-login.
                var iniStr = IniHelper.ReadIniData(StringTable.IniSectionLogin(), StringTable.IniKeySave(), StringTable.ValueFalse());
                if (iniStr == StringTable.ValueTrue())
                {
                    LogUtil.Info(StringTable.AuthLogTag(), string.Format(StringTable.AuthReadFormat(), logininfo.account));
                    logininfo.account = IniHelper.ReadIniData(StringTable.IniSectionLogin(), StringTable.IniKeyUserName());
                    logininfo.password = IniHelper.ReadIniData(StringTable.IniSectionLogin(), StringTable.IniKeySecret());
                    if (Basis.EVRIVOBaseUsername == logininfo.account && !string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
                    {
                        return;
                    }
                    // If either stored value is empty, no login call is made and the user stays
                    // logged out.
                    if (string.IsNullOrEmpty(logininfo.account) || string.IsNullOrEmpty(logininfo.password))
                    {
                        return;
                    }
                    var loginRetInfo = BrabeLia.LoginHelper.Login(logininfo.account, logininfo.password, this._lang.Lang, true);
                    if (loginRetInfo != null && loginRetInfo.loginState == 1)
                    {
                        Basis.EVRIVOBaseUsername = loginRetInfo.account;
                        Basis.EVRIVOBaseToken = loginRetInfo.token;
                    }
                    else
                    {
                        Basis.EVRIVOBaseToken = StringTable.EmptyText();
                        var msg = loginRetInfo?.resMessage ?? StringTable.EmptyText();
                        LogUtil.Warn(StringTable.LoginLogTag(), string.Format(StringTable.LoginFailedFormat(), logininfo.account, msg));
                    }

                }
            }
            catch (Exception ex)
            {
                LogUtil.Warn(StringTable.AuthLogTag(), string.Format(StringTable.AuthLoadFailedFormat(), ex.Message));
            }
        }


        /// <summary>
        /// 检查插件目录是否有使用手册，需要时直接打开。
        /// </summary>
        private bool CheckManual(bool isGoDirectly = false)
        {
            var addinDir = Basis.AddInDir;
            var localApiName = this._lang?.ApiCode ?? StringTable.DefaultApiCode();
            var manualFileNameFull = addinDir + StringTable.ManualFolder() + string.Format(StringTable.ManualFileFormat(), localApiName);

            if (isGoDirectly)
            {
                Process.Start(manualFileNameFull);
            }
            return File.Exists(manualFileNameFull);
        }

        /// <summary>
        /// A user counts as logged in only when both username and token are non-empty. Then the
        /// user group replaces the login group and the user labels get their values. Otherwise only
        /// the two groups' visibility is switched, and the user labels keep their last text.
        /// </summary>
        private void UpdateEvrivoBaseUserLogin()
        {
            if (!string.IsNullOrEmpty(Basis.EVRIVOBaseUsername) && !string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
            {
                _controlsDic[StringTable.IdLoginGroup()].Visible = false;
                _controlsDic[StringTable.IdUserGroup()].Visible = true;
                // The label is the translated user-name text, the separator and the username;
                // CopyLabelValue later keeps only the part after the separator.
                _controlsDic[StringTable.IdUserName()].Label = T(StringTable.TextUserName()) + StringTable.UserLabelSeparator() + Basis.EVRIVOBaseUsername;
                _controlsDic[StringTable.IdUserInfo()].Label = T(StringTable.TextUserInfo()) + StringTable.UserLabelSeparator();
                return;
            }
            _controlsDic[StringTable.IdLoginGroup()].Visible = true;
            _controlsDic[StringTable.IdUserGroup()].Visible = false;
        }
        #endregion

        #region 语言切换

        /// <summary>
        /// A failed read falls back to the shared Basis.EVRIVOBaseLang. In both cases logging is
        /// queued to the thread pool, so the log write does not run during construction.
        /// </summary>
        private void LoadLanguage()
        {
            try
            {
                _lang = new LangMan(ProUtils.GetNowIniLang());
                Basis.EVRIVOBaseLang = _lang;
                // LogLanguageLoaded reads _lang when it runs, not when it is queued.
                ThreadPool.QueueUserWorkItem(LogLanguageLoaded);
            }
            catch (Exception ex)
            {
                _lang = Basis.EVRIVOBaseLang;
                // The lambda captures ex, so the warning is formatted and written on the pool
                // thread.
                ThreadPool.QueueUserWorkItem(state => LogUtil.Warn(StringTable.LanguageLogTag(), string.Format(StringTable.LanguageLoadFailedFormat(), ex.Message)));
            }
        }

        /// <summary>
        /// Order matters. Labels are first translated with the newly loaded _lang, then
        /// UpdateEvrivoBaseUserLogin writes the username back into the user labels that
        /// ResetControlLabels has just reset to plain text.
        /// </summary>
        private void ReloadLanguageUi()
        {
            LoadLanguage();
            ResetControlLabels();
            UpdateEvrivoBaseUserLogin();
        }

        /// <summary>
        /// Saves the choice to the ini file first; if that fails nothing else changes. On success
        /// the buttons are switched, a prompt is shown, the language is reloaded from the ini, and
        /// the whole ribbon is invalidated. With showPrompt false both message boxes are skipped.
        /// </summary>
        private void UpdateLangValue(LANG_TYPE language, bool showPrompt = true)
        {
            if (!ElveMex.ProUtils.SaveIniLang(language))
            {
                if (showPrompt)
                {
                    MsgBox.Show(Basis.ExcelApp.Hwnd, T(StringTable.TextSaveLangFailed()), T(StringTable.TextError()), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                return;
            }

            this.UpdateLangBtn(language);
            if (showPrompt)
            {
                // The prompt is translated with the old language, because ReloadLanguageUi only
                // runs after it.
                XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextLangChanged()), T(StringTable.TextTip()), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            ReloadLanguageUi();
            _ribbon.Invalidate();
        }

        #endregion

        /// <summary>
        /// 根据当前语言设置语言切换按钮。
        /// </summary>
        private void UpdateLangBtn(LANG_TYPE lang)
        {
            if (lang.IsEnglish())
            {
                _controlsDic[StringTable.IdEnglish()].Label = StringTable.TextEnglishInEnglish();
                _controlsDic[StringTable.IdEnglish()].Enabled = false;
                _controlsDic[StringTable.IdChinese()].Label = StringTable.TextChineseInEnglish();
                _controlsDic[StringTable.IdChinese()].Enabled = true;
            }
            else
            {
                _controlsDic[StringTable.IdEnglish()].Label = StringTable.TextEnglishInChinese();
                _controlsDic[StringTable.IdEnglish()].Enabled = true;
                _controlsDic[StringTable.IdChinese()].Label = StringTable.TextChineseInChinese();
                _controlsDic[StringTable.IdChinese()].Enabled = false;
            }
        }

        /// <summary>
        /// Changes only the upgrade entry and calls InvalidateControl for that id, so Office asks
        /// only that button again.
        /// </summary>
        private void ShowUpgradeButton()
        {
            _controlsDic[StringTable.IdUpgrade()].Visible = true;
            _ribbon.InvalidateControl(StringTable.IdUpgrade());
        }

        /// <summary>
        /// Rewrites the labels through T and is run at construction and after each language change.
        /// The language menu label is used untranslated. Basis.ExperimentalFeatures chooses the
        /// indicator label and whether the extra indicator button is visible.
        /// </summary>
        private void ResetControlLabels()
        {
            _controlsDic[StringTable.IdLogin()].Label = T(StringTable.TextLogin());
            _controlsDic[StringTable.IdLogout()].Label = T(StringTable.TextLogout());
            _controlsDic[StringTable.IdHint()].Label = T(StringTable.TextHint());
            _controlsDic[StringTable.IdUpgrade()].Label = T(StringTable.TextUpgrade());

            if (Basis.ExperimentalFeatures)
            {
                _controlsDic[StringTable.IdIndicator()].Label = T(StringTable.TextIndicatorExperimental());
                _controlsDic[StringTable.IdIndicatorExtra()].Visible = true;
            }
            else
            {
                _controlsDic[StringTable.IdIndicator()].Label = T(StringTable.TextIndicator());
                _controlsDic[StringTable.IdIndicatorExtra()].Visible = false;
            }

            _controlsDic[StringTable.IdIndicatorExtra()].Label = T(StringTable.TextIndicatorExtra());
            _controlsDic[StringTable.IdIndicatorEdit()].Label = T(StringTable.TextIndicatorEdit());
            _controlsDic[StringTable.IdEditSelected()].Label = T(StringTable.TextEditSelected());
            _controlsDic[StringTable.IdFunction()].Label = T(StringTable.TextFunction());
            _controlsDic[StringTable.IdRefreshGroup()].Label = T(StringTable.TextRefreshSheet());
            _controlsDic[StringTable.IdRefreshSheetLarge()].Label = T(StringTable.TextRefreshSheetLarge());
            _controlsDic[StringTable.IdRefreshAll()].Label = T(StringTable.TextRefreshAll());
            _controlsDic[StringTable.IdRefreshSelected()].Label = T(StringTable.TextRefreshSelected());
            _controlsDic[StringTable.IdRefreshSheet()].Label = T(StringTable.TextRefreshSheet());
            _controlsDic[StringTable.IdSettingsGroup()].Label = T(StringTable.TextSettingsGroup());
            _controlsDic[StringTable.IdLanguage()].Label = StringTable.TextLanguage();
            _controlsDic[StringTable.IdHelp()].Label = T(StringTable.TextHelp());
            _controlsDic[StringTable.IdManual()].Label = T(StringTable.TextHelp());
            _controlsDic[StringTable.IdHelpLarge()].Label = T(StringTable.TextHelp());
            _controlsDic[StringTable.IdReserved()].Label = T(StringTable.TextReserved());
            _controlsDic[StringTable.IdDataGroup()].Label = T(StringTable.TextDataGroup());
            _controlsDic[StringTable.IdToolsMenu()].Label = T(StringTable.TextToolsMenu());
            _controlsDic[StringTable.IdManualGroup()].Label = T(StringTable.TextManual());
            _controlsDic[StringTable.IdInfoGroup()].Label = T(StringTable.TextInfoGroup());
            _controlsDic[StringTable.IdAboutGroup()].Label = T(StringTable.TextAboutGroup());
            _controlsDic[StringTable.IdUpdateComment()].Label = T(StringTable.TextUpdateComment());
            _controlsDic[StringTable.IdManualButton()].Label = T(StringTable.TextManual());
            _controlsDic[StringTable.IdClearFormula()].Label = T(StringTable.TextClearFormula());
            _controlsDic[StringTable.IdClearCache()].Label = T(StringTable.TextClearCache());
            _controlsDic[StringTable.IdRestoreData()].Label = T(StringTable.TextRestoreData());
            _controlsDic[StringTable.IdSaveTransfer()].Label = T(StringTable.TextSaveTransfer());
            _controlsDic[StringTable.IdOptions()].Label = T(StringTable.TextOptions());
            _controlsDic[StringTable.IdContactGroup()].Label = T(StringTable.TextContactGroup());
            _controlsDic[StringTable.IdAbout()].Label = T(StringTable.TextAbout());
            _controlsDic[StringTable.IdAnnouncement()].Label = T(StringTable.TextAnnouncement());
            _controlsDic[StringTable.IdUserGroup()].Label = T(StringTable.TextAccount());
            _controlsDic[StringTable.IdUserName()].Label = T(StringTable.TextUserName());
            _controlsDic[StringTable.IdUserInfo()].Label = T(StringTable.TextUserInfo());
            _controlsDic[StringTable.IdLoginGroup()].Label = T(StringTable.TextAccount());
            _controlsDic[StringTable.IdTab()].Label = T(StringTable.TextTab());
            // The version label formats the translated version text with AddinVersion. The
            // copy-info label uses the language's VersionString, which becomes an empty argument
            // when _lang is null.
            _controlsDic[StringTable.IdVersion()].Label = string.Format(StringTable.VersionLabelFormat(), T(StringTable.TextVersion()), StringTable.AddinVersion());
            _controlsDic[StringTable.IdCopyInfo()].Label = string.Format(StringTable.VersionLabelFormat(), T(StringTable.TextInfoGroup()), this._lang?.VersionString);

            // Both manual buttons are hidden when no manual file exists for the current language.
            var hasManual = this.CheckManual(false);
            _controlsDic[StringTable.IdManual()].Visible = hasManual;
            _controlsDic[StringTable.IdManualButton()].Visible = hasManual;


        }

        /// <summary>
        /// Returns the source text unchanged when no language is loaded, so labels still get text
        /// if LoadLanguage fell back to a null language.
        /// </summary>
        private string T(string textSource)
        {
            if (this._lang == null) return textSource;

            return this._lang.TransText(textSource);
        }


        /// <summary>
        /// Runs on the thread started in DataPro_OnLoad. It waits 2000 ms and stops early if the
        /// upgrade program is missing. Otherwise it calls ProUpgrade.CheckUpgradeAndResponse with
        /// CONST.ADDIN_VERSION_NUM, and only a true result reveals the upgrade button.
        /// </summary>
        private void CheckIfUpdateAvailable()
        {
            Thread.Sleep(2000);
            bool hasUpgrade = false;

            if (!File.Exists(ProUtils.UpgradeFileFullName))
            {
                LogUtil.Warn(StringTable.UpgradeLogTag(), StringTable.UpgradeFileMissing());
                return;
            }

            try
            {
                // This dereferences _lang without a null check. If LoadLanguage failed, the
                // exception is caught below and the check reports no upgrade.
                hasUpgrade = new ProUpgrade(this._lang.Lang).CheckUpgradeAndResponse(CONST.ADDIN_VERSION_NUM);
            }
            catch (Exception ex)
            {
                LogUtil.Error(StringTable.UpgradeLogTag(), ex);
                hasUpgrade = false;
            }

            // ShowUpgradeButton is called on this worker thread and calls InvalidateControl on _ribbon from
            // there; a failure there is logged, not left to end the host.
            if (hasUpgrade)
            {
                try
                {
                    ShowUpgradeButton();
                }
                catch (Exception ex)
                {
                    LogUtil.Error(StringTable.UpgradeLogTag(), ex);
                }
            }
        }

        /// <summary>
        /// Returns the embedded RibbonXml resource; resourceName is not used.
        /// </summary>
        private static string GetResourceString(string resourceName)
        {
            return DataProExcelAddin.Properties.Resources.RibbonXml;
        }

        /// <summary>
        /// Works on the active workbook with screen updating off. Calculation is switched off on
        /// every sheet before any formula is cleared, and back on only after all sheets are done,
        /// so sheets are not recalculated while others are still being cleared.
        /// </summary>
        private void ClearFormulas()
        {
            var sheets = Basis.ExcelApp.ActiveWorkbook.Worksheets;

            Basis.ExcelApp.ScreenUpdating = false;
            foreach (Excel.Worksheet sh in sheets)
            {
                sh.EnableCalculation = false;
            }
            foreach (Excel.Worksheet sh in sheets)
            {
                this.ClearFormulasInSheet(sh);
            }
            foreach (Excel.Worksheet sh in sheets)
            {
                sh.EnableCalculation = true;
            }

            Basis.ExcelApp.ScreenUpdating = true;
        }

        /// <summary>
        /// Asks for confirmation, and only Yes goes on. Each worksheet's indicator comments are
        /// then rewritten with FIX_TYPE.EXCHANGE.
        /// </summary>
        private void UpdateComments()
        {
            if (XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextConfirmUpdateComment()), T(StringTable.PromptTitle()), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            var sheets = Basis.ExcelApp.ActiveWorkbook.Worksheets;
            foreach (Excel.Worksheet Sheet in sheets)
            {
                this.UpdateCommentsInSheet(Sheet);
            }
        }

        /// <summary>
        /// Same three-pass calculation handling as ClearFormulas, but screen updating is not
        /// toggled and the comments are rewritten with FIX_TYPE.NONE after a Yes.
        /// </summary>
        private void ClearCachedValues()
        {
            if (XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextConfirmClearCache()), T(StringTable.PromptTitle()), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            var sheets = Basis.ExcelApp.ActiveWorkbook.Worksheets;
            foreach (Excel.Worksheet sh in sheets)
            {
                sh.EnableCalculation = false;
            }
            foreach (Excel.Worksheet sh in sheets)
            {
                ClearCachedValuesInSheet(sh);
            }
            foreach (Excel.Worksheet sh in sheets)
            {
                sh.EnableCalculation = true;
            }

        }

        /// <summary>
        /// Restoring needs exactly one selected cell with a comment whose base info reads back as
        /// RET_OK with a BASE indicator type; anything else shows a warning. CountLarge is compared
        /// through dynamic so the boxed count can be compared to 1.
        /// </summary>
        private void RestoreSelectedData()
        {
            // Selection is null when something other than a range is selected; the dereference
            // below then throws, and the catch logs the error and shows it.
            var selection = Basis.ExcelApp.Selection as Excel.Range;
            _ = Basis.ExcelApp.ActiveSheet;

            try
            {
                if ((dynamic)selection.Cells.CountLarge == 1 && selection.Comment != null)
                {
                    var xlpro = ProXlUtils.ReadProBaseInfo(selection);
                    var info = xlpro.Item1;
                    var msg = xlpro.Item2;
                    if (msg == "RET_OK" && info.IndicatorType == INDICATOR_TYPE.BASE)
                    {

                        var restoreForm = new EVRIVODataRestoration(info);
                        // A data-transfer event from the dialog logs the user out through
                        // AuthChangedEvent.
                        restoreForm.DataTransferEvent += AuthChangedEvent;
                        restoreForm.ShowDialog();
                        // Selects the original cell again after the modal dialog closes.
                        selection.Select();
                    }
                    else
                    {
                        XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextNotBaseIndicator()), T(StringTable.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextSelectSingleCell()), T(StringTable.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error(StringTable.RestoreLogTag(), ex);
                XtraMessageBox.Show(SkinnedLook(), ex.Message, T(StringTable.TextRestoreData()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the same single-cell, RET_OK and BASE checks as RestoreSelectedData, then opens the
        /// indicator dialog in edit mode (last argument true) on the range the indicator fills.
        /// </summary>
        private void EditSelectedIndicator()
        {
            var selection = Basis.ExcelApp.Selection as Excel.Range;
            var curSheet = Basis.ExcelApp.ActiveSheet as Excel.Worksheet;

            try
            {
                if ((dynamic)selection.Cells.CountLarge == 1 && selection.Comment != null)
                {
                    var xlpro = ProXlUtils.ReadProBaseInfo(selection);
                    var info = xlpro.Item1;
                    if (xlpro.Item2 == "RET_OK" && info.IndicatorType == INDICATOR_TYPE.BASE)
                    {
                        Excel.Range editRange;
                        if (!string.IsNullOrEmpty(info.FinalRowAndCol))
                        {
                            // FinalRowAndCol holds the column count, then the row count, separated
                            // by '-'. For 3-5 with the active cell at B10, the range runs from row
                            // 10 to 10+5-1=14 and from column 2 to 2+3-1=4, which is B10:D14.
                            var parts = info.FinalRowAndCol.Split('-');
                            int colCount = Convert.ToInt32(parts[0]);
                            int rowCount = Convert.ToInt32(parts[1]);
                            var activeCell = Basis.ExcelApp.ActiveCell;
                            editRange = curSheet.Range(activeCell, curSheet.Cells[activeCell.Row + rowCount - 1, activeCell.Column + colCount - 1]);
                            editRange.Select();
                        }
                        else
                        {
                            // Without a stored size only the selected cell is edited.
                            editRange = selection;
                        }

                        var form = new EVRIVOIndicator(this._lang, info, editRange, true);
                        form.DataTransferEvent += AuthChangedEvent;
                        form.ShowDialog();
                        selection.Select();
                    }
                    else
                    {
                        XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextNotEditableIndicator()), T(StringTable.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextSelectSingleCell()), T(StringTable.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error(StringTable.IndicatorLogTag(), ex);
                XtraMessageBox.Show(SkinnedLook(), ex.Message);
            }
        }

        /// <summary>
        /// Reads indicator definitions from every worksheet only to learn whether any exist; the
        /// list is not passed on. The edit dialog opens only when at least one definition was
        /// found.
        /// </summary>
        private void ShowIndicatorEdit()
        {
            var sheets = Basis.ExcelApp.Worksheets;
            var 指标集合 = new List<ProDefine>();
            try
            {
                if (sheets != null)
                {
                    foreach (object sh in sheets)
                    {
                        var 全局属性 = ProXlUtils.ReadProBaseInfo((Excel.Worksheet)sh);
                        指标集合.AddRange(全局属性);
                    }
                    if (指标集合.Count > 0)
                    {
                        var form = new EVRIVOIndicatorEdit(this._lang);
                        form.DataTransferEvent += AuthChangedEvent;
                        form.ShowDialog();
                    }
                    else
                    {
                        XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextNoIndicator()), T(StringTable.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                LogUtil.Error(StringTable.IndicatorEditLogTag(), e);
                XtraMessageBox.Show(SkinnedLook(), e.Message);
            }
        }

        /// <summary>
        /// When Basis.IsET is true, a null or throwing VBE stops with a warning. The function
        /// window is modeless and kept single: an open one, found by form name, is shown and
        /// activated instead of creating another.
        /// </summary>
        private void ShowIndicatorFunction()
        {
            if (Basis.IsET)
            {
                try
                {
                    if (Basis.ExcelApp?.VBE == null)
                    {
                        XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextVbeUnavailable()), T(StringTable.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch (COMException)
                {
                    XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextVbeUnavailable()), T(StringTable.PromptTitle()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            var openedForm = System.Windows.Forms.Application.OpenForms[StringTable.IndicatorFunctionFormName()];
            if (openedForm != null)
            {
                openedForm.Show();
                openedForm.Activate();
                return;
            }

            // The Selection and ActiveSheet values are read and discarded before the form is
            // built.
            _ = Basis.ExcelApp.Selection;
            _ = Basis.ExcelApp.ActiveSheet;

            var form = new EVRIVOIndicatorFunction(this._lang);
            form.DataTransferEvent += AuthChangedEvent;
            // The NativeWindow wraps the host's window handle, so the modeless form is owned by
            // the host window.
            var owner = new NativeWindow();
            owner.AssignHandle(new IntPtr(Basis.ExcelApp.Hwnd));
            form.Show(owner);
        }

        /// <summary>
        /// Turns off screen updating and calculation on every worksheet of the active workbook. It
        /// then hands all of them, with the current sheet, to ProcessTaskHelper.RunMyWork.
        /// </summary>
        private void ProcXlAllSheet()
        {
            Basis.ExcelApp.ScreenUpdating = false;

            var sheets = Basis.ExcelApp.ActiveWorkbook.Worksheets;
            var curSheet = Basis.ExcelApp.ActiveSheet as Excel.Worksheet;
            _ = Basis.ExcelApp.ActiveCell;
            if (sheets == null)
                return;
            var listSheet = new List<Excel.Worksheet>();
            foreach (Excel.Worksheet sh in sheets)
            {
                sh.EnableCalculation = false;
                listSheet.Add(sh);
            }

            ProcessTaskHelper.RunMyWork(new ProSheetUpdate(listSheet.ToArray()), curSheet);

        }

        /// <summary>
        /// Refreshes only the active worksheet. Unlike the all-sheet and selected-sheet versions,
        /// no current sheet is passed to RunMyWork.
        /// </summary>
        private void ProcXlCurSheet()
        {
            Basis.ExcelApp.ScreenUpdating = false;

            var curSheet = Basis.ExcelApp.ActiveSheet as Excel.Worksheet;
            _ = Basis.ExcelApp.ActiveCell;
            // A chart sheet is no worksheet: screen updating is switched back on and nothing is
            // refreshed.
            if (curSheet == null)
            {
                Basis.ExcelApp.ScreenUpdating = true;
                return;
            }

            curSheet.EnableCalculation = false;

            ProcessTaskHelper.RunMyWork(new ProSheetUpdate(new List<Excel.Worksheet>() { curSheet }.ToArray()));
        }

        /// <summary>
        /// Offers all worksheets in EVRIVOSheets, each checked at first. Only on OK are the chosen
        /// sheets' calculation turned off and the sheets passed on. Screen updating is switched
        /// back on after the dialog whether or not it was confirmed.
        /// </summary>
        private void ProcXlSelectSheet()
        {
            Basis.ExcelApp.ScreenUpdating = false;

            var sheets = Basis.ExcelApp.ActiveWorkbook.Worksheets;
            var curSheet = Basis.ExcelApp.ActiveSheet as Excel.Worksheet;

            if (sheets != null)
            {
                var sheetSet = new List<SheetInfo>();
                foreach (Excel.Worksheet sh in sheets)
                {
                    sheetSet.Add(new SheetInfo() { sheetName = sh.Name, sh = sh, checkState = true });
                }
                var selSheets = new EVRIVOSheets(sheetSet, this._lang);
                if (selSheets.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var sel = selSheets.GetSelectSheets();
                    foreach (var oneSel in sel)
                    {
                        oneSel.EnableCalculation = false;
                    }
                    ProcessTaskHelper.RunMyWork(new ProSheetUpdate(sel), curSheet);
                }
            }
            Basis.ExcelApp.ScreenUpdating = true;
        }

        #region 更新数据公共过程

        /// <summary>
        /// 按批注前缀修正指标批注。
        /// </summary>
        /// <param name="sh"></param>
        private void UpdateCommentsInSheet(Excel.Worksheet sh)
        {
            // Counting comments first skips the SpecialCells search on a sheet that has none.
            int comCount = sh.Comments.Count;
            string totalPattern = StringTable.CommentValuePrefix();
            string totalPattern2 = StringTable.CommentValuePrefix2();
            string repString = StringTable.CommentLineBreak();
            if (comCount < 1) return;

            // SpecialCells is tried up to twice. It throws when no cell matches or when Excel is
            // busy, and after two failures spCells stays null and the method returns. The same
            // pattern is repeated in ClearCachedValuesInSheet and ClearFormulasInSheet.
            int tryNum = 2;
            Excel.Range spCells = null;
            do
            {
                try
                {
                    spCells = sh.Cells.SpecialCells(Excel.Enums.XlCellType.xlCellTypeComments);
                    tryNum = 0;
                }
                catch (Exception)
                {
                    tryNum--;
                }
            } while (tryNum != 0);
            if (spCells == null) return;

            try
            {
                foreach (Excel.Range cell in spCells)
                {
                    if (string.IsNullOrEmpty(cell.Comment?.Text())) continue;
                    // The text is stripped of the line-break marker before the prefix check, so a
                    // prefix split across lines still matches. Unlike ClearFormulasInSheet, there is
                    // no length check before Substring(0, 13), so a comment that starts with the
                    // prefix but is shorter than 13 characters throws here, and the catch below
                    // then stops the rest of the sheet.
                    var comment = cell.Comment.Text().Replace(repString, StringTable.EmptyText());
                    if (comment.StartsWith(totalPattern) || comment.StartsWith(totalPattern2))
                    {
                        // The first 13 characters are taken as the title passed to
                        // GetFixedComment. ClearCachedValuesInSheet and ClearFormulasInSheet use the same
                        // 13-character width, so changing it in one place alone makes the methods
                        // read different titles.
                        var fixTitle = comment.Substring(0, 13);
                        var fixedComment = ProXlUtils.GetFixedComment(comment, fixTitle, FIX_TYPE.EXCHANGE);
                        cell.Comment.Text(fixedComment);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error(StringTable.ImportLogTag(), ex);
            }
        }

        /// <summary>
        /// 清除批注中的缓存值。
        /// </summary>
        /// <param name="sh"></param>
        private void ClearCachedValuesInSheet(Excel.Worksheet sh)
        {
            // Same search, retry and prefix test as UpdateCommentsInSheet, but each matching
            // comment is rewritten with FIX_TYPE.NONE.
            int comCount = sh.Comments.Count;
            string totalPattern = StringTable.CommentValuePrefix();
            string totalPattern2 = StringTable.CommentValuePrefix2();
            string repString = StringTable.CommentLineBreak();
            if (comCount < 1) return;

            int tryNum = 2;
            Excel.Range spCells = null;
            do
            {
                try
                {
                    spCells = sh.Cells.SpecialCells(Excel.Enums.XlCellType.xlCellTypeComments);
                    tryNum = 0;
                }
                catch (Exception)
                {
                    tryNum--;
                }
            } while (tryNum != 0);
            if (spCells == null) return;

            try
            {
                foreach (Excel.Range cell in spCells)
                {
                    if (string.IsNullOrEmpty(cell.Comment?.Text())) continue;
                    var commentStr = cell.Comment.Text().Replace(repString, StringTable.EmptyText());

                    if (commentStr.StartsWith(totalPattern) || commentStr.StartsWith(totalPattern2))
                    {
                        var fixTitle = commentStr.Substring(0, 13);
                        var fixedComment = ProXlUtils.GetFixedComment(commentStr, fixTitle, FIX_TYPE.NONE);
                        cell.Comment.Text(fixedComment);
                    }

                }
            }
            catch (Exception ex)
            {
                LogUtil.Error(StringTable.ClearCacheLogTag(), ex);
            }
        }

        /// <summary>
        /// 清除指标单元格中的公式，并写入占位值。
        /// </summary>
        /// <param name="sh"></param>
        private void ClearFormulasInSheet(Excel.Worksheet sh)
        {
            // Unlike the two comment methods, this one skips comments shorter than 13 characters
            // and tests the prefix on the 13-character title. Only cells that still hold a formula
            // are changed: the formula is cleared and a placeholder is written. A title ending in
            // the time suffix gets the time placeholder; any other title gets the number
            // placeholder.
            int comCount = sh.Comments.Count;
            string totalPattern = StringTable.CommentValuePrefix();
            string totalPattern2 = StringTable.CommentValuePrefix2();
            string repString = StringTable.CommentLineBreak();
            if (comCount > 0)
            {
                int tryNum = 2;
                Excel.Range spCells = null;
                do
                {
                    try
                    {
                        spCells = sh.Cells.SpecialCells(Excel.Enums.XlCellType.xlCellTypeComments);
                        tryNum = 0;
                    }
                    catch (Exception)
                    {
                        tryNum--;
                    }
                } while (tryNum != 0);
                if (spCells == null) return;

                try
                {
                    foreach (Excel.Range cell in spCells)
                    {
                        var commentStr = cell.Comment?.Text();
                        if (string.IsNullOrEmpty(commentStr)) continue;
                        commentStr = commentStr.Replace(repString, StringTable.EmptyText());
                        if (commentStr.Length < 13) continue;
                        var fixTitle = commentStr.Substring(0, 13);
                        if (fixTitle.StartsWith(totalPattern) || fixTitle.StartsWith(totalPattern2))
                        {
                            // HasFormula is cast to bool; for the single cells enumerated here it
                            // is a plain true or false.
                            if ((bool)cell.HasFormula)
                            {
                                cell.Formula = StringTable.EmptyText();
                                if (fixTitle.EndsWith(StringTable.NumberSuffix()))
                                {
                                    cell.Value = StringTable.NumberPlaceholder();
                                }
                                else if (fixTitle.EndsWith(StringTable.TimeSuffix()))
                                {
                                    cell.Value = StringTable.TimePlaceholder();
                                }
                                else
                                {
                                    cell.Value = StringTable.NumberPlaceholder();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogUtil.Error(StringTable.ClearFormulaLogTag(), ex);
                }
            }
        }

        #endregion

        /// <summary>
        /// Modal login. Only an OK result with a non-empty token updates Basis and the ribbon, so
        /// cancelling or a result without a token leaves the state unchanged.
        /// </summary>
        private void LoginClickEvent()
        {
            var form = new EVRIVOLogin(this._lang);
            //接收窗口关闭返回值
            form.ShowDialog();
            if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                var res = form.GetLogininfo();
                if (!string.IsNullOrEmpty(res?.token))
                {
                    LogUtil.Info(StringTable.LoginClickLogTag(), StringTable.LoginSuccessMessage());
                    Basis.EVRIVOBaseUsername = res.account;
                    Basis.EVRIVOBaseToken = res.token;

                    UpdateEvrivoBaseUserLogin();

                    _ribbon.Invalidate();
                }
            }
        }



        /// <summary>
        /// Needs a saved workbook: an empty Path means it has never been saved, so a prompt is
        /// shown instead. The target name is the workbook name, the transfer suffix, the current
        /// time in TransferTimeFormat and the original extension, in the same folder.
        /// </summary>
        private void SaveTransferredFile()
        {
            if (PluginAttrObj == null)
            {
                PluginAttrObj = new PluginData(this._lang);
            }

            if (string.IsNullOrEmpty(Basis.ExcelApp.ActiveWorkbook.Path))
            {
                XtraMessageBox.Show(SkinnedLook(), T(StringTable.TextSaveWorkbookFirst()), T(StringTable.TextSaveTransferTitle()), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var curFullName = Basis.ExcelApp.ActiveWorkbook.FullName;
            var savePath = Path.GetDirectoryName(curFullName);
            var fileName = Path.GetFileNameWithoutExtension(curFullName);
            var fileSuffix = StringTable.TransferFileSuffix();
            // For D:\w\Sales.xlsx the target is D:\w\Sales followed by the suffix, the timestamp
            // and .xlsx.
            string writePath = Path.Combine(savePath, fileName + fileSuffix + DateTime.Now.ToString(StringTable.TransferTimeFormat()) + Path.GetExtension(curFullName));

            var sheets = Basis.ExcelApp.ActiveWorkbook.Worksheets;
            var curSheet = Basis.ExcelApp.ActiveSheet as Excel.Worksheet;
            var headMsgWithDef321 = new Dictionary<string, List<HeaderInfo>>();

            // Each sheet is activated before its headers are read and execUpdateBySheet runs on
            // it. Headers are keyed by sheet name, which is unique within a workbook.
            foreach (Excel.Worksheet sh in sheets)
            {
                sh.Activate();

                headMsgWithDef321[sh.Name] = PluginAttrObj.ReadHeaderWithDef321(sh);
                PluginAttrObj.execUpdateBySheet(sh);
            }

            // Activates the sheet that was active before the loop again.
            curSheet.Activate();

            var formData = new EVRIVOSaveTransferredFile(this._lang, writePath, headMsgWithDef321);
            formData.ShowDialog();
        }

        /// <summary>
        /// 新建指标
        /// </summary>
        private void ShowNewIndicator()
        {
            try
            {
                var form = new EVRIVOIndicator(this._lang, null, null, false);
                form.DataTransferEvent += AuthChangedEvent;
                form.ShowDialog();
            }
            catch (Exception e)
            {
                LogUtil.Error(StringTable.NewIndicatorLogTag(), e);
                XtraMessageBox.Show(SkinnedLook(), e.Message);
            }
        }

        /// <summary>
        /// Reached through AuthChangedEvent. It clears caches and options, removes the stored
        /// login, sets the token to empty text and refreshes the ribbon.
        /// </summary>
        private void UpdateLoginState()
        {
            ClearCachesAndSettings();
            LogUtil.Info(StringTable.LogoutLogTag(), StringTable.AuthExpiredMessage());
            DeleteLoginInfo();

            Basis.EVRIVOBaseToken = StringTable.EmptyText();
            UpdateEvrivoBaseUserLogin();
            _ribbon.Invalidate();
        }

        /// <summary>
        /// Same as UpdateLoginState except that the token is kept. DeleteLoginInfo empties the
        /// username, and UpdateEvrivoBaseUserLogin needs both values, so the login group is still
        /// shown.
        /// </summary>
        private void ClearAuthState()
        {
            ClearCachesAndSettings();
            LogUtil.Info(StringTable.LogoutLogTag(), StringTable.AuthResetMessage());
            DeleteLoginInfo();
            UpdateEvrivoBaseUserLogin();
            _ribbon.Invalidate();
        }

        private void ShowAnnouncement()
        {
            EVRIVOAnnouncement announcement = new EVRIVOAnnouncement();
            announcement.ShowDialog();
        }

        /// <summary>
        /// Builds the upgrader's version argument by removing the dots from AddinVersion, so 1.2.3
        /// becomes 123. The English argument format is used when the current language is English,
        /// the default format otherwise. Failures, including a version that does not parse as an
        /// integer, are only logged.
        /// </summary>
        private void RunUpgrade()
        {
            try
            {
                LogUtil.Info(StringTable.UpgradeLogTag(), StringTable.UpgradeStartMessage());
                var mainVersionString = StringTable.AddinVersion().Split('.');
                int mainVersion = Int32.Parse(string.Join(StringTable.EmptyText(), mainVersionString));
                Process process = new Process();
                process.StartInfo.FileName = ProUtils.UpgradeFileFullName;
                process.StartInfo.Arguments = string.Format(StringTable.UpgradeArgsFormat(), mainVersion);
                if (this._lang != null && this._lang.Lang.IsEnglish())
                    process.StartInfo.Arguments = string.Format(StringTable.UpgradeArgsFormatEnglish(), mainVersion);
                process.Start();
            }
            catch (Exception ex)
            {
                LogUtil.Error(StringTable.UpgradeLogTag(), ex);
            }

        }

        /// <summary>
        /// 响应‘退出登录’
        /// </summary>
        private void OnLogoutEvent()
        {
            ClearCachesAndSettings();
            LogUtil.Info(StringTable.LogoutLogTag(), StringTable.LogoutMessage());
            DeleteLoginInfo();

            Basis.EVRIVOBaseToken = null;
            UpdateEvrivoBaseUserLogin();

            _ribbon.Invalidate();
        }

        /// <summary>
        /// Blanks the stored account and secret and writes ValueFalse to the save flag, so the next
        /// LoadAuth skips auto-login. Only the username is cleared in Basis; the token is left to
        /// the caller.
        /// </summary>
        private void DeleteLoginInfo()
        {
            IniHelper.WriteIniData(StringTable.IniSectionLogin(), StringTable.IniKeyUserName(), StringTable.EmptyText());
            IniHelper.WriteIniData(StringTable.IniSectionLogin(), StringTable.IniKeySecret(), StringTable.EmptyText());
            IniHelper.WriteIniData(StringTable.IniSectionLogin(), StringTable.IniKeySave(), StringTable.ValueFalse());

            Basis.EVRIVOBaseUsername = StringTable.EmptyText();
        }

        /// <summary>
        /// Clears the three caches and resets in-memory and saved options. All three logout paths,
        /// UpdateLoginState, ClearAuthState and OnLogoutEvent, call it.
        /// </summary>
        private void ClearCachesAndSettings()
        {
            new ProCacheJs(StringTable.CacheSubJson()).ClearCache();
            new ProCacheJs(StringTable.CacheAppFileJson()).ClearCache();
            new ProCacheCommJs(StringTable.CacheAppFile()).ClearCache();

            ResetExtraCfg();
        }

        /// <summary>
        /// In-memory options and proxy settings are reset first. The persisted reset follows, and
        /// its failure is ignored, so the in-memory defaults stay in effect for this session.
        /// </summary>
        private void ResetExtraCfg()
        {
            Basis.LocalConf.OptionNullText = StringTable.DefaultNullText();
            Basis.LocalConf.OptionNullType = NULL_VALUE_SHOW_TYPE.ORIGINAL;
            Basis.LocalConf.OptionNullAs = NULL_VALUE_FILL_TYPE.EMPTY;
            Basis.LocalConf.OptionTitleRefresh = false;
            Basis.LocalConf.ReminderOnlyData = true;
            Basis.LocalConf.OptionFullUpdate = true;

            Basis.UseProxy = false;
            Basis.ProxyCfg.ProxyAddress = StringTable.EmptyText();
            Basis.ProxyCfg.ProxyPort = StringTable.EmptyText();
            Basis.ProxyCfg.ProxyUser = StringTable.EmptyText();
            Basis.ProxyCfg.ProxyPsd = StringTable.EmptyText();
            Basis.ProxyCfg.ProxyDomain = StringTable.EmptyText();

            try
            {
                ProLocalConfigService.LocalConfig.ResetLocalConf();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Labels have the form text, separator, value. The copy starts two characters after the
        /// position where the separator begins; if the separator is absent, IndexOf gives -1 and
        /// the copy starts at index 1. An empty value copies nothing; otherwise a short message
        /// appears at the host window's position.
        /// </summary>
        private void CopyLabelValue(string ctrlId)
        {
            var infoContent = _controlsDic[ctrlId].Label;
            var startIndex = infoContent.IndexOf(StringTable.LabelValueSeparator()) + 2;
            var info = infoContent.Substring(startIndex);
            if (string.IsNullOrEmpty(info)) return;
            System.Windows.Forms.Clipboard.SetText(info);
            MsgHelper.ShowMessageWith3s(Basis.ExcelApp.Hwnd, Basis.ExcelApp.Left, Basis.ExcelApp.Top, Basis.ExcelApp.Width, T(StringTable.TextCopied()));
        }

        /// <summary>
        /// Returns true when the host is not Ready, or when switching Interactive off and on
        /// throws. Returns false at once when Interactive is already off, without testing further.
        /// </summary>
        private bool DataUnAvailableInXl()
        {
            if (!Basis.ExcelApp.Ready)
                return true;

            if (!Basis.ExcelApp.Interactive)
                return false;

            try
            {
                // Toggling Interactive serves as a probe; setting it straight back to true leaves
                // it as it was.
                Basis.ExcelApp.Interactive = false;
                Basis.ExcelApp.Interactive = true;

            }
            catch
            {
                return true;
            }
            return false;
        }


        private bool IsLangChanged(LANG_TYPE language)
        {
            // The comparison is made against the value saved in the ini file, not against the
            // loaded _lang.
            return language.ToIniValue() != ProUtils.ReadIniLangValue();
        }

        /// <summary>
        /// With experimental features on, the export option dialog is shown in place of the regular
        /// options dialog.
        /// </summary>
        private void ClickOptionInfo()
        {
            if (Basis.ExperimentalFeatures)
            {
                var exportForm = new EVRIVOExportOption();
                exportForm.ShowDialog();
                return;
            }

            var form = new SMMDateOption(this._lang);
            form.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Runs on a pool thread and dereferences _lang, which LoadLanguage sets before queuing
        /// this call.
        /// </summary>
        private void LogLanguageLoaded(object state)
        {
            LogUtil.Info(StringTable.LanguageLogTag(), string.Format(StringTable.LanguageLoadedFormat(), this._lang.ApiCode));

        }
    }
}
