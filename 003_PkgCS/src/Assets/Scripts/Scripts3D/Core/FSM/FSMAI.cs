/*
 * Drives actor AI in the 3D scene through one shared FSMAI instance. Its constructor builds six
 * lists of state objects, one per AI kind from actorInfo.GetFsmAI(), and attaches transition
 * conditions to each state. InitAI binds the actor's list to that actor and, for monster and
 * player-summon camps, parses extra triggers once. Each frame UpdataAI runs the actor's current
 * state: FSMStateBase.RunState checks triggers, then the state's own conditions, and the first
 * complete one calls ChangeState, which exits the current state and enters the target from the
 * same list. Since state objects are shared, each acts on the actor bound to it last.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Scripts3D.Core.FSM;


namespace Assets.Scripts.Scripts3D.Core.FSM
{
	/// <summary>
	/// 角色AI
	/// </summary>
	public class FSMAI
	{
		/// <summary>
		/// Walks the actor along its PathLine node by node; the path steps only run while the
		/// animation state is Run.
		/// </summary>
		public class Run : FSMStateBase
		{
			public override void Init()
			{
				base.Init();
				NowState = NewFSMState.FSM_Run;
			}

			/// <summary>
			/// The AI argument is ignored: the state is always bound to the singleton, as in every
			/// state class below.
			/// </summary>
			public override void InitState(FSMAI AI, Actor3D Actor)
			{
				base.InitState(FSMAI.GetInstance(), Actor);
			}

			public override void EnterState()
			{
				base.EnterState();
				if (Atr3d != null)
				{
					Atr3d.animationControl.SetActorState(EAnimationType.Run);
					Atr3d.FSMState = this;
				}
			}
			public override void ExitState()
			{
				base.ExitState();
				
			}
			public override void RunState()
			{
				if (Atr3d != null && Atr3d.animationControl.nowState == EAnimationType.Run)
				{
					// With no path the method returns before base.RunState, so no trigger or
					// condition is checked that frame.
					if( null == Atr3d.PathLine )
						return;

					// 检查是否路径被暂停了
					if (Atr3d.navAgent.IsPause())
					{
						// A paused agent is turned to its current facing and then resumed.
						Atr3d.TurnRound(Atr3d.cashTransform.forward, true);
						Atr3d.ResuemNavMesh();
					}

					if (Atr3d.IsReached())
					{
						// Example: at node 3 going ahead the next node is 4, otherwise 2; if
						// GetNode has no node at that index the destination stays as it was.
						if (Atr3d.Direction == ACTOR_DIRECTION.DIRECTION_GO_AHEAD) Atr3d.NowPathNode += 1; else Atr3d.NowPathNode -= 1;
						//寻找下一个节点，转一次头，前后各向量一个节点
						Vector3 pos = Vector3.zero;
						if (Atr3d.PathLine.GetNode(Atr3d.NowPathNode, out pos))
							Atr3d.SetDestPos(pos);
					}
				}
				// Conditions are checked after this frame's path step.
				base.RunState();

			}
		}

		/// <summary>
		/// Stops movement and fires the selected skill once on entry; RunState only checks
		/// conditions.
		/// </summary>
		public class Attack : FSMStateBase
		{
			/// <summary>
			/// Last skill target seen on entry. It is not cleared on entry, so when the skill has
			/// no target, exit hands over the value from an earlier entry.
			/// </summary>
			public Actor3D LastActor = null;
			public override void Init()
			{
				base.Init();
				NowState = NewFSMState.FSM_Attack;
			}

			public override void InitState(FSMAI AI, Actor3D Actor)
			{
				base.InitState(FSMAI.GetInstance(), Actor);
			}

			public override void EnterState()
			{
				base.EnterState();

				if (Atr3d != null)
				{
                    Atr3d.StopNavAgent();
                    if (Atr3d.selectedSkill != null && Atr3d.selectedSkill.Target != null)
                    {
                        // The turn comes before UseSkill, so the actor already faces the target
                        // when the skill starts.
                        Atr3d.TurnRound(Atr3d.selectedSkill.Target.cashTransform.position - Atr3d.cashTransform.position);
                    }
					Atr3d.UseSkill();
					Atr3d.FSMState = this;
					if (Atr3d.selectedSkill != null && Atr3d.selectedSkill.Target!=null)
					{
						// SkillFirstPos records where the target stood when the attack began.
						Atr3d.SkillFirstPos = Atr3d.selectedSkill.Target.cashTransform.position;
						LastActor = Atr3d.selectedSkill.Target;
					}
				}
			}
			public override void ExitState()
			{
				// Exit passes the recorded target back to the actor before unbinding.
				if (Atr3d != null) Atr3d.LastActor = LastActor;
				if (Atr3d != null && Atr3d.selectedSkill!=null)//状态退出时，清空该技能是否整在吟唱的状态
				{
					Atr3d.selectedSkill.running = false;
					Atr3d.selectedSkill.postTime = 0;
					Atr3d.selectedSkill.ClearAimTarget();
				}
				// After unbinding, this shared state object acts for no actor until InitState
				// binds one again; EnterState on it then only logs an error.
				AI = null;
				Atr3d = null;

			}
			public override void RunState()
			{
				base.RunState();
			}
		}

		/// <summary>
		/// Chases FollowTarget by setting the destination to its position on entry and again every
		/// frame.
		/// </summary>
		public class Follow : FSMStateBase
		{
			public override void Init()
			{
				base.Init();
				NowState = NewFSMState.FSM_Follow;
			}

			public override void InitState(FSMAI AI, Actor3D Actor)
			{
				base.InitState(FSMAI.GetInstance(), Actor);
			}

			public override void EnterState()
			{
				base.EnterState();

				// Without a FollowTarget the state is not recorded as the actor's FSMState.
				if (Atr3d != null && Atr3d.FollowTarget!=null)
				{
					Atr3d.SetDestPos(Atr3d.FollowTarget.cashTransform.position);
					Atr3d.FSMState = this;
				}
			}
			public override void ExitState()
			{
				if (Atr3d != null && Atr3d.FollowTarget != null)
				{
					// Because FollowTarget is cleared on exit, a later entry needs a new target
					// before it moves anything.
					Atr3d.FollowTarget = null;
				}
				AI = null;
				Atr3d = null;
			}
			public override void RunState()
			{
				// Conditions run first. If one switches state, ExitState has unbound Atr3d and the
				// follow step below is skipped.
				base.RunState();
				if (Atr3d != null && Atr3d.FollowTarget != null)
				{
					Atr3d.TurnRound(Atr3d.FollowTarget.cashTransform.position - Atr3d.cashTransform.position);
					Atr3d.SetDestPos(Atr3d.FollowTarget.cashTransform.position);
				}
			}
		}

		/// <summary>
		/// Stops the nav agent and plays the idle animation; leaving Idle depends only on
		/// conditions and triggers.
		/// </summary>
		public class Idle : FSMStateBase
		{
			public override void Init()
			{
				base.Init();
				NowState = NewFSMState.FSM_IDle;
			}
			public override void InitState(FSMAI AI, Actor3D Actor)
			{
				base.InitState(FSMAI.GetInstance(), Actor);
			}

			public override void EnterState()
			{
				base.EnterState();
				if (Atr3d != null)
				{
                    Atr3d.StopNavAgent();
					Atr3d.animationControl.SetActorState(EAnimationType.Idle);
					Atr3d.FSMState = this;
				}
			}
			public override void ExitState()
			{
				AI = null;
				Atr3d = null;
			}
			public override void RunState()
			{
				base.RunState();
			}
		}

		/// <summary>
		/// Moves toward the actor's MovePos and turns toward PosCall every frame.
		/// </summary>
		public class Move : FSMStateBase
		{
			public override void Init()
			{
				base.Init();
				NowState = NewFSMState.FSM_Move;
			}
			public override void InitState(FSMAI AI, Actor3D Actor)
			{
				base.InitState(FSMAI.GetInstance(), Actor);
			}
			public override void EnterState()
			{
				base.EnterState();
				if (Atr3d != null)
				{
					Atr3d.animationControl.nowState = EAnimationType.Run;
					Atr3d.StopNavAgent();
					Atr3d.animationControl.SetActorState(EAnimationType.Run);
					Atr3d.FSMState = this;
					Atr3d.SetDestPos(Atr3d.MovePos);
					Atr3d.TurnRound(Atr3d.transform.forward);
				}
			}
			public override void ExitState()
			{
				AI = null;
				Atr3d = null;
			}
			public override void RunState()
			{
				// As in Follow, a transition inside base.RunState unbinds Atr3d, so the turn below
				// is skipped.
				base.RunState();
				if (Atr3d != null)
				{
                    Atr3d.TurnRound(Atr3d.PosCall - Atr3d.cashTransform.position);
				}
			}
		}


	
		/// <summary>
		/// Only stores a flag here; it defaults to true.
		/// </summary>
		public bool AIPass
		{
			get { return m_AIPass; }
			set { m_AIPass = value; }
		}
		/// <summary>
		/// One list per AI kind; every actor of that kind uses the same state objects.
		/// </summary>
		public List<FSMStateBase> m_StateListePlayerCamp = null;
		public List<FSMStateBase> m_StateListeMonsterCamp = null;
		public List<FSMStateBase> m_StateListePlayerSummonCamp = null;
		public List<FSMStateBase> m_StateListeIneMonsterCamp = null;
		public List<FSMStateBase> m_StateListeBossMonsterCamp = null;
		public List<FSMStateBase> m_StateListeMonsterCallCamp = null;
		/// <summary>
		/// Actor passed to the most recent InitAI; UpdataAI drives only this actor.
		/// </summary>
		public Actor3D m_Actor = null;
		private bool m_AIPass = true;
		/// <summary>
		/// Runs once for the static instance. AddState creates the state objects, then each loop
		/// calls Init, which creates m_CdnList and sets NowState, before conditions are attached by
		/// NowState.
		/// </summary>
		FSMAI()
		{
			m_Actor = null;
			m_StateListePlayerCamp = new List<FSMStateBase>();
			m_StateListeMonsterCamp = new List<FSMStateBase>();
			m_StateListePlayerSummonCamp = new List<FSMStateBase>();
			m_StateListeIneMonsterCamp = new List<FSMStateBase>();
			m_StateListeBossMonsterCamp = new List<FSMStateBase>();
			m_StateListeMonsterCallCamp = new List<FSMStateBase>();
			//玩家
			AddState(EState.EIdle, m_StateListePlayerCamp);
			AddState(EState.EAttack, m_StateListePlayerCamp);

			//主角召唤物
			AddState(EState.EIdle, m_StateListePlayerSummonCamp);
			AddState(EState.EFollow, m_StateListePlayerSummonCamp);
			AddState(EState.EAttack, m_StateListePlayerSummonCamp);
			AddState(EState.EMove, m_StateListePlayerSummonCamp);

			//怪物
			AddState(EState.EIdle, m_StateListeMonsterCamp);
			AddState(EState.ERun, m_StateListeMonsterCamp);
			AddState(EState.EAttack, m_StateListeMonsterCamp);

			//智能怪物
			AddState(EState.EIdle, m_StateListeIneMonsterCamp);
			AddState(EState.ERun, m_StateListeIneMonsterCamp);
			AddState(EState.EAttack, m_StateListeIneMonsterCamp);

			//Boss
			AddState(EState.EIdle, m_StateListeBossMonsterCamp);
			AddState(EState.EAttack, m_StateListeBossMonsterCamp);

			AddState(EState.EIdle, m_StateListeMonsterCallCamp);
			AddState(EState.EAttack, m_StateListeMonsterCallCamp);
			AddState(EState.EFollow, m_StateListeMonsterCallCamp);
			AddState(EState.EMove, m_StateListeMonsterCallCamp);

			//Boss怪
			foreach (FSMStateBase state in m_StateListeBossMonsterCamp)
			{
				FSMStateBase fsmState = state;
				fsmState.Init();
				if (fsmState.NowState == NewFSMState.FSM_IDle)
				{
					AddCondition(EFsmCondition.EFindEnemyConditionOnly, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
				}
				if (fsmState.NowState == NewFSMState.FSM_Attack)
				{
					AddCondition(EFsmCondition.EAttackStateFail, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
				}
			}

			//智能怪
			foreach (FSMStateBase state in m_StateListeIneMonsterCamp)
			{
				FSMStateBase fsmState = state;
				fsmState.Init();
				// Conditions are checked in the order added: in Run, UseTowerSkill comes before
				// finding an enemy, and AcceptMark is last.
				if (fsmState.NowState == NewFSMState.FSM_Run)
				{
					AddCondition(EFsmCondition.EUseTowerSkill, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
					AddCondition(EFsmCondition.EFindEnemyConditionOnly, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
					AddCondition(EFsmCondition.EAcceptMark, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
				}
				if (fsmState.NowState == NewFSMState.FSM_Attack)
				{
					AddCondition(EFsmCondition.EAttackStateFail, ref fsmState.m_CdnList, NewFSMState.FSM_Run);
				}
				if (fsmState.NowState == NewFSMState.FSM_IDle)
				{
					AddCondition(EFsmCondition.EUseTowerSkill, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
					AddCondition(EFsmCondition.EHateTargetNullOrDie, ref fsmState.m_CdnList, NewFSMState.FSM_Run);
					// This condition targets FSM_IDle, the current state, so when it completes
					// ChangeState re-enters Idle without exiting it.
					AddCondition(EFsmCondition.ETargetNotDieAndAttack, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
				}
			}

			//怪物
			foreach (FSMStateBase state in m_StateListeMonsterCamp)
			{
				FSMStateBase fsmState = state;
				fsmState.Init();
				if (fsmState.NowState == NewFSMState.FSM_Run)
				{
					AddCondition(EFsmCondition.EUseTowerSkill, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
					AddCondition(EFsmCondition.EReceiveAttackAndCanAttack, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
					AddCondition(EFsmCondition.EAcceptMark, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
				}
				if (fsmState.NowState == NewFSMState.FSM_Attack)
				{
					AddCondition(EFsmCondition.EAttackStateFail, ref fsmState.m_CdnList, NewFSMState.FSM_Run);
				}
				if (fsmState.NowState == NewFSMState.FSM_IDle)
				{
					AddCondition(EFsmCondition.ETargetNotDieAndAttack, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
					AddCondition(EFsmCondition.EHateTargetNullOrDie, ref fsmState.m_CdnList, NewFSMState.FSM_Run);
					AddCondition(EFsmCondition.EUseTowerSkill, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
				}
			}

			//主角
			foreach (FSMStateBase state in m_StateListePlayerCamp)
			{
				FSMStateBase fsmState = state;
				fsmState.Init();
				if (fsmState.NowState == NewFSMState.FSM_IDle)
				{
					AddCondition(EFsmCondition.EFindEnemyConditionOnly, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
				}
				if (fsmState.NowState == NewFSMState.FSM_Attack)
				{
					AddCondition(EFsmCondition.EAttackStateFail, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
				}
			}

			//主角召唤物
			foreach (FSMStateBase state in m_StateListePlayerSummonCamp)
			{
				FSMStateBase fsmState = state;
				fsmState.Init();
				if (fsmState.NowState == NewFSMState.FSM_IDle)
				{
					// No list holds a state whose NowState is FSM_Max. A completed condition
					// targeting it causes no transition, but RunState still stops checking the
					// conditions after it.
					AddCondition(EFsmCondition.EFindEnemyB, ref fsmState.m_CdnList, NewFSMState.FSM_Max);
					AddCondition(EFsmCondition.ETargetNotDieAndAttack, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
					AddCondition(EFsmCondition.EFindEnemy, ref fsmState.m_CdnList, NewFSMState.FSM_Max);
					AddCondition(EFsmCondition.EBigCall, ref fsmState.m_CdnList, NewFSMState.FSM_Move);
				}
				if (fsmState.NowState == NewFSMState.FSM_Attack)
				{
					AddCondition(EFsmCondition.EAttackStateFail, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
					AddCondition(EFsmCondition.EFindEnemyB, ref fsmState.m_CdnList, NewFSMState.FSM_Max);
				}
				if (fsmState.NowState == NewFSMState.FSM_Follow)
				{
					AddCondition(EFsmCondition.EFollowTargetDie, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
					AddCondition(EFsmCondition.EFollowTargetNull, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
					AddCondition(EFsmCondition.EFindEnemyFollowConditionOnly, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
					AddCondition(EFsmCondition.EFindEnemyB, ref fsmState.m_CdnList, NewFSMState.FSM_Max);
				}
				if (fsmState.NowState == NewFSMState.FSM_Move)
				{
					AddCondition(EFsmCondition.EFindEnemy, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
					AddCondition(EFsmCondition.EMoveStateEnd, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
				}
			}

			//怪物召唤物
			foreach (FSMStateBase state in m_StateListeMonsterCallCamp)
			{
				FSMStateBase fsmState = state;
				fsmState.Init();
				if (fsmState.NowState == NewFSMState.FSM_IDle)
				{
					// The only Idle condition here re-enters Idle, and no condition built here
					// targets this list's Follow or Move states.
					AddCondition(EFsmCondition.EFindEnemy, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
				}
				if (fsmState.NowState == NewFSMState.FSM_Attack)
				{
					AddCondition(EFsmCondition.EAttackStateFail, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
				}
				if (fsmState.NowState == NewFSMState.FSM_Follow)
				{
					AddCondition(EFsmCondition.EFollowTargetDie, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
					AddCondition(EFsmCondition.EFollowTargetNull, ref fsmState.m_CdnList, NewFSMState.FSM_IDle);
					AddCondition(EFsmCondition.EFindEnemyFollowConditionOnly, ref fsmState.m_CdnList, NewFSMState.FSM_Attack);
				}
			}
		}

		/// <summary>
		/// Created when the class is first used; every state's InitState binds to this instance.
		/// </summary>
		private static readonly FSMAI instance = new FSMAI();
        public static FSMAI GetInstance()
		{
			return instance;
		}

		/// <summary>
		/// 初始化AI
		/// </summary>
		/// <param name="AI"></param>
		/// <param name="actor"></param>
		public void InitAI(FSMAI AI, Actor3D actor)
		{

			if(AI == null || actor == null)
			{
				Debug.LogError("初始化AI失败");
			}
			m_Actor = actor;
			// The AI kind picks the list: Bose to boss, Ine to Ine, Passive to monster, Tower and
			// CallTower to player, CallMonster to player summon, MonsterCall to monster call. Any
			// other value binds no list.
			if (actor.actorInfo.GetFsmAI() == EFSMAI.Bose)
			{
				InitSdtCdn(m_StateListeBossMonsterCamp, AI, actor);
			}
			else if(actor.actorInfo.GetFsmAI() == EFSMAI.Ine)
			{
				InitSdtCdn(m_StateListeIneMonsterCamp, AI, actor);
			}
			else if(actor.actorInfo.GetFsmAI() == EFSMAI.Passive)
			{
				InitSdtCdn(m_StateListeMonsterCamp, AI, actor);
			}
			else if (actor.actorInfo.GetFsmAI() == EFSMAI.Tower || actor.actorInfo.GetFsmAI() == EFSMAI.CallTower )
			{
				InitSdtCdn(m_StateListePlayerCamp, AI, actor);
			}
			else if (actor.actorInfo.GetFsmAI() == EFSMAI.CallMonster)
			{
				InitSdtCdn(m_StateListePlayerSummonCamp, AI, actor);
			}
			else if (actor.actorInfo.GetFsmAI() == EFSMAI.MonsterCall )
			{
				InitSdtCdn(m_StateListeMonsterCallCamp, AI, actor);
			}


			//初始化阵营
			if(actor.GetSelfCamp() == EActorCamp.eMonsterCamp || actor.GetSelfCamp() == EActorCamp.ePlayerSummonCamp)
			{
				// A null TriggerList marks an actor not yet set up, so triggers are parsed and the
				// timed death condition is added only on its first InitAI.
				if(actor.TriggerList == null)
				{
					actor.TriggerList = FsmConstFunc.AnalysisTrigger(actor.TriggerList,actor.actorInfo.GetTriggers());
					FsmConstFunc.AnalysisCondition(actor);
					// Example: an activity time of 10 adds a TimeDieCondition with that time and
					// target FSM_Max; a negative time adds none.
					if(actor.GetSelfCamp() == EActorCamp.ePlayerSummonCamp && actor.actorInfo.GetActivityTime() >= 0)
					{
						TimeDieCondition cdn = new TimeDieCondition();
						cdn.InitTimeDieCondition(actor,NewFSMState.FSM_Max,actor.actorInfo.GetActivityTime());
						actor.FSMTriggerList.Add(cdn);
					}
				}
			}
		}

		/// <summary>
		/// 帧更新
		/// </summary>
		public void UpdataAI()
		{
			// With a current state it runs that state. Otherwise it enters the list's starting
			// state: Idle for Bose, Tower, CallTower, CallMonster and MonsterCall, and Run for Ine
			// and Passive.
			if (m_Actor != null && m_Actor.FSMState!=null)
			{
				m_Actor.FSMState.RunState();
			}
			else
			{
				if (m_Actor.actorInfo.GetFsmAI() == EFSMAI.Bose)
					EnterListState(this.m_StateListeBossMonsterCamp, NewFSMState.FSM_IDle);
				else if (m_Actor.actorInfo.GetFsmAI() == EFSMAI.Ine)
					EnterListState(this.m_StateListeIneMonsterCamp, NewFSMState.FSM_Run);
				else if (m_Actor.actorInfo.GetFsmAI() == EFSMAI.Passive)
					EnterListState(this.m_StateListeMonsterCamp, NewFSMState.FSM_Run);
				else if (m_Actor.actorInfo.GetFsmAI( ) == EFSMAI.Tower || m_Actor.actorInfo.GetFsmAI() == EFSMAI.CallTower)
					EnterListState(this.m_StateListePlayerCamp, NewFSMState.FSM_IDle);
				else if (m_Actor.actorInfo.GetFsmAI() == EFSMAI.CallMonster)
					EnterListState(this.m_StateListePlayerSummonCamp, NewFSMState.FSM_IDle);
				else if (m_Actor.actorInfo.GetFsmAI() == EFSMAI.MonsterCall)
					EnterListState(this.m_StateListeMonsterCallCamp, NewFSMState.FSM_IDle);

			}
		}

		/// <summary>
		/// 角色状态变化
		/// </summary>
		/// <param name="Fsmstate"></param>
		/// <param name="actor"></param>
		public void ChangeState(NewFSMState Fsmstate, Actor3D actor)
		{
			// lis starts as an empty list, so an AI kind with no list finds no state and returns
			// below.
			List<FSMStateBase> lis = new List<FSMStateBase>();
            if (actor == null)
            {
                return;
            }
			bool bRun = false;
			if (actor.actorInfo.GetFsmAI() == EFSMAI.Bose )
				lis = m_StateListeBossMonsterCamp;
			else if (actor.actorInfo.GetFsmAI() == EFSMAI.Ine )
				lis = m_StateListeIneMonsterCamp;
			else if (actor.actorInfo.GetFsmAI() == EFSMAI.Passive)
				lis = m_StateListeMonsterCamp;
			else if (actor.actorInfo.GetFsmAI() == EFSMAI.Tower || actor.actorInfo.GetFsmAI() == EFSMAI.CallTower)
				lis = m_StateListePlayerCamp;
			else if (actor.actorInfo.GetFsmAI() == EFSMAI.CallMonster)
				lis = m_StateListePlayerSummonCamp;
			else if (actor.actorInfo.GetFsmAI() == EFSMAI.MonsterCall)
				lis = m_StateListeMonsterCallCamp;
			if (lis == null)
			{
				Debug.LogError("当前" + actor.GetSelfCamp() + "类型的状态机没有初始化");
				return;
			}
			//找到要变成的状态
			FSMStateBase finfsm;
			// This first pass only checks that the list holds the target. A target of FSM_Max, or
			// one the kind lacks, returns with no exit or enter.
			foreach (FSMStateBase fsm in lis)
			{
				finfsm = fsm;
				if (finfsm.NowState == Fsmstate)
				{
					bRun = true;
					break;
				}
			}
			if (bRun == false)
				return;
			//进入对应状态
			if (lis != null)
			{
				// When the target is already current, it is re-entered without ExitState, so its
				// actor binding is kept.
				if (actor.FSMState.NowState == Fsmstate)
				{
					foreach (FSMStateBase fsm in lis)
					{
						finfsm = fsm;
						if (finfsm.NowState == Fsmstate)
						{
							if (actor != null)
							{
								finfsm.EnterState();
								return;
							}
						}
					}
				}

				// Otherwise the old state exits, unbinding its object, and the target enters. The
				// loop has no break, so every state in the list with that NowState is entered.
				foreach (FSMStateBase fsm in lis)
				{
					finfsm = fsm;
					if (finfsm.NowState == Fsmstate)
					{
						if (actor != null)
						{
							if(actor.FSMState != null)
								actor.FSMState.ExitState();
							finfsm.EnterState();
						}
					}
				}
			}

		}

		/// <summary>
		/// Enters the first state whose NowState matches, without exiting anything; UpdataAI uses
		/// it when the actor has no current state.
		/// </summary>
		public void EnterListState(List<FSMStateBase> li, NewFSMState Fsmstate)
		{
			foreach (FSMStateBase fsm in li)
			{
				if (fsm.NowState == Fsmstate)
				{
					fsm.EnterState();
					return;
				}
			}
		}



		/// <summary>
		/// An EState value with no case adds nothing to the list.
		/// </summary>
		public static void AddState(EState sta, List<FSMStateBase> lstSta)
		{
			FSMStateBase st = null;
			switch (sta)
			{
				case EState.EAttack:
					st = new Attack();
					break;
				case EState.EFollow:
					st = new Follow();
					break;
				case EState.EIdle:
					st = new Idle();
					break;
				case EState.EMove:
					st = new Move();
					break;
				case EState.ERun:
					st = new Run();
					break;
				default:
					break;
			}
			if (st != null)
			{
				lstSta.Add(st);
			}
		}

		/// <summary>
		/// Rebinds every state of the list, and every condition of those states, to actor.
		/// m_CdnList must already exist, which the constructor's Init calls ensure.
		/// </summary>
		public static void InitSdtCdn(List<FSMStateBase>LisFsm, FSMAI AI, Actor3D actor)
		{
			foreach (FSMStateBase stateBase in LisFsm)
			{
				stateBase.InitState(AI,actor);
				for (int i = 0; i < stateBase.m_CdnList.Count; i++ )
				{
					stateBase.m_CdnList[i].InitActor(actor);
				}
			}
		}

		/// <summary>
		/// Creates the condition for cdn, sets its target state and appends it. An EFsmCondition
		/// value without a case leaves scdn null, and the InitCondition call on it throws.
		/// </summary>
		public static void AddCondition(EFsmCondition cdn, ref List<FSMConditionBase> lst, NewFSMState state)
		{
			FSMConditionBase scdn = null;
			switch (cdn)
			{
				case EFsmCondition.EFindEnemy:
					scdn = new FindEnemyCondition();
					break;
				case EFsmCondition.EFindEnemyB:
					scdn = new FindEnemyBCondition();
					break;
				case EFsmCondition.ETargetNotDieAndAttack:
					scdn = new TargetNotDieAndAttackCondition();
					break;
				case EFsmCondition.EHateActorOutSight:
					scdn = new HateActorOutSightCondition();
					break;
				case EFsmCondition.EAcceptMark:
					scdn = new AcceptMarkCondition();
					break;
				case EFsmCondition.EMoveStateEnd:
					scdn = new MoveStateEndCondition();
					break;
				case EFsmCondition.EFindEnemyConditionOnly:
					scdn = new FindEnemyConditionOnlyCondition();
					break;
				case EFsmCondition.EFindEnemyFollowConditionOnly:
					scdn = new FindEnemyFollowConditionOnlyCondition();
					break;
				case EFsmCondition.EAttackStateEnd:
					scdn = new AttackStateEndCondition();
					break;
				case EFsmCondition.EAttackStateFail:
					scdn = new AttackStateFailCondition();
					break;
				case EFsmCondition.EFollowTargetDie:
					scdn = new FollowTargetDieCondition();
					break;
				case EFsmCondition.EFollowTargetNull:
					scdn = new FollowTargetNullCondition();
					break;
				case EFsmCondition.EFollowTargetMove:
					scdn = new FollowTargetMoveCondition();
					break;
				case EFsmCondition.EReceiveAttackAndCanAttack:
					scdn = new ReceiveAttackAndCanAttackCondition();
					break;
				case EFsmCondition.EHateTargetNullOrDie:
					scdn = new HateTargetNullOrDieCondition();
					break;
				case EFsmCondition.EUseTowerSkill:
					scdn = new UseTowerSkillCondition();
					break;
				case EFsmCondition.EBigCall:
					scdn = new BigCallCondition();
					break;
				case EFsmCondition.ETime:
					scdn = new TimeCondition();
					break;
				case EFsmCondition.EHurt:
					scdn = new HurtCondition();
					break;
				case EFsmCondition.ELife:
					scdn = new LifeCondition();
					break;
				case EFsmCondition.ETimeDie:
					scdn = new TimeDieCondition();
					break;
				case EFsmCondition.EMonsterArrive:
					scdn = new MonsterArriveCondition();
					break;
			}
			scdn.InitCondition(state);
			lst.Add(scdn);
			


		}
	}

	/// <summary>
	/// 通用状态机
	/// </summary>
	public class FSMStateBase
	{
		
		/// <summary>
		/// Transition conditions, checked in order by RunState; created by Init.
		/// </summary>
		public List<FSMConditionBase> m_CdnList;
		private NewFSMState m_NowState;
		/// <summary>
		/// Init resets it to FSM_Max.
		/// </summary>
		public NewFSMState m_NextState;

		private FSMAI m_AI;

		private Actor3D m_Actor3D;

		public virtual void Init()
		{
			m_CdnList = new List<FSMConditionBase>();
			m_NextState = NewFSMState.FSM_Max;
		}
		/// <summary>
		/// 初始化状态机
		/// </summary>
		/// <param name="AI"></param>
		/// <param name="actor"></param>
		public virtual void InitState(FSMAI AI, Actor3D Actor)
		{
			// If either argument is null, the previous binding is kept and only an error is
			// logged.
			if (Actor != null && AI != null)
			{
				m_AI = AI;
				m_Actor3D = Actor;
			}
			else
			{
				Debug.LogError("状态初始化失败");
			}
		}
		/// <summary>
		/// 进入状态
		/// </summary>
		public virtual void EnterState()
		{
			// The base entry only reports an unbound state; derived classes repeat their own null
			// check before acting.
			if (m_Actor3D == null)
			{
				Debug.LogError("AI没有初始化");
				return;
			}
		}
		/// <summary>
		/// 状态持续中
		/// </summary>
		public virtual void RunState()
		{
			// Actor-level triggers in FSMTriggerList are checked before the state's own
			// conditions, and the first completed one wins and returns.
			if (m_CdnList != null)
			{
				FSMConditionBase fcdn;
				if (m_Actor3D.FSMTriggerList != null && m_Actor3D.FSMTriggerList.Count > 0)
				{
					foreach (FSMConditionBase cdn in m_Actor3D.FSMTriggerList)
					{
						fcdn = cdn;
						// Triggers whose Number is zero or below are skipped.
						if (fcdn.Number <= 0)
							continue;
						// IsComplete runs with m_FlagOfTrigger set to ETrigger for triggers and to
						// EState for state conditions.
						m_Actor3D.m_FlagOfTrigger = EFlagOfTrigger.ETrigger;
						if (fcdn.IsComplete())
						{
							// With no AI bound, a completed condition causes no change and the
							// loop goes on.
							if (m_AI != null)
							{
								m_AI.ChangeState(fcdn.NextState, m_Actor3D);
								return;
							}
						}
					}
				}
				foreach (FSMConditionBase cdn in m_CdnList)
				{
					fcdn = cdn;
					m_Actor3D.m_FlagOfTrigger = EFlagOfTrigger.EState;
					if (fcdn.IsComplete())
					{
						if (m_AI != null)
						{
							m_AI.ChangeState(fcdn.NextState, m_Actor3D);
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// 退出状态
		/// </summary>
		public virtual void ExitState()
		{
			// Unbinds the state. Run reaches this through base, while the other states clear the
			// same fields themselves.
			m_AI = null;
			m_Actor3D = null;
		}

		public NewFSMState NowState
		{
			get { return m_NowState; }
			set { m_NowState = value; }
		}

		public Actor3D Atr3d
		{
			get { return m_Actor3D; }
			set { m_Actor3D = value; }
		}

		public FSMAI AI
		{
			get { return m_AI; }
			set { m_AI = value; }
		}
	}
}
