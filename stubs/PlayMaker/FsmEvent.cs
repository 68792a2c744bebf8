// Stand-in for PlayMaker: a named event that moves a state machine along a transition.
using System.Collections.Generic;

namespace HutongGames.PlayMaker
{
    public sealed class FsmEvent
    {
        public FsmEvent(string name) { Name = name; }

        public string Name { get; }

        public static bool EventListContainsEvent(List<FsmEvent> eventList, string fsmEventName)
        {
            if (eventList == null || fsmEventName == null) return false;
            foreach (FsmEvent e in eventList)
                if (e != null && e.Name == fsmEventName) return true;
            return false;
        }
    }
}
