/*
 * Shows one tower skill in a list slot and handles requests to upgrade it. OnReset reads the
 * slot's TowerSkillInfoItemData and fills the icon, name, level, cost, the effect description and
 * the lock and cap toggles. Clicking or long-pressing the plus button runs OnClickUpgradeSkill. It
 * checks the lock, the skill points, the level cap and the money, queues the upgrade on
 * TowerSkillTableForm and pops floating text with each effect's gain. The click path reads
 * _skillinfo, which OnReset caches, so a reset with data has to come first. GetLevelLimit sets the
 * cap from the tower level plus a college bonus.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;
using PkgCS;

/// <summary>
/// 塔技能item
/// </summary>
public class TowerSkillInfoItemSlot : UIItemSlot
{
    public UISprite spr_skillicon;
    public UILabel lbl_skillname;
    public UILabel lbl_skilllevel;
    public UILabel lbl_upgradecost;
    public UILabel lbl_desc;
    public UISprite spr_descBg;
    public GameObject btn_plsu;
    public GameObject go_desc;
    public GameObject spr_dark;
    public GameObject spr_light;
    public UILabel lbl_lockdesc;
    public GameObject go_money;
    public GameObject go_upgrade;
    public GameObject lbl_descStatic;
    public ParticleSystem ps_upgrade;
    /// <summary>
    /// Cached by OnReset and read later by the click handler and GetSkillInfo; it stays null until
    /// a reset finds item data.
    /// </summary>
    TowerSkillInfoItemData _skillinfo;
    uint towerId;
    ulong SkillId;
    /// <summary>
    /// Computed from the tower's group mapping in OnReset and sent as the byte index of the upgrade
    /// request, while GetLevelLimit is passed _skillinfo.SkillIndex.
    /// </summary>
    uint SkillIndex;

    /// <summary>
    /// Hides the description popup before anything else. Each early return below leaves the labels
    /// and toggles as the previous item set them.
    /// </summary>
    protected override void OnReset()
    {
        base.OnReset();
        NGUITools.SetActive(go_desc, false);
        _skillinfo = GetItemData<TowerSkillInfoItemData>();
        if (_skillinfo == null)
        {
            return;
        }
        SkillId = _skillinfo.SkillId;
        var belongTower = _skillinfo.BelongTower;
        if (belongTower == null)
        {
            return;
        }
        SkillIndex = belongTower.GetSkillIndex(_skillinfo.GroupId);
        var strDesc = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(
            ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById((uint) SkillId).szSkillDescription));
        var skillConfig = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(_skillinfo.GroupId);
        if (skillConfig == null)
        {
            return;
        }
        // The five description and factor slots are paired by index, so effect i's text is
        // formatted with effect i's value.
        var szEffectTips = new[]
        {
            skillConfig.szEffect1Desc,
            skillConfig.szEffect2Desc,
            skillConfig.szEffect3Desc,
            skillConfig.szEffect4Desc,
            skillConfig.szEffect5Desc,
        };
        var szEffectFactor = new[]
        {
            skillConfig.szEffect1Factor,
            skillConfig.szEffect2Factor,
            skillConfig.szEffect3Factor,
            skillConfig.szEffect4Factor,
            skillConfig.szEffect5Factor,
        };
        // Only slots with a non-empty description are shown. At skill level 0 the level-1 value is
        // used, so an unlearned skill previews its first level instead of showing 0.
        for (var i = 0; i < 5; ++i)
        {
            if (!string.IsNullOrEmpty(StringUtility.UTF8BytesToString(szEffectTips[i])))
            {
                int currentValue;
                if (0 == _skillinfo.Skilllevel)
                {
                    currentValue = GetSkillEffectValue(szEffectFactor[i], _skillinfo.Skilllevel + 1);
                }
                else
                {
                    currentValue = GetSkillEffectValue(szEffectFactor[i], _skillinfo.Skilllevel);
                }
                // A zero value appends the localized text without string.Format.
                if (currentValue != 0)
                {
                    // [FFCD77]…[-] is NGUI colour markup; each effect goes on its own coloured
                    // line under the base description.
                    strDesc += "\n[FFCD77]" + string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(
                           StringUtility.UTF8BytesToString(szEffectTips[i])), currentValue) + "[-]";
                }
                else
                {
                    strDesc += "\n[FFCD77]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(
                           StringUtility.UTF8BytesToString(szEffectTips[i])) + "[-]";
                }
            }
        }
        lbl_desc.text = strDesc;
        spr_skillicon.spriteName = _skillinfo.Iconname;
        lbl_skillname.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(_skillinfo.Skillname);
        lbl_skilllevel.text = _skillinfo.Skilllevel.ToString();
        
        // The cost turns red when the client-side money before the upgrade sync is below the
        // upgrade cost.
        lbl_upgradecost.text = TowerSkillTableForm.Instance.GetCurrentClientMoneyBeforeUpgradeSkillSync() < _skillinfo.Upgradecost
            ? $"[FF0000]{_skillinfo.Upgradecost}[-]"
            : _skillinfo.Upgradecost.ToString();

        // The icon is black only for an owned tower whose skill is still locked; every other case
        // is white.
        spr_skillicon.color = _skillinfo.OwnedTower && _skillinfo.IsUnlocked || !_skillinfo.OwnedTower
            ? Color.white
            : Color.black;
        NGUITools.SetActive(spr_dark, !_skillinfo.IsUnlocked);
        NGUITools.SetActive(spr_light, _skillinfo.IsUnlocked);
        NGUITools.SetActive(lbl_lockdesc.gameObject, !_skillinfo.IsUnlocked);
        NGUITools.SetActive(lbl_skilllevel.gameObject, _skillinfo.IsUnlocked && _skillinfo.OwnedTower);
        NGUITools.SetActive(lbl_descStatic, _skillinfo.IsUnlocked && _skillinfo.OwnedTower);
        NGUITools.SetActive(go_money, _skillinfo.IsUnlocked && _skillinfo.OwnedTower);
        NGUITools.SetActive(go_upgrade, _skillinfo.IsUnlocked && _skillinfo.OwnedTower);
        // The button collider is enabled only for unlocked skills. For an unlocked skill with an
        // active button it is then narrowed to levels below the cap.
        btn_plsu.GetComponent<BoxCollider>().enabled = _skillinfo.IsUnlocked;
        if (!_skillinfo.IsUnlocked)
        {
            var infoSkill = ResDataSingleton<TowerDataManager>.Instance().GetTowerSkillUnlockInfo(belongTower.GetSkillUnlockConditionId(_skillinfo.GroupId));
            if (infoSkill != null)
            {
                lbl_lockdesc.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}[-]阶段解锁"), StringUtility.UTF8BytesToString(infoSkill.szColorPrefix));
            }
        }
        else
        {
            if (btn_plsu.activeSelf)
            {
                btn_plsu.GetComponent<BoxCollider>().enabled = _skillinfo.Skilllevel < GetLevelLimit(belongTower, _skillinfo.SkillIndex);
            }
        }
        // These override the dark/light toggles set just above, using the level cap for locked and
        // unlocked skills alike. At or over the cap the collider size becomes zero, so the button
        // can no longer be hit.
        NGUITools.SetActive(spr_dark, _skillinfo.Skilllevel >= GetLevelLimit(belongTower, _skillinfo.SkillIndex));
        NGUITools.SetActive(spr_light, _skillinfo.Skilllevel < GetLevelLimit(belongTower, _skillinfo.SkillIndex));
        btn_plsu.GetComponent<BoxCollider>().size = _skillinfo.Skilllevel < GetLevelLimit(belongTower, _skillinfo.SkillIndex) ? new Vector3(70f, 70f, 0f) :Vector3.zero;
    }

    /// <summary>
    /// Skill indices 0 and 1 cap at tower level plus the college bonus; index 2 at that sum minus
    /// 20; index 3 at that sum minus 40. Negative results are clamped to 0, and so are any other
    /// index and a null tower. Example: level 35 with bonus 2 gives 37, 17 and 0 (37 − 40 &lt; 0).
    /// </summary>
    int GetLevelLimit(TowerCard towerCard, uint skillIndex)
    {
        if (towerCard == null)
        {
            return 0;
        }
        switch (skillIndex)
        {
            case 0:
            case 1:
                return (int)towerCard.Level + GetClgLevel();
            case 2:
                // The sum is taken as long so a negative difference is caught before the int cast.
                if ((long)towerCard.Level + GetClgLevel() - 20L < 0L)
                {
                    return 0;
                }
                return (int)towerCard.Level + GetClgLevel() - 20;
            case 3:
                if ((long)towerCard.Level + GetClgLevel() - 40L < 0L)
                {
                    return 0;
                }
                return (int)towerCard.Level + GetClgLevel() - 40;
        }
        return 0;
    }
    /// <summary>
    /// Reads three integers a, b, c in turn from the '|'-separated factor bytes, each call going on
    /// from startPos, and returns a·L² + b·L + c. Example: "2|3|1" at level 4 gives 2·16 + 12 + 1 =
    /// 45. Null bytes give 0.
    /// </summary>
    static int GetSkillEffectValue(byte[] effectString, int skillLevel)
    {
        if (effectString == null)
        {
            return 0;
        }
        var startPos = 0;
        int squareFactor = Util.GetIntByte(ref effectString, out startPos, startPos, (byte)'|');
        int linearFactor = Util.GetIntByte(ref effectString, out startPos, startPos, (byte)'|');
        int constantTerm = Util.GetIntByte(ref effectString, out startPos, startPos, (byte)'|');

        return squareFactor * (int)Mathf.Pow(skillLevel, 2) + linearFactor * skillLevel + constantTerm;
    }

    /// <summary>
    /// Returns the data cached by the last OnReset, or null if none was found.
    /// </summary>
    public TowerSkillInfoItemData GetSkillInfo()
    {
        return _skillinfo;
    }
    /// <summary>
    /// Click and long-press both go to OnClickUpgradeSkill, so holding the button runs the same
    /// upgrade path.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(btn_plsu).onClick = OnClickUpgradeSkill;
        var btnlongpress = btn_plsu.AddComponent<ButtonLongPressEx>();
        btnlongpress.OnBtnLongPress = OnLongPressPlusSkillPoint;
    }
    void OnLongPressPlusSkillPoint(GameObject button)
    {
        OnClickUpgradeSkill(button);
    }
    /// <summary>
    /// Each failed check plays the fail sound and returns. On success the upgrade is not sent from
    /// here: it is added to TowerSkillTableForm's upgrade array along with its cost.
    /// </summary>
    void OnClickUpgradeSkill(GameObject button)
    {
        if (!_skillinfo.IsUnlocked)
        {
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            return;
        }
        var belongTower = _skillinfo.BelongTower;
        if (belongTower == null)
        {
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            return;
        }
        if (TowerSkillTableForm.Instance == null)
        {
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            return;
        }
        // With no skill points, a dialog offers to buy more. The cost is looked up from today's
        // purchase count, and confirming goes to OnConfirmBuySkillPoint.
        if (TowerSkillTableForm.Instance.GetCurrentUiShowSkillPoint() == 0)
        {
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            MessageBoxManager.Instance.PopMsgBox(
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"),
                string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你没有足够的技能点\n购买10点技能点需要花费{0}钻石\n是否购买?(今日已买{1}次)"), ResDataSingleton<SkillDataManager>.Instance().GetBuySkillPointCost(CardPack.PurchaseCount), CardPack.PurchaseCount),
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmBuySkillPoint);
            return;
        }
        // The level is read from the label text, not from _skillinfo, so the checks use whatever
        // level was last written to the label.
        if (int.TryParse(lbl_skilllevel.text, out var shownLevel))
        {
		    ssLogger.LogError(shownLevel);
            // Example: cap 10 and shown level 10 is refused here. Shown level 9 goes on, and the
            // next lines darken the icon and shrink the collider, because 10 reaches the cap.
            if (shownLevel + 1 > GetLevelLimit(belongTower, _skillinfo.SkillIndex))
            {
                Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                FloatingTipManager.Instance.PopMsgBox("已经升级到最高级", null);
                return;
            }
            
		    NGUITools.SetActive(spr_dark, shownLevel + 1 >= GetLevelLimit(belongTower, _skillinfo.SkillIndex));
		    NGUITools.SetActive(spr_light, shownLevel + 1 < GetLevelLimit(belongTower, _skillinfo.SkillIndex));
		    btn_plsu.GetComponent<BoxCollider>().size = shownLevel + 1 < GetLevelLimit(belongTower, _skillinfo.SkillIndex) ? new Vector3(70f, 70f, 0f) : Vector3.zero;
            // Cost rows are keyed by the shown level. A missing row is treated as the top level.
            var costData = ResDataSingleton<SkillDataManager>.Instance().GetSkillUpgradeCostDataById((uint)shownLevel);
            if (costData != null)
            {
                var upgradeCost = costData.GetSkillUpgradeCostValue(_skillinfo.SkillIndex);
                if (TowerSkillTableForm.Instance.GetCurrentClientMoneyBeforeUpgradeSkillSync() < upgradeCost)
                {
                    Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                    MessageBoxManager.Instance.PopMsgBox(
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"),
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金钱不足"),
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true);
                    return;
                }
            }
            else
            {
                Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                FloatingTipManager.Instance.PopMsgBox("已经升级到最高级", null);
                return;
            }
        }
        // The request level is _skillinfo.Skilllevel + 1, while the cost comes from the shown
        // level.
        if (TowerSkillTableForm.Instance.GetCurrentUiShowSkillPoint() != 0)
        {
            var info = new CSCardSkillLevelInfo
            {
                bIndex = (byte) SkillIndex,
                wLevel = (ushort) (_skillinfo.Skilllevel + 1)
            };
            // shownLevel stays 0 when the label does not parse, so the cost for level 0 is used.
            var costData = ResDataSingleton<SkillDataManager>.Instance().GetSkillUpgradeCostDataById((uint)shownLevel);
            if (costData != null)
            {
                var upgradeCost = costData.GetSkillUpgradeCostValue(_skillinfo.SkillIndex);
                TowerSkillTableForm.Instance.AddSkillToUpgradeArray(TowerDetailForm.Instance.m_card.InstanceID, info,
                    upgradeCost);
            }
        }
        // The popup uses the Tips fields, not the Desc fields used in OnReset, and shows each
        // effect's gain from the previous level to the current one.
        var skillconfig = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(_skillinfo.GroupId);
        if (skillconfig == null)
        {
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            return;
        }
        var szEffectTips = new[]
        {
            skillconfig.szEffect1Tips,
            skillconfig.szEffect2Tips,
            skillconfig.szEffect3Tips,
            skillconfig.szEffect4Tips,
            skillconfig.szEffect5Tips,
        };
        var szEffectFactor = new[]
        {
            skillconfig.szEffect1Factor,
            skillconfig.szEffect2Factor,
            skillconfig.szEffect3Factor,
            skillconfig.szEffect4Factor,
            skillconfig.szEffect5Factor,
        };
        var ll = new List<string>();
        for (var i = 0; i < 5; ++i)
        {
            if (!string.IsNullOrEmpty(StringUtility.UTF8BytesToString(szEffectTips[i])))
            {
                var cur = GetSkillEffectValue(szEffectFactor[i], _skillinfo.Skilllevel);
                // Example: factors 0|5|10 at level 3 give cur 25 and last 20, so 5 is shown. At
                // level 0, last is computed for level −1.
                var last = GetSkillEffectValue(szEffectFactor[i], _skillinfo.Skilllevel - 1);
                if(cur == 0)
                {
                    if (ll.Count == 0)
                    {
                        ll.Add("[FFCD77]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(szEffectTips[i])) + "[-]");
                    }
                    else
                    {
                        ll.Add("[FFCD77]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(szEffectTips[i])) + "[-]");
                    }
                }
                else
                {
                    if (ll.Count == 0)
                    {
                        ll.Add("[FFCD77]" + string.Format($"{ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(szEffectTips[i]))}", cur - last) + "[-]");
                    }
                    else
                    {
                        ll.Add("[FFCD77]" + string.Format($"{ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(szEffectTips[i]))}", cur - last) + "[-]");
                    }
                }

            }
        }
        // The floating text is placed at a fixed offset from this slot. This step is also reached
        // when the label did not parse.
        FloatingTextManager.Instance.PopText(transform, new Vector2(-106f, 50f), ll);
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_skill_upgrade");
    }
    /// <summary>
    /// Does nothing if skill points have appeared since the dialog opened. Buying is refused once
    /// today's count reaches the VIP level's limit; otherwise the table form is flagged to buy.
    /// </summary>
    void OnConfirmBuySkillPoint(MessageBox mb)
    {
        if (TowerSkillTableForm.Instance.GetCurrentUiShowSkillPoint() != 0)
        {
            return;
        }
        if (CardPack.PurchaseCount >= ResDataSingleton<SkillDataManager>.Instance().GetVipBuySkillPointChance(Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().VipLv))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已经达到购买次数上限"), null);
            return;
        }
        TowerSkillTableForm.Instance.SetNeedBuySkillPoint();
    }
    /// <summary>
    /// On press the description popup is shown. On release the LongPressRecognizer component on
    /// this object is destroyed and the popup is hidden.
    /// </summary>
    void OnPress(bool bPress)
    {
        if (bPress)
        {
            OnLongPress();
        }
        else
        {
            Destroy(gameObject.GetComponent<LongPressRecognizer>());
            NGUITools.SetActive(go_desc, false);
        }
    }
    /// <summary>
    /// Sizes the background to the description's printed height plus 20, with a floor of 88.
    /// Example: printed 50 → 70 → 88; printed 100 → 120.
    /// </summary>
    void OnLongPress()
    {
        mSize = lbl_desc.printedSize;
        if (spr_descBg != null)
        {
            spr_descBg.height = Mathf.RoundToInt(mSize.y) + 20;
            if (spr_descBg.height < 88)
            {
                spr_descBg.height = 88;
            }
        }
        NGUITools.SetActive(go_desc, true);
    }

    public void PlayUpgradeSuccessSfx()
    {
        // Stopping first makes Play restart the effect from its beginning even when it is already
        // playing.
        ps_upgrade.Stop();
        ps_upgrade.Play();
    }

    /// <summary>
    /// The college skill-level bonus is truncated to int and added to every level cap in
    /// GetLevelLimit.
    /// </summary>
    int GetClgLevel()
    {
        return (int)SingleObj<CollegeMgr>.Inst.GetCollegeRate(ABSKILL_FUNC_DEF.ABSKILL_FUNC_SKILLLEVEL_PLUS);
    }
    /// <summary>
    /// Holds the description's printed size from the last long press.
    /// </summary>
    Vector3 mSize = new Vector3(0f, 0f, 0f);
}
