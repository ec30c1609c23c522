/*
 * Generic form of the result envelope: the same success flag, count, status and message as the
 * non-generic ActionResult, plus a Data payload of type T. Every property is a plain field-backed
 * accessor with no validation, so any combination of values, including a null Data, is accepted.
 */
namespace IxmeBex
{
    public class ActionResult<T>
    {
        private bool success;

        private int total;

        private string status;

        private string message;

        /// <summary>
        /// Holds default(T) until set, which is null for reference types and zero or false for
        /// value types.
        /// </summary>
        private T data;

        public bool Success
        {
            get
            {
                return this.success;
            }
            set
            {
                this.success = value;
            }
        }

        public int Total
        {
            get
            {
                return this.total;
            }
            set
            {
                this.total = value;
            }
        }

        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        public string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        public T Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }
    }
}
