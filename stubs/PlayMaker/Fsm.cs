// Stand-in for PlayMaker: a state machine that runs the actions of its active state.
using System;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    // Entering a state runs OnEnter of its actions, each frame runs OnUpdate of the unfinished ones, an event follows
    // the active state's transition at once, and when every action has finished the state sends FINISHED.
    public sealed class Fsm
    {
        const string FinishedEventName = "FINISHED";

        public MonoBehaviour Owner { get; internal set; }
        public GameObject GameObject => Owner != null ? Owner.gameObject : null;
        public FsmEvent[] Events { get; set; } = new FsmEvent[0];
        public FsmVariables Variables { get; set; } = new FsmVariables();
        public FsmState[] States { get; set; } = new FsmState[0];
        public string StartState { get; set; }
        public FsmState ActiveState { get; private set; }

        public void Start()
        {
            foreach (FsmState s in States)
                foreach (FsmStateAction a in s.Actions) a.Fsm = this;
            ActiveState = null;
            EnterState(Array.Find(States, s => s.Name == StartState));
        }

        public void Update()
        {
            FsmState state = ActiveState;
            if (state == null) return;
            foreach (FsmStateAction a in state.Actions)
            {
                if (!a.Finished) a.OnUpdate();
                if (ActiveState != state) return;
            }
            if (Array.TrueForAll(state.Actions, a => a.Finished)) Event(new FsmEvent(FinishedEventName));
        }

        public void Event(FsmEvent fsmEvent)
        {
            if (fsmEvent == null || ActiveState == null) return;
            FsmTransition t = Array.Find(ActiveState.Transitions, x => x.FsmEvent != null && x.FsmEvent.Name == fsmEvent.Name);
            if (t != null) EnterState(Array.Find(States, s => s.Name == t.ToState));
        }

        void EnterState(FsmState state)
        {
            ActiveState = state;
            if (state == null) return;
            foreach (FsmStateAction a in state.Actions) a.Finished = false;
            foreach (FsmStateAction a in state.Actions)
            {
                a.OnEnter();
                // An event sent from OnEnter has already moved the machine on.
                if (ActiveState != state) return;
            }
        }
    }
}
