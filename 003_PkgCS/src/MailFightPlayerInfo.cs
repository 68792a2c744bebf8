/*
 * One side of a fight report shows the player's VIP digits, gang tag and name, map position, army
 * loss and equipment counts. Awake binds the widgets by path and sets the army property grid's
 * template. SetData fills everything from a PlayerFightReport and hides the team property label.
 * RefreshVip draws the VIP level as one or two digit sprites.
 */
using UnityEngine;

public class MailFightPlayerInfo : UBehaviorEx
{
    private UIItemGrid _gridPro;

    private Transform _slot_ArmyProSlot;

    private UILabel _teamPro;

    private UILabel _lblInjureEquipCnt;

    private UILabel _lblGoneEquipCnt;

    private UILabel _lblArmyCnt;

    private UILabel _lblArmyTitle;

    private UILabel _lblPos;

    private UILabel _lblName;

    private UISprite _sprVip;

    private UIGrid _gridVip;

    private UISprite _sprVip2;

    private UISprite _sprVip1;

    private UISprite _sprIcon;

    public UIItemGrid gridPro
    {
        get
        {
            return _gridPro;
        }
    }

    public Transform slot_ArmyProSlot
    {
        get
        {
            return _slot_ArmyProSlot;
        }
    }

    public UILabel teamPro
    {
        get
        {
            return _teamPro;
        }
    }

    public UILabel lblInjureEquipCnt
    {
        get
        {
            return _lblInjureEquipCnt;
        }
    }

    public UILabel lblGoneEquipCnt
    {
        get
        {
            return _lblGoneEquipCnt;
        }
    }

    public UILabel lblArmyCnt
    {
        get
        {
            return _lblArmyCnt;
        }
    }

    public UILabel lblArmyTitle
    {
        get
        {
            return _lblArmyTitle;
        }
    }

    public UILabel lblPos
    {
        get
        {
            return _lblPos;
        }
    }

    public UILabel lblName
    {
        get
        {
            return _lblName;
        }
    }

    public UISprite sprVip
    {
        get
        {
            return _sprVip;
        }
    }

    public UIGrid gridVip
    {
        get
        {
            return _gridVip;
        }
    }

    public UISprite sprVip2
    {
        get
        {
            return _sprVip2;
        }
    }

    public UISprite sprVip1
    {
        get
        {
            return _sprVip1;
        }
    }

    public UISprite sprIcon
    {
        get
        {
            return _sprIcon;
        }
    }

    private void DoRegisterItem()
    {
        _gridPro = Util.Get<UIItemGrid>(base.gameObject, "out_gridPro");
        _slot_ArmyProSlot = Util.Get<Transform>(base.gameObject, "out_gridPro/out_slot_ArmyProSlot");
        _teamPro = Util.Get<UILabel>(base.gameObject, "out_teamPro");
        _lblInjureEquipCnt = Util.Get<UILabel>(base.gameObject, "destory/out_lblInjureEquipCnt");
        _lblGoneEquipCnt = Util.Get<UILabel>(base.gameObject, "equip/out_lblGoneEquipCnt");
        _lblArmyCnt = Util.Get<UILabel>(base.gameObject, "army/out_lblArmyCnt");
        _lblArmyTitle = Util.Get<UILabel>(base.gameObject, "army/out_lblArmyTitle");
        _lblPos = Util.Get<UILabel>(base.gameObject, "out_lblPos");
        _lblName = Util.Get<UILabel>(base.gameObject, "out_lblName");
        _sprVip = Util.Get<UISprite>(base.gameObject, "head/out_sprVip");
        _gridVip = Util.Get<UIGrid>(base.gameObject, "head/out_sprVip/out_gridVip");
        _sprVip2 = Util.Get<UISprite>(base.gameObject, "head/out_sprVip/out_gridVip/out_sprVip2");
        _sprVip1 = Util.Get<UISprite>(base.gameObject, "head/out_sprVip/out_gridVip/out_sprVip1");
        _sprIcon = Util.Get<UISprite>(base.gameObject, "head/out_sprIcon");
    }

    private void Awake()
    {
        DoRegisterItem();
        // ArmyProSlot is added to the template before the grid receives it, so each clone the grid
        // makes carries that component.
        Util.Add<ArmyProSlot>(slot_ArmyProSlot);
        gridPro.m_template = slot_ArmyProSlot.gameObject;
    }

    public void SetData(PlayerFightReport reporteData)
    {
        RefreshVip(reporteData.VipLevel);
        // The title key depends on IsAtkTeam: attacker and defender sides get different localized
        // strings.
        lblArmyTitle.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(reporteData.IsAtkTeam ? "进攻部队兵力" : "防御部队兵力");
        // With short name S and name N the label reads "(S)N". With a null or empty short name,
        // only N shows.
        lblName.text = ((!string.IsNullOrEmpty(reporteData.GangShortName)) ? ("(" + reporteData.GangShortName + ")") : "") + reporteData.Name;
        // The position is the MapPos byte coordinates, in the form "X:a Y:b".
        lblPos.text = string.Format("X:{0} Y:{1}", reporteData.MapPos.bPosX, reporteData.MapPos.bPosY);
        // Despite the label's name, the amount shown is ArmyAmount, with a leading minus only when
        // it is positive.
        lblArmyCnt.text = ((reporteData.ArmyAmount > 0) ? "-" : "") + reporteData.ArmyAmount;
        // Both equipment counts always use the localized "{0}件" pattern, zero included.
        lblGoneEquipCnt.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}件"), reporteData.EquipDestroyCnt);
        lblInjureEquipCnt.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}件"), reporteData.EquipInjureCnt);
        teamPro.gameObject.SetActive(false);
    }

    private void RefreshVip(int vip)
    {
        // A level of 0 or below hides the whole VIP badge.
        if (vip <= 0)
        {
            sprVip.gameObject.SetActive(false);
            return;
        }

        sprVip.gameObject.SetActive(true);
        // Levels above 9 are split into tens and ones: 12 sets sprVip1 to "interface_134_1" and
        // shows sprVip2 as "interface_134_2". Level 7 uses only sprVip1, "interface_134_7", and
        // hides sprVip2.
        if (vip > 9)
        {
            sprVip1.spriteName = "interface_134_" + vip / 10;
            sprVip2.gameObject.SetActive(true);
            sprVip2.spriteName = "interface_134_" + vip % 10;
        }
        else
        {
            sprVip2.gameObject.SetActive(false);
            sprVip1.spriteName = "interface_134_" + vip;
        }

        // The grid is laid out again because sprVip2 may have just been shown or hidden.
        gridVip.repositionNow = true;
    }
}
