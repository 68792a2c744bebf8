/*
 * Lists the members of GangInfo.TargetGang in a grid, and shows the member count over the maximum
 * in a header label. The rows are copied from GangInfo.TargetGangMembers into ListMembers on open,
 * or whenever RefreshGangMembers is called through the static Instance. Escape or the close button
 * closes the form.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using UnityEngine;

public class OtherGangMemberListForm : Form
{
    public UILabel lbl_gangMemberCount;
    public UIItemGrid grid_GangMembers;
    public List<UIItemData> ListMembers = new List<UIItemData>();
    public GameObject btn_close;

    private static OtherGangMemberListForm _instance;
    private GangMember _member;

    public static OtherGangMemberListForm Instance
    {
        get { return _instance; }
        private set { _instance = value; }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_OTHERGANGMEMBERLIST;
    }

    void Awake()
    {
        Instance = this;
        UIEventListener.Get(btn_close).onClick = OnClickClose;
        // The grid's first child is the slot template, so one child must stay under the grid.
        grid_GangMembers.m_template = grid_GangMembers.transform.GetChild(0).gameObject;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        RefreshGangMembers();
        // The scroll view sits on the grid's parent and is reset to the top on each open.
        grid_GangMembers.transform.parent.gameObject.GetComponent<UIScrollView>().SetDragAmount(0.0f, 0.0f, false);
        lbl_gangMemberCount.text = GangInfo.TargetGang.MemberCount + " / " + GangInfo.TargetGang.MaxMemberCount;
    }

    public void RefreshGangMembers()
    {
        lbl_gangMemberCount.text = GangInfo.TargetGang.MemberCount + " / " + GangInfo.TargetGang.MaxMemberCount;
        // Clearing before the copy keeps repeated refreshes from duplicating rows.
        ListMembers.Clear();
        foreach (var _member in GangInfo.TargetGangMembers)
        {
            ListMembers.Add(_member);
        }
        grid_GangMembers.DataProvider = ListMembers;
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickClose(null);
        }
    }

    void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Form.SafeClose(FormType.FORM_TYPE_OTHERGANGMEMBERLIST);
    }
}
