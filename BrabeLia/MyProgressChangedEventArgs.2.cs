/*
 * Progress event arguments that add a read-only text message to the standard percentage and user
 * state; MyBackgroundWorker.ReportProgress builds them with a null user state.
 */
using System.ComponentModel;

namespace BrabeLia
{
    public class MyProgressChangedEventArgs : ProgressChangedEventArgs
    {
        private readonly string progressMessage;

        public string ProgressMessage
        {
            get { return progressMessage; }
        }

        public MyProgressChangedEventArgs(int progressPercentage, object userState, string progressMessage)
           : base(progressPercentage, userState)
        {
            this.progressMessage = progressMessage;
        }
    }
}
