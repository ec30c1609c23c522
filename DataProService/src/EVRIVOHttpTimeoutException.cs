/*
 * Subtype of EVRIVOHttpException whose two constructors just pass the message and optional inner
 * exception to the base.
 */
using System;

namespace DataProService
{
    public class EVRIVOHttpTimeoutException : EVRIVOHttpException
    {
        public EVRIVOHttpTimeoutException(string message)
            : base(message) { }

        public EVRIVOHttpTimeoutException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
