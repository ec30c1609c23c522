/*
 * Deserialization target for the JSON replies the network test window reads.
 */
namespace ZalmeZo
{
	internal class TResponse
	{
		public int code { get; set; }

		public string msg { get; set; }

		public string data { get; set; }
	}
}
