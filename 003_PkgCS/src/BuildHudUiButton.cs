/*
 * Drives one tower slot in the build menu. Setting BuildType looks up the tower's table data to
 * fill the icon and cost, then finds the matching card in the current mode's card source to show
 * stars, level, the enhance icon and, in Anabasis mode, a health bar. Coin-change events from the
 * game event manager recolour the cost text and icon against the current coin count. SetEnable
 * toggles the button's BoxCollider. The listener is registered in Awake and removed in OnDestroy.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using UnityEngine;

public class BuildHudUiButton : MonoBehaviour
{
    /// <summary>
    /// Tower id shown by this button, set through BuildType and cast to ushort for each tower table
    /// lookup.
    /// </summary>
    public uint buttonType;

    public UILabel CostText;

    public UISprite ui_icon;

    public UIGrid grid_star = null;

    public UISlider ui_xietiao = null;
    private UIButton m_uiButton;

    public UILabel lbl_level;
    public UISprite[] spr_stars;
    public UISprite spr_enhance_quality;

    /// <summary>
    /// Cached by the BuildType setter only when CostText exists; while it stays 0, OnCoinChange
    /// skips all recolouring.
    /// </summary>
    private int cost = 0;

    /// <summary>
    /// Reads the tower table on every access rather than caching, and yields 0 when the id has no
    /// tower entry.
    /// </summary>
    public int buildCostCoin
    {
        get
        {
            TowerDataManager.TowerInfo tower_local = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)this.buttonType);
            if (tower_local != null)
            {
                return tower_local.BaseInfo.mBuildCost;
            }

            return 0;
        }
    }

    void Awake()
    {
        this.m_uiButton = base.GetComponent<UIButton>();
        // Subscribes before any BuildType is set; events that arrive earlier do nothing because
        // cost is still 0.
        MonoSingleton<VD>.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.CoinChange, OnCoinChange);
        // Replaces any slider assigned in the inspector with the one on the child named hpBar.
        ui_xietiao = transform.Find("hpBar").GetComponent<UISlider>();
    }

    void OnDestroy()
    {
        // Unregisters only when the singleton instance is non-null, so teardown never dereferences
        // a missing manager.
        if (MonoSingleton<VD>.Instance() != null)
        {
            MonoSingleton<VD>.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.CoinChange, OnCoinChange);
        }
    }

    public void SetEnable(bool bEnable)
    {
        // Only the BoxCollider is toggled; if the button has no collider, nothing changes.
        BoxCollider collider = this.m_uiButton.GetComponent<BoxCollider>();
        if (collider != null)
        {
            collider.enabled = bEnable;
        }
    }

    private void OnCoinChange(GameEventBase evt)
    {
        CoinChangeEvent coinChangeEvent = evt as CoinChangeEvent;
        if (coinChangeEvent != null)
        {
            // Example: with cost 120 and 100 coins the text turns red and, since the table cost is
            // also 120, the icon turns black; at 120 coins both stay white.
            if (CostText != null && cost != 0 && ui_icon != null)
            {
                // 设置基础 Cost 文本
                CostText.text = cost.ToString();

                // 设置文本颜色
                CostText.color = coinChangeEvent.CurrentCoin >= cost
                    ? new Color(1, 1, 1) // 白色
                    : new Color(1, 0, 0); // 红色

                // 设置图标颜色 - 根据塔的基础建造费用
                ui_icon.color = coinChangeEvent.CurrentCoin >= buildCostCoin
                    ? new Color(1, 1, 1) // 白色
                    : new Color(0, 0, 0); // 黑色
            }
        }
    }

    public uint BuildType
    {
        set
        {
            this.buttonType = value;
            if (ui_icon != null)
            {
                TowerDataManager.TowerInfo tower_local = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)this.buttonType);
                if (tower_local != null)
                {
                    // The icon field holds UTF-8 bytes naming the sprite to use.
                    this.ui_icon.spriteName = StringUtility.UTF8BytesToString(tower_local.BaseInfo.szIconBig);
                }
            }
            if (CostText != null)
            {
                cost = buildCostCoin;
                CostText.text = buildCostCoin.ToString();
            }

            List<CardBase> unlock_list;
            // The card source depends on mode: PVP uses the player's PVP tower cards, levels 3 and
            // below with guide cards use those cards, and everything else uses all owned cards.
            if (CurrentLevelInfo.GameMode == (ushort)GameMode.PVP)
            {
                unlock_list = new List<CardBase>();
                foreach(TowerCard card in CurrentLevelInfo.PVPTowerCardsMy.Values)
                {
                    unlock_list.Add(card);
                }
            }
            else if (CurrentLevelInfo.CurrentLevel <= 3 && CurrentLevelInfo.NewGuideCards != null && CurrentLevelInfo.NewGuideCards.Count > 0)
            {
                unlock_list = new List<CardBase>();
                foreach (TowerCard card in CurrentLevelInfo.NewGuideCards.Values)
                {
                    unlock_list.Add(card);
                }
            }
            else
            {
                unlock_list = CardPack.GetAllOwnedCards();
            }

            // Only a card whose ResID matches this button updates the stars and labels; with no
            // match, those widgets keep what they showed before.
            foreach (var card in unlock_list)
            {
                if (card.ResID != this.buttonType)
                {
                    continue;
                }

                TowerCard tower_card = card as TowerCard;
                if (tower_card == null)
                {
                    // A matching card that is not a TowerCard ends the whole setter, so later
                    // cards are not examined.
                    return;
                }
                for(int i = 0; i < spr_stars.Length; i++)
                {
                    // StarLevel N shows the first N star sprites; for example, StarLevel 3 with
                    // five sprites activates indices 0 to 2 and hides 3 and 4.
                    if(((tower_card.StarLevel - 1) < i))
                    {
                        NGUITools.SetActive(spr_stars[i].gameObject, false);
                    }
                    else
                    {
                        NGUITools.SetActive(spr_stars[i].gameObject, true);
                    }                    
                }

                grid_star.repositionNow = true;
                lbl_level.text = tower_card.Level.ToString();
                spr_enhance_quality.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(tower_card.EnhanceLevel);
                if (ui_xietiao != null && CurrentLevelInfo.GameMode == (ushort)GameMode.Anabasis)
                {
                    NGUITools.SetActive(ui_xietiao.gameObject, true);
                    if(SingleObj<AnabasisMgr>.Inst.TowerHpList.ContainsKey(tower_card.InstanceID))
                        ui_xietiao.value = SingleObj<AnabasisMgr>.Inst.TowerHpList[tower_card.InstanceID] / 10000.0f;
                    else
                        ui_xietiao.value = 1.0f;
                }
                else
                    NGUITools.SetActive(ui_xietiao.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Same lookup as buildCostCoin, but returns the whole record, or null when the id is unknown.
    /// </summary>
    public TowerDataManager.TowerInfo GetBuildTowerInfo()
    {
        return ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)this.buttonType);
    }
}
