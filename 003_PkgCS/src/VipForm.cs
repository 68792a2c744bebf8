/*
 * Screen showing the player's VIP level, progress toward the next level, and the privileges of a
 * chosen level, with left and right buttons to browse levels 1 to MaxLv-1. ReflashForm reads the
 * player's VIP experience and any trial VIP, fills the progress bar and picks the first level to
 * show. ReflashText builds the privilege rows for a level by comparing table values with the level
 * below, and ReFlashBtn clamps the chosen level and toggles the arrows. Update keeps the trial VIP
 * countdown current, and the static Instance lets VipSlot rows place the tutorial finger.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;

public class VipForm : Form
{
    /// <summary>
    /// Set in Awake; VipSlot uses it to reach this form when a row asks for the finger.
    /// </summary>
    private static VipForm mInstance;
    public UILabel curVipLv;
    public UILabel nextVipLv;
    public UILabel NeedDiamond;
    public UILabel Cen_curVipLv;
    public UILabel Cen_NextVipLv;
    public UIItemGrid Cen_GiftGrid;
    public GameObject btnLeft;
    public GameObject btnRight;
    public GameObject btnBack;
    public GameObject btnPay;
    public UILabel Bottom_LastVipLv;
    public UILabel Bottom_NextVipLv;
    public UIItemGrid Botton_TextGrid;
    public UISlider sli_VIPEXP;
    public UILabel lab_VIPExp;
    public GameObject TextLeft;
    public GameObject TextRight;
    public UILabel lab_SprVIPLv;
    public UILabel Lab_SprVIPTime;
    public GameObject Game_SprVIP;
    public GameObject objFinger;

    int VIPexp;
    int VIPLv;
    List<UIItemData> VipTextData;

    RESINFO.VIPBaseInfo M_Vipbaseinfo;
    RESINFO.VIPBaseInfo M_LastVipbaseinfo;

    /// <summary>
    /// Level whose privileges are shown; it may differ from the player's own VIPLv.
    /// </summary>
    int ChooseVipLv;
    /// <summary>
    /// Level and server-time end of a temporary VIP, read from PlayerVipInfo.sprVip; level 0 or a
    /// past end time means none is active.
    /// </summary>
    int ExperienceVipLv;
    uint ExperienceVipTime;
    /// <summary>
    /// When set, the troops row is flagged so its slot moves objFinger onto itself; cleared on open
    /// and when the finger is pressed.
    /// </summary>
    bool _showTroopFinger = false;
    public static VipForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    private void Awake()
    {
        mInstance = this;
        Cen_GiftGrid.m_template = Cen_GiftGrid.transform.GetChild(0).gameObject;
        Botton_TextGrid.m_template = Botton_TextGrid.transform.GetChild(0).gameObject;
        UIEventListener.Get(btnBack).onClick = OnClickGoBack;
        UIEventListener.Get(btnLeft).onClick = OnClickLeft;
        UIEventListener.Get(btnRight).onClick = OnClickRight;
        UIEventListener.Get(btnPay).onClick = OnClickPay;
        UIEventListener.Get(objFinger).onPress = OnPressFinger;
    }
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_VIPFORM;
    }

    /// <summary>
    /// Description templates; VipSlot passes them to the language lookup and replaces each x with
    /// the row's number.
    /// </summary>
    string StrDia = "累计充值x钻石即可享受该级特权";
    string StrBuild = "立即建造加速x分钟";
    string StrTroops = "出征部队总数增加x队";
    string StrSkill = "技能点数上限增加至x点";
    /// <summary>
    /// The levels reachable with the arrows run from 1 to MaxLv-1, as enforced in ReFlashBtn.
    /// </summary>
    int MaxLv = 16;

    protected override void OnOpen()
    {
        base.OnOpen();
        _showTroopFinger = false;
        objFinger.SetActive(false);
        ReflashForm();
    }
    
    protected override void Update()
    {
        base.Update();
        // The end time is checked before the subtraction, so the unsigned difference never wraps;
        // once the trial ends, the panel is hidden.
        if (ExperienceVipLv > 0 && ExperienceVipTime > HeartBeat.Instance.CurrentServerTime)
        {
            lab_SprVIPLv.text = ExperienceVipLv.ToString();
            Lab_SprVIPTime.text = StringUtility.GetFormatTimeString((int)(ExperienceVipTime-HeartBeat.Instance.CurrentServerTime));
        }
        else
        {
            Game_SprVIP.SetActive(false);
        }
    }

    public void ReflashForm()
    {
        if (PlayerVipInfo.sprVip != null)
        {
            ExperienceVipLv = PlayerVipInfo.sprVip.wLevel;
            ExperienceVipTime = PlayerVipInfo.sprVip.dwEndTime;
            if (ExperienceVipLv > 0 && ExperienceVipTime > HeartBeat.Instance.CurrentServerTime)
            {
                Game_SprVIP.SetActive(true);
                lab_SprVIPLv.text = ExperienceVipLv.ToString();
                Lab_SprVIPTime.text = StringUtility.GetFormatTimeString((int)(ExperienceVipTime - HeartBeat.Instance.CurrentServerTime));
            }
        }
        VIPexp = (int)Singleton<PlayerGameInfo>.Instance().VipExp;
        VIPLv = ResDataSingleton<VipDataManager>.Instance().getVipLvByDiamond(VIPexp);
        int curVipExp = ResDataSingleton<VipDataManager>.Instance().getNeedDiamondByVipLv(VIPLv);
        int nextVipExp = ResDataSingleton<VipDataManager>.Instance().getNeedDiamondByVipLv(VIPLv + 1);

        curVipLv.text = VIPLv.ToString();
        // Example: experience 250 with thresholds 200 for the current level and 500 for the next
        // gives 50 gained of 300, NeedDiamond 250, and a bar of 250/500 = 0.5.
        int gainedExp = VIPexp - curVipExp;
        int levelExp = nextVipExp - curVipExp;

        sli_VIPEXP.value = (float)VIPexp / nextVipExp;
        lab_VIPExp.text = VIPexp + "/" + nextVipExp;
        NeedDiamond.text = (levelExp - gainedExp).ToString();
        nextVipLv.text = (VIPLv + 1).ToString();


        Cen_curVipLv.text = VIPLv>=1?VIPLv.ToString():"1";
        Cen_NextVipLv.text = (VIPLv + 1).ToString();

        // The first level shown is the higher of the trial level and the player's level, with
        // level 0 treated as 1; e.g. level 0 with a level-3 trial shows 3, and level 5 with no
        // trial shows 5.
        if (VIPLv <= 0)
        {
            int ShowLv = ExperienceVipLv > (VIPLv + 1) ? ExperienceVipLv : (VIPLv + 1);
            ReflashText(ShowLv);
            ChooseVipLv = ShowLv;
        }
        else
        {
            int ShowLv = ExperienceVipLv > VIPLv ? ExperienceVipLv : VIPLv;
            ReflashText(ShowLv);
            ChooseVipLv = ShowLv;
        }
        ReFlashBtn();
    }

    void SetVipbaseinfo(int viplv)
    {
        // The lower level is floored at 1, so at level 1 both fields hold level 1's info, and
        // level 1's privileges show neither new nor added.
        M_LastVipbaseinfo = ResDataSingleton<VipDataManager>.Instance().getVIPBaseInfo(((viplv - 1) > 0) ? (viplv - 1) : 1);
        M_Vipbaseinfo = ResDataSingleton<VipDataManager>.Instance().getVIPBaseInfo(viplv);
    }


    public void ReflashText(int m_VipLv)
    {
        SetVipbaseinfo(m_VipLv);
        Cen_curVipLv.text = m_VipLv >= 1 ? m_VipLv.ToString() : "1";
        if (VipTextData != null)
            VipTextData.Clear();
        else
            VipTextData = new List<UIItemData>();


        VipSlotData VIP0 = new VipSlotData();
        VIP0.num = ResDataSingleton<VipDataManager>.Instance().getNeedDiamondByVipLv(m_VipLv).ToString();
        VIP0.szname = StrDia;

        VipSlotData VIP1 = new VipSlotData();
        VIP1.IsVip = true;
        // Row saying this level includes the one below; it is added to the list only from level 2
        // up.
        VIP1.num = (m_VipLv - 1).ToString();
        VIP1.szname = "包含";

        VipSlotData VIP2 = new VipSlotData();

        // Build speed-up row: flagged new when the level below has no free time, or added when
        // this level's free time is larger. The stored value is divided by 60 for the minutes
        // template, and astVipFreeTime is indexed directly by level, so m_VipLv must lie within
        // that table.
        if (m_VipLv > 1)
        {
            if ((SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[(m_VipLv - 1)].dwFreeTime) == 0)
                VIP2.IsNew = true;
            else if ((SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[m_VipLv].dwFreeTime > SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[(m_VipLv - 1)].dwFreeTime))
                VIP2.IsAdd = true;
        }
        VIP2.num = (SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[m_VipLv].dwFreeTime / 60).ToString();
        VIP2.szname = StrBuild;

        VipSlotData VIP3 = new VipSlotData();
        if (m_VipLv > 1)
        {
            if (ResDataSingleton<VipDataManager>.Instance().getVipAddByLv(m_VipLv).nTroopsLimitAdd == 0)
                VIP3.IsNew = true;
            else if (ResDataSingleton<VipDataManager>.Instance().getVipAddByLv(m_VipLv).nTroopsLimitAdd > ResDataSingleton<VipDataManager>.Instance().getVipAddByLv((m_VipLv - 1)).nTroopsLimitAdd)
                VIP3.IsAdd = true;
        }
        VIP3.num = ResDataSingleton<VipDataManager>.Instance().getVipAddByLv(m_VipLv).nTroopsLimitAdd.ToString();
        VIP3.ShowFinger = _showTroopFinger;
        VIP3.szname = StrTroops;
        
        VipSlotData VIP4 = new VipSlotData();
        if (m_VipLv > 1)
        {
            if (ResDataSingleton<SkillDataManager>.Instance().GetVipSkillPoint((uint)m_VipLv) == 0)
                VIP4.IsNew = true;
            else if (ResDataSingleton<SkillDataManager>.Instance().GetVipSkillPoint((uint)m_VipLv) > ResDataSingleton<SkillDataManager>.Instance().GetVipSkillPoint((uint)(m_VipLv - 1)))
                VIP4.IsAdd = true;
        }
        VIP4.num = ResDataSingleton<SkillDataManager>.Instance().GetVipSkillPoint((uint)m_VipLv).ToString();
        VIP4.szname = StrSkill;
        

        VipTextData.Add(VIP0);
        if ((m_VipLv - 1) > 0)
            VipTextData.Add(VIP1);
        VipTextData.Add(VIP2);
        VipTextData.Add(VIP3);
        VipTextData.Add(VIP4);


        // Privilege rows: entries with no uses at this level are skipped. The rest are new if the
        // level below had zero and added if it had fewer; e.g. 0→2 is new, 2→3 is added, and 3→3
        // is plain.
        for (int i = 0; i < M_Vipbaseinfo.nPrivilegeNum; i++)
        {
            int curLVNum = M_Vipbaseinfo.astPrivileges[i].nNumCanUse;
            int lastLVNum = M_LastVipbaseinfo.astPrivileges[i].nNumCanUse;
            if (curLVNum <= 0) continue;

            VipSlotData VipdataTemp = new VipSlotData();

            if (lastLVNum == 0)
                VipdataTemp.IsNew = true;
            else if (lastLVNum < curLVNum)
                VipdataTemp.IsAdd = true;

            VipdataTemp.num = curLVNum.ToString();
            VipdataTemp.szname = ResDataSingleton<VipDataManager>.Instance().getVipText(M_Vipbaseinfo.astPrivileges[i].nType);
            VipTextData.Add(VipdataTemp);
        }

        Botton_TextGrid.DataProvider = VipTextData;

    }

    private void OnClickGoBack(UnityEngine.GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    private void OnClickLeft(GameObject button)
    {
        // The level shown is floored at 1 here, and ReFlashBtn clamps the stored value right
        // after.
        ChooseVipLv--;
        ReflashText(ChooseVipLv > 1 ? ChooseVipLv : 1);
        Bottom_LastVipLv.text = ChooseVipLv > 1 ? (ChooseVipLv - 1).ToString() : "1";
        ReFlashBtn();
    }
    private void OnPressFinger(GameObject btn, bool press)
    {
        _showTroopFinger = false;
        // Pressing the finger returns it to the form, hides it, and stops later refreshes from
        // placing it again.
        objFinger.transform.parent = transform;
        objFinger.SetActive(false);
    }
    private void OnClickPay(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PushForm("TaskForm", true);
        TaskForm.Instance.ShowTask(PkgCS.TASK_TYPE.TASK_TYPE_DALIY);
    }
    private void OnClickRight(GameObject button)
    {
        ChooseVipLv++;
        ReflashText(ChooseVipLv < MaxLv ? ChooseVipLv : MaxLv);
        Bottom_NextVipLv.text = ChooseVipLv <= (MaxLv - 1) ? (ChooseVipLv + 1).ToString() : "15";
        ReFlashBtn();
    }
    /// <summary>
    /// Entry point for jumping to a given level from elsewhere, optionally pointing the finger at
    /// the troops row; the level is capped at MaxLv before the rows are built.
    /// </summary>
    public void ShowVipLevel(int level,bool showTroopFinger = false)
    {
        _showTroopFinger = showTroopFinger;
        ChooseVipLv = level;
        ReflashText(ChooseVipLv < MaxLv ? ChooseVipLv : MaxLv);
        Bottom_NextVipLv.text = ChooseVipLv <= (MaxLv - 1) ? (ChooseVipLv + 1).ToString() : "15";
        ReFlashBtn();
    }

    public void SetFingerTransform(Transform tra)
    {
        // Called by a VipSlot whose data has ShowFinger; the finger is reparented onto that slot
        // at its origin.
        objFinger.transform.parent = tra;
        objFinger.transform.localPosition = Vector3.zero;
        objFinger.SetActive(true);
    }

    void ShowLeft(bool show)
    {
        btnLeft.SetActive(show);
        TextLeft.SetActive(show);
    }
    void ShowRight(bool show)
    {
        btnRight.SetActive(show);
        TextRight.SetActive(show);

    }
    public void ReFlashBtn()
    {
        // Clamps the chosen level to 1..MaxLv-1 (1..15 with MaxLv 16), hides the left arrow at the
        // bottom of that range and the right arrow at the top.
        if (ChooseVipLv <= 1)
            ChooseVipLv = 1;
        else if (ChooseVipLv >= (MaxLv-1))
            ChooseVipLv = MaxLv-1;

        Cen_curVipLv.text = ChooseVipLv.ToString();
        Cen_NextVipLv.text = ChooseVipLv.ToString();

        SetVipbaseinfo(ChooseVipLv);

        if (ChooseVipLv > 1)
            ShowLeft(true);
        else
            ShowLeft(false);

        if (ChooseVipLv < (MaxLv - 1))
            ShowRight(true);
        else
            ShowRight(false);

        Bottom_NextVipLv.text = (ChooseVipLv + 1).ToString();
        Bottom_LastVipLv.text = (ChooseVipLv - 1).ToString();
    }
}
