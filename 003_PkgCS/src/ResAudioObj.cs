/*
 * Binds an audio clip from a loaded bundle to an AudioEffect player and starts playback as soon as
 * Init runs. Play and ResetRes restart or stop that player, and Dispose drops both references.
 */
using UnityEngine;

public class ResAudioObj : ResObj
{
    private AudioClip mClip;
    private AudioEffect mSource;
    private bool mLoop;
    Transform parent;
    public ResAudioObj(string name)
        : base(name, ResType.Res_Bundle)
    {
        mClip = null;
    }

    /// <summary>
    /// aus must be non-null because it is dereferenced before any check. A clip that is already set
    /// is kept, so a second Init only rebinds the player and plays again.
    /// </summary>
    public void Init(ResBundle rb, AudioEffect aus, bool loop = false)
    {
        base.Init(rb);
        mLoop = loop;
        parent = parent;
        mSource = aus;
        mSource.audioEffect = this;
        if (rb != null && null == mClip)
        {
            mClip = rb.audioclip;
        }
        if (mClip != null && null != mSource)
        {
            mSource.Source.clip = mClip;
            mSource.Source.loop = mLoop;
            mSource.Play();
        }
    }

    public void Play()
    {
        if (mClip != null && null != mSource)
        {
            mSource.Play();
        }
    }

    void Stop()
    {
        if (mClip != null && null != mSource)
        {
            mSource.Stop();
        }
    }

    public override void ResetRes()
    {
        if (null != mClip)
        {
            Stop();
        }
    }


    protected override void DisposeManaged()
    {
        if (mClip != null)
        {
            mClip = null;
            mSource = null;
        }
    }

}
