/*
 * Describes one column header of an indicator data table, as delivered in JSON with snake_case
 * keys such as column_name and list_order. Each virtual property maps one key to a private field.
 * The C# names differ from the keys only in casing and underscores.
 */
namespace GalmeDor
{
    public class ProEntQuotaDataHead
    {
        private string _columnName;
        private string _columnShow;

        private int _listOrder;
        private string _unit;
        private string _valueType;

        [Newtonsoft.Json.JsonProperty(PropertyName = "column_name")]
        public virtual string columnName { get => _columnName; set => _columnName = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "column_show")]
        public virtual string columnShow { get => _columnShow; set => _columnShow = value; }
        /// <summary>
        /// Left at 0 when list_order is absent, so a missing order cannot be told apart from an
        /// explicit 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "list_order")]
        public virtual int listOrder { get => _listOrder; set => _listOrder = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "unit")]
        public virtual string unit { get => _unit; set => _unit = value; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "value_type")]
        public virtual string valueType { get => _valueType; set => _valueType = value; }
    }
}
