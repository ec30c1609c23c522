/*
 * Runs a set of system diagnostics and shows each result as a label text plus a status value on a
 * shared view model. The constructor reads the saved language and the OS bitness. Window_Loaded
 * applies the UI texts and starts the first diagnostics run. DiagnosticsWork runs the probes on a
 * BackgroundWorker, which writes its results into static fields. The completion handler then maps
 * those fields to labels and status strings on the UI thread, and StatusToColourConverter turns
 * the strings into brushes. A repair and each language switch end by re-running diagnostics.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Configuration;
using static App.Strings.StringTable;

namespace ZalmeZo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : HandyControl.Controls.Window
    {
        //红绿颜色定义
        private static System.Windows.Media.Color colorOfGreen = System.Windows.Media.Color.FromRgb(0x41, 0xC2, 0x95);
        private static System.Windows.Media.Color colorOfRed = System.Windows.Media.Color.FromRgb(0xFF, 0x45, 0x00);
        private static System.Windows.Media.Color colorOfError = System.Windows.Media.Color.FromRgb(0xFF, 0xAA, 0x78);
        /// <summary>
        /// A new list is created on every diagnostics run, and two detectors then fill it through
        /// ref parameters.
        /// </summary>
        private List<string> installedExcelVersions;
        /// <summary>
        /// 保存控件的对象
        /// </summary>
        private static Dictionary<string, WordSize> totelRepairActionsControlDic;
        /// <summary>
        /// One instance is shared by the status icons, so setting a property updates the icon bound
        /// to it.
        /// </summary>
        private static ViewModel viewModel;
        private static string osSummary = string.Empty;
        private static string officeVersions = string.Empty;
        private static string userInfo = string.Empty;
        private static string excelAddinPath = string.Empty;
        private static string addinVersion = string.Empty;
        /// <summary>
        /// Reset to Normal at the start of every run and treated as success in the completion
        /// switch.
        /// </summary>
        private static Phase installStatus = Phase.Normal;
        private static bool isActivated = false;
        private static bool officeInstalled = false;
        private static bool officeDetected = false;
        private static bool is64Bit = false;
        private static bool isOnline = false;
        private static bool officeOnline = false;
        /// <summary>
        /// Read by AddLang, by the diagnostics worker and by the network test window, so it must be
        /// set before any of them runs.
        /// </summary>
        private static ToggleState lang = ToggleState.CN;
        /// <summary>
        /// Holds -1 until the constructor stores the value from VersionProbe.
        /// </summary>
        private static int osVersion = -1;
        public MainWindow()
        {
            // 过去加载配置文件中的语言
            lang = AppSettingsHelper.ReadDefaultSetting() == GetString53() ? ToggleState.EN : ToggleState.CN;
            // The probes use this flag to pick 32-bit or 64-bit paths.
            is64Bit = Environment.Is64BitOperatingSystem;
            osVersion = VersionProbe.ReadVersion(is64Bit);
            // Must run before the DataContext assignments, because it creates the named icon
            // elements.
            InitializeComponent();
            // All six icons share this single view model.
            viewModel = new ViewModel();
            platformStatusIcon.DataContext = viewModel;
            osStatusIcon.DataContext = viewModel;
            officeStatusIcon.DataContext = viewModel;
            userStatusIcon.DataContext = viewModel;
            installedStatusIcon.DataContext = viewModel;
            addinStatusIcon.DataContext = viewModel;
        }

        /// <summary>
        /// 窗体加载时执行检测代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //初始化加载根据lang判断显示语言
            SetValueLang(lang);
            // lang（中文/英文）值赋值
            enhancedModeRadio.IsChecked = lang == ToggleState.EN;
            //1.首先进行界面的初始化
            DiagnosticsWork();
            //绑定事件切换中文
            standardModeRadio.Checked += rbtnCN_Checked;
            //绑定事件切换英文 
            enhancedModeRadio.Checked += rbtnEN_Checked;
        }
        /// <summary>
        /// Repairs the add-in by cleaning its artifacts on a background thread, then re-runs
        /// diagnostics when the cleanup finishes.
        /// </summary>
        private void BtnDiagnosis_Click(object sender, RoutedEventArgs e)
        {
            (_, excelAddinPath, addinVersion) = InstallProbe.Probe(is64Bit);
            // The activation flag comes from the last diagnostics run, because the probe above
            // discards its first tuple element.
            if (!isActivated)
            {
                HandyControl.Controls.MessageBox.Show(this, AddLang(GetString54()), AddLang(GetString55()), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // A BackgroundWorker keeps the UI thread responsive during cleanup, and the completion
            // handler runs back on the UI thread.
            BackgroundWorker bgkWorker = new BackgroundWorker();
            // DoWork 用户后端来处理大量的资源。在这个事件的处理方法里要防止对用户界面的操作
            bgkWorker.DoWork += (o, ea) =>
            {
                // Uses the path from the fresh probe in this click handler, not the path from the
                // last diagnostics run.
                ArtifactCleaner.CleanAll(excelAddinPath);
            };
            // 处理完成后将会自动执行的方法
            bgkWorker.RunWorkerCompleted += BackgroundWorkerRepairRunWorkerCompleted;
            // The busy text goes through AddLang, so it shows in the current language.
            busyMask.BusyContent = AddLang(GetString56());
            // 保持busy状态
            busyMask.IsBusy = true;
            bgkWorker.RunWorkerAsync();
        }
        /// <summary>
        /// 刷新界面的工作启动
        /// </summary>
        private void DiagnosticsWork()
        {
            BackgroundWorker bgkWorker = new BackgroundWorker();
            bgkWorker.DoWork += BackgroundWorkerDiagnosticsDoWork;
            bgkWorker.RunWorkerCompleted += BackgroundWorkerDiagnosticsRunWorkerCompleted;
            // The mask stays up until BackgroundWorkerDiagnosticsRunWorkerCompleted clears it.
            busyMask.IsBusy = true;
            // Each call creates a new worker, so the probes run again from the start.
            bgkWorker.RunWorkerAsync();
        }
        /// <summary>
        /// 按键自动实现英文界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnEN_Checked(object sender, RoutedEventArgs e)
        {
            // Set first, because SetValueLang, AddLang and the worker started below all read it.
            lang = ToggleState.EN;
            // Saves the choice so the constructor picks English on the next launch.
            AppSettingsHelper.WriteDefaultSetting(GetString53());
            SetValueLang(ToggleState.EN);
            // Re-running diagnostics rebuilds the language-dependent result texts, such as the OS
            // summary and account details.
            DiagnosticsWork();
        }
        /// <summary>
        /// 按键自动实现中文界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnCN_Checked(object sender, RoutedEventArgs e)
        {
            // Mirrors the English handler: state first, then the saved setting, then texts, then a
            // new run.
            lang = ToggleState.CN;
            AppSettingsHelper.WriteDefaultSetting(GetString57());
            SetValueLang(ToggleState.CN);
            DiagnosticsWork();
        }
        /// <summary>
        /// 根据界面语言显示对应文字
        /// </summary>
        /// <param name="showLang"></param>
        private void SetValueLang(ToggleState showLang)
        {
            // Applies every static UI text for the chosen language, and any other value leaves the
            // texts unchanged.
            if (showLang == ToggleState.EN)
            {
                // The window title combines a language-specific prefix with a suffix from the
                // resource set.
                this.Title = GetString58() + AppResources.GetWindowTitleSuffix();
                headerText.Text = GetString59();
                subtitleText.Text = GetString60();
                footerText.Text = GetString61();
                startCheckButton.Content = GetString62();
                recheckButton.Content = GetString63();
                osTitleLabel.Content = GetString64();
                platformTitleLabel.Content = GetString65();
                userTitleLabel.Content = GetString66();
                addinTitleLabel.Content = GetString67();
                officeTitleLabel.Content = GetString68();
                reportButton.Content = GetString69();
                networkTestButton.Content = GetString70();
                installedTitleLabel.Content = GetString71();
                firstDivider.Content = GetString72();
                secondDivider.Content = GetString73();
                thirdDivider.Content = GetString74();
                // Resets the busy text as well, so a later mask shows in the new language.
                busyMask.BusyContent = GetString75();
            }
            //如果选择中文则显示中文
            else if (showLang == ToggleState.CN)
            {
                // Each assignment here mirrors the English branch, control for control.
                this.Title = GetString76() + AppResources.GetWindowTitleSuffix();
                headerText.Text = GetString77();
                subtitleText.Text = GetString78();
                footerText.Text = GetString79();
                startCheckButton.Content = GetString80();
                recheckButton.Content = GetString81();
                osTitleLabel.Content = GetString82();
                platformTitleLabel.Content = GetString83();
                userTitleLabel.Content = GetString84();
                addinTitleLabel.Content = GetString85();
                officeTitleLabel.Content = GetString86();
                reportButton.Content = GetString87();
                networkTestButton.Content = GetString88();
                installedTitleLabel.Content = GetString89();
                firstDivider.Content = GetString90();
                secondDivider.Content = GetString91();
                thirdDivider.Content = GetString92();
                busyMask.BusyContent = GetString93();
            }
        }
        /// <summary>
        /// 根据界面语言显示对应文字
        /// 显示内容翻译
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string AddLang(string text)
        {
            // The input is returned unchanged unless English is active and it matches a known
            // entry.
            string showText = text;
            if (lang == ToggleState.EN)
            {
                // The table strings come from method calls rather than constants, so a pattern
                // with a when guard compares each one in order. For example, under EN the input
                // GetString54() returns GetString104().
                switch (text)
                {
                    case var check when check == GetString94():
                        showText = GetString103();
                        break;
                    case var check when check == GetString54():
                        showText = GetString104();
                        break;
                    case var check when check == GetString95():
                        showText = GetString105();
                        break;
                    case var check when check == GetString93():
                        showText = GetString75();
                        break;
                    case var check when check == GetString56():
                        showText = GetString106();
                        break;
                    case var check when check == GetString96():
                        showText = GetString107();
                        break;
                    case var check when check == GetString98():
                        showText = GetString35();
                        break;
                    case var check when check == GetString100():
                        showText = GetString108();
                        break;
                    case var check when check == GetString55():
                        showText = GetString109();
                        break;
                    case var check when check == GetString97():
                        showText = GetString27();
                        break;
                    case var check when check == GetString101():
                        showText = GetString110();
                        break;
                    case var check when check == GetString99():
                        showText = GetString111();
                        break;
                    case var check when check == GetString102():
                        showText = GetString112();
                        break;

                    // Unknown text passes through unchanged, so a missing mapping shows the
                    // original string.
                    default:
                        showText = text;
                        break;
                }
            }
            return showText;
        }
        /// <summary>
        /// 新窗口的调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void networkTestClick(object sender, RoutedEventArgs e)
        {
            // The window receives the current language, so it can show its own texts to match.
            Window networkTest = new NetworkTestWindow(lang);
            networkTest.Owner = this;
            // The main window is hidden while the test window is open and comes back through the
            // Closed handler.
            this.Hide();
            // Subscribed before Show, so the main window reappears however the test window is
            // closed.
            networkTest.Closed += NetworkTest_Closed;
            networkTest.Show();
        }

        private void NetworkTest_Closed(object sender, EventArgs e)
        {
            this.Show();
        }

        private void Button_Diagnostics_Click(object sender, RoutedEventArgs e)
        {
            // 按钮开始监视
            DiagnosticsWork();
        }

        /// <summary>
        /// Runs after the repair worker finishes: it restores the default busy text and starts a
        /// new diagnostics run, which shows the mask again.
        /// </summary>
        private void BackgroundWorkerRepairRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            busyMask.BusyContent = AddLang(GetString93());
            DiagnosticsWork();
        }

        /// <summary>
        /// Runs on a worker thread, so it only writes fields and never touches UI elements. The
        /// completion handler reads these fields afterwards.
        /// </summary>
        private void BackgroundWorkerDiagnosticsDoWork(object sender, DoWorkEventArgs e)
        {
            // Every result is reset first, so if a probe throws, the completion handler sees
            // defaults rather than values from the previous run.
            osSummary = String.Empty;
            officeVersions = String.Empty;
            userInfo = String.Empty;
            excelAddinPath = String.Empty;
            addinVersion = String.Empty;
            installStatus = Phase.Normal;
            isActivated = false;
            officeInstalled = false;
            officeDetected = false;
            isOnline = false;
            officeOnline = false;

            // A fresh list is passed by ref to both detectors below, and they add the versions
            // they find.
            installedExcelVersions = new List<string>();
            // The summary is built in the current language, so a language switch needs a new run.
            osSummary = OsInfo.BuildOsSummary(lang);
            (isActivated, excelAddinPath, addinVersion) = InstallProbe.Probe(is64Bit);
            // The account text also depends on the current language.
            userInfo = VariantSelector.GetWindowsAccount(lang);
            // The install flag and the detected flag come from separate detectors over the same
            // shared list.
            officeInstalled = ProductDetector.CollectInstalls(is64Bit, lang, ref installedExcelVersions);
            officeDetected = InstallDetector.Detect(ref installedExcelVersions);
            // Checks the add-in path returned by the probe above, so the order of these calls
            // matters.
            installStatus = InstallStatusChecker.Check(excelAddinPath, lang);
            // An empty list produces an empty string, which the completion handler shows as "not
            // found".
            officeVersions = string.Join(GetString114(), installedExcelVersions);

            // Each language pings its own pair of hosts, and the early return skips the
            // Chinese-mode pair.
            if (lang == ToggleState.EN)
            {
                (isOnline, officeOnline) = NetworkPinger.CheckHostReachability(GetString115(), GetString116());
                return;
            }
            (isOnline, officeOnline) = NetworkPinger.CheckHostReachability(GetString117(), GetString118());
        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes, and turns each stored result into a
        /// label text and a status string.
        /// </summary>
        private void BackgroundWorkerDiagnosticsRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An empty summary means the OS probe failed, so the failure text and failure status
            // are shown.
            if (!string.IsNullOrEmpty(osSummary))
            {
                osValueLabel.Content = osSummary;
                viewModel.OSStatus = GetString35();
            }
            else
            {
                osValueLabel.Content = AddLang(GetString96());
                viewModel.OSStatus = GetString36();
            }

            // When versions exist but neither flag is true, OfficeVersionStatus keeps whatever
            // value it had before.
            if (!string.IsNullOrEmpty(officeVersions))
            {
                officeValueLabel.Content = officeVersions;
                if (officeInstalled)
                {
                    viewModel.OfficeVersionStatus = GetString35();
                }
                else if (officeDetected)
                {
                    viewModel.OfficeVersionStatus = GetString107();
                }
            }
            else
            {
                officeValueLabel.Content = AddLang(GetString96());
                viewModel.OfficeVersionStatus = GetString36();
            }

            // When the add-in is not activated, the version label shows a translated failure text
            // instead of a version.
            if (isActivated)
            {
                addinVersionValueLabel.Content = addinVersion;
                viewModel.ExcelAddinVersionStatus = GetString35();
            }
            else
            {
                addinVersionValueLabel.Content = AddLang(GetString100());
                viewModel.ExcelAddinVersionStatus = GetString36();
            }

            // The account row always gets the success status, whatever text was returned.
            userValueLabel.Content = userInfo;
            viewModel.UserInfoStatus = GetString35();

            // Warning and the two error phases each have their own text; Normal and any other
            // phase fall to the success case.
            switch (installStatus)
            {
                case Phase.Warning:
                    installedValueLabel.Content = AddLang(GetString102());
                    viewModel.ExcelAddinInstalledStatus = GetString107();
                    break;
                case Phase.ComponentError:
                    installedValueLabel.Content = AddLang(GetString101());
                    viewModel.ExcelAddinInstalledStatus = GetString36();
                    break;
                case Phase.PermissionDenied:
                    installedValueLabel.Content = AddLang(GetString99());
                    viewModel.ExcelAddinInstalledStatus = GetString36();
                    break;
                default:
                    installedValueLabel.Content = AddLang(GetString98());
                    viewModel.ExcelAddinInstalledStatus = GetString35();
                    break;
            }

            // Success requires both hosts to answer; for example, isOnline true with officeOnline
            // false still gives GetString36().
            viewModel.PlatformStatus = isOnline ? (officeOnline ? GetString35() : GetString36()) : GetString36();

            // Starting a repair is only allowed when the last run found the add-in activated.
            startCheckButton.IsEnabled = isActivated;
            // The mask is cleared before any error box, so the dialog is not hidden behind it.
            busyMask.IsBusy = false;
            // e.Error is set when DoWork threw, in which case the fields above show the values
            // reset at the start of the run.
            if (e.Error != null)
            {
                HandyControl.Controls.MessageBox.Show(this, e.Error.Message, AddLang(GetString55()), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
