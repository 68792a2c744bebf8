/*
 * Window listing players who applied to join the gang. OnOpen subscribes three GangInfo callbacks
 * and requests the list. RefreshGangApplicant copies GangInfo.GangApplicants into the grid and
 * toggles the empty-list label, while the accept and refuse callbacks just request the list again
 * instead of editing it locally. OnClose removes the same three handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;

public class GangApplyListForm : Form {

    public List<UIItemData> list_applicant = new List<UIItemData>();

    public UILabel lbl_gangMemberCount;
    public UIItemGrid grid_GangApplicant;
    public GameObject btn_close;
    public GameObject lbl_nodata;

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGAPPLYLIST;
    }

    private void Awake()
    {
        UIEventListener.Get(btn_close).onClick = OnClickClose;
        // The grid's first child serves as the row template.
        grid_GangApplicant.m_template = grid_GangApplicant.transform.GetChild(0).gameObject;
    }

    protected override void OnOpen()
    {
        NGUITools.SetActive(lbl_nodata, false);

        // 检查成员列表的回调函数
        GangInfo.CheckMyGangApplyListDelegate += RefreshGangApplicant;

        // 接受成员加入申请的回调函数
        GangInfo.ReceiveApplicantDelegate += ReceiveGangApplicant;

        // 拒绝成员加入申请的回调函数
        GangInfo.RefuseApplicantDelegate += RefuseGangApplicant;

        GangInfo.RequestGangApplyList();
        // The member count is written once per open as current over maximum, for example "12 /
        // 30", and the callbacks do not refresh it.
        lbl_gangMemberCount.text = GangInfo.MyGang.MemberCount + " / " + GangInfo.MyGang.MaxMemberCount;
    }

    protected override void OnClose()
    {
        // Each handler added in OnOpen must be removed here. Otherwise a closed form would keep
        // reacting, and a reopen would add the handler twice.
        GangInfo.CheckMyGangApplyListDelegate -= RefreshGangApplicant;
        GangInfo.ReceiveApplicantDelegate -= ReceiveGangApplicant;
        GangInfo.RefuseApplicantDelegate -= RefuseGangApplicant;
    }

    public void RefreshGangApplicant()
    {
        list_applicant.Clear();
        foreach (GangApplicant m in GangInfo.GangApplicants)
        {
            list_applicant.Add(m);
        }
        if (list_applicant.Count == 0)
        {
            NGUITools.SetActive(lbl_nodata, true);
        }
        else
        {
            NGUITools.SetActive(lbl_nodata, false);
        }
        grid_GangApplicant.DataProvider = list_applicant;
    }

    protected override void Update()
    {
        base.Update();

        // Escape closes the form through the same path as the close button whenever FormManager
        // says this form should respond.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickClose(null);
            return;
        }
    }

    public void ReceiveGangApplicant()
    {
        // 申请列表
        GangInfo.RequestGangApplyList();
    }

    public void RefuseGangApplicant()
    {
        // 申请列表
        GangInfo.RequestGangApplyList();
    }

    private void OnClickClose(GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_GANGAPPLYLIST);
    }
}
