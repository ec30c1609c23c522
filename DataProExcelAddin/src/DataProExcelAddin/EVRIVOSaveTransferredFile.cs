/*
 * Dialog that turns old-format header definitions into a new workbook. The caller supplies a
 * default output path and the headers grouped by key, and the user may edit the path. Save hands
 * both to TransferMethod.ToDataPro. On success it reports the path and closes with OK. Any
 * exception is logged and shown, and the dialog stays open so the user can change the path and try
 * again.
 */
using DevExpress.XtraEditors;
using EvroRel;
using GalmeDor;
using SmmVersionTransfer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DataProExcelAddin
{
    /// <summary>
    /// 把旧版指标表头转换成新版工作簿并保存。
    /// </summary>
    public class EVRIVOSaveTransferredFile : XtraForm
    {
        private readonly LangMan _lang;
        private readonly Dictionary<string, List<HeaderInfo>> _headers;
        private readonly TextBox txtPath = new TextBox { Dock = DockStyle.Top };
        private readonly SimpleButton btnSave = new SimpleButton { Dock = DockStyle.Bottom };
        private readonly SimpleButton btnCancel = new SimpleButton { Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

        public EVRIVOSaveTransferredFile(LangMan lang, string writePath, Dictionary<string, List<HeaderInfo>> headers)
        {
            _lang = lang;
            _headers = headers;
            Text = lang.TransText("保存转换文件");
            btnSave.Text = lang.TransText("保存");
            btnCancel.Text = lang.TransText("取消");
            txtPath.Text = writePath;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(520, 140);
            btnSave.Click += btnSave_Click;
            Controls.Add(txtPath);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            AcceptButton = btnSave;
            CancelButton = btnCancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                new TransferMethod(txtPath.Text, _lang).ToDataPro(_headers);
                XtraMessageBox.Show(this, _lang.TransText("转换文件已保存") + Environment.NewLine + txtPath.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reached only when conversion and the message box finished without throwing;
                // setting DialogResult on a form shown with ShowDialog closes it.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogUtil.Error(Text, ex);
                XtraMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
