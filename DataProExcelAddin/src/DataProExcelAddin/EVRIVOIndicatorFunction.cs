/*
 * Form for entering an indicator id, name, start date and sort order and writing them into the
 * active Excel cell through ProXlUtils.WriteProBaseInfo. Each time the window is activated,
 * ReadActiveCell decodes the active cell's R1C1 formula with ProXlUtils.getDecodeProfileFunc. When
 * that yields parameters, it fills the editors from them. The insert button builds a FuncParam
 * from the editors and the LangMan language and passes it on with the active cell's sheet, row and
 * column.
 */
using App.Text;
using DevExpress.XtraEditors;
using ElveMex;
using GalmeDor;
using System;
using System.Drawing;
using System.Windows.Forms;
using Excel = NetOffice.ExcelApi;

namespace DataProExcelAddin
{
    /// <summary>
    /// 指标函数：在活动单元格写入取数函数 =GOSMMDATAPRO("名称","参数")（ProXlUtils.WriteProBaseInfo 的 FuncParam 写法）；
    /// 活动单元格已有该函数时先读出它的参数。窗口不阻塞 Excel。
    /// </summary>
    public class EVRIVOIndicatorFunction : XtraForm
    {
        public delegate void DataTransferDelegate(string strErr);
        public event DataTransferDelegate DataTransferEvent;

        private readonly LangMan _lang;
        private readonly TextBox txtId = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox txtStart = new TextBox { Dock = DockStyle.Fill };
        private readonly ComboBox cboSort = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly SimpleButton btnInsert = new SimpleButton { Dock = DockStyle.Fill };

        public EVRIVOIndicatorFunction(LangMan lang)
        {
            _lang = lang;
            Name = StringTable.IndicatorFunctionFormName();
            Text = lang.TransText("指标函数");
            btnInsert.Text = lang.TransText("插入函数");
            cboSort.Items.AddRange(new object[] { lang.TransText("正序"), lang.TransText("倒序") });
            // Index 0 is ascending (正序) and 1 descending (倒序); ReadActiveCell and btnInsert_Click
            // both map to SORT_TYPE by this order.
            cboSort.SelectedIndex = 0;
            Size = new Size(380, 210);
            // Column 0 holds captions at a fixed 110 pixels and column 1 takes the rest; the four
            // AddRow calls fill rows 0 to 3, so the button goes in row 4.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, "指标ID", txtId);
            AddRow(table, "名称", txtName);
            AddRow(table, "开始日期", txtStart);
            AddRow(table, "排序", cboSort);
            table.Controls.Add(btnInsert, 1, 4);
            Controls.Add(table);
            btnInsert.Click += btnInsert_Click;
            Activated += (s, e) => ReadActiveCell();
        }

        private void AddRow(TableLayoutPanel table, string label, Control editor)
        {
            table.Controls.Add(new Label { Text = _lang.TransText(label), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, table.RowCount);
            // RowCount++ is postfix, so label and editor share the old row and the next call moves
            // one row down; e.g. the first call places both at row 0 and leaves RowCount at 1.
            table.Controls.Add(editor, 1, table.RowCount++);
        }

        /// <summary>
        /// 活动单元格里已有取数函数时，把它的参数填入窗口。
        /// </summary>
        private void ReadActiveCell()
        {
            var cell = Basis.ExcelApp.ActiveCell;
            // FormulaR1C1 is passed with an as-cast, so a non-string value reaches the decoder as
            // null; with no active cell or no formula, func stays null and the editors keep their
            // text.
            var func = cell != null && (bool)cell.HasFormula ? ProXlUtils.getDecodeProfileFunc(cell.FormulaR1C1 as string) : null;
            if (func == null) return;
            txtId.Text = func.quotaId;
            txtName.Text = func.quotaName;
            txtStart.Text = func.start;
            // Any sort other than desc selects the ascending entry.
            cboSort.SelectedIndex = func.sort == SORT_TYPE.desc ? 1 : 0;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Without an id, nothing is written and no message is shown.
            if (string.IsNullOrEmpty(txtId.Text)) return;
            var cell = Basis.ExcelApp.ActiveCell;
            // An empty name falls back to the id, e.g. id Q1 with a blank name writes Q1 as the
            // name; the start text is passed as typed, even when empty.
            var func = new FuncParam
            {
                quotaId = txtId.Text,
                quotaName = string.IsNullOrEmpty(txtName.Text) ? txtId.Text : txtName.Text,
                start = txtStart.Text,
                sort = cboSort.SelectedIndex == 1 ? SORT_TYPE.desc : SORT_TYPE.asc,
                lang = _lang.Lang
            };
            // The target is whichever cell is active at click time, not when the form was opened.
            ProXlUtils.WriteProBaseInfo(cell.Worksheet, cell.Row, cell.Column, 1, func, _lang.Lang);
        }
    }
}
