/*
 * Shared base for both sides of a PvP match. It builds the scene's wall and heart monsters, turns
 * server notifications into level events, and leaves the five server-driven actions to subclasses.
 * Static handlers receive the begin, end and action packets. DoPvpAction turns each action into a
 * delayed event and sends it to gameEventManager for the logged-in player's own actions or to
 * gameEventManagerExt for the opponent's, so the level listening on that manager applies it. A
 * subclass must set gameEventManager before calling RegPvpEvent, and must call UnRegPvpEvent
 * before dropping it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using Assets.Scripts.Info;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Framework.ResDataModule;

///展示战的的基类
public abstract class PVPLevel: NormalLevel
{
    /// <summary>
    /// The offset becomes BaseOffset, which InitBuildPoints adds before building scene object
    /// names, so each subclass looks up its own range of points.
    /// </summary>
    public PVPLevel(int offset) : base(offset)
    {

    }

    //监听关卡事件
    protected void RegPvpEvent()
    {
        // Each handler is abstract, so what these events do depends on the side. The same five
        // event and delegate pairs are removed in UnRegPvpEvent, and the two lists must stay in
        // step.
        gameEventManager.RegisterEventListener(GameEventType.NormalTowerBuildServer, OnTowerBuildServer);
        gameEventManager.RegisterEventListener(GameEventType.NormalLearnSkillServer, OnLearnSkillServer);
        gameEventManager.RegisterEventListener(GameEventType.SetSummonFlagPosServer, SetSummonFlagPosServer);
        gameEventManager.RegisterEventListener(GameEventType.SetCallMonsterServer, SetCallMonsterServer);
        gameEventManager.RegisterEventListener(GameEventType.SetBigSkillServer, SetBigSkillServer);
    }

    protected void UnRegPvpEvent()
    {
        // Guard, because the level is cleared once before its first RegisterEvent sets the manager.
        if (null == gameEventManager) return;
        gameEventManager.UnregisterEventListener(GameEventType.NormalTowerBuildServer, OnTowerBuildServer);
        gameEventManager.UnregisterEventListener(GameEventType.NormalLearnSkillServer, OnLearnSkillServer);
        gameEventManager.UnregisterEventListener(GameEventType.SetSummonFlagPosServer, SetSummonFlagPosServer);
        gameEventManager.UnregisterEventListener(GameEventType.SetCallMonsterServer, SetCallMonsterServer);
        gameEventManager.UnregisterEventListener(GameEventType.SetBigSkillServer, SetBigSkillServer);
    }

    protected abstract void OnTowerBuildServer(GameEventBase evt); 
    protected abstract void OnLearnSkillServer(GameEventBase evt); 
    protected abstract void SetSummonFlagPosServer(GameEventBase evt);
    protected abstract void SetCallMonsterServer(GameEventBase evt);
    protected abstract void SetBigSkillServer(GameEventBase evt);

    /// <summary>
    /// Level info is set up first, then the scene points, and only then is the FSM started in
    /// FSMS_InitPvpLevel. An override of InitLevelInfo can ignore the true passed here, as
    /// PVPLevelEnemy does.
    /// </summary>
    public override void InitFSM()
    {
        InitLevelInfo(true);
        InitScenePoints();
        InitFSM(FSMS_InitPvpLevel.Instance);
    }

    /// <summary>
    /// Handles the match-start packet. A failed result or empty packet is ignored. Otherwise both
    /// the local and the server frame counters are set to 0, every open form is cleared, and the
    /// PvP fight screen is prepared and pushed.
    /// </summary>
    public static void PVPBeginNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (CSMsgResult.Normal != result || null == msg)
            return;

        SingletonObj<LevelMgr>.Get().nowLevelFrame = 0;
        SingletonObj<LevelMgr>.Get().serverLevelFrame = 0;

        //展示对战界面
        MonoSingleton<FormManager>.Instance().ClearAllForms();
        LevelInfoCenter.Instance().initPvpFightForm();
        MonoSingleton<FormManager>.Instance().PushForm("PvpVsFightForm", true);
    }
    
    /// <summary>
    /// Adds the wall blockers after the base scene points. An override of InitBuildPoints changes
    /// only this second step.
    /// </summary>
    protected override void InitScenePoints()
    {
        base.InitScenePoints();
        InitBuildPoints();
    }

    //初始化城墙阻挡点
    protected virtual void InitBuildPoints()
    {
        // Checks MaxEndNum names starting one past BaseOffset. With BaseOffset 1000 it looks for
        // BuildPointName followed by 1001, 1002 and so on. Missing objects are skipped, so a scene
        // may define fewer points.
        for (int idx = BaseOffset; idx < BaseOffset + Const.MaxEndNum; ++idx)
        {
            GameObject build = Util.FindObj(SAConst.BuildPointName + (idx + 1));
            if (null != build)
            {
                CreateWallMonster(build.transform.position);
            }
        }
    }

    /// <summary>
    /// Creates the heart monster from the first entry of the HeartMonsterId call group at level 1,
    /// or returns null when that id is 0. Its speed is forced to 0 so it stays at vpos. Its
    /// starting Hp is stored for the threshold in OnHeartHpChange. CanChangeHp is cleared, and Hp
    /// changes are routed to OnHeartHpChange.
    /// </summary>
    public override Actor3D CreateLuobo(Vector3 vpos)
    {
        if (Assets.Scripts.Info.CurrentLevelInfo.Config.HeartMonsterId != 0)
        {
            MonsterParam monstertable;
            List<RESINFO.ResCallMonsterInfo> callmonsterinfo = ResDataSingleton<MonsterDataManager>.Instance().GetCallMonsterInfoByGroupId(Assets.Scripts.Info.CurrentLevelInfo.Config.HeartMonsterId);
            monstertable = ResDataSingleton<MonsterDataManager>.Instance().BuildMonsterParam(callmonsterinfo[0], 1);

            monstertable.Speed = 0;

            //放一个萝卜怪
            Assets.Scripts.Info.CurrentLevelInfo.StartLuoHp = monstertable.Hp;

            MonsterCreateInfo monsterinfo = new MonsterCreateInfo(monstertable, EActorCamp.ePlayerSummonCamp, vpos, 0.0f, "");

            Actor3D monster = actorMgr.CreateActor(monsterinfo, this);
            monster.cashGameobject.AddComponent<Build3D>();
            monster.actorInfo.CanChangeHp = false;
            monster.actorInfo.OnHpChange = OnHeartHpChange;
            return monster;
        }
        else
            return null;
    }

    /// <summary>
    /// Running total of Hp changes since the last LuoboHurtEvent; each level instance keeps its own
    /// total.
    /// </summary>
    private long damage = 0;
    /// <summary>
    /// Batches heart Hp changes, sending a LuoboHurtEvent only when the running total passes a
    /// tenth of the starting Hp or reaches the heart's current Hp. Example: StartLuoHp 1000 with
    /// changes 40, 40 and 30 gives totals 40, 80, then 110 &gt; 100. One event then carries 110 and
    /// the total goes back to 0. The total is cast to int when it is sent.
    /// </summary>
    public virtual void OnHeartHpChange(long changeValue)
    {
        damage += changeValue;
        //伤害大于血量1/10，或者不小于当前的血量
        if (damage > Assets.Scripts.Info.CurrentLevelInfo.StartLuoHp / 10 || damage >= luobo.Hp)
        {
            LuoboHurtEvent evt = new LuoboHurtEvent();
            evt.damage = (int)damage;
            luobo.DispatchMsg(evt);
            damage = 0;
        }
    }

    /// <summary>
    /// Places an immobile wall monster at vpos from the first entry of the WallMonsterId group, and
    /// creates nothing when that id is 0. Unlike the heart, its Hp changes are not hooked and the
    /// actor is not returned.
    /// </summary>
    public void CreateWallMonster(Vector3 vpos)
    {
        if (Assets.Scripts.Info.CurrentLevelInfo.Config.WallMonsterId != 0)
        {
            MonsterParam monstertable;
            List<RESINFO.ResCallMonsterInfo> callmonsterinfo = ResDataSingleton<MonsterDataManager>.Instance().GetCallMonsterInfoByGroupId(Assets.Scripts.Info.CurrentLevelInfo.Config.WallMonsterId);
            monstertable = ResDataSingleton<MonsterDataManager>.Instance().BuildMonsterParam(callmonsterinfo[0], 1);

            //城墙怪是不动的
            monstertable.Speed = 0;

            //放一个城墙怪
            MonsterCreateInfo monsterinfo = new MonsterCreateInfo(monstertable, EActorCamp.ePlayerSummonCamp, vpos, 0.0f, "");
            Actor3D monster = actorMgr.CreateActor(monsterinfo, this);
            monster.cashGameobject.AddComponent<Build3D>();
        }
    }

    ///////服务器消息回调处理
    //对战结束
    public static void PVPEndNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (CSMsgResult.Normal != result || null == msg)
        {
            return;
        }

        // Handles the match-end report. Server time is switched off and the music stopped before
        // anything else, whether or not a level is running.
        SingletonObj<LevelMgr>.Get().userServerTime = false;

        MonoSingleton<SoundManager>.Instance().StopBGM();
        PkgCS.CSRTPvpBtlReportNtf rt = msg.stBody.stCSRTPvpBtlReportNtf;
        string winner = StringUtility.UTF8BytesToString(rt.szWinneropenid);

        // Only index 0 is checked. If its openid is not the logged-in player's, the player's score
        // is taken from index 1.
        int score = rt.score[0];//自己的积分score
        //自己我总是放在第一个
        string openid = StringUtility.UTF8BytesToString(rt.aszOpenid[0]);
        if (!openid.Equals(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            //玩家本身是第二个人
            score = rt.score[1];
        }

        //解析返回的内容
        FightResult isSuccess;
        // An empty winner openid means a draw. Otherwise the result depends only on whether the
        // winner is the logged-in player.
        if (winner.Equals(""))
        {
            isSuccess = FightResult.Result_Draw; //平局
        }
        else if (winner.Equals(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            isSuccess = FightResult.Result_Success;
        }
        else
        {
            isSuccess = FightResult.Result_Failure;
        }

        // Without a level handle or fight form, the settlement screen opens at once. The score
        // change is the reported score minus the stored pvpScore: 1250 reported against 1200
        // stored gives 50.
        if (LevelInfoCenter.Instance() == null || LevelInfoCenter.Instance().levelHandle == null || LevelInfoCenter.Instance().levelHandle.fightForm == null)
        {
            FightInfo.ShowPvpSettleForm(isSuccess, score - ResDataSingleton<PvpManager>.Instance().pvpScore);
        }
        else 
        {
            // With a fight form, the end goes through the level instead. The form is marked ended,
            // the report is added to the replay, and then a PvpLevelEndEvent with the same result
            // and score change is dispatched on the player's own event manager.
            PVPLevelSelf level = (PVPLevelSelf)(LevelInfoCenter.Instance().levelHandle);
            if (level != null)
            {
                level.fightForm.mFightEnd = true;
                PvpLevelEndEvent evt = new PvpLevelEndEvent();
                evt.isPvpModel = true;
                evt.Result = isSuccess;
                evt.changeScore = score - ResDataSingleton<PvpManager>.Instance().pvpScore;
                MonoSingleton<ReplayMgr>.Instance().PushAction(rt);
                MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(evt);
            }
        }
    }

    //处理Pvp的行为
    public static void PVPActionNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (CSMsgResult.Normal != result || null == msg)
        {
            return;
        }

        PkgCS.CSRTPvpActionNtf rtinfo = msg.stBody.stCSRTPvpActionNtf;
        if (null == rtinfo) return;

        //push异步动作到录像回放
        MonoSingleton<ReplayMgr>.Instance().PushAction(rtinfo);
        // The action is recorded for replay first and then applied. DoPvpAction is public, and
        // calling it directly applies an action without recording it.
        DoPvpAction(rtinfo);
    }

    public static void DoPvpAction(PkgCS.CSRTPvpActionNtf action)
    {
        // Actions default to gameEventManagerExt, the manager PVPLevelEnemy listens on. The
        // player's own actions switch to gameEventManager below.
        GameEventManager manager = MonoSingleton<VD>.Instance().Processor.gameEventManagerExt;

        if (null == action) return;

        string openid = StringUtility.UTF8BytesToString(action.szOpenid);

        // 自己的行为交给自己的事件管理器
        if (openid == MonoSingleton<SSNetwork>.Instance().LoginOpenID)
        {
            manager = MonoSingleton<VD>.Instance().Processor.gameEventManager;
        }

        switch (action.iActiontype)
        {
            case (int)PkgCS.PVPEVENT.PE_TOWERBUILD:
                {
                    PkgCS.CSRTPvpPutTowerReq towerinfo = action.stActiondata.stCSRTPvpPutTowerReq;
                    if (null == towerinfo) break;

                    NormalTowerBuildServerEvent buildArg = new NormalTowerBuildServerEvent();
                    buildArg.towerGridIndex = towerinfo.bPosition;
                    buildArg.buttonType = towerinfo.dwTowerid;
                    buildArg.costCoin = 0;
                    // ullEffecttime is in milliseconds: 2500 becomes 2.5 seconds, which is turned
                    // into a frame count for the delayed dispatch. The other delayed cases use the
                    // same conversion.
                    ulong frame = Const.secondToFrame(action.ullEffecttime/1000f);
                    manager.DispatchDelayAction(buildArg, frame);
                }
                break;
            case (int)PkgCS.PVPEVENT.PE_LEVELUPTOWER:
                {
                    PkgCS.CSRTPvpTowerSkillReq towerSkill = action.stActiondata.stCSRTPvpTowerSkillReq;
                    if (null == towerSkill) break;

                    NormalLearnSkillServerEvent learnSkillArg = new NormalLearnSkillServerEvent();
                    learnSkillArg.skillIndex = (int)towerSkill.dwSkillid;
                    learnSkillArg.TowerIndex = towerSkill.bPosition;

                    ulong frame = Const.secondToFrame(action.ullEffecttime/1000f);
                    manager.DispatchDelayAction(learnSkillArg, frame);
                }
                break;
            case (int)PkgCS.PVPEVENT.PE_SUMMONFLAG:
                {
                    PkgCS.CSRTPvpSummonFlagReq summonInfo = action.stActiondata.stCSRTPvpSummonFlagReq;
                    if (null == summonInfo) break;

                    Vector3 vpos = new Vector3(summonInfo.fPositonx, summonInfo.fPositony, summonInfo.fPositonz);

                    SetSummonFlagServerEvent summonEvent = new SetSummonFlagServerEvent();
                    summonEvent.postion = vpos;
                    summonEvent.towerIndex = summonInfo.wTowerindex;
                    ulong frame = Const.secondToFrame(action.ullEffecttime/1000f);

                    manager.DispatchDelayAction(summonEvent, frame);

                    // The flag effect plays at the raw packet position as soon as the packet is
                    // handled, not at the delayed frame.
                    SingletonObj<LevelMgr>.Get().DoEffect("summonflag", "summonflag", vpos, -1, 1);
                }
                break;
            case (int)PkgCS.PVPEVENT.PE_CALLMONSTER:
                {
                    GameEventManager manager1 = null;
                    PkgCS.CSRTPvpCallMonsterReq calluinfo = action.stActiondata.stCSRTPvpCallMonsterReq;
                    if (null == calluinfo) break;

                    // Call-monster actions are routed the opposite way to the others. The player's
                    // own calls go to gameEventManagerExt and the opponent's go to
                    // gameEventManager, so the monsters are created by the level on the other
                    // side.
                    if (openid == MonoSingleton<SSNetwork>.Instance().LoginOpenID)
                        manager1 = MonoSingleton<VD>.Instance().Processor.gameEventManagerExt;
                    else
                        manager1 = MonoSingleton<VD>.Instance().Processor.gameEventManager;

                    SetCallMonsterServerEvent callmonsterArg = new SetCallMonsterServerEvent();
                    callmonsterArg.param = calluinfo;
                    ulong frame = Const.secondToFrame(action.ullEffecttime/1000f);
                    manager1.DispatchDelayAction(callmonsterArg, frame);
                }
                break;
            case (int)PkgCS.PVPEVENT.PE_HURTHEART:
                {
                    PkgCS.CSRTPvpHurtReq hurtreq = action.stActiondata.stCSRTPvpHurtReq;
                    if (null == hurtreq) break;

                    PvpLuoboHurtEvent hurtEvent = new PvpLuoboHurtEvent();
                    hurtEvent.damage = hurtreq.wHp;
                    // Heart damage is dispatched at once, not delayed, on the manager chosen by
                    // the action's owner.
                    manager.Dispatch(hurtEvent);
                }
                break;
            case (int)PkgCS.PVPEVENT.PE_USEBIG:
                {
                    PkgCS.CSRTPvpBigSkillReq bigskill = action.stActiondata.stCSRTPvpBigSkillReq;
                    if (null == bigskill) break;

                    SetBigSkillServerEvent bigskillevent = new SetBigSkillServerEvent();
                    Vector3 posCenter = new Vector3(bigskill.fPositonx, bigskill.fPositony, bigskill.fPositonz);
                    bigskillevent.postion = posCenter;
                    bigskillevent.towerIndex = bigskill.wTowerindex;
                    bigskillevent.btnIndex = bigskill.wBtnIndex;
                    ulong frame = Const.secondToFrame(action.ullEffecttime/1000f);
                    // The position is passed as sent; each side's SetBigSkillServer decides how to
                    // place it relative to the tower.
                    manager.DispatchDelayAction(bigskillevent, frame);
                }
                break;
        } //switch
    }    
}
