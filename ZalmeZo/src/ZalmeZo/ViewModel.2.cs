/*
 * A view model exposes seven status strings for binding and raises PropertyChanged when one of
 * them changes. Each setter compares the new value with its backing field and notifies only on a
 * real change, so assigning an equal string again raises no event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZalmeZo
{
    class ViewModel : INotifyPropertyChanged
    {
        private string _platformStatus;
        private string _dataApiStatus;
        private string _osStatus;
        private string _officeVersionStatus;
        private string _userInfoStatus;
        private string _excelAddinVersionStatus;
        private string _excelAddinInstalledStatus;

        /// <summary>
        /// The name passed to OnPropertyChanged comes from a b.d call, not from CallerMemberName,
        /// so bindings refresh only if that string equals the property's own name. Keep the two
        /// matching when renaming.
        /// </summary>
        public string PlatformStatus { get { return _platformStatus; } set { if (_platformStatus != value) { _platformStatus = value; OnPropertyChanged(b.d.PlatformStatus()); } } }
        public string DataApiStatus { get { return _dataApiStatus; } set { if (_dataApiStatus != value) { _dataApiStatus = value; OnPropertyChanged(b.d.DataApiStatus()); } } }
        public string OSStatus { get { return _osStatus; } set { if (_osStatus != value) { _osStatus = value; OnPropertyChanged(b.d.OSStatus()); } } }
        public string OfficeVersionStatus { get { return _officeVersionStatus; } set { if (_officeVersionStatus != value) { _officeVersionStatus = value; OnPropertyChanged(b.d.OfficeVersionStatus()); } } }
        public string UserInfoStatus { get { return _userInfoStatus; } set { if (_userInfoStatus != value) { _userInfoStatus = value; OnPropertyChanged(b.d.UserInfoStatus()); } } }
        public string ExcelAddinVersionStatus { get { return _excelAddinVersionStatus; } set { if (_excelAddinVersionStatus != value) { _excelAddinVersionStatus = value; OnPropertyChanged(b.d.ExcelAddinVersionStatus()); } } }
        public string ExcelAddinInstalledStatus { get { return _excelAddinInstalledStatus; } set { if (_excelAddinInstalledStatus != value) { _excelAddinInstalledStatus = value; OnPropertyChanged(b.d.ExcelAddinInstalledStatus()); } } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no listener attached, PropertyChanged is null and the null-conditional call does
        /// nothing.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
