/*
 * Defers a subclass's OnReset refresh until the next Update after Dirty is called, or runs it at
 * once when asked, clearing the flag afterwards.
 */
using UnityEngine;

/// <summary>
/// UI 节点
/// </summary>
public class DirtyNode : UBehaviorEx
{
    protected bool mDirty = true;
    
    public virtual void Dirty(bool isRightNow = false)
    {
        mDirty = true;

        if (isRightNow)
        {
            OnReset();
            mDirty = false;
        }
    }

    protected virtual void OnReset()
    {

    }
    protected virtual void Update()
    {
        if (mDirty)
        {
            OnReset();

            mDirty = false;
        }
    }
}
