/*
 * BackgroundWorker adding a ReportProgress overload that sends a text message through a private
 * delegate instead of the base ProgressChanged event.
 */
using System.ComponentModel;

namespace BrabeLia
{
    public class MyBackgroundWorker : BackgroundWorker
    {
        private MyProgressChangedEventHandler progress;

        public void ReportProgress(int percentProgress, string mess)
        {
            progress(this, new MyProgressChangedEventArgs(percentProgress, null, mess));
        }
    }
}
