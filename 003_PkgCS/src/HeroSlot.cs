/*
 * Displays one hero portrait in a grid slot. It copies the head and frame sprite names from its
 * HeadSlotData onto the portrait sprite and its child frame sprite. HeadSlotData carries just
 * those two names.
 */
using System;
using PkgCS;
using RESINFO;
using UnityEngine;

public class HeroSlot : UIItemSlot
{
    private UISprite _sprHead;
    private UISprite _sprHead_sprframe;
    public UISprite sprHead
    {
        get
        {
            return _sprHead;
        }
    }
    public UISprite sprHead_sprframe
    {
        get
        {
            return _sprHead_sprframe;
        }
    }
    private void DoRegisterItem()
    {
        _sprHead = Util.Get<UISprite>(gameObject, "out_sprHead");
        _sprHead_sprframe = Util.Get<UISprite>(gameObject, "out_sprHead/out_sprframe");
    }
    private void Awake()
    {
        DoRegisterItem();
    }
    protected override void OnReset()
    {
        base.OnReset();
        HeadSlotData a = GetItemData<HeadSlotData>();
        // The names must exist in the sprites' current atlases, because nothing here changes the
        // atlas.
        sprHead.spriteName = a.HeadIcon;
        sprHead_sprframe.spriteName = a.FrameIcon;
    }
}
public class HeadSlotData : UIItemData
{
    public System.String HeadIcon;
    public System.String FrameIcon;
}
