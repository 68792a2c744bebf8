// Stand-in for the Unity engine (UnityEngine): ParticleSystem, play state and settings held; no particles are simulated.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        float m_Started = -1f;

        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 5f;
        public float startDelay { get; set; }
        public float startRotation { get; set; }

        // Playing from Play() until Stop(), or until the duration ran out when not looping.
        public bool isPlaying => m_Started >= 0f && (loop || Time.time - m_Started < duration);

        public void Play() => Play(true);
        public void Play(bool withChildren) { if (!isPlaying) m_Started = Time.time; ForChildren(withChildren, p => p.Play(false)); }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) { m_Started = -1f; ForChildren(withChildren, p => p.Stop(false)); }
        public void Clear() => Clear(true);
        public void Clear(bool withChildren) => ForChildren(withChildren, p => p.Clear(false));
        /// <summary>
        /// Simulate only passes the call on to child systems and leaves this system's own play
        /// state and clock untouched; in Unity it advances the system by t seconds and leaves it
        /// paused.
        /// </summary>
        public void Simulate(float t, bool withChildren = true, bool restart = true) => ForChildren(withChildren, p => p.Simulate(t, false, restart));

        void ForChildren(bool withChildren, System.Action<ParticleSystem> act)
        {
            if (!withChildren || gameObject == null) return;
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) act(p);
        }
    }
}
