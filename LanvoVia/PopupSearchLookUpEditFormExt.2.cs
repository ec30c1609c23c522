/*
 * Surrounds the popup's display filter text with asterisks before the base search form applies it.
 */
using DevExpress.XtraEditors.Popup;

namespace LanvoVia
{
    public class PopupSearchLookUpEditFormExt : PopupSearchLookUpEditForm
    {
        public PopupSearchLookUpEditFormExt(DevExpress.XtraEditors.SearchLookUpEdit edit) : base(edit)
        {
        }

        protected override void UpdateDisplayFilter(string displayFilter)
        {
            // A lone "*" passes unchanged, "abc" becomes "*abc*", and an empty or null filter
            // becomes "**".
            if (displayFilter != "*")
            {
                displayFilter = "*" + displayFilter + "*";
            }
            base.UpdateDisplayFilter(displayFilter);
        }
    }
}
