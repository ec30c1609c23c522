/*
 * Holds two lists of ProMtdQuotaType entries behind plain get/set properties; neither list is
 * created here, so both stay null until assigned.
 */
using System.Collections.Generic;

namespace GalmeDor
{
    public class ProMtdDataType
    {
        private List<ProMtdQuotaType> _mtdDataItems;
        private List<ProMtdQuotaType> _mtdDataInfos;

        public virtual List<ProMtdQuotaType> MtdDataItems { get => _mtdDataItems; set => _mtdDataItems = value; }
        public virtual List<ProMtdQuotaType> MtdDataInfos { get => _mtdDataInfos; set => _mtdDataInfos = value; }
    }
}
