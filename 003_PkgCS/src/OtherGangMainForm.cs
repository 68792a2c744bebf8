/*
 * Shows the gang held in GangInfo.TargetGang and offers viewing its members, contacting its leader
 * and applying to join. OnOpen registers a back shortcut with FormManager, subscribes to the
 * member-list callback and fills the widgets, and OnClose unsubscribes. The member button only
 * sends a request; the member list form is pushed when GangInfo later fires the callback. Applying
 * is enabled and sent only while GangInfo.GangId is 0.
 */
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using UnityEngine;

public class OtherGangMainForm : Form
{
    public GameObject btn_memberInfo;
    public GameObject btn_contactLeader;
    public GameObject btn_applyGang;
    public UILabel lbl_gangName;
    public UISprite spr_gangIcon;
    public UILabel lbl_gangLeader;
    public UILabel lbl_gangFighting;
    public UILabel lbl_gangMemberCount;
    public UILabel lbl_gangProclamation;
    private ResEffect flagEEffect=null;

    private void Awake()
    {
        UIEventListener.Get(btn_memberInfo).onClick = OnClickGangMemberInfo;
        UIEventListener.Get(btn_contactLeader).onClick = OnClickContactLeader;
        UIEventListener.Get(btn_applyGang).onClick = OnClickApplyGang;
    }

    protected override void OnOpen()
    {
        // This form has no Update escape check of its own; FormManager is given OnClickGoBack as
        // its go-back action.
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnClickGoBack);
        GangInfo.CheckOtherGangMemberListDelegate += ShowTargetGangMemberList;
        RefreshGangInfo();
    }

    protected override void OnClose()
    {
        GangInfo.CheckOtherGangMemberListDelegate -= ShowTargetGangMemberList;
    }

    private void ShowTargetGangMemberList()
    {
        MonoSingleton<FormManager>.Instance().PushForm("OtherGangMemberListForm");
    }

    void OnClickGangMemberInfo(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // No form opens here; ShowTargetGangMemberList pushes it once the reply triggers
        // CheckOtherGangMemberListDelegate.
        GangInfo.RequestGangMemberList(GangInfo.TargetGang.GangId);
    }

    public void RefreshGangInfo()
    {
        lbl_gangName.text = "(" + GangInfo.TargetGang.GangShortName + ")" + GangInfo.TargetGang.GangName;
        lbl_gangFighting.text = GangInfo.TargetGang.GangFighting.ToString();
        if (ResDataSingleton<GangDataManager>.Instance().GetGangIconData(GangInfo.TargetGang.GangIcon) != null)
        {
            spr_gangIcon.spriteName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(GangInfo.TargetGang.GangIcon)
                .PicName;
            // Unlike the list slot, the sprite is resized only when icon data was found.
            spr_gangIcon.width = spr_gangIcon.GetAtlasSprite().width;
            spr_gangIcon.height = spr_gangIcon.GetAtlasSprite().height;
        }
        lbl_gangLeader.text = GangInfo.TargetGang.GangLeaderName;
        lbl_gangMemberCount.text = GangInfo.TargetGang.MemberCount + " / " + GangInfo.TargetGang.MaxMemberCount;
        lbl_gangProclamation.text = GangInfo.TargetGang.GangNotice;
        // The old flag effect's object is only hidden, not destroyed, before a new handle replaces
        // the reference.
        if (flagEEffect != null)
        {
            if (null != flagEEffect._obj)
                flagEEffect._obj.SetActive(false);  
        }
        //创建旗帜特效
        GangIconConfigData _cd =
               ResDataSingleton<GangDataManager>.Instance()
                   .GetGangIconData((GangInfo.TargetGang.GangIcon));
        // A missing icon config logs an error and keeps the old, now hidden, effect reference.
        if (null !=_cd)
        {
            flagEEffect =
               SingletonObj<UIEffectTool>.Get()
                  .ShowEffectHandle(
                       _cd.SfxName,
                       spr_gangIcon.gameObject.transform, 1f);
        }
        else
        {
            ssLogger.LogError("can't find GangIconConfigData: "+GangInfo.TargetGang.GangIcon);
        }

        // The button is enabled only while GangInfo.GangId is 0, the same test OnClickApplyGang
        // repeats before sending.
        Util.SetButtonEnable(btn_applyGang, GangInfo.GangId == 0);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_OTHERGANGMAIN;
    }

    void OnClickContactLeader(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // No chat is opened when the logged-in OpenID is the target gang leader's own.
        if(MonoSingleton<SSNetwork>.Instance().LoginOpenID== GangInfo.TargetGang.GangLeaderOpenId)
            return;
        SingleObj<ChatManager>.Inst.ChatToSomeOne(GangInfo.TargetGang.GangLeaderOpenId,
           GangInfo.TargetGang.GangLeaderName, (uint)GangInfo.TargetGang.GangLeaderLevel, "");
    }

    void OnClickApplyGang(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        if (GangInfo.GangId == 0)
        {
            GangInfo.RequestApplyGang(GangInfo.TargetGang.GangId);
        }
    }

    void OnClickGoBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Form.SafeClose(FormType.FORM_TYPE_OTHERGANGMAIN);
    }
}
