/*
 * Slot that draws a player head and VIP badge from PlayerHeadData. Awake resolves the sprites and
 * grid by child path. Each OnReset then sets the head sprite and shows the badge only for a VIP
 * level above zero. The badge is built from one or two digit sprites inside a grid that is told to
 * lay them out again.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.Common;

public class HeadSlot : UIItemSlot
{
    private void DoRegisterItem()
    {
		_sprVip = Util.Get<UISprite>(gameObject, "out_sprVip");
		_gridVip = Util.Get<UIGrid>(gameObject, "out_sprVip/out_gridVip");
		_sprVip2 = Util.Get<UISprite>(gameObject, "out_sprVip/out_gridVip/out_sprVip2");
		_sprVip1 = Util.Get<UISprite>(gameObject, "out_sprVip/out_gridVip/out_sprVip1");
		_sprIcon = Util.Get<UISprite>(gameObject, "out_sprIcon");
    }

	#region UI specific code. Don't modify manually! Generated from UIItemRegister
    private UISprite _sprVip;
    private UIGrid _gridVip;
    private UISprite _sprVip2;
    private UISprite _sprVip1;
    private UISprite _sprIcon;

    public UISprite sprVip { get { return _sprVip; } }
    public UIGrid gridVip { get { return _gridVip; } }
    public UISprite sprVip2 { get { return _sprVip2; } }
    public UISprite sprVip1 { get { return _sprVip1; } }
    public UISprite sprIcon { get { return _sprIcon; } }
	#endregion
    private void Awake()
    {
        DoRegisterItem();
    }

    protected override void OnReset()
    {
        base.OnReset();

        var data = GetItemData<PlayerHeadData>();
        // With no data the previous head and badge stay as they were.
        if (data == null)
        {
            return;
        }

        sprIcon.spriteName = data.HeadSprite;
        byte level = data.PlayerVipLevel;
        // level is a byte, so this test matches only 0.
        if (level <= 0)
        {
            sprVip.gameObject.SetActive(false);
        }
        else
        {
            sprVip.gameObject.SetActive(true);
            // For two digits, sprVip1 shows the tens and sprVip2 the ones; for example, level 12
            // gives interface_134_1 and interface_134_2. A byte level above 99, such as 105,
            // yields a tens value of 10.
            if (level > 9) 
            {
                sprVip1.spriteName = "interface_134_" + (level/10);
                sprVip2.gameObject.SetActive(true);
                sprVip2.spriteName = "interface_134_" + (level%10);
            }
            else	
            {
                sprVip2.gameObject.SetActive(false);
                sprVip1.spriteName = "interface_134_" + level;
            }

            // Asks the grid to reposition, since showing or hiding sprVip2 changes how many digits
            // it holds.
            gridVip.repositionNow = true;
        }
    }
}
