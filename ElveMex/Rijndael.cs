/*
 * Provides a string-decoding entry point and the Chinese message texts for API verification
 * failure, verification timeout and request timeout.
 */
namespace ElveMex
{
    /// <summary>
    /// 加密字符串的解码入口。解码器不在本仓库中：原样返回参数（不解码）。
    /// </summary>
    public static class Rijndael
    {
        public static string EvrivoDecrypt(string cipherText)
        {
            // The argument is returned as is, so null or any text comes back unchanged.
            return cipherText;
        }
    }

    /// <summary>
    /// 接口返回的提示文字（LangMan 的中文键）。
    /// </summary>
    public static class MessageCode
    {
        public static class API_RETURN_CODE
        {
            public static class ApiRepCode
            {
                public const string ApiRepVerifyFailCode = "验证失败";
                public const string ApiRepVerifyFailTimeoutCode = "验证超时";

                /// <summary>
                /// Nested inside ApiRepCode, so it is reached as ApiRepCode.ApiReqCode.
                /// </summary>
                public static class ApiReqCode
                {
                    public const string ApiReqErrTimeoutCode = "请求超时";
                }
            }
        }
    }
}
