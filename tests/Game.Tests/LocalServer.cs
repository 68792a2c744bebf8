/*
 * Serves HTTP on a loopback port for tests. The constructor starts the listener and a background
 * loop that hands each request to the handler until Dispose closes the listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

/// <summary>An HTTP listener on 127.0.0.1 and a free port; handler gives the reply body or null for 404.</summary>
public sealed class LocalServer : IDisposable
{
    private readonly HttpListener _listener = new HttpListener();
    public readonly string Url;

    public LocalServer(Func<HttpListenerContext, byte[]> handler)
    {
        Url = "http://127.0.0.1:" + FreePort();
        _listener.Prefixes.Add(Url + "/");
        _listener.Start();
        Task.Run(async () =>
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                // Once Close stops the listener, the pending wait throws and the loop ends.
                try { ctx = await _listener.GetContextAsync(); } catch { return; }
                byte[] body = handler(ctx);
                ctx.Response.StatusCode = body == null ? 404 : 200;
                if (body != null) ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        });
    }

    public static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        // Port 0 lets the OS choose a port, and stopping the probe frees that port for the caller
        // to bind.
        probe.Stop();
        return port;
    }

    public void Dispose() => _listener.Close();
}
