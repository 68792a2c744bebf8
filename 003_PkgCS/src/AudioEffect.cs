/*
 * Wraps one AudioSource, added by DoAwake, so other code can play, pause, stop and set volume with
 * null checks. Reset releases the clip and returns the ResAudioObj through ResManager, and
 * DoDestroy runs Reset before removing the source. The playing state falls back to the bUse flag
 * whenever no clip is assigned.
 */
using UnityEngine;

public class AudioEffect : UBehaviorEx
{
	public AudioSource Source;
    public bool bUse;
    public ResAudioObj audioEffect;
    public string clipInfo;

    public void Stop()
    {
        if (null != Source)
            Source.Stop();
    }

    public void Pause()
    {
        if (null != Source)
            Source.Pause();
    }

    public void Play()
    {
        if (null != Source)
            Source.Play();
    }

    public  bool isPlaying
    {
        get
        {
            if (null != Source)
            {
                // With no clip assigned, the bUse flag is returned instead of
                // AudioSource.isPlaying, and Reset clears both.
                if (null == Source.clip)
                {
                    return bUse;
                }
                else
                {
                    return Source.isPlaying;
                }
            }
            else
            {
                ssLogger.LogError("AudioEffect Source is NULL");
                return false;
            }
        }
    }

    /// <summary>
    ///  删除
    /// </summary>
    public void Reset()
    {
        bUse = false;
        Source.clip = null;

        if (null != audioEffect)
        {
            // Hands the loaded audio resource back to ResManager, but audioEffect itself is not
            // set to null here.
            SingletonObj<ResManager>.Get().DestroyRes(audioEffect, false);
        }

        clipInfo = "";
    }

    public  float volume
    {
        get
        {
            if (null != Source)
                return Source.volume;
            else
                return 0.0f;
        }
        set
        {
            if (null != Source)
                Source.volume = value;
        }
    }

    public override void DoAwake()
    {
        Source = cashGameobject.AddComponent<AudioSource>();
        Source.pitch = 1;
        Source.volume = 1;
        Source.playOnAwake = true;
        Source.priority = 128;
    }

    public override void DoFixedUpdate()
    {
    }

    public override void DoDestroy()
    {
        Reset();

        if (null != Source)
            Object.Destroy(Source);
    }


}
