// Stand-in for the Unity engine (UnityEngine): Animation, its states and clips; state time runs on Time.time, nothing is posed.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps animation states as timers: a state's time runs on Time.time at its speed while
    /// enabled, a queued state starts when isPlaying, IsPlaying or the indexer is next read, and
    /// nothing is posed.
    /// </summary>
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationCullingType { AlwaysAnimate, BasedOnRenderers }

    public class AnimationClip : Object
    {
        /// <summary>
        /// Settable here, while Unity's AnimationClip.length is read-only.
        /// </summary>
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        float m_Time, m_Stamp, m_Speed = 1f;
        bool m_Enabled;

        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; }

        public AnimationClip clip { get; }
        public string name { get; }
        // Changing either keeps the time reached so far.
        public bool enabled { get => m_Enabled; set { time = time; m_Enabled = value; } }
        public float speed { get => m_Speed; set { time = time; m_Speed = value; } }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length => clip != null ? clip.length : 0f;

        // While enabled the time runs on from the last time set.
        public float time
        {
            get => m_Enabled ? m_Time + (Time.time - m_Stamp) * m_Speed : m_Time;
            set { m_Time = value; m_Stamp = Time.time; }
        }

        WrapMode Mode(WrapMode ownerMode) => wrapMode != WrapMode.Default ? wrapMode : ownerMode;
        static bool Endless(WrapMode m) => m == WrapMode.Loop || m == WrapMode.PingPong || m == WrapMode.ClampForever;

        internal bool Running(WrapMode ownerMode) => enabled && (Endless(Mode(ownerMode)) || (speed >= 0f ? time < length : time > 0f));

        internal float RemainingTime(WrapMode ownerMode) =>
            !Running(ownerMode) ? 0f : Endless(Mode(ownerMode)) || speed == 0f ? float.MaxValue : Mathf.Abs((speed > 0f ? length - time : time) / speed);
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        string m_Queued;
        float m_QueuedAt;

        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public bool playAutomatically { get; set; } = true;

        public AnimationState this[string name]
        {
            get { Advance(); return m_States.Find(s => s.name == name); }
        }

        public IEnumerator GetEnumerator() => m_States.ToArray().GetEnumerator();

        public bool isPlaying { get { Advance(); return m_States.Exists(s => s.Running(wrapMode)); } }
        public bool IsPlaying(string name) { Advance(); AnimationState s = this[name]; return s != null && s.Running(wrapMode); }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) return;
            m_States.RemoveAll(s => s.name == newName);
            m_States.Add(new AnimationState(clip, newName) { wrapMode = clip.wrapMode });
        }

        public AnimationClip GetClip(string name) => m_States.Find(s => s.name == name)?.clip;

        public bool Play() => clip != null && Play(DefaultStateName());
        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);
        /// <summary>
        /// The mode is ignored and every state is stopped, while Unity's StopSameLayer stops only
        /// the states on the same layer.
        /// </summary>
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState st = m_States.Find(s => s.name == animation);
            if (st == null) return false;
            Stop();
            st.time = 0f;
            st.weight = 1f;
            st.enabled = true;
            return true;
        }

        /// <summary>
        /// The fade length is ignored and the state starts at once at full weight, while Unity
        /// fades it in over fadeLength.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) => Play(animation);

        // Starts when the others have run out (QueueMode.CompleteOthers) or now.
        public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
        {
            AnimationState st = m_States.Find(s => s.name == animation);
            if (st == null) return null;
            float wait = 0f;
            foreach (AnimationState s in m_States) wait = Mathf.Max(wait, s.RemainingTime(wrapMode));
            if (queue == QueueMode.PlayNow || wait <= 0f) { Play(animation, mode); return st; }
            m_Queued = animation;
            m_QueuedAt = wait == float.MaxValue ? float.MaxValue : Time.time + wait;
            return st;
        }

        public void Stop()
        {
            m_Queued = null;
            foreach (AnimationState s in m_States) { s.enabled = false; s.time = 0f; }
        }

        public void Stop(string name)
        {
            AnimationState s = m_States.Find(x => x.name == name);
            if (s != null) { s.enabled = false; s.time = 0f; }
        }

        void Advance()
        {
            if (m_Queued == null || Time.time < m_QueuedAt) return;
            string q = m_Queued; float late = Time.time - m_QueuedAt;
            Play(q);
            this[q].time = late * this[q].speed;
        }

        string DefaultStateName()
        {
            AnimationState st = m_States.Find(s => s.clip == clip);
            if (st == null) AddClip(clip, clip.name);
            return st != null ? st.name : clip.name;
        }
    }
}
