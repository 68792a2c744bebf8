using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;

/// <summary>
/// Plays the background music and sound effects through AudioEffect slots (one AudioSource each) on
/// child objects; sounds are loaded as audio resources named AudioFolder + name. BgmVolume and
/// SfxVolume hold the volume settings. Effects of battle objects (ResEffect) play their own
/// AudioSources and register them here, so the volume applies to them and GetClipCounter can cap
/// repeats; after StopAllSoundEffect (battle over) stopAllEffect keeps them silent until Reset.
/// </summary>
public class SoundManager : MonoSingleton<SoundManager>
{
    private const string AudioFolder = "audio/";

    public bool stopAllEffect;

    private float m_bgmVolume = 1f;
    private float m_sfxVolume = 1f;
    private SoundData m_bgm;
    private readonly List<SoundData> m_effects = new List<SoundData>();
    private readonly List<AudioSource> m_sources = new List<AudioSource>();

    public float BgmVolume
    {
        get { return m_bgmVolume; }
        set
        {
            m_bgmVolume = value;
            m_bgm.AdoEfct.volume = value;
        }
    }

    public float SfxVolume
    {
        get { return m_sfxVolume; }
        set
        {
            m_sfxVolume = value;
            foreach (SoundData slot in m_effects)
                slot.AdoEfct.volume = value;
            foreach (AudioSource source in m_sources)
                source.volume = value;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        m_bgm = NewSlot();
    }

    public void PlayBGM(string name, bool loop = true)
    {
        if (m_bgm.sta == PlayState.Playing && m_bgm.AdoEfct.clipInfo == name)
            return;
        StopBGM();
        Play(m_bgm, name, loop, m_bgmVolume);
    }

    public void StopBGM()
    {
        Stop(m_bgm);
    }

    public void PauseBGM()
    {
        if (m_bgm.sta != PlayState.Playing)
            return;
        m_bgm.AdoEfct.Pause();
        m_bgm.sta = PlayState.Paused;
    }

    public void ResumeBGM()
    {
        if (m_bgm.sta != PlayState.Paused)
            return;
        m_bgm.AdoEfct.Play();
        m_bgm.sta = PlayState.Playing;
    }

    /// <summary>
    /// The slot the sound plays in, so the caller can see when it has finished.
    /// </summary>
    public AudioEffect PlayAudioEffectHandle(string name)
    {
        return PlaySoundEffect(name);
    }

    public void PlayAudioEffect(string name)
    {
        PlaySoundEffect(name);
    }

    public void PlayAudioEffect(Audios.SoundEffect sound)
    {
        PlaySoundEffect(sound.ToString());
    }

    public void PlayUISound(string name, bool loop)
    {
        PlaySoundEffect(name, loop);
    }

    public AudioEffect PlaySoundEffect(string name, bool loop = false, float volume = 1f)
    {
        if (string.IsNullOrEmpty(name))
            return null;
        SoundData slot = m_effects.Find(s => s.sta != PlayState.Playing || !s.AdoEfct.isPlaying);
        if (null == slot)
        {
            slot = NewSlot();
            m_effects.Add(slot);
        }

        Stop(slot);
        Play(slot, name, loop, volume * m_sfxVolume);
        return slot.AdoEfct;
    }

    public void StopAudioEffect(string name)
    {
        foreach (SoundData slot in m_effects)
        {
            if (slot.AdoEfct.clipInfo == name)
                Stop(slot);
        }
    }

    public void StopAllSoundEffect()
    {
        foreach (SoundData slot in m_effects)
            Stop(slot);
        foreach (AudioSource source in m_sources)
        {
            if (null != source)
                source.Stop();
        }

        stopAllEffect = true;
    }

    /// <summary>
    /// For a newly loaded level: effects stop, the registered sources are forgotten and effects may
    /// play again.
    /// </summary>
    public void Reset()
    {
        StopAllSoundEffect();
        m_sources.Clear();
        stopAllEffect = false;
    }

    public int GetClipCounter(AudioClip clip)
    {
        return m_sources.FindAll(s => null != s && s.clip == clip && s.isPlaying).Count;
    }

    public void AddAudioSource(AudioSource source)
    {
        source.volume = m_sfxVolume;
        if (!m_sources.Contains(source))
            m_sources.Add(source);
    }

    public void RemoveAudioSource(AudioSource source)
    {
        m_sources.Remove(source);
    }

    private SoundData NewSlot()
    {
        GameObject go = new GameObject("Sound");
        go.transform.parent = transform;
        return new SoundData { AdoEfct = go.AddComponent<AudioEffect>(), sta = PlayState.Stopped };
    }

    private void Play(SoundData slot, string name, bool loop, float volume)
    {
        AudioEffect effect = slot.AdoEfct;
        effect.bUse = true;
        effect.clipInfo = name;
        effect.volume = volume;
        slot.sta = PlayState.Playing;
        SingletonObj<ResManager>.Get().LoadResObject(AudioFolder + name, delegate(ResBundle bundle)
        {
            // The slot may have been stopped or given another sound while this one loaded.
            if (slot.sta != PlayState.Playing || effect.clipInfo != name)
                return;
            new ResAudioObj(name).Init(bundle, effect, loop);
            if (null == effect.Source.clip)
                Stop(slot);
        }, true, ResType.Res_Audio);
    }

    private void Stop(SoundData slot)
    {
        if (slot.sta == PlayState.Stopped && !slot.AdoEfct.bUse)
            return;
        slot.AdoEfct.Stop();
        slot.AdoEfct.Reset();
        slot.sta = PlayState.Stopped;
    }
}
