/*
 * Routes game events to callbacks by type. A 35-slot list indexed by the GameEventType value holds
 * one callback list per type, created on first registration. Dispatch stamps the event time and
 * calls the listeners at once. DispatchDelayAction queues an event until LevelMgr's nowLevelFrame
 * reaches the stored frame, and Update must run each frame to release queued events. Reset empties
 * every listener list but leaves the delay queue, which only ClearDelayEvents clears.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 游戏全局事件管理器
/// </summary>
public class GameEventManager
{
    #region 其他系统相关代码

    private List<List<EventCallback>> m_eventDictionary = new List<List<EventCallback>>(35);

    #endregion 其他系统相关代码

    public GameEventManager()
    {
        // The constructor capacity alone leaves Count at 0, so the null slots are added to make
        // indexing by type valid.
        for (int i = 0; i < 35; ++i)
        {
            m_eventDictionary.Add(null);
        }
    }

    #region 其他系统相关代码
    #region 延迟事件列表，预留接口
    private List<DelayGameEvent> m_delayEvents = new List<DelayGameEvent>(5);

    public void ClearDelayEvents()
    {
        m_delayEvents.Clear();
    }

    /// <summary>
    /// delayTime is an absolute level frame, not an offset. Passing nowLevelFrame + 10 fires ten
    /// frames later, and a frame already reached fires on the next Update.
    /// </summary>
    public void DispatchDelayAction(GameEventBase e, ulong delayTime)
    {
        DelayGameEvent delayEvent = new DelayGameEvent();
        delayEvent.e = e;
        delayEvent.delayTime = delayTime;
        m_delayEvents.Add(delayEvent);
    }

    public void Update()
    {
        List<DelayGameEvent> dispatchList = null;
        for (int i = 0; i < m_delayEvents.Count; i++)
        {
            DelayGameEvent delayEvent = m_delayEvents[i];
            // Due events are collected first and dispatched afterwards, so listeners that queue
            // new delayed events do not disturb this scan. New events wait for the next Update.
            if (delayEvent.delayTime <= SingletonObj<LevelMgr>.Get().nowLevelFrame)
            {
                if (null == dispatchList)
                    dispatchList = new List<DelayGameEvent>(2);
                dispatchList.Add(delayEvent);
            }
        }

        if (null != dispatchList)
        {
            for (int i = 0; i < dispatchList.Count; i++)
            {
                DelayGameEvent delayEvent = dispatchList[i];
                Dispatch(delayEvent.e);
                // Removes the event by reference, deleting the first matching entry.
                m_delayEvents.Remove(delayEvent);
            }
        }
    }
    #endregion
    #endregion 其他系统相关代码

    //立即派发事件
    public int DispatchImmediate(GameEventBase e)
    {
        GameEventType eventType = e.eventType;
        // Events whose type value is 35 or more are dropped and report 0 listeners.
        if ((int)eventType < 35)
        {
            List<EventCallback> callbackList = m_eventDictionary[(int)eventType];
            if (null != callbackList)
            {
                EventCallback[] callbacks = callbackList.ToArray();
                for (int i = 0; i < callbacks.Length; ++i)
                {
                    // Listeners run in registration order; changes to the listeners of the same type
                    // during dispatch take effect from the next dispatch.
                    callbacks[i](e);
                }
                // Returns the number of callbacks invoked, or 0 when no list exists for the type.
                return callbacks.Length;
            }
        }
        return 0;
    }

    //派发事件
    public int Dispatch(GameEventBase e)
    {
        // GameEventManager has no Time member, so this is Unity's clock in seconds.
        e.Time = (float)Time.time;//事件触发的时间
        return DispatchImmediate(e);
    }

    //获取事件
    private int GetExistCallbackIndex(List<EventCallback> list, EventCallback callback)
    {
        int res = -1;
        for (int i = 0; i < list.Count; i++)
        {
            EventCallback cb = list[i];
            // Delegate equality compares both the method and the target, so the same method on two
            // objects counts as two callbacks.
            if (cb == callback)
            {
                res = i;
                break;
            }
        }
        return res;
    }

    //注册事件监听
    public void RegisterEventListener(GameEventType eventType, EventCallback callback)
    {
        if ((int)eventType < 35)
        {
            List<EventCallback> callbackList = m_eventDictionary[(int)eventType];
            if (null == callbackList)
            {
                callbackList = new List<EventCallback>();
                m_eventDictionary[(int)eventType] = callbackList;
            }
            // Duplicates are ignored, so registering twice and unregistering once leaves no
            // listener.
            int index = GetExistCallbackIndex(callbackList, callback);
            if (index == -1)
            {
                callbackList.Add(callback);
            }
        }
    }

    //解除事件监听
    public void UnregisterEventListener(GameEventType eventType, EventCallback callback)
    {
        if ((int)eventType < 35)
        {
            List<EventCallback> callbackList = m_eventDictionary[(int)eventType];
            if (null == callbackList)
            {
                return;
            }
            int index = GetExistCallbackIndex(callbackList, callback);
            // Removes only the first match, and unknown callbacks are ignored.
            if (index >= 0 && index < callbackList.Count)
            {
                callbackList.RemoveAt(index);
            }
        }
    }

    public void ResetTime()
    {

    }

    public void Reset()
    {
        // Lists are cleared but kept allocated, and queued delay events are untouched.
        for (int i = 0; i < m_eventDictionary.Count; ++i)
        {
            List<EventCallback> list = m_eventDictionary[i];
            if (null != list)
            {
                list.Clear();
            }
        }
    }

    #region 其他系统相关代码

    private class DelayGameEvent
    {
        public GameEventBase e;
        /// <summary>
        /// An absolute value compared with LevelMgr's nowLevelFrame.
        /// </summary>
        public ulong delayTime;
    }

    #endregion 其他系统相关代码
}
