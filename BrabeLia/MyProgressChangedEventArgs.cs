/*
 * Declares a handler delegate for progress events that follows the usual sender-and-event-args
 * pattern with MyProgressChangedEventArgs.
 */
namespace BrabeLia
{
    public delegate void MyProgressChangedEventHandler(object sender, MyProgressChangedEventArgs e);
}
