/*
 * Binds a head sprite and the two sprites under spr_vip by child path when the slot wakes. The
 * properties stay null until then, and nothing here assigns their content.
 */
using UnityEngine;

public class PlayerHeadSlot : UIItemSlot
{
    private void DoRegisterItem()
    {
	    _Num2 = Util.Get<UISprite>(gameObject, "spr_vip/out_Num2");
	    _Num1 = Util.Get<UISprite>(gameObject, "spr_vip/out_Num1");
	    _sprHead = Util.Get<UISprite>(gameObject, "out_sprHead");
    }

	#region UI specific code. Don't modify manually! Generated from UIItemRegister
    private UISprite _Num2;
    private UISprite _Num1;
    private UISprite _sprHead;

    public UISprite Num2 { get { return _Num2; } }
    public UISprite Num1 { get { return _Num1; } }
    public UISprite sprHead { get { return _sprHead; } }
	#endregion

    private void Awake()
    {
        DoRegisterItem();
    }
}
