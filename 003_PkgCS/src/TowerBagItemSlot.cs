/*
 * A tower bag grid cell that fills itself from a TowerInfo item and responds to clicks. OnReset
 * branches on whether CardPack reports the tower's card as owned. Owned cards show their level,
 * enhance icon, stars, a red dot and the state of each equipment slot. Unowned towers show base
 * config data and the summon button. OnClick and OnSummonTower read the info that OnReset cached,
 * so OnReset must run first. An owned card opens the detail form; otherwise a summon request is
 * sent, and OnSummonTower handles the reply.
 */
using Assets.Scripts.Common;
using LuaFramework;
using PkgCS;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TowerBagItemSlot : UIItemSlot
{
    public UISprite spr_towertype = null;
    public UILabel lbl_towername = null;
    public UISprite spr_towericon = null;
    public UILabel lbl_towerlevel = null;
    public UISprite spr_enhance_quality = null;
    public UISprite[] spr_stars = null;
    public GameObject btn_cansummon = null;
    public GameObject go_equipment = null;
    public GameObject go_reddot = null;
    public UIGrid grid_star = null;
    /// <summary>
    /// Set by OnReset and read by OnClick, OnSummonTower and GetTowerInfo. It is null until OnReset
    /// runs, or when OnReset finds no tower data.
    /// </summary>
    private TowerDataManager.TowerInfo info;

    protected override void OnReset()
    {
        base.OnReset();
        this.info = this.GetItemData<TowerDataManager.TowerInfo>();
        if (this.info != null)
        {
            if (CardPack.CheckCardOwnership(this.info.BaseInfo.wId))
            {
                NGUITools.SetActive(this.btn_cansummon, false);
                TowerCard card = CardPack.GetOwnedTowerCard(this.info.BaseInfo.wId);
                // If ownership is reported but no owned card is returned, the method stops here
                // and leaves whatever the slot showed before.
                if (card == null)
                {
                    return;
                }
                this.lbl_towername.text = card.GetTowerEnhanceLevelName();
                this.lbl_towerlevel.text = card.Level.ToString();
                this.spr_towertype.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerTypeSprite((uint) card.PropertyType);
                this.spr_towericon.spriteName = card.IconBig;
                // The red dot is hidden first, then shown if any of the three checks passes, so it
                // ends up visible when at least one of them holds.
                NGUITools.SetActive(this.go_reddot, false);
                if (card.TowerCanStrengh())
                {
                    NGUITools.SetActive(this.go_reddot, true);
                }
                if (card.TowerCanEquip())
                {
                    NGUITools.SetActive(this.go_reddot, true);
                }
                if (card.TowerCanEnhance())
                {
                    NGUITools.SetActive(this.go_reddot, true);
                }
                // Stars are lit up to StarLevel. With StarLevel 3, (3 - 1) >= i holds for i = 0, 1
                // and 2, so the first three sprites show and the rest are hidden.
                for (int i = 0; i < this.spr_stars.Length; i++)
                {
                    NGUITools.SetActive(this.spr_stars[i].gameObject, (long) (card.StarLevel - 1) >= i);
                }
                // Makes the grid lay out its children again, because the number of visible stars
                // may have changed.
                this.grid_star.repositionNow = true;
                this.spr_enhance_quality.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(card.EnhanceLevel);
                NGUITools.SetActive(this.go_equipment.gameObject, true);
                // Each equipment slot child must have "Equip" and "State" children. Both are
                // hidden here, so slots past the end of the equip list stay empty.
                for (int j = 0; j < this.go_equipment.transform.childCount; j++)
                {
                    this.go_equipment.transform.GetChild(j).FindChild("Equip").gameObject.SetActive(false);
                    this.go_equipment.transform.GetChild(j).FindChild("State").gameObject.SetActive(false);
                }
                // The equip list is looked up with EnhanceLevel + 1 and is fetched again for the
                // loop below.
                if (SingleObj<ItemMgr>.Inst.GetTowerEquipList(card.ResID, card.EnhanceLevel + 1) != null)
                {
                    ushort slotIndex = 0;
                    foreach (ushort equipId in SingleObj<ItemMgr>.Inst.GetTowerEquipList(card.ResID, card.EnhanceLevel + 1))
                    {
                        EquipData data = new EquipData();
                        // Stops when the list has more entries than there are slot children.
                        if (slotIndex >= this.go_equipment.transform.childCount)
                        {
                            break;
                        }
                        UISprite equipIcon = this.go_equipment.transform.GetChild(slotIndex).FindChild("Equip").GetComponent<UISprite>();
                        UISprite sprite = this.go_equipment.transform.GetChild(slotIndex).FindChild("State").GetComponent<UISprite>();
                        equipIcon.gameObject.SetActive(false);
                        sprite.gameObject.SetActive(false);
                        data.eInfoFrom = ItemInfoFrom.IIF_Unkonw;
                        // Slots are decorated only when the tower has an equipped-info map;
                        // otherwise both sprites stay hidden.
                        if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(card.InstanceID) != null)
                        {
                            // For a nonzero equipId, an entry at this slot shows the item's icon.
                            // Without an entry, the State sprite is shown instead.
                            if (equipId > 0)
                            {
                                EQUIP_ENCHANT_ATTR equip_enchant_attr;
                                // The equipped map is keyed by slot index, not item id, so slotIndex
                                // must match the list position.
                                SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(card.InstanceID).TryGetValue(slotIndex, out equip_enchant_attr);
                                if (equip_enchant_attr != null)
                                {
                                    equipIcon.gameObject.SetActive(true);
                                    ItemCell cell = new ItemCell(equipId, 1, 0, 0, ITEM_TYPE.ITEM_TYPE_NONE);
                                    equipIcon.spriteName = cell.ItemObj.Icon;
                                }
                                else
                                {
                                    sprite.gameObject.SetActive(true);
                                    // When the item's dwUseLevel is higher than the card level,
                                    // "interface_090" is used, otherwise "interface_089". For
                                    // example, dwUseLevel 20 with card level 15 picks
                                    // "interface_090".
                                    if (SingleObj<ItemMgr>.Inst.GetItemConfig(equipId, true).dwUseLevel > card.Level)
                                    {
                                        sprite.spriteName = "interface_090";
                                    }
                                    else
                                    {
                                        sprite.spriteName = "interface_089";
                                    }
                                    // If the item is not in the bag, the State sprite is hidden
                                    // again in two cases: ItemCanCompose (called with an empty
                                    // dictionary and count 1) says no, or dwComposePrice is more
                                    // than the player's Money.
                                    if (SingleObj<ItemMgr>.Inst.GetItemFromBag(equipId) == null)
                                    {
                                        uint dwComposePrice = new ItemCell(equipId, 1, 0, 0, ITEM_TYPE.ITEM_TYPE_NONE).ItemObj.ConfigInfo.dwComposePrice;
                                        if (!SingleObj<ItemMgr>.Inst.ItemCanCompose(equipId, new Dictionary<uint, int>(), 1) || (dwComposePrice > Singleton<PlayerGameInfo>.Instance().Money.Value))
                                        {
                                            sprite.gameObject.SetActive(false);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An equipId of 0 in the list shows the fixed "equipment_icon_02"
                                // sprite in the Equip position.
                                equipIcon.gameObject.SetActive(true);
                                equipIcon.spriteName = "equipment_icon_02";
                            }
                        }
                        // Incremented at the end of every pass, including when equipId is 0, so it
                        // stays equal to the list position used as the equipped-map key.
                        slotIndex = (ushort) (slotIndex + 1);
                    }
                }
            }
            else
            {
                // The unowned branch uses only the static BaseInfo: name and icon come from UTF-8
                // byte arrays, and the level label is blanked.
                this.lbl_towername.text = StringUtility.UTF8BytesToString(this.info.BaseInfo.aszName);
                this.lbl_towerlevel.text = "";
                this.spr_towertype.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerTypeSprite(this.info.BaseInfo.mPropertyType);
                this.spr_towericon.spriteName = StringUtility.UTF8BytesToString(this.info.BaseInfo.szIconBig);
                NGUITools.SetActive(this.btn_cansummon, true);
                // Calls ResetRenderQueue on the summon button's SetRenderQueue component, so the
                // button is expected to carry that component.
                this.btn_cansummon.GetComponent<SetRenderQueue>().ResetRenderQueue();
                // For an unowned tower the red dot is always shown and the equipment slots are
                // hidden.
                NGUITools.SetActive(this.go_reddot, true);
                NGUITools.SetActive(this.grid_star.gameObject, true);
                NGUITools.SetActive(this.go_equipment, false);
                for (int i = 0; i < this.spr_stars.Length; i++)
                {
                    // Same star rule as the owned branch, but it uses dwStartingStarLevel.
                    NGUITools.SetActive(this.spr_stars[i].gameObject, (long) (this.info.BaseInfo.dwStartingStarLevel - 1) >= i);
                }
                this.grid_star.repositionNow = true;
            }
        }
    }

    /// <summary>
    /// Handles NGUI's click message. The select sound plays even when no info is cached.
    /// </summary>
    private void OnClick()
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_selected");
        if (this.info != null)
        {
            if (CardPack.CheckCardOwnership(this.info.BaseInfo.wId))
            {
                MonoSingleton<FormManager>.Instance().SwitchForm("TowerDetailForm");
                List<CardBase> allOwnedCardsWithoutConvenableCards = CardPack.GetAllOwnedCardsWithoutConvenableCards();
                List<CardBase> allCard = allOwnedCardsWithoutConvenableCards;
                // The start index is the number of cards before the first one with this ResID. If
                // it is the third card, TakeWhile stops after two and the index is 2. If no card
                // matches, the index equals the list length.
                TowerDetailForm.Instance.ShowTowerDetail(allCard, allCard.TakeWhile<CardBase>(card => (card.ResID != this.info.BaseInfo.wId)).Count<CardBase>(), true);
                // Ends the running tutorial and then triggers tutorial (7, 10, 0), after the
                // detail form has been opened.
                MonoSingleton<LuaManager>.Instance().EndTutorial();
                MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, 10, 0);
            }
            else
            {
                // For an unowned tower, a CS_TOWER_SUMMON_REQ carrying the tower id as dwResID is
                // sent, and OnSummonTower receives the reply.
                CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_TOWER_SUMMON_REQ);
                msg.stBody.stCSTowerSummonReq.dwResID = this.info.BaseInfo.wId;
                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, new CSMsgDelegate(this.OnSummonTower));
            }
        }
    }

    private void OnSummonTower(CSMsgResult result, CSPKG msg)
    {
        // Acts only when the message, its body and the summon response are all present, the result
        // is NoError, and iRet is 0. Any other reply is ignored with no feedback.
        if (((msg != null) && (msg.stBody != null)) && ((msg.stBody.stCSTowerSummonRes != null) && (result == CSMsgResult.NoError)))
        {
            if (msg.stBody.stCSTowerSummonRes.iRet == 0)
            {
                MonoSingleton<FormManager>.Instance().PushForm("SummonTowerForm", true);
                // Shows the result using this slot's cached info, then asks the tower bag form to
                // refresh its towers.
                SummonTowerForm.Instance.ShowSummonResult(this.info, null);
                TowerBagForm.Instance.RefreshTowers();
            }
        }
    }

    public TowerDataManager.TowerInfo GetTowerInfo()
    {
        return this.info;
    }
}
