/*
 * Holds three separate lists that all use the ProRespQuotaType element type, and each starts null
 * because none is filled or checked here.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using EvroRel;

namespace GalmeDor
{
    public class proQuotaTypeAndInfo
    {
        public virtual List<ProRespQuotaType> QuotaTypes { get; set; }

        public virtual List<ProRespQuotaType> QuotaInfos { get; set; }

        public virtual List<ProRespQuotaType> QuotaUndefinedInfos { get; set; }
    }
}
