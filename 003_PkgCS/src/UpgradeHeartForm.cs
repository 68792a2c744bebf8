/*
 * Popup for two coin-bought upgrades, money and hp, shown near a tapped tile. OnOpen caches both
 * upgrade configs and hides the form. OnShowUpgradeForm then places it above or below the tile and
 * colors each cost against the level's coins. A short press on a button buys that upgrade's next
 * level if it is affordable. A hold past 15 fixed updates shows a tooltip instead, and the release
 * that follows buys nothing.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class UpgradeHeartForm : Form
{
    public GameObject m_quitButton;
    public GameObject btn_learnskill1;
    public GameObject btn_learnskill2;
    public UISprite spr_learnskill1;
    public UISprite spr_learnskill2;
    public GameObject go_maxlevel1;
    public GameObject go_maxlevel2;
    public GameObject go_skillcost1;
    public GameObject go_skillcost2;
    public UILabel lbl_learnskillcost1;
    public UILabel lbl_learnskillcost2;
    public GameObject sfx_skill1available;
    public GameObject sfx_skill2available;
    public UILabel lbl_operationdesc;

    /// <summary>
    /// Set in OnOpen and cleared in OnClose.
    /// </summary>
    public static UpgradeHeartForm Instance;

    public GameObject panel_skilltips = null;
    public UILabel lbl_towerskillname = null;
    public UILabel lbl_skilldesc = null;
    public UILabel lbl_skilllevel = null;
    public GameObject content = null;

    /// <summary>
    /// Read once in OnOpen. A buy handler does nothing when its config is null, and the long press
    /// passes these configs to ShowSkillInfo.
    /// </summary>
    RESINFO.PvpLuoboUpgrade moneyUpgrade;
    RESINFO.PvpLuoboUpgrade hpUpgrade;
    /// <summary>
    /// mPress is true while a button is held, and FixedUpdate counts mTimes during the hold.
    /// bPressed records that the hold already showed the tooltip, so the release must not buy.
    /// </summary>
    bool mPress = false;
    bool bPressed = false;

    uint mTimes = 0;

    /// <summary>
    /// The side chosen in OnShowUpgradeForm; ShowSkillInfo places the tooltip at y 144 for top and
    /// -144 for bottom.
    /// </summary>
    SkillTipStyle sts = SkillTipStyle.eTopStyle;

    public enum SkillTipStyle
    {
        eTopStyle,
        eBottomStyle,
        eMax
    }

    /// <summary>
    /// Press handlers, not click handlers, are wired so that a short tap and a long hold can be
    /// told apart.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(btn_learnskill1).onPress = OnPressLearnSkill1;
        UIEventListener.Get(btn_learnskill2).onPress = OnPressLearnSkill2;
        UIEventListener.Get(m_quitButton).onClick = OnClickHidePanel;
    }

    protected override void OnOpen()
    {            
        base.OnOpen();

        Instance = this;

        moneyUpgrade = ResDataSingleton<PvpManager>.Instance().GetLuoboMoneyUpgradeData();
        hpUpgrade = ResDataSingleton<PvpManager>.Instance().GetLuoboHpUpgradeData();

        NGUITools.SetActive(gameObject, false);
    }

    protected override void OnClose()
    {
        Instance = null;
    }

    /// <summary>
    /// Recolors costs and effects for a new coin total.
    /// </summary>
    public void OnCoinChange(int coinnum)
    {
        RefreshUpgradeInfo(coinnum);
    }

    /// <summary>
    /// Handles only ShowLuoboUpgradeHudEvent; other events are ignored.
    /// </summary>
    public void OnShowUpgradeForm(GameEventBase evt)
    {
        ShowLuoboUpgradeHudEvent hudEvent = evt as ShowLuoboUpgradeHudEvent;
        if (hudEvent == null)
        {
              return;
        }

        NGUITools.SetActive(m_quitButton, true);
        NGUITools.SetActive(gameObject, true);

        Vector3 screenPos = Camera.main.WorldToScreenPoint(hudEvent.UpgradeTilePosition);
        screenPos.z = 0;
        Vector3 uiPos = screenPos;
        
        Camera uiCamera = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("UILayer"));
        int height = Screen.height;

        // If at least 246 pixels remain above the tile after a 130-pixel offset, the content goes
        // 130 above the tile (top style); otherwise it goes 100 below (bottom style). For example,
        // with screen height 720 and tile y 400, 720 - 530 = 190 < 246, so it goes below at y 300.
        // Without a UI camera, the style keeps its earlier value.
        if ((height - (screenPos.y + 130)) >= 246)
        {
            if (uiCamera != null)
            {
                uiPos = uiCamera.ScreenToWorldPoint(new Vector3(screenPos.x, screenPos.y + 130, screenPos.z));
                sts = SkillTipStyle.eTopStyle;
            }

        }
        else
        {
            if (uiCamera != null)
            {
                uiPos = uiCamera.ScreenToWorldPoint(new Vector3(screenPos.x, screenPos.y - 100, screenPos.z));
                sts = SkillTipStyle.eBottomStyle;
            }
        }

        content.transform.position = uiPos;


        // Only x is clamped, to [-380, 390] in local space; y is left as computed.
        if (content.transform.localPosition.x <= -380)
        {
            content.transform.localPosition = new Vector3(-380, content.transform.localPosition.y, content.transform.localPosition.z);
        }
        else if (content.transform.localPosition.x >= 390)
        {
            content.transform.localPosition = new Vector3(390, content.transform.localPosition.y, content.transform.localPosition.z);
        }

        // Costs are refreshed only in a NormalLevel, because the coin count comes from it.
        NormalLevel normalLevel = LevelInfoCenter.Instance().levelHandle as NormalLevel;
        if (null != normalLevel)
        {
            RefreshUpgradeInfo(normalLevel.NowCoinNum);
        }


        // Shows the completion text when both upgrades are at max, and the tap-or-hold instruction
        // otherwise.
        if (ResDataSingleton<PvpManager>.Instance().isMoneyLevelMax() && ResDataSingleton<PvpManager>.Instance().isHpLevelMax())
        {
            lbl_operationdesc.text = "技能已全部激活";
        }
        else
        {
            lbl_operationdesc.text = "点击激活技能，长按显示说明";
        }

        lbl_operationdesc.gameObject.SetActive(true);
    }

    /// <summary>
    /// Counts fixed steps while a button is held. On the 16th step, it ends the hold, marks it as
    /// consumed and shows the tooltip for the button pressed last. With a 0.02 s fixed step, that
    /// is about 0.32 s.
    /// </summary>
    void FixedUpdate()
    {
        if (mPress)
        {
            mTimes++;
            if(mTimes > 15)
            {
                mTimes = 0;
                bPressed = true;
                mPress = false;
                if (lastClickIsMoney)
                    ShowSkillInfo(moneyUpgrade, ResDataSingleton<PvpManager>.Instance().CurrentMoneyLevel, GetMoneyDescription());
                else
                    ShowSkillInfo(hpUpgrade, ResDataSingleton<PvpManager>.Instance().CurrentHpLevel, GetHpDescription());
            }
        }
    }

    /// <summary>
    /// Set by whichever press handler ran last, so FixedUpdate knows which tooltip to show.
    /// </summary>
    bool lastClickIsMoney = true;

    /// <summary>
    /// Press down resets the counter and starts the hold. On release after a long hold, only
    /// bPressed is cleared. Otherwise, if money isn't at max and the NormalLevel has at least the
    /// cost, the coins are deducted, the money level rises by one and the form closes. With too few
    /// coins, nothing changes and the form stays open.
    /// </summary>
    void OnPressLearnSkill1(GameObject button, bool bPress)
    {
        mTimes = 0;
        mPress = bPress;
        lastClickIsMoney = true;

        if (!bPress)
        {
            if (bPressed)
                bPressed = false;
            else
            {
                if(moneyUpgrade != null)
                {
                    NGUITools.SetActive(lbl_operationdesc.gameObject, true);
                    if (!ResDataSingleton<PvpManager>.Instance().isMoneyLevelMax())
                    {
                        int costnum = ResDataSingleton<PvpManager>.Instance().GetPvpMoneyUpgradeCost();

                        NormalLevel normalLevel = LevelInfoCenter.Instance().levelHandle as NormalLevel;
                        if (normalLevel != null && costnum <= normalLevel.NowCoinNum)
                        {
                            normalLevel.NowCoinNum -= costnum;
                            ResDataSingleton<PvpManager>.Instance().CurrentMoneyLevel++;                         

                            NGUITools.SetActive(panel_skilltips, false);
                            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_skill_upgrade");
                            HideHudPanel();
                        }
                    }
                }               
            }
        }
    }

    /// <summary>
    /// Same flow as OnPressLearnSkill1, applied to the hp upgrade, its cost and its level.
    /// </summary>
    void OnPressLearnSkill2(GameObject button, bool bPress)
    {
        mTimes = 0;
        mPress = bPress;
        lastClickIsMoney = false;

        if (!bPress)
        {
            if (bPressed)
                bPressed = false;
            else
            {
                if(hpUpgrade != null)
                {
                    NGUITools.SetActive(lbl_operationdesc.gameObject, true);
                    if (!ResDataSingleton<PvpManager>.Instance().isHpLevelMax())
                    {
                        int costnum = ResDataSingleton<PvpManager>.Instance().GetPvpHpUpgradeCost();
                        NormalLevel normalLevel = LevelInfoCenter.Instance().levelHandle as NormalLevel;
                        if (normalLevel != null && costnum <= normalLevel.NowCoinNum)
                        {
                            normalLevel.NowCoinNum -= costnum;
                            ResDataSingleton<PvpManager>.Instance().CurrentHpLevel++;

                            NGUITools.SetActive(panel_skilltips, false);
                            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_skill_upgrade");
                            HideHudPanel();
                        }
                    }
                }              
            }
        }
    }

    /// <summary>
    /// For each upgrade at max, the cost is swapped for the max marker. Otherwise, when coins are
    /// below the cost, the cost label turns red and the icon black. When the cost is affordable,
    /// both are white and the available effect is on. For example, 50 coins against a cost of 80
    /// gives a red cost, a black icon and no effect.
    /// </summary>
    public void RefreshUpgradeInfo(int coinsnum)
    {
        if (ResDataSingleton<PvpManager>.Instance().isMoneyLevelMax())
        {
            NGUITools.SetActive(go_skillcost1, false);
            NGUITools.SetActive(go_maxlevel1, true);
            spr_learnskill1.color = new Color(1, 1, 1);
            NGUITools.SetActive(sfx_skill1available, false);
        }
        else
        {
            int costnum = ResDataSingleton<PvpManager>.Instance().GetPvpMoneyUpgradeCost();
            NGUITools.SetActive(go_skillcost1, true);
            NGUITools.SetActive(go_maxlevel1, false);
            lbl_learnskillcost1.text = costnum.ToString();                      

            lbl_learnskillcost1.color = (coinsnum >= costnum) ? new Color(1, 1, 1) : new Color(1, 0, 0);
            spr_learnskill1.color = (coinsnum >= costnum) ? new Color(1, 1, 1) : new Color(0, 0, 0);               
            NGUITools.SetActive(sfx_skill1available, coinsnum >= costnum);
        }

        if (ResDataSingleton<PvpManager>.Instance().isHpLevelMax())
        {
            NGUITools.SetActive(go_skillcost2, false);
            NGUITools.SetActive(go_maxlevel2, true);
            spr_learnskill2.color = new Color(1, 1, 1);
            NGUITools.SetActive(sfx_skill2available, false);
        }
        else
        {
            int costnum = ResDataSingleton<PvpManager>.Instance().GetPvpHpUpgradeCost();
            NGUITools.SetActive(go_skillcost2, true);
            NGUITools.SetActive(go_maxlevel2, false);
            lbl_learnskillcost2.text = costnum.ToString();
                
            lbl_learnskillcost2.color = (coinsnum >= costnum) ? new Color(1, 1, 1) : new Color(1, 0, 0);                                   
            spr_learnskill2.color = (coinsnum >= costnum) ? new Color(1, 1, 1) : new Color(0, 0, 0);
            NGUITools.SetActive(sfx_skill2available, coinsnum >= costnum);
        }
    }


    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_UPGRADELUOBO;
    }

    /// <summary>
    /// Fills the tooltip with the config name, the given text and level, placed on the side stored
    /// in sts.
    /// </summary>
    public void ShowSkillInfo(RESINFO.PvpLuoboUpgrade data, uint level, string description)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");

        panel_skilltips.transform.localPosition = (sts == SkillTipStyle.eTopStyle) ? new Vector3(200, 144, 0) : new Vector3(200, -144, 0);

        NGUITools.SetActive(panel_skilltips, true);

        lbl_towerskillname.text = StringUtility.UTF8BytesToString(data.szName);
        lbl_skilldesc.text = description;
        lbl_skilllevel.text = "Lv" + level.ToString();
    }

    void OnClickHidePanel(GameObject button)
    {
        HideHudPanel();  
    }

    /// <summary>
    /// Resets every UIToggle under the form, hides the tooltip and, by default, the range
    /// indicator, then closes this form type.
    /// </summary>
    public void HideHudPanel(bool bHideRange = true)
    {
        NGUITools.SetActive(m_quitButton, false);

        UIToggle[] toggles = GetComponentsInChildren<UIToggle>(true);
        foreach (UIToggle t in toggles)
        {
            t.value = false;
        }

        NGUITools.SetActive(panel_skilltips, false);

        if (bHideRange)
            SingletonObj<LevelMgr>.Get().HideRange();

        SafeClose(FormType.FORM_TYPE_UPGRADELUOBO);
    }

    /// <summary>
    /// Adds a current-bonus line only once the level is above 0, passing 0 to GetCurrentAddMoney.
    /// Unless money is at max, it then appends a next-level line for level + 1, wrapped in NGUI
    /// color tags.
    /// </summary>
    public string GetMoneyDescription()
    {
        string strDescription = "";
        if (ResDataSingleton<PvpManager>.Instance().CurrentMoneyLevel != 0)
            strDescription += string.Format("金币产量提升{0}\n", ResDataSingleton<PvpManager>.Instance().GetCurrentAddMoney(0));

        if (!ResDataSingleton<PvpManager>.Instance().isMoneyLevelMax())
        {
            string nextLevel = string.Format("[d7c38c]下一级:金币产量提升{0}[-]", ResDataSingleton<PvpManager>.Instance().GetCurrentAddMoney(ResDataSingleton<PvpManager>.Instance().CurrentMoneyLevel + 1));
            strDescription += nextLevel;
        }

        return strDescription;
    }

    /// <summary>
    /// Reads the hp config fresh and returns an empty string when it is missing. The percent is
    /// level × fAddModulus × 100, rounded; for example, level 2 with a modulus of 0.05 gives 10%
    /// now and 15% at the next level.
    /// </summary>
    public string GetHpDescription()
    {
        string strDescription = "";
        RESINFO.PvpLuoboUpgrade hpData = ResDataSingleton<PvpManager>.Instance().GetLuoboHpUpgradeData();
        if (hpData != null)
        {
            if (ResDataSingleton<PvpManager>.Instance().CurrentHpLevel != 0)
                strDescription += string.Format("随从生命提升{0}%\n", Mathf.RoundToInt(ResDataSingleton<PvpManager>.Instance().CurrentHpLevel * hpData.fAddModulus * 100));

            if (!ResDataSingleton<PvpManager>.Instance().isHpLevelMax())
            {
                string nextLevel = string.Format("[d7c38c]下一级:随从生命提升{0}%[-]", Mathf.RoundToInt((ResDataSingleton<PvpManager>.Instance().CurrentHpLevel + 1) * hpData.fAddModulus * 100));
                strDescription += nextLevel;
            }                
        }
        
        return strDescription;
    }
}
