/*
 * Base DevExpress form; WarmupUiShell creates and disposes one instance after reading Handle,
 * which forces its native window to be created.
 */
using DevExpress.XtraEditors;

namespace DataProExcelAddin
{
    /// <summary>
    /// 插件窗体的外壳。
    /// </summary>
    public class EVRIVOBaseForm : XtraForm
    {
        /// <summary>
        /// 在界面线程上先建一次窗体（句柄、皮肤、控件），首次打开数据功能时不再同步构建。
        /// </summary>
        public static void WarmupUiShell()
        {
            using (var shell = new EVRIVOBaseForm())
            {
                var handle = shell.Handle;
            }
        }
    }
}
