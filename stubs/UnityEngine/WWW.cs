// Stand-in for the Unity engine (UnityEngine): WWW, an asynchronous HTTP GET/POST or local file read (file:// or a rooted path).
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        byte[] data;
        long received, total = -1;
        volatile bool done;
        string failure;
        AssetBundle bundle;

        public WWW(string url) : this(url, (HttpContent)null) { }
        public WWW(string url, WWWForm form) : this(url, form.ToContent()) { }

        WWW(string url, HttpContent post)
        {
            this.url = url;
            Task.Run(() => Fetch(post));
        }

        public string url { get; }
        public bool isDone => done;
        public string error => done ? failure : null;
        public float progress => done ? 1f : total > 0 ? (float)Interlocked.Read(ref received) / total : 0f;
        public byte[] bytes => done && data != null ? data : new byte[0];
        public string text
        {
            get
            {
                // Always decodes as UTF-8 and drops a leading byte-order mark, ignoring any
                // charset in the response headers, which Unity's WWW uses when it is present.
                string s = Encoding.UTF8.GetString(bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        async Task Fetch(HttpContent post)
        {
            try
            {
                // A rooted path is a local file, as Application.streamingAssetsPath gives on every platform here.
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) || Path.IsPathRooted(url))
                {
                    string path = Path.IsPathRooted(url) ? url : Uri.UnescapeDataString(url.Substring(7));
                    if (path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
                    data = await File.ReadAllBytesAsync(path, cancel.Token);
                    received = total = data.Length;
                    return;
                }
                using var request = new HttpRequestMessage(post == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = post };
                using HttpResponseMessage response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancel.Token);
                total = response.Content.Headers.ContentLength ?? -1;
                var buffer = new MemoryStream();
                using (Stream stream = await response.Content.ReadAsStreamAsync(cancel.Token))
                {
                    var chunk = new byte[81920];
                    int n;
                    while ((n = await stream.ReadAsync(chunk, 0, chunk.Length, cancel.Token)) > 0)
                    {
                        buffer.Write(chunk, 0, n);
                        Interlocked.Add(ref received, n);
                    }
                }
                data = buffer.ToArray();
                if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                failure = e is OperationCanceledException ? "Aborted" : e.Message;
            }
            finally
            {
                done = true;
            }
        }

        public AssetBundle assetBundle => bundle ??= AssetBundle.CreateFromMemoryImmediate(bytes);
        /// <summary>
        /// Gives a clip that carries only the URL as its name: the downloaded bytes are never
        /// decoded, and threeD, stream and audioType are ignored, whereas Unity builds the clip
        /// from the data.
        /// </summary>
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType) => done && failure == null ? new AudioClip { name = url } : null;

        public void Dispose() => cancel.Cancel();
    }
}
