using Assets.Scripts.Common;
using UnityEngine;

/// <summary>
/// Loops the sound SoundName while the object is enabled (like SoundEffect, which plays it once);
/// with no name set it plays nothing.
/// </summary>
public class PlaySoundLoop : MonoBehaviour
{
    public string SoundName = null;

    private void OnEnable()
    {
        if (!string.IsNullOrEmpty(SoundName))
            MonoSingleton<SoundManager>.Instance().PlaySoundEffect(SoundName, true);
    }

    private void OnDisable()
    {
        if (!string.IsNullOrEmpty(SoundName))
            MonoSingleton<SoundManager>.Instance().StopAudioEffect(SoundName);
    }
}
