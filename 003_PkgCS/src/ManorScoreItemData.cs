/*
 * Data for one reward row: gang and personal score needs, a title and the reward items.
 */
using System.Collections.Generic;

public class ManorScoreItemData : UIItemData
{
   // public fields.
    public uint NeedGangScore;
    public uint NeedPersonalScore;
    public string Desc;
    public List<RESINFO.AwardItem> RewardItems;

    // Constructors.
    public ManorScoreItemData() { }
}
