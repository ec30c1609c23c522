// Stand-in for the DataPro data server: the IP echo API of the repair tool's network test (008
// NetworkTestWindow.DonnRequest: Constants.api + "/ip", POST form or GET query "time"). The reply's
// data is the request's headers as JSON text; the tool takes the first IPv4 address in it.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataProServer
{
    public partial class DataServer
    {
        [Api("/ip")]
        private object EchoIp(Req req) => new JObject
        {
            ["X-Real-Ip"] = req.Http.Headers["X-Real-Ip"] ?? req.Http.RemoteEndPoint.Address.ToString(),
            ["Accept-Encoding"] = req.Http.Headers["Accept-Encoding"],
        }.ToString(Formatting.None);
    }
}
