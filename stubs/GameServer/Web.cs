// The game-server stand-in: what it serves over HTTP: the server list (its own game server on the + line) and the voice-clip store of HttpManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;

namespace GameServer
{
    sealed class Web : IDisposable
    {
        public readonly int Port;
        readonly Server server;
        readonly HttpListener listener = new HttpListener();
        // Uploaded clips by file id, as the client sent them (Base64).
        readonly Dictionary<string, string> clips = new Dictionary<string, string>();

        public Web(Server server, int port)
        {
            this.server = server;
            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            Task.Run(Serve);
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException) { return; }
                string path = ctx.Request.Url.AbsolutePath;
                string body = null;
                if (path == "/serverlist.txt")
                    body = ServerList();
                else if (path == "/voice" && ctx.Request.HttpMethod == "POST")
                    using (var reader = new StreamReader(ctx.Request.InputStream))
                        body = Voice(HttpUtility.ParseQueryString(reader.ReadToEnd())["data"]);
                ctx.Response.StatusCode = body == null ? 404 : 200;
                if (body != null)
                    ctx.Response.OutputStream.Write(Encoding.UTF8.GetBytes(body));
                ctx.Response.Close();
            }
        }

        // LoginState.RefreshServerList: id,state,serverid,name,host:port a line; the + line is where the client asks for its
        // roles and logs in. One area, served by this server.
        string ServerList() => "1,1,1,Area 1," + server.Address + "\r\n2,1,2,+Role list," + server.Address + "\r\n";

        // HttpManager: the form field "data" holds {op, sign, data}; op 1 stores a clip (data, Base64) and answers its file id,
        // op 2 answers the clip of a file id. The reply is {code, errmsg, res}, code 0 for success.
        string Voice(string json)
        {
            using JsonDocument doc = JsonDocument.Parse(json ?? "{}");
            JsonElement p = doc.RootElement;
            int op = p.TryGetProperty("op", out JsonElement o) ? o.GetInt32() : 0;
            string sign = p.TryGetProperty("sign", out JsonElement s) ? s.GetString() : null;
            string data = p.TryGetProperty("data", out JsonElement d) ? d.GetString() : null;
            lock (server.World)
            {
                if (sign == null || !server.World.Signatures.Contains(sign))
                    return Result(1, "unknown signature", null);
                if (op == 1 && !string.IsNullOrEmpty(data))
                {
                    string id = "clip" + (clips.Count + 1);
                    clips[id] = data;
                    return Result(0, "", id);
                }
                if (op == 2 && data != null && clips.TryGetValue(data, out string clip))
                    return Result(0, "", clip);
                return Result(2, op == 2 ? "no such clip" : "unknown operation", null);
            }
        }

        static string Result(int code, string errmsg, string res) => JsonSerializer.Serialize(new { code, errmsg, res });

        public void Dispose() => listener.Close();
    }
}
