/*
 * Skill panel for the tower shown in the tower detail form: it lists each skill group of that
 * tower with its level, unlock state and upgrade cost, and lets upgrades be queued on the client.
 * Each queued upgrade lowers the client-side money and skill point copies, raises the labels in
 * place and plays an effect, while the requests collect in one list. Update sends that list as one
 * request once more than 1.5 server seconds pass without a new add, and OnDisable sends it at
 * once. The server result then clears the list and reloads points, money and skills. A skill point
 * purchase is held back in Update until no upgrade batch is pending.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using PkgCS;
using RESINFO;
using UnityEngine;


public class TowerSkillTableForm : TableForm
{
    private static TowerSkillTableForm s_instance;

    public UIItemGrid grid_skills;
    public UILabel lbl_pointcount;
    public GameObject btn_buypoint;
    public UILabel lbl_title;

    /// <summary>
    /// Pending upgrades, at most one entry per skill index. A repeated index raises that entry's
    /// wLevel instead of adding a second entry.
    /// </summary>
    private readonly List<CSCardSkillLevelInfo> _skillsToUpgrade = new List<CSCardSkillLevelInfo>();
    private readonly List<UIItemData> m_list_skills = new List<UIItemData>();
    /// <summary>
    /// True while queued upgrades have not been sent. It also holds back skill point purchases in
    /// Update.
    /// </summary>
    private bool _addMore;
    /// <summary>
    /// Server second of the most recent queued upgrade. The send delay is measured from it.
    /// </summary>
    private ulong _lastAddTime;
    /// <summary>
    /// Client-side copies of skill points and money. They are lowered as upgrades are queued and
    /// reloaded from CardPack and PlayerGameInfo on open and on each upgrade result.
    /// </summary>
    private uint _currentSkillPoint;
    private uint _currentMoney;
    /// <summary>
    /// Set by the purchase confirmation; Update sends the purchase and then clears it.
    /// </summary>
    private bool _needBuySkillPoint;
    //塔的归属
    private bool _isOwned = false;
    /// <summary>
    /// Instance id of the tower whose upgrades are queued. Each add overwrites it, so the batch is
    /// sent under the tower of the last add.
    /// </summary>
    private ulong _towerToUpgradeSkill;

    /// <summary>
    /// 界面从OnDestroy的时候设置为dispose，Form.Close()也要置null
    /// 没有这个form的时候，应该返回null，再判断是否为空再操作
    /// </summary>
    public static TowerSkillTableForm Instance
    {
        get { return s_instance; }
        private set { s_instance = value; }
    }

    void Awake()
    {
        Instance = this;
        // The grid's first child serves as the template for its item slots.
        grid_skills.m_template = grid_skills.gameObject.transform.GetChild(0).gameObject;
        UIEventListener.Get(btn_buypoint).onClick = OnClickBuySkillPoint;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        _currentSkillPoint = CardPack.GetCurrentSkillPoint();
        _currentMoney = PlayerGameInfo.Instance().Money.Value;
        RefreshCurrentSkillPoint();
        // Expects TowerDetailForm.Instance to be set, since its m_card supplies the tower to list.
        RefreshTowerSkillList(TowerDetailForm.Instance.m_card);
        // Subscribed on open and removed in OnClose, so upgrade results reach this form only while
        // it is open.
        CardPack.SkillUpgradeResultDelg += OnSkillUpgrade;
    }

    public List<CSCardSkillLevelInfo> GetSkillsToUpgradeList()
    {
        return _skillsToUpgrade;
    }

    /// <summary>
    /// 根据归属显示不同的技能点UI
    /// </summary>
    private void RefreshOwnedDifference()
    {
        // Owned towers show the point count and buy button; other towers show the title instead.
        // Update calls RefreshCurrentSkillPoint every frame, which then sets the buy button from
        // the point count.
        lbl_title.gameObject.SetActive(!_isOwned);
        lbl_pointcount.gameObject.SetActive(_isOwned);
        btn_buypoint.SetActive(_isOwned);
    }

    public void RefreshTowerSkillList(CardBase cardbase)
    {
        // The list is cleared before the type check, so a card that is not a TowerCard returns
        // with the list empty and the grid not reassigned.
        m_list_skills.Clear();
        var tower = cardbase as TowerCard;
        if (tower == null) return;
        _isOwned = CardPack.CheckCardOwnership(tower.ResID);
        RefreshOwnedDifference();
        var ids = tower.GetAllSkillList();
        foreach (var id in ids)
        {
            var config = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(id);
            // Skill groups without a config are skipped.
            if (config == null) continue;
            var item = new TowerSkillInfoItemData();
            item.BelongTower = tower;
            item.SkillId = config.dwMainSkillId;
            item.SkillIndex = tower.GetSkillIndex(id);
            // A skill counts as unlocked if the tower says so or if its level at that skill's
            // index is already 1 or more.
            item.IsUnlocked = tower.IsSkillUnlocked(id) || !(cardbase.SkillLevels[(int)tower.GetSkillIndex(id)] < 1);
            item.GroupId = id;
            item.Iconname = StringUtility.UTF8BytesToString(config.szIconName);
            item.Skilllevel = cardbase.SkillLevels[(int)tower.GetSkillIndex(id)];
            item.Skillname =
                StringUtility.UTF8BytesToString(
                    ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(config.dwMainSkillId)
                        .szSkillName);
            item.Desc =
                StringUtility.UTF8BytesToString(
                    ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(config.dwMainSkillId)
                        .szSkillDescription);
            // The cost row is keyed by the current skill level and the column by skill index. With
            // no row for that level, Upgradecost is left unset.
            if (
                ResDataSingleton<SkillDataManager>.Instance().GetSkillUpgradeCostDataById(
                    cardbase.SkillLevels[(int)tower.GetSkillIndex(id)]) != null)
            {
                item.Upgradecost =
                    ResDataSingleton<SkillDataManager>.Instance()
                        .GetSkillUpgradeCostDataById(cardbase.SkillLevels[(int)tower.GetSkillIndex(id)])
                        .GetSkillUpgradeCostValue(tower.GetSkillIndex(id));
            }
            item.OwnedTower = _isOwned;
            m_list_skills.Add(item);
        }
        grid_skills.DataProvider = m_list_skills;
    }

    protected override void OnClose()
    {
        CardPack.SkillUpgradeResultDelg -= OnSkillUpgrade;
    }

    void OnDisable()
    {
        // Sends any queued upgrades immediately when the form is disabled, rather than waiting for
        // the delay in Update.
        if (!_addMore) return;
        CardPack.RequestUpgradeSkill(_towerToUpgradeSkill, _skillsToUpgrade.ToArray());
        _addMore = false;
    }

    private void OnSkillUpgrade(uint towerResId)
    {
        // A server result ends the batch: pending entries are dropped and the client copies are
        // reloaded.
        _skillsToUpgrade.Clear();
        _addMore = false;
        _currentSkillPoint = CardPack.GetCurrentSkillPoint();
        _currentMoney = PlayerGameInfo.Instance().Money.Value;
        // The skill list is rebuilt only if the detail form still shows the tower whose resource
        // id came back.
        if (TowerDetailForm.Instance != null && TowerDetailForm.Instance.m_card.ResID == towerResId)
        {
            RefreshTowerSkillList(TowerDetailForm.Instance.m_card);
        }
        RefreshCurrentSkillPoint();
    }

    public ulong GetTowerIdWhichWantToUpgradeSkill()
    {
        return _towerToUpgradeSkill;
    }

    //改变客户端数值表现，保证可以堆叠式升级，累积到一定局数才发送一次
    public void AddSkillToUpgradeArray(ulong towerInstanceId, CSCardSkillLevelInfo info, uint moneyCost)
    {
        if (TowerDetailForm.Instance == null) return;
        // Money is lowered before the slots are refreshed, so cost labels are colored against the
        // reduced amount.
        ModClientMoneyBeforeUpgradeSkillSync(moneyCost);
        BuildUpgradeList(towerInstanceId, info);
        RefreshUiBeforeUpgradeSkillSync(towerInstanceId, info);
        PlayUpgradeSkillSfx(info.bIndex);
        if (TowerDetailForm.Instance != null)
        {
            var value = 0;
            if (int.TryParse(TowerDetailForm.Instance.lbl_towerfighting.text, out value))
            {
                // Each queued upgrade adds 4 to the detail form's displayed fighting value,
                // provided that label parses as a number.
                TowerDetailForm.Instance.lbl_towerfighting.text = (value + 4).ToString();
            }
        }
        
    }

    private void BuildUpgradeList(ulong towerInstanceId, CSCardSkillLevelInfo info)
    {
        _towerToUpgradeSkill = towerInstanceId;
        var hasSameIndex = false;
        // Queuing index 2 twice raises the first entry's wLevel by one instead of adding a second
        // entry for index 2.
        foreach (var skill in _skillsToUpgrade.Where(skill => skill.bIndex == info.bIndex))
        {
            skill.wLevel++;
            hasSameIndex = true;
        }
        if (!hasSameIndex)
        {
            _skillsToUpgrade.Add(info);
        }
    }

    /// <summary>
    /// 提示服务器未同步前，技能等级先加1等待同步，客户端模拟一个临时的表现
    /// </summary>
    private void RefreshUiBeforeUpgradeSkillSync(ulong towerInstanceId, CSCardSkillLevelInfo info)
    {
        var tower = TowerDetailForm.Instance.m_card as TowerCard;
        if (tower != null && tower.InstanceID == towerInstanceId)
        {
            //如果多个技能升级做了表面相同的操作
            var slots = grid_skills.GetComponentsInChildren<TowerSkillInfoItemSlot>();
            var validSlots =
                slots.Select(slot => new {slot, skillInfo = slot.GetSkillInfo()}).Where(a => a.skillInfo != null).Select(a => a.slot);
            foreach (var slot in validSlots)
            {
                int value;
                // Slots whose level label is not a number are skipped.
                if (!int.TryParse(slot.lbl_skilllevel.text, out value)) continue;
                if (slot.GetSkillInfo().SkillIndex == info.bIndex)
                {
                    value++;
                    slot.lbl_skilllevel.text = value.ToString();
                }
                // Every valid slot re-reads its cost at its displayed level. For the raised slot
                // that is the new level: a label of 3 becomes 4, and the cost row for 4 is shown.
                var skillUpgradeCostData = ResDataSingleton<SkillDataManager>.Instance().GetSkillUpgradeCostDataById((uint) value);
                if (skillUpgradeCostData != null)
                {
                    var upgradecost = skillUpgradeCostData.GetSkillUpgradeCostValue(slot.GetSkillInfo().SkillIndex);
                    slot.lbl_upgradecost.text = upgradecost.ToString();
                    // The NGUI markup [FF0000]...[-] shows the cost in red when the client money
                    // is below it.
                    slot.lbl_upgradecost.text = _currentMoney < upgradecost
                        ? string.Format("[FF0000]{0}[-]", upgradecost)
                        : upgradecost.ToString();
                }
            }
        }
        // The skill point copy stops at zero because it is unsigned.
        if (_currentSkillPoint != 0)
        {
            _currentSkillPoint--;
        }
        lbl_pointcount.text = _currentSkillPoint.ToString();
        // Marks the batch as pending and restarts the send delay from the current server second.
        _addMore = true;
        _lastAddTime = HeartBeat.Instance.CurrentServerSec;
    }

    /// <summary>
    /// 详情页升级技能消耗的金钱在服务器返回之前，需要在客户端临时消耗
    /// </summary>
    /// <param name="upgradeCost">需要消耗的金钱</param>
    private void ModClientMoneyBeforeUpgradeSkillSync(uint upgradeCost)
    {
        // Nothing is deducted when money is short, so the unsigned value cannot wrap. With 100
        // money and a cost of 150, it stays 100.
        if (_currentMoney < upgradeCost)
        {
            return;
        }
        _currentMoney -= upgradeCost;
    }

    public uint GetCurrentClientMoneyBeforeUpgradeSkillSync()
    {
        Debug.LogError("money " + _currentMoney);
        return _currentMoney;
    }


    public void SetCurrentUiShowSkillPoint(uint value)
    {
        _currentSkillPoint = value;
    }

    public uint GetCurrentUiShowSkillPoint()
    {
        return _currentSkillPoint;
    }

    public void RefreshCurrentSkillPoint()
    {
        // The buy button shows only when the displayed skill points reach 0.
        NGUITools.SetActive(btn_buypoint, _currentSkillPoint == 0);
        // At or above the VIP cap, the label shows the full text and no recharge timer.
        if (_currentSkillPoint >= ResDataSingleton<SkillDataManager>.Instance().GetVipSkillPoint(PlayerGameInfo.Instance().VipLv))
        {
            lbl_pointcount.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[BDBDBD]剩余技能点数:[-]{0}(点数已满)"), _currentSkillPoint);
            return;
        }
        // Recharge seconds are turned into ticks (10,000,000 per second), so 125 seconds reads as
        // 02:05. Only the Minutes and Seconds parts are shown.
        var ts = new System.TimeSpan(CardPack.GetRechargeSkillPointSeconds() * 10000000L);
        // When the timer reads exactly 05:00, the displayed count is reloaded from CardPack,
        // replacing any client-side decrement.
        if (ts.Minutes == 5 && ts.Seconds == 0)
        {
            _currentSkillPoint = CardPack.GetCurrentSkillPoint();
        }
        lbl_pointcount.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[BDBDBD]剩余技能点数:[-]{0}"), _currentSkillPoint) + "(" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00") + ")";
    }

    public void PlayUpgradeSkillSfx(byte skillIndex)
    {
        var slots = grid_skills.GetComponentsInChildren<TowerSkillInfoItemSlot>();
        // Every slot showing that skill index plays the effect.
        var validSlots = slots.Where(m => m.GetSkillInfo() != null && m.GetSkillInfo().SkillIndex == skillIndex);
        foreach (var slot in validSlots)
        {
            slot.PlayUpgradeSuccessSfx();
        }
    }

    void OnClickBuySkillPoint(GameObject button)
    {
        // A purchase is offered only when CardPack reports zero points.
        if (CardPack.GetCurrentSkillPoint() != 0)
        {
            return;
        }
        // The purchase limit comes from the VIP level. Reaching it shows a tip instead of the
        // dialog.
        if (CardPack.PurchaseCount >= ResDataSingleton<SkillDataManager>.Instance().GetVipBuySkillPointChance(PlayerGameInfo.Instance().VipLv))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已经达到购买次数上限")));
            return;
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // The dialog shows the cost for the current purchase count. Only the confirm button has a
        // handler.
        MessageBoxManager.Instance.PopMsgBox(
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"),
            string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你没有足够的技能点\n购买10点技能点需要花费{0}钻石\n是否购买?(今日已买{1}次)"), ResDataSingleton<SkillDataManager>.Instance().GetBuySkillPointCost(CardPack.PurchaseCount), CardPack.PurchaseCount),
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
             ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmBuySkillPoint, false);
    }

    void OnConfirmBuySkillPoint(MessageBox mb)
    {
        SetNeedBuySkillPoint();
    }

    public void SetNeedBuySkillPoint()
    {
        // A second confirmation while a purchase is still pending only shows a tip.
        if (_needBuySkillPoint)
        {
            FloatingTipManager.Instance.PopMsgBox("请稍候");
            return;
        }
        _needBuySkillPoint = true;
    }

    protected override void Update()
    {
        // Runs every frame: the label and timer refresh first, then the upgrade batch check.
        RefreshCurrentSkillPoint();
        WaitSyncUpgradeSkills();
        // The purchase waits until no upgrade batch is pending, so queued upgrades are sent first.
        if (_needBuySkillPoint && !_addMore)
        {
            CardPack.RequestPurchaseSkillPoint();
            _needBuySkillPoint = false;
        }
    }

    private void WaitSyncUpgradeSkills()
    {
        if (!_addMore) return;
        // Server seconds are whole numbers, so more than 1.5 means at least 2. An add at second
        // 100 is sent at 102, and each new add restarts the wait.
        if ((HeartBeat.Instance.CurrentServerSec - _lastAddTime) <= 1.5f) return;
        CardPack.RequestUpgradeSkill(_towerToUpgradeSkill, _skillsToUpgrade.ToArray());
        _addMore = false;
    }
}
