/*
 * Opens an EvrivoMessage window without blocking the caller, either centred on a parent form, at
 * its default start position, or at the mouse pointer.
 */
namespace BrabeLia
{
    public class MsgHelper
    {
        public static void ShowMessageWith3s(System.Windows.Forms.Form parentForm, string mess)
        {
            int parentWidth = parentForm.Width;
            int parentHeigth = parentForm.Height;
            int parentX = parentForm.Location.X;
            int parentY = parentForm.Location.Y;
            EvrivoMessage message = new EvrivoMessage(mess);
            // Manual start position is needed for the Location set below to take effect.
            message.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

            // Integer division centres the message on the parent: a parent at (100, 50) sized 800
            // by 600 with a 200 by 100 message gives (100 + 400 - 100, 50 + 300 - 50) = (400,
            // 300).
            message.Location = new System.Drawing.Point(parentX + parentWidth / 2 - message.Width / 2, parentY + parentHeigth / 2 - message.Height / 2);
            message.Show(parentForm);
        }

        public static void ShowMessageWith3s(string mess)
        {
            EvrivoMessage message = new EvrivoMessage(mess);
            message.Show();
        }
        /// <summary>
        /// 在鼠标位置显示消息
        /// </summary>
        /// <param name="mess"></param>
        public static void ShowMessageWith3s(int hwid, double left, double top, double width, string mess)
        {
            EvrivoMessage message = new EvrivoMessage(1, mess);

            message.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            System.Drawing.Point pint = new System.Drawing.Point();

            // The pointer's screen position becomes the message's top-left corner.
            pint = System.Windows.Forms.Control.MousePosition;
            message.Location = pint;
            message.Show();
        }

    }
}
