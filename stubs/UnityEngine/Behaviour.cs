// Stand-in for the Unity engine (UnityEngine): Behaviour, a component that can be enabled and disabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (go != null && go.activeState && !destroyed) OnEnabledChanged(value);
            }
        }

        public bool isActiveAndEnabled => on && go != null && go.activeInHierarchy;

        internal virtual void OnEnabledChanged(bool nowEnabled) { }
    }
}
