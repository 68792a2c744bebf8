/*
 * Lets the player spend a stacked item on owned tower cards to raise their experience. ShowUseForm
 * stores the item cell and builds a two-column grid of tower slots cloned from a hidden template
 * button. Each click, or each repeat of a held press, adds one pending use and updates that slot's
 * level and bar from values simulated locally. Pending uses are sent to the server in one request
 * when another tower is picked or the form closes. The reply then tells the bag form to update the
 * item. TowerChanged seeds the shared simulation fields (curExp, upExp, curLevel, rank), and
 * UpdataBar and DoLevelUp advance them.
 */
using Assets.Scripts.Common;
using PkgCS;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemUseForm : Form
{
    GameObject btn_Use = null;
    GameObject btn_Close = null;
    GameObject gridTowers = null;
    ParticleSystem mEffect = null;
    ParticleSystem mUpLevel = null;
    /// <summary>
    /// Card level limit, read again from player info each time the form opens.
    /// </summary>
    uint maxLevel = 0;
    ItemCell mItemCell = null;
    ushort mItemIndex = 0;
    UILabel mCountText = null;
    UILabel mLevelText = null;
    GameObject objBtn = null;
    UISlider expBar = null;

    /// <summary>
    /// Uses counted but not yet sent, and the tower they apply to; a tower id of 0 means none is
    /// selected.
    /// </summary>
    short mUseCount = 0;
    ulong mTowerId = 0;

    /// <summary>
    /// Simulated experience of the selected tower and the amount its current level needs to level
    /// up.
    /// </summary>
    uint curExp;
    uint upExp;

    uint curLevel;
    uint rank;
    /// <summary>
    /// Keyed by the card's instance ID as a string, which is also the name of its slot object, so a
    /// clicked button maps back to its card.
    /// </summary>
    private Dictionary<string, TowerCard> TowerList = new Dictionary<string, TowerCard>();
    uint beginExp;
    uint beginLevel;
    private static ItemUseForm mInstance;
    public static ItemUseForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        mInstance = this;

        mEffect = this.transform.FindChild("Center/grid_hero/effect/use").GetComponent<ParticleSystem>();
        mUpLevel = this.transform.FindChild("Center/grid_hero/effect/upgrade").GetComponent<ParticleSystem>();
        btn_Use = this.transform.FindChild("Center/btn_Use").gameObject;
        btn_Close = this.transform.FindChild("Center/btn_close").gameObject;
        gridTowers = this.transform.FindChild("Center/grid_hero").gameObject;
        // btn_Use is the template for tower slots; it stays hidden, and RefreshTowers activates
        // each clone.
        btn_Use.SetActive(false);

        UIEventListener.Get(btn_Close).onClick = OnClickClose;
    }

    protected override void OnOpen()
    {
        // The scroll panel and its spring target are reset to the origin so the list opens at its
        // start.
        maxLevel = (uint)Singleton<PlayerGameInfo>.Instance().GetCardLevelLimit();

        UIPanel panel = gridTowers.GetComponent<UIPanel>();
        panel.transform.localPosition = UnityEngine.Vector3.zero;
        panel.clipOffset = UnityEngine.Vector2.zero;

        SpringPanel spring = gridTowers.GetComponent<SpringPanel>();
        if (spring == null)
            spring = gridTowers.AddComponent<SpringPanel>();
        spring.target = UnityEngine.Vector3.zero;
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Pending uses are sent on close so counted clicks are not lost.
        if (mTowerId > 0 && mUseCount > 0)
        {
            SendUseReq(mTowerId, mUseCount);
        }
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    void ResetCounter()
    {
        mUseCount = 0;
        mTowerId = 0;
    }

    public void ShowUseForm(ItemCell cell)
    {
        ResetCounter();
        gameObject.SetActive(true);
        mItemCell = cell;
        mItemIndex = cell.Index;
        RefreshTowers();
    }

    public void RefreshTowers()
    {
        // Old slots are removed but the effect child is kept, because both particle systems live
        // under it.
        for (int index = 0; index < gridTowers.transform.childCount; index++)
        {
            if (gridTowers.transform.GetChild(index).name != "effect")
                UnityEngine.Object.Destroy(gridTowers.transform.GetChild(index).gameObject);
        }
        TowerList.Clear();

        // Two slots per row: when sum is 0 or 2 a new row starts 140 lower. The first card goes to
        // (-210, 126), the second to (220, 126) and the third to (-210, -14).
        float sum = 0;
        float startY = 140;

        List<CardBase> cards = CardPack.GetAllOwnedCards();
        // Cards are ordered by level, highest first.
        cards.Sort(new CardLvCompare());
        foreach (CardBase card in cards)
        {
            // Owned cards that are not TowerCard get no slot.
            TowerCard towerCard = card as TowerCard;
            if (towerCard != null)
            {
                if (sum % 2 == 0)
                {
                    startY -= 140;
                    sum = 0;
                }
                GameObject towerSlot = UnityEngine.Object.Instantiate(btn_Use) as GameObject;
                towerSlot.name = towerCard.InstanceID.ToString();
                towerSlot.SetActive(true);
                towerSlot.transform.parent = gridTowers.transform;
                towerSlot.transform.localPosition = new Vector3(sum * 430 - 210, startY + 126, 0);
                towerSlot.transform.localScale = UnityEngine.Vector3.one;
                RESINFO.ResTowerInfo resTowerInfo;
                ResDataSingleton<TowerDataManager>.Instance().TowerConfigInfo.TryGetValue((ushort)towerCard.ResID, out resTowerInfo);
                uint maxExp = ResDataSingleton<TowerDataManager>.Instance().GetTowerLevelUpInfo(towerCard.Level, resTowerInfo.dwRank);

                towerSlot.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = towerCard.IconBig;
                towerSlot.transform.FindChild("Icon/Frame").GetComponent<UISprite>().spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(towerCard.EnhanceLevel);

                towerSlot.transform.FindChild("info/Type").GetComponent<UISprite>().spriteName = "interface_09" + (int)towerCard.PropertyType;
                towerSlot.transform.FindChild("info/Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(towerCard.Name);
                towerSlot.transform.FindChild("info/Level").GetComponent<UILabel>().text = "Lv " + towerCard.Level;
                // The bar shows current experience as a fraction of what the card's level needs.
                towerSlot.transform.FindChild("Exp").GetComponent<UISlider>().value = (float)towerCard.CurExp / maxExp;
                for (int index = 0; index < towerSlot.transform.FindChild("Icon/grid_star").childCount; index++)
                {
                    // Stars with an index below the card's StarLevel are shown and the rest are
                    // hidden.
                    towerSlot.transform.FindChild("Icon/grid_star").GetChild(index).gameObject.SetActive(index < towerCard.StarLevel);
                }

                // A press starts repeated use, a drag can cancel it, and a click adds one use.
                UIEventListener.Get(towerSlot).onPress = OnPressUse;
                UIEventListener.Get(towerSlot).onDrag = OnDrag;
                UIEventListener.Get(towerSlot).onClick = OnClickUse;
                TowerList.Add(towerCard.InstanceID.ToString(), towerCard);
                sum++;
            }
        }
    }

    void OnDrag(GameObject button, Vector2 vDrag)
    {
        // Movement over 4 units on either axis stops the repeat, so scrolling the list does not
        // consume items.
        if (System.Math.Abs(vDrag.x) > 4 || System.Math.Abs(vDrag.y) > 4)
            StopAllCoroutines();
    }

    void OnPressUse(GameObject button, bool bPress)
    {
        // Stopping first means each press or release ends the repeat already running; only a press
        // starts a new one.
        StopAllCoroutines();
        if (bPress)
        {
            StartCoroutine(AsynAddUsedCount(button));
        }
    }

    void TowerChanged(TowerCard tCard)
    {
        // Uses pending for the previous tower are sent before its simulation values are replaced.
        if (mTowerId > 0 && mUseCount > 0)
            SendUseReq(mTowerId, mUseCount);

        mUseCount = 0;
        curLevel = beginLevel =  tCard.Level;
        curExp = beginExp = tCard.CurExp;
        RESINFO.ResTowerInfo resTowerInfo;
        ResDataSingleton<TowerDataManager>.Instance().TowerConfigInfo.TryGetValue((ushort)tCard.ResID, out resTowerInfo);
        rank = resTowerInfo.dwRank;
        upExp = ResDataSingleton<TowerDataManager>.Instance().GetTowerLevelUpInfo(curLevel, rank);
    }

    void OnClickUse(GameObject button)
    {
        if (button == null || mItemCell == null)
            return;

        TowerCard tCard = null;
        TowerList.TryGetValue(button.name, out tCard);

        if (tCard != null)
        {
            ulong uniqueId = tCard.InstanceID;
            if (mTowerId != uniqueId)
                TowerChanged(tCard);

            mTowerId = uniqueId;

            // Blocks further use at the level limit once the bar is full, or above the limit.
            if ((curLevel == maxLevel && curExp >= upExp) || curLevel > maxLevel)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("达到当前最大等级!"), null);
                return;
            }

            // Each accepted use adds the item's dwSpecification to the simulated experience. Once
            // uses reach the stack count, Count is set to 0 and the click is refused.
            if (mUseCount < mItemCell.Count)
            {
                mUseCount++;
                curExp += mItemCell.ItemObj.ConfigInfo.dwSpecification;
                if (mEffect != null)
                {
                    mEffect.transform.position = button.transform.position;
                    // The use effect is moved to the button, then shifted 148 units left and 7 up
                    // in local space.
                    mEffect.transform.localPosition = mEffect.transform.localPosition - new Vector3(148, -7, 0);
                    mEffect.Stop();
                    mEffect.Play();
                }
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("此道具已使用完!"), null);
                mItemCell.Count = 0;
                return;
            }

            // The clicked slot's bar and labels are kept in fields, so UpdataBar and SendUseReq
            // act on the last slot clicked.
            expBar = button.transform.FindChild("Exp").GetComponent<UISlider>();
            mLevelText = button.transform.FindChild("info/Level").GetComponent<UILabel>();
            mCountText = button.transform.FindChild("Exp/Num").GetComponent<UILabel>();
            mCountText.text = "x" + mUseCount;
            mCountText.gameObject.SetActive(true);

            UpdataBar();
        }
    }

    void SendUseReq(ulong towerid, short count)
    {
        // The request carries one bag item entry with the item type, the stored index and the use
        // count; OnUseRes handles the reply.
        if (towerid > 0 && count > 0 && mItemCell != null)
        {
            if (mCountText != null)
                mCountText.gameObject.SetActive(false);

            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_USE_REQ);
            CSBagItemUseReq item = msg.stBody.stCSBagItemUseReq;

            BagItem bType = new BagItem();
            bType.bType = (byte)mItemCell.ItemObj.Type;
            bType.wResID = mItemCell.Index;
            bType.nCount = count;

            item.ullUniqueID = towerid;
            item.iCnt = 1;
            item.astItem[0] = bType;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnUseRes);
        }
        // The counter is cleared even when nothing was sent.
        ResetCounter();
    }

    /// <summary>
    /// The level-up effect plays at the use effect's position. Extra experience carries over: with
    /// 130 experience against a requirement of 100, the level rises and 30 remains. A zero lookup
    /// for the new level keeps the old requirement.
    /// </summary>
    void DoLevelUp()
    {
        if (mUpLevel != null)
        {
            mUpLevel.gameObject.SetActive(true);
            mUpLevel.transform.position = mEffect.transform.position;
            mUpLevel.Stop();
            mUpLevel.Play();
        }

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_hero_lvlup");
        curLevel++;
        curExp -= upExp;
        uint newMax = ResDataSingleton<TowerDataManager>.Instance().GetTowerLevelUpInfo(curLevel, rank);
        upExp = (newMax > 0) ? newMax : upExp;
    }

    void UpdataBar()
    {
        // The strict comparison leaves experience equal to the requirement as a full bar at the
        // current level. At the level limit both values are set to the requirement, which ends the
        // loop.
        while (curExp > upExp)
        {
            if (curLevel < maxLevel)
                DoLevelUp();
            else
                curExp = upExp = ResDataSingleton<TowerDataManager>.Instance().GetTowerLevelUpInfo(curLevel, rank);
        }

        if (mLevelText != null)
            mLevelText.text = "Lv " + curLevel;

        // A zero requirement shows a full bar rather than dividing by zero.
        if (upExp != 0)
            expBar.value = (float)curExp / upExp;
        else
            expBar.value = 1;
    }

    void OnUseRes(CSMsgResult result, CSPKG msg)
    {
        if (msg == null)
            return;
        CSBagItemUseRes item = msg.stBody.stCSBagItemUseRes;
        // A return code of 0 means success and lets the bag form update the stored item index.
        if (item.iRet == 0)
        {
            if (ItemBagForm.Instance != null)
                ItemBagForm.Instance.OnUseItem(mItemIndex, CSMsgResult.NoError, null, 0);
        }
    }

    void OnClickClose(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
    }

    /// <summary>
    /// After a 0.3 s hold, one use is added every 0.1 s. The loop ends on its own only when pending
    /// uses reach the item count; otherwise a release or drag stops it.
    /// </summary>
    IEnumerator AsynAddUsedCount(GameObject button)
    {
        yield return new WaitForSeconds(0.3f);

        do
        {
            yield return new WaitForSeconds(0.1f);
            OnClickUse(button);
        }
        while (mUseCount < mItemCell.Count);
    }
}

/// <summary>
/// Orders cards by level, highest first, by comparing the second card's level to the first.
/// </summary>
class CardLvCompare : IComparer<CardBase>
{
    public int Compare(CardBase card1, CardBase card2)
    {
        return card2.Level.CompareTo(card1.Level);
    }
}

/// <summary>
/// Same descending level order for grid items, read through their HospitalTowerData card.
/// </summary>
class TowerCardLvCompare : IComparer<UIItemData>
{
    public int Compare(UIItemData card1, UIItemData card2)
    {
        HospitalTowerData tCard1 = card1 as HospitalTowerData;
        HospitalTowerData tCard2 = card2 as HospitalTowerData;
        return tCard2.card.Level.CompareTo(tCard1.card.Level);
    }
}
