/*
 * Builds upload and download requests as JSON, passes them to the HttpWorker singleton and later
 * turns the responses into callbacks. Upload and Download wrap content or a filename in an
 * HttpParam with the configured sign and address it to the configured url. Callbacks run only when
 * Dispatch is called: it drains the available responses, parses each body as a RemoteRet and
 * routes successful ones through Invoke to the request's HttpChatContext. Send is a separate path
 * that posts one form field with Unity's WWW in a coroutine and reports straight to its own
 * callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.Common;
using LitJson;

namespace Http
{
    public class HttpManager : MonoSingleton<HttpManager>
    {
        /// <summary>
        /// This config backs ftpUrl, sign, timeout, Upload and Download. Uninitialize sets it to
        /// null, so none of those may be called afterwards.
        /// </summary>
        private HttpConfig _config;

        public HttpManager()
        {
            _config = new HttpConfig();
        }

        public void Initialize()
        {
        }

        public void Uninitialize()
        {
            _config = null;
        }

        public string ftpUrl
        {
            // ftpUrl is the same value as the config url that Upload and Download send to.
            get { return _config.url; }
            set { _config.url = value; }
        }

        public string sign
        {            
            get { return _config.sign; }
            set { _config.sign = value; }
        }

        public int timeout
        {
            get { return _config.timeout; }
            set { _config.timeout = value; }
        }

        public void Dispatch()
        {
            // The loop runs until TryGetResponse yields null, so one call handles every response
            // that is available at that moment.
            while (true)
            {
                HttpResponse response = Singleton<HttpWorker>.Instance().TryGetResponse();
                if (response == null)
                {
                    break;
                }

                // Failed requests and null bodies are skipped with no log and no callback, so the
                // caller's Response is never called for them.
                if (response.err != HttpErrorMacro.REQUEST_RESPONSE_SUCCESS || response.data == null)
                {
                    continue;
                }

                // The body is decoded as UTF-8 JSON. For example, {"code":0,"res":"abc"} gives
                // code 0 and res "abc", and Invoke passes "abc" on.
                RemoteRet rtRet = JsonMapper.ToObject<RemoteRet>(StringUtility.UTF8BytesToString(response.data));
                // Any nonzero code is treated as a failure: errmsg is logged and no callback runs.
                if (rtRet.code != 0)
                {
                    Debug.Log("Request Http Error:" + rtRet.errmsg);
                    continue;
                }

                Invoke(response.op, ref rtRet, response.context);
            }
        }

        public void Upload(string content, HttpContext context = null)
        {
            // A null configured url, or null or empty content, throws ArgumentNullException before
            // any JSON is built.
            if (_config.url == null || string.IsNullOrEmpty(content))
            {
                throw new ArgumentNullException();
            }

            // op 1 marks an upload in the JSON body, and Download uses op 2; the content itself
            // travels in the data field.
            HttpParam param = new HttpParam
            {
                op = 1,
                sign = _config.sign,
                data = content
            };
            string json = JsonMapper.ToJson(param);

            HttpRequest request = new HttpRequest(
                _config.url,
                json,
                context,
                HttpOperation.Enum_OpUpload
                );
            Singleton<HttpWorker>.Instance().Send(request);
        }

        public void Download(string filename, HttpContext context = null)
        {
            if (_config.url == null || string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException();
            }

            HttpParam param = new HttpParam
            {
                op = 2,
                sign = _config.sign,
                data = filename
            };
            string json = JsonMapper.ToJson(param);

            HttpRequest request = new HttpRequest(
                _config.url,
                json,
                context,
                HttpOperation.Enum_OpDownload
                );
            Singleton<HttpWorker>.Instance().Send(request);
        }

        /// <summary>
        /// Both operations hand rtRet.res to the context's Response when the context is an
        /// HttpChatContext with a callback set. Any other context, including null, gets only the
        /// log line, and an op value other than these two does nothing.
        /// </summary>
        private void Invoke(HttpOperation op, ref RemoteRet rtRet, HttpContext context)
        {
            switch (op)
            {
                case HttpOperation.Enum_OpUpload:
                    string filename = rtRet.res;
                    if (context is HttpChatContext)
                    {
                        HttpChatContext httpContext = context as HttpChatContext;
                        if (httpContext.Response != null)
                        {
                            httpContext.Response(filename);
                        }
                    }
                    UnityEngine.Debug.Log("Upload success, filename:" + filename);
                    break;
                case HttpOperation.Enum_OpDownload:
                    string data = rtRet.res;
                    if (context is HttpChatContext)
                    {
                        HttpChatContext chatContext = context as HttpChatContext;
                        if (chatContext.Response != null)
                        {
                            chatContext.Response(data);
                        }
                    }
                    UnityEngine.Debug.Log("Download success, data:" + data);
                    break;
            }
        }

        public void Send(string url, string data, Action<string> callback)
        {
            // A null url, null data or empty data returns silently, so the callback is never
            // called.
            if (url == null || data == null || data.Length <= 0)
            {
                return;
            }

            try
            {
                StartCoroutine(UploadFileCo(data, url, callback));
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("Send Error:" + e.ToString());
            }
        }

        /// <summary>
        /// Posts content as the form field "data". After the request completes, the callback
        /// receives the response text on success or null on any error.
        /// </summary>
        private IEnumerator UploadFileCo(string content, string uploadURL, Action<string> callback)
        {
            WWWForm postForm = new WWWForm();//create a form instance and assigned to local variable  postForm    
            postForm.AddField("data", content);
            WWW upload = new WWW(uploadURL, postForm);

            // Yielding the WWW object suspends the coroutine until the request has finished.
            yield return upload;

            if (upload.error == null)
            {
                callback(upload.text);
                Debug.Log("upload done :" + upload.text);
            }
            else
            {
                callback(null);
                Debug.Log("Error during upload: " + upload.error);
            }
        }
    }
}
