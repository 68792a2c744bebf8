/*
 * Form shown after a forge succeeds. When it opens, it reads the forged item id from ForgingMgr,
 * plays a sound and fills the frame, icon and name from that item's config. The OK button plays a
 * click sound and closes the form.
 */
using UnityEngine;
using Assets.Scripts.Common;


/// <summary>
/// 锻造成功UI
/// </summary>
public class UIForgingSucces : Form
{
    /// <summary>
    /// Item边框
    /// </summary>
    public UISprite _itemFrame;

    /// <summary>
    /// Item图标
    /// </summary>
    public UISprite _itemIcon;

    /// <summary>
    /// Item名字
    /// </summary>
    public UILabel _lblItemName;

    /// <summary>
    /// 确定按扭
    /// </summary>
    public GameObject _goBtnOK;

	public GameObject _goBakClider;

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_FORGING_SUCCES;
    }

    public override void DoAwake()
    {
        base.DoAwake();

        UIEventListener.Get(_goBtnOK).onClick = DoClose;
    }

    void DoClose(GameObject go = null)
    {
		MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        Form.SafeClose(this);
    }

    protected override void OnOpen()
    {
        base.OnOpen();


        UpdateUI();
    }

    void UpdateUI()
    {
        int itemID = ForgingMgr.GetItemID;
        // An id of 0 plays no sound and leaves whatever sprites and name the form last showed.
        if (itemID == 0)
            return;

		MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_skill_upgrade");
        RESINFO.ResItemConfig itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig((uint)itemID);
        _itemFrame.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eFight);
        // The frame always uses the fight atlas and the equipment item type, whatever type the
        // item config holds.
        _itemFrame.spriteName = SingleObj<ItemMgr>.Inst.GetFrame((PkgCS.ITEM_QUALITY)(int)itemCfg.dwColor, PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT);

        _itemIcon.atlas = SingleObj<ItemMgr>.Inst.GetAtlasByType(EAtlasType.eEquipment);
        _itemIcon.spriteName = StringUtility.UTF8BytesToString(itemCfg.szIcon);

        _lblItemName.text = StringUtility.UTF8BytesToString(itemCfg.szName);
    }
}
