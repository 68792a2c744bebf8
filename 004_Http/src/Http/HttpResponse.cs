/*
 * Holds the result of one request: the raw body bytes, the originating context, the operation and
 * an error code. HttpManager's Dispatch acts on it only when err is REQUEST_RESPONSE_SUCCESS and
 * data is not null, and then decodes data as UTF-8 JSON.
 */
namespace Http
{
    public class HttpResponse
    {
        private byte[] _data;
        private HttpContext _context;
        private HttpOperation _op;
        private HttpErrorMacro _err;

        public HttpResponse(byte[] data, HttpContext context, HttpOperation op, HttpErrorMacro err)
        {
            _data = data;
            _context = context;
            _op = op;
            _err = err;
        }

        public byte[] data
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

        public HttpErrorMacro err
        {
            get { return _err; }
        }
    }
}
