/// <summary>
/// Data for one prosperity ranking row. GetUnionName prefixes a non-empty gang short name in
/// parentheses, e.g. gang "AB" and name "Hero" give "(AB)Hero". CopyFrom fills the fields from a
/// server rank node, decoding the name and gang from UTF-8 bytes.
/// </summary>
public class BoomValueRankData : UIItemData
{
    public uint Rank;
    public PlayerHeadData HeadData;
    public string Name;
    public ushort Level;
    public string GangShortName;
    public uint BoomValue;

    public string GetUnionName()
    {
        return string.IsNullOrEmpty(GangShortName) ? Name : "(" + GangShortName + ")" + Name;
    }

    public BoomValueRankData()
    {
        HeadData = new PlayerHeadData();
    }

    public void CopyFrom(PkgCS.Prosper info)
    {
        Rank = info.dwRankNum;
        HeadData.PlayerVipLevel = info.bVIPLv;
        Level = info.bLv;
        Name = StringUtility.UTF8BytesToString(info.szNickName);
        GangShortName = StringUtility.UTF8BytesToString(info.szGangName);
        BoomValue = info.dwProsper;
    }
}
