// Stand-in for PlayMaker: the base of the actions that a state runs.
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public abstract class FsmStateAction
    {
        public Fsm Fsm { get; internal set; }

        public GameObject Owner => Fsm?.GameObject;

        public bool Finished { get; internal set; }

        // Marks the action done; OnUpdate is not called for it any more.
        public void Finish() => Finished = true;

        // Sets the fields to their defaults (the editor calls it when the action is added).
        public virtual void Reset() { }

        public virtual void OnEnter() { }

        public virtual void OnUpdate() { }
    }
}
