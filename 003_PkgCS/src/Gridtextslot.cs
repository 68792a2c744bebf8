/*
 * Fills one text row of the lord statistics grid from a lordSlotData. It sets the caption, the
 * number as a string, and a background sprite that is shown only when the item's flag is true.
 */
using PkgCS;
using RESINFO;
using UnityEngine;

public class Gridtextslot : UIItemSlot
{
    private UILabel _lbltext;
    private UILabel _lblpronum;
    private UISprite _goback;
    public UILabel lbltext
    {
        get
        {
            return _lbltext;
        }
    }
    public UILabel lblpronum
    {
        get
        {
            return _lblpronum;
        }
    }
    public UISprite goback
    {
        get
        {
            return _goback;
        }
    }
    private void DoRegisterItem()
    {
        _lbltext = Util.Get<UILabel>(gameObject, "out_lbltext");
        _lblpronum = Util.Get<UILabel>(gameObject, "out_lblpronum");
        _goback = Util.Get<UISprite>(gameObject, "out_goback");
    }
    private void Awake()
    {
        DoRegisterItem();
    }
    protected override void OnReset()
    {
        base.OnReset();
        lordSlotData a = GetItemData<lordSlotData>();
        // Without item data the row keeps whatever text and background it showed before.
        if (a == null)
            return;
        lbltext.text = a._name;
        lblpronum.text = a._num + "";
        NGUITools.SetActive(goback.gameObject, a._flag);
    }
}
