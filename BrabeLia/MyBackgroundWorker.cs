/*
 * A BackgroundWorker variant whose extra progress overload carries a text message through a custom
 * event-args type.
 */
using System.ComponentModel;

namespace BrabeLia
{
    public class MyBackgroundWorker : BackgroundWorker
    {
        private MyProgressChangedEventHandler _onMyProgressChanged;
        /// <summary>
        /// Passes null as user state and delivers the text in ProgressMessage through
        /// _onMyProgressChanged, not through the base ProgressChanged event.
        /// </summary>
        public void ReportProgress(int percentProgress, string mess)
        {
            _onMyProgressChanged(this, new MyProgressChangedEventArgs(percentProgress, null, mess));
        }
    }

    public class MyProgressChangedEventArgs : ProgressChangedEventArgs
    {
        private readonly string _progressMessage;

        public string ProgressMessage => _progressMessage;

        public MyProgressChangedEventArgs(int progressPercentage, object userState, string progressMessage)
            : base(progressPercentage, userState)
        {
            _progressMessage = progressMessage;
        }
    }
}
