/*
 * A contacts picker lists the player's gang members, other than the player, as a grid of
 * MailContactsSlot items. On open it draws from GangInfo's cached member list. If that list is
 * empty, it subscribes to the gang member delegate and requests the list, then draws when the
 * delegate fires. Closing unsubscribes the delegate. Picking a member is handled by the slot
 * itself, and the close button and Escape pop the form.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using PkgCS;
using System.Collections.Generic;
using UnityEngine;

public class MailContactsForm : Form
{
    /// <summary>
    /// A reused list: it is cleared and refilled on each refresh and handed to the grid as its
    /// DataProvider.
    /// </summary>
    public List<UIItemData> ListApplicant = new List<UIItemData>();

    private UILabel _lblNoInfo;

    private UIItemGrid _gridMenber;

    private UISprite _slot_MailContactsSlot;

    private UIButton _btnClose;

    public UILabel lblNoInfo
    {
        get
        {
            return _lblNoInfo;
        }
    }

    public UIItemGrid gridMenber
    {
        get
        {
            return _gridMenber;
        }
    }

    public UISprite slot_MailContactsSlot
    {
        get
        {
            return _slot_MailContactsSlot;
        }
    }

    public UIButton btnClose
    {
        get
        {
            return _btnClose;
        }
    }

    private void DoRegisterItem()
    {
        _lblNoInfo = Util.Get<UILabel>(base.gameObject, "drag_panel/out_lblNoInfo");
        _gridMenber = Util.Get<UIItemGrid>(base.gameObject, "drag_panel/out_gridMenber");
        _slot_MailContactsSlot = Util.Get<UISprite>(base.gameObject, "drag_panel/out_gridMenber/out_slot_MailContactsSlot");
        UIEventListener.Get(_slot_MailContactsSlot.gameObject).onClick = slot_MailContactsSlotClick;
        _btnClose = Util.Get<UIButton>(base.gameObject, "out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    private void Awake()
    {
        DoRegisterItem();
        // The prefab slot inside the grid serves as the template the grid clones. It gets a
        // MailContactsSlot component if it lacks one, so each clone can bind a GangMember in
        // OnReset.
        gridMenber.m_template = _slot_MailContactsSlot.gameObject;
        if (gridMenber.m_template.GetComponent<MailContactsSlot>() == null)
        {
            gridMenber.m_template.AddComponent<MailContactsSlot>();
        }
    }

    protected override void OnClose()
    {
        // Delegate.Remove matches by target and method, so a new delegate for RefreshGangMembers
        // detaches the one OnOpen added.
        GangInfo.CheckMyGangMemberListDelegate = (System.Action)System.Delegate.Remove(GangInfo.CheckMyGangMemberListDelegate, new System.Action(RefreshGangMembers));
        base.OnClose();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // If the cache is null or empty, the form waits for the requested list. Otherwise it draws
        // at once from the cache.
        if (GangInfo.GangMembers == null || GangInfo.GangMembers.Count == 0)
        {
            GangInfo.CheckMyGangMemberListDelegate = (System.Action)System.Delegate.Combine(GangInfo.CheckMyGangMemberListDelegate, new System.Action(RefreshGangMembers));
            GangInfo.RequestGangMemberList(GangInfo.GangId);
        }
        else
        {
            RefreshGangMembers();
        }
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            btnCloseClick(null);
        }
    }

    private void RefreshGangMembers()
    {
        ListApplicant.Clear();
        foreach (GangMember gangMember in GangInfo.GangMembers)
        {
            // The logged-in player is skipped by comparing open ids.
            if (!(gangMember.PlayerOpenId == MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            {
                ListApplicant.Add(gangMember);
            }
        }

        gridMenber.DataProvider = ListApplicant;
        // The empty-state label shows only when no member remains after that filter.
        lblNoInfo.gameObject.SetActive(gridMenber.DataProvider.Count <= 0);
    }

    private void btnCloseClick(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    private void slot_MailContactsSlotClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }
}
