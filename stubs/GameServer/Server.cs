// The game-server stand-in: the listener on 127.0.0.1, a Connection for each client, the HTTP side, and the handlers that the area files declare with [Handles].
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using PkgCS;

namespace GameServer
{
    /// <summary>Marks a static void (Connection, CSPKG) method as the handler of a request; each area file adds its own.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class HandlesAttribute : Attribute
    {
        public readonly CSCMDID Cmd;
        public HandlesAttribute(CSCMDID cmd) { Cmd = cmd; }
    }

    /// <summary>Port 0 picks a free port (tests); Dispose stops listening and closes every connection.</summary>
    public sealed class Server : IDisposable
    {
        public readonly int Port;
        public readonly World World;
        readonly TcpListener listener;
        readonly Web web;
        readonly List<Connection> connections = new List<Connection>();

        internal static readonly Dictionary<uint, Action<Connection, CSPKG>> Handlers = typeof(Server).Assembly.GetTypes()
            .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .SelectMany(m => m.GetCustomAttributes<HandlesAttribute>().Select(a => (a.Cmd, m)))
            .ToDictionary(h => (uint)h.Cmd, h => (Action<Connection, CSPKG>)h.m.CreateDelegate(typeof(Action<Connection, CSPKG>)));

        public Server(int port, int httpPort, string tablesDir)
        {
            World = new World(tablesDir);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            web = new Web(this, httpPort);
            new Thread(Accept) { IsBackground = true, Name = "GameServer accept" }.Start();
        }

        /// <summary>host:port as the server list's + line gives it to the client.</summary>
        public string Address => "127.0.0.1:" + Port;
        /// <summary>The root that the client's Const.ServerRootUrl names; serverlist.txt is served there.</summary>
        public string HttpRoot => "http://127.0.0.1:" + web.Port + "/";
        public string VoiceUrl => HttpRoot + "voice";

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException) { return; }
                var connection = new Connection(this, client);
                lock (connections) connections.Add(connection);
                connection.Start();
            }
        }

        /// <summary>The open connections (pushes to other players).</summary>
        public Connection[] Connections { get { lock (connections) return connections.ToArray(); } }

        /// <summary>A push to each connection of the role (none when it is offline).</summary>
        public void PushTo(Role role, CSPKG ntf)
        {
            foreach (Connection c in Connections.Where(c => c.Role == role))
                c.Push(ntf);
        }

        internal void Closed(Connection connection)
        {
            lock (connections) connections.Remove(connection);
        }

        public void Dispose()
        {
            listener.Stop();
            web.Dispose();
            lock (connections) foreach (Connection c in connections.ToArray()) c.Close();
        }
    }
}
