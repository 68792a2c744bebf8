/*
 * Keeps the client's reinforcement records keyed by news id, fed by three server notifications: a
 * single record, a deletion and a full list. Each decoded record that hasn't arrived gets a timer,
 * keyed by ReinforcementTimeHandleKey plus its news id, that fires at its arrival time. This way
 * the arrived tower total is recomputed when a reinforcement lands as well as after every
 * notification. Listeners learn of additions, updates, deletions and total changes through the
 * Action fields. Army details are fetched on demand and cached on the record until the next decode
 * resets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using Assets.Scripts.Common;

/// <summary>
/// 增援信息管理类
/// </summary>
public class ReinforcementsInfoMgr : SingleObj<ReinforcementsInfoMgr>
{
    /// <summary>
    /// 倒计时关键字
    /// </summary>
    public const string ReinforcementTimeHandleKey = "ReinforcementInfo_";
    /// <summary>
    /// 当前的增援信息
    /// </summary>
    public Action<ulong> OnReinForcementInfoUpdate;
    /// <summary>
    /// 删除增援信息事件
    /// </summary>
    public Action<ulong> OnReinForcementInfoDelete;
    /// <summary>
    /// 增加一个增援信息
    /// </summary>
    public Action<ulong> OnReinForcementInfoAdd;
    /// <summary>
    /// 增援的城市数发生变化
    /// </summary>
    public Action OnReinForcementTowerCntUpdate;
    private uint _mReinforcementTowerCnt = 0;
    public uint ReinforcementTowerCnt
    {
        get { return _mReinforcementTowerCnt; }
    }

    /// <summary>
    /// 增援信息列表
    /// </summary>
    private Dictionary<ulong, ReinforcementInfo> _mReinforcementInfo =
        new Dictionary<ulong, ReinforcementInfo>();

    /// <summary>
    /// 获取所有的增援信息
    /// </summary>
    /// <returns></returns>
    public List<ReinforcementInfo> GetMyAllReinforcementsInfo()
    {
        return _mReinforcementInfo.Values.ToList();
    }

    public ReinforcementInfo GetReinforcementsInfoByNewsId(ulong newsId)
    {
        return _mReinforcementInfo.ContainsKey(newsId) ? _mReinforcementInfo[newsId] : null;
    }

    public void DecodeReforcementInfo(ReforcementInfo rfmInfo)
    {
        ReinforcementInfo info;
        var newsid = rfmInfo.ullNewsId;
        // An existing news id keeps its ReinforcementInfo object, and Reset overwrites its fields
        // and drops cached army details. A new id fires OnReinForcementInfoAdd instead of
        // OnReinForcementInfoUpdate.
        var isNew = !_mReinforcementInfo.ContainsKey(newsid);

        if (isNew)
        {
            info = new ReinforcementInfo();
            _mReinforcementInfo[newsid] = info;
        }
        else
        {
            info = _mReinforcementInfo[newsid];
        }
        info.Reset(rfmInfo);
        // Any earlier timer for this news id is removed before a new one is pushed, so a changed
        // ArriveTime leaves a single timer. No timer is set when the arrival time has already
        // passed.
        TimeHandle.Instance.RemoveTimeHandle(ReinforcementTimeHandleKey + info.NewsId);
        if (info.ArriveTime > HeartBeat.Instance.CurrentServerSec)
        {
            var timeHandle = new TimeMsgHandle
            {
                time = info.ArriveTime,
                msg = info.NewsId,
                delgt = OnReforcementTimeHandleOver,
                key = ReinforcementTimeHandleKey + info.NewsId
            };
            TimeHandle.Instance.PushTimeHandle(timeHandle);
        }
        if (!isNew)
        {
            if (OnReinForcementInfoUpdate != null) OnReinForcementInfoUpdate(info.NewsId);
        }
        else
        {
            if (OnReinForcementInfoAdd != null) OnReinForcementInfoAdd(info.NewsId);
        }
    }

    public void OnRcvReforcementNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        var rtnInfo = msg.stBody.stReforcementInfoNtf;
        // Decoding runs before the recount so that the new arrival time is included in it.
        DecodeReforcementInfo(rtnInfo.stReforcementInfo);
        RefreshArriveTowerCnt();
    }

    public void OnRcvReforcementDelNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        var rtnInfo = msg.stBody.stDeleteReforcementInfoNtf;
        // Deleting an unknown news id is ignored and raises no events.
        if (!_mReinforcementInfo.ContainsKey(rtnInfo.ullNewsId))
            return;
        _mReinforcementInfo.Remove(rtnInfo.ullNewsId);
        if (OnReinForcementInfoDelete != null) OnReinForcementInfoDelete(rtnInfo.ullNewsId);
        RefreshArriveTowerCnt();
    }

    public void OnRcvAllReforcementNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        var rtnInfo = msg.stBody.stAllReforcementInfoNtf;
        // Each listed record is decoded with its own add or update event, while records missing
        // from the list stay in the dictionary.
        for (byte i = 0; i < rtnInfo.bInfoCnt; i++)
        {
            DecodeReforcementInfo(rtnInfo.astInfoList[i]);
        }
        RefreshArriveTowerCnt();
    }

    /// <summary>
    /// Uses less-than-or-equal against server time, so a reinforcement whose ArriveTime equals the
    /// current second is counted. Listeners fire only when the total actually changes.
    /// </summary>
    private void RefreshArriveTowerCnt()
    {
        // Example: two arrived records with TowerCnt 2 and 3, plus one still marching with 4, give
        // a total of 5.
        uint newCnt = 0;
        foreach (var reinforcementInfo in _mReinforcementInfo.Values)
        {
            if (reinforcementInfo.ArriveTime <= HeartBeat.Instance.CurrentServerSec)
                newCnt += reinforcementInfo.TowerCnt;
        }
        if (_mReinforcementTowerCnt == newCnt)
            return;

        _mReinforcementTowerCnt = newCnt;
        if (OnReinForcementTowerCntUpdate != null) OnReinForcementTowerCntUpdate();
    }

    /// <summary>
    /// Runs at a record's arrival time. The message payload isn't needed because the whole total is
    /// recomputed.
    /// </summary>
    private void OnReforcementTimeHandleOver(object msg)
    {
        RefreshArriveTowerCnt();
    }

    public void RequestReinforcementDetailInfo(ulong newsId, Action<PlayerLeadArmyInfo> callBack)
    {
        // For an unknown news id the callback is never called. For a record with cached ArmyInfo
        // it is called at once, without a request.
        if(!_mReinforcementInfo.ContainsKey(newsId))
            return;
        var rfmInfo = _mReinforcementInfo[newsId];
        if (rfmInfo.ArmyInfo != null) //已经请求过就不再请求
        {
            if (callBack != null)
                callBack(rfmInfo.ArmyInfo);
            return;
        }
        CSPKG stcspkg =
            ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_REFORCEMENT_DETAIL_REQ);
        stcspkg.stBody.stReforcementInfoDetailReq.ullNewsId = newsId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(
            ref stcspkg,
            (result, rsMsg) =>
            {
                // On failure the callback isn't invoked and nothing is cached, so the next call
                // sends the request again.
                if (result != CSMsgResult.Success || rsMsg == null)
                    return;
                var rtnInfo = rsMsg.stBody.stReforcementInfoDetailRes;
                var info = new PlayerLeadArmyInfo();
                info.CopyFrom(rtnInfo);
                // The result is stored on the record object captured when the request was sent.
                rfmInfo.ArmyInfo = info;
                if (callBack != null)
                    callBack(rfmInfo.ArmyInfo);
            });
    }

    public void RequestCityContainHeroDetail(uint mapUid, ushort objectId, Action<byte, byte> callBack)
    {
        CSPKG stcspkg =
            ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_CITY_HELPHEROCNT_REQ);
        stcspkg.stBody.stGetCityHelpHeroCntReq.wObjectUID = objectId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(
            ref stcspkg,
            (result, rsMsg) =>
            {
                if (result != CSMsgResult.Success || rsMsg == null)
                    return;
                var rtnInfo = rsMsg.stBody.stGetCityHelpHeroCntRes;
                // The callback receives bTotalContainNum then bCurrentContainNum, and only when
                // chResult is 0.
                if (rtnInfo.chResult != 0)
                    return;
                if (callBack != null)
                    callBack(rtnInfo.bTotalContainNum, rtnInfo.bCurrentContainNum);
            });
    }
}

/// <summary>
/// 增援信息
/// </summary>
public class ReinforcementInfo : UIItemData
{
    public string GangShortName;
    public string PlayerName;
    public byte PlayerLevel;
    public ulong NewsId;
    public byte TowerCnt;
    public uint ArmyNum;
    public uint ArriveTime;
    public byte PlayerVipLevel;
    public PlayerLeadArmyInfo ArmyInfo;
    
    public string GetUnionName()
    {
        // CopyFrom sets GangShortName to an empty string, so this returns the bare player name
        // unless the short name is assigned later.
        return String.IsNullOrEmpty(GangShortName) ? PlayerName : "(" + GangShortName + ")" + PlayerName;
    }

    public void Reset(ReforcementInfo info)
    {
        // Clearing ArmyInfo makes RequestReinforcementDetailInfo fetch details again after the
        // record changes.
        ArmyInfo = null;
        CopyFrom(info);
    }

    public void CopyFrom(ReforcementInfo info)
    {
        GangShortName = "";
        PlayerName = StringUtility.UTF8BytesToString(info.szName);
        PlayerLevel = info.bLevel;
        NewsId = info.ullNewsId;
        TowerCnt = info.bTowerNum;
        ArmyNum = info.dwLeadSoldierNum;
        ArriveTime = info.dwArriveTime;
    }
}

public class PlayerLeadArmyInfo
{
    public List<ArmyInfoByTowersInfo> ArmyInfoList;

    public PlayerLeadArmyInfo()
    {
        ArmyInfoList = new List<ArmyInfoByTowersInfo>();
    }

    public void CopyFrom(ReforcementInfoDetailRes info)
    {
        // Entries are appended to ArmyInfoList without clearing it, one per army up to bArmyCnt.
        for (byte i = 0; i < info.bArmyCnt; i++)
        {
            var cInfo = info.astArmyInfoList[i];
            var newInfo = new ArmyInfoByTowersInfo();
            newInfo.CopyFrom(cInfo);
            ArmyInfoList.Add(newInfo);
        }
    }
}

public class ArmyInfoByTowersInfo : UIItemData
{
    public ushort ArmyId;
    public byte ArmyLevel;
    public string ArmyName;
    public string ArmyIcon;
    public uint ArmyNum;
    public List<TowerCard> LeadCards ; //统领了几类塔

    public ArmyInfoByTowersInfo()
    {
        LeadCards = new List<TowerCard>();
    }

    public void CopyFrom(ArmyLeadBYTowers_Info info)
    {
        ArmyLevel = info.bArmyLevel;
        ArmyNum = info.dwArmyNum;
        for (byte i = 0; i < info.bTowerNum; i++)
        {
            var tInfo = info.astTowers[i];
            var cardInfo = CardCreator.BuildCardData(1, tInfo.wTowerId, tInfo.bTowerLevel, tInfo.bTowerStarLevel, tInfo.bTowerEnhancelLevel);
            var rcard = CardCreator.CreateCard(cardInfo) as TowerCard;
            // Results that aren't a TowerCard are skipped and don't affect ArmyId.
            if (rcard != null)
            {
                // ArmyId follows the last tower card. A card whose army differs from the previous
                // one logs an error but is still added; for example, armies 5, 5, 7 log once and
                // end with ArmyId 7.
                if (ArmyId != 0 && rcard.GetArmyId() != ArmyId)
                {
                    ssLogger.LogError("塔统率的兵种不一致");
                }
                ArmyId = rcard.GetArmyId();
                LeadCards.Add(rcard);
            }
        }
        InitArmyBaseInfo();
    }

    public void InitArmyBaseInfo()
    {
        // Name and icon stay unset when no tower card supplied an army or the config lookup finds
        // nothing.
        if (ArmyId == 0)
            return;
        var ainfo = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(ArmyId);
        if(ainfo == null)
            return;
        ArmyName = StringUtility.UTF8BytesToString(ainfo.szName);
        ArmyIcon = StringUtility.UTF8BytesToString(ainfo.szIcon);
    }
}
