// Stand-in for BusyIndicator.BusyMask (WPF busy overlay), only what 008 ZalmeZo calls: a content
// control with IsBusy and BusyContent; while busy the content is disabled, no overlay is drawn.
using System.Windows.Controls;

namespace BusyIndicator
{
    public class BusyMask : ContentControl
    {
        public bool IsBusy
        {
            get { return !IsEnabled; }
            set { IsEnabled = !value; }
        }

        public object BusyContent { get; set; }
    }
}
