/*
 * Base for items driven by a UFrameInterface: each constructor registers the item with its
 * interface and takes a unique id from a static counter starting at 1000, and subclasses override
 * Refresh, Tick and NeedDestroy, using the dirty flag to mark pending refresh work.
 */
using UnityEngine;

public class FrameRefreshItem<T> where T : class
{
    private T _item;
    private UFrameInterface<T> _frameInterface;
    private ulong _Id;
    static ulong _sId = 1000L;
    bool _dirty = false;


    public FrameRefreshItem(UFrameInterface<T> ufi)
    {
        _frameInterface = ufi;
        _Id = _sId++;
        _frameInterface.PushItem(this);
    }
    public bool dirty
    {
        get
        {
            return _dirty;
        }
        set
        {
            _dirty = value;
        }
    }
    public UFrameInterface<T> frameInterface
    {
        get
        {
            return _frameInterface;
        }
    }

    public T item
    {
        get { return _item; }
        set
        {
            _item = value;
        }
    }

    public virtual void Refresh()
    {

    }

    public virtual void Tick() { }

    public virtual bool NeedDestroy()
    {
        return false;
    }
}
