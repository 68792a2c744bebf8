/*
 * Holds one side of a gang fight: the player and gang short names decoded from UTF-8 bytes, a map
 * position, a player count and a list of head entries. CopyFrom fills these from a combat detail
 * record.
 */
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using System.Collections.Generic;

public class GangFightCampData : PlayerNameData
{
    public PosData Pos;
    public byte PlayerCnt;
    public List<PlayerHeadData> PlayerHeadDatas;
    public bool IsAttak;

    public GangFightCampData()
    {
        PlayerHeadDatas = new List<PlayerHeadData>();
    }

    public void CopyFrom(CombatDetailPlayerInfo info)
    {
        PlayerName = StringUtility.UTF8BytesToString(info.szName);
        GangShortName = StringUtility.UTF8BytesToString(info.szGangShortName);
        Pos = info.stPosData;
        PlayerCnt = info.bPlayerCnt;
        // Adds bHeadCnt entries read from astHeadIconInfo to the existing list without clearing
        // it, so a second CopyFrom call on the same object adds more entries.
        for (byte i = 0; i < info.bHeadCnt; i++)
        {
            PlayerHeadData headData = new PlayerHeadData()
            {
                PlayerVipLevel = info.astHeadIconInfo[i].bVipLevel
            };
            PlayerHeadDatas.Add(headData);
        }
    }
}
