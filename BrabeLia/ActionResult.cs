/*
 * Result envelopes returned by operations: a success flag, a total count, a status string and a
 * message, with the generic ActionResult<T> adding a typed Data payload.
 */
namespace BrabeLia
{
    /// <summary>
    /// 统一返回结果定义
    /// </summary>
    public class ActionResult<T>
    {
        public bool Success { get; set; }
        public int Total { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
        public T Data { get; set; }
    }

    public class ActionResult
    {
        public bool Success { get; set; }
        public int Total { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
    }

}
