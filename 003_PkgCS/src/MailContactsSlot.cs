/*
 * One row of the mail contacts list, bound to a GangMember. OnReset shows the name, the level as
 * "LV n", and the gang position text. A click hands that member's address to the mail edit form
 * and pops back to it.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class MailContactsSlot : UIItemSlot
{
    private UILabel _lblPosition;

    private UILabel _lblLevel;

    private UILabel _lblName;

    private UISprite _sprHeadicon;

    /// <summary>
    /// The member bound in OnReset. A click does nothing while it is null.
    /// </summary>
    private GangMember _member;

    public UILabel lblPosition
    {
        get
        {
            return _lblPosition;
        }
    }

    public UILabel lblLevel
    {
        get
        {
            return _lblLevel;
        }
    }

    public UILabel lblName
    {
        get
        {
            return _lblName;
        }
    }

    public UISprite sprHeadicon
    {
        get
        {
            return _sprHeadicon;
        }
    }

    private void DoRegisterItem()
    {
        _lblPosition = Util.Get<UILabel>(base.gameObject, "out_lblPosition");
        _lblLevel = Util.Get<UILabel>(base.gameObject, "out_lblLevel");
        _lblName = Util.Get<UILabel>(base.gameObject, "out_lblName");
        _sprHeadicon = Util.Get<UISprite>(base.gameObject, "spr_right_bg/out_sprHeadicon");
    }

    private void Awake()
    {
        DoRegisterItem();
        UIEventListener.Get(base.gameObject).onClick = OnClickSlot;
    }

    private void OnClickSlot(GameObject btn)
    {
        if (_member == null)
        {
            return;
        }

        // The address is the player name, or the open id when the name is null or empty.
        string value = _member.PlayerName;
        if (string.IsNullOrEmpty(value))
        {
            value = _member.PlayerOpenId;
        }

        // Uses MailEditForm.Instance, which that form sets in its Awake, then pops this contacts
        // form.
        MailEditForm.Instance.SetAddressInfo(value);
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    protected override void OnReset()
    {
        base.OnReset();
        _member = GetItemData<GangMember>();
        if (_member != null)
        {
            lblName.text = _member.PlayerName;
            lblLevel.text = "LV " + _member.PlayerLevel;
            lblPosition.text = ResDataSingleton<GangDataManager>.Instance().GetPositionDesc(_member.PlayerGangTitle);
        }
    }
}
