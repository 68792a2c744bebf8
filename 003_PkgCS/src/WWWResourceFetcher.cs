using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Downloads files over WWW, at most MaxRunning at a time; waiting requests start highest priority
/// first. Update, run every frame by ResManager, starts requests and reports finished ones to their
/// success or error callback.
/// </summary>
public class WWWResourceFetcher
{
    private const int MaxRunning = 4;

    private readonly List<WWWRequestHandle> m_waiting = new List<WWWRequestHandle>();
    private readonly List<WWWRequestHandle> m_running = new List<WWWRequestHandle>();

    public void RequestWWW(string url, Action<WWWRequestHandle> onSuccess, Action<WWWRequestHandle> onError, ThreadPriority priority)
    {
        WWWRequestHandle handle = new WWWRequestHandle(url, onSuccess, onError, priority);
        int i = m_waiting.FindIndex(h => h.priority < priority);
        m_waiting.Insert(i < 0 ? m_waiting.Count : i, handle);
    }

    public void Update()
    {
        while (m_running.Count < MaxRunning && m_waiting.Count > 0)
        {
            WWWRequestHandle handle = m_waiting[0];
            m_waiting.RemoveAt(0);
            handle.www = new WWW(handle.url);
            m_running.Add(handle);
        }

        for (int i = m_running.Count - 1; i >= 0; i--)
        {
            WWWRequestHandle handle = m_running[i];
            if (!handle.www.isDone)
            {
                continue;
            }

            m_running.RemoveAt(i);
            Action<WWWRequestHandle> callback = string.IsNullOrEmpty(handle.error) ? handle.onSuccess : handle.onError;
            if (null != callback)
            {
                callback(handle);
            }
        }
    }
}
