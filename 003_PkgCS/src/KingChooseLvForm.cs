/*
 * Shows the difficulty-tier picker for the copy whose ID is in KingData.Instance.ClickCopyID.
 * Awake caches the child widgets and publishes the instance, and KingForm.ShowChild later calls
 * OnOpen to refill the panel. OnOpen first hides all six boards named "Sprite0" to "Sprite5". It
 * then shows up to five tiers from the copy's m_Lv array: unlocked tiers get a title and stars,
 * and it stops after the first locked tier. Clicking a board checks attempts, hearts and the level
 * limit in that order, then switches to the LevelPrepare form. The board's name gives the tier
 * index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.UI;

using Assets.Scripts.Framework.ResDataModule;

using Assets.Scripts.Common;
using Assets.Scripts.Scripts3D.Core.FSM;
using Assets.Scripts.Info;


public class KingChooseLvForm : MonoBehaviour
{
   
    private UILabel CopyNumber;
    private UILabel PhysicalNumber;
    GameObject objAll = null;
    GameObject ScrollView = null;
    /// <summary>
    /// Set in Awake, so Instance is null until this panel's GameObject has woken.
    /// KingForm.ShowChild depends on that when it calls OnOpen.
    /// </summary>
    private static KingChooseLvForm mInstance;
    public static KingChooseLvForm Instance
    {
        get { return mInstance; }
    }

    GameObject ObjFirst = null;
    void Awake()
    {
        mInstance = this;
        // These child paths must exist in the prefab. A missing child makes the GetComponent or
        // gameObject call fail during Awake.
        CopyNumber = transform.FindChild("Label/Number").GetComponent<UILabel>();
        PhysicalNumber = transform.FindChild("Label/PhysicaNumber").GetComponent<UILabel>();
        objAll = transform.FindChild("Sprite").gameObject;
        ObjFirst = transform.FindChild("Background").gameObject;
        ScrollView = transform.FindChild("ScrollView").gameObject;
        if (ObjFirst != null)
        {
            UIEventListener.Get(ObjFirst).onClick = OnClickClose;
        }
        // Both the background and the "Button" child close this panel through the same handler.
        if (transform.FindChild("Button").gameObject != null)
        {
            UIEventListener.Get(transform.FindChild("Button").gameObject).onClick = OnClickClose;
        }
       
    }
    
    public void OnOpen()
    {
        // If Awake did not find these widgets, OnOpen does nothing and the panel keeps its old
        // content.
        if (CopyNumber == null || PhysicalNumber == null || objAll==null)
        {
            return;
        }
        // KingData.CopyNumber returns -1 when no copy matches ClickCopyID, so that value can
        // appear in this text.
        CopyNumber.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("剩余{0}次"), KingData.Instance.CopyNumber);
        PhysicalNumber.text = KingData.Instance.PhysicalNumber.ToString();
        int i = 0;
        GameObject board;
        // Hiding every board first stops tiers of a copy shown earlier from staying visible. Only
        // the boards reached below are turned back on.
        for (; i < 6; i++)
        {
            board = gameObject.transform.FindChild("ScrollView/grid_choose/Sprite" + i).gameObject;    
                NGUITools.SetActive(board, false);          
        }
        // If attempts are left, the count label is shown and objAll is hidden. At 0, or at -1 when
        // no copy matches, the reverse happens.
        if (System.Convert.ToInt32(KingData.Instance.CopyNumber.ToString()) > 0)
        {
            NGUITools.SetActive(CopyNumber.gameObject, true);
            NGUITools.SetActive(objAll.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(CopyNumber.gameObject, false);
            NGUITools.SetActive(objAll.gameObject, true);
        }

        

        List<CopyData> itemArr = KingData.Instance.CopydataArr;
        int j = 0;
        CopyData co;
        int playerLvl;
        int lvSetCount;
        GameObject section;
        Transform title;
        UILabel titlelabel;
        PkgCS.COMDT_LEVEL_INFO info;
        uint star;
        GameObject starxml;
        Transform titlelab;
        UIScrollView scrollView;
        // This is a linear scan in which only entries whose CopyID equals ClickCopyID fill the
        // boards. If several entries match, each one in turn sets up the same boards.
        while (j < itemArr.Count)
        {
            if (KingData.Instance.ClickCopyID == itemArr[j].CopyID)
            {
                co = itemArr[j];
                playerLvl = (int)Singleton<PlayerGameInfo>.Instance().Level.Value;
                // The tier count is capped at five boards. Copies built by KingData.InitCopyData
                // always have a ten-slot m_Lv, so for them this is always 5.
                lvSetCount = itemArr[j].m_Lv.Count() > 5 ? 5 : itemArr[j].m_Lv.Count();
                scrollView = ScrollView.GetComponent<UIScrollView>();
                if (scrollView != null)
                {
                    // Scrolling is on only when there are more than four tiers. For example, 5
                    // tiers turn it on and 4 leave it off.
                    scrollView.enabled = lvSetCount > 4 ? true : false;
                }
                for (int b = 0; b < lvSetCount; b++)
                {
                    section = gameObject.transform.FindChild("ScrollView/grid_choose/Sprite" + b).gameObject;
                    // The click handler is attached before the lock test, so locked boards can be
                    // clicked too. OnClickBoxs checks the level limit again.
                    UIEventListener.Get(section).onClick = OnClickBoxs;
                    // A tier is unlocked when its level's wMinPlayerLv is at most the player's
                    // level. For example, a minimum of 30 with a player at level 28 takes the
                    // locked branch.
                    if (ResDataSingleton<LevelDataManager>.Instance().LevelData[(ushort)co.m_Lv[b]].wMinPlayerLv <= playerLvl)
                    {
                        
                        title = section.transform.FindChild("Title");
                        
                        if (title != null)
                        {
                            titlelabel = title.GetComponent<UILabel>();
                            if (titlelabel != null)
                            {
                                // The title is the language string plus the 1-based tier number (b
                                // + 1), passed through FsmConstFunc.NumberChangeArab.
                                titlelabel.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("难度") + FsmConstFunc.NumberChangeArab(b + 1);
                                titlelabel.color = new Color(245, 213, 122);
                                titlelabel.gradientBottom = new Color(255, 162, 0);
                            }
                        }

                        NGUITools.SetActive(section, true);
                        // TryGetValue leaves info null when the level has no record, so the star
                        // count stays 0.
                        ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue((ushort)co.m_Lv[b], out info);
                        star = 0;
                        if (info != null)
                        {
                            star = info.bStar;
                        }
                        starxml = section.transform.FindChild("Star").gameObject;
                        // Reuses i as the star index: the first star children of the three are
                        // shown and the rest hidden. For example, star 2 shows children 0 and 1
                        // and hides child 2.
                        for (i = 0; i < 3; i++)
                        {
                            if ((uint)i < star)
                            {
                                NGUITools.SetActive(starxml.transform.GetChild(i).GetComponent<UISprite>().gameObject, true);
                                starxml.transform.GetChild(i).GetComponent<UISprite>().color = Color.white;
                            }
                            else
                            {
                                NGUITools.SetActive(starxml.transform.GetChild(i).GetComponent<UISprite>().gameObject, false);
                            }
                        }
                        // Moves the star group sideways for part counts: 2 stars go to x -11, 1
                        // star to x 4, and 0 or 3 stars to x 0. The y value is always 104.
                        switch (star)
                        {
                            case 2:
                                starxml.transform.localPosition = new Vector3(-11f, 104f, 0);
                                break;
                            case 1:
                                starxml.transform.localPosition = new Vector3(4f, 104f, 0);
                                break;
                            default:
                                starxml.transform.localPosition = new Vector3(0f, 104f, 0);
                                break;
                        }
                    }
                    else
                    {
                        // The locked tier is still made visible, with a grey language string as
                        // its title.
                        if (section != null)
                        {
                            NGUITools.SetActive(section, true);
                            titlelab = section.transform.FindChild("Title");
                            if (titlelab != null)
                            {
                                UILabel titlelabe = titlelab.GetComponent<UILabel>();
                                if (titlelabe != null)
                                {
                                    titlelabe.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未开启");
                                    titlelabe.color = new Color(179, 179, 179);
                                    titlelabe.gradientBottom = new Color(179, 179, 179);
                                }
                            }
                        }
                        // Stops at the first locked tier, so later tiers stay hidden. Scrolling is
                        // then enabled only when the locked tier is beyond the fourth board.
                        scrollView =ScrollView.GetComponent<UIScrollView>();
                        if (scrollView == null)
                        {
                            // Returning here ends OnOpen as a whole, not just the tier loop.
                            return;
                        }
                        scrollView.enabled = b > 3 ? true : false;
                        break;
                    }
                }
                
            }

            // The scan goes on after a match, so every matching entry is handled.
            j++;
        }

    }
    /// <summary>
    /// Only this panel is turned off. KingForm's other child panels keep their state.
    /// </summary>
    public void OnClickClose(GameObject obj)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        NGUITools.SetActive(gameObject, false);
    }
    /// <summary>
    /// The checks run in order: attempts, then hearts against PhysicalNumber, then the tier's level
    /// limit. The first one that fails stops the click.
    /// </summary>
    private void OnClickBoxs(GameObject box)
    {
        // A CopyNumber of -1, meaning no matching copy, also counts as no attempts left.
        if (KingData.Instance.CopyNumber <= 0)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("次数不够了，每日凌晨5点刷新次数！"), null);
        }
        else if (Singleton<PlayerGameInfo>.Instance().Heart.HeartNumber < KingData.Instance.PhysicalNumber)
        {
            // If the player has fewer hearts than the copy's stamina cost, a heart purchase is
            // offered instead of starting.
            PushTipForPurchaseHeart();
        }
        else
        {

            // Only copies with m_Flag true can start. KingData.InitCopyData sets that flag when
            // the server list includes the copy.
            foreach (CopyData d in KingData.Instance.CopydataArr)
            {
                if (d.m_Flag == true)
                {
                    if (KingData.Instance.ClickCopyID == d.CopyID)
                    {
                        // The board name gives the tier index: "Sprite3" becomes "3", which
                        // selects m_Lv[3]. This relies on the board naming from OnOpen.
                        string name = box.name.Replace("Sprite", "");
                        ushort index = (ushort)d.m_Lv[Convert.ToInt32(name)];
                        ushort leveLimit = ResDataSingleton<LevelDataManager>.Instance().LevelData[index].wMinPlayerLv;
                        int userLevel = (int)Singleton<PlayerGameInfo>.Instance().Level.Value;
                        if (leveLimit > userLevel)
                        {
                            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该难度{0}级开启"), leveLimit), null);
                            return;
                        }
                        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
                        // Steps run in this order: turn off the main form camera, set VelneVia's
                        // flag, record and set the current level, switch to LevelPrepare, then
                        // show that level's ID on it.
                        KingMainForm.Instance.DisableCam();

                        VelneVia.Instance.FlagCopy = true;
                        CurrentLevelInfo.CurrentLevel = index;
                        CurrentLevelInfo.SetCurrentLevel(CurrentLevelInfo.CurrentLevel);
                        MonoSingleton<FormManager>.Instance().SwitchForm("LevelPrepare");
                        LevelPrepareForm.Instance.ShowLevelForm((ushort)d.m_Lv[Convert.ToInt32(name)]);
                    }
                }
            }

        }
    }
    /// <summary>
    /// Builds a confirm box for buying hearts. Its text and action depend on whether PlayerVipInfo
    /// returns purchase data for the heart privilege.
    /// </summary>
    void PushTipForPurchaseHeart()
    {
        PkgCS.VIPShopDiamondData data = PlayerVipInfo.GetBuyGoodsData(PkgCS.VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART);
        if (data == null)
        {
            string content = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("体力不足,但您已经达到体力购买次数上限，请升级VIP");
            // With no purchase data, confirming opens TaskForm on the daily task tab instead of
            // buying.
            MessageBoxManager.Instance.PopMsgBox("", content,
                "取消", null,
                "确定", delegate(MessageBox box)
                {
                    MonoSingleton<FormManager>.Instance().PushForm("TaskForm", true);
                    TaskForm.Instance.ShowTask(PkgCS.TASK_TYPE.TASK_TYPE_DALIY);
                }, false);
        }
        else
        {
            // If Util.CoinCheck rejects the diamond price, no dialog is shown.
            if (!Util.CoinCheck(data.iPrice, 0, 0, 0, 0, 0))
                return;
            // The count shown is iUseNum - 1, clamped so that 0 shows as 1. For example, iUseNum 3
            // shows 2 and iUseNum 1 shows 0. The limit comes from the VIP table for the current
            // VIP level.
            string content = string.Format("花费[465AE1]{0}钻石[-]购买点[465AE1]{1}[-]体力,  是否继续？(购买次数 {2}/{3})",
                data.iPrice, data.iQuantity, (data.iUseNum - 1 < 0) ? 1 : data.iUseNum - 1, ResDataSingleton<VipDataManager>.Instance().getVipPrivilegeTimes(PlayerVipInfo.CurrentVipLv, PkgCS.VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART));
            MessageBoxManager.Instance.PopMsgBox("", content,
                "取消", null,
                "确定", delegate(MessageBox box)
                {
                    // The purchase request is sent only when the player confirms.
                    VipMsg.VipBuyGoodsCommon(data);
                }, false);
        }
    }
}
