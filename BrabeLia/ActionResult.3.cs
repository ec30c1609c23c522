/*
 * Generic outcome record with the same Success, Total, Status and Message properties as
 * ActionResult plus a typed Data payload; every property is a plain get/set wrapper over a private
 * field.
 */
namespace BrabeLia
{
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Declared without a base class, so ActionResult&lt;T&gt; and ActionResult are unrelated types
    /// and neither converts to the other.
    /// </summary>
    public class ActionResult<T>
    {
        private bool _success;
        private int _total;
        private string _status;
        private string _message;
        private T _data;

        // Properties
        public bool Success
        {
            get
            {
                return this._success;
            }
            set
            {
                this._success = value;
            }
        }

        public int Total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }

        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        public string Message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }

        /// <summary>
        /// Until set, Data is default(T), which is null for reference types, so read it only after
        /// checking Success.
        /// </summary>
        public T Data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }
    }
}
