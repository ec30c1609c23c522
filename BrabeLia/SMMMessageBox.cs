/*
 * Warning dialog that lists unauthorised indicators. The constructor sets a translated title and
 * puts an OK button below the list, and ShowUnAuthList replaces the list contents with one line
 * per entry.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalmeDor;

namespace BrabeLia
{
    /// <summary>
    /// 刷新结束后列出无权限的指标
    /// </summary>
    public class SMMMessageBox : Form
    {
        private readonly LangMan langMan;
        private readonly ListBox lbQuota = new ListBox { Dock = DockStyle.Fill };

        public SMMMessageBox(LangMan lang)
        {
            langMan = lang;
            Text = langMan.TransText(LocaleSMM.MsgBoxTitle.WARN);
            StartPosition = FormStartPosition.CenterParent;
            var btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(lbQuota);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        public void ShowUnAuthList(List<ProUnAuthMessage> unAuthList)
        {
            lbQuota.Items.Clear();
            foreach (var item in unAuthList)
            {
                // Two spaces separate id and name, e.g. id Q1 and name GDP show as "Q1  GDP".
                lbQuota.Items.Add($"{item.QuotaId}  {item.QuotaName}");
            }
        }
    }
}
