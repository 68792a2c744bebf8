using System;
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

/// <summary>
/// The client's server clock. Refresh sets the server time (Unix seconds) and it then runs on with
/// real time; before the first Refresh it is the device's own time. While enabled (after login) it
/// sends a heartbeat every BeatInterval seconds and takes the time the server answers with, runs the
/// TimeHandle calls that are due, and raises DailyUpdateEvent when the server day turns over at
/// DailyResetHour.
/// </summary>
public class HeartBeat : MonoBehaviour
{
    public static readonly DateTime LocalOrgTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();

    private const float BeatInterval = 30f;
    private const int DailyResetHour = 5;

    private static HeartBeat s_instance;

    public event Action DailyUpdateEvent;

    private double m_serverTime;
    private float m_syncRealtime;
    private float m_lastBeat;
    private DateTime m_resetDay;

    public static HeartBeat Instance
    {
        get
        {
            if (null == s_instance)
            {
                GameObject go = new GameObject("HeartBeat");
                GameObject root = GameObject.Find("MonoSingletonRoot");
                if (null != root)
                    go.transform.parent = root.transform;
                else
                    DontDestroyOnLoad(go);
                s_instance = go.AddComponent<HeartBeat>();
                s_instance.enabled = false;
            }

            return s_instance;
        }
    }

    /// <summary>
    /// Server time in seconds since 1970, with the fraction.
    /// </summary>
    public double CurrentServerTime
    {
        get { return m_serverTime + (Time.realtimeSinceStartup - m_syncRealtime); }
    }

    public ulong CurrentServerSec
    {
        get { return (ulong)CurrentServerTime; }
    }

    public DateTime CurrentServerDateTime
    {
        get { return LocalOrgTime.AddSeconds(CurrentServerTime); }
    }

    private void Awake()
    {
        m_serverTime = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        m_syncRealtime = Time.realtimeSinceStartup;
    }

    public void Refresh(ulong serverTime)
    {
        m_serverTime = serverTime;
        m_syncRealtime = Time.realtimeSinceStartup;
    }

    public DateTime TurnToDateTime(long serverSec)
    {
        return LocalOrgTime.AddSeconds(serverSec);
    }

    public bool isSameDayWithLocal(ulong serverSec)
    {
        return TurnToDateTime((long)serverSec).Date == CurrentServerDateTime.Date;
    }

    private void Update()
    {
        if (Time.realtimeSinceStartup - m_lastBeat >= BeatInterval && MonoSingleton<SSNetwork>.Instance().IsConnected)
        {
            m_lastBeat = Time.realtimeSinceStartup;
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_HEARTBEAT);
            msg.stBody.stCSHeartBeat.ullServerTime = CurrentServerSec;
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (result, rsp) =>
            {
                if (null != rsp && (uint)CSCMDID.CS_HEARTBEAT == rsp.stHead.dwCmd)
                    Refresh(rsp.stBody.stCSHeartBeat.ullServerTime);
            });
        }

        TimeHandle.Instance.Update(CurrentServerSec);

        DateTime day = CurrentServerDateTime.AddHours(-DailyResetHour).Date;
        if (day != m_resetDay)
        {
            bool turnedOver = m_resetDay != default(DateTime);
            m_resetDay = day;
            if (turnedOver && null != DailyUpdateEvent)
                DailyUpdateEvent();
        }
    }
}
