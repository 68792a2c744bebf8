/*
 * Describes one call: the target url, the JSON body, the caller's context and the kind of
 * operation. The constructor sets all four once and read-only properties expose them; HttpManager
 * builds these for uploads and downloads.
 */
using System;

namespace Http
{
    public class HttpRequest
    {
        private string _url;
        private string _data;
        private HttpContext _context;
        private HttpOperation _op;

        public HttpRequest(string url, string data, HttpContext context, HttpOperation op)
        {
            _url = url;
            _data = data;
            _context = context;
            _op = op;
        }

        public String url
        {
            get { return _url; }
        }

        public String data
        {
            get { return _data; }
        }

        public HttpContext context
        {
            get { return _context; }
        }

        public HttpOperation op
        {
            get { return _op; }
        }
    }
}
