/*
 * Runs as a COM add-in for Excel and for the ET host, which it detects from the process file name.
 * It registers itself in the registry, wraps the host application object it receives, loads
 * options from a configuration database and routes ribbon callbacks to dialogs, sheet refreshes,
 * language switching and login handling. The constructor runs first. It fills dictCtl with one
 * entry per ribbon control, reads the language and the saved account, and sets labels and
 * visibility, all before Office asks for any of them. OnConnection supplies the application
 * object, OnStartupComplete loads options, DataPro_OnLoad stores the ribbon and starts an upgrade
 * check on a worker thread, and OnBeginShutdown disposes. State is shared through the static Basis
 * members and the static ribbon reference.
 */
using AntdUI;
using DataProExcelAddin.Properties;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FreeSql;
using NetOffice.ExcelApi;
using NetOffice.ExcelApi.Enums;
using NetOffice.OfficeApi.Enums;
using GalmeDor;
using LanvoVia;
using JaldeRix;
using JaldeRix.Commons;
using JaldeRix.Views;
using ElveMex;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using XlApplication = NetOffice.ExcelApi.Application;

namespace DataProExcelAddin
{
    [System.Runtime.InteropServices.ProgId("Addin.SMM.DataPro.Connect.1")]
    [System.Runtime.InteropServices.Guid("CEC602F7-4D92-48FC-BFA4-E3EC0CD0DD6C")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class SmmDataProTab : NetOffice.Tools.IDTExtensibility2, NetOffice.OfficeApi.IRibbonExtensibility
    {
        /// <summary>
        /// Language manager created by ChangeLocalLang and passed to every dialog; ProGetLang and
        /// IsManualExist still work while it is null.
        /// </summary>
        private LangMan smmDataProLang;
        /// <summary>
        /// Ribbon handle stored by DataPro_OnLoad; every Invalidate and InvalidateControl call
        /// below depends on that callback having run first.
        /// </summary>
        private static NetOffice.OfficeApi.IRibbonUI g_ribbonUI;
        /// <summary>
        /// Created lazily on the first call to ProSaveTransferredFile and then reused for later
        /// calls.
        /// </summary>
        private PluginData DataPro { get; set; }
        /// <summary>
        /// NetOffice wrapper around the host application, created in SetAppDataToCache and disposed
        /// in CleanCache; it stays null if wrapping failed.
        /// </summary>
        private XlApplication exApp;

        #region ComRegister - 重要
        /// <summary>
        /// Register Excel AddIn for exe - if this function is not present register for user function failed
        /// </summary>
        [System.Runtime.InteropServices.ComRegisterFunction]
        public static void RegisterFunction(Type type)
        {
            // A failure in any step jumps to the catch, so the registry writes that follow the
            // failing one are skipped.
            try
            {
                // The assembly is looked up through this class, so CodeBase below names the file
                // holding this add-in.
                Assembly asm = Assembly.GetAssembly(typeof(SmmDataProTab));
                //Windows Registry
                Microsoft.Win32.RegistryKey k1 = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(
                    @"CLSID\{" + type.GUID.ToString().ToUpper() + @"}\Programmable");
                // The default value of the Programmable key becomes the assembly's CodeBase, which
                // is a URI-form path.
                k1.SetValue(string.Empty, asm.CodeBase);
                k1.Close();
                //Windows Registry
                Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"CLSID\{" + type.GUID.ToString().ToUpper() + @"}\InprocServer32");
                // This opens the TypeLib key at the root of ClassesRoot, not one under the CLSID.
                k1 = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"TypeLib");
                string strReg = k1.GetValue("") as string;
                // The default value is written only when none exists, so an existing TypeLib
                // default is left unchanged.
                if (strReg == null)
                {
                    k1.SetValue("", "{33F744A8-4735-4C35-8A03-FFABBD954EFA}");
                }
                k1.Close();
                // The per-user Office add-in key is the connect key prefix plus the add-in name,
                // and it holds the three values Office reads for this add-in.
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser
                        .CreateSubKey(REG_CONNECT_KEY + AddBinName);
                regKey.SetValue(@"LoadBehavior", Convert.ToInt32(3));
                regKey.SetValue(@"Description", ExcelAddIn);
                regKey.SetValue(@"FriendlyName", ExcelAddInFriendlyName);
                regKey.Close();
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so the registration call returns normally once
                // the user has closed the message box.
                string buildMsg0 = string.Format(RegErrorFormat, e.Message, Environment.NewLine);
                MessageBox.Show(RegFailText + buildMsg0, RegisterTitle + AddBinName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Unregister Excel AddIn for exe - if this function is not present unregister for user function failed
        /// </summary>
        [System.Runtime.InteropServices.ComUnregisterFunction]
        public static void UnregisterFunction(Type type)
        {
            // Only the InprocServer32 key and the per-user add-in key are removed; the
            // Programmable key and the TypeLib value written at registration remain.
            try
            {
                // Passing false makes DeleteSubKey skip a missing key instead of throwing, so
                // unregistering twice shows no error.
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey(
                    @"CLSID\{" + type.GUID.ToString().ToUpper() + @"}\InprocServer32",
                    false);
                // Unregister
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(
                    REG_CONNECT_KEY + AddBinName, false);
            }
            catch (Exception ex)
            {
                string buildMsg0 = string.Format(RegErrorFormat, ex.Message, Environment.NewLine);
                MessageBox.Show(RegFailText + buildMsg0, UnregisterTitle + AddBinName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Only the host object is captured here; options are loaded later in OnStartupComplete.
        /// </summary>
        void NetOffice.Tools.IDTExtensibility2.OnConnection(object Application, NetOffice.Tools.ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            SetAppDataToCache(Application);
        }
        void NetOffice.Tools.IDTExtensibility2.OnDisconnection(NetOffice.Tools.ext_DisconnectMode RemoveMode, ref Array custom)
        {
        }
        /// <summary>
        /// InitCache reads Basis.ExcelApp, which OnConnection sets, so this step depends on the
        /// connection having succeeded.
        /// </summary>
        void NetOffice.Tools.IDTExtensibility2.OnStartupComplete(ref Array custom)
        {
            InitCache();
        }
        void NetOffice.Tools.IDTExtensibility2.OnAddInsUpdate(ref Array custom)
        {
        }
        /// <summary>
        /// Releases the shared language object and the application wrapper before the host closes.
        /// </summary>
        void NetOffice.Tools.IDTExtensibility2.OnBeginShutdown(ref Array custom)
        {
            CleanCache();
        }
        /// <summary>
        /// Runs two independent try blocks, so a failure while logging version details does not
        /// stop the options from loading.
        /// </summary>
        private void InitCache()
        {
            try
            {
                // Under ET an extra log line records the host before the path and version entries.
                if (Basis.IsET) LogUtil.WriteLog(AppName, ValueOne);

                LogUtil.WriteLog(CurPath, AddInDir);
                // The logged text is built from four values: product code, whether the process is
                // 64-bit, whether the OS is 64-bit, and the host version.
                string logBuilder = string.Format(VersionInfoFormat, Basis.ExcelApp.ProductCode, Environment.Is64BitProcess,
                    Environment.Is64BitOperatingSystem, Basis.ExcelApp.Version);
                LogUtil.WriteLog(VersionInfoLog, logBuilder);
            }
            catch (Exception exception)
            {
                LogUtil.WriteLog(CurPath, exception);
            }

            try
            {
                // From here to the end of the block, any exception (database access, a duplicate
                // name or bad text) is handled by the catch, which replaces every option with its
                // default.
                LogUtil.WriteLog(LoadConfig, Empty);

                IFreeSql conn = ProConfig.SMMCstmConfig;
                // ToDictionary throws when two rows share an item_name, so a duplicate setting
                // sends the whole load into the default branch below.
                Dictionary<string, string> dictSetting = conn.Select<tb_smm_set>()
                    .ToDictionary(ad => ad.item_name, ad => ad.item_value);

                // Each setting is looked up by name and given an explicit fallback; most fallbacks
                // match what ProBackAddinCfg writes back to the database.
                string optionNullText = dictSetting.TryGetValueOrDefault(SMMNulltext, NullTextDefault);
                string optionNullType = dictSetting.TryGetValueOrDefault(NULLTYPE, ValueZero);
                string optionNullAs = dictSetting.TryGetValueOrDefault(NULLAS, ValueZero);
                string titleRefresh = dictSetting.TryGetValueOrDefault(TITLEREFRESH, ValueFalse);
                string reminderOnlyData = dictSetting.TryGetValueOrDefault(REMINDERONLYDATA, ValueTrue);
                string autoClean = dictSetting.TryGetValueOrDefault(AUTOCLEAN, ValueFalse);
                string fullUpdate = dictSetting.TryGetValueOrDefault(FULLUPDATE, ValueTrue);
                string useProxy = dictSetting.TryGetValueOrDefault(USEPOXY, ValueFalse);

                Basis.AddinCfg.OptionNullText = optionNullText;
                // Convert.ToInt32 throws on non-numeric text, which leads to the catch. A numeric
                // value is cast to the enum without a range check, so "7" becomes enum value 7
                // whether or not it is defined.
                Basis.AddinCfg.OptionNullType = (NullType)Convert.ToInt32(optionNullType);
                Basis.AddinCfg.OptionNullAs = (NullAs)Convert.ToInt32(optionNullAs);
                // Convert.ToBoolean accepts "True" or "False" in any letter case and throws on any
                // other text.
                Basis.AddinCfg.OptionTitleRefresh = Convert.ToBoolean(titleRefresh);
                Basis.AddinCfg.ReminderOnlyData = Convert.ToBoolean(reminderOnlyData);
                // Under ET, auto-clean is forced off whatever the stored value is.
                Basis.AddinCfg.OptionAutoClean = !Basis.IsET && Convert.ToBoolean(autoClean);
                Basis.AddinCfg.OptionFullUpdate = Convert.ToBoolean(fullUpdate);
                Basis.UseProxy = Convert.ToBoolean(useProxy);
                // Proxy rows are read only when the proxy flag is on; otherwise ProxyCfg keeps
                // whatever values it already had.
                if (Basis.UseProxy)
                {
                    // Proxy settings come from a separate name/value table; each missing entry
                    // becomes Empty.
                    Dictionary<string, string> dictProxy = conn.Select<tb_proxy_info>().ToDictionary(ad => ad.item_name, ad => ad.item_value);
                    string ProxyAddress = dictProxy.TryGetValueOrDefault(ProxyAdd, Empty);
                    string ProxyPort = dictProxy.TryGetValueOrDefault(ProxyPor, Empty);
                    string ProxyUser = dictProxy.TryGetValueOrDefault(ProxyUse, Empty);
                    string ProxyPsd = dictProxy.TryGetValueOrDefault(ProxyPsw, Empty);
                    string ProxyDomain = dictProxy.TryGetValueOrDefault(ProxyDom, Empty);
                    Basis.ProxyCfg.ProxyAddress = ProxyAddress;
                    Basis.ProxyCfg.ProxyPort = ProxyPort;
                    Basis.ProxyCfg.ProxyUser = ProxyUser;
                    Basis.ProxyCfg.ProxyPsd = ProxyPsd;
                    Basis.ProxyCfg.ProxyDomain = ProxyDomain;
                }
            }
            catch (Exception exception)
            {
                // The log entry joins the error message, a default-cache note and the
                // configuration file path under the common application data folder.
                LogUtil.WriteLog(ConfigErrLog, exception.Message + DefaultCache + Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ConfigFileName));
                // These fallbacks reset the options but do not touch the ProxyCfg fields.
                Basis.AddinCfg.OptionNullText = NullTextDefault;
                Basis.AddinCfg.OptionNullType = NullType.smmNullDefault;
                Basis.AddinCfg.OptionNullAs = NullAs.smmNullNa;
                Basis.AddinCfg.OptionTitleRefresh = false;
                Basis.AddinCfg.ReminderOnlyData = true;
                Basis.AddinCfg.OptionFullUpdate = true;
                Basis.AddinCfg.OptionAutoClean = false;
                Basis.UseProxy = false;
            }
        }
        /// <summary>
        /// Wraps the raw COM object with no parent wrapper and publishes it through Basis.ExcelApp
        /// for code outside this class.
        /// </summary>
        private void SetAppDataToCache(object Application)
        {
            try
            {
                exApp = new XlApplication(null, Application);
                Basis.ExcelApp = exApp;

            }
            catch (Exception exception)
            {
                // If wrapping fails, only a message box appears. exApp stays null, and later
                // ribbon actions that use it will fail.
                MessageBox.Show(string.Format(ExcelGetFail, Environment.NewLine, exception.Message),
                    AddBinName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Both disposals use null-conditional calls, so a missing language object or a missing
        /// wrapper is skipped rather than causing an error.
        /// </summary>
        private void CleanCache()
        {
            try
            {
                GlobalLangSetting.mmfLang?.Dispose();
                exApp?.Dispose();
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Format(ExcelGetFail, Environment.NewLine, exception.Message),
                    AddBinName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Holds the label, enabled and visible state for each ribbon control, keyed by control id.
        /// The getters index it directly, so an id that SetCtlRibbonInfo did not add throws
        /// KeyNotFoundException inside that callback.
        /// </summary>
        Dictionary<string, RibbonControlInfo> dictCtl = new Dictionary<string, RibbonControlInfo>();
        /// <summary>
        /// The call order matters. dictCtl must be filled before any label is set. The language
        /// manager must exist before AddinLanChange and RefreshUILanguage use it. ProJudgeAccInfo
        /// must set the user and token before ProjudgeRefreshMenu reads them.
        /// </summary>
        public SmmDataProTab()
        {
            // Sets the AntdUI window display option before any of its forms are created.
            AntdUI.Config.ShowInWindow = true;
            Basis.TempCache = new List<string>();
            Basis.AddInDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // BaseDir is the parent of the add-in folder; for example, C:\x\y\addin gives C:\x\y.
            Basis.BaseDir = new DirectoryInfo(Path.GetDirectoryName(Basis.AddInDir)).FullName;
            // The process's main module file name, without its extension, is compared with ETName
            // to decide IsET.
            Basis.IsET = Path.GetFileNameWithoutExtension(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName) == ETName;
            SetCtlRibbonInfo();
            ChangeLocalLang();
            AddinLanChange(smmDataProLang.GetLangInt());
            RefreshUILanguage();
            // This may perform a login during construction when a saved account exists.
            ProJudgeAccInfo();
            ProjudgeRefreshMenu();
            // Any raise of Basis.AuthChanged resets configuration and the saved account through
            // RefreshAuth.
            Basis.AuthChanged += RefreshAuth;
            // Replaces the DevExpress localizer so that XtraMessageBox button texts come from
            // XtraMsgBoxLocalizer.
            Localizer.Active = new XtraMsgBoxLocalizer();
        }
        /// <summary>
        /// 用户身份验证、计算空间等事件
        /// </summary>
        /// <param name="strErr"></param>
        public void AuthChangedEvent(string strErr)
        {
            // Dialogs subscribe this to their DataTransferEvent. The message is ignored, and the
            // user is logged out and the ribbon redrawn.
            ProAuthChanged();
        }
        public void RefreshAuth(string strErr)
        {
            // Unlike ProAuthChanged, this path leaves the token in place, and it shows the
            // received message after the reset.
            ProAuthRefresh();
            XtraMessageBox.Show(strErr, ProGetLang(inform),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// 设置ribbon每个元素
        /// </summary>
        private void SetCtlRibbonInfo()
        {
            // Dictionary.Add throws on a repeated key, so each control id must appear only once in
            // this list.
            dictCtl.Add(GroupDataPro, new RibbonControlInfo());
            dictCtl.Add(BtnQuotaData, new RibbonControlInfo());
            dictCtl.Add(BtnQuotaNow, new RibbonControlInfo());
            dictCtl.Add(BtnQuotaFunction, new RibbonControlInfo());
            dictCtl.Add(BtnEstmt, new RibbonControlInfo());
            dictCtl.Add(MenuRefresh, new RibbonControlInfo());
            dictCtl.Add(BtnSheetRefresh, new RibbonControlInfo());
            dictCtl.Add(BtnSelectRefresh, new RibbonControlInfo());
            dictCtl.Add(WbkRefresh, new RibbonControlInfo());
            dictCtl.Add(BtnMannal, new RibbonControlInfo());
            dictCtl.Add(BtnMLang, new RibbonControlInfo());
            dictCtl.Add(BtnMChinese, new RibbonControlInfo());
            dictCtl.Add(BtnMEnglish, new RibbonControlInfo());
            dictCtl.Add(BtnManual, new RibbonControlInfo());
            dictCtl.Add(ManualVdo, new RibbonControlInfo());
            dictCtl.Add(ManualDoc, new RibbonControlInfo());
            dictCtl.Add(BtnInfo, new RibbonControlInfo());
            dictCtl.Add(BtnDevDoc, new RibbonControlInfo());
            dictCtl.Add(BtnAbout, new RibbonControlInfo());
            dictCtl.Add(BtnClean, new RibbonControlInfo());
            dictCtl.Add(BtnNoteRefresh, new RibbonControlInfo());
            dictCtl.Add(BtnItemInfo, new RibbonControlInfo());
            dictCtl.Add(BtnMOption, new RibbonControlInfo());
            dictCtl.Add(BtnIniUrl, new RibbonControlInfo());
            dictCtl.Add(BtnItemSerch, new RibbonControlInfo());
            dictCtl.Add(BtnMProdCode, new RibbonControlInfo());
            dictCtl.Add(BtnCopy, new RibbonControlInfo());
            dictCtl.Add(BtnGenItemCode, new RibbonControlInfo());
            dictCtl.Add(BtnQuotaEdit, new RibbonControlInfo());
            dictCtl.Add(BtnLogin, new RibbonControlInfo());
            dictCtl.Add(BthSetup, new RibbonControlInfo());
            dictCtl.Add(BtnLogout, new RibbonControlInfo());
            dictCtl.Add(BtnCacheData, new RibbonControlInfo());
            dictCtl.Add(BtnAccount, new RibbonControlInfo());
            dictCtl.Add(ListAuth, new RibbonControlInfo());
            dictCtl.Add(BtnRegist, new RibbonControlInfo());
            dictCtl.Add(BtnUpgrade, new RibbonControlInfo());
            dictCtl.Add(BtnRefresh, new RibbonControlInfo());
            // The upgrade button stays hidden until ProShowUpgrade finds an update. Registration
            // stays hidden, and the quota-function button stays disabled.
            dictCtl[BtnRegist].Visible = false;
            dictCtl[BtnUpgrade].Visible = false;
            dictCtl[BtnQuotaFunction].Enabled = false;
        }
        /// <summary>
        /// The ribbon loader.
        /// </summary>
        /// <param name="ribbonUI">
        /// ribbon user interface.
        /// </param>
        public void DataPro_OnLoad(NetOffice.OfficeApi.IRibbonUI ribbonUI)
        {
            // The ribbon reference must be stored before the thread starts, because ProShowUpgrade
            // uses it from that thread.
            g_ribbonUI = ribbonUI;
            // The upgrade check runs on a separate thread so this load callback returns without
            // waiting for its delay or for the network check.
            Thread thrd = new Thread(ProMenuDisplay);
            thrd.Start();
        }
        /// <summary>
        /// Returns the contents of the RibbonX customization part for the
        /// Fluent UI.
        /// </summary>
        /// <param name="ribbonID">
        /// The RibbonID.
        /// </param>
        /// <returns>
        /// The System.String representing the RibbonX UI.
        /// </returns>
        public string GetCustomUI(string ribbonID)
        {
            // The ribbon id is not used; GetResourceTextFile ignores its argument and returns the
            // DataPro resource text, so every ribbon request gets the same XML.
            return GetResourceTextFile(CustomUI);
        }

        /// <summary>
        /// 获得按钮控件的文本
        /// </summary>
        public string SMMGetLabel(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            // Buttons get a trailing space after the label; the group and special-label getters
            // below return the label unchanged.
            return dictCtl[ribbonControl.Id].Label + Space;
        }
        /// <summary>
        /// 获得按钮组控件的文本
        /// </summary>
        public string SMMGetGroupLabel(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            return dictCtl[ribbonControl.Id].Label;
        }
        /// <summary>
        /// 获得单个标签控件的文本
        /// </summary>
        public string SMMGetSpecialLabel(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            return dictCtl[ribbonControl.Id].Label;
        }
        /// <summary>
        /// 获得按钮控件的图片
        /// </summary>
        public System.Drawing.Bitmap SMMGetImage(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            System.Drawing.Bitmap bitmap = null;
            // Ids not listed here return null, and Office then shows no image for that control.
            switch (ribbonControl.Id)
            {
                case BtnMChinese:
                    bitmap = Resources.lang_chi;
                    break;
                case BtnMEnglish:
                    bitmap = Resources.language_en;
                    break;
                case BthSetup:
                    bitmap = Resources.smmSetup;
                    break;
                case BtnCacheData:
                    bitmap = Resources.smmCache;
                    break;
                case BtnQuotaData:
                    bitmap = Resources.DataQuota;
                    break;
                case BtnQuotaNow:
                    bitmap = Resources.QuotaNow;
                    break;
                case BtnQuotaFunction:
                    bitmap = Resources.QuotaFunc;
                    break;
                case BtnRefresh:
                    bitmap = Resources.Refresh;
                    break;
                case BtnGenItemCode:
                    bitmap = Resources.ItemCode;
                    break;
                case BtnAbout:
                    bitmap = Resources.help_what;
                    break;
                case BtnMLang:
                    // The language menu icon follows the current language: any language other than
                    // Chinese gets the English icon.
                    if (Basis.SmmBaseLang.GetLang() != LangString.Zh) return Resources.language_en;
                    bitmap = Resources.lang_chi;
                    break;
                case ManualDoc:
                    bitmap = Resources.help_doc;
                    break;
                // The video manual entry reuses the document icon.
                case ManualVdo:
                    bitmap = Resources.help_doc;
                    break;
                case BtnSheetRefresh:
                    bitmap = Resources.RefreshSheet;
                    break;
                case BtnSelectRefresh:
                    bitmap = Resources.RefreshSelect;
                    break;
                case WbkRefresh:
                    bitmap = Resources.RefreshWorkbook;
                    break;
                case BtnUpgrade:
                    bitmap = Resources.smmUpgrade;
                    break;
                case BtnMOption:
                    bitmap = Resources.option;
                    break;
                case BtnRegist:
                    bitmap = Resources.smmRegist;
                    break;
                case BtnEstmt:
                    bitmap = Resources.Estmt;
                    break;
                case BtnQuotaEdit:
                    bitmap = Resources.TemplQuota;
                    break;
                default:
                    return null;
            }
            return bitmap;
        }
        /// <summary>
        /// 获得控件是否可用
        /// </summary>
        public bool SMMGetEnabled(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            // Office calls this when it builds the ribbon and again after an invalidation, so
            // changing Enabled only takes effect once the ribbon has been invalidated.
            return dictCtl[ribbonControl.Id].Enabled;
        }
        /// <summary>
        /// 获得控件是否可见
        /// </summary>
        public bool SMMGetVisible(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            return dictCtl[ribbonControl.Id].Visible;
        }
        /// <summary>
        /// 手册预览
        /// </summary>
        public void SMMBtnMannalClick(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            // Passing true starts the shell on the manual path before the existence check runs,
            // and the returned flag is not used.
            bool isExists = IsManualExist(true);
        }
        /// <summary>
        /// 关于SMM
        /// </summary>
        public void SMMBtnAboutClick(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            // The about dialog receives the shared language manager so that it uses the current
            // language.
            SmmAbout abt = new SmmAbout(smmDataProLang);
            abt.ShowDialog();
        }
        /// <summary>
        /// 菜单：切换英文
        /// </summary>
        public void SMMBtnEnglishClick(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            // When the requested language differs from the stored one, the user is logged out
            // first, which resets configuration and clears the saved account. The new language is
            // then written and the ribbon refreshed.
            bool isChanged = LangChanged(ValueOne);
            if (isChanged) CtlBtnLogout();
            AddinLanChange(ValueOne, true);
        }
        /// <summary>
        /// 菜单：切换简体中文
        /// </summary>
        public void SMMBtnChineseClick(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            // Same sequence as the English switch, using the stored value for Chinese.
            bool isChanged = LangChanged(ValueZero);
            if (isChanged) CtlBtnLogout();
            AddinLanChange(ValueZero, true);
        }
        /// <summary>
        /// 菜单：信息反馈
        /// </summary>
        public void SMMBtnInfoClick(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        { }
        /// <summary>
        /// 菜单点击事件
        /// </summary>
        public void SMMClickOnAction(NetOffice.OfficeApi.IRibbonControl ribbonControl)
        {
            // Creates a workbook when none is open, so that commands reading ActiveWorkbook find
            // one.
            if (exApp.Workbooks.Count == 0) exApp.Workbooks.Add();
            // Login and upgrade skip the login and busy checks in ProFuncCtl, because they must
            // work without a token.
            if (ribbonControl.Id == BthSetup)
            {
                ProLogin();
                return;
            }
            if (ribbonControl.Id == BtnUpgrade)
            {
                ProExeUpgrade();
                return;
            }
            ProFuncCtl(ribbonControl.Id);
        }
        private void ProFuncCtl(string strTag)
        {
            // An empty or null token counts as logged out; the error dialog is owned by the host
            // window through its handle.
            if (string.IsNullOrEmpty(Basis.SmmBaseToken))
            {
                new SmmWinWrap(exApp.Hwnd)
                     .ShowDialog(ProGetLang(NotLoginMsg), ProGetLang(ErrorTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A true result means the host cannot accept commands now (see ExcelIsActivate), so
            // nothing is started.
            if (ExcelIsActivate())
            {
                XtraMessageBox.Show(ProGetLang(ExcelBusyMsg), ProGetLang(ErrorTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            switch (strTag)
            {
                case BtnQuotaData: CtlBtnQuotaData(); break;
                case BtnQuotaNow: CtlBtnQuotaNow(); break;
                case BtnQuotaFunction: CtlBtnQuotaFunction(); break;
                case BtnEstmt: CtlBtnEstmt(); break;
                // Each refresh command clears both once-flags before it starts. The plain refresh
                // and the sheet refresh both work on the active sheet only.
                case BtnRefresh: Basis.IsOnceErr = false; Basis.IsOnceMsgShowing = false; ProCtlBtnRefresh(); break;
                case BtnSheetRefresh: Basis.IsOnceErr = false; Basis.IsOnceMsgShowing = false; ProCtlBtnRefresh(); break;
                case BtnSelectRefresh: Basis.IsOnceErr = false; Basis.IsOnceMsgShowing = false; ProCtlBtnSelectRefresh(); break;
                case WbkRefresh: Basis.IsOnceErr = false; Basis.IsOnceMsgShowing = false; ProCtlWbkRefresh(); break;
                case BtnMOption: CtlBtnOption(); break;
                case BtnCacheData: CtlBtnLogout(); break;
                case BtnClean: CtlBtnClean(); break;
                case BtnNoteRefresh: CtlBtnNoteRefresh(); break;
                case BtnItemInfo: CtlBtnItemInfo(); break;
                case BtnIniUrl: CtlBtnIniUrl(); break;
                // These three ids share CopyGlobal, which copies the text after the separator in
                // the control's own label.
                case BtnMProdCode:
                case BtnCopy:
                case BtnAccount: CopyGlobal(strTag); break;
                case ListAuth: CtlBtnAuth(); break;
                case BtnQuotaEdit: CtlBtnQuotaEdit(); break;
            }
        }
        /// <summary>
        /// Returns the key unchanged when no language manager exists yet; otherwise the manager
        /// translates it.
        /// </summary>
        private string ProGetLang(string zh)
        {
            return smmDataProLang == null ? zh : smmDataProLang.TransText(zh);
        }
        /// <summary>
        /// 这里有类似ExcelDNA加载一样的耗时工作，需要启动一个后台线程
        /// 避免尚未启动完成就开始检查升级情况的问题
        /// </summary>
        private void ProMenuDisplay()
        {
            // 延时
            Thread.Sleep(2000);
            // This runs on the worker thread after a fixed delay; if the upgrade program file is
            // missing, that is logged and no check is made.
            bool canUpgrade = false;
            if (!File.Exists(ProUtils.UpgradeFileFullName))
            {
                LogUtil.WriteLog(UpgradeP, notFound);
                return;
            }
            try
            {
                ProUpgrade proUpgrade = new ProUpgrade(smmDataProLang.GetLang());
                // The version number is built by joining its dotted parts: "1.2.3" becomes "123",
                // which is parsed as 123.
                var arrAssy = AddinVersion.Split('.');
                int localVersion = int.Parse(string.Join("", arrAssy));
                canUpgrade = proUpgrade.CheckUpgradeAndResponse(localVersion);
            }
            catch (Exception ex)
            {
                // Any failure in building the number or in the check counts as "no upgrade".
                LogUtil.WriteLog(UpgradeP, ex);
                canUpgrade = false;
            }
            if (canUpgrade)
            {
                try
                {
                    // This is called from the worker thread, and errors from showing the button
                    // are only logged.
                    ProShowUpgrade();
                }
                catch (Exception ex)
                {
                    LogUtil.WriteLog(UpgradeP, ex);
                }
            }
        }
        /// <summary>
        /// 显示升级菜单
        /// </summary>
        private void ProShowUpgrade()
        {
            // Setting the flag alone changes nothing on screen; InvalidateControl makes Office ask
            // SMMGetVisible again for this control.
            this.dictCtl[BtnUpgrade].Visible = true;
            g_ribbonUI.InvalidateControl(BtnUpgrade);
        }
        #region 国际化相关
        /// <summary>
        /// 读取配置文件里保存的语言信息
        /// </summary>
        private void ChangeLocalLang()
        {
            try
            {
                // The stored language defaults to ValueZero when missing. int.Parse throws on
                // non-numeric text, and that exception is handled by the catch.
                string strLang = IniHelper.ReadIniData(LANG_KEY, LANG_KEY, ValueZero);
                LangString LangCfg = LangString.Zh;
                // Only a number defined in LangString is used; any other number keeps Chinese.
                if (Enum.IsDefined(typeof(LangString), int.Parse(strLang)))
                {
                    LangCfg = (LangString)Enum.Parse(typeof(LangString), strLang);
                }
                // The manager is also published through Basis so that code outside this class uses
                // the same language.
                smmDataProLang = new LangMan(LangCfg);
                Basis.SmmBaseLang = smmDataProLang;
                LogUtil.WriteLog(LogLanguage, smmDataProLang.GetLangName());
            }
            catch (Exception)
            {
                // If the throw came before LangMan was created, Chinese is used as the language.
                if (smmDataProLang == null)
                {
                    smmDataProLang = new LangMan(LangString.Zh);
                    Basis.SmmBaseLang = smmDataProLang;
                }
                // A throw after creation, such as from logging, keeps the manager already built.
                LogUtil.WriteLog(LogLanguageErr, smmDataProLang.GetLangName());
            }
        }
        /// <summary>
        /// 读取保存的授权信息，和TOKEN
        /// </summary>
        private void ProJudgeAccInfo()
        {
            // Any exception is logged with its message only, and the Basis account fields keep
            // whatever they held.
            try
            {
                LoginInfo logininfo = new LoginInfo();
                // The saved account is used only when the save flag reads exactly ValueOne.
                bool saveflag = IniHelper.ReadIniData(Account, SaveAccount, ValueZero) == ValueOne;
                if (saveflag)
                {
                    LogUtil.WriteLog(LoginP, AccountExist);
                    logininfo.account = IniHelper.ReadIniData(Account, ModAccount);
                    logininfo.password = IniHelper.ReadIniData(Account, ModPassword);
                    // If the same account already has a token in Basis, no new login is made.
                    if (Basis.SmmBaseAcc == logininfo.account && !string.IsNullOrEmpty(Basis.SmmBaseToken))
                    {
                        Basis.UserName = Basis.SmmBaseAcc;
                        return;
                    }
                    Basis.UserName = logininfo.account;
                    // With a user name but no password, the name is shown but no login is
                    // attempted, so the menu stays logged out.
                    if (string.IsNullOrEmpty(logininfo.account) || string.IsNullOrEmpty(logininfo.password))
                    {
                        return;
                    }
                    // This makes a blocking login call while the add-in is still being
                    // constructed.
                    LoginInfo logInfo = LoginHelper.Login(true, logininfo.account, logininfo.password, smmDataProLang.GetLang());
                    // Success requires a result whose loginState is 1; a null result leaves the
                    // token unchanged and logs an empty message.
                    if (logInfo != null && logInfo.loginState == 1)
                    {
                        Basis.UserName = logInfo.account;
                        Basis.SmmBaseAcc = logInfo.account;
                        Basis.SmmBaseToken = logInfo.token;
                    }
                    else
                    {
                        string strInfo = Empty;
                        if (logInfo != null)
                        {
                            strInfo = logInfo.resMessage;
                            // When the login fails, the token is cleared, so ProFuncCtl and
                            // ProjudgeRefreshMenu treat the user as logged out.
                            Basis.SmmBaseToken = Empty;
                        }
                        LogUtil.WriteLog(LoginText, strInfo);
                    }
                }
                else
                {
                    // When no account is saved, all three identity values are cleared, so the menu
                    // shows the login entry.
                    Basis.UserName = Empty;
                    Basis.SmmBaseAcc = Empty;
                    Basis.SmmBaseToken = Empty;
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(IniP, ex.Message);
            }
        }
        /// <summary>
        /// The user counts as logged in only when both the user name and the token are non-empty.
        /// This method does not invalidate the ribbon, so callers must do that.
        /// </summary>
        private void ProjudgeRefreshMenu()
        {
            if (!string.IsNullOrEmpty(Basis.UserName) && !string.IsNullOrEmpty(Basis.SmmBaseToken))
            {
                this.dictCtl[BtnLogin].Visible = false;
                this.dictCtl[BtnLogout].Visible = true;
                // The account label gets the user name appended; RefreshUILanguage resets it to
                // bare text, so this method must run after it.
                this.dictCtl[BtnAccount].Label = ProGetLang(CurAccount) + LabelSeparator + Basis.UserName;
                this.dictCtl[ListAuth].Label = ProGetLang(QuotaAccount) + LabelSeparator;
                return;
            }
            this.dictCtl[BtnLogin].Visible = true;
            this.dictCtl[BtnLogout].Visible = false;
        }

        /// <summary>
        /// 设置ribbon每个元素的名字
        /// </summary>
        private void RefreshUILanguage()
        {
            // Rebuilds every label from the current language. Callers must then call
            // ProjudgeRefreshMenu to restore the account details.
            this.dictCtl[BthSetup].Label = ProGetLang(LoginText);
            this.dictCtl[BtnCacheData].Label = ProGetLang(CacheDataText);
            this.dictCtl[BtnRegist].Label = ProGetLang(RegistText);
            this.dictCtl[BtnUpgrade].Label = ProGetLang(UpgradeText);
            this.dictCtl[BtnQuotaData].Label = ProGetLang(QuotaDataText);
            this.dictCtl[BtnQuotaNow].Label = ProGetLang(QuotaNowText);
            this.dictCtl[BtnQuotaFunction].Label = ProGetLang(QuotaFunctionText);
            this.dictCtl[BtnEstmt].Label = ProGetLang(EstmtText);
            this.dictCtl[MenuRefresh].Label = ProGetLang(RefreshText);
            this.dictCtl[BtnSheetRefresh].Label = ProGetLang(SheetRefreshText);
            this.dictCtl[BtnSelectRefresh].Label = ProGetLang(SelectRefreshText);
            this.dictCtl[WbkRefresh].Label = ProGetLang(WbkRefreshText);
            this.dictCtl[BtnRefresh].Label = ProGetLang(RefreshText);
            this.dictCtl[BtnMannal].Label = ProGetLang(MannalText);
            // The language menu label is not translated.
            this.dictCtl[BtnMLang].Label = LanguageText;
            this.dictCtl[ManualDoc].Label = ProGetLang(ManualText);
            this.dictCtl[BtnManual].Label = ProGetLang(ManualText);
            this.dictCtl[ManualVdo].Label = ProGetLang(ManualText);
            this.dictCtl[BtnIniUrl].Label = ProGetLang(IniUrlText);
            this.dictCtl[BtnInfo].Label = ProGetLang(InfoText);
            this.dictCtl[BtnDevDoc].Label = ProGetLang(DevDocText);
            // The about entry uses the same text key as the info entry.
            this.dictCtl[BtnAbout].Label = ProGetLang(InfoText);
            this.dictCtl[BtnClean].Label = ProGetLang(CleanText);
            this.dictCtl[BtnNoteRefresh].Label = ProGetLang(NoteRefreshText);
            this.dictCtl[BtnItemInfo].Label = ProGetLang(ItemInfoText);
            this.dictCtl[BtnMOption].Label = ProGetLang(OptionText);
            this.dictCtl[BtnItemSerch].Label = ProGetLang(ItemSerchText);
            this.dictCtl[BtnGenItemCode].Label = ProGetLang(GenItemCodeText);
            this.dictCtl[BtnQuotaEdit].Label = ProGetLang(QuotaEditText);
            this.dictCtl[BtnLogout].Label = ProGetLang(UserMenuText);
            this.dictCtl[BtnAccount].Label = ProGetLang(CurAccount);
            this.dictCtl[ListAuth].Label = ProGetLang(QuotaAccount);
            this.dictCtl[BtnLogin].Label = ProGetLang(UserMenuText);
            this.dictCtl[GroupDataPro].Label = ProGetLang(DataProText);
            this.dictCtl[BtnMProdCode].Label = ProGetLang(ProdCodeText) + MenuItemAccessKey;

            // Both entries are shown only when a manual file exists for the current language.
            this.dictCtl[BtnManual].Visible = IsManualExist(false);
            this.dictCtl[BtnAbout].Visible = IsManualExist(false);
        }
        /// <summary>
        /// 切换语言，重新刷新菜单
        /// </summary>
        private void ProDataRefresh()
        {
            // The language is read again from the file just written, then labels are rebuilt, then
            // the login-dependent entries are updated.
            ChangeLocalLang();
            RefreshUILanguage();
            ProjudgeRefreshMenu();
        }
        /// <summary>
        ///  本地手册文件是否存在
        /// </summary>
        private bool IsManualExist(bool RunOpen = false)
        {
            // Builds the path by plain string joining, so DocFolder must supply its own
            // separators. When the language manager is null, DefaultLangName is used.
            string FileAddinDir = Basis.AddInDir;
            string strLangName = smmDataProLang?.GetLangName() ?? DefaultLangName;
            string ManualDir = FileAddinDir + DocFolder + string.Format(ManualFileFormat, strLangName);
            // The file is opened only on request, and opening happens before the existence check.
            if (RunOpen) System.Diagnostics.Process.Start(ManualDir);
            return File.Exists(ManualDir);
        }
        private void AddinLanChange(int Lang)
        {
            // A value of 1 marks English as checked; any other value marks Chinese. The checked
            // item is disabled so it cannot be chosen again.
            if (Lang == 1)
            {
                dictCtl[BtnMChinese].Label = Chinese;
                dictCtl[BtnMChinese].Enabled = true;
                dictCtl[BtnMEnglish].Label = EnglishChecked;
                dictCtl[BtnMEnglish].Enabled = false;
                return;
            }
            dictCtl[BtnMChinese].Label = ChineseChecked;
            dictCtl[BtnMChinese].Enabled = false;
            dictCtl[BtnMEnglish].Label = English;
            dictCtl[BtnMEnglish].Enabled = true;
        }
        private static string GetResourceTextFile(string resource)
        {
            return Resources.DataPro;
        }
        private void AddinLanChange(string LangContext, bool bShow)
        {
            // The ribbon changes only when the file write reports success; a failed write changes
            // nothing and shows no message.
            if (LangContext == ValueZero)
            {
                if (IniHelper.WriteIniData(LANG_KEY, LANG_KEY, ValueZero))
                {
                    dictCtl[BtnMChinese].Label = ChineseChecked;
                    dictCtl[BtnMChinese].Enabled = false;
                    dictCtl[BtnMEnglish].Label = English;
                    dictCtl[BtnMEnglish].Enabled = true;
                    if (bShow)
                        XtraMessageBox.Show(ProGetLang(LangChangedMsg), ProGetLang(LangChangedTitle),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Invalidate runs after the refresh, so Office reads the new labels and states
                    // for every control.
                    ProDataRefresh();
                    g_ribbonUI.Invalidate();
                }
                return;
            }
            if (LangContext == ValueOne)
            {
                if (IniHelper.WriteIniData(LANG_KEY, LANG_KEY, ValueOne))
                {
                    dictCtl[BtnMChinese].Label = Chinese;
                    dictCtl[BtnMChinese].Enabled = true;
                    dictCtl[BtnMEnglish].Label = EnglishChecked;
                    dictCtl[BtnMEnglish].Enabled = false;
                    if (bShow)
                        XtraMessageBox.Show(ProGetLang(LangChangedMsg), ProGetLang(LangChangedTitle),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ProDataRefresh();
                    g_ribbonUI.Invalidate();
                }
                return;
            }
            // Only ValueZero and ValueOne are accepted; any other value shows an error when bShow
            // is set.
            if (bShow)
                MsgBox.Show(exApp.Hwnd, ProGetLang(LangNotSupported), ProGetLang(ErrorTitle), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private bool LangChanged(string LangContext)
        {
            // Compares the requested language with the value currently stored in the settings
            // file, not with the language now in memory.
            string CurLang = ProUtils.GetNowIniLangValue();
            if (LangContext != CurLang)
            {
                return true;
            }
            return false;
        }

        #endregion
        private void ProBackToConfig()
        {
            // Clears three separate caches and then resets the options in memory and in the
            // database.
            ProCacheJs cacheJs1 = new ProCacheJs(CacheMani);
            cacheJs1.ClearCache();
            ProCacheJs cacheJs2 = new ProCacheJs(CacheNote);
            cacheJs2.ClearCache();
            ProCacheCommJs cacheCommJs = new ProCacheCommJs(CacheComm);
            cacheCommJs.ClearCache();
            ProBackAddinCfg();
        }
        private void ProBackAddinCfg()
        {
            // Memory is reset before the database is, so the reset stays in place even if every
            // database update below fails.
            Basis.AddinCfg.OptionNullText = NullTextDefault;
            Basis.AddinCfg.OptionNullType = NullType.smmNullDefault;
            Basis.AddinCfg.OptionNullAs = NullAs.smmNullNa;
            Basis.AddinCfg.OptionTitleRefresh = false;
            Basis.AddinCfg.ReminderOnlyData = true;
            Basis.AddinCfg.OptionFullUpdate = true;
            Basis.UseProxy = false;
            Basis.ProxyCfg.ProxyAddress = Empty;
            Basis.ProxyCfg.ProxyPort = Empty;
            Basis.ProxyCfg.ProxyUser = Empty;
            Basis.ProxyCfg.ProxyPsd = Empty;
            Basis.ProxyCfg.ProxyDomain = Empty;
            try
            {
                IFreeSql CtsmConfig = ProConfig.SMMCstmConfig;
                // Each update changes only an existing row matching the name; a missing row is not
                // created, and its update affects zero rows.
                CtsmConfig.Update<tb_smm_set>().Set(x => x.item_value, NullTextDefault).Where(x => x.item_name == SMMNulltext).ExecuteAffrows();
                CtsmConfig.Update<tb_smm_set>().Set(x => x.item_value, ValueZero).Where(x => x.item_name == NULLTYPE).ExecuteAffrows();
                CtsmConfig.Update<tb_smm_set>().Set(x => x.item_value, ValueZero).Where(x => x.item_name == NULLAS).ExecuteAffrows();
                CtsmConfig.Update<tb_smm_set>().Set(x => x.item_value, ValueFalse).Where(x => x.item_name == TITLEREFRESH).ExecuteAffrows();
                CtsmConfig.Update<tb_smm_set>().Set(x => x.item_value, ValueTrue).Where(x => x.item_name == REMINDERONLYDATA).ExecuteAffrows();
                CtsmConfig.Update<tb_smm_set>().Set(x => x.item_value, ValueTrue).Where(x => x.item_name == FULLUPDATE).ExecuteAffrows();
                CtsmConfig.Update<tb_smm_set>().Set(x => x.item_value, ValueFalse).Where(x => x.item_name == USEPOXY).ExecuteAffrows();
                //ProxyInfo
                CtsmConfig.Update<tb_proxy_info>().Set(x => x.item_value, Empty).Where(x => x.item_name == ProxyAdd).ExecuteAffrows();
                CtsmConfig.Update<tb_proxy_info>().Set(x => x.item_value, Empty).Where(x => x.item_name == ProxyPor).ExecuteAffrows();
                CtsmConfig.Update<tb_proxy_info>().Set(x => x.item_value, Empty).Where(x => x.item_name == ProxyUse).ExecuteAffrows();
                CtsmConfig.Update<tb_proxy_info>().Set(x => x.item_value, Empty).Where(x => x.item_name == ProxyPsw).ExecuteAffrows();
                CtsmConfig.Update<tb_proxy_info>().Set(x => x.item_value, Empty).Where(x => x.item_name == ProxyDom).ExecuteAffrows();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// A true result means busy. The host is treated as busy when it is not Ready, or when
        /// switching Interactive off and on again throws.
        /// </summary>
        private bool ExcelIsActivate()
        {
            if (!exApp.Ready) return true;
            // When Interactive is already off, the method reports not busy and does not attempt
            // the toggle.
            if (!exApp.Interactive) return false;
            try
            {
                // Interactive is turned off and then back on to test whether the host accepts the
                // change; it ends up true again when both steps succeed.
                exApp.Interactive = false;
                exApp.Interactive = true;
            }
            catch { return true; }
            return false;
        }
        private void CtlBtnAuth()
        {
        }
        private void CopyGlobal(string strTag)
        {
            // Takes the label text after the separator, skipping the separator and the character
            // after it. For example, a separator at index 7 makes the copy start at index 9.
            string strlab = this.dictCtl[strTag].Label;
            string strVal = strlab.Substring(strlab.IndexOf(CopySeparator) + 2);
            // An empty remainder copies nothing and shows no notice.
            if (string.IsNullOrEmpty(strVal)) return;
            Clipboard.SetText(strVal);
            // The notice receives the host window handle, position and width so it can be placed
            // over that window.
            MsgHelper.ShowMessageWith3s(exApp.Hwnd, exApp.Left, exApp.Top, exApp.Width, ProGetLang(CopyComp));
        }
        private void CtlBtnQuotaEdit()
        {
            SmmAnnouncement announce = new SmmAnnouncement();
            announce.ShowDialog();
        }
        private void CtlBtnQuotaData()
        {
            // Opens the data dialog without a definition or a target range. Its auth event logs
            // the user out if it fires.
            try
            {
                SmmQuotaData SmmData = new SmmQuotaData(smmDataProLang, null, null, false);
                SmmData.DataTransferEvent += new SmmQuotaData.DataTransferDelegate(AuthChangedEvent);
                SmmData.ShowDialog();
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message);
            }
        }
        private void CtlBtnQuotaNow()
        {
            // The worksheets come from the application object, which means the active workbook.
            Sheets shs = exApp.Worksheets;
            List<ProDefine> localLst = new List<ProDefine>();
            try
            {
                if (shs != null)
                {
                    foreach (Worksheet sh in shs)
                    {
                        // The collected definitions only decide whether the editor opens; the
                        // dialog itself is not given the list.
                        List<ProDefine> locals = ProXlUtils.ReadProBaseInfo(sh);
                        localLst.AddRange(locals);
                    }
                    if (localLst.Count > 0)
                    {
                        SmmQuotaEdit SmmEdit = new SmmQuotaEdit(smmDataProLang);
                        SmmEdit.DataTransferEvent += new SmmQuotaEdit.DataTransferDelegate(AuthChangedEvent);
                        SmmEdit.ShowDialog();
                    }
                    else
                    {
                        XtraMessageBox.Show(ProGetLang(NoDefineMsg), ProGetLang(inform), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void CtlBtnQuotaFunction()
        {
            // The selection is cast with as, so a selection that is not a range gives null, and
            // the resulting exception is logged in the catch.
            Range selectedRange = exApp.Selection as Range;
            Worksheet sh = exApp.ActiveSheet as Worksheet;
            try
            {
                // Requires exactly one cell, and that cell must carry a comment; otherwise the
                // select-a-cell message appears.
                if (selectedRange.Cells.CountLarge == 1 && selectedRange.Comment != null)
                {
                    (ProDefine, string) baseInfo = ProXlUtils.ReadProBaseInfo(selectedRange);
                    ProDefine local = baseInfo.Item1;
                    // A definition is accepted only when the read reports no error text and its
                    // source type is Default.
                    if (string.IsNullOrEmpty(baseInfo.Item2) && local.SrcType == DataSrcType.Default)
                    {
                        Range TargetRange;
                        if (local.irowcol != null && !string.IsNullOrEmpty(local.irowcol))
                        {
                            // irowcol holds columns, then rows. For example, "3-2" with the active
                            // cell at B5 gives a range from B5 to row 5+2-1=6 and column 2+3-1=4,
                            // which is B5:D6.
                            string[] intAry = local.irowcol.Split('-');
                            int icol = Convert.ToInt32(intAry[0]);
                            int irow = Convert.ToInt32(intAry[1]);
                            TargetRange = sh.Range(exApp.ActiveCell, sh.Cells[exApp.ActiveCell.Row + irow - 1, exApp.ActiveCell.Column + icol - 1]);
                            TargetRange.Select();
                        }
                        else
                        {
                            TargetRange = selectedRange;
                        }
                        SmmQuotaData SmmData = new SmmQuotaData(smmDataProLang, local, TargetRange, true);
                        SmmData.DataTransferEvent += new SmmQuotaData.DataTransferDelegate(AuthChangedEvent);
                        SmmData.ShowDialog();
                        // After the modal dialog closes, the user's original single-cell selection
                        // is restored.
                        selectedRange.Select();
                    }
                    else
                    {
                        XtraMessageBox.Show(ProGetLang(InvalidDefineMsg), ProGetLang(inform), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    XtraMessageBox.Show(ProGetLang(SelectCellMsg), ProGetLang(inform), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exception)
            {
                LogUtil.WriteLog(QuotaFuncLog, exception);
            }
        }
        private void CtlBtnEstmt()
        {
            // Only one instance is allowed: if a form with this name is already open, it is shown
            // and brought forward instead of creating a new one.
            Form valws = System.Windows.Forms.Application.OpenForms[QuotaFunctionFormName];
            if (valws != null)
            {
                valws.Show();
                valws.Activate();
                return;
            }
            _ = exApp.Selection;
            _ = exApp.ActiveSheet;
            SmmQuotaFunction SmmFunc = new SmmQuotaFunction(smmDataProLang);
            SmmFunc.DataTransferEvent += new SmmQuotaFunction.DataTransferDelegate(AuthChangedEvent);
            // The form is shown modeless, with a NativeWindow wrapping the host window handle as
            // its owner.
            NativeWindow _userLocalXlWin = new NativeWindow();
            _userLocalXlWin.AssignHandle(new IntPtr(exApp.Hwnd));
            SmmFunc.Show(_userLocalXlWin);
        }
        private void ProCtlBtnRefresh()
        {
            // Screen updating and the sheet's calculation are switched off here, and this method
            // does not turn either back on.
            exApp.ScreenUpdating = false;
            Worksheet sh = exApp.ActiveSheet as Worksheet;
            Range rg = exApp.ActiveCell;
            if (sh != null)
            {
                sh.EnableCalculation = false;
                List<Worksheet> list = new List<Worksheet> { sh };
                // A single-element array holding the active sheet is passed to
                // ProcessTaskHelper.RunMyWork.
                ProcessTaskHelper.RunMyWork(new ProSheetUpdate(list.ToArray()));
            }
        }
        private void ProCtlBtnSelectRefresh()
        {
            // This covers every worksheet of the active workbook, not only the selected cells, and
            // it passes the active sheet along separately.
            exApp.ScreenUpdating = false;
            Sheets shs = exApp.ActiveWorkbook.Worksheets;
            Worksheet sh = exApp.ActiveSheet as Worksheet;
            Range rg = exApp.ActiveCell;
            if (shs != null)
            {
                List<Worksheet> lst = new List<Worksheet>();
                foreach (Worksheet sht in shs)
                {
                    sht.EnableCalculation = false;
                    lst.Add(sht);
                }
                ProcessTaskHelper.RunMyWork(new ProSheetUpdate(lst.ToArray()), sh);
            }
        }
        private void ProCtlWbkRefresh()
        {
            // Lists every worksheet, each already checked, in a selection dialog.
            exApp.ScreenUpdating = false;
            Sheets shs = exApp.ActiveWorkbook.Worksheets;
            Worksheet sh = exApp.ActiveSheet as Worksheet;
            if (shs != null)
            {
                List<SheetInfo> sheetInfhs = new List<SheetInfo>();
                foreach (Worksheet sht in shs)
                {
                    sheetInfhs.Add(new SheetInfo { sheetName = sht.Name, sh = sht, checkState = true });
                }
                SmmSheets SmmsSh = new SmmSheets(sheetInfhs, smmDataProLang);
                if (SmmsSh.ShowDialog() == DialogResult.OK)
                {
                    // Only the sheets chosen in the dialog are refreshed; the active sheet is
                    // passed as the second argument to RunMyWork.
                    ProcessTaskHelper.RunMyWork(new ProSheetUpdate(SmmsSh.GetSelectSheets()), sh);
                }
                else
                {
                    // On cancel, screen updating is turned back on, because no refresh will
                    // follow.
                    exApp.ScreenUpdating = true;
                }
            }
        }
        private void CtlBtnOption()
        {
            SmmOption formOption = new SmmOption(smmDataProLang);
            formOption.ShowDialog();
        }

        /// <summary>
        /// Uses three separate passes so that calculation is off on every sheet before any cell
        /// changes and is turned back on only after all sheets are done.
        /// </summary>
        private void CtlBtnClean()
        {
            Sheets shs = exApp.ActiveWorkbook.Worksheets;
            exApp.ScreenUpdating = false;
            foreach (Worksheet sh in shs)
            {
                sh.EnableCalculation = false;
            }
            foreach (Worksheet sh in shs)
            {
                // CleanCommentsHead handles its own exceptions, so one bad sheet does not stop the
                // later sheets or the re-enabling pass.
                CleanCommentsHead(sh);
            }
            foreach (Worksheet sh in shs)
            {
                sh.EnableCalculation = true;
            }
            exApp.ScreenUpdating = true;
        }
        private void CtlBtnNoteRefresh()
        {
            // Nothing happens unless the user answers Yes. This command does not change screen
            // updating.
            if (XtraMessageBox.Show(ProGetLang(NoteRefreshConfirm), ProGetLang(inform), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            Sheets shs = exApp.ActiveWorkbook.Worksheets;
            foreach (Worksheet sh in shs)
            {
                sh.EnableCalculation = false;
            }
            foreach (Worksheet sh in shs)
            {
                RefreshCommentsHead(sh);
            }
            foreach (Worksheet sh in shs)
            {
                sh.EnableCalculation = true;
            }
        }
        private void CtlBtnIniUrl()
        {
        }
        private void CleanCommentsHead(Worksheet sh)
        {
            // With no comments on the sheet, the method returns without any cell lookup.
            int count = sh.Comments.Count;
            string cmtLead = CommentLead;
            string cmtLead2 = CommentLead2;
            string cmtFinish = CommentFinish;
            if (count > 0)
            {
                // Allows at most two attempts. A success sets the counter to 0; each failure
                // lowers it, so two failures (2 to 1 to 0) end the loop with rgs still null.
                int tryRow = 2;
                Range rgs = null;
                do
                {
                    try
                    {
                        rgs = sh.Cells.SpecialCells((XlCellType)(-4144));
                        tryRow = 0;
                    }
                    catch (Exception)
                    {
                        tryRow--;
                    }
                } while (tryRow != 0);
                if (rgs == null) return;
                try
                {
                    foreach (Range rg in rgs)
                    {
                        // Cells whose comment is missing or empty are skipped.
                        string cmt0 = rg.Comment?.Text();
                        if (string.IsNullOrEmpty(cmt0))
                        {
                            continue;
                        }
                        // The finish marker is removed before the prefix is taken, so it does not
                        // count toward the 13 characters.
                        cmt0 = cmt0.Replace(cmtFinish, Empty);
                        // Comments shorter than 13 characters, with the finish marker removed,
                        // cannot hold a definition head and are skipped.
                        if (cmt0.Length < 13) continue;
                        string cmt = cmt0.Substring(0, 13);
                        // Only comments whose first 13 characters start with one of the two lead
                        // markers are treated as definition heads.
                        if (cmt.StartsWith(cmtLead) || cmt.StartsWith(cmtLead2))
                        {
                            // Only cells that hold a formula are changed. The formula is cleared
                            // and replaced by fixed view text chosen by the tag at the end of the
                            // prefix, with Chinese used when neither tag matches.
                            if (!string.IsNullOrEmpty(rg.Formula.ToString()))
                            {
                                rg.Formula = Empty;
                                if (cmt.EndsWith(CommentTagZh))
                                {
                                    rg.Value = ViewTextZh;
                                }
                                else if (cmt.EndsWith(CommentTagEn))
                                {
                                    rg.Value = ViewTextEn;
                                }
                                else
                                {
                                    rg.Value = ViewTextZh;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        private void RefreshCommentsHead(Worksheet sh)
        {
            int count = sh.Comments.Count;
            string cmtLead = CommentLead;
            string cmtLead2 = CommentLead2;
            string cmtFinish = CommentFinish;
            // Uses the same two-attempt cell lookup as CleanCommentsHead.
            if (count < 1) return;
            int tryRow = 2;
            Range rgs = null;
            do
            {
                try
                {
                    rgs = sh.Cells.SpecialCells((XlCellType)(-4144));
                    tryRow = 0;
                }
                catch (Exception)
                {
                    tryRow--;
                }
            } while (tryRow != 0);
            if (rgs == null) return;
            try
            {
                foreach (Range rg in rgs)
                {
                    if (!string.IsNullOrEmpty(rg.Comment?.Text()))
                    {
                        string cmt0 = rg.Comment.Text().Replace(cmtFinish, Empty);
                        // Here the lead markers are checked against the whole text with the finish
                        // marker removed, rather than against a 13-character prefix.
                        if (cmt0.StartsWith(cmtLead) || cmt0.StartsWith(cmtLead2))
                        {
                            string cmt = cmt0.Substring(0, 13);
                            // GetFixedComment receives the full text and its first 13 characters,
                            // and its result replaces the cell's comment.
                            string newComment = ProXlUtils.GetFixedComment(cmt0, cmt);
                            rg.Comment.Text(newComment);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void ProExeUpgrade()
        {
            try
            {
                LogUtil.WriteLog(AutoUpdate, UpgradeStartMsg);
                // The version number is built the same way as in ProMenuDisplay and passed to the
                // upgrade program.
                string[] arrAssy = AddinVersion.Split('.');
                int localVersion = int.Parse(string.Join(Empty, arrAssy));
                Process exeP = new Process();
                exeP.StartInfo = new ProcessStartInfo
                {
                    FileName = ProUtils.UpgradeFileFullName,
                    Arguments = string.Format(UpgradeArgsFormat, localVersion)
                };
                // The English argument format is used only when the language manager exists and
                // reports English; otherwise the default format is used.
                if (smmDataProLang != null && smmDataProLang.GetLang() == LangString.En)
                {
                    exeP.StartInfo.Arguments = string.Format(UpgradeArgsFormatEn, localVersion);
                }
                exeP.Start();
            }
            catch (Exception ex)
            {
                // A failure to start the program is only logged; the user sees nothing.
                LogUtil.WriteLog(AutoUpdate, ex);
            }
        }
        private void CtlBtnItemInfo()
        {
            ProSaveTransferredFile();
        }

        private void ProSaveTransferredFile()
        {
            if (DataPro == null)
            {
                DataPro = new PluginData(smmDataProLang);
            }
            // An unsaved workbook has an empty Path, so no export name can be built and the user
            // is told to save first.
            if (string.IsNullOrEmpty(exApp.ActiveWorkbook.Path))
            {
                XtraMessageBox.Show(ProGetLang(WorkbookNotSavedMsg), ProGetLang(SaveTitle), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string curXlPath = exApp.ActiveWorkbook.FullName;
            string curPath = Path.GetDirectoryName(curXlPath);
            string curFileName = Path.GetFileNameWithoutExtension(curXlPath);
            string expFileAppen = ExportFileSuffix;
            // The export name is the folder plus the base name, the suffix, the current time in
            // ExportTimeFormat and the original extension. For example, C:\d\Book.xlsx becomes
            // C:\d\Book, then suffix and time, then .xlsx.
            string expFileFullName = Path.Combine(curPath, curFileName + expFileAppen + DateTime.Now.ToString(ExportTimeFormat) + Path.GetExtension(curXlPath));
            Sheets shs = exApp.ActiveWorkbook.Worksheets;
            Worksheet shCur = exApp.ActiveSheet as Worksheet;
            Dictionary<string, List<HeaderInfo>> dictShHeaders = new Dictionary<string, List<HeaderInfo>>();
            foreach (Worksheet sh in shs)
            {
                // Each sheet is activated before its headers are read and its update runs; headers
                // are stored by sheet name.
                sh.Activate();
                dictShHeaders[sh.Name] = DataPro.ReadHeaderWithDef321(sh);
                DataPro.execUpdateBySheet(sh);
            }
            // The sheet that was active before the loop is activated again before the save dialog
            // opens.
            shCur.Activate();
            SmmSaveTransferredFile formSave = new SmmSaveTransferredFile(smmDataProLang, expFileFullName, dictShHeaders);
            formSave.ShowDialog();
        }
        private void ProLogin()
        {
            SmmLogin formLogin = new SmmLogin(smmDataProLang);
            formLogin.ShowDialog();
            // Only an OK result that returns a non-empty token changes the login state and redraws
            // the ribbon.
            if (formLogin.DialogResult == DialogResult.OK)
            {
                LoginInfo logInfo = formLogin.GetLogininfo();
                if (!string.IsNullOrEmpty(logInfo?.token))
                {
                    LogUtil.WriteLog(LoginP, LoginSuccessMsg);
                    Basis.UserName = logInfo.account;
                    Basis.SmmBaseToken = logInfo.token;
                    ProjudgeRefreshMenu();
                    g_ribbonUI.Invalidate();
                }
            }
        }
        private void CtlBtnLogout()
        {
            // Resets configuration and caches, clears the saved account and sets the token to
            // null; IsNullOrEmpty treats null the same as the empty value set in ProAuthChanged.
            ProBackToConfig();
            LogUtil.WriteLog(LoginP, LogoutMsg);
            ClearAccountIni();
            Basis.SmmBaseToken = null;
            ProjudgeRefreshMenu();
            g_ribbonUI.Invalidate();
        }
        private void ProAuthChanged()
        {
            // Same as CtlBtnLogout except that the token becomes Empty instead of null.
            ProBackToConfig();
            LogUtil.WriteLog(LoginP, LogoutMsg);
            ClearAccountIni();
            Basis.SmmBaseToken = Empty;
            ProjudgeRefreshMenu();
            g_ribbonUI.Invalidate();
        }
        private void ProAuthRefresh()
        {
            // Resets configuration and the saved account but keeps the token, so the menu stays
            // logged in while the user name and token remain.
            ProBackToConfig();
            LogUtil.WriteLog(LoginP, AuthRefreshMsg);
            ClearAccountIni();
            ProjudgeRefreshMenu();
            g_ribbonUI.Invalidate();
        }
        private void ClearAccountIni()
        {
            // Blanks the stored account and password and sets the save flag to ValueZero, so the
            // next ProJudgeAccInfo takes the not-saved branch.
            IniHelper.WriteIniData(Account, ModAccount, Empty);
            IniHelper.WriteIniData(Account, ModPassword, Empty);
            IniHelper.WriteIniData(Account, SaveAccount, ValueZero);
        }
    }
}
