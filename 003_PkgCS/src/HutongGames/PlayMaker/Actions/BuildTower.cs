/*
 * PlayMaker action for a guide step that builds a tower. It packs its fields into a
 * NewGuideTowerBuildEvent and dispatches it through VD's game event manager. When the tower is one
 * of the current level's battle towers, it also marks that tower built on the NormalLevel fight
 * form. It then sends FinishEvent and finishes in the same frame.
 */
using HutongGames.PlayMaker;
using System;
using Assets.Scripts.Common;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("2D Toolkit/Sprite"), TooltipAttribute("")]
    public class BuildTower : FsmStateAction
    {
        [TooltipAttribute("塔ID")]
        public FsmInt TowerId;
        [TooltipAttribute("塔点")]
        public FsmInt TowerIndex;
        [TooltipAttribute("消耗")]
        public FsmInt CostCoin;
        [TooltipAttribute("是否使用自己已有的塔：是，则后续属性无效")]
        public FsmBool useMyselfTower;
        [TooltipAttribute("等级")]
        public FsmInt level;
        [TooltipAttribute("星级")]
        public FsmInt starLevel;
        [TooltipAttribute("品阶")]
        public FsmInt enhancelLevel;
        [TooltipAttribute("Finish")]
        public FsmEvent FinishEvent;

        public override void Reset()
        {
            // TowerId, TowerIndex and CostCoin start as null, so they must be assigned before
            // DoIsPlaying reads their Value.
            TowerId = null;
            TowerIndex = null;
            CostCoin = null;
            useMyselfTower = false;
            level = 1;
            starLevel = 1;
            enhancelLevel = 0;
            FinishEvent = null;
        }

        public override void OnEnter()
        {
            DoIsPlaying();
            Finish();
        }

        public override void OnUpdate()
        {
        }

        private void DoIsPlaying()
        {
            NewGuideTowerBuildEvent e = new NewGuideTowerBuildEvent();
            e.towerGridIndex = TowerIndex.Value;
            // Int fields are cast to uint unchecked, so a negative value wraps; for example, -1
            // becomes 4294967295.
            e.towerId = (uint)TowerId.Value;
            e.costCoin = CostCoin.Value;
            e.useMySelfTower = useMyselfTower.Value;
            e.level = (uint)level.Value;
            e.starLevel = (uint)starLevel.Value;
            e.enhancelLevel = (uint)enhancelLevel.Value;
            MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(e);


            // The fight form is updated only for towers in TowersForBattle and only inside a
            // NormalLevel, while the event above is dispatched in every case.
            if(Assets.Scripts.Info.CurrentLevelInfo.TowersForBattle.Contains((uint)TowerId.Value))
            {
                NormalLevel normalLevel = LevelInfoCenter.Instance().levelHandle as NormalLevel;
                if (null != normalLevel)
                {
                    normalLevel.fightForm.SetBuildTower((uint)TowerId.Value, true);
                }
            }
            
            if (FinishEvent != null)
                Fsm.Event(FinishEvent);
        }
    }
}
