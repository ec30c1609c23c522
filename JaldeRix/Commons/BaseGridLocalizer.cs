/*
 * Swaps one grid caption, the custom-filter clause, for a fixed Chinese string when the base
 * language is Chinese or unset; other ids keep library defaults.
 */
using DevExpress.XtraGrid.Localization;
using GalmeDor;

namespace JaldeRix.Commons
{
    public class BaseGridLocalizer : GridLocalizer
    {
        public override string GetLocalizedString(GridStringId id)
        {
            if (Basis.EVRIVOBaseLang != null && !Basis.EVRIVOBaseLang.Lang.IsChinese())
                return base.GetLocalizedString(id);

            if (id == GridStringId.FilterClauseCustomFilter)
                return "数据过滤";

            else return base.GetLocalizedString(id); ;
        }
    }
}
