/*
 * Shows one ItemCell in an NGUI slot. Itemdata wraps the cell, and OnReset reads it to set the
 * icon, the frame colour for its quality and the description text.
 */
using UnityEngine;

using Assets.Scripts.Framework.ResDataModule;

public class ItemSlot : UIItemSlot
{
    public UISprite Icon;
    public UISprite Frame;
    public UILabel Decs;
    public GameObject tips;
    protected override void OnReset()
    {
        base.OnReset();
        Itemdata itemdata = GetItemData<Itemdata>();
        if (itemdata == null)
            return;
        Icon.spriteName = itemdata.item.ItemObj.Icon;
        Frame.color = SingleObj<ItemMgr>.Inst.GetColor(itemdata.item.ItemQuality);
        Decs.text = itemdata.item.ItemObj.InfoDesc;
        // The handler is assigned again on every reset, so each reset replaces the last one. The
        // tips object then stays visible only while the icon is held down.
        UIEventListener.Get(Icon.gameObject).onPress = OnTouch;
    }

    public void OnTouch(GameObject button, bool press)
    {
        if (press)
            NGUITools.SetActive(tips.gameObject, true);
        else
            NGUITools.SetActive(tips.gameObject, false);
    }

}
public class Itemdata : UIItemData
{
    //成员数据： ItemCell item;
    public ItemCell item;
    public Itemdata(ItemCell cell)
    {
        item = cell;
    }
}
