/*
 * Wraps the popup's typed search filter in percent signs before handing it to the DevExpress base
 * popup form.
 */
using DevExpress.XtraEditors.Popup;


namespace LanvoVia
{
    public class PopupSearchLookUpEditFormExt : PopupSearchLookUpEditForm
    {

        #region Initialization
        public PopupSearchLookUpEditFormExt(DevExpress.XtraEditors.SearchLookUpEdit edit) : base(edit)
        { }
        #endregion

        protected override void UpdateDisplayFilter(string displayFilter) 
        {
            // A lone "%" passes through unchanged, so "ab" becomes "%ab%" but "%" stays "%".
            if (displayFilter != "%")
            {
                displayFilter = "%" + displayFilter + "%";
            }

            base.UpdateDisplayFilter(displayFilter);
        }
    }
}
