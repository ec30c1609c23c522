/*
 * Shows short message pop-ups using EvrivoMessage, with three ways to place them: centred on a
 * parent form, at the pop-up's default position, or at the mouse cursor. Each call creates a new,
 * non-modal pop-up and returns without waiting for it.
 */
using System.Windows.Forms;
using BrabeLia;


namespace BrabeLia
{
    /// <summary>
    /// Short pop-up messages built on EvrivoMessage.
    /// </summary>
    public class MsgHelper
    {
        /// <summary>
        /// 消息提示 3秒后消失
        /// </summary>
        /// <param name="mess"></param>
        public static void ShowMessageWith3s(System.Windows.Forms.Form parentForm, string mess)
        {
            // Centres the pop-up on the parent: for a parent at (100,50) sized 800x600 and a
            // 200x100 pop-up, the location is (100+400-100, 50+300-50) = (400,300).
            int parentWidth = parentForm.Width;
            int parentHeight = parentForm.Height;
            int parentLeft = parentForm.Location.X;
            int parentTop = parentForm.Location.Y;
            EvrivoMessage popup = new EvrivoMessage(mess);
            // Manual start position is needed, or the form would ignore the Location set below.
            popup.StartPosition = FormStartPosition.Manual;
            popup.Location = new System.Drawing.Point(parentLeft + parentWidth / 2 - popup.Width / 2, parentTop + parentHeight / 2 - popup.Height / 2);
            // Passing the parent makes it the owner, so the pop-up stays above that form.
            popup.Show(parentForm);
        }

        /// <summary>
        /// 消息提示 3秒后消失
        /// </summary>
        /// <param name="mess"></param>
        public static void ShowMessageWith3s(string mess)
        {
            // Without an owner or a set position, placement follows EvrivoMessage's own
            // StartPosition.
            new EvrivoMessage(mess).Show();
        }

        /// <summary>
        /// 消息提示 3秒后消失
        /// </summary>
        /// <param name="mess"></param>
        public static void ShowMessageWith3s(int hwid, double left, double top, double width, string mess)
        {
            EvrivoMessage popup = new EvrivoMessage(1, mess);
            popup.StartPosition = FormStartPosition.Manual;
            // The pop-up's top-left corner is placed at the cursor's current screen position.
            System.Drawing.Point p = System.Windows.Forms.Control.MousePosition;
            popup.Location = p;
            popup.Show();
        }
    }
}
