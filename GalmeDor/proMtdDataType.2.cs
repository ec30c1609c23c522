/*
 * Pairs two lists of ProMtdQuotaType, MtdDataItems and MtdDataInfos, behind virtual properties
 * without JSON attributes. Both lists are null until assigned, so callers must set them or check
 * for null before use.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    public class ProMtdDataType
    {
        private List<ProMtdQuotaType> _MtdDataItems;
        private List<ProMtdQuotaType> _MtdDataInfos;

        public virtual List<ProMtdQuotaType> MtdDataItems { get => _MtdDataItems; set => _MtdDataItems = value; }
        public virtual List<ProMtdQuotaType> MtdDataInfos { get => _MtdDataInfos; set => _MtdDataInfos = value; }
    }

}
