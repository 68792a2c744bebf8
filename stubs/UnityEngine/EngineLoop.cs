// Stand-in for the Unity engine (UnityEngine): the frame loop (EngineLoop, not in Unity), coroutines and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string method;
        internal Func<bool> ready;
        internal bool endOfFrame, done;
        internal readonly List<Coroutine> waiters = new List<Coroutine>();
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; protected internal set; }
        public float progress { get; protected internal set; }
    }

    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool quitHandled;

        public static int FrameCount { get; private set; }

        // Raised by Application.LoadLevel* after the old scene objects are gone: the host builds the new level here.
        public static event Action<string> LevelLoaded;
        internal static void OnLevelLoaded(string level) => LevelLoaded?.Invoke(level);

        public static void Step()
        {
            FrameCount++;
            Time.BeginFrame();
            foreach (MonoBehaviour b in Live())
                if (!b.started && b.enabled) { b.started = true; StartIfRoutine(b, Call(b, "Start")); }
            Phase("Update");
            RunRoutines(false);
            foreach (var inv in invokes.ToArray())
                if (Time.time >= inv.at && invokes.Remove(inv) && inv.owner) Call(inv.owner, inv.method);
            Phase("LateUpdate");
            // Each script's FixedUpdate runs exactly once per Step here, after LateUpdate, whereas
            // Unity calls it on its fixed timestep, before Update, zero or more times in a frame;
            // OnGUI below is also called once per Step, where Unity may call it several times a
            // frame, once per GUI event.
            Phase("FixedUpdate");
            Phase("OnGUI");
            RunRoutines(true);
            foreach (var d in doomed.ToArray())
                if (d.at <= Time.time) { doomed.Remove(d); if (d.obj) d.obj.DestroyNow(); }
            Application.FinishLevelLoads();
        }

        // betweenFrames: the host's part after each frame (the touch screen's stand-in feeds its input there).
        public static int Run(int maxFrames, Action betweenFrames = null)
        {
            int n = 0;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!Application.quitRequested && (maxFrames <= 0 || n < maxFrames)) { Step(); n++; betweenFrames?.Invoke(); Pace(clock); }
            if (Application.quitRequested && !quitHandled)
            {
                quitHandled = true;
                foreach (MonoBehaviour b in behaviours.ToArray()) if (b) Call(b, "OnApplicationQuit");
            }
            return n;
        }

        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            for (int n = 0; !done() && (maxFrames <= 0 || n < maxFrames); n++) { Step(); Pace(clock); }
            return done();
        }

        static void Pace(System.Diagnostics.Stopwatch clock)
        {
            int wait = 16 - (int)clock.ElapsedMilliseconds;
            if (wait > 0) Thread.Sleep(wait);
            clock.Restart();
        }

        // A new scene for a test: every root object is destroyed but those that keep says outlive it (with their
        // scripts and coroutines), as objects that live for the whole process do.
        public static void Reset(Func<GameObject, bool> keep = null)
        {
            var kept = new HashSet<GameObject>();
            foreach (GameObject g in objects.ToArray())
                if (g && g.transform.parent == null)
                {
                    if (keep != null && keep(g)) kept.Add(g);
                    else g.DestroyNow();
                }
            objects.RemoveAll(g => !g || !kept.Contains(g.transform.root.gameObject));
            behaviours.RemoveAll(b => b.destroyed || !kept.Contains(b.go.transform.root.gameObject));
            routines.RemoveAll(c => !c.owner || !kept.Contains(c.owner.go.transform.root.gameObject));
            invokes.Clear();
            doomed.Clear();
            Application.Reset();
            Input.Reset();
            quitHandled = false;
            FrameCount = 0;
            Time.Reset();
        }

        static IEnumerable<MonoBehaviour> Live() =>
            behaviours.ToArray().Where(b => !b.destroyed && b.go.activeState && (b.started || b.enabled));

        static void Phase(string callback)
        {
            foreach (MonoBehaviour b in Live())
                if (b.started && b.enabled) Call(b, callback);
        }

        internal static void ScheduleDestroy(Object obj, float delay) => doomed.Add((obj, Time.time + delay));

        internal static void Forget(MonoBehaviour b)
        {
            behaviours.Remove(b);
            StopCoroutines(b, null);
            CancelInvoke(b, null);
        }

        // A method of the script by name, private or inherited, with no parameter or one.
        internal static MethodInfo Find(Type type, string name)
        {
            lock (methods)
            {
                if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                return methods[(type, name)] = m;
            }
        }

        // Calls a script method; an exception is logged and the loop goes on, as in the engine.
        internal static object Call(MonoBehaviour target, string name, object arg = null, bool withArg = false)
        {
            MethodInfo m = Find(target.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { withArg ? arg : null });
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        static void StartIfRoutine(MonoBehaviour b, object result)
        {
            if (result is IEnumerator e) StartCoroutine(b, e, "Start");
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            if (!owner.go.activeState)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine, method = method };
            routines.Add(c);
            Advance(c);
            return c;
        }

        // Runs the coroutine to its next yield and works out when it may go on. A coroutine that waits for
        // another one goes on as soon as that one ends, in the same frame.
        static void Advance(Coroutine c)
        {
            while (true)
            {
                bool more;
                try { more = c.routine.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; }
                if (!more)
                {
                    c.done = true;
                    routines.Remove(c);
                    foreach (Coroutine w in c.waiters.ToArray()) if (routines.Contains(w)) Advance(w);
                    return;
                }
                c.endOfFrame = false;
                object current = c.routine.Current;
                if (current is IEnumerator nested) current = StartCoroutine(c.owner, nested, null);
                switch (current)
                {
                    case WaitForSeconds w: float at = Time.time + w.seconds; c.ready = () => Time.time >= at; return;
                    case WaitForEndOfFrame _: c.endOfFrame = true; c.ready = () => true; return;
                    case Coroutine inner when inner.done: continue;
                    case Coroutine inner: inner.waiters.Add(c); c.ready = () => false; return;
                    case AsyncOperation op: c.ready = () => op.isDone; return;
                    case WWW www: c.ready = () => www.isDone; return;
                    default: int frame = FrameCount; c.ready = () => FrameCount > frame; return;
                }
            }
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (Coroutine c in routines.ToArray())
                if (!c.done && c.endOfFrame == endOfFrame && routines.Contains(c) && c.ready()) Advance(c);
        }

        internal static void StopCoroutines(MonoBehaviour owner, object which)
        {
            foreach (Coroutine c in routines.ToArray())
                if (c.owner == (object)owner && (which == null || which == c || which == c.routine || which is string name && name == c.method))
                {
                    routines.Remove(c);
                    c.done = true;
                }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time) => invokes.Add((owner, method, Time.time + time));
        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
    }
}
