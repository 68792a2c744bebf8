using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;

/// <summary>
/// Timers run from the frame loop on real time, so they keep running while the game time is paused.
/// A repeating timer fires every interval seconds until removed; a one-shot timer fires once.
/// </summary>
public class Scheduler : MonoSingleton<Scheduler>
{
    private class Timer
    {
        public float interval;
        public bool repeat;
        public Action callback;
        public float due;
    }

    private readonly List<Timer> m_timers = new List<Timer>();

    public void AddTimer(float interval, bool repeat, Action callback)
    {
        m_timers.Add(new Timer { interval = interval, repeat = repeat, callback = callback, due = Time.realtimeSinceStartup + interval });
    }

    /// <summary>
    /// Removes every timer of that callback.
    /// </summary>
    public void RemoveTimer(Action callback)
    {
        m_timers.RemoveAll(t => t.callback == callback);
    }

    private void Update()
    {
        float now = Time.realtimeSinceStartup;
        // A copy, since a callback may add or remove timers.
        foreach (Timer timer in m_timers.ToArray())
        {
            if (timer.due > now || !m_timers.Contains(timer))
            {
                continue;
            }

            if (timer.repeat)
            {
                timer.due = now + timer.interval;
            }
            else
            {
                m_timers.Remove(timer);
            }

            timer.callback();
        }
    }
}
