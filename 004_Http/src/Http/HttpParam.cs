/*
 * HttpParam is the JSON request body that HttpManager serializes, holding op, sign and data.
 * RemoteRet is the JSON reply it parses: code 0 means success, res holds the result and errmsg the
 * failure text.
 */
namespace Http
{
    public class HttpParam
    {
        public int op
        {
            get;
            set;
        }

        public string sign
        {
            get;
            set;
        }

        public string data
        {
            get;
            set;
        }

        public HttpParam()
        {
        }
    }

    public class RemoteRet
    {
        public int code
        {
            get;
            set;
        }

        public string res
        {
            get;
            set;
        }

        public string errmsg
        {
            get;
            set;
        }

        public RemoteRet()
        {
        }
    }
}
