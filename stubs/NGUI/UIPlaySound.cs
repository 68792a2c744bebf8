// Stand-in for NGUI: UIPlaySound, plays a clip when the object is clicked (held state only: nothing is heard).
using UnityEngine;

public class UIPlaySound : MonoBehaviour
{
    public AudioClip audioClip;
    public float volume = 1f;
    public float pitch = 1f;

    void OnClick()
    {
        if (!enabled || audioClip == null) return;
        AudioSource source = GetComponent<AudioSource>();
        if (source == null) source = gameObject.AddComponent<AudioSource>();
        source.clip = audioClip;
        source.volume = volume;
        source.pitch = pitch;
        source.Play();
    }
}
