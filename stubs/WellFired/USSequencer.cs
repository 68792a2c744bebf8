// Stand-in for uSequencer (WellFired): a cut-scene sequence's playback clock.
using UnityEngine;

namespace WellFired
{
    // Plays from its playback time to its duration and stops there.
    public class USSequencer : MonoBehaviour
    {
        // Length of the sequence in seconds, as set on the component.
        public float Duration;

        bool playing;
        float runningTime;

        public bool IsPlaying => playing;

        public void Play() => playing = true;

        public void SetPlaybackTime(float time) => runningTime = Mathf.Clamp(time, 0f, Duration);

        void Update()
        {
            if (!playing) return;
            runningTime += Time.deltaTime;
            if (runningTime >= Duration)
            {
                runningTime = Duration;
                playing = false;
            }
        }
    }
}
