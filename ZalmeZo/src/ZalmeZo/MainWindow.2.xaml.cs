/*
 * Runs a set of environment checks for an Excel add-in and shows each result in this window, with
 * the text in Chinese or English. The constructor picks the language and OS build number, and can
 * launch an installer and exit the process instead of opening the window. Loading the window and
 * each refresh or language change start a background worker: its DoWork fills the static result
 * fields, and MainWindow_RunWorkerCompleted then copies them into the labels and the shared
 * ViewModel on the UI thread. The repair button runs ExcelAddinRemover on another worker, and its
 * completion starts the checks again so the window shows the state after repair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Media;
using MessageBox = HandyControl.Controls.MessageBox;
using WindowMessageBox = System.Windows.MessageBox;

namespace ZalmeZo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : HandyControl.Controls.Window
    {
        /// <summary>
        /// Filled again on every check run: both Office checkers append their findings to it by
        /// ref, and the joined text becomes officeVersion.
        /// </summary>
        List<String> warningResultList;
        /// <summary>
        /// One ViewModel shared by all status buttons through DataContext; the completion handler
        /// sets its status properties.
        /// </summary>
        private static ViewModel viewModel;
        static Color normalColor = Color.FromRgb(65, 194, 149);
        static Color errorColor = Color.FromRgb(255, 69, 0);
        static Color warningColor = Color.FromRgb(255, 170, 120);

        /// <summary>
        /// These static fields carry check results from the worker's DoWork to its completion
        /// handler, so a run's results are only complete once RunWorkerCompleted fires.
        /// </summary>
        private static string osVersion = string.Empty;
        private static string officeVersion = string.Empty;
        private static string internalAccountName = string.Empty;
        private static string addinVersion = string.Empty;
        private static string addinInstalledVersion = string.Empty;
        private static string addinInstalledStatus = string.Empty;
        private static bool addinVersionCheckStatus = false;
        private static bool officeVersionCheckStatus = false;
        private static bool isOfficeVersionOK = false;
        private static bool is64bitOperatingSystem = false;
        private static bool isPlatformOK = false;
        private static bool isDataApiOK = false;
        /// <summary>
        /// Decides which text set is shown and how UpdateText translates; it is also passed into
        /// the checkers so their own output matches.
        /// </summary>
        private static Enums language = Enums.Chinese;
        /// <summary>
        /// Stays -1 until the constructor reads the real build number; the installer branch and the
        /// repair button both compare against it.
        /// </summary>
        private static int osBuildNumber = -1;

        public MainWindow()
        {
            // Any culture other than the English one, including an unrecognized one, falls back to
            // Chinese.
            language = OfficeCulture.Culture() == AppStrings.EnglishCulture() ? Enums.English : Enums.Chinese;
            is64bitOperatingSystem = Environment.Is64BitOperatingSystem;
            osBuildNumber = OSInfo.GetBuildNumber(is64bitOperatingSystem);

            InitializeComponent();

            // Only builds from 1 to 143 take this branch, so a lookup that returns 0 or stays at
            // -1 does not launch the installer. For example 120 starts the installer, while 0 or
            // 150 go on to open the window.
            if (osBuildNumber < 144 && osBuildNumber > 0)
            {
                string exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppStrings.InstallerFileName());
                Process process = new Process();
                process.StartInfo.FileName = exePath;
                process.StartInfo.UseShellExecute = true;
                // With UseShellExecute set, this verb asks the shell to start the installer
                // elevated, which can show a prompt the user may decline.
                process.StartInfo.Verb = AppStrings.RunAsVerb();
                try
                {
                    if (File.Exists(exePath))
                    {
                        process.Start();
                        // Blocks the constructor until the installer ends, so the window is never
                        // shown on this path.
                        process.WaitForExit();
                        process.Close();
                    }
                    else
                    {
                        WindowMessageBox.Show(UpdateText(AppStrings.InstallerMissingMessage()), UpdateText(AppStrings.ErrorCaption()), MessageBoxButton.OK, MessageBoxImage.Error);
                        LogHelper.WriteLog(AppStrings.LogInstallerMissing(), AppStrings.InstallerLogDetail());
                    }
                }
                catch (System.ComponentModel.Win32Exception exception)
                {
                    // 1223 is the Win32 code for an operation the user cancelled, such as
                    // declining the elevation prompt, so it gets its own log entry rather than a
                    // failure entry.
                    if (exception.NativeErrorCode == 1223)
                    {
                        LogHelper.WriteLog(AppStrings.LogInstallCancelled(), AppStrings.InstallerLogDetail());
                    }
                    else
                    {
                        LogHelper.WriteLog(AppStrings.LogInstallFailed(), exception.NativeErrorCode + AppStrings.LogSeparator() + exception.Message);
                    }
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog(AppStrings.LogInstallException(), exception.Message);
                }
                finally
                {
                    // Runs on every path through this branch (installer started, installer file
                    // missing, cancelled, or failed), so the process ends here and the rest of the
                    // constructor is skipped.
                    Environment.Exit(0);
                }
            }
            // Reached only when the installer branch was not taken; every status button binds to
            // this single instance.
            viewModel = new ViewModel();
            this.platformStatusBtn.DataContext = viewModel;
            this.dataApiStatusBtn.DataContext = viewModel;
            this.osStatusBtn.DataContext = viewModel;
            this.officeVersionStatusBtn.DataContext = viewModel;
            this.userInfoStatusBtn.DataContext = viewModel;
            this.excelAddinStatusBtn.DataContext = viewModel;
            this.excelVersionStatusBtn.DataContext = viewModel;
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The radio button handlers are attached only after IsChecked is set, so setting the
            // initial state does not raise Checked and start a second check run alongside
            // InitializeWorker.
            ChangeCulture(language);
            englishRb.IsChecked = language == Enums.English;
            InitializeWorker();

            chineseRb.Checked += ChineseRb_Checked;
            englishRb.Checked += EnglishRb_Checked;
        }

        /// <summary>
        /// Repairs the add-in by running the remover in the background, then runs the checks again
        /// through InitializeWorker_RunWorkerCompleted.
        /// </summary>
        private void ProcClearBtn_Click(object sender, RoutedEventArgs e)
        {
            (bool, string, string) addinCheckResult = ExcelAddinHelper.CheckAddinVersion(is64bitOperatingSystem);
            // The version strings are refreshed here, but the gate below still uses
            // addinVersionCheckStatus from the last completed check run.
            addinVersion = addinCheckResult.Item2;
            addinInstalledVersion = addinCheckResult.Item3;
            if (!addinVersionCheckStatus)
            {
                MessageBox.Show(this, UpdateText(AppStrings.AddinNotFoundMessage()), UpdateText(AppStrings.TipCaption()), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // A stricter limit than the installer branch: a build of 150, for example, opens the
            // window but cannot run the repair.
            if (osBuildNumber < 157)
            {
                MessageBox.Show(this, UpdateText(AppStrings.VersionTooLowMessage()), UpdateText(AppStrings.TipCaption()), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            BackgroundWorker clearInstallWorker = new BackgroundWorker();
            clearInstallWorker.DoWork += delegate
            {
                // Runs off the UI thread with the version found just above; the busy mask covers
                // the window until completion.
                ExcelAddinRemover.RemoveFix(addinVersion);
            };
            // The completion handler does not clear the busy mask itself; it starts a new check
            // run, and that run's completion hides the mask.
            clearInstallWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(InitializeWorker_RunWorkerCompleted);
            busyMask.BusyContent = UpdateText(AppStrings.RepairingText());
            busyMask.IsBusy = true;
            clearInstallWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Each call creates a new worker, so a second call while one is still running leads to two
        /// runs writing the same static fields.
        /// </summary>
        private void InitializeWorker()
        {
            BackgroundWorker initializeWorker = new BackgroundWorker();
            initializeWorker.DoWork += InitializeWorker_DoWork;
            initializeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MainWindow_RunWorkerCompleted);
            busyMask.IsBusy = true;
            initializeWorker.RunWorkerAsync();
        }

        private void RefreshBtn_Click(object sender, RoutedEventArgs e)
        {
            InitializeWorker();
        }

        /// <summary>
        /// Stores the culture choice through OfficeCulture, relabels the window, and runs the
        /// checks again so checker output is in the new language.
        /// </summary>
        private void ChineseRb_Checked(object sender, RoutedEventArgs e)
        {
            language = Enums.Chinese;
            OfficeCulture.Culture(AppStrings.ChineseCulture());
            ChangeCulture(Enums.Chinese);
            InitializeWorker();
        }

        private void EnglishRb_Checked(object sender, RoutedEventArgs e)
        {
            language = Enums.English;
            OfficeCulture.Culture(AppStrings.EnglishCulture());
            ChangeCulture(Enums.English);
            InitializeWorker();
        }

        /// <summary>
        /// Sets every fixed caption for the given language; a value other than English or Chinese
        /// leaves the captions unchanged.
        /// </summary>
        private void ChangeCulture(Enums culture)
        {
            if (culture == Enums.English)
            {
                this.Title = AppStrings.TitlePrefixEn() + SystemInfo.GetSystemName();
                txtTitle.Text = AppStrings.HeaderTitleEn();
                txtDescription.Text = AppStrings.DescriptionEn();
                txtGuide.Text = AppStrings.GuideEn();
                clearInstallBtn.Content = AppStrings.ClearInstallButtonEn();
                refreshBtn.Content = AppStrings.RefreshButtonEn();
                lblOs.Content = AppStrings.OsLabelEn();
                lblOfficeVersion.Content = AppStrings.OfficeVersionLabelEn();
                lblExcelVersion.Content = AppStrings.ExcelVersionLabelEn();
                lblExcelAddin.Content = AppStrings.ExcelAddinLabelEn();
                lblUserInfo.Content = AppStrings.UserInfoLabelEn();
                connectionBtn.Content = AppStrings.ConnectionLabelEn();
                proxySettingBtn.Content = AppStrings.ProxySettingButtonEn();
                platformLbl.Content = AppStrings.PlatformUrlEn();
                dataApiLbl.Content = AppStrings.DataApiUrlEn();
                executeDivider.Content = AppStrings.ExecuteDividerEn();
                systemCheckDivider.Content = AppStrings.SystemCheckDividerEn();
                appCheckDivider.Content = AppStrings.AppCheckDividerEn();
                busyMask.BusyContent = AppStrings.BusyTextEn();
            }
            else if (culture == Enums.Chinese)
            {
                this.Title = AppStrings.TitlePrefixCn() + SystemInfo.GetSystemName();
                txtTitle.Text = AppStrings.HeaderTitleCn();
                txtDescription.Text = AppStrings.DescriptionCn();
                txtGuide.Text = AppStrings.GuideCn();
                clearInstallBtn.Content = AppStrings.ClearInstallButtonCn();
                refreshBtn.Content = AppStrings.RefreshButtonCn();
                lblOs.Content = AppStrings.OsLabelCn();
                lblOfficeVersion.Content = AppStrings.OfficeVersionLabelCn();
                lblExcelVersion.Content = AppStrings.ExcelVersionLabelCn();
                lblExcelAddin.Content = AppStrings.ExcelAddinLabelCn();
                lblUserInfo.Content = AppStrings.UserInfoLabelCn();
                connectionBtn.Content = AppStrings.ConnectionLabelCn();
                proxySettingBtn.Content = AppStrings.ProxySettingButtonCn();
                platformLbl.Content = AppStrings.PlatformUrlCn();
                dataApiLbl.Content = AppStrings.DataApiUrlCn();
                executeDivider.Content = AppStrings.ExecuteDividerCn();
                systemCheckDivider.Content = AppStrings.SystemCheckDividerCn();
                appCheckDivider.Content = AppStrings.AppCheckDividerCn();
                busyMask.BusyContent = AppStrings.BusyTextCn();
            }
        }

        /// <summary>
        /// Translates the Chinese-side strings this window itself passes in to English by comparing
        /// against known AppStrings values. In Chinese mode, and for any unmatched or null text,
        /// the input comes back unchanged. For example, in English mode NotDetectedText comes back
        /// as the StatusWarning string.
        /// </summary>
        private string UpdateText(string originalText)
        {
            if (language == Enums.English && originalText != null)
            {
                if (originalText == AppStrings.InstallerMissingMessage())
                    return AppStrings.InstallerMissingMessageEn();
                if (originalText == AppStrings.AddinNotFoundMessage())
                    return AppStrings.AddinNotFoundMessageEn();
                if (originalText == AppStrings.GeneralMessage())
                    return AppStrings.GeneralMessageEn();
                if (originalText == AppStrings.BusyTextCn())
                    return AppStrings.BusyTextEn();
                if (originalText == AppStrings.RepairingText())
                    return AppStrings.RepairingTextEn();
                if (originalText == AppStrings.NotDetectedText())
                    return AppStrings.StatusWarning();
                if (originalText == AppStrings.NoIssueText())
                    return AppStrings.StatusNormal();
                if (originalText == AppStrings.AddinNotInstalledText())
                    return AppStrings.AddinNotInstalledTextEn();
                if (originalText == AppStrings.TipCaption())
                    return AppStrings.TipCaptionEn();
                if (originalText == AppStrings.ErrorCaption())
                    return AppStrings.ErrorCaptionEn();
            }
            return originalText;
        }

        private void BtnProxySetting_Click(object sender, RoutedEventArgs e)
        {
            // The main window is hidden while the network test window is open and shown again from
            // its Closed event.
            System.Windows.Window networkTestWindow = new NetworkTestWindow(language);
            networkTestWindow.Owner = this;
            this.Hide();
            networkTestWindow.Closed += new EventHandler(NetworkTestWindow_ShowMainWindow);
            networkTestWindow.Show();
        }

        private void InitializeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Clears the previous results first so a check that yields nothing on this run cannot
            // leave an older value on screen.
            osVersion = string.Empty;
            officeVersion = string.Empty;
            internalAccountName = string.Empty;
            addinVersion = string.Empty;
            addinInstalledVersion = string.Empty;
            addinInstalledStatus = string.Empty;
            addinVersionCheckStatus = false;
            officeVersionCheckStatus = false;
            isOfficeVersionOK = false;

            warningResultList = new List<string>();

            // OS
            osVersion = OSVersionChecker.GetOsVersion(language);

            // Add-in version
            (bool, string, string) addinCheckResult = ExcelAddinHelper.CheckAddinVersion(is64bitOperatingSystem);
            addinVersionCheckStatus = addinCheckResult.Item1;
            addinVersion = addinCheckResult.Item2;
            addinInstalledVersion = addinCheckResult.Item3;

            // User Info
            internalAccountName = UserInfoChecker.GetUserDomainInfo(language);

            // Office version
            officeVersionCheckStatus = OfficeChecker.CheckOfficeVersion(is64bitOperatingSystem, language, ref warningResultList);
            isOfficeVersionOK = OfficeInstallationChecker.CheckOfficeInstallationMode(ref warningResultList);

            // Add-in installation
            addinInstalledStatus = AddinInstallChecker.GetInstallIssues(addinVersion, language);
            // An empty warning list makes officeVersion empty, which the completion handler shows
            // as not detected with an error status.
            officeVersion = string.Join(AppStrings.WarningSeparator(), warningResultList);

            // Check connection
            if (language == Enums.English)
            {
                (bool isPlatformAvilable, bool isDataApiAvilable) = ConnectionChecker.CheckConnections(AppStrings.PlatformUrlEn(), AppStrings.DataApiUrlEn());
                // The platform and data API flags are not cleared at the start of DoWork, but both
                // branches overwrite them on every run.
                isPlatformOK = isPlatformAvilable;
                isDataApiOK = isDataApiAvilable;
            }
            else
            {
                (bool isPlatformAvilable, bool isDataApiAvilable) = ConnectionChecker.CheckConnections(AppStrings.PlatformUrlCn(), AppStrings.DataApiUrlCn());
                isPlatformOK = isPlatformAvilable;
                isDataApiOK = isDataApiAvilable;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork and maps each result to a label text plus a Normal,
        /// Warning or Error status on the ViewModel.
        /// </summary>
        private void MainWindow_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // os
            if (!string.IsNullOrEmpty(osVersion))
            {
                osLbl.Content = osVersion;
                viewModel.OSStatus = AppStrings.StatusNormal();
            }
            else
            {
                osLbl.Content = UpdateText(AppStrings.NotDetectedText());
                viewModel.OSStatus = AppStrings.StatusError();
            }

            // Office version
            if (!string.IsNullOrEmpty(officeVersion))
            {
                officeVersionLbl.Content = officeVersion;
                // When both Office flags are false, the Office status keeps whatever value it
                // already had.
                if (officeVersionCheckStatus)
                {
                    viewModel.OfficeVersionStatus = AppStrings.StatusNormal();
                }
                else if (!officeVersionCheckStatus && isOfficeVersionOK)
                {
                    viewModel.OfficeVersionStatus = AppStrings.StatusWarning();
                }
            }
            else
            {
                officeVersionLbl.Content = UpdateText(AppStrings.NotDetectedText());
                viewModel.OfficeVersionStatus = AppStrings.StatusError();
            }

            // addin
            if (addinVersionCheckStatus)
            {
                excelVersionLbl.Content = addinInstalledVersion;
                viewModel.ExcelAddinVersionStatus = AppStrings.StatusNormal();
            }
            else
            {
                excelVersionLbl.Content = UpdateText(AppStrings.AddinNotInstalledText());
                viewModel.ExcelAddinVersionStatus = AppStrings.StatusError();
            }

            // user info
            userInfoLbl.Content = internalAccountName;
            // User info is always marked normal, even when the account name is empty.
            viewModel.UserInfoStatus = AppStrings.StatusNormal();

            // install check
            if (string.IsNullOrEmpty(addinInstalledStatus))
            {
                excelAddinLbl.Content = UpdateText(AppStrings.NoIssueText());
                viewModel.ExcelAddinInstalledStatus = AppStrings.StatusNormal();
            }
            else
            {
                excelAddinLbl.Content = addinInstalledStatus;
                viewModel.ExcelAddinInstalledStatus = AppStrings.StatusError();
            }

            // platform
            viewModel.PlatformStatus = isPlatformOK
                ? AppStrings.StatusNormal()
                : AppStrings.StatusError();

            // data api
            viewModel.DataApiStatus = isDataApiOK
                ? AppStrings.StatusNormal()
                : AppStrings.StatusError();
            // Repair is offered only when the last check found the add-in version.
            clearInstallBtn.IsEnabled = addinVersionCheckStatus;
            busyMask.IsBusy = false;
        }

        /// <summary>
        /// Used as the completion handler of the repair worker: it restores the general busy text
        /// and starts a fresh check run.
        /// </summary>
        private void InitializeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyMask.BusyContent = UpdateText(AppStrings.BusyTextCn());
            InitializeWorker();
        }

        private void NetworkTestWindow_ShowMainWindow(object sender, EventArgs e)
        {
            // Brings back the main window that BtnProxySetting_Click hid.
            this.Show();
        }
    }
}
