/*
 * Routes named messages to callbacks by keeping one multicast delegate per string key. RegMsg
 * appends a callback and UnRegMsg removes one, dropping the key once no callbacks remain. SendMsg
 * invokes every callback under a key with one optional argument, and Clear forgets all keys.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 游戏消息管理器
/// </summary>
public class GameMsgMrg : SingleObj<GameMsgMrg>
{
    Dictionary<string, Action<object>> _eventList = new Dictionary<string, Action<object>>();
    /// <summary>
    /// 跟名字注册一个消息
    /// </summary>
    /// <param name="e"></param>
    /// <param name="call"></param>
    public void RegMsg(string e, Action<object> call)
    {
        Action<object> v;
        if (!_eventList.TryGetValue(e, out v))
        {
            v = call;
            _eventList.Add(e, v);
        }
        else
        {
            _eventList.Remove(e);
            // Combining builds a new delegate, so the result has to be stored back under the key;
            // registering the same callback twice makes it run twice per send.
            v += call;
            _eventList.Add(e, v);
        }
    }
    /// <summary>
    /// 取消注册
    /// </summary>
    /// <param name="e"></param>
    /// <param name="call"></param>
    public void UnRegMsg(string e, Action<object> call)
    {
        Action<object> v;
        if (!_eventList.TryGetValue(e, out v))
        {
            return;
        }
        else
        {
            // Removing a callback that was never added leaves the delegate unchanged; removing the
            // last one yields null, so the key is not re-added.
            v -= call;
            _eventList.Remove(e);
            if (v != null)
                _eventList.Add(e, v);
        }
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    /// <param name="e"></param>
    /// <param name="parm"></param>
    public void SendMsg(string e, object parm = null)
    {
        Action<object> v;

        // Names with no registered callbacks are ignored without error.
        if (!_eventList.TryGetValue(e, out v))
        {
            return;
        }
        else
            v(parm);
    }
    /// <summary>
    /// 清楚消息
    /// </summary>
    public void Clear()
    {
        _eventList.Clear();
    }
}
