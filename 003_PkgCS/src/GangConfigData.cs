/*
 * Holds one gang settings config row in plain fields. CopyFrom copies each numeric value as is,
 * turns the byte-array text fields into strings, and collects the nonzero gather times. Every
 * field is overwritten on each call. Until CopyFrom runs, the string fields and GatherTimes are
 * null.
 */
using System.Collections.Generic;

public class GangConfigData
{
    /// <summary>
    /// Numeric fields mirror the config's dw (uint) and f (float) fields one to one. Units and
    /// meaning come from the config table, and nothing here converts them.
    /// </summary>
    public uint OpenClanLevel;
    public uint QuitPunishPeriod;
    public uint MaxKickCountPerDay;
    public uint KickProtectionPeriod;
    public uint CreateCostDiamond;
    public uint RenameCostDiamond;

    public uint FreeChangeAbbreviationChance;
    public uint ChangeAbbreviationCostDiamond;

    public uint ReplaceGangLeaderCostDiamond;
    public uint ReplaceGangLeaderPeriod;
    public uint InitialMemberCountLimit;
    public uint InitialSeniorMemberCountLimit;

    public uint FreeWorshipGainHeart;
    public uint NormalWorshipCostMoney;
    public uint NormalWorshipGainHeart;
    public uint SuperWorshipCostDiamond;
    public uint SuperWorshipGainHeart;
    public uint WorshippedRewardMoney;

    public uint SendMercenaryMinDuration;
    public uint SendMercenaryIncomingRadix;
    public float SendRatio;
    public uint HireMercenaryIncomingRadix;
    public float MercenaryRatio;

    public uint AutoJoinGangMail;
    public uint AgreeJoinGangMail;
    public uint QuitGangActiveMail;
    public uint QuitGangPassiveMail;
    public uint PromoteToGangLeaderMail;
	public uint ReplaceGangLeaderMail;

    public string InitialGangAbbrea;

    public uint DonateCostTime;
    public uint DonateTimeLimit;
    public float DonateResetTimeCostDiamondRatio;

    public uint DonateUnlockMediumTechLevel;
    public uint DonateUnlockHighTechLevel;

    /// <summary>
    /// Refresh and dungeon times are kept as the text decoded from the config. This class does not
    /// parse them.
    /// </summary>
    public string DailyDonateValueRefreshTime;
    public string WeeklyDonateValueRefreshTime;

    public string DungeonCloseBeginTime;
    public string DungeonCloseEndTime;
    public string DungeonTrophyAllocateBeginTime;
    public string DungeonTrophyAllocateEndTime;
    public uint DungeonTrophyAllocateInterval;

    public float GangMapCorrect;
    public float GangMapScaleMut;

    /// <summary>
    /// Holds only the nonzero gather times, in config order, so it can be shorter than
    /// bGatherTimeCnt.
    /// </summary>
    public List<uint> GatherTimes;

    /// <summary>
    /// Overwrites every field from config. config must not be null, since its fields are read
    /// without a check.
    /// </summary>
    public void CopyFrom(RESINFO.ResGangConfig config)
    {
        OpenClanLevel = config.dwOpenClanLevel;
        QuitPunishPeriod = config.dwQuitPunishPeriod;
        MaxKickCountPerDay = config.dwMaxKickCountPerDay;
        KickProtectionPeriod = config.dwKickProtectionPeriod;
        CreateCostDiamond = config.dwCreateCostDiamond;
        RenameCostDiamond = config.dwRenameCostDiamond;

        FreeChangeAbbreviationChance = config.dwFreeChangeAbbreviationChance;
        ChangeAbbreviationCostDiamond = config.dwChangeAbbreviationCostDiamond;

        ReplaceGangLeaderCostDiamond = config.dwReplaceGangLeaderCostDiamond;
        ReplaceGangLeaderPeriod = config.dwReplaceGangLeaderPeriod;
        InitialMemberCountLimit = config.dwInitialMemberCountLimit;
        InitialSeniorMemberCountLimit = config.dwInitialSeniorMemberCountLimit;

        FreeWorshipGainHeart = config.dwFreeWorshipGainHeart;
        NormalWorshipCostMoney = config.dwNormalWorshipCostMoney;
        NormalWorshipGainHeart = config.dwNormalWorshipGainHeart;
        SuperWorshipCostDiamond = config.dwSuperWorshipCostDiamond;
        SuperWorshipGainHeart = config.dwSuperWorshipGainHeart;
        WorshippedRewardMoney = config.dwWorshippedRewardMoney;

        SendMercenaryMinDuration = config.dwSendMercenaryMinDuration;
        SendMercenaryIncomingRadix = config.dwSendMercenaryIncomingRadix;
        // Float ratios are copied without rounding or scaling.
        SendRatio = config.fSendRatio;
        HireMercenaryIncomingRadix = config.dwHireMercenaryIncomingRadix;
        MercenaryRatio = config.fMercenaryRatio;

        AutoJoinGangMail = config.dwAutoJoinGangMail;
        AgreeJoinGangMail = config.dwAgreeJoinGangMail;
        QuitGangActiveMail = config.dwQuitGangActiveMail;
        QuitGangPassiveMail = config.dwQuitGangPassiveMail;
        PromoteToGangLeaderMail = config.dwPromoteToGangLeaderMail;
		ReplaceGangLeaderMail = config.dwReplaceGangLeaderMail;

        // Text fields arrive as UTF-8 byte arrays and are decoded with
        // StringUtility.UTF8BytesToString.
        InitialGangAbbrea = StringUtility.UTF8BytesToString(config.szInitialGangAbbrea);

        DonateCostTime = config.dwDonateCostTime;
        DonateTimeLimit = config.dwDonateTimeLimit;
        DonateResetTimeCostDiamondRatio = config.fDonateResetTimeCostDiamondRatio;

        DonateUnlockMediumTechLevel = config.dwDonateUnlockMediumTechLevel;
        DonateUnlockHighTechLevel = config.dwDonateUnlockHighTechLevel;

        DailyDonateValueRefreshTime = StringUtility.UTF8BytesToString(config.szDailyDonateValueRefreshTime);
        WeeklyDonateValueRefreshTime = StringUtility.UTF8BytesToString(config.szWeeklyDonateValueRefreshTime);

        DungeonCloseBeginTime = StringUtility.UTF8BytesToString(config.szDungeonCloseBeginTime);
        DungeonCloseEndTime = StringUtility.UTF8BytesToString(config.szDungeonCloseEndTime);
        DungeonTrophyAllocateBeginTime = StringUtility.UTF8BytesToString(config.szDungeonTrophyAllocateBeginTime);
        DungeonTrophyAllocateEndTime = StringUtility.UTF8BytesToString(config.szDungeonTrophyAllocateEndTime);
        DungeonTrophyAllocateInterval = config.dwDungeonTrophyAllocateInterval;

        GangMapCorrect = config.fGangMapCorrect;
        GangMapScaleMut = config.fGangMapScaleMut;

        // A new list is made on each call, so repeated calls do not append to old times and a list
        // taken earlier keeps its values.
        GatherTimes = new List<uint>();
        // Only the first bGatherTimeCnt slots count. For example, count 3 with slots {600, 0,
        // 1200, …} gives {600, 1200}.
        for (int i = 0; i < config.bGatherTimeCnt; i++)
        {
            // A zero slot is dropped rather than kept as a time.
            if (config.GatherTime[i] != 0)
                GatherTimes.Add(config.GatherTime[i]);
        }
    }
}
