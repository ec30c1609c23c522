/*
 * Generic result envelope that pairs a status code and message with a typed data payload; without
 * attributes, Json.NET maps these properties by their own names.
 */
using Newtonsoft.Json;

namespace BrabeLia
{
    public class ActionResultEVRIVO<T>
    {
        private int _code;
        private string _msg;
        private T _data;

        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        public T Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
