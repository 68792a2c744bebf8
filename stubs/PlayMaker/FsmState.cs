// Stand-in for PlayMaker: a state (its actions) and the transitions that leave it on an event.
namespace HutongGames.PlayMaker
{
    public sealed class FsmState
    {
        public string Name { get; set; }
        public FsmStateAction[] Actions { get; set; } = new FsmStateAction[0];
        public FsmTransition[] Transitions { get; set; } = new FsmTransition[0];
    }

    public sealed class FsmTransition
    {
        public FsmEvent FsmEvent { get; set; }
        public string ToState { get; set; }
    }
}
