/*
 * Holds two string values bound by System.Text.Json attributes to the JSON keys X-Real-Ip and
 * Accept-Encoding.
 */
using System.Text;
using System.Text.Json.Serialization;

namespace Configuration
{
    internal class RequestHeaders
    {
        [JsonPropertyName("X-Real-Ip")]
        public string RealIp { set; get; }

        [JsonPropertyName("Accept-Encoding")]
        public string AcceptEncoding { set; get; }
    }
}
