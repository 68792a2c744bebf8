/*
 * Runs the PvP loading screen. When opened, it draws every tower card model of both sides into
 * topTexture through UIModelMgr. It then hands each player's match info to the two PvpLoadingItem
 * panels, which fill in their own labels and card grids. Opponent cards are drawn first at no
 * offset, and the player's own cards follow shifted by a fixed offset. All of them share one
 * running slot index. Closing the form clears the drawn PvP models, and the static Instance is
 * null whenever no form exists.
 */
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Info;

using PkgCS;

using UnityEngine;

public class PvpLoadingForm : Form
{
    private static PvpLoadingForm mInstance;

    private readonly int countDownTime = 5;

    public PvpLoadingItem topItem = null;

    public PvpLoadingItem bottomItem = null;

    public UITexture topTexture = null;

    public UITexture buttonTexture = null;

    private float delayTime = 0f;

    public UISprite spr_count;

    private int curentCount;

    public static PvpLoadingForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    private void Awake()
    {
        mInstance = this;
    }

    private void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // The countdown value is reset to its starting value on every open.
        this.curentCount = this.countDownTime;
        // This slot index is shared by both loops, so every model gets a distinct index starting
        // at 1. For example, with three opponent cards and two own cards, the own cards get 4 and
        // 5.
        int idx = 1;
        TowerCard card;
        foreach (TowerCard item in CurrentLevelInfo.PVPTowerCards.Values)
        {
            card = item;
            SingleObj<UIModelMgr>.Inst.DrawModel_pvp(this.topTexture, card.PrefabPath, idx, Vector3.zero, 0.42f, 0.25f);
            idx++;
        }
        Vector3 offset = new Vector3(2.43f, 1f, 0f);
        foreach (TowerCard item in CurrentLevelInfo.PVPTowerCardsMy.Values)
        {
            card = item;
            SingleObj<UIModelMgr>.Inst.DrawModel_pvp(this.topTexture, card.PrefabPath, idx, offset, 0.42f, 0.25f);
            idx++;
        }
        // Assigning these properties makes each item refresh its UI immediately, so
        // CurrentLevelInfo must already hold both players' match info and card sets.
        this.topItem.pvpPlayerContext = CurrentLevelInfo.PvpMatchInfoOther;
        this.bottomItem.pvpPlayerContext = CurrentLevelInfo.PvpMatchInfoMe;
    }

    void Start()
    {

    }

    protected override void Update()
    {
        base.Update();
    }

    private void CountDownOver()
    {
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Releases the models drawn in OnOpen.
        SingleObj<UIModelMgr>.Inst.ClearPvpSelectModel();
    }
}
