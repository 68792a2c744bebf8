/*
 * Keeps the client's picture of troops: own marching troops, server-wide troop records, incoming
 * attack warnings and troop buffs. Network handlers take a CSMsgResult and CSPKG and ignore
 * anything that is not a success with a message. Troop notices flow through PushTroopsListInfo
 * into the map data and then ProcessTroopData, which raises OnTroopInfoUpdata and, for own-city
 * troops, fills _myTroopsInfo and raises OnMyTroopInfoUpdata; deletions take the reverse path.
 * Attack notices store end times in server seconds and arm TimeHandle timers under fixed keys so
 * the UI hears when a warning lapses. Request methods build CSPKG messages, send them through
 * SSNetwork, and run caller callbacks only when the reply's result code is zero.
 */
using UnityEngine;
using PkgCS;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info.Activity;

/// <summary>
/// Singleton reached through SingleObj; every dictionary and list below is shared by all callers of
/// the one instance.
/// </summary>
public class ArmyMgr : SingleObj<ArmyMgr>
{
    /// <summary>
    /// Prefix for per-troop timers; DealTroopInfo appends the troop id, so troop 42 uses
    /// "t_troops_42" and re-arming a troop first removes its old timer under the same key.
    /// </summary>
    public const string TroopsTimeHandleKey = "t_troops_";

    /// <summary> 被侦查时间记录器键值 </summary>
    public const string RedWarningTimeHandleKey = "RedWarningInfo";
    /// <summary> 被攻击倒计时处理器 </summary>
    public const string AttackTimeHandleKey = "AttackInfo";

    /// <summary>
    /// Raised with the troop id whenever any troop is processed or deleted, whether or not it is
    /// one of the player's own.
    /// </summary>
    public System.Action<ulong> OnTroopInfoUpdata;
    /// <summary>
    /// Raised only for troops whose owning city is the player's own, after _myTroopsInfo has been
    /// updated.
    /// </summary>
    public System.Action<ulong> OnMyTroopInfoUpdata;

    /// <summary>
    /// Raised once at the end of each PushTroopsListInfo batch, even when the batch is empty.
    /// </summary>
    public System.Action OnDarkKnightInfoUpdate;
    /// <summary>
    /// Raised after every attack-time notice and when either attack timer expires, so listeners
    /// re-read IsSelfBeAttack and IsSelfBeDetectOrAttack.
    /// </summary>
    public System.Action OnGangBeAttackStateUpdate;
    #region 部队list相关
    /// <summary>
    /// Own troops keyed by TroopId, filled by ProcessTroopData and emptied by DeleteTroopInfo or
    /// ClearAll; its Count is what CanSendMoreTroop compares against the troop limit.
    /// </summary>
    Dictionary<ulong, TroopsInfo> _myTroopsInfo = new Dictionary<ulong, TroopsInfo>();
    #endregion

    #region 配置
    /// <summary>
    /// Eight display labels for troop properties, kept in a fixed order.
    /// </summary>
    public readonly string[] ProNames = new string[] { "攻击", "生命", "防御", "行军速度", "射程", "负重", "强度", "粮食消耗" };
    #endregion

    #region 角色buff

    /// <summary>
    /// Replaced wholesale by each buff notice; read by GetTroopBufByItemFunc.
    /// </summary>
    List<TroopBuf> _troopsBuff = new List<TroopBuf>();
    #endregion

    #region 部队远征 派遣界面 各个级别对应的 名字颜色

    /// <summary>
    /// Both arrays are filled lazily by InitArmyColor, indexed by star level 0 to 6.
    /// </summary>
    string[] _mArmyColor;
    string[] _mArmyFrame;

    /// <summary>
    /// Fills the colour and frame arrays together, so whichever getter runs first initialises both.
    /// </summary>
    void InitArmyColor()
    {
        _mArmyColor = new string[7];
        _mArmyColor[0] = "FFFFFF";
        _mArmyColor[1] = "FFFFFF";
        _mArmyColor[2] = "00FF00";
        _mArmyColor[3] = "00FF00";
        _mArmyColor[4] = "007FFF";
        _mArmyColor[5] = "FF00FF";
        _mArmyColor[6] = "FF9966";

        _mArmyFrame = new string[7];
        _mArmyFrame[0] = "interface_098";
        _mArmyFrame[1] = "interface_098";
        _mArmyFrame[2] = "interface_098_01";
        _mArmyFrame[3] = "interface_098_01";
        _mArmyFrame[4] = "interface_098_02";
        _mArmyFrame[5] = "interface_098_03";
        _mArmyFrame[6] = "interface_098_04";
    }

    /// <summary> 获取 部队名称底框 颜色字符串 </summary>
    /// <param name="level"> 部队的 星级等级 </param>
    /// <returns></returns>
    public string GetArmyHexByLevel(byte level)
    {
        // Lazy init on first use; after this the array always has seven entries.
        if (_mArmyColor == null)
            InitArmyColor();

        // Levels 0 to 6 map to entries; level 7 and above fall through to an empty string instead
        // of throwing.
        if (level < _mArmyColor.Length)
        {
            return _mArmyColor[level];
        }

        return "";
    }

    /// <summary>
    /// Same lookup as GetArmyHexByLevel but for the frame sprite name; levels of 7 or more give an
    /// empty string.
    /// </summary>
    public string GetArmyFrameNameByLevel(byte level)
    {
        if (_mArmyFrame == null)
            InitArmyColor();

        if (level < _mArmyFrame.Length)
        {
            return _mArmyFrame[level];
        }

        return "";
    }
    #endregion

    /// <summary>
    /// Server-second timestamp; any value later than the current server second means a scouting or
    /// attack warning is active.
    /// </summary>
    private ulong _redWarningEndTime = 0;            //被侦查时间记录器
    /// <summary>
    /// Server-second timestamp that only attack, gang-fight or monster troop types can push
    /// forward.
    /// </summary>
    private ulong _beAtkEndTime = 0;

    /// <summary>
    /// Incoming-attack entries keyed by news id; OnRcvAttackInfo adds them and GetAllAttackInfo
    /// prunes those whose march has ended.
    /// </summary>
    Dictionary<ulong, WarSituationData> _mWarSituationDatas = new Dictionary<ulong, WarSituationData>();
    /// <summary>
    /// Set once the city-hit list request succeeds; later RequestBeAttackInfo calls then skip the
    /// network and call back at once.
    /// </summary>
    private bool _allAttackInfoInit = false;

    /// <summary> 根据 部队ID获取 全局部队数据 </summary>
    public MyTroopsInfo GetMyTroopsInfoByTroopsId(ulong troopsId)
    {
        // Reads the global troop table filled by OnRcvGlobalTroopsInfo, not the own-troop table;
        // an unknown id gives null.
        return _myGlobalTroopsInfo.ContainsKey(troopsId) ? _myGlobalTroopsInfo[troopsId] : null;
    }

    /// <summary> 判断自己是否 被攻击 </summary>
    public bool IsSelfBeAttack()
    {
        // Strictly greater, so at the exact end second the attack is already treated as over.
        return _beAtkEndTime > HeartBeat.Instance.CurrentServerSec;
    }

    /// <summary> 判断自己是否 被侦查或被攻击 </summary>
    public bool IsSelfBeDetectOrAttack()
    {
        // Because the attack notice branch also pushes this time forward, an incoming attack makes
        // this true as well as a scout.
        return _redWarningEndTime > HeartBeat.Instance.CurrentServerSec;
    }

    /// <summary> 获取 敌方来袭列表数据 </summary>
    public List<WarSituationData> GetAllAttackInfo()
    {
        // Keys are copied to a list first so entries can be removed from the dictionary during the
        // loop.
        List<ulong> sqIds = _mWarSituationDatas.Keys.ToList();
        // Drops entries whose WalkEndTime is before now; with the server second at 1000, an entry
        // ending at 999 is removed and one ending at 1000 is kept.
        foreach (ulong key in sqIds.Where(key => _mWarSituationDatas[key].WalkEndTime < HeartBeat.Instance.CurrentServerSec))
        {
            _mWarSituationDatas.Remove(key);
        }
        return _mWarSituationDatas.Values.ToList();
    }

    /// <summary> 处理被攻击时间信息 </summary>
    public void OnRcvAttackTimeInfo(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;


        // Unwraps the notice and passes it on with force off, so only a later time can move the
        // warning.
        CityHitTimeNtf timeInfo = msg.stBody.stCityHitTimeNtf;
        OnRcvAttackTimeNtf(timeInfo, false);
    }

    /// <summary> 处理被攻击时间信息 </summary>
    public void OnRcvAttackTimeNtf(CityHitTimeNtf ntf, bool force, bool hide = false)
    {
        // Only these three troop types count as an attack; other types still reach the warning
        // branch below.
        if (ntf.bTroopType == (int)TROOP_TYPE.TROOP_TYPE_ATK || ntf.bTroopType == (int)TROOP_TYPE.TROOP_TYPE_GANGFIGHT || ntf.bTroopType == (int)TROOP_TYPE.TROOP_TYPE_MONSTER)
        {
            // Takes the later time only, so an earlier notice never shortens an active attack
            // window.
            if (ntf.dwTime > _beAtkEndTime)
            {
                _beAtkEndTime = ntf.dwTime;
                // The old timer is removed before a new one is armed, so at most one attack timer
                // exists under this key.
                TimeHandle.Instance.RemoveTimeHandle(AttackTimeHandleKey);
                // An end time already in the past is stored but gets no timer, since there is
                // nothing left to count down.
                if (_beAtkEndTime >= HeartBeat.Instance.CurrentServerSec)
                {
                    TimeMsgHandle handle = new TimeMsgHandle
                    {
                        time = ntf.dwTime,
                        delgt = OnAttackTimeOver,
                        key = AttackTimeHandleKey
                    };
                    TimeHandle.Instance.PushTimeHandle(handle);
                }
            }
        }

        // Any troop type can extend the warning; force lets a notice set an earlier time too,
        // which can shorten or end the warning.
        if (ntf.dwTime > _redWarningEndTime || force)
        {
            _redWarningEndTime = ntf.dwTime;
            TimeHandle.Instance.RemoveTimeHandle(RedWarningTimeHandleKey);
            if (_redWarningEndTime >= HeartBeat.Instance.CurrentServerSec)
            {
                TimeMsgHandle handle = new TimeMsgHandle
                {
                    time = ntf.dwTime,
                    delgt = OnAttackTimeOver,
                    key = RedWarningTimeHandleKey
                };
                TimeHandle.Instance.PushTimeHandle(handle);
            }
        }

        // Hide overwrites both end times with the notice time even when it is earlier, so passing
        // a past time clears both states at once.
        if (hide)
        {
            _redWarningEndTime = ntf.dwTime;
            _beAtkEndTime = ntf.dwTime;
            // Both timers are dropped, but only the warning timer is re-armed; its expiry still
            // fires the same state update.
            TimeHandle.Instance.RemoveTimeHandle(RedWarningTimeHandleKey);
            TimeHandle.Instance.RemoveTimeHandle(AttackTimeHandleKey);
            if (_redWarningEndTime >= HeartBeat.Instance.CurrentServerSec)
            {
                TimeMsgHandle handle = new TimeMsgHandle
                {
                    time = ntf.dwTime,
                    delgt = OnAttackTimeOver,
                    key = RedWarningTimeHandleKey
                };
                TimeHandle.Instance.PushTimeHandle(handle);
            }
        }

        //通知界面更新此城被攻击状态(锁定状态 不刷新)
        if (OnGangBeAttackStateUpdate != null)
            OnGangBeAttackStateUpdate();
    }

    /// <summary>
    /// Timer callback for both attack keys; the msg argument is ignored and listeners recompute
    /// state from the stored end times.
    /// </summary>
    public void OnAttackTimeOver(object msg)
    {
        //通知界面更新此城被攻击状态(锁定状态 不刷新)
        if (OnGangBeAttackStateUpdate != null)
            OnGangBeAttackStateUpdate();
    }

    /// <summary>
    /// Fetches the city-hit list once per session; on failure or a nonzero result the callback is
    /// not run and the flag stays false, so the next call retries.
    /// </summary>
    public void RequestBeAttackInfo(System.Action callBack)
    {
        if (_allAttackInfoInit)
        {
            if (callBack != null)
                callBack();
            return;
        }
        // The cache is emptied before sending so entries from an earlier fetch do not mix with the
        // new list.
        _mWarSituationDatas.Clear();
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_CITYHIT_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, (CSMsgResult result, CSPKG rsMsg) =>
        {
            if (result != CSMsgResult.Success || rsMsg == null)
                return;

            if (rsMsg.stBody.stCityHitEasyInfoRes.nResult == 0)
            {
                _allAttackInfoInit = true;
                if (callBack != null)
                {
                    callBack();
                }
            }
        });
    }

    /// <summary>
    /// Requests the per-team breakdown for one incoming attack and fills it into the given
    /// WarSituationData before calling back with it and its troop state.
    /// </summary>
    public void RequestAttackTeamDetailInfo(WarSituationData info, System.Action<WarSituationData, byte> callBack)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_CITYHIT_DETAIL_REQ);
        var req = msg.stBody.stCityHitInfoPlayerDetailReq;
        req.ullNewsId = info.SqId;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, (CSMsgResult result, CSPKG rsMsg) =>
               {
                   if (result != CSMsgResult.Success || rsMsg == null)
                       return;

                   var res = rsMsg.stBody.stCityHitInfoPlayerDetailRes;
                   if (res == null)
                   {
                       return;
                   }
                   // The detail is rebuilt from scratch on each reply, so an earlier fetch's teams
                   // are not duplicated.
                   info.DetatilData = null;


                   for (int i = 0; i < res.bCnt; i++)
                   {
                       if (res.astCityHitInfoPlayerDetail[i].bType == (int)TROOP_TYPE.TROOP_TYPE_MONSTER)
                       {
                           #region 特殊的部队类型 龙皇类型
                           // Each monster entry replaces MonsterDetailData with a new object
                           // holding one team.
                           info.MonsterDetailData = new WarSituationMonsterData();
                           info.MonsterDetailData.TeamDatas = new List<WarSituationMonsterTeamData>();

                           WarSituationMonsterTeamData beHelpData = new WarSituationMonsterTeamData();
                           // Monster stats come from the activity config by level; if no config
                           // exists for that level the team is skipped.
                           DarkKnightResInfo datas = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(res.astCityHitInfoPlayerDetail[i].bLevel);
                           if (datas != null)
                           {
                               beHelpData.PlayerName = datas.WaveDarkKnightName;
                               //这里是调用军队
                               long monsterArmyNum = 0;
                               // Soldier counts are summed in a long, then cast to int; groups of
                               // 100 and 250 soldiers give ArmyNum 350.
                               foreach (RESINFO.ArmyGroup monsterArmyGroup in datas.ArmyGroup)
                               {
                                   monsterArmyNum += monsterArmyGroup.dwSoldierNum;
                               }
                               beHelpData.ArmyNum = (int)monsterArmyNum;
                               beHelpData.Level = res.astCityHitInfoPlayerDetail[i].bLevel;
                               beHelpData.MonsterTowerData = new List<WarSituationMonsterTowerInfo>();

                               // A new tower-info object is created for each army group and added
                               // once per group, so every list entry holds its own group's values.
                               for (int k = 0; k < datas.GroupCount; k++)
                               {
                                   WarSituationMonsterTowerInfo towerInfo = new WarSituationMonsterTowerInfo();          //用于待机状态
                                   towerInfo.ArmyLevel = datas.ArmyGroup[k].bLevel;
                                   towerInfo.ArmyNum = (int)datas.ArmyGroup[k].dwSoldierNum;
                                   towerInfo.ArmyId = datas.ArmyGroup[k].bID;
                                   towerInfo.DarkKnightConfig = datas;
                                   beHelpData.MonsterTowerData.Add(towerInfo);
                               }
                               info.MonsterDetailData.TeamDatas.Add(beHelpData);
                           }
                           #endregion
                       }
                       else
                       {
                           #region 其它类型
                           // Non-monster entries copy the packet fields into a team record
                           // appended to DetatilData.
                           WarSituationTeamData data = new WarSituationTeamData();
                           data.CopyFrom(res.astCityHitInfoPlayerDetail[i]);

                           // DetatilData is created only when the first non-monster team arrives,
                           // so it stays null for monster-only replies.
                           if (info.DetatilData == null)
                           {
                               info.DetatilData = new WarSituationDetatilData();
                           }
                           info.DetatilData.TeamDatas.Add(data);
                           #endregion
                       }
                   }


                   // The result is written back only if the entry is still cached; one pruned by
                   // GetAllAttackInfo in the meantime is not re-added.
                   if (_mWarSituationDatas.ContainsKey(info.SqId))
                   {
                       _mWarSituationDatas[info.SqId] = info;
                   }

                   // The callback runs whenever a detail reply arrives, even when the entry was
                   // not written back to the cache.
                   if (callBack != null)
                   {
                       callBack(info, info.TroopState);
                   }
               });
    }

    /// <summary>
    /// Turns each city-hit summary into a WarSituationData and inserts or overwrites it by news id.
    /// </summary>
    public void OnRcvAttackInfo(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;

        CityHitEasyInfoNtf body = msg.stBody.stCityHitEasyInfoNtf;

        for (int i = 0; i < body.bCnt; i++)
        {
            HitEasyInfoData data = body.astHitEasyInfoData[i];
            WarSituationData info = new WarSituationData();
            info.SqId = data.ullNewsId;
            // The name arrives as UTF-8 bytes and is decoded here.
            info.PlayerName = StringUtility.UTF8BytesToString(data.szName);
            info.Level = data.bLevel;
            // VIP level and alliance short name are fixed at empty values; DetatilData stays null
            // until RequestAttackTeamDetailInfo fills it.
            info.VipLevel = 0;
            info.GangShortName = "";
            info.ArmyNum = data.dwLeadSoldierNum;
            info.TeamNum = data.bMassPlayerNum;
            info.GatherEndTime = data.dwGatherTime;
            info.WalkEndTime = data.dwWailkTime;
            info.DetatilData = null;
            info.TroopState = data.bType;

            _mWarSituationDatas[info.SqId] = info;
        }

    }

    /// <summary>
    /// Clears only the own-troop table; the attack cache, global troops, buffs and end times are
    /// left as they are.
    /// </summary>
    public void ClearAll()
    {
        _myTroopsInfo.Clear();
    }

    #region 军队相关

    /// <summary>
    /// Caps the real army level at one above the star level; a real level 5 with star level 2 gives
    /// 3, while a real level 2 stays 2.
    /// </summary>
    public byte GetArmyLevel(ushort armyId, uint starLevel)
    {
        byte realLevel = GetArmyRealLevel(armyId);
        return (byte)(realLevel > starLevel + 1 ? starLevel + 1 : realLevel);
    }

    public byte GetArmyRealLevel(ushort armyId)
    {
        // Delegates to MilitaryMgr, which holds the researched army levels.
        return MilitaryMgr.Inst.GetArmyLevel(armyId);
    }

    public int GetExArmyNum()
    {
        return 0;
    }

    /// <summary>
    /// 建议使用 GetArmyNumByArmyIds 获取 当前卡牌最大出征带兵  因为 以下方式 只能获取 最大带兵
    /// </summary>
    public int GetCardMaxArmyNum(TowerCard card)
    {
        // Combines the card's fighting value with GetExArmyNum, which returns 0 here, so the
        // result equals the card value.
        return card.GetTowerFighting() + GetExArmyNum();
    }
    #endregion

    #region  获取自己部队信息
    public List<TroopsInfo> GetMyTroopsInfo()
    {
        // Returns a new list each call, so callers can iterate it while troops are added or
        // removed.
        return _myTroopsInfo.Values.ToList();
    }

    public bool GetIsMyTroopById(ulong id)
    {
        return _myTroopsInfo.ContainsKey(id);
    }

    /// <summary> 判断 一个集结部队是否是 我的  只有我的 可以被集结 </summary>
    public bool GetIsMyGatherTroopById(ulong id)
    {
        // Matches any own troop that belongs to the given troop id.
        foreach (var p in _myTroopsInfo.Values)
        {
            if (p.BelongToTroopId == id)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the first own troop in help state whose target object id matches, or null; troops
    /// without a target are skipped.
    /// </summary>
    public TroopsInfo GetReinforcementTroopByCityId(ushort objectId)
    {
        foreach (var p in _myTroopsInfo.Values)
        {
            if (p.byTroopState != (byte)PkgCS.TROOP_STATE.TROOP_STATE_HELP)
                continue;
            if (null != p.targetInfo && p.targetInfo.wObjectID == objectId)
            {
                return p;
            }
        }
        return null;
    }
    //根据部队id获取部队详细信息
    public TroopsInfo GetMyTroopsDataByTroopsId(ulong troopId)
    {
        return _myTroopsInfo.ContainsKey(troopId) ? _myTroopsInfo[troopId] : null;
    }

    /// <summary>
    /// Inserts or replaces by TroopId, so a newer record for the same troop overwrites the old one.
    /// </summary>
    public void AddMyTroopInfo(TroopsInfo info)
    {
        if (_myTroopsInfo.ContainsKey(info.TroopId))
            _myTroopsInfo[info.TroopId] = info;
        else
        {
            _myTroopsInfo.Add(info.TroopId, info);
        }
    }

    public void DeleteMyTroopInfo(ulong id)
    {
        if (_myTroopsInfo.ContainsKey(id))
            _myTroopsInfo.Remove(id);
    }

    /// <summary>
    /// Asks the map data for troops of the gather-resource type in the gathering state; gives null
    /// when no map data is loaded.
    /// </summary>
    public List<TroopsInfo> GetAllGetingResTroopsInfo()
    {
        List<TroopsInfo> resTrpsList = null;

        if (null != SLGMapLevel.slgMapData)
        {
            resTrpsList = SLGMapLevel.slgMapData.GetTroopByTypeAndState((byte)TROOP_TYPE.TROOP_TYPE_GETRES, (byte)TROOP_STATE.TROOP_STATE_GETRES);
        }

        return resTrpsList;
    }

    /// <summary>
    /// True when every non-null own troop has its extra info, and also true for an empty table; the
    /// first missing one ends the scan.
    /// </summary>
    public bool allMyTroopsDetailRecv
    {
        get
        {
            bool retb = true;
            foreach (var item in _myTroopsInfo)
            {
                if (null != item.Value && null == item.Value.extInfo)
                {
                    retb = false;
                    break;
                }
            }

            return retb;
        }
    }

    #endregion

    #region 部队信息获取与刷新
    public void RecvTroopsInfoNtf(CSMsgResult result, CSPKG msg)
    {
    }

    /// <summary>
    /// 获取核心城部队信息
    /// 实际上 集结前后的具体信息需要这里获取  下面函数的获取频率要考虑
    /// 不过 下函数没使用 故 先按这里的对待
    /// </summary>
    public void RecvTroopsListInfoNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;

        CSTroopsInfoNtf info = msg.stBody.stCSTroopsInfoNtf;
        PushTroopsListInfo(info.bTroopsCnt, info.astTroopsDataList, info.dwMapUID);
    }

    /// <summary>
    /// Bit flags of the main city's state as last sent by the server.
    /// </summary>
    public byte mainCityState = 0;

    public void RecvMainCityStateNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;

        mainCityState = msg.stBody.stMainCityStateNtf.bState;

        // The fire effect is toggled only in the scene named "cjtest" and only when the main form
        // exists; the state is stored either way.
        if (Application.loadedLevelName == "cjtest" && null != MainForm.Instance)
        {
            // Tests the fire bit of the flags; any other bits set do not affect the result.
            bool burning = (mainCityState & (byte)MAINCITY_STATE.MAINCITY_STATE_FIRE) > 0;
            MainForm.Instance.CityFire(burning);
        }
    }

    public void RecvTroopsDeleteNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
        {
            return;
        }
        var ntfData = msg.stBody.stCSTroopsStateDoneNtf;
        // The troop id is built from the object uid and troop slot the same way as elsewhere, then
        // removed through DeleteTroopInfo.
        DeleteTroopInfo(BaseTroopInfo.MakeTroopId(ntfData.wObjectUID, ntfData.bTroopPos));
    }

    /// <summary> 处理部队行动结果 消息 </summary>
    public void RecvTroopsActionResultNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
        {
            return;
        }
        var ntfData = msg.stBody.stCSTroopsActionResultNtf;
        // Keeps DefeatMonsterLevel as a running maximum, so a lower target level never lowers it.
        if (ntfData.bTargetLevel > Singleton<PlayerGameInfo>.Instance().DefeatMonsterLevel)
        {
            Singleton<PlayerGameInfo>.Instance().DefeatMonsterLevel = ntfData.bTargetLevel;
        }
    }

    /// <summary>
    /// 处理获取到的部队信息列表
    /// </summary>
    public void PushTroopsListInfo(int troopCount, SendTroopsData[] list, ulong mapid)
    {
        if (SLGMapLevel.slgMapData == null)
            ssLogger.LogError("PushTroopsListInfo check SLGMapLevel.slgMapData is NULL ..");

        // Each packet entry becomes a new TroopsInfo; entries whose owning city cannot be resolved
        // are logged and skipped.
        for (int i = 0; i < troopCount; i++)
        {
            TroopsInfo info = new TroopsInfo();
            info.Init(mapid, list[i]);
            if (null != info.cityOwner)
            {
                SLGMapLevel.slgMapData.PushTroopInfo(info);
                ProcessTroopData(info);
            }
            else ssLogger.LogError(" Error Troop Info Can't Find The City Owner __ cityId : " + info.wCityUID);
        }
        // The dark-knight listeners are called once per batch after all troops are processed.
        if (null != OnDarkKnightInfoUpdate)
        {
            OnDarkKnightInfoUpdate();
        }
    }

    /// <summary>
    /// Builds a local-only attacking troop that walks from one city to another for a demo, without
    /// any server message.
    /// </summary>
    public void PushSLGDemoTroopsInfo(ushort atkCityUID,
                                      ushort defCityUID,
                                      ushort time,
                                      Color troopColor,
                                      byte model,
                                      byte index)
    {
        // Gives up silently when there is no map data or either city id is unknown.
        if (SLGMapLevel.slgMapData == null)
            return;

        CityInfo atkCity = SLGMapLevel.slgMapData.GetCityById(atkCityUID);
        if (atkCity == null)
            return;

        CityInfo defCity = SLGMapLevel.slgMapData.GetCityById(defCityUID);
        if (defCity == null)
            return;

        // time is added in seconds to the current server second; a start of 1000 and time 30 give
        // an end of 1030.
        uint startTime = (uint)HeartBeat.Instance.CurrentServerSec;
        uint endTime = startTime + time;

        TroopsInfo info = new TroopsInfo();
        info.wTroopModel = model;
        info.dwOverTime = endTime;
        info.dwStartTime = startTime;
        info.DefaultColor = troopColor;

        PkgCS.PosData startPos = new PkgCS.PosData();
        // Each city's first cell gives its grid coordinate, cast to byte, so the city must have at
        // least one cell.
        startPos.bPosX = (byte)atkCity.cells[0].gridCell.coord.x;
        startPos.bPosY = (byte)atkCity.cells[0].gridCell.coord.y;
        info.stStartPos = startPos;

        PkgCS.PosData overPos = new PkgCS.PosData();
        overPos.bPosX = (byte)defCity.cells[0].gridCell.coord.x;
        overPos.bPosY = (byte)defCity.cells[0].gridCell.coord.y;
        info.stOverPos = overPos;

        info.byTroopState = (byte)PkgCS.TROOP_STATE.TROOP_STATE_ATK;
        info.byTroopProgress = (byte)PkgCS.TROOP_PROGRESS.TROOP_PROGRESS_WALKING;
        info.ullMapUID = SLGMapLevel.slgMapData.mapId;
        info.wCityUID = atkCityUID;
        info.byIndex = index;
        // The id is derived from the attacking city and the given index, so reusing an index for
        // the same city replaces the earlier troop.
        info.TroopId = BaseTroopInfo.MakeTroopId(info.wCityUID, info.byIndex);
        info.extInfo = null;

        info.cityOwner = atkCity;

        if (info.cityOwner == null)
            return;

        SLGMapLevel.slgMapData.PushTroopInfo(info);

        ProcessTroopData(info);
    }

    /// <summary> 处理 TroopInfo 数据 成功后应通知 更新此部队的行军出现 ,主界面 "军"入口数据等  </summary>
    public void ProcessTroopData(TroopsInfo troop)
    {
        if (OnTroopInfoUpdata != null)
            OnTroopInfoUpdata(troop.TroopId);

        // Only troops owned by the player's city and not in the monster state enter the own-troop
        // table.
        if (troop.cityOwner.IsMyCity() && troop.byTroopState != (int)TROOP_STATE.TROOP_STATE_MONSTER)
        {
            AddMyTroopInfo(troop);

            if (OnMyTroopInfoUpdata != null)
                OnMyTroopInfoUpdata(troop.TroopId);
        }
    }

    /// <summary>
    /// Re-arms the expiry timer for a troop: a troop whose end time has passed is removed from the
    /// map right away, otherwise a timer calls DoTroopsStateDone at the end time.
    /// </summary>
    void DealTroopInfo(TroopsInfo troop)
    {
        // Removing the old timer first stops an outdated end time from firing after the troop's
        // time changed.
        TimeHandle.Instance.RemoveTimeHandle(TroopsTimeHandleKey + troop.TroopId);

        if (troop.dwOverTime < HeartBeat.Instance.CurrentServerSec)
        {
            DoTroopsStateDone(troop.TroopId);
        }
        else if (troop.dwOverTime != 0)
        {
            TimeMsgHandle handle = new TimeMsgHandle
            {
                time = troop.dwOverTime,
                msg = troop.TroopId,
                delgt = DoTroopsStateDone,
                key = TroopsTimeHandleKey + troop.TroopId
            };

            TimeHandle.Instance.PushTimeHandle(handle);
        }
    }

    public void DoTroopsStateDone(object data)
    {
        // The argument must be a boxed ulong troop id, as set in the timer's msg; any other type
        // throws on this cast.
        ulong troopId = (ulong)data;
        if (SLGMapLevel.slgMapData != null)
        {
            SLGMapLevel.slgMapData.DeleteTroopInfo(troopId);
        }
    }
    #endregion

    #region 出征请求

    /// <summary>
    /// Sends a march to a map position with the chosen towers; the success tip and callback run
    /// only on a zero result.
    /// </summary>
    public void RequestSendTroops(PkgCS.PosData pos,
                                  List<uint> towerIds,
                                  PkgCS.TROOP_STATE troopState,
                                  sbyte troopPos = 0,
                                  ushort waitTime = 0,
                                  System.Action successCallBack = null)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_SEND_TROOPS_REQ);
        var req = msg.stBody.stCSSendTroopsReq;
        req.stPos = pos;
        req.bTroopType = (byte)troopState;
        req.chTroopPos = troopPos;
        req.wWaitTime = waitTime;
        foreach (uint d in towerIds)
        {
            // Tower ids are narrowed to ushort and written in order while the count field
            // advances, so the count always equals the number written.
            req.TowerIds[req.bTowerCnt++] = (ushort)d;
        }

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (CSMsgResult result, CSPKG rspMsg) =>
        {
            if (result != CSMsgResult.Success || rspMsg == null)
                return;
            var rsp = rspMsg.stBody.stCSSendTroopsRes;
            if (rsp.nResult == 0)
            {
                FloatingTipManager.Instance.PopMsgBox("派遣成功");
                if (successCallBack != null)
                    successCallBack();
            }
        }
        , false);
    }

    #endregion

    /// <summary>
    /// Asks the server for detail of one own troop slot on the current map; nothing is sent without
    /// map data.
    /// </summary>
    public void RequestMyTroopsDetail(byte pos)
    {
        if (null == SLGMapLevel.slgMapData)
            return;

        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_TROOPS_ME_REQ);
        var req = msg.stBody.stCSGetTroopsByMyselfReq;
        req.dwMapUID = SLGMapLevel.slgMapData.mapId;
        req.bTroopIdx = pos;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, MyTroopsDetailRes, false);
    }

    private void MyTroopsDetailRes(CSMsgResult result, CSPKG msg)
    {
        // Replies are also checked by command id, so a reply for another command is ignored.
        if (result != CSMsgResult.Success || msg == null || msg.stHead.dwCmd != (uint)PkgCS.CSCMDID.CS_GET_TROOPS_ME_RES)
            return;

        var ntfData = msg.stBody.stCSGetTroopsByMyselfRes;

        if (SLGMapLevel.slgMapData == null
            || null == SLGMapLevel.slgMapData.MyCity)
            return;

        if (null != ntfData)
        {

        }
    }

    /// <summary>
    /// Plays the named effect at the target cell of a troop that is gathering resources right now;
    /// any other state or progress does nothing.
    /// </summary>
    private void ShowEffect(TroopsInfo myInfo, string name)
    {
        if (myInfo.byTroopState == (byte)PkgCS.TROOP_STATE.TROOP_STATE_GETRES
                && myInfo.byTroopProgress == (byte)PkgCS.TROOP_PROGRESS.TROOP_PROGRESS_DOING)
        {
            var pos = new GridCoord(myInfo.stOverPos.bPosX, myInfo.stOverPos.bPosY);

            if (null == SLGMapLevel.Instance)
                return;
            GridMapControl mapCtrl = SLGMapLevel.Instance.GetMapControl();
            if (null == mapCtrl)
                return;
            FRI_CellItem cell = SLGMapLevel.Instance.GetMapControl().GetCellItem(pos);

            if (null == cell)
                return;

            // Prefers the level node position of the cell's grid data and falls back to the cell's
            // own position.
            Vector3 posVct = Vector3.zero;
            if (cell != null && null != cell.gridData)
                posVct = cell.gridData.GetPositionLevelNode();
            else if (null != cell)
                posVct = cell.GetCellPosition();

            SingletonObj<LevelMgr>.Get().DoEffect(name, name,
                                         posVct,
                                         float.MaxValue, 1f);
        }
    }

    /// <summary>
    /// Removes a troop from the map first, then tells all listeners, then also updates the
    /// own-troop table and its listeners if it was one of ours.
    /// </summary>
    private void DeleteTroopInfo(ulong troopId)
    {
        if (SLGMapLevel.slgMapData != null)
            SLGMapLevel.slgMapData.DeleteMarchAndData(troopId);

        if (OnTroopInfoUpdata != null)
        {
            OnTroopInfoUpdata(troopId);
        }

        if (GetIsMyTroopById(troopId))
        {
            DeleteMyTroopInfo(troopId);
            if (OnMyTroopInfoUpdata != null)
            {
                OnMyTroopInfoUpdata(troopId);
            }
        }
    }
    #region 出征部队数量及相关检查方法

    /// <summary> 获取玩家最大出征部队数量 </summary>
    /// <returns> 获取的部队数量 </returns>
    public int GetMaxArmyTeamNum()
    {
        // Base limit from global config, plus the VIP bonus for the current VIP level when one is
        // configured.
        int retNum = ResDataSingleton<GlobalDataManager>.Instance().ResData.wArmyTeamNum;
        RESINFO.VIPAdd vipAdd = ResDataSingleton<VipDataManager>.Instance().getVipAddByLv(PlayerVipInfo.CurrentVipLv);
        if (vipAdd != null)
        {
            retNum += vipAdd.nTroopsLimitAdd;
        }
        int vip;
        int skill;
        SingleObj<CollegeMgr>.Inst.GetArmyTeamPlus(out vip, out skill);
        retNum += vip;
        // The college skill bonus scales the sum as a fraction of FixRatio and is floored; a sum
        // of 4 with a skill equal to half of FixRatio gives floor(4 * 1.5) = 6.
        retNum = Mathf.FloorToInt(retNum * (1f + skill * 1f / VDMath.FixRatio));
        return retNum;
    }

    public bool CanSendMoreTroop(bool showTip)
    {
        // Counts every own troop, whatever its state, against the limit.
        var total = _myTroopsInfo.Count;
        int troopNum = GetMaxArmyTeamNum();
        if (troopNum > total)
            return true;

        if (showTip)
        {
            string msg;
            var nextAddNumVip = ResDataSingleton<VipDataManager>.Instance().GetCanAddArmyTeamNumVipLevel();
            var nextAddNumSkill = SingleObj<CollegeMgr>.Inst.GetCanAddArmyTeamNumSkill();

            // Picks the tip by which upgrade paths remain: both VIP and research, VIP only,
            // research only, or neither.
            if (nextAddNumVip > 0 && nextAddNumSkill != 0)
            {
                msg = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前只能出征{0}支部队，激活VIP{1}以上的VIP，或在学院研究更高级的军团作战可以增加一支出征部队！"),
                    troopNum, nextAddNumVip);
                MessageBoxManager.Instance.PopMsgBox("", msg,
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("查看VIP"), delegate(MessageBox box)
                    {
                        LinkToVipLevel(nextAddNumVip);

                    }, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("前往研究"), delegate(MessageBox box)
                    {
                        LinkToCollege(nextAddNumSkill);

                    });
            }
            else if (nextAddNumVip > 0)
            {
                msg = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前只能出征{0}支部队，激活VIP{1}以上的VIP"),
                    troopNum, nextAddNumVip);
                MessageBoxManager.Instance.PopMsgBox("", msg,
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("查看VIP"), delegate(MessageBox box)
                    {
                        LinkToVipLevel(nextAddNumVip);

                    });
            }
            else if (nextAddNumSkill != 0)
            {
                msg = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("在学院研究更高级的军团作战可以增加一支出征部队！"),
                    troopNum, nextAddNumVip);
                MessageBoxManager.Instance.PopMsgBox("", msg,
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("前往研究"), delegate(MessageBox box)
                    {
                        LinkToCollege(nextAddNumSkill);
                    });
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(string.Format("当前只能出征{0}支部队", troopNum));
            }
        }
        return false;

    }
    /// <summary>
    /// Opens the college view focused on the given skill id.
    /// </summary>
    private void LinkToCollege(uint showSkill)
    {
        ResDataSingleton<TaskDataManager>.Instance().LinkToCollege(showSkill);
    }
    private void LinkToVipLevel(int vipLevel)
    {
        // The VIP form is pushed before use so its Instance exists when the level is shown.
        MonoSingleton<FormManager>.Instance().PushForm("VipForm", true);
        VipForm.Instance.ShowVipLevel(vipLevel, true);
    }


    #endregion
    #region  从卡牌道具中获取部队信息

    /// <summary> 获取部队的行动时间 </summary>
    /// <returns></returns>
    public float GetPosDistance(SLGGOInfo goInfo1, SLGGOInfo goInfo2)
    {
        // Uses each object's first cell as its position.
        FRI_CellItem cell1 = goInfo1.cells[0];
        FRI_CellItem cell2 = goInfo2.cells[0];
        Vector2 vec1 = new Vector2(cell1.gridCell.coord.x, cell1.gridCell.coord.y);
        Vector2 vec2 = new Vector2(cell2.gridCell.coord.x, cell2.gridCell.coord.y);
        return GetPosDistance(vec1, vec2);
    }

    public float GetPosDistance(PosData pos1, PosData pos2)
    {
        Vector2 vec1 = new Vector2(pos1.bPosX, pos1.bPosY);
        Vector2 vec2 = new Vector2(pos2.bPosX, pos2.bPosY);
        return GetPosDistance(vec1, vec2);
    }

    public float GetPosDistance(Vector2 vec1, Vector2 vec2)
    {
        float dis = (vec2 - vec1).magnitude;
        // Maps grid distance to a travel value with a quadratic curve; from (0,0) to (3,4) the
        // distance is 5, giving -20 + 375 - 9 = 346.
        return -20 + 75 * dis - 0.36f * Mathf.Pow(dis, 2);
    }

    /// <summary> 根据部队数据获取 部队模型信息 </summary>
    /// <param name="troopdata"> 出征行动的拆解部队 </param>
    /// <returns></returns>
    public List<ArmyMeshInfo> GetArmyMeshInfoByTroopsData(TroopsInfo troopdata)
    {
        List<ArmyMeshInfo> infos = new List<ArmyMeshInfo>();

        // Each bit of the mask selects a model; a null troop gets bits 0 to 7 set, which shows all
        // eight basic models.
        ushort modelMask = 0;
        if (null == troopdata)
        {
            for (ushort i = 0; i < 8; i++)
            {
                modelMask |= (ushort)(1 << i);
            }
        }
        else modelMask = troopdata.wTroopModel;

        // Bit 10 adds config 10 on top of whatever the other bits choose.
        if ((modelMask & (1 << 10)) > 0)
        {
            PushArmyMeshInfo(10, ref infos);
        }
        // Bit 9 selects config 9 in place of the per-bit loop; otherwise each set bit i from 0 to
        // 7 adds config i + 1, so a mask of 5 gives configs 1 and 3.
        if ((modelMask & (1 << 9)) > 0)
        {
            PushArmyMeshInfo(9, ref infos);
        }
        else
        {
            for (ushort i = 0; i < 8; i++)
            {
                if ((modelMask & (ushort)(1 << i)) > 0)
                {
                    PushArmyMeshInfo((ushort)(i + 1), ref infos);
                }
            }
        }

        return infos;
    }

    /// <summary> 根据模型举例index的种类选用相应模型 </summary>
    /// <param name="waveId"></param>
    /// <returns></returns>
    public List<ArmyMeshInfo> GetPortalArmyMeshInfoByModelIndex(uint waveId)
    {
        List<ArmyMeshInfo> infos = new List<ArmyMeshInfo>();
        // The wave id is used directly as the army config id, so an id without a config gives an
        // empty list.
        PushArmyMeshInfo((ushort)waveId, ref infos);
        return infos;
    }
    /// <summary> 依据模型的 索引获取 对应的 模型长宽等信息 </summary>
    /// <param name="id"> 传进来的模型索引 </param>
    /// <param name="infos"> 传进来被修改的INFOS 里面存在模型相关信息 </param>
    /// <returns></returns>
    public void PushArmyMeshInfo(ushort id, ref List<ArmyMeshInfo> infos)
    {
        // Ids without an army config are skipped and add nothing to the list.
        RESINFO.ArmyConfig cfg = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(id);
        if (null != cfg)
        {
            ArmyMeshInfo info = new ArmyMeshInfo()
            {
                MeshName = StringUtility.UTF8BytesToString(cfg.szMeshName),
                MeshNum = cfg.bArmyNumOneLine,
                MeshSize = cfg.wMeshSize
            };
            infos.Add(info);
        }
    }
    #endregion

    #region 召回部队相关
    /// <summary> 部队返回请求(call back) 已知 部队 ID 时候 </summary>
    public void RequestTroopBack(ulong troopid)
    {
        // Only own troops with a stored record can be recalled; otherwise nothing happens.
        if (null == SLGMapLevel.slgMapData)
            return;
        if (!GetIsMyTroopById(troopid))
            return;

        TroopsInfo data = GetMyTroopsDataByTroopsId(troopid);
        if (null == data)
            return;


        RequestTroopBack((PkgCS.TROOP_STATE)data.byTroopState, (PkgCS.TROOP_PROGRESS)data.byTroopProgress, PkgCS.eComeBackType.eComeBackType_Me,
                            data.wCityUID, data.byIndex);
    }
    /// <summary> 部队返回请求(call back) 已知部队具体信息时候 </summary>
    public void RequestTroopBack(PkgCS.TROOP_STATE state, PkgCS.TROOP_PROGRESS progress, PkgCS.eComeBackType type, ushort cityUid, byte troopIndex, System.Action successBack = null)
    {
        string confirmText = null;
        // The confirmation text depends on state and progress in this order: gathering resources,
        // helping, or rallying while in progress, then any troop still waiting to start.
        if (state == TROOP_STATE.TROOP_STATE_GETRES && progress == TROOP_PROGRESS.TROOP_PROGRESS_DOING)
            confirmText = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("部队正在采集，是否确认返回?");
        else if (state == TROOP_STATE.TROOP_STATE_HELP && progress == TROOP_PROGRESS.TROOP_PROGRESS_DOING)
            confirmText = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确认返回这支援助部队吗?");
        else if (state == TROOP_STATE.TROOP_STATE_GATHER && progress == TROOP_PROGRESS.TROOP_PROGRESS_DOING)
            confirmText = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确认返回这支集结部队吗?");
        else if (progress == PkgCS.TROOP_PROGRESS.TROOP_PROGRESS_TODO)
            confirmText = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认返回?");

        // Any other state and progress pair, such as a marching troop, gets no text and so no
        // recall request.
        if (string.IsNullOrEmpty(confirmText))
            return;
        MessageBoxManager.Instance.PopMsgBox("", confirmText, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                             ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), delegate(MessageBox box)
                {
                    // The request is built only after the player confirms, so cancelling sends
                    // nothing.
                    CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_TROOPS_COME_BACK_REQ);
                    var req = msg.stBody.stCSTroopsComeBackReq;
                    req.bBackType = (byte)type;
                    req.wMapObjID = cityUid;
                    req.bTroopPos = troopIndex;
                    MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, (CSMsgResult result, CSPKG rsgMsg) =>
                    {
                        if (result == CSMsgResult.Success && rsgMsg != null)
                        {
                            var rsp = rsgMsg.stBody.stCSTroopsComeBackRes;
                            if (rsp.wResult == 0)
                            {
                                // The caller's callback runs before the success tip is shown, and
                                // only on a zero result.
                                if (successBack != null)
                                    successBack();
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("遣返成功"));
                            }
                        }
                    });
                });
    }
    #endregion

    #region buff 获取

    public void RecvTroopsBuffInfoNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;

        var body = msg.stBody.stTroopBufNtf;
        // Each notice replaces the previous buff list instead of merging with it.
        _troopsBuff.Clear();
        for (int i = 0; i < body.bTroopBufCnt; i++)
        {
            _troopsBuff.Add(body.astTroopBuf[i]);
        }
    }

    public TroopBuf GetTroopBufByItemFunc(ITEM_FUNC_TYPE funType)
    {
        // Returns the first buff whose type equals the item function type, or null.
        foreach (var troopBuf in _troopsBuff)
        {
            if (troopBuf.wBufType == (ushort)funType)
                return troopBuf;
        }
        return null;
    }
    #endregion

    #region 军队列表选择界面显示

    public void OpenArmySelectForm(SLGGOInfo slggo,
                                   System.Action<List<uint>, TROOP_STATE, int> callBack,
                                   PkgCS.TROOP_STATE state, byte maxSelectNum = 0)
    {
        // The form is pushed first so WarSelectTowerForm.Instance is available for the calls
        // below.
        MonoSingleton<FormManager>.Instance().PushForm("WarSelectTowerForm", true);
        // Distance runs from the player's own city to the target object and needs the map data and
        // own city to be loaded.
        var dis = GetPosDistance(SLGMapLevel.slgMapData.MyCity, slggo);

        WarSelectTowerForm.Instance.SetAtkInfo(dis, callBack, state,
            slggo.wObjectID, 0);
        switch (state)
        {
            case TROOP_STATE.TROOP_STATE_GETRES:
                SlgResInfo resInfo = slggo as SlgResInfo;
                // For resource targets the remaining amount and the first configured resource type
                // are passed on; other object types are left as set above.
                if (resInfo != null)
                    WarSelectTowerForm.Instance.SelectTowerToGetRes(resInfo.LastResNum, (ITEM_TYPE)resInfo.config.astBattleRes[0].chResType);
                break;
            case TROOP_STATE.TROOP_STATE_HELP:
                CityInfo cityInfo = slggo as CityInfo;
                if (cityInfo != null)
                    WarSelectTowerForm.Instance.SetReinforcementInfo(maxSelectNum, cityInfo.playerName);
                break;
            default:
                break;
        }

    }

    public void OpenArmySelectFormForGather(PkgCS.PosData targetPos,
        ushort objectID,
        ushort troopPos,
        System.Action<List<uint>, TROOP_STATE, int> callBack,
        PkgCS.TROOP_STATE state, byte maxSelectNum = 0)
    {
        MonoSingleton<FormManager>.Instance().PushForm("WarSelectTowerForm", true);

        // Rally distance is measured from the current map position, not from the player's city.
        var dis = GetPosDistance(SLGMapLevel.NowMapPos, targetPos);

        WarSelectTowerForm.Instance.SetAtkInfo(dis, callBack, state,
            objectID, troopPos);

        switch (state)
        {
            case TROOP_STATE.TROOP_STATE_GATHER:
                WarSelectTowerForm.Instance.SetMaxSelectNum(maxSelectNum);
                break;
            default:
                break;
        }
    }
    #endregion

    #region 全局部队状态

    /// <summary>
    /// Troop records for all of the player's troops across maps, keyed by troop id.
    /// </summary>
    Dictionary<ulong, MyTroopsInfo> _myGlobalTroopsInfo = new Dictionary<ulong, MyTroopsInfo>();

    public void OnRcvGlobalTroopsInfo(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
            return;
        var body = msg.stBody.stCSGetTroopsNtf;

        ssLogger.Log("recv myGlobal Troops info cnt=" + body.bTroopsCnt);

        for (int i = 0; i < body.bTroopsCnt; i++)
        {
            var data = body.astCSTroopsNtfData[i];

            MyTroopsInfo info = new MyTroopsInfo();
            info.Init(data.dwMapUID, data.stTroopsDataList);

            ssLogger.Log("myGlobal troops info mapId:" + data.dwMapUID + "  index:" + data.stTroopsDataList.bIndex);

            // A finished troop is destroyed and removed; any other progress has its detail
            // attached and is inserted or replaced, so duplicates in one notice end with the last
            // entry.
            if (info.byTroopProgress == (byte)PkgCS.TROOP_PROGRESS.TROOP_PROGRESS_DONE)
            {
                if (_myGlobalTroopsInfo.ContainsKey(info.TroopId))
                {
                    _myGlobalTroopsInfo[info.TroopId].Destory();
                    _myGlobalTroopsInfo.Remove(info.TroopId);
                }
            }
            else
            {
                info.PushExtInfo(data.stTroopsDataListDetail);
                _myGlobalTroopsInfo[info.TroopId] = info;
            }
        }
    }

    public void ResolveTroopInfo(ulong newsId, out uint mapId, out ushort cityUid,
        out ushort troopPos)
    {
        // Splits a news id into bit fields: high 32 bits are the map id, the next 16 the city uid,
        // the low 16 the troop slot; 0x0000000A00030002 gives map 10, city 3, slot 2.
        mapId = (uint)(newsId >> 32);
        cityUid = (ushort)(newsId >> 16 & ushort.MaxValue);
        troopPos = (ushort)(newsId & ushort.MaxValue);
    }

    /// <summary> 审查当前卡牌轴的部队id </summary>
    /// <param name="card"></param>
    public void InitTroopsId(CardBase card)
    {
        // Every global troop whose tower list holds the card's resource id sets the card's
        // TroopsId; if several match, the last one scanned wins.
        foreach (var item in _myGlobalTroopsInfo.Values)
        {
            foreach (var towerId in item.extInfo.TowerIds)
            {
                if (card.ResID == towerId)
                    card.TroopsId = item.TroopId;
            }
        }
    }
    #endregion

}
