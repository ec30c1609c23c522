/*
 * Exception for failed HTTP calls; SendRequest raises it for non-2xx statuses and wraps
 * HttpRequestException in it.
 */
using System;

namespace BrabeLia
{
    /// <summary>
    /// 表示 HTTP 请求失败的异常。
    /// </summary>
    public class EVRIVOHttpException : Exception
    {
        public EVRIVOHttpException(string message) : base(message)
        {
        }

        public EVRIVOHttpException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
