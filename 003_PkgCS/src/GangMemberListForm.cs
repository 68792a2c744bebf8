/*
 * Shows the player's gang roster and a pop-up operation panel for acting on one member. While the
 * form is open it subscribes to GangInfo events. List and detail events rebuild the grid from
 * GangInfo.GangMembers. Kick, demise, replace, promotion and demotion results each send a fresh
 * member-list request, so the grid updates when that reply arrives. A row slot calls
 * ShowOperationPanel through the static Instance; this stores the chosen member and sets the
 * buttons by comparing the viewer's GangInfo.GangTitle with the member's title. Each action button
 * opens a confirm box, and its callback hides the panel and sends the request for the stored
 * member.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

public class GangMemberListForm : Form
{
    /// <summary>
    /// A reused buffer that is handed to the grid as its DataProvider. It is cleared and refilled
    /// on every refresh, so it only ever holds the latest copy of GangInfo.GangMembers.
    /// </summary>
    public List<UIItemData> ListApplicant = new List<UIItemData>();

    public UILabel lbl_gangMemberCount;                         

    public UIItemGrid grid_GangMembers;

    public GameObject btn_close;

    public GameObject btn_kick;

    public GameObject btn_prompt;

    public GameObject btn_demotion;

    public GameObject btn_demise;

    public GameObject btn_replace;

    public GameObject panel_operation;

    public GameObject go_operationRoot;

    public GameObject btn_closeOperation;

    /// <summary>
    /// The member picked by the most recent ShowOperationPanel call. Every confirm callback sends
    /// its request for this member, and closing the panel does not clear it.
    /// </summary>
    private GangMember _member;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy. Row slots reach the operation panel only through this
    /// property, so it is null whenever no list form exists.
    /// </summary>
    public static GangMemberListForm Instance { get; private set; }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGMEMBERLIST;
    }
    private void Awake()
    {
        Instance = this;
        UIEventListener.Get(btn_close).onClick = OnClickClose;
        UIEventListener.Get(btn_kick).onClick = OnClickKick;
        UIEventListener.Get(btn_prompt).onClick = OnClickPrompt;
        UIEventListener.Get(btn_demotion).onClick = OnClickDemotion;
        UIEventListener.Get(btn_demise).onClick = OnClickDemise;
        UIEventListener.Get(btn_replace).onClick = OnClickReplace;
        UIEventListener.Get(btn_closeOperation).onClick = OnClickCloseOperation;
        // The grid's first child becomes the row template, so the template object must stay at
        // child index 0 under the grid.
        grid_GangMembers.m_template = grid_GangMembers.transform.GetChild(0).gameObject;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        // The operation panel starts hidden on every open, so the buttons only become usable after
        // a row's manage button calls ShowOperationPanel.
        NGUITools.SetActive(panel_operation, false);
        // Each subscription added here has a matching removal in OnClose. Adding an event here
        // without removing it there would leave a closed form still reacting to gang events. List
        // and detail events both route to RefreshGangMembers.
        GangInfo.CheckMyGangMemberListDelegate += RefreshGangMembers;
        GangInfo.CheckMyGangDetailDelegate += RefreshGangMembers;
        GangInfo.KickMemberDelegate += OnKickMemberDelegate;
        GangInfo.GangDemiseDelegate += OnGangDemiseDelegate;
        GangInfo.ReplaceGangLeaderDelegate+=OnReplaceGangLeaderDelegate;
        GangInfo.PromotionDelegate += OnPromotionDelegate;
        GangInfo.DemotionDelegate += OnDemotionDelegate;
        RefreshGangMembers();
        // The scroll view sits on the grid's parent object; its drag amount is reset to 0,0 so the
        // list position is reset on each open.
        grid_GangMembers.transform.parent.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false, true);
        lbl_gangMemberCount.text = GangInfo.MyGang.MemberCount + " / " + GangInfo.MyGang.MaxMemberCount;
    }

    protected override void OnClose()
    {
        GangInfo.CheckMyGangMemberListDelegate -= RefreshGangMembers;
        GangInfo.CheckMyGangDetailDelegate -= RefreshGangMembers;
        GangInfo.KickMemberDelegate -= OnKickMemberDelegate;
        GangInfo.GangDemiseDelegate -= OnGangDemiseDelegate;
        GangInfo.PromotionDelegate -= OnPromotionDelegate;
        GangInfo.DemotionDelegate -= OnDemotionDelegate;
        GangInfo.ReplaceGangLeaderDelegate -= OnReplaceGangLeaderDelegate;
    }

    /// <summary>
    /// Places the panel 0.4 units to the right of the clicked row. It goes 0.3 below the row when
    /// the mouse is in the upper half of the screen, and 0.3 above it otherwise. For example, with
    /// a screen 1080 high and the mouse at y 700, 700 is above 540, so the panel drops below the
    /// row. Promote and demotion share one spot, and only one of the two is made visible at a time.
    /// </summary>
    public void ShowOperationPanel(GangMember member, Transform trans)
    {
        _member = member;
        NGUITools.SetActive(panel_operation, true);
        if (Screen.height/2f < Input.mousePosition.y)
        {
            go_operationRoot.transform.position = new Vector3(trans.position.x + 0.4f, trans.position.y-0.3f, 0);
        }
        else
        {
            go_operationRoot.transform.position = new Vector3(trans.position.x + 0.4f, trans.position.y+0.3f, 0);
        }

        // On the viewer's own row every action is disabled. Promote stays visible and demotion is
        // hidden.
        if (member.PlayerOpenId == SSNetwork.Instance().LoginOpenID)
        {
            Util.SetButtonEnable(btn_prompt.gameObject, false);
            Util.SetButtonEnable(btn_kick.gameObject, false);
            NGUITools.SetActive(btn_demotion.gameObject, false);
            NGUITools.SetActive(btn_prompt, true);
            Util.SetButtonEnable(btn_replace.gameObject, false);
            Util.SetButtonEnable(btn_demise.gameObject, false); 
            Util.SetButtonEnable(btn_demotion, false);
        }
        else
        {
            // A title-2 viewer can kick and demise a title-0 or title-1 member, promote a title-0
            // member and demote a title-1 member. Replace stays disabled. If the member has any
            // other title, no branch runs and the buttons keep whatever state the previous call
            // left.
            if (GangInfo.GangTitle == 2)
            {
                if (member.PlayerGangTitle == 0)    //玩家是成员
                {
                    NGUITools.SetActive(btn_demotion.gameObject, false);
                    NGUITools.SetActive(btn_prompt, true);
                    Util.SetButtonEnable(btn_prompt.gameObject, true);
                    Util.SetButtonEnable(btn_demotion.gameObject, true);
                    Util.SetButtonEnable(btn_kick.gameObject, true);
                    Util.SetButtonEnable(btn_demise.gameObject, true);
                    Util.SetButtonEnable(btn_replace.gameObject, false);
                }
                else if (member.PlayerGangTitle == 1)   //玩家是长老
                {
                    NGUITools.SetActive(btn_prompt, false);
                    NGUITools.SetActive(btn_demotion.gameObject, true);

                    Util.SetButtonEnable(btn_prompt.gameObject, false);
                    Util.SetButtonEnable(btn_demotion.gameObject, true);
                    Util.SetButtonEnable(btn_kick.gameObject, true);
                    Util.SetButtonEnable(btn_demise.gameObject, true);
                    Util.SetButtonEnable(btn_replace.gameObject, false);
                }              
            }
            else if (GangInfo.GangTitle == 1)
            {
                if (member.PlayerGangTitle == 2)
                {
                    NGUITools.SetActive(btn_prompt, true);
                    NGUITools.SetActive(btn_demotion.gameObject, false);
                    Util.SetButtonEnable(btn_prompt.gameObject, false);
                    Util.SetButtonEnable(btn_demotion.gameObject, false);
                    Util.SetButtonEnable(btn_kick.gameObject, false);
                    Util.SetButtonEnable(btn_demise.gameObject, false);
                    Util.SetButtonEnable(btn_replace.gameObject, GangInfo.MyGang.Flag == 1);
                }
                else if (member.PlayerGangTitle == 1)
                {
                    NGUITools.SetActive(btn_prompt, true);
                    NGUITools.SetActive(btn_demotion.gameObject, false);
                    Util.SetButtonEnable(btn_prompt.gameObject, false);
                    Util.SetButtonEnable(btn_demotion.gameObject, false);
                    Util.SetButtonEnable(btn_kick.gameObject, false);
                    Util.SetButtonEnable(btn_demise.gameObject, false);
                    Util.SetButtonEnable(btn_replace.gameObject, false);
                }
                else   //玩家是普通成员
                {
                    NGUITools.SetActive(btn_prompt, true);
                    NGUITools.SetActive(btn_demotion.gameObject, false);
                    Util.SetButtonEnable(btn_prompt.gameObject, false);
                    Util.SetButtonEnable(btn_demotion.gameObject, false);
                    Util.SetButtonEnable(btn_kick.gameObject, true);
                    Util.SetButtonEnable(btn_demise.gameObject, false);
                    Util.SetButtonEnable(btn_replace.gameObject, false);
                }
            }
            else if (GangInfo.GangTitle == 0)   //玩家是普通成员
            {
                NGUITools.SetActive(btn_prompt, true);
                NGUITools.SetActive(btn_demotion.gameObject, false);
                Util.SetButtonEnable(btn_prompt.gameObject, false);
                Util.SetButtonEnable(btn_demotion.gameObject, false);
                Util.SetButtonEnable(btn_kick.gameObject, false);
                Util.SetButtonEnable(btn_demise.gameObject, false);
                Util.SetButtonEnable(btn_replace.gameObject, member.PlayerGangTitle == 2 && GangInfo.MyGang.Flag == 1);
            }
        }
    }

 
    /// <summary>
    /// Copies GangInfo.GangMembers into ListApplicant and reassigns DataProvider so the grid
    /// rebuilds its rows. It also refreshes the count label from MyGang, so both reflect whatever
    /// GangInfo holds at the time of the call.
    /// </summary>
    public void RefreshGangMembers()
    {
        lbl_gangMemberCount.text = GangInfo.MyGang.MemberCount + " / " + GangInfo.MyGang.MaxMemberCount;
        ListApplicant.Clear();
        foreach (var gangMember in GangInfo.GangMembers)
        {
            ListApplicant.Add(gangMember);
        }
        grid_GangMembers.DataProvider = ListApplicant;
    }

    protected override void Update()
    {
        base.Update();
        // FormManager decides whether this form should take the Escape key; when it should, the
        // key closes the form the same way the close button does.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickClose(null);
        }
    }

    /// <summary>
    /// Only a kick also requests the gang's brief info as well as the member list; the other
    /// results just refetch the list.
    /// </summary>
    private void OnKickMemberDelegate()
    {
        GangInfo.RequestMyGangBriefInfo();
        GangInfo.RequestGangMemberList(GangInfo.GangId);
    }

    private void OnGangDemiseDelegate()
    {
        GangInfo.RequestGangMemberList(GangInfo.GangId);
    }

    private void OnReplaceGangLeaderDelegate()
    {
        GangInfo.RequestGangMemberList(GangInfo.GangId);
    }
    private void OnPromotionDelegate()
    {
        GangInfo.RequestGangMemberList(GangInfo.GangId);
    }

    private void OnDemotionDelegate()
    {
        GangInfo.RequestGangMemberList(GangInfo.GangId);
    }

    private void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Form.SafeClose(FormType.FORM_TYPE_GANGMEMBERLIST);
    }

    /// <summary>
    /// Only hides the panel; _member keeps the last chosen member.
    /// </summary>
    private void OnClickCloseOperation(GameObject button)
    {
        NGUITools.SetActive(panel_operation, false);
    }

    private void OnClickKick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Only the confirm button has a callback, so cancelling sends nothing.
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认将该玩家踢出联盟？"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmKickMember);
    }

    private void OnConfirmKickMember(MessageBox mb)
    {
        // The panel is hidden before the null check, so it closes even when no member was chosen.
        NGUITools.SetActive(panel_operation, false);
        if (_member == null)
            return;
        GangInfo.RequestKickGangMember(_member.PlayerOpenId);
        
    }

    private void OnClickPrompt(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认升为长老?"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmPromotion);
    }

    private void OnConfirmPromotion(MessageBox mb)
    {
        NGUITools.SetActive(panel_operation, false);
        if (_member == null)
            return;

        GangInfo.RequestPromotion(_member.PlayerOpenId);
    }

    private void OnClickDemotion(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认取消长老?"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmDemotion);
    }

    private void OnConfirmDemotion(MessageBox mb)
    {
        NGUITools.SetActive(panel_operation, false);
        if (_member == null)
            return;

        GangInfo.RequestDemotion(_member.PlayerOpenId);
    }

    private void OnClickDemise(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认转让盟主？"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmDemise);
    }

    private void OnConfirmDemise(MessageBox mb)
    {
        NGUITools.SetActive(panel_operation, false);
        if (_member == null)
            return;
        GangInfo.RequestDemiseGangLeader(_member.PlayerOpenId);
    }

    private void OnClickReplace(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Flag is checked again at click time. When it is not 1, only a floating tip appears and
        // no confirm box opens. The diamond cost in the prompt comes from the gang config, and no
        // balance check is done here.
        if (GangInfo.MyGang.Flag == 1)
        {
            MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取代盟主需要消耗{0}钻石，是否确认取代？"), ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().ReplaceGangLeaderCostDiamond), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmReplaceGangLeader);
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox("当前盟主并不能取代", null);
        }
    }

    private void OnConfirmReplaceGangLeader(MessageBox mb)
    {
        NGUITools.SetActive(panel_operation, false);
        if (_member == null)
            return;
        GangInfo.RequestReplaceGangLeader(_member.PlayerOpenId);
    }
}
