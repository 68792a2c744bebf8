/*
 * Loads the activity tables and the dark knight tables from binary resource files into lists that
 * the game queries by ID, wave index or class index. ReloadRes runs once from the constructor and
 * is also passed to every GetTdrData call as the update callback. It ignores the bytes it receives
 * and re-reads all six files by name. Activity, wave, wave reward and score reward rows are merged
 * into the existing lists: a row whose key is already present overwrites that entry's fields in
 * place, and any other row adds a new entry. Entries whose key no longer appears stay in the list,
 * while progress rows and global rows are rebuilt from scratch each time. Helper parsers turn the
 * tables' comma-separated text into server ID ranges, cycle segments and timestamps.
 */
using Assets.Scripts.Framework.ResDataModule;
using System.Collections.Generic;
using Assets.Scripts.Common;
using System.Globalization;
using Assets.Scripts.Info.Activity;
using System;
using PkgCS;
using RESINFO;

public class ActivityDataManager : ResDataSingleton<ActivityDataManager>
{
    /// <summary>
    /// Entries are keyed by ID and updated in place on reload, so the same ActivityResInfo objects
    /// survive a reload. The list field itself is never reassigned.
    /// </summary>
    public readonly List<ActivityResInfo> ActivityResList = new List<ActivityResInfo>();

	//黑暗骑士
	public readonly List<DarkKnightResInfo> DarkKnightActivityInfos = new List<DarkKnightResInfo>();
	/// <summary>
	/// One entry per wave index. GetDarkKnightWaveRewardResInfo looks entries up, and
	/// GetDarkKnightAllWaveRewardResInfo hands out the whole list.
	/// </summary>
	public readonly List<DarkKnightWaveRewardResInfo> DarkKnightWaveRewardInfos = new List<DarkKnightWaveRewardResInfo>();  
	/// <summary>
	/// One entry per reward class; the table's bClass becomes ClassIndex.
	/// </summary>
	public readonly List<DarkKnightScoreRewardResInfo> DarkKnightScoreRewardInfos = new List<DarkKnightScoreRewardResInfo>();
    /// <summary>
    /// Holds one entry per row of the global table, in file order.
    /// </summary>
    public readonly List<DarkKnightGlobalInfo> DarkKnightGlobalInfos = new List<DarkKnightGlobalInfo>();
	
    public ActivityDataManager()
    {
        // Passing no bytes is fine, because ReloadRes reads every table by file name and never
        // reads its argument.
        ReloadRes();
    }

    private void ReloadRes(byte[] bytes = null)
    {
		#region 活动（废弃）
		ResActivityInfo[] data = ResDataModule.Instance().GetTdrData<ResActivityInfo>("ActivityInfo.bin", ReloadRes);
        ResActivityProgressInfo[] progressData = ResDataModule.Instance().GetTdrData<ResActivityProgressInfo>("ActivityProgress.bin", ReloadRes);
        
        for (int i = 0; i < data.Length; i++)
        {
            var info = data[i];
            // Matching on ID lets a reload update the existing object instead of adding a
            // duplicate. If the table has two rows with the same ID, the later row's values win.
            var res = ActivityResList.Find(delegate(ActivityResInfo r) { return r.ID == info.dwID; });
            if (res == null)
            {
                res = new ActivityResInfo();
                ActivityResList.Add(res);
            }

            res.ID = info.dwID;
            // Any non-zero byte counts as true; the same rule applies to bUseMail below.
            res.Display = !(0 == info.bDisplay);
            res.SortID = info.dwSortID;
            res.AffectCount = info.dwAffectCount;
            // Clears the entry's range list and refills it; see ProcessSvrIDList for the text
            // format.
            ProcessSvrIDList(StringUtility.UTF8BytesToString(info.szSvrID), res.SvrIDList);
            res.Type = (ActivityType)info.bType;
            res.Title = StringUtility.UTF8BytesToString(info.szTitle);
            res.Desc = StringUtility.UTF8BytesToString(info.szDesc);
            res.MailContent = StringUtility.UTF8BytesToString(info.szMailContent);
            res.Tag = (ACTIVITYTAG)info.bTag;
            res.IconUrl = StringUtility.UTF8BytesToString(info.szIconUrl);
            res.IconBg = StringUtility.UTF8BytesToString(info.szIconBg);
            res.ProgressTitle = StringUtility.UTF8BytesToString(info.szProgressTitle);
            res.CurProgressText = StringUtility.UTF8BytesToString(info.szCurProgressText);
            res.DestProgressText = StringUtility.UTF8BytesToString(info.szDestProgressText);
            res.FuncText = StringUtility.UTF8BytesToString(info.szFuncBtnText);
            res.FuncJumpParam = StringUtility.UTF8BytesToString(info.szFuncBtnParam);

            res.StartTime = ParseTime(StringUtility.UTF8BytesToString(info.szStartTime));
            res.FinishTime = ParseTime(StringUtility.UTF8BytesToString(info.szFinishTime));
            var preNoticeStr = StringUtility.UTF8BytesToString(info.szPreNoticeTime);
            // An empty pre-notice field falls back to the start time, so the notice begins when
            // the activity starts.
            res.PreNoticeTime = string.IsNullOrEmpty(preNoticeStr) ? res.StartTime : ParseTime(preNoticeStr);
            res.UseMail = !(0 == info.bUseMail);
            
            // The list is cleared first so that reloads don't stack cycles. Only the first
            // dwCycleCount slots of astCycleInfo are read, and Index counts from 1.
            res.CycleTimeList.Clear();
            for (int cycleIndex = 0; cycleIndex < info.dwCycleCount; cycleIndex++)
            {
                ResActivityCycleInfo cycleInfo = info.astCycleInfo[cycleIndex];
                var cycleSeg = new ActivityCycleInfo()
                {
                    Index = cycleIndex + 1,
                    Start = ParseToCycleSeg((ACTIVITY_CIRCLETYPE)cycleInfo.bCycleType, StringUtility.UTF8BytesToString(cycleInfo.szStartTime)),
                    Finish = ParseToCycleSeg((ACTIVITY_CIRCLETYPE)cycleInfo.bCycleType, StringUtility.UTF8BytesToString(cycleInfo.szFinishTime)),
                };
                res.CycleTimeList.Add(cycleSeg);
            }

            // Values are copied element by element into the entry's own array, which must be at
            // least as long as the row's TargetParam.
            for (int paramIndex = 0; paramIndex < info.TargetParam.Length; paramIndex++)
            {
                res.TargetParam[paramIndex] = info.TargetParam[paramIndex];
            }
        }

        //所有活动进度清空重新读取
        foreach (var res in ActivityResList)
        {
            res.ProgressInfos.Clear();
        }
        for (int i = 0; i < progressData.Length; i++)
        {
            var progressInfo = progressData[i];
            // Progress rows whose ID matches no activity are dropped. Several rows for one
            // activity are kept in file order, and GetActivityAwards yields at most one award per
            // row, in that order.
            var res = ActivityResList.Find(r => r.ID == progressInfo.dwID);
            if (res != null)
            {
                res.ProgressInfos.Add(progressInfo);
            }
        }
		#endregion
		RESINFO.ResDarkKnightActivityInfo[] activityInfo = ResDataModule.Instance().GetTdrData<RESINFO.ResDarkKnightActivityInfo>("DarkKnightActivityInfo.bin", ReloadRes);
		
		for (int i = 0; i < activityInfo.Length; i++)
		{
			var info = activityInfo[i];
            // Wave rows are merged by wave index, the same way activities are merged by ID.
            var res = DarkKnightActivityInfos.Find(delegate(DarkKnightResInfo r) { return r.WaveIndex == info.bWaveIndex; });
			if (res == null)
			{
				res = new DarkKnightResInfo();
                DarkKnightActivityInfos.Add(res);
			}
			
			res.WaveIndex = info.bWaveIndex;
			res.WaveType = info.bWaveType;
			res.WaveInterval = info.wWaveInterval;
			res.WaveIntervalRandomValue = info.wWaveIntervalRandomValue;
			res.WaveDarkKnightName = StringUtility.UTF8BytesToString(info.szWaveDarkKnightName);
			res.DarkKnightModelIndex = info.wDarkKnightModelIndex;
			res.MoveSpeed = info.dwMoveSpeed;
			res.DarkKnightHead = StringUtility.UTF8BytesToString(info.szDarkKnightHead);
            res.DarkKnightHeadSquare = StringUtility.UTF8BytesToString(info.szDarkKnightHeadSquare);
			res.AttackRatio = info.wAttackRatio;
			res.AttackPriority = info.bAttackPriority;
			res.EachWaveScore = info.dwEachWaveScore;
			res.AidScoreRatio = info.wAidScoreRatio;
			res.BattleDamageRatio = info.wBattleDamageRatio;
			res.GroupCount = info.dwGroupCount;
			// Each slot gets a new ArmyGroup with its four fields copied, so the entry doesn't
			// hold the table's ArmyGroup objects. res.ArmyGroup must have room for every slot in
			// astArmyGroup.
			for (int j = 0; j < info.astArmyGroup.Length; j++)
			{
				RESINFO.ArmyGroup group = info.astArmyGroup[j];
				res.ArmyGroup[j] = new RESINFO.ArmyGroup()
				{
					bID = group.bID,
					bLevel = group.bLevel,
					dwSoldierNum = group.dwSoldierNum,
					szHeadIcon = group.szHeadIcon,
				};
			}
		}
		
		RESINFO.ResDarkKnightWaveRewardInfo[] waveRewardInfos = ResDataModule.Instance().GetTdrData<RESINFO.ResDarkKnightWaveRewardInfo>("ResDarkKnightWaveRewardInfo.bin", ReloadRes);
		for (int i = 0; i < waveRewardInfos.Length; i++)
		{
			var info = waveRewardInfos[i];
			// Wave reward rows are merged by wave index.
			var res = DarkKnightWaveRewardInfos.Find(delegate(DarkKnightWaveRewardResInfo r) { return r.WaveIndex == info.bWaveIndex; });
			if (res == null)
			{
				res = new DarkKnightWaveRewardResInfo();
				DarkKnightWaveRewardInfos.Add(res);
			}
			res.WaveIndex = info.bWaveIndex;
			res.RewardCount = info.bRewardCount;
			// Every slot of astRewardGroup is copied into a fresh AwardItem, whatever RewardCount
			// says; RewardCount is stored separately for callers.
			for (int j = 0; j < info.astRewardGroup.Length; j++)
			{
				RESINFO.AwardItem awardItem = info.astRewardGroup[j];
				res.RewardGroup[j] = new RESINFO.AwardItem();
				res.RewardGroup[j].bType = awardItem.bType;
				res.RewardGroup[j].dwId = awardItem.dwId;
				res.RewardGroup[j].dwLevel = awardItem.dwLevel;
				res.RewardGroup[j].dwNum = awardItem.dwNum;
				res.RewardGroup[j].dwStarLevel = awardItem.dwStarLevel;
			}
		}
		
		RESINFO.ResDarkKnightScoreRewardInfo[] scoreRewardInfos = ResDataModule.Instance().GetTdrData<RESINFO.ResDarkKnightScoreRewardInfo>("ResDarkKnightScoreRewardInfo.bin", ReloadRes);
		for (int i = 0; i < scoreRewardInfos.Length; i++)
		{
			var info = scoreRewardInfos[i];
			// Score reward rows are merged by class index.
			var res = DarkKnightScoreRewardInfos.Find(delegate(DarkKnightScoreRewardResInfo r) { return r.ClassIndex == info.bClass; });
			if (res == null)
			{
				res = new DarkKnightScoreRewardResInfo();
				DarkKnightScoreRewardInfos.Add(res);
			}
			res.ClassIndex = info.bClass;
			res.NeedGangScore = info.dwNeedGangScore;
			res.NeedPersonalScore = info.dwNeedPersonalScore;
			res.RewardCount = info.bRewardCount;
			for (int j = 0; j < info.astRewardGroup.Length; j++)
			{
				RESINFO.AwardItem awardItem = info.astRewardGroup[j];
				res.RewardGroup[j] = new RESINFO.AwardItem();
				res.RewardGroup[j].bType = awardItem.bType;
				res.RewardGroup[j].dwId = awardItem.dwId;
				res.RewardGroup[j].dwLevel = awardItem.dwLevel;
				res.RewardGroup[j].dwNum = awardItem.dwNum;
				res.RewardGroup[j].dwStarLevel = awardItem.dwStarLevel;
			}
		}
        
        RESINFO.ResDarkKnightGlobalInfo[] globalInfos = ResDataModule.Instance().GetTdrData<RESINFO.ResDarkKnightGlobalInfo>("ResDarkKnightGlobalInfo.bin", ReloadRes);
        // Unlike the other tables, global rows are not merged; the list is cleared and rebuilt on
        // each reload.
        DarkKnightGlobalInfos.Clear();
        foreach (RESINFO.ResDarkKnightGlobalInfo globalInfo in globalInfos)
        {
            DarkKnightGlobalInfo info = new DarkKnightGlobalInfo();
            info.OpenDays = StringUtility.UTF8BytesToString(globalInfo.szOpenDays);
            info.ResetTime = StringUtility.UTF8BytesToString(globalInfo.szResetTime);
            info.Duration = globalInfo.iDuration;
            info.QuitGangPunishPeriod = globalInfo.iQuitGangPunishPeriod;
            info.MonsterCount = globalInfo.iMonsterCount;
            info.MonsterList = globalInfo.astMonsterList;
            string itemStr = StringUtility.UTF8BytesToString(globalInfo.szAccordingDrop);
            // Drop items are separated by '|'; for example, a field reading "a|b" gives a
            // two-element array.
            info.ItemList = itemStr.Split('|');
            DarkKnightGlobalInfos.Add(info);
        }
	}

    /// <summary>
    /// Parses a comma-separated list of single server IDs or dash ranges into (min, max) pairs and
    /// replaces the list's contents. The first and last dash parts become min and max, so "1-5,8"
    /// gives (1,5) and (8,8), and "1-3-9" gives (1,9). A piece is skipped if either end fails
    /// int.TryParse, so empty input leaves the list empty.
    /// </summary>
    public static void ProcessSvrIDList(string svrIDListStr, List<KeyValuePair<int, int>> svrIDList)
    {
        string[] svrIDs = svrIDListStr.Split(',');
        svrIDList.Clear();
        for (int i = 0; i < svrIDs.Length; i++)
        {
            var svrID = svrIDs[i];
            var svrConstrains = svrID.Split('-');
            if (svrConstrains.Length == 0)
            {
                continue;
            }

            int min = 0;
            int max = 0;
            if (int.TryParse(svrConstrains[0], out min) && int.TryParse(svrConstrains[svrConstrains.Length - 1], out max))
            {
                svrIDList.Add(new KeyValuePair<int, int>(min, max));
            }
        }
    }

    /// <summary>
    /// Converts a comma-separated integer list into a cycle segment by reading fields from the end:
    /// the last three are hour, minute and second. For a DATE cycle the fourth and fifth from the
    /// end are day and month; for any other type the fourth from the end is the day of week. A
    /// missing time field becomes 0, and a missing day, month or weekday becomes -1.
    /// </summary>
    static ActivityCycleSegInfo ParseToCycleSeg(ACTIVITY_CIRCLETYPE cycleType, string timeStr)
    {
        var arr = timeStr.Split(',');
        var dateTimeArr = new int[arr.Length];    
        for (int i = 0; i < dateTimeArr.Length; i++)
        {
            // str表格中为过滤的整数，如果解析错误或者值为小于0，则取0
            if (!int.TryParse(arr[i], out dateTimeArr[i]) || dateTimeArr[i] < 0)
            {
                dateTimeArr[i] = 0;
            }
        }

        ActivityCycleSegInfo cycleSeg = new ActivityCycleSegInfo();
        int sec = dateTimeArr.Length >= 1 ? dateTimeArr[dateTimeArr.Length - 1] : 0;
        int minute = dateTimeArr.Length >= 2 ? dateTimeArr[dateTimeArr.Length - 2] : 0;
        int hour = dateTimeArr.Length >= 3 ? dateTimeArr[dateTimeArr.Length - 3] : 0;
        // Example: "3,12,30,15" as a DATE cycle gives 12*3600 + 30*60 + 15 = 45015 seconds, Day 3
        // and Month -1, since there is no fifth field.
        cycleSeg.SecondOfDay = hour * 3600 + minute * 60 + sec;
        
        if (cycleType == ACTIVITY_CIRCLETYPE.ACTIVITY_CIRCLETYPE_DATE)
        {
            cycleSeg.Day = dateTimeArr.Length >= 4 ? dateTimeArr[dateTimeArr.Length - 4] : -1;
            cycleSeg.Month = dateTimeArr.Length >= 5 ? dateTimeArr[dateTimeArr.Length - 5] : -1;
            cycleSeg.DayOfWeek = -1;
        }
        else
        {
            // Example: "5,8,0,0" on a non-DATE cycle gives DayOfWeek 5, SecondOfDay 28800, and Day
            // and Month both -1.
            cycleSeg.Day = -1;
            cycleSeg.Month = -1;
            cycleSeg.DayOfWeek = dateTimeArr.Length >= 4 ? dateTimeArr[dateTimeArr.Length - 4] : -1;
        }

        return cycleSeg;
    }

    /// <summary>
    /// Parses a timestamp written as year, month, day, hour, minute and second separated by commas,
    /// with single-digit fields allowed. Empty or malformed text returns DateTime.MinValue instead
    /// of throwing, so callers see MinValue for an unset time.
    /// </summary>
    static DateTime ParseTime(string timeStr)
    {
        DateTime date;
        if (DateTime.TryParseExact(timeStr, "yyyy,M,d,H,m,s", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out date))
        {
            return date;
        }

        return DateTime.MinValue;
    }

    /// <summary>
    /// Collects the award in slot index of each progress row of the matching activity, at most one
    /// award per row, in load order. Rows whose astAwards is too short for index are skipped, and
    /// an unknown ID gives an empty list. Example: three progress rows and index 1 give up to three
    /// awards, each taken from a row's second slot.
    /// </summary>
    public List<ActivityAward> GetActivityAwards(uint activityId, ushort index)
    {
        var ret = new List<ActivityAward>();
        for(int i = 0; i < ActivityResList.Count; ++i)
        {
            if(activityId == ActivityResList[i].ID)
            {
                for (int j = 0; j < ActivityResList[i].ProgressInfos.Count; j++)
                {
                    if (index >= ActivityResList[i].ProgressInfos[j].astAwards.Length)
                    {
                        continue;
                    }

                    RESINFO.AwardItem awardItem = ActivityResList[i].ProgressInfos[j].astAwards[index];
                    var award = new ActivityAward
                    {
                        Type    = (ITEM_TYPE)awardItem.bType,
                        Id      = awardItem.dwId,
                        Count   = awardItem.dwNum,
                        StarLevel = awardItem.dwStarLevel,
                        Level = awardItem.dwLevel
                    };
                    ret.Add(award);
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Returns the first entry with that ID, or null.
    /// </summary>
    public ActivityResInfo GetActivityResInfo(uint actvtID)
    {
        return ActivityResList.Find(res => res.ID == actvtID);
    }
	
	/// <summary>
	/// Linear search by wave index that returns the first match or null. The two lookups below
	/// follow the same pattern for wave rewards and score reward classes.
	/// </summary>
	public DarkKnightResInfo GetDarkKnightResInfo(ushort indexId)
	{
		for(int i = 0;i < DarkKnightActivityInfos.Count;++i)
		{
			if (indexId == DarkKnightActivityInfos[i].WaveIndex)
            {
                return DarkKnightActivityInfos[i];
            }
		}
		return null;
	}

	public DarkKnightWaveRewardResInfo GetDarkKnightWaveRewardResInfo(ushort waveId)
	{
		for (int i = 0; i < DarkKnightWaveRewardInfos.Count; ++i)
		{
			if (waveId == DarkKnightWaveRewardInfos[i].WaveIndex)
			{
				return DarkKnightWaveRewardInfos[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the live list, not a copy: reloads change what callers hold, and anything a caller
	/// changes in it changes the manager's data.
	/// </summary>
	public List<DarkKnightWaveRewardResInfo> GetDarkKnightAllWaveRewardResInfo()
	{
		return DarkKnightWaveRewardInfos;
	}

	public DarkKnightScoreRewardResInfo GetDarkKnightScoreRewardResInfo(ushort classIndex)
	{
		for (int i = 0; i < DarkKnightScoreRewardInfos.Count; ++i)
		{
			if (classIndex == DarkKnightScoreRewardInfos[i].ClassIndex)
			{
				return DarkKnightScoreRewardInfos[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Also returns the live list.
	/// </summary>
	public List<DarkKnightScoreRewardResInfo> GetDarkKnightAllScoreRewardResInfo()
	{
		return DarkKnightScoreRewardInfos;
	}
}
