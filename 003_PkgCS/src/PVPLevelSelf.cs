/*
 * Drives the local player's side of a real-time PVP level. Local events (tower build, skill learn,
 * summon flag, big-skill cast, luobo damage, tower skills that call monsters) become CS_RTPVP
 * request packets sent through SSNetwork. For tower build and skill learn, coins are deducted
 * locally before sending. The handlers for the matching *ServerEvent types then apply the outcome:
 * they create tower actors on grids, enable skills, move summon flags, spawn called monsters and
 * fire big skills. Positions travel relative to the tower grid and are rebuilt by adding that
 * grid's position back. RegisterEvent and UnRegisterEvent must mirror each other so every listener
 * added is removed with the same delegate.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using PkgCS;
using System.Collections.Generic;
using UnityEngine;

public class PVPLevelSelf : PVPLevel
{
	/// <summary>
	/// Shared completion callback for every SendCSMsg in this class; it ignores the result, so
	/// nothing here reacts to a failed request.
	/// </summary>
	public static void PVPActionResponse(CSMsgResult result, CSPKG msg)
	{
	}
	public PVPLevelSelf() : base(0)
	{
	}
	protected override void RegisterEvent ()
	{
        // Base registration runs first, then the PVP events, then the mouse-up-without-move
        // listener on the second input layer that routes clicks to LuoboGrid.
        base.RegisterEvent();
        RegPvpEvent();
        if (null != MonoSingleton<AppGame>.Instance())
        {
            MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, LuoboGrid.ProcessInputEvent);
        }

        //pvp额外加载函数
		if(null == gameEventManager)
			return;
		gameEventManager.RegisterEventListener(GameEventType.OnCastSkillEvent,CallMonsters);
        gameEventManager.RegisterEventListener(GameEventType.NormalRefreshMonsterBtnUiEvent, OnRefreshMonsterBtnlUI);
	}

    protected override void InitEndPoints()
    {
        // luobo is read by CreateLuoboGrid, so it must already be assigned when the base call
        // returns.
        base.InitEndPoints();
        CreateLuoboGrid(true);
    }

    /// <summary>
    /// needShow picks the TowerBase layer for a visible grid or Hidden otherwise. An empty holder
    /// sits at the luobo's position. The grid under it is tilted 90 degrees about X relative to the
    /// luobo's rotation and scaled by 1.5.
    /// </summary>
    protected virtual void CreateLuoboGrid(bool needShow)
    {
        GameObject gridHolder = new GameObject();
        gridHolder.name = "LuoboGrid";
        LuoboGrid grid = Util.CreatePrefabObj<LuoboGrid>("Prefebs/", null);
        if (null != grid)
        {
            if (needShow) Util.ChangeLayer(grid.gameObject, LayerMask.NameToLayer("TowerBase"));
            else Util.ChangeLayer(grid.gameObject, LayerMask.NameToLayer("Hidden"));
            gridHolder.transform.localPosition = luobo.gameObject.transform.position;
            gridHolder.transform.localRotation = Quaternion.Euler(Vector3.zero);
            gridHolder.transform.localScale = Vector3.one;
            grid.gameObject.transform.parent = gridHolder.transform;
            grid.gameObject.transform.localPosition = Vector3.zero;
            grid.gameObject.transform.rotation = luobo.gameObject.transform.rotation * Quaternion.AngleAxis(90, Vector3.right);
            grid.gameObject.transform.localScale = Vector3.one * 1.5f;
            // Grid index 0 belongs to the luobo grid, which is why the tower handlers below reject
            // index 0.
            grid.TowerGridIndex = 0;
            grid.m_Luobo = luobo;
        }
    }

    protected override void UnRegisterEvent()
    {
        // Unregistration mirrors RegisterEvent; the same handler delegates must be passed or the
        // listeners stay attached.
        base.UnRegisterEvent();
        UnRegPvpEvent();
        if (null != MonoSingleton<AppGame>.Instance())
        {
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, LuoboGrid.ProcessInputEvent);
        }

        //pvp额外卸载函数
		if(null == gameEventManager)
			return;
		gameEventManager.UnregisterEventListener(GameEventType.OnCastSkillEvent,CallMonsters);
        gameEventManager.UnregisterEventListener(GameEventType.NormalRefreshMonsterBtnUiEvent, OnRefreshMonsterBtnlUI);
    }

    public override void OnFightSuccess()
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_REPORT_REQ);
        CSRTPvpBtlReportReq req = msg.stBody.stCSRTPvpBtlReportReq;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, PVPActionResponse, false);
    }

    public override void OnFightFail()
    {
    }

    protected override void InitLevelInfo(bool isMyself = true)
    {
        base.InitLevelInfo(isMyself);
        // Announces readiness to the server once level info is set up, after the base
        // initialisation.
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_READY_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, PVPActionResponse, false);
    }

    /// <summary>
    /// Pays for a tower and asks the server to place it. No actor is created here: the grid is only
    /// marked as having a tower, and OnTowerBuildServer creates the actor when the server event
    /// arrives. Example: with 100 coins and a cost of 80, 20 remain and the request carries the
    /// button type and grid index.
    /// </summary>
    protected override void OnTowerBuild(GameEventBase evt)
    {
        NormalTowerBuildEvent realEvent = evt as NormalTowerBuildEvent;
        if (null == realEvent)
            return;
        if(NowCoinNum < realEvent.costCoin)
        {
            ssLogger.Log("money not enough!");
            return;
        }
        TowerGrid target = SingletonObj<LevelMgr>.Get().GetTowerGrid(realEvent.towerGridIndex);
        if(null != target)
        {
            NowCoinNum -= realEvent.costCoin;
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_ACTION_REQ);
            CSRTPvpActionReq req = msg.stBody.stCSRTPvpActionReq;
            req.iActiontype = CSRTPvpActionType.CS_RTPVP_ACTION_PUT_TOWER;
            req.stActiondata.construct(req.iActiontype);
            req.stActiondata.stCSRTPvpPutTowerReq.dwTowerid = realEvent.buttonType;
            // The grid index is narrowed to a byte for the packet, so only indices 0–255 survive
            // intact.
            req.stActiondata.stCSRTPvpPutTowerReq.bPosition = (byte)realEvent.towerGridIndex;
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, PVPActionResponse, false);
            target.m_HaveTower = true;
            TowerBuildOrSellEvent dispatchEvt = new TowerBuildOrSellEvent();
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(dispatchEvt);
        }

    }

    
    /// <summary>
    /// Builds a call-monster request from the casting tower's stats. The spawned monsters are meant
    /// to inherit those stats.
    /// </summary>
    void CallMonsters(GameEventBase evt)
    {
        OnCaskSkillEvent realEvt = evt as OnCaskSkillEvent;
        if(realEvt != null)
        {
            Actor3D tower = realEvt.actor;
            TowerCreateInfo createInfo3 = tower.actorCreateInfo as TowerCreateInfo;

            int monsterId = realEvt.SkillInfo.iChildId;
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_ACTION_REQ);
            CSRTPvpActionReq req = msg.stBody.stCSRTPvpActionReq;
            req.iActiontype = CSRTPvpActionType.CS_RTPVP_ACTION_CALL_MONSTER;
            req.stActiondata.construct(req.iActiontype);
            CSRTPvpCallMonsterReq realReq = req.stActiondata.stCSRTPvpCallMonsterReq;
            // Nine attack values, one per EAttackExtType index 0–8.
            realReq.dwAtkCount = 9;
            for (int i = 0; i < realReq.dwAtkCount; i++)
            {
                realReq.AttackPoints[i] = (uint)tower.actorInfo.GetAttackExt((EAttackExtType)i);
            }

            realReq.dwDefendCount = 9;
            for (int i = 0; i < realReq.dwDefendCount; i++)
            {
                // Slot 8 of the defence array is always sent as 0; the other eight come from the
                // tower.
                if(i == 8)
                    realReq.DefendPoints[i] = 0;
                else realReq.DefendPoints[i] = (uint)tower.actorInfo.GetDefenceExt((EAttackExtType)i);
            }

            realReq.dwResistanceCount = 5;
            for (int i = 0; i < realReq.dwResistanceCount; i++)
            {
                realReq.Resistances[i] = (uint)tower.actorInfo.GetResistanceExt((ResistanceType)i);
            }

            for (int i = 0; i < realReq.dwAtkPenetrationCount; i++)
            {
                realReq.AttackPenetration[i] = (uint)tower.actorInfo.GetAttackExtPenetration((EAttackExtType)i);
            }

            realReq.dwTowerId = createInfo3.towerData.GetTowerId();
            realReq.iMonsterId = monsterId;
            realReq.iHp = (int)tower.actorInfo.GetMaxHp();
            // Max HP is scaled by PvpManager's current add-HP modulus and rounded. Example: 1000
            // HP with a modulus of 1.25 gives 1250.
            realReq.iHp = Mathf.RoundToInt(realReq.iHp*ResDataSingleton<PvpManager>.Instance().GetCurrentAddHpModulus());
            realReq.iPhysicalCrit = tower.actorInfo.GetPhysicalCrit();
            realReq.iMagicCrit = tower.actorInfo.GetMagicalCrit();
            realReq.iBuffHit = tower.actorInfo.GetBuffHit() ;
            uint[] skills = tower.actorInfo.GetSkills();
            // The seventh skill (index 6) is sent only when the tower has at least seven skills;
            // otherwise iSkill keeps its existing value.
            if (skills.Length >= 7)
                realReq.iSkill = (int)skills[6];
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, PVPActionResponse, false);
        }
    }

    


    /// <summary>
    /// Sends the summon flag position relative to the tower grid. Example: flag at (5,0,3) and grid
    /// at (2,0,1) sends (3,0,2); SetSummonFlagPosServer adds the grid position back to get (5,0,3).
    /// </summary>
    protected override void SetSummonFlagPos(GameEventBase evt)
    {
        SetSummonFlagEvent realEvent = evt as SetSummonFlagEvent;
        if (null == realEvent)
            return;
        TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(realEvent.towerIndex);
        if(null != grid && null != grid.m_Tower)
        {
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_ACTION_REQ);
            CSRTPvpActionReq req = msg.stBody.stCSRTPvpActionReq;
            req.iActiontype = CSRTPvpActionType.CS_RTPVP_ACTION_CALL_WAVE;
            req.stActiondata.construct(req.iActiontype);
            Vector3 relativePointer = realEvent.position - grid.transform.position;
            req.stActiondata.stCSRTPvpSummonFlagReq.wTowerindex = (ushort)realEvent.towerIndex;
            req.stActiondata.stCSRTPvpSummonFlagReq.fPositonx = relativePointer.x;
            req.stActiondata.stCSRTPvpSummonFlagReq.fPositony = relativePointer.y;
            req.stActiondata.stCSRTPvpSummonFlagReq.fPositonz = relativePointer.z;
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, PVPActionResponse, false);
        }
    }



    /// <summary>
    /// Index 0 is rejected because it is the luobo grid. The cost check runs before anything is
    /// deducted or sent.
    /// </summary>
    protected override void OnLearnSkill(GameEventBase evt)
    {
        NormalLearnSkillEvent realEvent = evt as NormalLearnSkillEvent;
        if(realEvent != null && 0 < realEvent.TowerIndex)
        {
            TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(realEvent.TowerIndex);
            if(null != grid && null != grid.m_Tower)
            {
                // Button skill indices are offset by 2 into the tower's skill list, so skillIndex
                // 0 reads tower skill 2. The packet still carries the unoffset skillIndex.
                SkillInfo skill = grid.m_Tower.GetSkill(realEvent.skillIndex + 2);
                if(skill.skillData.iUpgradeCost > NowCoinNum)
                {
                    ssLogger.Log("money not enough!");
                    return;
                }
                NowCoinNum -= skill.skillData.iUpgradeCost;
                CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_ACTION_REQ);
                CSRTPvpActionReq req = msg.stBody.stCSRTPvpActionReq;
                req.iActiontype = CSRTPvpActionType.CS_RTPVP_ACTION_HETIZI;
                req.stActiondata.construct(req.iActiontype);
                req.stActiondata.stCSRTPvpTowerSkillReq.bPosition = (byte)realEvent.TowerIndex;
                req.stActiondata.stCSRTPvpTowerSkillReq.dwSkillid = (uint)realEvent.skillIndex;
                MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, PVPActionResponse, false);
            }
        }
    }


    protected override void OnCastSkill(GameEventBase evt)
    {
        TowerCastSkillEvent realEvt = evt as TowerCastSkillEvent;
        if (null == realEvt) return;
        SkillButtonItemSlot btn= realEvt.buttonItem;

        // A tower id of 0, or an id that LevelMgr maps to grid index 0, ends the cast without
        // sending anything.
        if (realEvt.towerId == 0)
            return;
        int index = SingletonObj<LevelMgr>.Get().GetTowerIndex((uint)realEvt.towerId);
        if (index == 0)
            return;
        TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(index);
        if(null != grid && null != grid.m_Tower)
        {
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_ACTION_REQ);
            CSRTPvpActionReq req = msg.stBody.stCSRTPvpActionReq;
            req.iActiontype = CSRTPvpActionType.CS_RTPVP_ACTION_DASHA;
            req.stActiondata.construct(req.iActiontype);
            // The target point is sent relative to the grid, together with the pressed button's
            // index. SetBigSkillServer adds the grid position back on receipt.
            Vector3 relativePointer = realEvt.postion - grid.transform.position;
            req.stActiondata.stCSRTPvpBigSkillReq.wTowerindex = (ushort)index;
            req.stActiondata.stCSRTPvpBigSkillReq.fPositonx = relativePointer.x;
            req.stActiondata.stCSRTPvpBigSkillReq.fPositony = relativePointer.y;
            req.stActiondata.stCSRTPvpBigSkillReq.fPositonz = relativePointer.z;
            req.stActiondata.stCSRTPvpBigSkillReq.wBtnIndex = (ushort)btn.index;
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, PVPActionResponse, false);
        }

    }



    /// <summary>
    /// Enables the monster button from its _isCanUse flag. It then sets the overdrive state if any
    /// player-camp actor's fever skill has the same skill id as the slot. If the camp list is null
    /// it returns before RefreshUI, leaving the button state set but the overdrive UI untouched.
    /// </summary>
    protected void OnRefreshMonsterBtnlUI(GameEventBase evt)
    {
        NormalRefreshMonsterBtnUIEvent realEvt = evt as NormalRefreshMonsterBtnUIEvent;
        if(realEvt != null && null!= realEvt.slot)
        {
            bool  	normalActive = realEvt.slot._isCanUse;
            if(normalActive)
                realEvt.slot.EnableBtn(true);
            else 
                realEvt.slot.EnableBtn(false);
            List<Actor3D> list  = actorMgr.GetPlayerCampList();
            if(null == list)
                return ;
            bool  	overDriceActive = false;
            foreach(var item in list)
            {
                
                if ( item!=null && realEvt.slot.skilldata!=null && item.GetSkill(Const.TowerFeverSkillIndex) != null && item.GetSkill(Const.TowerFeverSkillIndex).skillData != null&& item.GetSkill(Const.TowerFeverSkillIndex).skillData.dwSkillId == realEvt.slot.skilldata.dwSkillId)
                {
                    overDriceActive = true;
                    break;
                }
            }
            realEvt.slot.RefreshUI(overDriceActive);
        }
    }

    /// <summary>
    /// Damage is applied both to the luobo's actor HP and to the fight form's counter. Example:
    /// form HP 10 with damage 3 leaves 7; damage 12 leaves -2 and switches to FSMS_FightFail. The
    /// hurt message is sent in both cases.
    /// </summary>
    protected override void OnLuoboHurt(GameEventBase evt)
    {
        LuoboHurtEvent realEvt = evt as LuoboHurtEvent;
        if(realEvt != null && null != fightForm)
        {
            //修改血量，然后重置ui
            luobo.actorInfo.SetHp(luobo.Hp - realEvt.damage);
            int realHP = fightForm.currentluobohp - realEvt.damage;
            fightForm.currentluobohp = realHP;
            if(realHP <= 0)
            {
                ChangeState(FSMS_FightFail.Instance);
            }
			//给服务器发消息
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_ACTION_REQ);
            CSRTPvpActionReq req = msg.stBody.stCSRTPvpActionReq;
            req.iActiontype = CSRTPvpActionType.CS_RTPVP_ACTION_LUOBO_HURT;
            req.stActiondata.construct(req.iActiontype);
            // Damage is narrowed to ushort, so values above 65535 keep only their low 16 bits.
            req.stActiondata.stCSRTPvpHurtReq.wHp = (ushort)realEvt.damage;
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, PVPActionResponse, false);
        }
    }

    /// <summary>
    /// Returns null when the player has no PVP tower card of this type. Only the Y angle of quat is
    /// used for facing. Each created tower gets a PvpTowerEx set to auto-cast the fever skill slot.
    /// </summary>
    public override Actor3D CreateTower(uint type, Vector3 position, Quaternion quat,Vector3 summondir)
    {
        Actor3D result = null;
        TowerCard tower = CurrentLevelInfo.GetMyPVPTowerCard(type);
        if (null != tower)
        {
            Vector3 euler = quat.eulerAngles;
            TowerCreateInfo info = new TowerCreateInfo(tower, EActorCamp.ePlayerCamp, position, euler.y, "");
            result = actorMgr.CreateActor(info, this);
            PvpTowerEx extend = result.cashGameobject.AddComponent<PvpTowerEx>();
            extend.SetAutoCastSkill(Const.TowerFeverSkillIndex);
            return result;
        }
        return result;
    }


    protected override void OnTowerBuildServer(GameEventBase evt)
    {
        NormalTowerBuildServerEvent realEvent = evt as NormalTowerBuildServerEvent;
        if (null == realEvent)
            return;
        TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(realEvent.towerGridIndex);
        if (null != grid)
        {
            // grid.m_Tower receives whatever CreateTower returns, which is null when no matching
            // tower card exists.
            Actor3D actor = CreateTower(realEvent.buttonType, grid.cashTransform.position, grid.cashTransform.rotation,Vector3.left);
            if(null != fightForm)
                fightForm.OnTowerBuild((int)realEvent.buttonType);
            grid.m_Tower = actor;
            TowerBuildOrSellEvent evt2 = new TowerBuildOrSellEvent();
            gameEventManager.Dispatch(evt2);
        }
    }

    protected override void OnLearnSkillServer(GameEventBase evt)
    {
        NormalLearnSkillServerEvent realEvent = evt as NormalLearnSkillServerEvent;
        // Applies a skill the server confirmed. The same index-0 exclusion as OnLearnSkill
        // applies, and the upgrade effect is played on the tower.
        if (realEvent != null && 0 < realEvent.TowerIndex)
        {
            TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(realEvent.TowerIndex);
            if (null != grid && null != grid.m_Tower)
            {
                grid.m_Tower.SetAvailableskillsByIndex(realEvent.skillIndex);
                AddUpgradeEffect(grid.m_Tower, Const.TowerUpgradeName);
            }
        }
    }

    protected override void SetSummonFlagPosServer(GameEventBase evt)
    {
        SetSummonFlagServerEvent realEvent = evt as SetSummonFlagServerEvent;
        if (null == realEvent)
            return;
        TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(realEvent.towerIndex);
        if (null != grid && null != grid.m_Tower)
        {
            // Rebuilds the world position from the grid-relative offset sent by SetSummonFlagPos.
            grid.m_Tower.SetSummonFlagPos(realEvent.postion + grid.transform.position);
        }
    }

    protected override void SetCallMonsterServer(GameEventBase evt)
    {
        SetCallMonsterServerEvent realEvent = evt as SetCallMonsterServerEvent;
        if (null == realEvent)
            return;
        //根据groupid拿到所有sm
        List<RESINFO.ResCallMonsterInfo> _nmlis = ResDataSingleton<MonsterDataManager>.Instance().GetCallMonsterInfoByGroupId(realEvent.param.iMonsterId);
        if (_nmlis != null && _nmlis.Count>0)
        {
            // The calling tower's ActorInfo is looked up by dwTowerId and passed along with the
            // request parameters to createPvpMonsters.
            ActorInfo actor = actorMgr.GetActorInfo((int)realEvent.param.dwTowerId);
            GetActorMgr().createPvpMonsters(this, _nmlis, realEvent.param,actor);
        }

    }

    protected override void SetBigSkillServer(GameEventBase evt)
    {
        SetBigSkillServerEvent realEvent = evt as SetBigSkillServerEvent;
        if(null == realEvent)
            return;
        if(realEvent.towerIndex != 0)
        {
            TowerGrid grid = SingletonObj<LevelMgr>.Get().GetTowerGrid(realEvent.towerIndex);
            if (null != grid && null != grid.m_Tower)
            {
                TowerInfo towerinfo = grid.m_Tower.actorInfo as TowerInfo;
                if (towerinfo != null)
                {
                    Vector3 postions = realEvent.postion + grid.transform.position;
                    // The big skill fires only if actorMgr has one registered for this tower's ID;
                    // the position is first rebuilt from the grid-relative offset.
                    SkillInfo skill =  actorMgr.GetBigSkill((int) towerinfo.GetID());
                    if (null == skill)
                        return;
                    actorMgr.DoBigSkill((int)towerinfo.GetID(), postions);
                
                }
            }
        }
    }


}
