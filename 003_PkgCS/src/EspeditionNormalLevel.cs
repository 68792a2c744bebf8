/*
 * Carries tower health from one expedition battle to the next, keyed by owned card instance id and
 * stored in AnabasisMgr's shared TowerHpList as a fraction scaled to 10000. CreateLuobo copies the
 * shared map into a private snapshot, and RestartGame puts a copy of that snapshot back. Building
 * a tower restores its saved fraction, or records it at 10000, then applies the manager's buffs.
 * Selling writes the tower's current fraction back before the base sell handling.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;

public class EspeditionNormalLevel : NormalLevel
{
    public EspeditionNormalLevel() : base(0)
    {
    }

    public override void RestartGame()
    {
        base.RestartGame();
        SingleObj<AnabasisMgr>.Inst.TowerHpList.Clear();
        // Gives the manager a copy of this level's map, so later battle writes leave the snapshot intact.
        SingleObj<AnabasisMgr>.Inst.TowerHpList = new Dictionary<ulong, int>(mTowerHpList);
    }

    public override Actor3D CreateLuobo(Vector3 vpos)
    {
        // Clearing first matters because Add throws on a key that is already present, so a second
        // call would fail without it.
        mTowerHpList.Clear();
        foreach (var towerHp in SingleObj<AnabasisMgr>.Inst.TowerHpList)
        {
            mTowerHpList.Add(towerHp.Key, towerHp.Value);
        }
        return base.CreateLuobo(vpos);
    }

    protected override void OnTowerBuild(GameEventBase evt)
    {
        base.OnTowerBuild(evt);
        if (null == (evt as NormalTowerBuildEvent))
        {
            return;
        }
        var data = (NormalTowerBuildEvent)evt;
        TowerGrid grid = LevelMgr.Get().GetTowerGrid(data.towerGridIndex);

        //玩家已拥有的卡牌列表
        List<CardBase> mOwinedCardList = CardPack.GetAllOwnedCards();
        ulong towerGridInstanceId = 0;
        // Keeps the last owned card whose ResID matches the tower's actor id, so the later of
        // several matches wins. Zero means no card matched, and the tower's health is then neither
        // restored nor recorded.
        foreach (CardBase card in mOwinedCardList)
        {
            if (card.ResID == grid._tower.actorInfo.GetID())
            {
                towerGridInstanceId = card.InstanceID;
            }
        }

        if (0 != towerGridInstanceId && SingleObj<AnabasisMgr>.Inst.TowerHpList.ContainsKey(towerGridInstanceId))
        {
            // Scales the stored fraction back to hit points. For example, 2500 with a maxHp of 800
            // gives 0.25 × 800 = 200.
            grid._tower.actorInfo.hp = (int)(((float)SingleObj<AnabasisMgr>.Inst.TowerHpList[towerGridInstanceId] / 10000) *
                                      grid._tower.actorInfo.maxHp);
            // Hp is assigned only when the saved fraction is below full health. At 10000 only hp
            // is set.
            if (((float)SingleObj<AnabasisMgr>.Inst.TowerHpList[towerGridInstanceId] / 10000) < 1)
                grid._tower.actorInfo.Hp = (int)(((float)SingleObj<AnabasisMgr>.Inst.TowerHpList[towerGridInstanceId] / 10000) *
                                          grid._tower.actorInfo.maxHp);
        }
        else if (0 != towerGridInstanceId && !SingleObj<AnabasisMgr>.Inst.TowerHpList.ContainsKey(towerGridInstanceId))
        {
             // A tower built from a card with no saved entry is recorded at full health.
             SingleObj<AnabasisMgr>.Inst.TowerHpList.Add(towerGridInstanceId, 10000);
        }

        // Applies the manager's buffs in list order. A buff id of 0, or one with no status data at
        // its level, ends the loop, so buffs after it are skipped.
        for (int i = 0; i < SingleObj<AnabasisMgr>.Inst.BuffInfoList.Count; i++)
        {
            uint statusId = SingleObj<AnabasisMgr>.Inst.BuffInfoList[i].buffId;
            SingleStatusDataCrypto statusData = null;
            if (statusId != 0)
                statusData =
                    ResDataSingleton<SceneConfigManager>.Instance()
                        .StatusData.GetSingleStatusData(statusId, (int)SingleObj<AnabasisMgr>.Inst.BuffInfoList[i].buffLevel);

            if (null != grid._tower && statusData != null)
            {
                StateContext context = new StateContext();
                context.attacker = null;
                context.data = statusData;
                context.info = null;
                context.skillLevel = 0;
                context.target = grid._tower;
                context.ty = BuffType.NoAttack;
                grid._tower.skillEffectContorl.CreateStateInfo(context);
            }
            if (statusData == null) break;
        }
    }

    protected override void OnTowerSell(GameEventBase evt)
    {
        var data = evt as NormalTowerSellEvent;
        if (null != data)
        {
            TowerGrid grid = LevelMgr.Get().GetTowerGrid(data.towerIndex);
            if (null != grid && null != grid.m_Tower)
            {
                //玩家已拥有的卡牌列表
                List<CardBase> mOwinedCardList = CardPack.GetAllOwnedCards();
                ulong towerGridInstanceId = 0;
                foreach (CardBase card in mOwinedCardList)
                {
                    if (card.ResID == grid._tower.actorInfo.GetID())
                        towerGridInstanceId = card.InstanceID;
                }
                // Stores current health as a fraction of 10000. For example, an Hp of 300 out of a
                // maxHp of 400 stores 7500. The same formula is used when adding a new entry.
                if (0 != towerGridInstanceId && SingleObj<AnabasisMgr>.Inst.TowerHpList.ContainsKey(towerGridInstanceId))
                    SingleObj<AnabasisMgr>.Inst.TowerHpList[towerGridInstanceId] =
                        (int) ((float) grid._tower.actorInfo.Hp/(float) grid._tower.actorInfo.maxHp*10000);
                else if (0 != towerGridInstanceId && !SingleObj<AnabasisMgr>.Inst.TowerHpList.ContainsKey(towerGridInstanceId))
                {
                    SingleObj<AnabasisMgr>.Inst.TowerHpList.Add(towerGridInstanceId, (int)((float)grid._tower.actorInfo.Hp/(float)grid._tower.actorInfo.maxHp*10000));
                }
            }
        }
        // The saved fraction is read from the grid's tower before the base sell handling runs on
        // the event.
        base.OnTowerSell(evt);
    }

    protected override void OnTowerDie(GameEventBase evt)
    {
        base.OnTowerDie(evt);
    }

    public void ReFreshXieTiao()
    {
    }

    /// <summary>
    /// Snapshot taken in CreateLuobo and copied back into the manager by RestartGame.
    /// </summary>
    private Dictionary<ulong, int> mTowerHpList = new Dictionary<ulong, int>();
}
