/*
 * Holds the endpoint url, the sign string and the timeout that the HTTP code shares. A new
 * instance starts with an empty url and sign and a 30000 ms timeout, and the properties store
 * values without checking them.
 */
using System;

namespace Http
{
    public class HttpConfig
    {
        private String _url;
        private String _sign;
        private Int32 _timeout;

        public HttpConfig()
        {
            _url = String.Empty;
            _sign = String.Empty;
            _timeout = 30000;
        }

        public String url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }

        public String sign
        {
            get
            {
                return _sign;
            }
            set
            {
                _sign = value;
            }
        }

        public Int32 timeout
        {
            get
            {
                return _timeout;
            }
            set
            {
                _timeout = value;
            }
        }
    }
}
