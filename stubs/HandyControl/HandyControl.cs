// Stand-in for HandyControl (WPF control library), only what 008 ZalmeZo calls: hc:Window with
// NonClientAreaContent, UniformSpacingPanel, Divider, TextBox and MessageBox.Show, on plain WPF.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("https://handyorg.github.io/handycontrol", "HandyControl.Controls")]

namespace HandyControl.Controls
{
    public class Window : System.Windows.Window
    {
        /// <summary>Content of the title bar; this stand-in keeps it without drawing a custom title bar.</summary>
        public object NonClientAreaContent { get; set; }
    }

    public class UniformSpacingPanel : StackPanel
    {
        public UniformSpacingPanel() { Orientation = Orientation.Horizontal; }

        public double Spacing { get; set; }
    }

    public class Divider : ContentControl
    {
    }

    public class TextBox : System.Windows.Controls.TextBox
    {
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(System.Windows.Window owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return System.Windows.MessageBox.Show(owner, messageBoxText, caption, button, icon);
        }
    }
}
