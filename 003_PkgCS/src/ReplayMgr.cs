/*
 * Records and plays back a two-sided PVP battle. A header holds the map id and two camps with
 * their tower cards, and playback puts the logged-in player in camps[0]. The data holds the action
 * messages in order plus the final battle report. Server playback runs GetReplayListFromServer;
 * the list response requests the first replay's data, and the data response rebuilds header and
 * actions and calls Replay to load the level. DispatchAllMsg turns the header into tower cards,
 * feeds each action to PVPLevel, schedules the end event at the recorded frame and opens the fight
 * form.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using PkgCS;
using Assets.Scripts.Info;

public class ReplayMgr : Assets.Scripts.Common.MonoSingleton<ReplayMgr>
{
    // 存档数据
    private ReplayData nowReplayData = new ReplayData();

    // 存档头
    private ReplayHead nowReplayHead = new ReplayHead();

    // 存档列表 
    private List<ReplayHead> replayHeads = new List<ReplayHead>(); 

    public bool bReplay = false;

    //--------------------以下是当前游戏玩法的存储
    public void Reset()
    {
        // Reset must run before PushHeader, since PushHeader appends camps and the rest of the
        // class reads them at indices 0 and 1.
        nowReplayData.Clear();
        nowReplayHead.Clear();

        replayHeads.Clear();
    }

    // 设置地图ID
    public void SetMapId(ushort mapId)
    {
        nowReplayHead.dwResID = mapId;
    }

    // 添加我方头文件
    public void PushMyCard(TowerCard card)
    {
        ReplayCardInfo cardInfo = new ReplayCardInfo();
        cardInfo.towerId = card.GetTowerId();
        cardInfo.towerStartLevel = card.StarLevel;

        // Requires PushHeader first; index 0 is the local camp and index 1 the enemy.
        nowReplayHead.camps[0].astTowerInfo.Add(cardInfo);
    }

    public void PushEnemyCard(TowerCard card)
    {
        ReplayCardInfo cardInfo = new ReplayCardInfo();
        cardInfo.towerId = card.GetTowerId();
        cardInfo.towerStartLevel = card.StarLevel;

        nowReplayHead.camps[1].astTowerInfo.Add(cardInfo);
    }

    // 添加头文件
    public void PushHeader(string sznamea,string sznameb,ushort mapid)
    {
        // The sequence is set to a fixed 10000, and the map id here replaces any value from
        // SetMapId.
        nowReplayHead.ullSequence = 10000;

        nowReplayHead.dwResID = mapid;

        ReplayCampInfo camp1 = new ReplayCampInfo();
        camp1.szOpenId = sznamea;
        nowReplayHead.camps.Add(camp1);

        ReplayCampInfo camp2 = new ReplayCampInfo();
        camp2.szOpenId = sznameb;
        nowReplayHead.camps.Add(camp2);
    }
    
    // 添加动作
    public void PushAction(CSRTPvpActionNtf action)
    {
        nowReplayData.replayActions.Add(action);
    }

    // 添加一局结束回调
    public void PushAction(CSRTPvpBtlReportNtf fightend)
    {
        FightEndInfo fightEndInfo = nowReplayData.fightEndInfo;
        // The effect time is in milliseconds; for example, 90000 becomes 90 seconds before
        // conversion to a frame number, which DispatchFightEnd uses as the delay for the end
        // event.
        fightEndInfo.endFrame = Const.secondToFrame(fightend.ullEffecttime / 1000.0f);
        fightEndInfo.endEvent = fightend;
    }

    // 创建一张满状态的卡牌
    private TowerCard CreateMaxTower(uint id, uint starLevel)
    {
        // Builds card data from the tower id and star level and casts the created card to
        // TowerCard; DispatchAllMsg then passes it to CardPack.SetTowerEquipAttrMax.
        CardItem equipData = CardCreator.BuildCardData(1, id, 1, starLevel);
        return (TowerCard)CardCreator.CreateCard(equipData);
    }

    // 分发此次所有动作事件
    public void DispatchAllMsg()
    {
        if (null == CurrentLevelInfo.PVPTowerCards)
            CurrentLevelInfo.PVPTowerCards = new Dictionary<uint, TowerCard>();

        if (null == CurrentLevelInfo.PVPTowerCardsMy)
            CurrentLevelInfo.PVPTowerCardsMy = new Dictionary<uint, TowerCard>();

        // Both dictionaries are emptied so they hold only this replay's towers; Dictionary.Add
        // throws if a camp lists the same tower id twice.
        CurrentLevelInfo.PVPTowerCards.Clear();
        CurrentLevelInfo.PVPTowerCardsMy.Clear();

        // 分发Case信息
        CurrentLevelInfo.PvpMatchInfoMe = new CSRTPvpPlayerInfo();
        // Camp 0 becomes the local player and camp 1 the opponent, matching the order set when the
        // data arrived.
        CurrentLevelInfo.PvpMatchInfoMe.szOpenid = StringUtility.StringToUTF8Bytes(nowReplayHead.camps[0].szOpenId);

        CurrentLevelInfo.PvpMatchInfoOther = new CSRTPvpPlayerInfo();
        CurrentLevelInfo.PvpMatchInfoOther.szOpenid = StringUtility.StringToUTF8Bytes(nowReplayHead.camps[1].szOpenId);

        // 分发塔信息
        foreach (ReplayCardInfo cardInfo in nowReplayHead.camps[0].astTowerInfo)
        {
            TowerCard towerCard = CreateMaxTower(cardInfo.towerId, cardInfo.towerStartLevel);
            CardPack.SetTowerEquipAttrMax(towerCard);

            CurrentLevelInfo.PVPTowerCardsMy.Add(cardInfo.towerId, towerCard);
        }

        foreach (ReplayCardInfo cardInfo in nowReplayHead.camps[1].astTowerInfo)
        {
            TowerCard towerCard = CreateMaxTower(cardInfo.towerId, cardInfo.towerStartLevel);
            CardPack.SetTowerEquipAttrMax(towerCard);

            CurrentLevelInfo.PVPTowerCards.Add(cardInfo.towerId, towerCard);
        }

        // 分发用户的操作事件
        foreach (CSRTPvpActionNtf actoin in nowReplayData.replayActions)
        {
            // Actions are replayed in the order they were recorded.
            PVPLevel.DoPvpAction(actoin);
        }

        DispatchFightEnd();

        // Level frame counters go back to zero and server time is turned off before the fight form
        // is opened.
        SingletonObj<LevelMgr>.Get().nowLevelFrame = 0;
        SingletonObj<LevelMgr>.Get().serverLevelFrame = 0;

        FormManager.Instance().ClearAllForms();

        SingletonObj<LevelMgr>.Get().userServerTime = false;

        LevelInfoCenter.Instance().initPvpFightForm();

        FormManager.Instance().PushForm("PvpVsFightForm", true);
    }

    // 分发战斗结束
    private void DispatchFightEnd()
    {
        FightResult result;

        // Requires that PushAction has stored a battle report.
        CSRTPvpBtlReportNtf fightendMsg = nowReplayData.fightEndInfo.endEvent;

        string winnerOpenId = StringUtility.UTF8BytesToString(fightendMsg.szWinneropenid);

        // An empty winner id is a draw, the logged-in id a win, and any other id a loss.
        if (winnerOpenId.Equals(""))
        {
            result = FightResult.Result_Draw;
        }
        else if (winnerOpenId.Equals(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            result = FightResult.Result_Success;
        }
        else
        {
            result = FightResult.Result_Failure;
        }

        // Takes the score of the side whose id matches the login: score[0] when aszOpenid[0] is
        // the login, otherwise score[1]. changeScore is the difference from the current PVP score;
        // for example, 1520 against 1500 gives +20.
        int score = fightendMsg.score[0];

        string openId = StringUtility.UTF8BytesToString(fightendMsg.aszOpenid[0]);
        if (!openId.Equals(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            score = fightendMsg.score[1];
        }

        PVPLevelSelf pvpLevelSelf = (PVPLevelSelf)LevelInfoCenter.Instance().levelHandle;
        if (pvpLevelSelf != null)
        {
            PvpLevelEndEvent levelEndEvent = new PvpLevelEndEvent();

            levelEndEvent.isPvpModel = true;
            levelEndEvent.Result = result;
            levelEndEvent.changeScore = score - PvpManager.Instance().pvpScore;

            // The end event is held back until the recorded end frame.
            MonoSingleton<VD>.Instance().Processor.gameEventManager.DispatchDelayAction(levelEndEvent, nowReplayData.fightEndInfo.endFrame);
        }
    }

    public void Begin()
    {
        // 开始分发消息
        SingletonObj<GameEventMgr>.Get().Start = true;

        // 设置游戏速度
        Time.timeScale = 1.0f;

        FormManager.Instance().ClearAllForms();

        LevelInfoCenter.Instance().initPvpFightForm();
    }

    public void Replay()
    {
        // An endFrame of 0 means no end report was stored, or it had zero effect time, so no level
        // is loaded.
        if (nowReplayData.fightEndInfo.endFrame == 0)
            ssLogger.LogError(" No Action  fightEndInfo.endFrame Less 0");
        else
        {
            CurrentLevelInfo.SetCurrentLevel((ushort)nowReplayHead.dwResID, null);

            // Sets the recorded map as the current level and enters it in 3D behind LoadingForm.
            MonoSingleton<GamePlayState>.Instance().Enter3DLevel(true, "LoadingForm");
        }
    }

    public void GetReplayListFromServer()
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_VEDIO_GET_BRIEF_REQ);

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, ResponeReplayListFromServer);
    }

    void ResponeReplayListFromServer(CSMsgResult result, CSPKG msg)
    {
        // The list is cleared even when the request failed, so a failed response leaves no briefs
        // to match.
        replayHeads.Clear();

        if (result == CSMsgResult.NoError)
        {
            CSGetVedioBriefRes getVedioBriefRes = msg.stBody.stCSGetVedioBriefRes;

            for (int i = 0; i < getVedioBriefRes.wCnt; ++i)
            {
                CSDT_VEDIO_BRIEF_INFO briefInfo = getVedioBriefRes.astVedioList[i];

                ReplayHead replayHead = new ReplayHead();

                // The map id is fixed at 4 for every brief.
                replayHead.dwResID = 4;
                replayHead.ullSequence = briefInfo.ullSequence;
                replayHead.dwFightTime = briefInfo.dwFightTime;
                replayHead.bGameMode = briefInfo.stBrief.bGameMode;


                // Exactly two camps are read, each with bCnt tower entries kept as id and star
                // level.
                for (int j = 0; j < 2; ++j)
                {
                    ReplayCampInfo campinfo = new ReplayCampInfo();
                    COMDT_CAMP_INFO campinfoFromServer = briefInfo.stBrief.astCampInfo[j];
                    campinfo.szOpenId = StringUtility.UTF8BytesToString(campinfoFromServer.szOpenId);

                    for (int k = 0; k < campinfoFromServer.bCnt; ++k)
                    {
                        ReplayCardInfo cardInfo = new ReplayCardInfo();
                        cardInfo.towerId = campinfoFromServer.astTowerInfo[k].stBaseInfo.wID;
                        cardInfo.towerStartLevel = campinfoFromServer.astTowerInfo[k].stBaseInfo.bStar;

                        campinfo.astTowerInfo.Add(cardInfo);
                    }

                    replayHead.camps.Add(campinfo);
                }

                replayHeads.Add(replayHead);
            }

            // Only the first brief's data is requested, and its arrival starts playback.
            if (replayHeads.Count > 0)
                GetReplayDataFromServer(replayHeads[0].ullSequence);
        }
    }

    public void GetReplayDataFromServer(ulong replayid)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_VEDIO_GET_DATA_REQ);

        CSGetVedioDataReq getVedioDataReq = msg.stBody.stCSGetVedioDataReq;
        getVedioDataReq.ullSequence = replayid;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg,ResponeReplayDataFromServer);
    }

    void ResponeReplayDataFromServer(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError)
        {
            CSGetVedioDataRes getVedioDataRes = msg.stBody.stCSGetVedioDataRes;

            // Data for a sequence that is not in the current list is ignored.
            ReplayHead pReplayHead = FindReplayHeadById(getVedioDataRes.ullSequence);

            if (null == pReplayHead)
                return;

            ReplayCampInfo myReplayCampInfo = pReplayHead.camps[0];
            ReplayCampInfo enemyReplayCampInfo = pReplayHead.camps[1];

            string myOpenId = myReplayCampInfo.szOpenId;
            string enemyOpenId = enemyReplayCampInfo.szOpenId;

            // Swaps the camps whenever camp 0 is not the logged-in player, so the logged-in
            // player, when present, ends up in camp 0.
            if (myOpenId != MonoSingleton<SSNetwork>.Instance().LoginOpenID)
            {
                myReplayCampInfo = pReplayHead.camps[1];
                enemyReplayCampInfo = pReplayHead.camps[0];

                myOpenId = myReplayCampInfo.szOpenId;
                enemyOpenId = enemyReplayCampInfo.szOpenId;
            }    

            // 构造回放头文件
            PushHeader(myOpenId, enemyOpenId, (ushort)pReplayHead.dwResID);

            // PushHeader appended two new camps holding only ids. Replacing them with the server
            // camps brings in the tower lists, which assumes the header had no camps before.
            nowReplayHead.camps[0] = myReplayCampInfo;
            nowReplayHead.camps[1] = enemyReplayCampInfo;

            int vedioLen = getVedioDataRes.stVedio.wCnt;

            // 分发动作
            for (int i = 0; i < vedioLen-1; ++i)
            {
                // 反序列化数据

                CSRTPvpActionNtf msgAction = new CSRTPvpActionNtf();

                // Every entry except the last is an action message, unpacked from its bytes and
                // length with the current protocol version.
                tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref getVedioDataRes.stVedio.astVedio[i].szData, getVedioDataRes.stVedio.astVedio[i].wLen);
                var ret = msgAction.unpack(ref srcBuf, CSPKG.CURRVERSION);

                PushAction(msgAction);
            }

            // 最后一个数据是战斗结束数据
            CSRTPvpBtlReportNtf msgEnd = new CSRTPvpBtlReportNtf();
            // The last entry is unpacked as the battle report and stored as the end event.
            tsf4g_tdr_csharp.TdrReadBuf srcBufEnd = new tsf4g_tdr_csharp.TdrReadBuf(ref getVedioDataRes.stVedio.astVedio[vedioLen-1].szData, getVedioDataRes.stVedio.astVedio[vedioLen - 1].wLen);
            var retEnd = msgEnd.unpack(ref srcBufEnd, CSPKG.CURRVERSION);

            PushAction(msgEnd);

            // 开始回放
            Replay();
        }
    }

    ReplayHead FindReplayHeadById(ulong replayid)
    {
        // Linear search; the first head with a matching sequence is returned.
        foreach (ReplayHead replayHead in replayHeads)
        {
            // 如果找到了一样的replayid
            if (replayHead.ullSequence == replayid)
                return replayHead;
        }

        return null;
    }
}
