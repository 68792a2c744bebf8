using System;
using UnityEngine;

/// <summary>
/// One download of WWWResourceFetcher: its url, its error once failed, and the received bytes.
/// Release frees the request.
/// </summary>
public class WWWRequestHandle
{
    public readonly string url;
    public readonly ThreadPriority priority;
    public readonly Action<WWWRequestHandle> onSuccess;
    public readonly Action<WWWRequestHandle> onError;
    public WWW www;

    public WWWRequestHandle(string url, Action<WWWRequestHandle> onSuccess, Action<WWWRequestHandle> onError, ThreadPriority priority)
    {
        this.url = url;
        this.onSuccess = onSuccess;
        this.onError = onError;
        this.priority = priority;
    }

    public string error
    {
        get { return null == www ? null : www.error; }
    }

    /// <summary>
    /// A copy of the received bytes, which stays valid after Release.
    /// </summary>
    public byte[] RetainAsBytes()
    {
        return null == www ? new byte[0] : (byte[])www.bytes.Clone();
    }

    public void Release()
    {
        if (null != www)
        {
            www.Dispose();
            www = null;
        }
    }
}
