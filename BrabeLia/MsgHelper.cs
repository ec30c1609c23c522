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
            // Centres the pop-up on the parent in screen coordinates. For example, a parent at
            // (100,100) sized 800x600 and a 200x50 pop-up gives (100+400-100, 100+300-25) =
            // (400,375).
            int fm_width = parentForm.Width;
            int fn_hight = parentForm.Height;
            int fm_Center_X = parentForm.Location.X;
            int fm_Center_Y = parentForm.Location.Y;
            EvrivoMessage sm = new EvrivoMessage(mess);
            sm.StartPosition = FormStartPosition.Manual;
            sm.Location = new System.Drawing.Point(fm_Center_X + fm_width / 2 - sm.Width / 2, fm_Center_Y + fn_hight / 2 - sm.Height / 2);
            // Showing it owned by the parent keeps it above that form and lets it be minimized and
            // closed together with it.
            sm.Show(parentForm);
        }

        /// <summary>
        /// 消息提示 3秒后消失
        /// </summary>
        /// <param name="mess"></param>
        public static void ShowMessageWith3s(string mess)
        {
            // No owner or position is set here, so Windows decides where it appears.
            new EvrivoMessage(mess).Show();
        }

        /// <summary>
        /// 消息提示 3秒后消失
        /// </summary>
        /// <param name="mess"></param>
        public static void ShowMessageWith3s(int hwid, double left, double top, double width, string mess)
        {
            // hwid, left, top and width are not used; the pop-up is placed at the mouse pointer
            // with its top-left corner on the cursor.
            EvrivoMessage sm = new EvrivoMessage(1, mess);
            sm.StartPosition = FormStartPosition.Manual;
            System.Drawing.Point p = System.Windows.Forms.Control.MousePosition;
            sm.Location = p;
            sm.Show();
        }
    }
}
