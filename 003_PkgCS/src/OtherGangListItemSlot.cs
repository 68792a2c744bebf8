/*
 * Fills one gang row in a grid from the GangInformation bound to the slot, each time the slot is
 * reset. The row shows the gang icon and its flag effect, the leader, the member count, fighting
 * power and the notice. The send-mail button is placed just to the right of the leader name, and
 * clicking it asks GangInfo for a chat target by the leader's name. The detail button requests
 * brief info for the row's gang, or for the player's own gang when the IDs match.
 */
using Assets.Scripts.Common;
using UnityEngine;

public class OtherGangListItemSlot : UIItemSlot
{
    public UISprite spr_gangIcon;
    public UILabel lbl_gangName;
    public UILabel lbl_gangLeaderName;
    public UILabel lbl_gangMemberCount;
    public UILabel lbl_gangFighting;
    public UILabel lbl_gangProclamation;
    public GameObject btn_sendMail;
    public GangInformation info;
    public GameObject btn_showdetail;
    private ResEffect _gangFlagEffect = null;
    void Awake()
    {
        UIEventListener.Get(btn_sendMail).onClick = OnClickChatTo;
        UIEventListener.Get(btn_showdetail).onClick = OnClickShowGangDetail;
    }

    void OnDestroy()
    {
    }

    protected override void OnReset()
    {
        base.OnReset();
        // With no bound data the widgets keep their previous contents, and info becomes null, so
        // both click handlers do nothing.
        info = GetItemData<GangInformation>();
        if (info == null)
            return;
        if (ResDataSingleton<GangDataManager>.Instance().GetGangIconData(info.GangIcon) != null)
        {
            spr_gangIcon.spriteName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(info.GangIcon)
                .PicName;
        }
        // Sizing runs even when the icon config is missing, so the sprite then keeps its previous
        // name and size source.
        spr_gangIcon.width = spr_gangIcon.GetAtlasSprite().width;
        spr_gangIcon.height = spr_gangIcon.GetAtlasSprite().height;
        lbl_gangName.text = "(" + info.GangShortName + ")" + info.GangName;
        lbl_gangLeaderName.text = info.GangLeaderName;
        // x = label x + label width + 22; e.g. a label at 100 that is 80 wide puts the button at
        // 202, on the same y and z.
        btn_sendMail.transform.localPosition =
            new Vector3(
                lbl_gangLeaderName.gameObject.transform.localPosition.x + lbl_gangLeaderName.width+22,
                lbl_gangLeaderName.gameObject.transform.localPosition.y,
                lbl_gangLeaderName.gameObject.transform.localPosition.z);
        lbl_gangMemberCount.text = info.MemberCount + "/" + info.MaxMemberCount;
        lbl_gangFighting.text = info.GangFighting.ToString();
        lbl_gangProclamation.text = info.GangNotice;
        //创建旗帜特效
        if(null != _gangFlagEffect)
            SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffect, false);
        GangIconConfigData _iconData = ResDataSingleton<GangDataManager>.Instance().GetGangIconData((info.GangIcon));
        // The handle stays null when no icon config exists, so the next reset skips the destroy.
        _gangFlagEffect = null == _iconData
            ? null
            : SingletonObj<UIEffectTool>.Get()
                    .ShowEffectHandle(
                          _iconData.SfxName,
                          spr_gangIcon.gameObject.transform, 1.0f);
    }

    void OnClickChatTo(GameObject button)
    {
        if (info == null)
            return;
        GangInfo.RequestGangChatTarget(info.GangLeaderName);
    }

    void OnClickShowGangDetail(GameObject button)
    {
        if (info == null)
            return;
        if(info.GangId !=GangInfo.GangId)
            GangInfo.RequestTargetGangBriefInfo(info.GangId);
        else
        {
            GangInfo.RequestMyGangBriefInfo();
        }
    }
}
