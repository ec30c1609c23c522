/*
 * Builds a two-column table of caption labels and value labels above a read check box. It then
 * exposes each label's text through properties indexed 0 to 4. HasRead restyles the value labels
 * whenever it is set.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LanvoVia
{
    /// <summary>
    /// One data-change notice of the notice centre: a check box for marking it read and five caption/value rows
    /// (type, description, link, reason, effective time). Unread notices show their values in bold.
    /// </summary>
    public class DataChangeNoticePane : XtraUserControl
    {
        private readonly CheckEdit _check = new CheckEdit { Dock = DockStyle.Top, Height = 22 };
        /// <summary>
        /// Both arrays are filled in the constructor and indexed 0 to 4 in the caption order.
        /// </summary>
        private readonly LabelControl[] _captions = new LabelControl[5];
        private readonly LabelControl[] _values = new LabelControl[5];
        private bool _hasRead;

        public DataChangeNoticePane()
        {
            string[] captions = { "变更类型", "变更说明", "链接", "变更原因", "生效时间" };
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5 };
            for (int i = 0; i < 5; i++)
            {
                table.Controls.Add(_captions[i] = new LabelControl { Text = captions[i], AutoSize = true }, 0, i);
                // Index 2 holds a HyperlinkLabelControl, which fits the LabelControl array;
                // LinkText casts it back.
                table.Controls.Add(_values[i] = i == 2 ? new HyperlinkLabelControl { AutoSize = true } : new LabelControl { AutoSize = true }, 1, i);
            }
            // The Fill table is added before the Top check box because WinForms docks from the end
            // of Controls backwards. The check box therefore takes the top strip first and the
            // table fills what remains.
            Controls.Add(table);
            Controls.Add(_check);
            // 140 leaves room for the 22-pixel check box and the five rows.
            Height = 140;
        }

        public string TypeLabelText { get => _captions[0].Text; set => _captions[0].Text = value; }
        public string DescriptionLabelText { get => _captions[1].Text; set => _captions[1].Text = value; }
        public string LinkLabelText { get => _captions[2].Text; set => _captions[2].Text = value; }
        public string ReasonLabelText { get => _captions[3].Text; set => _captions[3].Text = value; }
        public string TimeLabelText { get => _captions[4].Text; set => _captions[4].Text = value; }

        public string TypeText { get => _values[0].Text; set => _values[0].Text = value; }
        public string DescriptionText { get => _values[1].Text; set => _values[1].Text = value; }
        /// <summary>Link markup, &lt;href=link&gt;text.</summary>
        public string LinkText { get => ((HyperlinkLabelControl)_values[2]).Text; set => ((HyperlinkLabelControl)_values[2]).Text = value; }
        public string ReasonText { get => _values[3].Text; set => _values[3].Text = value; }
        public string TimeText { get => _values[4].Text; set => _values[4].Text = value; }

        /// <summary>Ticked by the user to mark this notice read.</summary>
        public bool Checked { get => _check.Checked; set => _check.Checked = value; }

        public bool HasRead
        {
            get => _hasRead;
            set
            {
                _hasRead = value;
                // Each set builds a new Font from the control's font, and false gives bold. Until
                // HasRead is first assigned, the values keep the default style even though
                // _hasRead starts false.
                foreach (LabelControl label in _values) label.Font = new Font(Font, value ? FontStyle.Regular : FontStyle.Bold);
            }
        }
    }
}
