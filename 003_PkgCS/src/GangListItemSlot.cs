/*
 * Fills one row of the alliance list from a GangInformation and handles its buttons. OnReset sets
 * the icon and its effect, name, leader, member count, fighting power and notice. It then chooses
 * the join button to show from ProvingType and Status. Each slot listens to ApplyGangDelegate for
 * its whole lifetime and switches to the applied state on a successful reply for its own GangId.
 * The join, leader chat and detail buttons send their requests through GangInfo.
 */
using System;
using UnityEngine;
using Assets.Scripts.Common;

public class GangListItemSlot : UIItemSlot
{
    public UISprite spr_gangIcon;
    public UILabel lbl_gangName;
    public UILabel lbl_gangLeaderName;
    public UILabel lbl_gangMemberCount;
    public UILabel lbl_gangFighting;
    public UILabel lbl_gangProclamation;

    public GameObject btn_sendMail;
    public GameObject btn_applyForJoin;
    public GameObject btn_immediatelyJoin;
    public GameObject btn_applyed;
    public GameObject btn_forbidden;
    public GameObject btn_showdetail;

    public GangInformation info;
    /// <summary>
    /// Handle of the current icon effect, kept so it can be destroyed when the slot is reset with
    /// other data.
    /// </summary>
    private ResEffect _gangFlagEffet;

    void Awake()
    {
        UIEventListener.Get(btn_applyForJoin).onClick = OnClickApplyForJoin;
        UIEventListener.Get(btn_immediatelyJoin).onClick = OnClickImmediatelyJoin;
        UIEventListener.Get(btn_sendMail).onClick = OnClickChatTo;
        UIEventListener.Get(btn_showdetail).onClick = OnClickShowGangDetail;
        // Every slot receives every apply reply; OnJoinGangRes filters them by GangId.
        GangInfo.ApplyGangDelegate += OnJoinGangRes;
    }

    void OnDestroy()
    {
        GangInfo.ApplyGangDelegate -= OnJoinGangRes;
    }

    void OnDisable()
    {
    }

    protected override void OnReset()
    {
        base.OnReset();
        info = GetItemData<GangInformation>();
        if (null == info)
        {
            return;
        }
        // When no icon data exists the sprite name stays as it was, but its size is still read
        // from the atlas.
        if (null != ResDataSingleton<GangDataManager>.Instance().GetGangIconData(info.GangIcon))
        {
            spr_gangIcon.spriteName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(info.GangIcon).PicName;
        }
        spr_gangIcon.width = spr_gangIcon.GetAtlasSprite().width;
        spr_gangIcon.height = spr_gangIcon.GetAtlasSprite().height;
        lbl_gangName.text = "(" + info.GangShortName + ")" + info.GangName;
        lbl_gangLeaderName.text = info.GangLeaderName;
        // The mail button sits 22 units past the end of the leader name at the same y and z; for
        // example, label x 100 and width 80 put it at x 202.
        btn_sendMail.transform.localPosition = new UnityEngine.Vector3(lbl_gangLeaderName.gameObject.transform.localPosition.x + lbl_gangLeaderName.width + 22, lbl_gangLeaderName.gameObject.transform.localPosition.y, lbl_gangLeaderName.gameObject.transform.localPosition.z);
        lbl_gangMemberCount.text = info.MemberCount + "/" + info.MaxMemberCount;
        lbl_gangFighting.text = info.GangFighting.ToString();
        lbl_gangProclamation.text = info.GangNotice;
        // A previous effect is destroyed before a new one is made, so a reused slot holds at most
        // one effect.
        if (null != _gangFlagEffet)
            SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffet, false);
        // Like the check above, the effect is only made when icon data exists.
        if (null != ResDataSingleton<GangDataManager>.Instance().GetGangIconData(info.GangIcon))
            _gangFlagEffet = SingletonObj<UIEffectTool>.Get().ShowEffectHandle(ResDataSingleton<GangDataManager>.Instance().GetGangIconData(info.GangIcon).SfxName, spr_gangIcon.gameObject.transform, 1f);
        else
            _gangFlagEffet = null;

        // ProvingType chooses the join button, and type 2 returns early, so Status is never
        // applied to forbidden alliances. Other ProvingType values leave the buttons as they were.
        if (info.ProvingType == 0)             //不需要验证直接加入
        {
            NGUITools.SetActive(btn_immediatelyJoin, true);
            NGUITools.SetActive(btn_applyForJoin, false);
            NGUITools.SetActive(btn_forbidden, false);
        }
        else if (info.ProvingType == 1) //申请通过才能加入
        {
            NGUITools.SetActive(btn_immediatelyJoin, false);
            NGUITools.SetActive(btn_applyForJoin, true);
            NGUITools.SetActive(btn_forbidden, false);
        }
        else if (info.ProvingType == 2)       //禁止申请
        {
            NGUITools.SetActive(btn_immediatelyJoin, false);
            NGUITools.SetActive(btn_applyForJoin, false);
            NGUITools.SetActive(btn_applyed, false);
            NGUITools.SetActive(btn_forbidden, true);
            return;
        }

        // Status then overrides the choice: 1 shows only the applied button, 2 hides all four, and
        // any other value keeps the ProvingType choice. For example, ProvingType 0 with Status 0
        // shows only immediate join.
        NGUITools.SetActive(btn_applyed, false);
        if (info.Status == 1)  //玩家申请过该联盟
        {
            NGUITools.SetActive(btn_immediatelyJoin, false);
            NGUITools.SetActive(btn_applyForJoin, false);
            NGUITools.SetActive(btn_applyed, true);
        }
        else if (info.Status == 2)  //未收到申请回复
        {
            NGUITools.SetActive(btn_immediatelyJoin, false);
            NGUITools.SetActive(btn_applyForJoin, false);
            NGUITools.SetActive(btn_applyed, false);
            NGUITools.SetActive(btn_forbidden, false);
        }
    }

    void OnJoinGangRes(UInt32 gangId, bool bSuccess)
    {
        // Only a successful reply for this row's alliance changes it; failed replies leave the
        // buttons as they are.
        if (gangId == info.GangId && bSuccess)
        {
            NGUITools.SetActive(btn_immediatelyJoin, false);
            NGUITools.SetActive(btn_applyForJoin, false);
            NGUITools.SetActive(btn_applyed, true);
        }
    }

    void OnClickApplyForJoin(GameObject button)
    {
        // Both join buttons send the same apply request. A null info, or the alliance the player
        // is already in, gives the already-joined tip instead.
        if (info != null && info.GangId != GangInfo.GangId)
        {
            GangInfo.RequestApplyGang(info.GangId);
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox("你已经加入了一个联盟");
        }
    }

    void OnClickImmediatelyJoin(GameObject button)
    {
        if (info != null && info.GangId != GangInfo.GangId)
        {
            GangInfo.RequestApplyGang(info.GangId);
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox("你已经加入了一个联盟");
        }
    }

    void OnClickChatTo(GameObject button)
    {
        if (info == null)
            return;
        // The chat target is the leader's name, not the alliance.
        GangInfo.RequestGangChatTarget(info.GangLeaderName);
    }

    void OnClickShowGangDetail(GameObject button)
    {
        // The player's own alliance is fetched with the own-gang request; any other alliance is
        // fetched by its id.
        if (GangInfo.GangId == info.GangId)
        {
            GangInfo.RequestMyGangBriefInfo();
        }
        else
        {
            GangInfo.RequestTargetGangBriefInfo(info.GangId);
        }

    }
}
