/*
 * Holds one guild donation entry read from a RESINFO.ResGangDonateEntryConfig record. CopyFrom
 * copies the number fields straight across and turns the title and icon byte fields into strings
 * through StringUtility.UTF8BytesToString. It also gathers the record's per-star fields into the
 * StarExp and StarCostType arrays.
 */
using System.Collections.Generic;

public class GangDonateEntryConfig : UIItemData
{
    public uint Id;
    public string Title;
    public string Icon;
    public uint EntryLevel;
    public uint MainLevel;
    /// <summary>
    /// Fixed at five slots to match the five star fields CopyFrom fills, so a change in size needs
    /// CopyFrom changed too.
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

        // Star N goes to index N-1; for example, dwThreeStarExp lands in StarExp[2]. TotalStars is
        // copied separately and does not limit which slots get filled.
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
