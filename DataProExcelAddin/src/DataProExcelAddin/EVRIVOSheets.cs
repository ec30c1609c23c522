/*
 * Sheet picker. The constructor lists each SheetInfo by name with its current check state.
 * GetSelectSheets copies the ticks back into those same SheetInfo objects and returns the
 * worksheets that are ticked.
 */
using DevExpress.XtraEditors;
using GalmeDor;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Excel = NetOffice.ExcelApi;

namespace DataProExcelAddin
{
    /// <summary>
    /// 选择要刷新的工作表。
    /// </summary>
    public class EVRIVOSheets : XtraForm
    {
        private readonly List<SheetInfo> _sheetSet;
        private readonly CheckedListBox lstSheets = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly SimpleButton btnOK = new SimpleButton { Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        private readonly SimpleButton btnCancel = new SimpleButton { Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

        public EVRIVOSheets(List<SheetInfo> sheetSet, LangMan lang)
        {
            _sheetSet = sheetSet;
            Text = lang.TransText("选择工作表");
            btnOK.Text = lang.TransText("确定");
            btnCancel.Text = lang.TransText("取消");
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(320, 360);
            foreach (var info in sheetSet)
            {
                lstSheets.Items.Add(info.sheetName, info.checkState);
            }
            Controls.Add(lstSheets);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 勾选的工作表。
        /// </summary>
        public Excel.Worksheet[] GetSelectSheets()
        {
            for (int i = 0; i < _sheetSet.Count; i++)
            {
                // Matching by index holds because items were added in _sheetSet order and the list
                // is not sorted; the caller's SheetInfo objects are updated in place, so their
                // checkState remembers this choice for the next time the list is built.
                _sheetSet[i].checkState = lstSheets.GetItemChecked(i);
            }
            return _sheetSet.Where(s => s.checkState).Select(s => s.sh).ToArray();
        }
    }
}
