/*
 * HttpContext is the base for per-request context objects; HttpChatContext carries a string
 * callback that HttpManager calls with a result.
 */
using System;

namespace Http
{
    public abstract class HttpContext
    {
        protected HttpContext()
        {
        }
    }

    public class HttpChatContext : HttpContext
    {
        public Action<string> Response;

        public HttpChatContext()
            : base()
        {
        }
    }

}
