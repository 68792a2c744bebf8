/*
 * Builds the attribute table for the card shown in the tower detail form. The description label is
 * filled from the card's language key first. Then, for a tower card only, one TowerAttributeLabel
 * row is added for each stat whose value passes its check, and the finished list is given to the
 * grid as its data provider. The rows go in this order: growth, base attributes, health and armor,
 * attack types, penetration, elemental defence, crits, bonus damage against monster categories,
 * status hit, then status resistances. TowerAttributeItemSlot reads the Attribute and
 * AttributeValue strings of these rows back for display.
 */
using Assets.Scripts.Common;

using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Only one instance is reachable at a time, through the static Instance, while its GameObject
/// exists. Other code can call RefreshAttribute through it to redraw the table for a different card
/// without reopening the form.
/// </summary>
public class TowerAttributeTableForm : TableForm
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is null before the first Awake and after
    /// teardown. Callers must check it before use.
    /// </summary>
    public static TowerAttributeTableForm Instance { get; private set; }

    /// <summary>
    /// This one list is reused across refreshes: it is cleared, refilled and handed to the grid
    /// again each time. The order of Add calls below is therefore the on-screen row order.
    /// </summary>
    public List<UIItemData> m_list_towerattributelabel = new List<UIItemData>();
    public UILabel lbl_towerdesc;
    public UIItemGrid grid_attributelabel;

    private void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// Runs on each open and always rebuilds from whatever card the detail form currently holds,
    /// rather than from any card cached here.
    /// </summary>
    protected override void OnOpen()
    {
        // Uses the grid's first child as the row template, assigning it before the refresh below
        // sets the data provider.
        grid_attributelabel.m_template = grid_attributelabel.gameObject.transform.GetChild(0).gameObject;

        // Reads the card through TowerDetailForm.Instance, so opening this form while that form's
        // Instance is null throws a NullReferenceException here.
        RefreshAttribute(TowerDetailForm.Instance.m_card);
    }

    /// <summary>
    /// Accepts any CardBase. Every card gets its description, and the attribute rows are rebuilt
    /// only for a TowerCard.
    /// </summary>
    public void RefreshAttribute(CardBase cardbase)
    {
        // The card's Desc is a language key that MultiLangDataManager resolves to display text.
        // This happens before the type check, so non-tower cards still get a description.
        lbl_towerdesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(cardbase.Desc);

        var towercard = cardbase as TowerCard;
        // A non-tower card returns here before the list is cleared or the grid is rebound. The
        // grid therefore keeps the rows it was last given.
        if (towercard == null)
		{
            return;
		}
        // Clearing first keeps rows from the previous card out of the new table, because the same
        // list object is reused.
        m_list_towerattributelabel.Clear();
        // One local is reassigned for every row. Each Add has already stored the earlier object,
        // so the next reassignment does not alter rows already in the list.
        TowerAttributeLabel attributelabel;
        // 力量成长
        if (ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease((UInt16)towercard.GetTowerId(), towercard.StarLevel, EAttributeType.eStrength) > 0.0f)
        {
            // Growth rows take their value from the tower data table, keyed by tower id (narrowed
            // to UInt16) and star level, not from the card's own stats. Their name gets a
            // different colour tag from the base-stat rows further down. The lookup runs once for
            // the > 0 test and again for the text.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[05C3FF]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("力量成长") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease((UInt16)towercard.GetTowerId(), towercard.StarLevel, EAttributeType.eStrength)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 敏捷成长
        if (ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease((UInt16)towercard.GetTowerId(), towercard.StarLevel, EAttributeType.eAgility) > 0.0f)
        {
            // Same test-then-format pattern as the strength growth. An increase of zero or less
            // leaves the row out entirely instead of showing 0.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[05C3FF]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("敏捷成长") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease((UInt16)towercard.GetTowerId(), towercard.StarLevel, EAttributeType.eAgility)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 智力成长
        if (ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease((UInt16)towercard.GetTowerId(), towercard.StarLevel, EAttributeType.eIntelligence) > 0.0f)
        {
            // Fills the label through property assignments instead of an object initializer, which
            // produces the same row as the other blocks.
            attributelabel = new TowerAttributeLabel();
            attributelabel.Attribute = "[05C3FF]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("智力成长") + "[-]";
            attributelabel.AttributeValue = string.Format("[91FF52]{0}[-]", ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease((UInt16)towercard.GetTowerId(), towercard.StarLevel, EAttributeType.eIntelligence));
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 力量
        if (towercard.GetAttribute(EAttributeType.eStrength) > 0)
        {
            // Base attributes are read from the card itself. The value goes through
            // string.Format's default conversion, so a value of 12 becomes "[91FF52]12[-]" inside
            // the value colour tags.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("力量") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttribute(EAttributeType.eStrength)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 敏捷
        if (towercard.GetAttribute(EAttributeType.eAgility) > 0)
        {
            // Any attribute that is zero or negative is skipped, so the row count changes from
            // card to card.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("敏捷") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttribute(EAttributeType.eAgility)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 智力
        if (towercard.GetAttribute(EAttributeType.eIntelligence) > 0)
        {
            // Last of the three base attributes; the rows that follow come from separate health
            // and armor getters.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("智力") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttribute(EAttributeType.eIntelligence)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 生命
        if (Mathf.RoundToInt(towercard.GetHp()) > 0)
        {
            // Health is rounded with Mathf.RoundToInt before both the test and the display. A
            // value of 0.5 or less hides the row, 12.6 shows as 13, and the text never shows a
            // fraction.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("生命") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", Mathf.RoundToInt(towercard.GetHp())),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 护甲
        if (Mathf.RoundToInt(towercard.GetArmor()) > 0)
        {
            // Armor is rounded the same way: 0.4 hides the row, and 7.5 rounds to the even integer
            // 8 and shows as 8.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("护甲") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", Mathf.RoundToInt(towercard.GetArmor())),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 魔法护甲
        if (Mathf.RoundToInt(towercard.GetMagicArmor()) > 0)
        {
            // Rounded like health and armor, both for the test and for the value shown.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("魔法抗性") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", Mathf.RoundToInt(towercard.GetMagicArmor())),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 混乱攻击
        if (towercard.GetAttackExtValue(EAttackExtType.eChaosAttack) > 0)
        {
            // Attack values are read per EAttackExtType. This chaos attack row has no matching
            // penetration or defence row further down.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("混乱攻击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtValue(EAttackExtType.eChaosAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 物理攻击
        if (towercard.GetAttackExtValue(EAttackExtType.ePhysicalAttack) > 0)
        {
            // Each attack type repeats the same test-then-format pair. A new attack type needs its
            // own block placed where its row should appear, since nothing here loops over the
            // enum.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("物理攻击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtValue(EAttackExtType.ePhysicalAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 魔法攻击
        if (towercard.GetAttackExtValue(EAttackExtType.eMagicalAttack) > 0)
        {
            // Magical attack has a matching penetration row below but no elemental defence row.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("魔法攻击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtValue(EAttackExtType.eMagicalAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 火焰攻击
        if (towercard.GetAttackExtValue(EAttackExtType.eFlameAttack) > 0)
        {
            // This and the following elemental attack types each reappear in the penetration and
            // defence sections, in the same order.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("火焰攻击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtValue(EAttackExtType.eFlameAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 冰霜攻击
        if (towercard.GetAttackExtValue(EAttackExtType.eIceAttack) > 0)
        {
            // Shown only when the card's value for this attack type is above zero, like every
            // attack row.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("冰霜攻击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtValue(EAttackExtType.eIceAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 风暴攻击
        if (towercard.GetAttackExtValue(EAttackExtType.eStormAttack) > 0)
        {
            // Same check and format as the other attack rows, keyed by its own EAttackExtType
            // value.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("风暴攻击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtValue(EAttackExtType.eStormAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 闪电攻击
        if (towercard.GetAttackExtValue(EAttackExtType.eFlashAttack) > 0)
        {
            // Same pattern as the other elemental attack rows.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("闪电攻击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtValue(EAttackExtType.eFlashAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 神圣攻击
        if (towercard.GetAttackExtValue(EAttackExtType.ePureAttack) > 0)
        {
            // The last two attack types also close the penetration and defence sections below.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("神圣攻击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtValue(EAttackExtType.ePureAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 毒液攻击
        if (towercard.GetAttackExtValue(EAttackExtType.ePoisonAttack) > 0)
        {
            // Last attack row; penetration rows start after it.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("毒液攻击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtValue(EAttackExtType.ePoisonAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }

        //物理穿透
        if (towercard.GetAttackExtPenetrationValue(EAttackExtType.ePhysicalAttack) > 0)
        {
            // Penetration is read through GetAttackExtPenetrationValue with the same
            // EAttackExtType keys as the attack rows. It covers every one of them except chaos.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("物理穿透") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtPenetrationValue(EAttackExtType.ePhysicalAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 魔法穿透
        if (towercard.GetAttackExtPenetrationValue(EAttackExtType.eMagicalAttack) > 0)
        {
            // Shown only for a positive value, like the attack rows; a card can show penetration
            // even when it has no attack row of that type.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("魔法穿透") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtPenetrationValue(EAttackExtType.eMagicalAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 火焰穿透
        if (towercard.GetAttackExtPenetrationValue(EAttackExtType.eFlameAttack) > 0)
        {
            // Each elemental penetration row is independent of the others, so any subset may
            // appear.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("火焰穿透") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtPenetrationValue(EAttackExtType.eFlameAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 冰霜穿透
        if (towercard.GetAttackExtPenetrationValue(EAttackExtType.eIceAttack) > 0)
        {
            // Same pattern as the other penetration rows.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("冰霜穿透") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtPenetrationValue(EAttackExtType.eIceAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 风暴穿透
        if (towercard.GetAttackExtPenetrationValue(EAttackExtType.eStormAttack) > 0)
        {
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("风暴穿透") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtPenetrationValue(EAttackExtType.eStormAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 闪电穿透
        if (towercard.GetAttackExtPenetrationValue(EAttackExtType.eFlashAttack) > 0)
        {
            // Penetration rows continue in the same type order as the attack rows.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("闪电穿透") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtPenetrationValue(EAttackExtType.eFlashAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 神圣穿透
        if (towercard.GetAttackExtPenetrationValue(EAttackExtType.ePureAttack) > 0)
        {
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("神圣穿透") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtPenetrationValue(EAttackExtType.ePureAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 毒液穿透
        if (towercard.GetAttackExtPenetrationValue(EAttackExtType.ePoisonAttack) > 0)
        {
            // Last penetration row; defence rows follow.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("毒液穿透") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetAttackExtPenetrationValue(EAttackExtType.ePoisonAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }

        // 火抗
        if (towercard.GetDefenceValue(EAttackExtType.eFlameAttack) > 0)
        {
            // Elemental defence rows are keyed by the attack type they resist. Chaos, physical and
            // magical attack types have no defence row here.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("火抗") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetDefenceValue(EAttackExtType.eFlameAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 冰抗
        if (towercard.GetDefenceValue(EAttackExtType.eIceAttack) > 0)
        {
            // Same test-then-format pattern as the fire defence row.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("冰抗") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetDefenceValue(EAttackExtType.eIceAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 风抗
        if (towercard.GetDefenceValue(EAttackExtType.eStormAttack) > 0)
        {
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("风抗") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetDefenceValue(EAttackExtType.eStormAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 电抗
        if (towercard.GetDefenceValue(EAttackExtType.eFlashAttack) > 0)
        {
            // Zero or negative defence for this type hides the row.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("电抗") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetDefenceValue(EAttackExtType.eFlashAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 神圣抗
        if (towercard.GetDefenceValue(EAttackExtType.ePureAttack) > 0) 
        {
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("神圣抗") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetDefenceValue(EAttackExtType.ePureAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 毒抗
        if (towercard.GetDefenceValue(EAttackExtType.ePoisonAttack) > 0) 
        {
            // Last of the elemental defence rows.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("毒抗") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetDefenceValue(EAttackExtType.ePoisonAttack)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 物理暴击
        if (towercard.GetPhysicalCrit() > 0)
        {
            // Crits come from dedicated getters with no type key. As with every other stat, the
            // getter runs once to test and once to format.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("物理暴击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetPhysicalCrit()),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 魔法暴击
        if (towercard.GetMagicalCrit() > 0)
        {
            // Shown only when the card's magical crit is above zero.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("魔法暴击") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetMagicalCrit()),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 对人类额外伤害
        if (towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_HUMAN) != 0)
        {
            // Bonus damage against a monster category is read through GetSpecialAttackValue with a
            // MonsterCategory key, one block per category.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对人类额外伤害") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_HUMAN)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 对天使额外伤害
        if (towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ANGEL) > 0)
        {
            // Each category row appears only when its own test passes, so a tower with a bonus
            // against a single category shows a single row here.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对天使额外伤害") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ANGEL)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 对魔族额外伤害
        if (towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DEMON) > 0)
        {
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对魔族额外伤害") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DEMON)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 对精灵额外伤害
        if (towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELF) > 0)
        {
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对精灵额外伤害") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELF)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 对龙族额外伤害
        if (towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DRAGON) > 0)
        {
            // Same pattern as the other category rows.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对龙族额外伤害") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DRAGON)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 对不死族额外伤害
        if (towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_UNDEAD) > 0)
        {
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对不死族额外伤害") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_UNDEAD)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 对飞行单位额外伤害
        if (towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_BIRD) > 0)
        {
            // Same pattern as the other category rows; a category with no block here is never
            // shown, whatever its value.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对飞行单位额外伤害") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_BIRD)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 对地面生物额外伤害
        if (towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_GROUND) > 0)
        {
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对地面生物额外伤害") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_GROUND)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 对元素额外伤害
        if (towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELEMENT) > 0)
        {
            // Last category row before the status-related stats.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("对元素额外伤害") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELEMENT)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 异常状态命中加成
        if (towercard.GetBuffHit() > 0)
        {
            // Status hit bonus is a single value with no type key, shown when above zero.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("异常状态命中加成") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetBuffHit()),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 眩晕抗性
        if (towercard.GetResistanceValue(ResistanceType.EStun) > 0)
        {
            // Resistances are read per ResistanceType. Only the five types tested here can appear,
            // so a value for any other type is never displayed.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("眩晕抗性") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetResistanceValue(ResistanceType.EStun)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 减速抗性
        if (towercard.GetResistanceValue(ResistanceType.ESlow) > 0)
        {
            // Same test-then-format pattern as the stun resistance row.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("减速抗性") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetResistanceValue(ResistanceType.ESlow)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 沉默抗性
        if (towercard.GetResistanceValue(ResistanceType.ESilence) > 0)
        {
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("沉默抗性") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetResistanceValue(ResistanceType.ESilence)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 混乱抗性
        if (towercard.GetResistanceValue(ResistanceType.EConfusionDefense) > 0)
        {
            // Shown only for a positive resistance, like the other resistance rows.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("混乱抗性") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetResistanceValue(ResistanceType.EConfusionDefense)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }
        // 放逐抗性
        if (towercard.GetResistanceValue(ResistanceType.EBanishDefense) > 0)
        {
            // Last row added, so when present it is always at the bottom of the table.
            attributelabel = new TowerAttributeLabel()
            {
                Attribute = "[ADADAD]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("放逐抗性") + "[-]",
                AttributeValue = string.Format("[91FF52]{0}[-]", towercard.GetResistanceValue(ResistanceType.EBanishDefense)),
            };
            m_list_towerattributelabel.Add(attributelabel);
        }


        // Hands the filled list to the grid. If no stat passes its test, the list is still
        // assigned empty and the table shows only the description.
        grid_attributelabel.DataProvider = m_list_towerattributelabel;
    }
}
