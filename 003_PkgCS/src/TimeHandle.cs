using System;
using System.Collections.Generic;

/// <summary>
/// Calls waiting for a server time. HeartBeat's Update calls Update with the current server second;
/// every call that is due then runs once, in the order pushed, and is dropped.
/// </summary>
public class TimeHandle
{
    private static TimeHandle s_instance;

    private readonly List<TimeMsgHandle> m_handles = new List<TimeMsgHandle>();

    public static TimeHandle Instance
    {
        get
        {
            if (null == s_instance)
                s_instance = new TimeHandle();
            return s_instance;
        }
    }

    public void PushTimeHandle(TimeMsgHandle handle)
    {
        m_handles.Add(handle);
    }

    public void PushTimeHandle(ulong time, Action<object> delgt, object msg, string key = null)
    {
        PushTimeHandle(new TimeMsgHandle { time = time, delgt = delgt, msg = msg, key = key });
    }

    /// <summary>
    /// Drops every waiting call pushed under that key.
    /// </summary>
    public void RemoveTimeHandle(string key)
    {
        m_handles.RemoveAll(h => h.key == key);
    }

    public void Update(ulong serverSec)
    {
        List<TimeMsgHandle> due = m_handles.FindAll(h => h.time <= serverSec);
        if (due.Count == 0)
            return;

        m_handles.RemoveAll(h => h.time <= serverSec);
        foreach (TimeMsgHandle handle in due)
        {
            if (null != handle.delgt)
                handle.delgt(handle.msg);
        }
    }
}
