/*
 * Holds six status strings for data binding and raises PropertyChanged whenever one of them
 * changes. MainWindow sets these strings after each diagnostics run, and StatusToColourConverter
 * turns them into colours. Every setter compares the new value first and notifies only when it
 * differs. CallerMemberName supplies the property name to each notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZalmeZo
{
    class ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 平台
        /// </summary>
        private string platformSatus;
        /// <summary>
        /// Set from the two ping results, and success requires both hosts to be reachable.
        /// </summary>
        public string PlatformStatus
        {
            get { return platformSatus; }
            set
            {
                // Assigning an equal string raises no event, so re-running diagnostics with the
                // same result leaves the bindings alone.
                if (platformSatus != value)
                {
                    platformSatus = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// 操作系统
        /// </summary>
        private string osStatus;
        /// <summary>
        /// Set to the failure status when the OS summary is empty.
        /// </summary>
        public string OSStatus
        {
            get { return osStatus; }
            set
            {
                if (osStatus != value)
                {
                    osStatus = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Office
        /// </summary>
        private string officeVersionStatus;
        /// <summary>
        /// Set according to whether Office is installed or detected.
        /// </summary>
        public string OfficeVersionStatus
        {
            get { return officeVersionStatus; }
            set
            {
                if (officeVersionStatus != value)
                {
                    officeVersionStatus = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// 账号和激活状态
        /// </summary>
        private string accountAndActivatedStatus;
        /// <summary>
        /// The public name differs from its backing field, so bindings must use UserInfoStatus.
        /// </summary>
        public string UserInfoStatus
        {
            get { return accountAndActivatedStatus; }
            set
            {
                if (accountAndActivatedStatus != value)
                {
                    accountAndActivatedStatus = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Excel Addin 版本
        /// </summary>
        private string excelAddinVersionStatus;
        /// <summary>
        /// Reflects whether the add-in was found activated.
        /// </summary>
        public string ExcelAddinVersionStatus
        {
            get { return excelAddinVersionStatus; }
            set
            {
                if (excelAddinVersionStatus != value)
                {
                    excelAddinVersionStatus = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Excel Addin 安装状态
        /// </summary>
        private string excelAddinInstalledStatus;
        /// <summary>
        /// Set from the install phase: warning, one of two errors, or success.
        /// </summary>
        public string ExcelAddinInstalledStatus
        {
            get { return excelAddinInstalledStatus; }
            set
            {
                if (excelAddinInstalledStatus != value)
                {
                    excelAddinInstalledStatus = value;
                    OnPropertyChanged();
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When called from a setter with no argument, the compiler passes that property's name, so
        /// the name always matches the binding path.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            // The null-conditional operator makes the call a no-op when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
