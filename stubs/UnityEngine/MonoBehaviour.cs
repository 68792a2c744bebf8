// Stand-in for the Unity engine (UnityEngine): MonoBehaviour, the base of scripts (callbacks, coroutines, Invoke).
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override void OnActiveChanged(bool active)
        {
            if (active)
            {
                if (!awoken) { awoken = true; EngineLoop.Call(this, "Awake"); }
                if (enabled && !destroyed && go.activeState) EngineLoop.Call(this, "OnEnable");
            }
            else
            {
                if (enabled && awoken) EngineLoop.Call(this, "OnDisable");
                EngineLoop.StopCoroutines(this, null);
            }
        }

        internal override void OnEnabledChanged(bool nowEnabled) => EngineLoop.Call(this, nowEnabled ? "OnEnable" : "OnDisable");

        internal override void OnDestroyed()
        {
            if (awoken) EngineLoop.Call(this, "OnDestroy");
            EngineLoop.Forget(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value) =>
            EngineLoop.StartCoroutine(this, EngineLoop.Call(this, methodName, value, true) as IEnumerator, methodName);
        public void StopCoroutine(IEnumerator routine) => EngineLoop.StopCoroutines(this, routine);
        public void StopCoroutine(Coroutine routine) => EngineLoop.StopCoroutines(this, routine);
        public void StopCoroutine(string methodName) => EngineLoop.StopCoroutines(this, methodName);
        public void StopAllCoroutines() => EngineLoop.StopCoroutines(this, null);

        public void Invoke(string methodName, float time) => EngineLoop.AddInvoke(this, methodName, time);
        public void CancelInvoke(string methodName) => EngineLoop.CancelInvoke(this, methodName);

        public static void print(object message) => Debug.Log(message);
    }
}
