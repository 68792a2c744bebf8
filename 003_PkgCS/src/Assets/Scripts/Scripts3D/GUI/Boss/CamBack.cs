/*
 * Schedules three independent timed actions for a boss stage. Init stores the delays in seconds,
 * and Begin starts one coroutine per delay, so the actions fire in the order of their configured
 * delays. After CamDelay the main camera is handed to a BossCamera centred on the boss, and the
 * boss UI and tutorials open. After BossDelay the game event manager restarts and the AI pass flag
 * clears. After CardDelay cards are set, but only on level 4.
 */
using UnityEngine;
using System.Collections;
using Assets.Scripts.Scripts3D.Core.FSM;
using System.Collections.Generic;
using Assets.Scripts.Info;
using Assets.Scripts.Common;

namespace Assets.Scripts.Scripts3D.GUI.Boss
{
    public class CamBack : MonoBehaviour
    {
        public float BossDelay = 0;
        public float CardDelay = 0;
        public float CamDelay = 0;        
        public GameObject m_SkillItem;

        public void Init( float bsdl, float cddl, float cmdl )
        {
            BossDelay = bsdl;
            CardDelay = cddl;
            CamDelay = cmdl;
        }

        /// <summary>
        /// The three coroutines run concurrently, so calling order here does not decide which
        /// action fires first.
        /// </summary>
        public void Begin()
        {
            CameraTimeDelay();
            BossTimeDelay();
            CardTimeDelay();
        }

        public void CameraTimeDelay()
        {
            StartCoroutine( IECamDelay() );
        }

        public void BossTimeDelay()
        {
            StartCoroutine( IEBossDelay() );
        }

        public void CardTimeDelay()
        {
            StartCoroutine( IECardDelay() );
        }

        IEnumerator IECamDelay()
        {            
            yield return new WaitForSeconds( CamDelay );
            GameObject m_drag = Util.FindObj( SingletonObj<LevelMgr>.Get().GetDragboxname(), false );
            List<Actor3D> OpFramework = new List<Actor3D>();
            // The boss is searched for in camp 1. If none is found the camera stays as it is, but
            // the boss UI and tutorials still open.
            if ( LevelInfoCenter.Instance().levelHandle.GetActorMgr().m_Camps.Length > 1 ) OpFramework = LevelInfoCenter.Instance().levelHandle.GetActorMgr().m_Camps[1];
            if ( FsmConstFunc.FindBossMonster( OpFramework ) != null )
            {
                GameObject gMain = Camera.main.gameObject;
                BossCamera camera = gMain.AddComponent<BossCamera>();
                camera.gCenter = FsmConstFunc.FindBossMonster( OpFramework ).gameObject;
                camera.Init();
                if ( null != m_drag )
                {
                    DungeonCamera dcamera = m_drag.GetComponent<DungeonCamera>();
                    // The drag box's DungeonCamera is disabled so it does not move the camera
                    // while BossCamera controls it.
                    if ( dcamera != null ) dcamera.enabled = false;
                }
            }
            FightForm BossEffect = LevelInfoCenter.Instance().levelHandle.fightForm as FightForm;
            BossEffect.Open( true );            
            BossEffect.ChangeUI();
            MonoSingleton<FormManager>.Instance().PushForm( "BossForm", true );
            MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial( 16, CurrentLevelInfo.CurrentLevel );
            MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial( 1, CurrentLevelInfo.CurrentLevel );
            MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial( 2, CurrentLevelInfo.CurrentLevel );
        }

        IEnumerator IEBossDelay()
        {            
            yield return new WaitForSeconds( BossDelay );
            // Reverses the Start = false that BossLevel sets when it first sees the boss.
            SingletonObj<GameEventMgr>.Get().Start = true;
            FSMAI.GetInstance().AIPass = false;
        }

        IEnumerator IECardDelay()
        {
            yield return new WaitForSeconds( CardDelay );
            FightForm SkillIcon = LevelInfoCenter.Instance().levelHandle.fightForm as FightForm;
            // Card setup runs only when the current level is 4.
            if ( CurrentLevelInfo.CurrentLevel == 4 )  LevelInfoCenter.Instance().levelHandle.SetCard();
        }
    }
}
