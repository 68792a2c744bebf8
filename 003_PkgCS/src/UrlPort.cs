using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading.Tasks;

/// <summary>
/// A game server address. Its ping is the time a TCP connect to it takes: pingDelay holds the
/// milliseconds once it answered, -1 when it could not be reached and 0 while nothing is known.
/// </summary>
public class UrlPort
{
    public string name;
    public string url;
    public int port;
    public int pingDelay;

    TcpClient mProbe;
    Task<int> mPing;

    public UrlPort(string configName, string url, int port)
    {
        name = configName;
        this.url = url;
        this.port = port;
    }

    public UrlPort(IPAddrInfo ipAddr)
        : this(string.Empty, StringUtility.UTF8BytesToString(ipAddr.szIP), ipAddr.wPort)
    {
    }

    public void StartPing()
    {
        StopPing();
        pingDelay = 0;
        mProbe = new TcpClient();
        Stopwatch watch = Stopwatch.StartNew();
        try
        {
            mPing = mProbe.ConnectAsync(url, port).ContinueWith(t => t.Status == TaskStatus.RanToCompletion ? Math.Max(1, (int)watch.ElapsedMilliseconds) : -1);
        }
        catch (Exception)
        {
            mPing = Task.FromResult(-1);
        }
    }

    public void CheckPing(byte svrType)
    {
        if (mPing == null || !mPing.IsCompleted)
            return;

        pingDelay = mPing.Result;
        UnityEngine.Debug.Log(string.Format("ping {0} {1}:{2} (type {3}): {4} ms", name, url, port, svrType, pingDelay));
        StopPing();
    }

    public void StopPing()
    {
        if (mProbe != null)
            mProbe.Close();
        mProbe = null;
        mPing = null;
    }

    public void Clear()
    {
        StopPing();
        pingDelay = 0;
    }
}
