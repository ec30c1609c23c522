/*
 * Installs the Chinese-aware editor and grid localizers as the library's active ones, before
 * controls read their captions.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;

namespace JaldeRix.Commons
{
    public static class BaseLocalization
    {
        public static void Register()
        {
            Localizer.Active = new BaseStringLocalizer();
            GridLocalizer.Active = new BaseGridLocalizer();
        }
    }
}
