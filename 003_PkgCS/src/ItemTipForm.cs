/*
 * Shows a tooltip for one item: its localized name and use level, sell price, an icon slot and a
 * description, placed near a target object. Awake resolves the child widgets by path, publishes
 * the form as the static Instance and creates the equipment slot. SetItemConfig fills the text and
 * then sizes both background sprites from the description label's height. AdaptPosition also reads
 * that height, so it gives the intended layout only after SetItemConfig has run. DoDestroy clears
 * Instance so callers can tell the form is gone.
 */
using GameRes;
using Assets.Scripts.Common;
using UnityEngine;

public class ItemTipForm : Form
{
    Transform _goEquip;

    UILabel _lblProValue;

    UILabel _lblProTitle;

    UISprite _sprBg;

    UILabel _lblSellMoney;

    UILabel _lblInfo;

    UILabel _lblDesc;

    UISprite _sprDescBg;

    UIEquipmentSlot _itemSlot;

    public Transform goEquip
    {
        get
        {
            return _goEquip;
        }
    }

    public UILabel lblProValue
    {
        get
        {
            return _lblProValue;
        }
    }

    public UILabel lblProTitle
    {
        get
        {
            return _lblProTitle;
        }
    }

    public UISprite sprBg
    {
        get
        {
            return _sprBg;
        }
    }

    public UILabel lblSellMoney
    {
        get
        {
            return _lblSellMoney;
        }
    }

    public UILabel lblInfo
    {
        get
        {
            return _lblInfo;
        }
    }

    public UILabel lblDesc
    {
        get
        {
            return _lblDesc;
        }
    }

    public UISprite sprDescBg
    {
        get
        {
            return _sprDescBg;
        }
    }

    private void DoRegisterItem()
    {
        // Paths are relative to this form's game object; the two property labels are nested under
        // out_goEquip.
        _goEquip = Util.Get<Transform>(gameObject, "out_goEquip");
        _lblProValue = Util.Get<UILabel>(gameObject, "out_goEquip/out_lblProValue");
        _lblProTitle = Util.Get<UILabel>(gameObject, "out_goEquip/out_lblProTitle");
        _sprBg = Util.Get<UISprite>(gameObject, "out_sprBg");
        _lblSellMoney = Util.Get<UILabel>(gameObject, "out_lblSellMoney");
        _lblInfo = Util.Get<UILabel>(gameObject, "out_lblInfo");
        _lblDesc = Util.Get<UILabel>(gameObject, "out_lblDesc");
        _sprDescBg = Util.Get<UISprite>(gameObject, "out_sprDescBg");
    }


    /// <summary>
    /// Set in Awake and cleared in DoDestroy; ItemTipMgr checks it for null right after pushing the
    /// form.
    /// </summary>
    static ItemTipForm _instance;
    public static ItemTipForm Instance { get => _instance; private set => _instance = value; }

    void Awake()
    {
        DoRegisterItem();

        // Widgets are resolved before Instance is published, so any caller that sees Instance
        // finds the labels assigned.
        Instance = this;

        // The slot is placed at local offset (-113, 33, 0) at scale 0.45 and is filled later by
        // SetItemConfig.
        _itemSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(this.gameObject, new Vector3(-113, 33, 0), 0.45f,true);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_ITEMTIP;
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    public void AdaptPosition(GameObject goTarget)
    {
        // Starts at the target's world position, then lifts the tip by the description height plus
        // 80 local units; for example, a 100-high description lifts it by 180.
        transform.position = goTarget.transform.position;

        var originPos = transform.localPosition;
        transform.localPosition = transform.localPosition + new Vector3(0, (lblDesc.height + 80), 0);

        // If the lifted tip would pass y = 255, it is placed 150 units below the target's position
        // instead.
        if (transform.localPosition.y > 255)
            transform.localPosition = originPos - new Vector3(0, 150, 0);

        // Re-read after the possible flip, so the horizontal clamp keeps the final y and z and
        // only limits x to the range -420 to 420.
        originPos = transform.localPosition;

        if (originPos.x > 420)
            transform.localPosition = new Vector3(420, originPos.y, originPos.z);
        else if (originPos.x < -420)
            transform.localPosition = new Vector3(-420, originPos.y, originPos.z);
    }

    public void SetItemConfig(RESINFO.ResItemConfig config)
    {
        if (config == null)
            return;

        // The name is decoded from UTF-8 bytes and localized; a use level is added on a second
        // line only when it is nonzero.
        string strName = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(config.szName));
        if (config.dwUseLevel != 0)
            strName = strName + "\n" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("使用等级:") + config.dwUseLevel;

        lblInfo.text = strName;

        // A zero price hides the label; its text is only rewritten while it is shown.
        lblSellMoney.gameObject.SetActive(config.dwPrice != 0);

        if (config.dwPrice != 0)
        {
            lblSellMoney.text = config.dwPrice.ToString();
        }

        _itemSlot.SetInfo((PkgCS.ITEM_TYPE)config.dwItemtpye, config.dwItemid);

        // The equip property group is always hidden here and the description is always shown.
        goEquip.gameObject.SetActive(false);
        lblDesc.gameObject.SetActive(true);
        // For item type 10 the description is built from the item's attributes. Both out arguments
        // name the same variable, so it holds whichever value GetItemAttr writes last.
        if(config.dwItemtpye == 10)
        {
            string propValueInfo;
            SingleObj<ItemMgr>.Inst.GetItemAttr(new ItemCell((ushort)config.dwItemid, 1, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE), out propValueInfo, out propValueInfo, "\n[b2b2b2]", "[-]+");
            lblDesc.text = propValueInfo;
        }
        else
        {
            string strFuncDesc = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(config.szFuncDesc));
            lblDesc.text = strFuncDesc;
        }
            
        // Backgrounds follow the label height after the text is set; for example, a height of 60
        // gives a description background of 78 and a main background of 150.
        sprDescBg.height = lblDesc.height + 18;
        sprBg.height = lblDesc.height + 90;
    }

    public void SafeClose()
    {
        Form.SafeClose(GetFormType());
    }
}
