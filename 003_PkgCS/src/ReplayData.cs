/*
 * Plain containers for one match's replay. ReplayHead holds the sequence, resource id, fight time,
 * mode and each camp's tower cards, while ReplayData holds the ordered action notifications and
 * the end info. Both Clear methods reset objects for reuse, and ReplayData.Clear keeps its
 * FightEndInfo instance, resetting its fields in place.
 */
using System.Collections.Generic;
using PkgCS;

//!< 回放中一方的一张塔卡
public class ReplayCardInfo
{
    public uint towerId;
    public uint towerStartLevel;
}

//!< 回放中的一方：玩家 openid 与其塔卡
public class ReplayCampInfo
{
    public string szOpenId = "";
    public List<ReplayCardInfo> astTowerInfo = new List<ReplayCardInfo>();
}

//!< 回放头：编号、地图、时间、玩法和双方（0 号为自己）
public class ReplayHead
{
    public ulong ullSequence;
    public uint dwResID;
    public uint dwFightTime;
    public byte bGameMode;
    public List<ReplayCampInfo> camps = new List<ReplayCampInfo>();

    public void Clear()
    {
        ullSequence = 0;
        dwResID = 0;
        dwFightTime = 0;
        bGameMode = 0;
        camps.Clear();
    }
}

//!< 一局的结束：结束帧（0 表示没有）和结束战报
public class FightEndInfo
{
    public ulong endFrame;
    public CSRTPvpBtlReportNtf endEvent;
}

//!< 一局的回放数据：按顺序的操作和结束信息
public class ReplayData
{
    public List<CSRTPvpActionNtf> replayActions = new List<CSRTPvpActionNtf>();
    public FightEndInfo fightEndInfo = new FightEndInfo();

    public void Clear()
    {
        replayActions.Clear();
        fightEndInfo.endFrame = 0;
        fightEndInfo.endEvent = null;
    }
}
