/*
 * Plays the opponent's half of the match. It listens on gameEventManagerExt, and uses BaseOffset
 * 1000 for its build and tower points, monster paths and tower grids. It applies the opponent's
 * build, skill, flag, call and big-skill actions as DoPvpAction delivers them. Money is not shown.
 * PvpLuoboHurt damage lowers its heart until it moves to FSMS_FightFail.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using Assets.Scripts.Info;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Framework.ResDataModule;

///展示战的敌方
public class PVPLevelEnemy : PVPLevel
{
    public PVPLevelEnemy()
        : base(1000)
    {
    }

    // isMyself==false，初始化敌方的关卡信息
    protected override void InitLevelInfo(bool isMyself = true)
    {
        // Always loads the enemy's level info, whatever the caller passes.
        base.InitLevelInfo(false);
    }

    protected override void RegisterEvent()
    {
        // The manager must be set before RegPvpEvent runs, and Reset is called before any listener
        // is added.
        gameEventManager = MonoSingleton<VD>.Instance().Processor.gameEventManagerExt;
        gameEventManager.Reset();

        RegPvpEvent();
        gameEventManager.RegisterEventListener(GameEventType.PvpLuoboHurt, OnPvpLuoboHurt);
    }

    protected override void UnRegisterEvent()
    {
        // UnRegPvpEvent runs while the manager is still set. Clearing it afterwards makes a second
        // call stop at the null checks.
        UnRegPvpEvent();

        if (null == gameEventManager) return;
        gameEventManager.UnregisterEventListener(GameEventType.PvpLuoboHurt, OnPvpLuoboHurt);
        gameEventManager = null;
    }

    public override Actor3D CreateMonster(MonsterParam monster, EActorCamp camp, int path)
    {
        // Enemy paths are numbered after BaseOffset, so path 2 becomes 1002.
        return base.CreateMonster(monster, camp, path + BaseOffset);
    }

    protected override void RefreshMoney()
    {
        //不显示敌方的金钱
    }

    //初始化炮塔的地方
    protected virtual void InitTowerPoints()
    {
        // Grid indices start at BaseOffset + 1. This matches the handlers below, which add
        // BaseOffset to packet grid indices, so packet index 1 finds grid 1001.
        for (int idx = BaseOffset; idx < Const.MaxTowerGrid + BaseOffset; ++idx)
        {
            GameObject tower = Util.FindObj(SAConst.TowerPointName + (idx + 1));
            if (null != tower)
            {
                CreateTowerGrid(tower, idx + 1, true);
            }
        }
    }

    //当前关卡相关事件
    protected void OnLearnSkill(GameEventBase evt)
    {

    }

    //失败
    public override void OnFightFail()
    {
    }

    protected void OnPvpLuoboHurt(GameEventBase evt)
    {
        PvpLuoboHurtEvent hurtevent = evt as PvpLuoboHurtEvent;
        if (hurtevent != null && null != fightForm)
        {
            this.luobo.actorInfo.SetHp(this.luobo.Hp - hurtevent.damage);
            // Damage is ignored while no fight form exists. Hp at or below zero sends the enemy
            // side into FSMS_FightFail.
            if (!(this.luobo.actorInfo.Hp > 0))
            {
                ChangeState(FSMS_FightFail.Instance);
            }
        }
    }

    ///////////////////服务器端跟客户端交互完成///////////////
    //修建

    protected override void OnTowerBuildServer(GameEventBase evt)
    {
        NormalTowerBuildServerEvent action = evt as NormalTowerBuildServerEvent;
        if (null == action)
            return;

        // Packet grid indices are local, so BaseOffset is added. A missing grid, or a tower id
        // absent from PVPTowerCardsMy, leaves the action unapplied.
        TowerGrid towerGrid = SingletonObj<LevelMgr>.Get().GetTowerGrid(action.towerGridIndex + BaseOffset);
        if (null == towerGrid)
            return;

        TowerCard cardInfo = null;
        if (Assets.Scripts.Info.CurrentLevelInfo.PVPTowerCardsMy.ContainsKey(action.buttonType))
        {
            cardInfo = Assets.Scripts.Info.CurrentLevelInfo.GetPVPTowerCard(action.buttonType);
            towerGrid.m_Tower = CreateTower(cardInfo, towerGrid.cashTransform.position, towerGrid.cashTransform.rotation, Vector3.right);
        }
    }

    //科技点
    protected override void OnLearnSkillServer(GameEventBase evt)
    {
        NormalLearnSkillServerEvent action = evt as NormalLearnSkillServerEvent;
        // A TowerIndex of 0 or less is dropped. Otherwise the skill is marked available by index
        // and the upgrade effect plays on that tower.
        if (null == action || action.TowerIndex <= 0)
            return;

        TowerGrid towerGrid = SingletonObj<LevelMgr>.Get().GetTowerGrid(action.TowerIndex + BaseOffset);
        if (null != towerGrid && null != towerGrid.m_Tower)
        {
            SkillInfo skill = towerGrid.m_Tower.GetSkill(action.skillIndex + 2);

            towerGrid.m_Tower.SetAvailableskillsByIndex(action.skillIndex);

            //播放特效
            AddUpgradeEffect(towerGrid.m_Tower, Const.TowerUpgradeName);
        }
    }

    //设置出兵点
    protected override void SetSummonFlagPosServer(GameEventBase evt)
    {
        SetSummonFlagServerEvent action = evt as SetSummonFlagServerEvent;
        if (action == null)
            return;

        TowerGrid towerGrid = SingletonObj<LevelMgr>.Get().GetTowerGrid(action.towerIndex + BaseOffset);

        // The packet offset is turned half a turn about the vertical axis by negating x and z: (3,
        // 0, -2) becomes (-3, 0, 2). It is then added to the grid's position.
        Vector3 vpos = action.postion;
        vpos.z *= -1;
        vpos.x *= -1;

        if (towerGrid != null && towerGrid.m_Tower != null)
        {
            towerGrid.m_Tower.SetSummonFlagPos(vpos + towerGrid.transform.position);
        }
    }

    protected override void SetCallMonsterServer(GameEventBase evt)
    {
        SetCallMonsterServerEvent action = evt as SetCallMonsterServerEvent;

        if (action == null)
        {
            return;
        }

        // An unknown or empty monster group drops the call. dwTowerId is looked up as the actor
        // that owns the summoned monsters.
        List<RESINFO.ResCallMonsterInfo> monstergroup = ResDataSingleton<MonsterDataManager>.Instance().GetCallMonsterInfoByGroupId(action.param.iMonsterId);
        if (null == monstergroup || monstergroup.Count <= 0)
        {
            // 召唤怪ID错误
            return;
        }

        //爹归属
        ActorInfo daddy = actorMgr.GetActorInfo((int)action.param.dwTowerId);
        
        //放入士兵管理器
        GetActorMgr().createPvpMonsters(this, monstergroup, action.param, daddy);
    }

    protected override void SetBigSkillServer(GameEventBase evt)
    {
        SetBigSkillServerEvent bigskillevent = evt as SetBigSkillServerEvent;
        if (bigskillevent == null)
        {
            return;
        }

        //找到爹
        if (bigskillevent.towerIndex != 0)
        {            
            TowerGrid towerGrid = SingletonObj<LevelMgr>.Get().GetTowerGrid(bigskillevent.towerIndex + BaseOffset);
            if (null != towerGrid && null != towerGrid.m_Tower)
            {
                TowerInfo towerInfo = towerGrid.m_Tower.actorInfo as TowerInfo;
                if (towerInfo != null)
                {
                    Vector3 vpos = bigskillevent.postion;
                    vpos.z *= -1;
                    vpos.x *= -1;

                    Vector3 posCenter = vpos + towerGrid.transform.position;
                    actorMgr.DoBigSkill((int)towerInfo.GetID(), posCenter);
                }
            }
        }
    }
}
