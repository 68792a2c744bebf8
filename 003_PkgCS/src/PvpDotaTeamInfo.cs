/*
 * Holds the data for one PvP tower team: an opponent's map, cards, identity and level. UIMapData
 * pairs a study map config with whether that map is unlocked, for the map preview.
 */
using System.Collections.Generic;

public class UIMapData
{
    public RESINFO.ResStudyMap config;
    public bool  IsEnable;
}

public class PvpDotaTeamInfo
{
    uint _mapIndex = 1u;
    List<PkgCS.CardItem> _cardsInfo;
    byte[] _openId;
    string _name = "";

    /// <summary>
    /// Defaults to the literal text null, not to a null reference.
    /// </summary>
    string _headUrl = "null";
    uint _level;
    int _TowerMaxLv;
    public List<PkgCS.CardItem> cardsInfo
    {
        get { return _cardsInfo; }
        set { _cardsInfo = value; }
    }

    public uint mapIndex
    {
        get { return _mapIndex; }
        set { _mapIndex = value; }
    }
    public uint level
    {
        get { return _level; }
        set { _level = value; }
    }

    public string name
    {
        get { return _name; }
        set { _name = value; }
    }

    public byte[] openId
    {
        get { return _openId; }
        set { _openId = value; }
    }

    public string headUrl
    {
        get { return _headUrl; }
        set { _headUrl = value; }
    }
    public int GetTowerMaxLv()
    {
        // Returns -1 when there are no cards or none has base info; for levels 3, 7 and 5 it
        // returns 7.
        if (_cardsInfo == null)
            return -1;

        int maxLv = -1;
        foreach(PkgCS.CardItem info in _cardsInfo)
        {
            if(info!=null && info.stBaseInfo!=null)
            {
                if (info.stBaseInfo.bLevel > maxLv)
                    maxLv = info.stBaseInfo.bLevel;
            }
        }
        return maxLv;
    }
}
