/*
 * Holds one loaded payload, which is an AssetBundle, an audio clip or text, under a reference
 * count. Callers pair AddRef with DecRef. When the count falls to zero or below, the bundle
 * disposes itself and asks ResManager to remove it. SetBundle stores the payload and marks the
 * bundle ready for IsOk. The atlas and texture slots let wrapper objects cache what they extract
 * from the bundle.
 */
using UnityEngine;
using System.Collections.Generic;


public class ResBundle : MObj
{
    AssetBundle _bundle;
    string _bundleName;
    bool _isLocal;
    int _refCount = 0;
    /// <summary>
    /// Cleared whenever the bundle is unloaded.
    /// </summary>
    public Dictionary<string, bool> _initOnceItems = new Dictionary<string, bool>();
    /// <summary>
    /// Defaults to true, so IsFail reports false unless a caller sets this.
    /// </summary>
    public bool loadSuccess = true;
    public string text;
    public AudioClip audioclip;
    Texture ani;
    public Texture texture
    {
        set
        {
            ani = value;
        }

        get
        {
            return ani;
        }

    }

    UIAtlas anj;

    public UIAtlas atlas
    {
        set
        {
            anj = value;
        }

        get
        {
            return anj;
        }
    }
    bool bOK = false;
    public ResBundle(string bundleName, bool local)
    {
        _bundle = null;
        _bundleName = bundleName;
        _isLocal = local;
        texture = null;
        atlas = null;
    }

    public void AddRef()
    {
        _refCount++;
    }

    public void DecRef()
    {
        // The count is not clamped. Reaching zero or below triggers disposal and removal from the
        // manager.
        _refCount--;

        if (_refCount <= 0)
        {
            Dispose();
            SingletonObj<ResManager>.Get().DestoryResBundle(this);
        }
    }

    public int GetRefCount()
    {
        return _refCount;
    }

    protected override void DisposeManaged()
    {
    }

    protected override void DisposeUnmanaged()
    {
        if (null != _bundle)
        {
            // Unload(true) also destroys the objects already loaded from the bundle, so a cached
            // atlas or texture taken from it can no longer be used.
            _bundle.Unload(true);
            _bundle = null;
            _initOnceItems.Clear();

			if(Const.ShowInfo)
            Util.Log("------unload  bundle  " + _bundleName);
        }
        if (text != string.Empty) text = string.Empty;
        if( null != audioclip ) UnityEngine.Object.DestroyImmediate(audioclip);

    }
    public string bundleName
    {
        get
        {
            return _bundleName;
        }
    }

    public bool isLocal
    {
        get
        {
            return _isLocal;
        }
    }

    public void SetBundle(WWW www, ResType type)
    {
        bOK = true;

        // Only the three listed types store a payload. Any other type leaves bOK false, so IsOk
        // reports the bundle as not ready.
        switch (type)
        {
            case ResType.Res_Bundle:
                {
                    _bundle = www.assetBundle;
                }
                break;
            case ResType.Res_Audio:
                {
                    if (type == ResType.Res_Audio)
                        audioclip = www.GetAudioClip(false, true, AudioType.MPEG);
                }
                break;
            case ResType.Res_TXT:
                {
                    if (type == ResType.Res_TXT)
                        text = www.text;
                }
                break;
            default:
                bOK = false;
                break;
        }
    }

    public void SetBundle(AssetBundle bundle, ResType type)
    {
        // The type is ignored here, and the bundle is stored and marked ready regardless.
        bOK = true;
        _bundle = bundle;
    }

    public AssetBundle GetBundle()
    {
        return _bundle;
    }

    /// <summary>
    /// The lookup is delegated to ResManager by this bundle's name, so the result depends on what
    /// the manager holds under that name.
    /// </summary>
    public ResObj GetCachObj(string resName)
    {
        return SingletonObj<ResManager>.Get().ActiveRes(bundleName, resName);
    }


    public bool IsFail()
    {
        return !loadSuccess;
    }
    public bool IsOk()
    {
        return bOK;
    }
}
