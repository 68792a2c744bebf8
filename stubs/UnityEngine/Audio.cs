// Stand-in for the Unity engine (UnityEngine): AudioSource, AudioClip, AudioListener, AudioType; nothing is heard, state is held.
namespace UnityEngine
{
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21 }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        float m_Started = -1f, m_PausedAt = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;

        // Playing from Play() until Stop(), or until the clip ran out when not looping.
        public bool isPlaying => m_Started >= 0f && clip != null && (loop || (Time.time - m_Started) * Mathf.Abs(pitch) < clip.length);

        public void Play() { m_Started = Time.time - Mathf.Max(m_PausedAt, 0f); m_PausedAt = -1f; }
        public void Stop() => m_Started = m_PausedAt = -1f;
        public void Pause() { if (isPlaying) { m_PausedAt = Time.time - m_Started; m_Started = -1f; } }
    }
}
