/*
 * Reply envelope with a numeric code, a message and a typed payload; LoginHelper requests login
 * replies typed as ActionResultSMM<LoginInfo> and branches on Code, which is backed by _retcode.
 */
namespace BrabeLia
{
    public class ActionResultSMM<T>
    {
        private int _retcode;
        private string _msg;

        private T _data;

        public int Code
        {
            get { return _retcode; }
            set { _retcode = value; }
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
