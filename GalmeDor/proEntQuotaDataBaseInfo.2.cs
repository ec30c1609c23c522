/*
 * Basic facts about one indicator as delivered in JSON: its id, name, available date range and
 * permission state. All of them are kept as strings behind virtual properties mapped by snake_case
 * JsonProperty keys.
 */
namespace GalmeDor
{
    public class proEntQuotaDataBaseInfo
    {
        private string _quotaId;
        private string _quotaName;
        private string _startDate;
        private string _endDate;
        private string _permissionState;

        [Newtonsoft.Json.JsonProperty(PropertyName = "quota_id")]
        public virtual string quotaId { get => _quotaId; set => _quotaId = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "quota_name")]
        public virtual string quotaName { get => _quotaName; set => _quotaName = value; }
        /// <summary>
        /// Property names and keys diverge here: startdate reads data_start and enddate reads
        /// data_latest. The end date is therefore the latest available data date, and a key named
        /// end_date would not fill it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "data_start")]
        public virtual string startdate { get => _startDate; set => _startDate = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "data_latest")]
        public virtual string enddate { get => _endDate; set => _endDate = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "permission_state")]
        public virtual string permissionState { get => _permissionState; set => _permissionState = value; }

    }
}
