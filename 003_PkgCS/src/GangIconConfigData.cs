/*
 * Holds one guild icon record. CopyFrom copies Id and DiamondCost directly and turns PicName and
 * SfxName into strings through StringUtility.UTF8BytesToString.
 */
using System.Collections.Generic;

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
