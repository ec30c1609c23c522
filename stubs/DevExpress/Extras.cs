// Stand-in for DevExpress WinForms: DevExpress.XtraEditors.Popup.PopupSearchLookUpEditForm, the popup form of a
// SearchLookUpEdit, with only the members the project calls (constructor and the display-filter hook).
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Popup
{
    public class PopupSearchLookUpEditForm : Form
    {
        public PopupSearchLookUpEditForm(SearchLookUpEdit ownerEdit) { OwnerEdit = ownerEdit; }
        public SearchLookUpEdit OwnerEdit { get; }
        public string DisplayFilter { get; private set; }
        protected virtual void UpdateDisplayFilter(string displayFilter) => DisplayFilter = displayFilter;
    }
}
