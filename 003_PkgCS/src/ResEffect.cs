/*
 * Wraps one effect instance cloned from a bundle prefab and drives its particles, sounds and
 * trails until its lifetime runs out. Init loads and places the clone, then InitEffect collects
 * the child particle systems, audio sources and trail renderers and plays them. It takes the
 * longest particle duration plus start delay, or the longest clip length, as the lifetime. Each
 * Tick adds either the fixed Const.timePerFrame or the real time measured by IgnoreTimeUpdate, and
 * NeedDestory reports once elapsed time passes the lifetime. ResetRes stops and hides the clone
 * for reuse, while DisposeManaged destroys it.
 */
using System;
using UnityEngine;
using Assets.Scripts.Common;

public class ResEffect : ResObj
{
    public GameObject _obj;     //需要加载的文件
    private ParticleSystem[] _ps;
    private Vector3 _bindPos;
    public float _liftTime;     //生存时间
    private float _elapsedTime; //死了的时间
    private AudioSource[] _audioSource; //音乐
    private TrailRenderer[] _trailRenders;
    /// <summary>
    /// Trail lengths captured once, so Trails can restore them after hiding a trail by setting its
    /// time to 0.
    /// </summary>
    private float[] _trailTimes;
    /// <summary>
    /// Real-time stamp of the last InitEffect or IgnoreTimeUpdate; the gap from it to now is how
    /// far IgnoreTimeUpdate advances.
    /// </summary>
    private double lastTime;
    // 1 : 创建大小为 1
    // 0 : 创建大小为0 
    public float scale;
    /// <summary>
    /// Scale already applied to the particle settings; InitEffect scales by scale / preScale so a
    /// reused effect is not scaled twice.
    /// </summary>
    private float preScale;

    //拖尾控制变量
    private bool _trailWork = false;
    /// <summary>
    /// Setting this switches every trail through Trails; in the constructor that call returns early
    /// because no trail renderers have been collected yet.
    /// </summary>
    private bool trailWork
    {
        get { return _trailWork; }
        set
        {
            _trailWork = value;
            Trails(value);
        }
    }

    public bool needScale = false;

    public ResEffect(string name)
        : base(name, ResType.Res_Bundle)
    {
        _liftTime = 0;
        _elapsedTime = 0;
        _obj = null;
        trailWork = false;
        preScale = 1f;
    }

    /// <summary>
    /// With the lifetime at 0, NeedDestory turns true as soon as elapsed time is above 0.
    /// </summary>
    public void Stop()
    {
        _liftTime = 0;
    }

    public bool UpdatePosAndRot(Vector3 pos, Quaternion rot)
    {
        bool result = false;
        if (null != _obj)
        {
            _obj.transform.position = pos;
            _obj.transform.rotation = rot;
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Only scale.x is kept, as the value InitEffect uses for particle scaling; the clone itself is
    /// reset to the parent's origin with unit scale. If the bundle is null or the prefab fails to
    /// load, only the error is logged.
    /// </summary>
    public void Init(ResBundle rb, Vector3 scale, Transform parent = null)
    {
        base.Init(rb);
        if(null != rb)
        {
            GameObject prefab = rb.GetBundle().Load(resName, typeof(GameObject)) as GameObject;
            if (null != prefab)
                _obj = GameObject.Instantiate(prefab) as GameObject;
        }
        if (null != _obj)
        {
            _obj.transform.parent = parent;
            _obj.transform.localPosition = UnityEngine.Vector3.zero;
            _obj.transform.localRotation = UnityEngine.Quaternion.identity;
            _obj.transform.localScale = UnityEngine.Vector3.one;
            this.scale = scale.x;
            InitEffect();
            preScale = this.scale;
        }
        else
        {
            ssLogger.LogError(" Effect Init Error Cannot find " + resName, new object[0]);
        }
        
    }

    public void Init(ResBundle rb, Vector3 scale, Vector3 pos, Quaternion rotation)
    {
        base.Init(rb);
        if (null != rb)
        {
            UnityEngine.Object prefab = rb.GetBundle().Load(resName, typeof(GameObject));
            _obj = GameObject.Instantiate(prefab, pos, Quaternion.identity) as GameObject;
        }
        if (null != _obj)
        {
            _obj.transform.position = pos;
            _obj.transform.localScale *= scale.x;
            _obj.transform.localScale = Vector3.one;
            _obj.transform.localRotation = rotation;
            this.scale = scale.x;
            InitEffect();
            preScale = this.scale;
        }
        else
        {
            ssLogger.LogError("Error Init Effect Cannot find " + resName, new object[0]);
        }
    }
    public void Init(ResBundle rb, Vector3 scale, Vector3 pos)
    {
        Init(rb, scale, pos, Quaternion.identity);
    }

    /// <summary>
    /// Restarts the countdown; a later InitEffect keeps ftime if it is longer than the computed
    /// lifetime, since the values are combined with Max.
    /// </summary>
    public void SetLifeTime(float ftime)
    {
        _liftTime = ftime;
        _elapsedTime = 0;
    }

    /// <summary>
    /// Needs _obj to be set. Every lifetime source is combined with Max against the current
    /// _liftTime, so the result is never shorter than the value before this call.
    /// </summary>
    public void InitEffect()
    {
        _obj.SetActive(true);
        _ps = _obj.GetComponentsInChildren<UnityEngine.ParticleSystem>();
        _audioSource = _obj.GetComponentsInChildren<UnityEngine.AudioSource>();
        _trailRenders = _obj.GetComponentsInChildren<UnityEngine.TrailRenderer>();
        if (null != _ps)
        {
            foreach (ParticleSystem item in _ps)
            {
                if (null != item)
                {
                    // Example: a system lasting 2 s with a 0.5 s start delay raises the lifetime
                    // to at least 2.5 s.
                    _liftTime = Mathf.Max(item.duration + item.startDelay, _liftTime);
                    item.GetComponent<Renderer>().receiveShadows = false;
                    item.GetComponent<Renderer>().castShadows = false;
                    item.GetComponent<Renderer>().sortingLayerID = 1;
                    if (needScale)
                    {
                        // Example: last applied 1 and new scale 2 give a rate of 2, doubling size,
                        // speed, rotation and local scale; initialising again at 2 gives a rate of
                        // 1 and changes nothing.
                        float scalerate = scale / preScale;
                        item.startSize *= scalerate;
                        item.startSpeed *= scalerate;
                        item.startRotation *= scalerate;
                        item.transform.localScale *= scalerate;
                    }
                    item.Play();
                }

            }
        }
        if (null != _audioSource)
        {
            foreach (UnityEngine.AudioSource item in _audioSource)
            {
                if (null != item && null != item.clip)
                {
                    float len = item.clip.length;
                    // The clip counts toward the lifetime even when the source is stopped below.
                    _liftTime = Mathf.Max(len, _liftTime);
                    // Stops the source instead of playing it when its clip counter is over
                    // Const.MaxRepeatAudioCount or effect sounds are switched off; only played
                    // sources are registered with SoundManager, and ResetRes unregisters them.
                    if (MonoSingleton<SoundManager>.Instance().GetClipCounter(item.clip) > Const.MaxRepeatAudioCount
                        || MonoSingleton<SoundManager>.Instance().stopAllEffect)
                    {
                        item.Stop();
                    }
                    else
                    {
                        item.Play();
                        MonoSingleton<SoundManager>.Instance().AddAudioSource(item);
                    }
                }
            }
        }
        // Captured only while _trailTimes is null, so after a reset, when trail times are 0, the
        // saved lengths are not overwritten.
        if(_trailRenders != null && _trailRenders.Length > 0 && null==_trailTimes)
        {
            _trailTimes = new float[_trailRenders.Length];
            for (int i = 0; i < _trailRenders.Length; i++)
            {
                _trailTimes[i] = _trailRenders[i].time;
            }
        }

        // With nothing to time the effect by, it never expires on its own; only Stop or
        // SetLifeTime ends it.
        if (_liftTime <= 0)
            _liftTime = float.MaxValue;
        lastTime = Time.realtimeSinceStartup;
    }

    //trails set
    public void Trails(bool enable)
    {
        // Disabling also zeroes each trail's time, which is why the lengths are kept in
        // _trailTimes for re-enabling.
        if (null == _trailRenders)
        { 
            return;
        }
        for (int i = 0; i < _trailRenders.Length; i++)
        {
            _trailRenders[i].enabled = enable;
            if (enable)
                _trailRenders[i].time = _trailTimes[i];
            else
                _trailRenders[i].time = 0;
        }
    }

    /// <summary>
    /// Strictly greater, so even a lifetime of 0 needs some elapsed time before it is reported.
    /// </summary>
    public bool NeedDestory()
    {
        if (_elapsedTime > _liftTime)
            return true;
        return false;
    }

    /// <summary>
    /// Trails switch on at the first Tick that finds elapsed time above 0, so after a reset that is
    /// normally the second Tick, not the first.
    /// </summary>
    public virtual void Tick(bool ignoretime = false)
    {
        if (_elapsedTime > 0 && !trailWork)
        {
            trailWork = true;
        }
        if (ignoretime)
            IgnoreTimeUpdate();
        else
            _elapsedTime += Const.timePerFrame;
    }

    protected override void DisposeManaged()
    {
        if (null != _obj)
            GameObject.DestroyImmediate(_obj);
    }

    /// <summary>
    /// Advances the particle systems by hand with the real time passed, including children and
    /// without restarting them, and adds the same amount to elapsed time. Example: a stamp of 10.0
    /// s and a current time of 10.5 s advance everything by 0.5 s.
    /// </summary>
    public void IgnoreTimeUpdate()
    {
        //Real Time Since Last Simulate
        float realTime = Time.realtimeSinceStartup - (float)lastTime;
        if (null != _ps)
        {

            foreach (ParticleSystem item in _ps)
            {
                if (null != item)
                {
                    item.Simulate(realTime, true, false);
                }
            }
        }
        _elapsedTime += realTime;
        lastTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Sounds are unregistered, trails hidden, elapsed time cleared, scale reset and the clone
    /// detached; the lifetime is left unchanged.
    /// </summary>
    public override void ResetRes()
    {
        if (null != _obj)
        {
            foreach (ParticleSystem item in _ps)
            {
                if (null != item)
                {
                    item.Stop();
                }
            }
            foreach (AudioSource item in _audioSource)
            {
                item.Stop();
                if (null != MonoSingleton<SoundManager>.Instance())
                    MonoSingleton<SoundManager>.Instance().RemoveAudioSource(item);
            }
            trailWork = false;
            _obj.SetActive(false);
            _elapsedTime = 0;
            _obj.transform.localScale = UnityEngine.Vector3.one;
            _obj.transform.parent = null;
        }
    }


    //更新设置(声音开关,声音大小)
    public void UpdateSetting()
    {
        // Applies the current bFSound player setting as the volume of every audio source in the
        // effect.
        if (null != _audioSource)
        {
            foreach (AudioSource item in _audioSource)
            {
                item.volume = SingletonObj<PlayerSetting>.Get().bFSound;
            }
        }
    }

    public override Transform GetTransform()
    {
        if (null != _obj)
            return _obj.transform;
        return null;
    }

}
