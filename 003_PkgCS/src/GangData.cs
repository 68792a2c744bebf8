using System.Collections.Generic;

/// <summary>
/// Row item for the guild dungeon list.
/// </summary>
public class GangDungeonInfo : UIItemData
{
    public uint Index;
    public uint ChapterId;
    public uint WaveId;
    public bool Passed;
}

/// <summary>
/// Flat copy of the guild configuration record for the interface; CopyFrom overwrites every field.
/// </summary>
public class GangConfigData
{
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

    public string DailyDonateValueRefreshTime;
    public string WeeklyDonateValueRefreshTime;

    public string DungeonCloseBeginTime;
    public string DungeonCloseEndTime;
    public string DungeonTrophyAllocateBeginTime;
    public string DungeonTrophyAllocateEndTime;
    public uint DungeonTrophyAllocateInterval;

    public float GangMapCorrect;
    public float GangMapScaleMut;

    public List<uint> GatherTimes;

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
        SendRatio = config.fSendRatio;
        HireMercenaryIncomingRadix = config.dwHireMercenaryIncomingRadix;
        MercenaryRatio = config.fMercenaryRatio;

        AutoJoinGangMail = config.dwAutoJoinGangMail;
        AgreeJoinGangMail = config.dwAgreeJoinGangMail;
        QuitGangActiveMail = config.dwQuitGangActiveMail;
        QuitGangPassiveMail = config.dwQuitGangPassiveMail;
        PromoteToGangLeaderMail = config.dwPromoteToGangLeaderMail;
		ReplaceGangLeaderMail = config.dwReplaceGangLeaderMail;

        // Fixed-size byte fields hold UTF-8 text and are turned into strings once here, so the
        // interface does not decode them again.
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

        // A new list is made on each copy, so a list handed out earlier is not changed by a later
        // CopyFrom.
        GatherTimes = new List<uint>();
        // Only the first bGatherTimeCnt entries are read and zero entries are skipped, so the list
        // can be shorter than the count.
        for (int i = 0; i < config.bGatherTimeCnt; i++)
        {
            if (config.GatherTime[i] != 0)
                GatherTimes.Add(config.GatherTime[i]);
        }
    }
}

/// <summary>
/// Guild icon row: picture and effect names with their diamond price.
/// </summary>
public class GangIconConfigData : UIItemData
{
    public uint Id;
    public string PicName;
    public string SfxName;
    public uint DiamondCost;

    public void CopyFrom(RESINFO.ResGangIconConfig config)
    {
        Id = config.dwId;
        PicName = StringUtility.UTF8BytesToString(config.szPicName);
        SfxName = StringUtility.UTF8BytesToString(config.szSfxName);
        DiamondCost = config.dwDiamondCost;
    }
}

/// <summary>
/// Donation costs, odds and gains per technology class, split into normal, medium and high tiers.
/// </summary>
public class GangDonateConfig
{
    public uint TechnologyClass;
    public uint NormalDonateCostMaterial;
    public uint NormalDonateGainExp;
    public uint NormalDonateGainExploit;
    public uint MediumDonateChanceOdds;
    public uint MediumDonateCostDiamondOdds;
    public uint MediumDonateCostMaterial;
    public uint MediumDonateCostDiamond;
    public uint MediumDonateGainExp;
    public uint MediumDonateGainExploit;
    public uint HighDonateChanceOdds;
    public uint HighDonateCostDiamondOdds;
    public uint HighDonateCostMaterial;
    public uint HighDonateCostDiamond;
    public uint HighDonateGainExp;
    public uint HighDonateGainExploit;

    public void CopyFrom(RESINFO.ResGangDonateConfig config)
    {
        TechnologyClass = config.dwTechnologyClass;
        NormalDonateCostMaterial = config.dwNormalDonateCostMaterial;
        NormalDonateGainExp = config.dwNormalDonateGainExp;
        NormalDonateGainExploit = config.dwNormalDonateGainExploit;
        MediumDonateChanceOdds = config.dwMediumDonateChanceOdds;
        MediumDonateCostDiamondOdds = config.dwMediumDonateCostDiamondOdds;
        MediumDonateCostMaterial = config.dwMediumDonateCostMaterial;
        MediumDonateCostDiamond = config.dwMediumDonateCostDiamond;
        MediumDonateGainExp = config.dwMediumDonateGainExp;
        MediumDonateGainExploit = config.dwMediumDonateGainExploit;
        HighDonateChanceOdds = config.dwHighDonateChanceOdds;
        HighDonateCostDiamondOdds = config.dwHighDonateCostDiamondOdds;
        HighDonateCostMaterial = config.dwHighDonateCostMaterial;
        HighDonateCostDiamond = config.dwHighDonateCostDiamond;
        HighDonateGainExp = config.dwHighDonateGainExp;
        HighDonateGainExploit = config.dwHighDonateGainExploit;
    }
}

/// <summary>
/// Donation entry item; the five per-star fields of the record are gathered into arrays.
/// </summary>
public class GangDonateEntryConfig : UIItemData
{
    public uint Id;
    public string Title;
    public string Icon;
    public uint EntryLevel;
    public uint MainLevel;
    /// <summary>
    /// Index 0 is one star and index 4 is five stars; both arrays have a fixed length of 5.
    /// </summary>
    public uint[] StarExp = new uint[5];
    public uint[] StarCostType = new uint[5];
    public uint TotalEffectCount;
    public uint Effect1Type;
    public uint Effect1Value;
    public uint Effect2Type;
    public uint Effect2Value;
    public uint Effect3Type;
    public uint Effect3Value;
    public uint UpgradeTime;
    public uint TotalStars;

    public void CopyFrom(RESINFO.ResGangDonateEntryConfig config)
    {
        Id = config.dwId;
        Title = StringUtility.UTF8BytesToString(config.szTitle);
        Icon = StringUtility.UTF8BytesToString(config.szIcon);
        EntryLevel = config.dwEntryLevel;
        MainLevel = config.dwMainLevel;
        TotalEffectCount = config.dwTotalEffectCount;
        Effect1Type = config.dwEffect1Type;
        Effect1Value = config.dwEffect1Value;
        Effect2Type = config.dwEffect2Type;
        Effect2Value = config.dwEffect2Value;
        Effect3Type = config.dwEffect3Type;
        Effect3Value = config.dwEffect3Value;
        UpgradeTime = config.dwUpgradeTime;
        TotalStars = config.dwTotalStars;

        // Star fields are copied pairwise so that StarExp[i] and StarCostType[i] describe the same
        // star.
        StarExp[0] = config.dwOneStarExp;
        StarCostType[0] = config.dwOneStarCostType;
        StarExp[1] = config.dwTwoStarExp;
        StarCostType[1] = config.dwTwoStarCostType;
        StarExp[2] = config.dwThreeStarExp;
        StarCostType[2] = config.dwThreeStarCostType;
        StarExp[3] = config.dwFourStarExp;
        StarCostType[3] = config.dwFourStarCostType;
        StarExp[4] = config.dwFiveStarExp;
        StarCostType[4] = config.dwFiveStarCostType;
    }
}

public class GangCommodityConfig : UIItemData
{
    public uint Id;
    public uint Cost;

    public void CopyFrom(RESINFO.ResGangCommodityConfig config)
    {
        Id = config.dwId;
        Cost = config.dwCost;
    }
}

/// <summary>
/// Guild dungeon chapter item.
/// </summary>
public class GangDungeonConfig : UIItemData
{
    public uint ChapterId;
    public string ChapterName;
    /// <summary>
    /// The dungeon id field is kept as a string, not parsed to a number.
    /// </summary>
    public string ChapterDungeonId;
    public uint PreChapterId;
    public uint ChapterFirstDungeonId;
    public string ChapterIcon;
    public uint ChapterShutdownCooldown;
    /// <summary>
    /// Ten drop item slots that follow the ten numbered record fields; a slot holds whatever value
    /// its field has.
    /// </summary>
    public uint[] ChapterDropItemId = new uint[10];

    public void CopyFrom(RESINFO.ResGangDungeonConfig config)
    {
        ChapterId = config.dwChapterId;
        ChapterName = StringUtility.UTF8BytesToString(config.szChapterName);
        ChapterDungeonId = StringUtility.UTF8BytesToString(config.szChapterDungeonId);
        PreChapterId = config.dwPreChapterId;
        ChapterFirstDungeonId = config.dwChapterFirstDungeonId;
        ChapterIcon = StringUtility.UTF8BytesToString(config.szChapterIcon);
        ChapterShutdownCooldown = config.dwChapterShutdownCooldown;

        ChapterDropItemId[0] = config.dwChapterDropItemId1;
        ChapterDropItemId[1] = config.dwChapterDropItemId2;
        ChapterDropItemId[2] = config.dwChapterDropItemId3;
        ChapterDropItemId[3] = config.dwChapterDropItemId4;
        ChapterDropItemId[4] = config.dwChapterDropItemId5;
        ChapterDropItemId[5] = config.dwChapterDropItemId6;
        ChapterDropItemId[6] = config.dwChapterDropItemId7;
        ChapterDropItemId[7] = config.dwChapterDropItemId8;
        ChapterDropItemId[8] = config.dwChapterDropItemId9;
        ChapterDropItemId[9] = config.dwChapterDropItemId10;
    }
}

/// <summary>
/// Per-dungeon drop and progress row; NextDungeonId links to the following dungeon.
/// </summary>
public class GangDungeonDropConfig : UIItemData
{
    public uint ChapterId;
    public uint DungeonId;
    public uint NextDungeonId;
    public uint MonsterTotalHp;
    public uint LastHitGetMoney;

    public void CopyFrom(RESINFO.ResGangDungeonDropConfig config)
    {
        ChapterId = config.dwChapterId;
        DungeonId = config.dwDungeonId;
        NextDungeonId = config.dwNextDungeonId;
        MonsterTotalHp = config.dwMonsterTotalHp;
        LastHitGetMoney = config.dwLastHitGetMoney;
    }
}

/// <summary>
/// Monster entry; the army and award groups are copied into arrays of fixed length 15 and 10.
/// </summary>
public class SlgMonsterConfig : UIItemData
{
    public ushort MonsterId;
    public ushort MonsterLevel;
    public string MonsterName;
    public string MonsterDesc;
    public string DisplayModel;
    public string DisplayHead;
    public string IdleAnimation;
    public string DieAnimation;
    public ushort HeartCost;
    public uint GainExp;
    public RESINFO.ArmyGroup[] ArmyGroups = new RESINFO.ArmyGroup[15];
    public RESINFO.AwardDesc[] AwardGroups = new RESINFO.AwardDesc[10];

    public void CopyFrom(RESINFO.ResSlgMonsterConfig config)
    {
        MonsterId = config.wMonsterId;
        MonsterLevel = config.wMonsterLevel;
        MonsterName = StringUtility.UTF8BytesToString(config.szMonsterName);
        MonsterDesc = StringUtility.UTF8BytesToString(config.szDescription);
        DisplayModel = StringUtility.UTF8BytesToString(config.szDisplayModel);
        DisplayHead = StringUtility.UTF8BytesToString(config.szDisplayHead);
        IdleAnimation = StringUtility.UTF8BytesToString(config.szIdleAnimation);
        DieAnimation = StringUtility.UTF8BytesToString(config.szDieAnimation);
        HeartCost = config.wHeartCost;
        GainExp = config.dwGainExp;

        // Always copies exactly 15 entries, so the record's astArmyGroup must hold at least 15, or
        // this throws.
        for (int i = 0; i < 15; i++)
        {
            // Copies each element as it stands; whether the element is shared with the record
            // depends on whether ArmyGroup is a class or a struct.
            ArmyGroups[i] = config.astArmyGroup[i];
        }

        // Always copies exactly 10 award entries, with the same length requirement on
        // astAwardDesc.
        for (int i = 0; i < 10; i++)
        {
            AwardGroups[i] = config.astAwardDesc[i];
        }
    }
}
