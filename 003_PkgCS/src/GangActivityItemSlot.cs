/*
 * Drives one gang activity tile. OnReset copies the matching GangActivity from GangInfo into a
 * GangActivityItemData, or builds a default with state 2, then sets the countdown label by state.
 * Update recomputes the label every frame from the server clock and, for state 2, from a daily
 * window taken from the first dark knight config: ResetTime gives the local start time and
 * Duration gives its length in seconds. Both paths set _notOpenButCanOpenStatus, which OnClick
 * reads to choose between the intro panel on GangActivityForm and the DarkKnightPrepare form.
 */
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;
using PkgCS;
using UnityEngine;

public class GangActivityItemSlot : UIItemSlot{

    /// <summary>
    /// Set per tile. It selects which GangActivity entry the tile shows, and only type 1 reacts to
    /// clicks.
    /// </summary>
    public int ActivityType;

    public UISprite sprNameBg;
    public UITexture texIcon;
    public UILabel lblCountdown;
    public GameObject goLocked;
    
    private GangActivityItemData data;
    /// <summary>
    /// Set true only while the current time lies inside the window from ResetTime to ResetTime plus
    /// Duration.
    /// </summary>
    private bool _notOpenButCanOpenStatus = false;

    protected override void OnReset()
    {
        string resetTime = ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0].ResetTime;
        // ResetTime is read as three comma-separated integers: hour, minute and second. Fewer
        // parts or non-numeric text makes the parse throw.
        string[] splits = resetTime.Split(',');
        DateTime startDateTimeToday = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, int.Parse(splits[0]), int.Parse(splits[1]), int.Parse(splits[2]));
        // If today's start is still ahead, the window that matters is the one that began
        // yesterday.
        if (System.DateTime.Now.CompareTo(startDateTimeToday) < 0)
        {
            startDateTimeToday = startDateTimeToday.AddDays(-1);
        }
        DateTime endDateTimeToday = startDateTimeToday.AddSeconds(ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0].Duration);
        // The local times are converted to UTC so that both window ends and now are compared on
        // the same basis.
        DateTime startDTToday = TimeZoneInfo.ConvertTimeToUtc(startDateTimeToday);
        DateTime endDTToday = TimeZoneInfo.ConvertTimeToUtc(endDateTimeToday);
        DateTime now = TimeZoneInfo.ConvertTimeToUtc(System.DateTime.Now);

        // The first activity whose wType equals ActivityType wins. With no match, data keeps
        // whatever it held before.
        foreach (GangActivity gangActivity in GangInfo.GangActivities)
        {
            if (gangActivity.wType == ActivityType)
            {
                data = new GangActivityItemData();
                data.ActivityState = gangActivity.bState;
                data.ActivityType = gangActivity.wType;
                data.BeginTime = gangActivity.dwBeginTime;
                data.EndTime = gangActivity.dwEndTime;
                break;
            }
        }

        if (data == null)
        {
            // This is the default for an activity the server did not list: state 2 and a BeginTime
            // at a fixed past instant, so Update treats the begin time as passed.
            data = new GangActivityItemData();
            data.ActivityType = ActivityType;
            data.ActivityState = 2;

            DateTime curTime = new DateTime(2016, 1, 1);
            TimeSpan timeSpan = curTime - new DateTime(1970, 1, 1);
            data.BeginTime = (uint)timeSpan.TotalSeconds;
        }

        if (data.ActivityType == ActivityType)
        {
            sprNameBg.color = Color.white;
            texIcon.color = Color.white;
            NGUITools.SetActive(goLocked, false);
            // State codes as used here: 0 shows a countdown to BeginTime, 1 shows a fixed
            // in-progress text, and 2 shows the daily window from config.
            if (data.ActivityState == 0)
            {
                // State 0 writes a countdown only while BeginTime has not passed. A zero
                // difference blanks the label, and a passed BeginTime leaves it unchanged.
                if (!(data.BeginTime < HeartBeat.Instance.CurrentServerSec))
                {
                    // BeginTime is not below the server second here, so the subtraction cannot go
                    // negative.
                    ulong difference = data.BeginTime - HeartBeat.Instance.CurrentServerSec;
                    if (difference != 0)
                    {
                        TimeSpan curTime = new TimeSpan(0, 0, (int)difference);
                        if (curTime.Days > 0)
                        {
                            lblCountdown.text = curTime.Days + "d " + curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后进攻";
                        }
                        else
                        {
                            lblCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后进攻";
                        }
                    }
                    else
                    {
                        lblCountdown.text = "";
                    }
                }
            }
            else if (data.ActivityState == 1)
            {
                lblCountdown.text = "正在进行中";
            }
            else if (data.ActivityState == 2)
            {
                // Worked case with ResetTime "20,0,0" and Duration 3600: at 20:30 the window is
                // 20:00 to 21:00, the label reads "00:30:00" plus the end suffix, and the flag
                // turns true. At 19:00 the window is yesterday's and already over, so OnReset
                // writes nothing and the flag stays as it was.
                if (startDTToday.CompareTo(now) < 0)
                {
                    if (endDTToday.CompareTo(now) > 0)
                    {
                        TimeSpan difference = endDTToday - now;
                        Double timeGap = difference.TotalSeconds;
                        TimeSpan curTime = new TimeSpan(0, 0, (int)timeGap);

                        if (curTime.Days > 0)
                        {
                            lblCountdown.text = curTime.Days + "d " + curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后结束";
                        }
                        else
                        {
                            lblCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后结束";
                        }
                        _notOpenButCanOpenStatus = true;
                    }
                }
                else
                {
                    TimeSpan difference = startDTToday - now;
                    Double timeGap = difference.TotalSeconds;
                    TimeSpan curTime = new TimeSpan(0, 0, (int)timeGap);
                    if (curTime.Days > 0)
                    {
                        lblCountdown.text = curTime.Days + "d" + curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
                    }
                    else
                    {
                        lblCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
                    }
                    _notOpenButCanOpenStatus = false;
                }
            }
        }
    }

    private void Update()
    {
        if (data == null)
            return;

        // While BeginTime is ahead, the countdown uses the "后进攻" suffix for type 1 and "后开始" for
        // any other type.
        if (data.BeginTime > HeartBeat.Instance.CurrentServerSec)
        {
            ulong difference = data.BeginTime - HeartBeat.Instance.CurrentServerSec;
            TimeSpan curTime = new TimeSpan(0, 0, (int)difference);
            if (curTime.Days > 0)
            {
                lblCountdown.text = curTime.Days + "d " + curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + (ActivityType == 1 ? "后进攻" : "后开始");
            }
            else
            {
                lblCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + (ActivityType == 1 ? "后进攻" : "后开始");
            }
        }
        else
        {
            // The label is blanked first so that state 0 and unknown states show nothing once
            // BeginTime has passed.
            lblCountdown.text = "";

            if (data.ActivityState == 1)
            {
                lblCountdown.text = "正在进行中";
            }
            else if (data.ActivityState == 2)
            {
                // The window is rebuilt from the config every frame, so a change of day is picked
                // up without another OnReset.
                string resetTime = ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0].ResetTime;
                string[] splits = resetTime.Split(',');
                DateTime startDateTimeToday = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, int.Parse(splits[0]), int.Parse(splits[1]), int.Parse(splits[2]));
                if (System.DateTime.Now.CompareTo(startDateTimeToday) < 0)
                {
                    startDateTimeToday = startDateTimeToday.AddDays(-1);
                }
                DateTime endDateTimeToday = startDateTimeToday.AddSeconds(ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0].Duration);
                DateTime startDTToday = TimeZoneInfo.ConvertTimeToUtc(startDateTimeToday);
                DateTime endDTToday = TimeZoneInfo.ConvertTimeToUtc(endDateTimeToday);
                DateTime now = TimeZoneInfo.ConvertTimeToUtc(System.DateTime.Now);

                if (startDTToday.CompareTo(now) < 0)
                {
                    if (endDTToday.CompareTo(now) > 0)
                    {
                        TimeSpan difference = endDTToday - now;
                        Double timeGap = difference.TotalSeconds;
                        TimeSpan curTime = new TimeSpan(0, 0, (int)timeGap);

                        if (curTime.Days > 0)
                        {
                            lblCountdown.text = curTime.Days + "d " + curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后结束";
                        }
                        else
                        {
                            lblCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后结束";
                        }
                        _notOpenButCanOpenStatus = true;
                    }
                    else
                    {
                        // After the window ends, the countdown runs to the same time on the next
                        // day. Only hours, minutes and seconds are shown, which fits because the
                        // start is at most a day back, so this gap is always under a day.
                        TimeSpan difference = TimeZoneInfo.ConvertTimeToUtc(startDateTimeToday.AddDays(1)) - now;
                        TimeSpan curTime = new TimeSpan(0, 0, (int)difference.TotalSeconds);
                        lblCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
                        _notOpenButCanOpenStatus = false;
                    }
                }
                else
                {
                    TimeSpan difference = startDTToday - now;
                    Double timeGap = difference.TotalSeconds;
                    TimeSpan curTime = new TimeSpan(0, 0, (int)timeGap);

                    if (curTime.Days > 0)
                    {
                        lblCountdown.text = curTime.Days + "d" + curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
                    }
                    else
                    {
                        lblCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
                    }
                    _notOpenButCanOpenStatus = false;
                }
            }
        }
    }

    private void OnClick()
    {
        // Only type 1 is playable. Every other type shows the "敬请期待" message and stops.
        if (ActivityType != 1)
        {
            FloatingTipManager.Instance.PopMsgBox("敬请期待", null);
            return;
        }

        if(data != null)
        {
            // In state 2 outside the window, the intro panel opens on GangActivityForm when that
            // form exists. Inside the window, and for any other state, the gang form is popped and
            // DarkKnightPrepare is pushed with the state and the flag, or with false for states
            // other than 2.
            if (data.ActivityState == 2)
            {
                if (!_notOpenButCanOpenStatus)
                {
                    if ((GangActivityForm.Instance) != null)
                        GangActivityForm.Instance.ShowDarkKnightIntro();
                }
                else
                {
                    //首先关掉联盟界面
                    MonoSingleton<FormManager>.Instance().PopForm();
                    MonoSingleton<FormManager>.Instance().PushForm("DarkKnightPrepare", true);
                    DarkKnightPrepareForm.Instance.ShowDarkKnightCondition((byte)data.ActivityState, _notOpenButCanOpenStatus);
                }
            }
            else
            {
                MonoSingleton<FormManager>.Instance().PopForm();
                MonoSingleton<FormManager>.Instance().PushForm("DarkKnightPrepare", true);
                DarkKnightPrepareForm.Instance.ShowDarkKnightCondition((byte)data.ActivityState, false);
            }
        }
    }
}
