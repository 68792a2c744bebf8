/*
 * Posts a byte payload to a URL through HttpWebRequest and returns the response body as bytes, or
 * null on bad input or failure. Send creates the request and has InitHttpRequest apply the POST
 * settings and the timeout from the shared HttpConfig. It then writes the payload and passes the
 * response to ReadResponse, which reads the body and closes the response on every path. Errors are
 * logged through Unity's Debug.LogError and are not rethrown.
 */
using System;
using System.IO;
using System.Net;

using UnityEngine;

namespace Http
{
    public class HttpAgent
    {
        /// <summary>
        /// ReadResponse returns at most this many bytes of one response body.
        /// </summary>
        private const int BUFFER_LEN = 204800;
        private HttpConfig _Config;
        public HttpAgent(HttpConfig config)
        {
            _Config = config;
        }

        public byte[] Send(string url, byte[] data)
        {
            // A null url, null data or zero-length data returns null before any request is
            // created.
            if (url == null || data == null || data.Length <= 0)
            {
                return null;
            }

            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;

                InitHttpRequest(ref request);
                // The length is set before GetRequestStream so it is fixed before any body bytes
                // are written.
                request.ContentLength = data.Length;

                Stream output = request.GetRequestStream();
                output.Write(data, 0, data.Length);

                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                return ReadResponse(ref response);
            }
            catch (Exception e)
            {             
                Debug.LogError("Send Error:" + e.ToString());
                return null;
            }
        }

        private void InitHttpRequest(ref HttpWebRequest request, string ContentType = "application/x-www-form-urlencoded")
        {
            request.ContentType = ContentType;
            request.Method = "POST";
            // With KeepAlive off, each call uses its own connection, which closes after the
            // response.
            request.KeepAlive = false;
            // The config value is in milliseconds (30000 by default, which is 30 seconds). It
            // limits both the wait for the request and each stream read or write.
            request.Timeout = _Config.timeout;
            request.ReadWriteTimeout = _Config.timeout;
        }

        private byte[] ReadResponse(ref HttpWebResponse response)
        {
            if (response == null)
            {
                return null;
            }

            byte[] buffers = null;
            try
            {
                BinaryReader reader = new BinaryReader(response.GetResponseStream());
                // ReadBytes stops early at end of stream, so a short body gives a shorter array.
                buffers = reader.ReadBytes(BUFFER_LEN);
                reader.Close();
            }
            catch (Exception e)
            {
                Debug.LogError("Read Response Error:" + e.ToString());
            }
            finally
            {
                // This runs after a successful read and after a read error alike, so the response
                // is always released; after an error, buffers stays null.
                if (response != null)
                {
                    response.Close();
                }
            }
            return buffers;
        }
    }
}
