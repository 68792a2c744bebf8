/*
 * Runs a boss stage on top of the normal level flow. CreateLuobo builds the defended luobo actor
 * from level config, attaches a CamBack that times the camera, boss start and card events, and
 * loads the boss monster list into BossTri. During play the level adds range to towers and
 * summoned monsters and applies luobo damage. Each update it tracks the boss in camp 1, and after
 * a short frame countdown it checks for boss death, reports success, destroys the level and stops
 * all sound.
 */
using UnityEngine;

using GameRes.Common;
using System.Collections.Generic;
using RESINFO;
using Assets.Scripts.Info;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Scripts3D.Core.FSM;

namespace Assets.Scripts.Scripts3D.GUI.Boss
{  
    public class BossLevel : NormalLevel
    {
        public float BossDelay = 0;
        public float CardDelay = 0;
        public float CamDelay = 0;

        UnityEngine.GameObject CameraGameObject;
        UnityEngine.GameObject targetObject;

        /// <summary>
        /// Set each update to the boss's m_actorExistFrame while a boss exists in camp 1.
        /// </summary>
        private ulong m_Time = 0;
        /// <summary>
        /// Counted down once per HandleUpdate, so the boss-death check first runs on the 61st
        /// update (60 → -1).
        /// </summary>
        private int m_SuccessColl = 60;
        /// <summary>
        /// Makes the boss-found log and the pause of GameEventMgr happen only once, on the first
        /// update that finds a boss. CamBack's boss timer later sets Start back to true.
        /// </summary>
        private bool m_BossFlag = false;

        /// <summary>
        /// Filled by MonsterDataManager.OnLoadBossMonster in CreateLuobo. An empty list only logs a
        /// config error.
        /// </summary>
        private List<BossMonsterInfo> m_BossTri = new List<BossMonsterInfo>();
        public List<BossMonsterInfo> BossTri
        {
            get { return m_BossTri; }
            set { m_BossTri = value; }
        }

        public BossLevel()
            : base(0)
        {
        }

        public override Actor3D CreateLuobo(Vector3 vpos)
        {
            ///获得关卡数据
            BossDelay = CurrentLevelInfo.Config.BossDelay / 1000.0f;
            // Config delays are divided by 1000 into the seconds that WaitForSeconds expects, e.g.
            // 2500 becomes 2.5f.
            CardDelay = CurrentLevelInfo.Config.CardDelay / 1000.0f;
            CamDelay = CurrentLevelInfo.Config.CamDelay / 1000.0f;

            MonsterParam LuboData = new MonsterParam();
            LuboData.aiName = "luobo";
            LuboData.Hp = CurrentLevelInfo.MaxLuoHp;
            LuboData.MaxHp = CurrentLevelInfo.MaxLuoHp;
            LuboData.bundleName = CurrentLevelInfo.Config.LuoboName;
            LuboData.meshName = CurrentLevelInfo.Config.LuoboName;
            LuboData.Speed = 0;
            LuboData.scale = CurrentLevelInfo.Config.LuoboScale;

            // The luobo is created in the NPC camp with speed 0, so it stays where it is placed.
            MonsterCreateInfo createData = new MonsterCreateInfo(LuboData, EActorCamp.eNpcCamp, vpos, 0, "");

            Actor3D luobo = actorMgr.CreateActor(createData, this);

            GameObject go = luobo.cashGameobject;
            go.AddComponent<Luobo3D>();
            // Init must run before Begin: each coroutine builds its WaitForSeconds from these
            // fields as soon as it is started.
            CamBack obj_back = luobo.gameObject.AddComponent<CamBack>();
            obj_back.Init(BossDelay, CardDelay, CamDelay);
            obj_back.Begin();            
            ResDataSingleton<MonsterDataManager>.Instance().OnLoadBossMonster(BossTri);
            // Creation still returns the luobo even when no boss AI entries were loaded.
            if (BossTri.Count <= 0)
            {
                Debug.LogError("远征BOSSAI配置错误");
            }
            return luobo;
        }


        List<Actor3D> monsters = new List<Actor3D>();

        protected override void OnLuoboHurt(GameEventBase evt)
        {
            // Camp index 1 holds the monsters. With fewer camps, monsters keeps its previous list.
            if (actorMgr.m_Camps.Length > 1) monsters = actorMgr.m_Camps[1];
            Actor3D boss = FsmConstFunc.FindBossMonster(monsters);
            
            LuoboHurtEvent e = evt as LuoboHurtEvent;
            if (e != null && null != fightForm)
            {
                // Damage is taken off both the actor's Hp and the form's displayed value, but only
                // the form value decides when the fight fails.
                luobo.actorInfo.Hp -= e.damage;
                fightForm.currentluobohp -= e.damage;
                if (fightForm.currentluobohp <= 0)
                {
                    ChangeState(FSMS_FightFail.Instance);
                }
            }
            
            int score = (int)(luobo.MaxHp - luobo.actorInfo.Hp);
        }

        protected override void OnTowerBuild(GameEventBase evt)
        {
            base.OnTowerBuild(evt);
            NormalTowerBuildEvent e = evt as NormalTowerBuildEvent;

            // Each tower whose grid index matches the built grid gets +50 attack range and +50
            // alert range on top of the base handling.
            for (int i = 0; i < CurrentLevelInfo.CurrenTowertList.Count; i++)
            {
                TowerGrid tow = CurrentLevelInfo.CurrenTowertList[i];
                if (tow._tower != null)
                    if (tow.TowerGridIndex == e.towerGridIndex)
                    {
                        tow._tower.actorInfo.attackRange += 50;
                        tow._tower.actorInfo.AlertRange += 50;
                    }
            }
        }

        protected override void OnCallMonster(GameEventBase evt)
        {
            NormalCallMonster e = evt as NormalCallMonster;
            if (e.clmonster != null)
            {
                // Summoned monsters get +50 alert range in boss stages.
                e.clmonster.actorInfo.AlertRange += 50;
            }
            
        }

        public override void HandleUpdate()
        {
            base.HandleUpdate();

            if (actorMgr.m_Camps.Length > 1) monsters = actorMgr.m_Camps[1];

            if (FsmConstFunc.FindBossMonster(monsters) != null)
            {
                // While a boss exists, its existing-frame count is copied every update.
                m_Time = FsmConstFunc.FindBossMonster(monsters).m_actorExistFrame;
            }
            if (FsmConstFunc.FindBossMonster(monsters) != null && !m_BossFlag)
            {
                ssLogger.LogError(FsmConstFunc.FindBossMonster(monsters).actorInfo.GetName() + "IS HP = " + FsmConstFunc.FindBossMonster(monsters).actorInfo.maxHp);
                // Stops GameEventMgr when the boss first appears. CamBack's IEBossDelay turns it
                // back on after BossDelay.
                SingletonObj<GameEventMgr>.Get().Start = false;
                m_BossFlag = true;               
            }

            BossLevel boss = this;
            m_SuccessColl--;
            if (null != boss && m_SuccessColl < 0)
            {
                // Success fires on the first update after the countdown in which the actor manager
                // reports the boss dead. The level is then destroyed before sound is stopped.
                if (boss.GetActorMgr().IsBossDie())
                {
                    ssLogger.LogError("Congratulations clearance");
                    MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
                    MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(8, Info.CurrentLevelInfo.CurrentLevel);

                    boss.OnFightSuccess();
                    this.Destroy();
                    MonoSingleton<SoundManager>.Instance().StopAllSoundEffect();
                    MonoSingleton<SoundManager>.Instance().StopBGM();
                }
            }
        }
    }
}
