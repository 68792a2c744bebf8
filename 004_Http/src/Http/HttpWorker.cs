/*
 * Queues HTTP requests from callers and sends them one at a time through HttpManager, then queues
 * the replies for later pickup. Send adds a request under the write lock. Each Update or Process
 * call takes the oldest request and hands it to HttpManager with a callback, which wraps the reply
 * as an HttpResponse and adds it to the read queue under the read lock. Callers poll
 * TryGetResponse to take replies in the order their callbacks ran.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Assets.Scripts.Common;

namespace Http {
    public class HttpWorker : Singleton<HttpWorker> {
        /// <summary>
        /// Once set by Uninitialize, Process returns at once and sends nothing more.
        /// </summary>
        private bool _stop;
        private Thread _woker_thread;
        private HttpAgent _httpClient;
        private readonly object _write_locker = new object();
        private readonly object _read_locker = new object();
        /// <summary>
        /// Requests waiting to be sent, oldest first; every access is under _write_locker.
        /// </summary>
        private List<HttpRequest> _write_msg_queue = new List<HttpRequest>();
        /// <summary>
        /// Replies waiting to be collected, oldest first; every access is under _read_locker.
        /// </summary>
        private List<HttpResponse> _read_msg_queue = new List<HttpResponse>();

        public void Initialize()
        {
            _woker_thread.Start();
        }

        public void Uninitialize()
        {
            lock (_write_locker)
            {
                _stop = true;
            }
            // http线程退出
            try
            {
                // An exception from any step here is swallowed, and the steps after it in the
                // block are then skipped.
                _woker_thread.Abort();
                _woker_thread.Join();
                _woker_thread = null;
                _write_msg_queue.Clear();
                _write_msg_queue = null;
                _read_msg_queue.Clear();
                _read_msg_queue = null;
                _httpClient = null;
            }
            catch (Exception)
            {
                
            }

        }

        public void Update()
        {
            Process();
        }

        /// <summary>
        /// Sends at most one request per call: with A and B queued, the first call sends A and the
        /// next sends B.
        /// </summary>
        public void Process()
        {
            try
            {
                if (_stop)
                {
                    return;
                }

                HttpRequest req = null;
                lock (_write_locker)
                {
                    if (_write_msg_queue.Count > 0)
                    {
                        req = _write_msg_queue[0];
                        _write_msg_queue.RemoveAt(0);
                    }
                }
                if (req != null)
                {
                    Action<string> on_strResponse_delegate = delegate (string msg)
                    {
                        // A null reply counts as ERR_UNAVALIABLE and any other string, even an
                        // empty one, as ERR_OK; the request's context and op are copied so the
                        // caller can match the reply to its request.
                        HttpErrorMacro success = msg == null ? HttpErrorMacro.ERR_UNAVALIABLE : HttpErrorMacro.ERR_OK;
                        HttpResponse res = new HttpResponse(StringUtility.StringToUTF8Bytes(msg), req.context, req.op, success);
                        lock (_read_locker)
                        {
                            _read_msg_queue.Add(res);
                        }
                    };

                    HttpManager.Instance().Send(req.url, req.data, on_strResponse_delegate);
                }
            }
            catch (System.Exception)
            {
                
            }
        }

        public void Send(HttpRequest request)
        {
            // Requests without a url or data are refused here, so they never reach the queue.
            if (request == null || request.data == null || request.url == null)
            {
                throw new System.ArgumentNullException();
            }

            lock (_write_locker)
            {
                _write_msg_queue.Add(request);
            }
        }

        /// <summary>
        /// Returns the oldest reply and removes it, so each reply is returned once; returns null
        /// when none is waiting.
        /// </summary>
        public HttpResponse TryGetResponse()
        {
            HttpResponse result = null;
            lock (_read_locker)
            {
                if (_read_msg_queue.Count > 0)
                {
                    result = _read_msg_queue[0];
                    _read_msg_queue.RemoveAt(0);
                }
            }

            return result;
        }
    }
}
