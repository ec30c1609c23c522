using System;

namespace BrabeLia
{
    /// <summary>
    /// 表示 HTTP 请求超时的异常。
    /// </summary>
    public class EVRIVOHttpTimeoutException : EVRIVOHttpException
    {
        /// <summary>
        /// Derives from EVRIVOHttpException, so handlers for that type also catch timeouts.
        /// </summary>
        public EVRIVOHttpTimeoutException(string message) : base(message)
        {
        }

        public EVRIVOHttpTimeoutException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
