/*
 * Draws one alliance help request in GangHelpForm's list and sends a help for it. OnReset shows
 * the requester's name, a VIP badge built from one or two digit sprites, progress as
 * UseNum/CountNum on a label and a slider, and the description from EmbassyHelpDateMgr. The help
 * button is hidden on the player's own request. btnHelpClick packs this row's request into one
 * EmbassyHelpAlly record and sends it through EmbassyHelpNet.SeedHelpAlly.
 */
using UnityEngine;
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using System.Collections.Generic;

public class GangHelpSlot : UIItemSlot
{
    private UIButton _btnHelp;
    public UIButton btnHelp
    {
        get { return _btnHelp; }
    }
    private UISlider _mSld;
    public UISlider mSld
    {
        get { return _mSld; }
    }
    private UILabel _lblProgress;
    public UILabel lblProgress
    {
        get { return _lblProgress; }
    }
    private UISprite _sprHead;
    public UISprite sprHead
    {
        get { return _sprHead; }
    }
    private UISprite _spr_vip;
    public UISprite spr_vip
    {
        get { return _spr_vip; }
    }
    private UISprite _Num2;
    public UISprite Num2
    {
        get { return _Num2; }
    }
    private UISprite _Num1;
    public UISprite Num1
    {
        get { return _Num1; }
    }
    private UILabel _lblName;
    public UILabel lblName
    {
        get { return _lblName; }
    }
    private UILabel _lblDes;
    public UILabel lblDes
    {
        get { return _lblDes; }
    }
    /// <summary>
    /// Paths are relative to the slot; the digit sprites are nested under the VIP sprite, which is
    /// nested under the head sprite.
    /// </summary>
    private void DoRegisterItem()
    {
        _btnHelp = Util.Get<UIButton>(gameObject, "out_btnHelp");
        UIEventListener.Get(_btnHelp.gameObject).onClick = btnHelpClick;
        _mSld = Util.Get<UISlider>(gameObject, "out_mSld");
        _lblProgress = Util.Get<UILabel>(gameObject, "out_mSld/out_lblProgress");
        _sprHead = Util.Get<UISprite>(gameObject, "out_sprHead");
        _spr_vip = Util.Get<UISprite>(gameObject, "out_sprHead/out_spr_vip");
        _Num2 = Util.Get<UISprite>(gameObject, "out_sprHead/out_spr_vip/out_Num2");
        _Num1 = Util.Get<UISprite>(gameObject, "out_sprHead/out_spr_vip/out_Num1");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
        _lblDes = Util.Get<UILabel>(gameObject, "out_lblDes");
    }

    private void Awake()
    {
        DoRegisterItem();
    }


    protected override void OnReset()
    {
        base.OnReset();
        GangHelpSlotDate data = GetItemData<GangHelpSlotDate>();

        // A row without a GangHelpSlotDate keeps whatever it showed before.
        if (data == null)
            return;

        //正常位置
        NGUITools.SetActive(btnHelp.gameObject, true);
        NGUITools.SetActive(Num2.gameObject, true);
        NGUITools.SetActive(spr_vip.gameObject, true);

        lblName.text = data.Date.Name;
        // VIP levels of 10 or more use two digits; for example, 12 sets Num1 to interface_134_1
        // and Num2 to interface_134_2. Below 10 only Num2 is used. A level of 0 or less hides both
        // the digit and the badge.
        if (data.Date.VipLv >= 10)
        {
            NGUITools.SetActive(Num1.gameObject, true);
            Num1.spriteName = "interface_134_" + (data.Date.VipLv / 10);
            Num2.spriteName = "interface_134_" + (data.Date.VipLv % 10);
        }
        else
        {
            NGUITools.SetActive(Num1.gameObject, false);
            Num2.spriteName = "interface_134_" + data.Date.VipLv;
            if (data.Date.VipLv <= 0)
            {
                NGUITools.SetActive(Num2.gameObject, false);
                NGUITools.SetActive(spr_vip.gameObject, false);
            }
        }

        lblProgress.text = data.Date.UseNum + "/" + data.Date.CountNum;
        // Float division gives the slider's fill fraction; for example, 3 of 5 uses gives 0.6.
        mSld.value = (float)data.Date.UseNum / (float)data.Date.CountNum;
        lblDes.text = SingleObj<EmbassyHelpDateMgr>.Inst.GetHelpDecs(data.Date);
        // Help cannot be sent to the player's own request, matching the ownership test that
        // EmbassyHelpDateMgr uses.
        if (data.Date.PlayerID == MonoSingleton<SSNetwork>.Instance().LoginOpenID)
        {
            NGUITools.SetActive(btnHelp.gameObject, false);
        }

    }

   /// <summary>
   /// Reused on every click: the list is cleared, and the same EmbassyHelpAlly object is refilled
   /// and added, so the list holds exactly one entry when sent.
   /// </summary>
   private List<PkgCS.EmbassyHelpAlly> mListHelpDate = new List<PkgCS.EmbassyHelpAlly>();
   private PkgCS.EmbassyHelpAlly mHelpDate = new PkgCS.EmbassyHelpAlly();

   void btnHelpClick(GameObject button)
   {
       mListHelpDate.Clear();
       GangHelpSlotDate date = GetItemData<GangHelpSlotDate>();
       // Fills the same fields as EmbassyHelpNet.SeedHelpAll: help type, land position and type,
       // the requester's id as UTF-8 bytes, and the request's BeginTime.
       mHelpDate.bHelpType = (byte)date.Date.HelpType;
       mHelpDate.stBuildinfo.iLandPostion = date.Date.BuildInfoPos;
       mHelpDate.stBuildinfo.bLandType = (byte)date.Date.BuildInfoType;
       mHelpDate.szPlayerId = StringUtility.StringToUTF8Bytes(date.Date.PlayerID);
       mHelpDate.dwTime = date.Date.BeginTime;
       mListHelpDate.Add(mHelpDate);
       SingleObj<EmbassyHelpNet>.Inst.SeedHelpAlly(mListHelpDate);
       // The tip appears right after sending, without waiting for the server's reply.
       FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你帮助了"+date.Date.Name));
   }

}
#region GangHelpSlotDate
/// <summary>
/// Grid item that carries the HelpDate a GangHelpSlot displays; the constructor stores the given
/// reference as it is.
/// </summary>
public class GangHelpSlotDate : UIItemData
{
    private HelpDate mDate;
    public GangHelpSlotDate(HelpDate Date)
    {
        this.mDate = Date;
    }

    public HelpDate Date
    {
        get { return mDate; }
    }



}
#endregion
