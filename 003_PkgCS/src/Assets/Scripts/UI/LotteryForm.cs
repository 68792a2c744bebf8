/*
 * Runs a lottery screen with a gold panel, a diamond panel and a third diamond-priced panel, and
 * sends draw requests to the server. ShowLotteryInfo asks the server for the draw configs, and
 * RefreshLotteryInfo handles each returned entry: it stores the config in lConfigs by draw type
 * and currency and fills in prices, free-draw timers and hero sprites, while Update counts those
 * timers down once a second. Each buy handler sets buyNum, lotteryType, costType and lConfig, then
 * calls BuyItem, which checks the balance and sends the request. OnLotteryItems fills the result
 * panel and starts WaitEffect, which plays a chest animation and then shows the awards at once, as
 * a grid through ShowItems, or, when there are exactly ten, one by one from FixedUpdate. A tower
 * card among the awards opens SummonTowerForm, and on the ten-item path the reveal waits for that
 * form's callback before it goes on.
 */
namespace Assets.Scripts.UI
{
    using Assets.Scripts.Common;
    using PkgCS;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class LotteryForm : Form
    {
        /// <summary>
        /// Item label put into the purchase tip that OnLotteryItems formats; the one-draw repeat
        /// and hundred-draw handlers leave it as the previous click set it.
        /// </summary>
        private string sType = string.Empty;
        /// <summary>
        /// Draw type of the last purchase started from a panel or repeat button; OnClickOne reads
        /// it so a repeat of a SOULBOX purchase stays SOULBOX and any other becomes SINGLE.
        /// </summary>
        private PkgCS.LOTTERY_TYPE_DEF lastLtype = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE;
        /// <summary>
        /// Draw type sent in the next request; GetCurrentBoxMesh and OnLotteryItems also read it to
        /// pick the chest model and the price shown on the repeat button.
        /// </summary>
        private PkgCS.LOTTERY_TYPE_DEF lotteryType = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE;
        /// <summary>
        /// Currency of the current purchase; it selects the balance check in BuyItem, the chest
        /// model, and the prices and icons on the repeat buttons.
        /// </summary>
        private PkgCS.ITEM_TYPE costType = PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN;
        /// <summary>
        /// Configs from the server, indexed by draw type and currency: 0 gold single, 1 diamond
        /// single, 2 gold ten, 3 diamond ten, 4 SOULMANY, 6 SOULBOX. A slot stays null until
        /// RefreshLotteryInfo receives its entry, and GetMoneyColor treats null as white.
        /// </summary>
        private RESINFO.LotteryConfig[] lConfigs = new RESINFO.LotteryConfig[7];
        /// <summary>
        /// Mesh names loaded in OnOpen; GetCurrentBoxMesh uses index 0 for gold, 2 for diamond and
        /// 1 for SOULBOX draws.
        /// </summary>
        private string[] boxMeshNames = new string[]
        {
            "chest",
            "chest_gold",
            "chest_silver"
        };
        /// <summary>
        /// Cache of loaded chest models keyed by mesh name; OnOpen only loads names missing from
        /// it, and OnClose resets every entry and empties it, so each opening loads them again.
        /// </summary>
        private Dictionary<string, MeshToUIInfo> boxMeshs = new Dictionary<string, MeshToUIInfo>();

        private GameObject lGold;
        private GameObject gInfo;
        private GameObject lDiamonds;
        private GameObject dInfo;
        private GameObject lVip;
        private GameObject vInfo;
        private GameObject buyObj;
        private UIEquipmentSlot buyItem;
        private GameObject buyOne;
        private GameObject buyTen;
        private GameObject buyHundred;
        private GameObject buySure;
        private GameObject buyEffect;
        private GameObject towerEffect;
        private UITexture meshTexture;
        private GameObject boxLayer;
        /// <summary>
        /// Seconds until the next free gold draw, as sent by the server; Update lowers it once a
        /// second while it is positive, and a negative value means no free draw is offered.
        /// </summary>
        private int goldTime;
        /// <summary>
        /// Free gold draws remaining, as sent by the server; it is shown together with goldMax.
        /// </summary>
        private int goldTimes;
        /// <summary>
        /// Free gold draw allowance from the config, shown as the denominator of the free-count
        /// text.
        /// </summary>
        private uint goldMax;
        /// <summary>
        /// Seconds until the next free diamond draw, counted down by Update in the same way as
        /// goldTime.
        /// </summary>
        private int diamondsTime;
        /// <summary>
        /// When true, BuyItem skips the gold balance check; it is set from the server timers, by
        /// the gold single-draw click, and by GetAvailableFreeCount whenever it shows a free count.
        /// </summary>
        private bool bGoldFree;
        private bool bDiamondsFree;
        /// <summary>
        /// Number of draws in the current purchase (1, 10 or 100); it is used in the result tip, to
        /// pick the follow-up buttons and to choose whether to play the single-draw sound.
        /// </summary>
        private ushort buyNum;
        /// <summary>
        /// Set while FixedUpdate is revealing a ten-item result one item at a time; it is cleared
        /// to pause the reveal when a tower card opens SummonTowerForm.
        /// </summary>
        private bool bShow;
        /// <summary>
        /// Config of the purchase in progress; BuyItem returns without doing anything while it is
        /// null, which is the case until the matching server entry has arrived.
        /// </summary>
        private RESINFO.LotteryConfig lConfig;
        /// <summary>
        /// Chest model in use; GetCurrentBoxMesh replaces it before each animation, and it is reset
        /// on close and destroy.
        /// </summary>
        private MeshToUIInfo boxMesh;
        /// <summary>
        /// Fraction of a second carried between frames so that Update ticks the countdowns once per
        /// whole second.
        /// </summary>
        private float fSecond;
        /// <summary>
        /// Fixed-update step counter; FixedUpdate reveals one item each time it passes 10.
        /// </summary>
        private ushort showIndex;
        /// <summary>
        /// Number of reveal steps done in the ten-item animation; it also sets the grid slot each
        /// item moves to.
        /// </summary>
        private int showCount;
        /// <summary>
        /// Cleared during the 3.7 s chest animation so that the escape key cannot close the form
        /// while it plays.
        /// </summary>
        private bool formCanClose = true;
        /// <summary>
        /// Awards from the last draw result, copied from the response in WaitEffect for ShowItems
        /// and FixedUpdate.
        /// </summary>
        private List<PkgCS.AwardItem> itemList;
        private GameObject lotteryItem;
        private ItemCell lotteryCell;
        /// <summary>
        /// Tower looked up for a tower-card award; when it is non-null, SummonTowerForm is opened,
        /// and CallBack clears it.
        /// </summary>
        private TowerDataManager.TowerInfo towerInfo;

        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null whenever no instance of this form
        /// exists.
        /// </summary>
        public static LotteryForm Instance
        {
            get;
            private set;
        }

        /// <summary>
        /// Finds the three panels and the result panel by child path and binds their buttons. The
        /// paths must match the prefab, because FindChild returns null for a missing child and the
        /// .gameObject access right after it would then throw.
        /// </summary>
        private void Awake()
        {
            Instance = this;
            boxLayer = transform.FindChild("boxBg/layer").gameObject;
            lGold = transform.FindChild("Gold").gameObject;
            gInfo = lGold.transform.FindChild("detail/info").gameObject;
            // Each info panel starts at the origin, because OnClickShow's tween slides it from
            // Vector3.zero up to y 415 and OnClickBack reverses that.
            gInfo.transform.localPosition = Vector3.zero;
            var button = gInfo.transform.FindChild("ShowGold").gameObject;
            // All three panels share OnClickShow and OnClickBack; those handlers use the clicked
            // button's parent to find which panel to move.
            UIEventListener.Get(button).onClick = OnClickShow;
            button = gInfo.transform.FindChild("Back").gameObject;
            UIEventListener.Get(button).onClick = OnClickBack;
            button = gInfo.transform.FindChild("one/BuyOneGold").gameObject;
            UIEventListener.Get(button).onClick = OnClickOneG;
            button = gInfo.transform.FindChild("ten/BuyTenGold").gameObject;
            UIEventListener.Get(button).onClick = OnClickTenG;

            lDiamonds = transform.FindChild("Diamonds").gameObject;
            dInfo = lDiamonds.transform.FindChild("detail/info").gameObject;
            dInfo.transform.localPosition = Vector3.zero;
            button = dInfo.transform.FindChild("ShowDiamond").gameObject;
            UIEventListener.Get(button).onClick = OnClickShow;
            button = dInfo.transform.FindChild("Back").gameObject;
            UIEventListener.Get(button).onClick = OnClickBack;
            button = dInfo.transform.FindChild("one/BuyOneDiamond").gameObject;
            UIEventListener.Get(button).onClick = OnClickOneD;
            button = dInfo.transform.FindChild("ten/BuyTenDiamond").gameObject;
            UIEventListener.Get(button).onClick = OnClickTenD;

            lVip = transform.FindChild("Vip").gameObject;
            vInfo = lVip.transform.FindChild("detail/info").gameObject;
            vInfo.transform.localPosition = Vector3.zero;
            button = vInfo.transform.FindChild("ShowVip").gameObject;
            UIEventListener.Get(button).onClick = OnClickShow;
            button = vInfo.transform.FindChild("Back").gameObject;
            UIEventListener.Get(button).onClick = OnClickBack;
            // This panel has a single buy button bound directly under the info node, not under a
            // "one" child like the gold and diamond panels.
            button = vInfo.transform.FindChild("BuyOneVip").gameObject;
            UIEventListener.Get(button).onClick = OnClickOneV;

            buyObj = transform.FindChild("BuyInfo").gameObject;
            // Result panel stays hidden until BuyItem sends a request.
            buyObj.SetActive(false);
            meshTexture = buyObj.transform.FindChild("TowerEffect/Model").GetComponent<UITexture>();
            towerEffect = buyObj.transform.FindChild("TowerEffect").gameObject;
            buyEffect = buyObj.transform.FindChild("BuyEffect").gameObject;

            var go = buyObj.transform.FindChild("Items").gameObject;
            // Template slot for result items; single results use it directly, and ShowItems and
            // FixedUpdate clone it for multi-item results.
            buyItem = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(go, Vector3.zero, 1f, true, false, false);
            buyItem.ShowName = true;
            // The name "ItemSlot" lets BuyItem's cleanup loop keep this template when it destroys
            // cloned slots.
            buyItem.gameObject.name = "ItemSlot";
            buyItem.gameObject.SetActive(false);

            buyOne = buyObj.transform.FindChild("one").gameObject;
            buyOne.SetActive(false);
            // Repeat buttons in the result panel; they reuse the currency and config from the
            // previous purchase.
            UIEventListener.Get(buyOne.transform.FindChild("Buy").gameObject).onClick = OnClickOne;
            buyTen = buyObj.transform.FindChild("ten").gameObject;
            buyTen.SetActive(false);
            UIEventListener.Get(buyTen.transform.FindChild("Buy").gameObject).onClick = OnClickTen;
            buyHundred = buyObj.transform.FindChild("hundred").gameObject;
            buyHundred.SetActive(false);
            UIEventListener.Get(buyHundred.transform.FindChild("Buy").gameObject).onClick = OnClickHundred;
            buySure = buyObj.transform.FindChild("Sure").gameObject;
            // OK button closes the result panel.
            UIEventListener.Get(buySure).onClick = OnClickSure;
        }

        /// <summary>
        /// Clears the static Instance and releases the current chest model; the cached models are
        /// released in OnClose.
        /// </summary>
        private void OnDestroy()
        {
            Instance = null;
            if (boxMesh != null)
            {
                boxMesh.Reset();
            }
        }

        public override FormType GetFormType()
        {
            return FormType.FORM_TYPE_LOTTERY;
        }

        protected override void OnOpen()
        {
            // Registers OnClickClose as this form's shortcut/back callback with the form manager.
            MonoSingleton<FormManager>.Instance().PushShortcut(this.gameObject, new RetrunCallBack(this.OnClickClose), false, true);
            this.lGold.SetActive(true);
            this.lDiamonds.SetActive(true);
            this.buyEffect.SetActive(false);
            this.towerEffect.SetActive(false);
            this.sType = string.Empty;
            // Places the panels: the first branch shows the third panel and puts the three at x
            // -338, 0 and 338, and the other hides it and puts the remaining two at x -200 and
            // 200.
            int vipLimit = 10;
            if (11 > vipLimit)
            {
                this.lVip.SetActive(true);
                this.lVip.transform.localPosition = new Vector3(338f, -28f, 0f);
                this.lDiamonds.transform.localPosition = new Vector3(0f, -28f, 0f);
                this.lGold.transform.localPosition = new Vector3(-338f, -28f, 0f);
            }
            else
            {
                this.lVip.SetActive(false);
                this.lDiamonds.transform.localPosition = new Vector3(200f, -28f, 0f);
                this.lGold.transform.localPosition = new Vector3(-200f, -28f, 0f);
            }
            // The chest effect holder is hidden here and shown only while WaitEffect plays the
            // animation.
            boxLayer.transform.GetChild(0).gameObject.SetActive(false);
            SingletonObj<UIEffectTool>.Get().ShowEffectHandle("effect_baoxiang", boxLayer.transform.GetChild(0), 1f);
            // Any player attribute change calls RefreshLotteryInfo(null) to recolor prices against
            // the new balances; OnClose removes this handler.
            Singleton<PlayerGameInfo>.Instance().onAttrDataChanged += OnPlayerAttrChanged;

            string name;
            // Loads each chest model not already cached. Loading goes through a callback, so an
            // entry can be in the dictionary before its mesh has been set by LoadBoxMesh.
            foreach (var meshname in boxMeshNames)
            {
                name = meshname;
                if (boxMeshs.ContainsKey(name))
                {
                    continue;
                }
                this.boxMesh = new MeshToUIInfo();
                this.boxMesh.Reset();
                this.boxMesh.meshName = name;
                // Position, rotation and scale of the model in the UI view; every chest uses the
                // same placement.
                this.boxMesh.postion = new Vector3(0f, -0.2f, -1f);
                this.boxMesh.rotation = Quaternion.Euler(new Vector3(0f, -160f, 0f));
                this.boxMesh.scale = Vector3.one * 0.01f;
                Util.LoadMesh(this.boxMesh, new System.Action<ResMeshObj, MeshToUIInfo>(this.LoadBoxMesh));
                boxMeshsAdd(name, this.boxMesh);
            }
            // Makes the first chest the default until GetCurrentBoxMesh picks one for a purchase.
            boxMeshs.TryGetValue(boxMeshNames[0], out this.boxMesh);

            // Ends any running tutorial and triggers tutorial step 5 for this form type.
            MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
            MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(5, (int)this.GetFormType(), 0);
        }

        /// <summary>
        /// Adds a model to the cache and ignores null names or models; Dictionary.Add throws on a
        /// duplicate key, but OnOpen checks ContainsKey before calling it.
        /// </summary>
        private  void boxMeshsAdd(string meshname, MeshToUIInfo boxmesh)
        {
            if (meshname != null && null != boxmesh)
                boxMeshs.Add(meshname, boxmesh);
        }

        /// <summary>
        /// Load callback: does nothing when the mesh failed to load, otherwise attaches it to the
        /// info, moves its object to the UI layer, detaches it from its parent and hides it until
        /// WaitEffect shows it.
        /// </summary>
        private void LoadBoxMesh(ResMeshObj mesh, MeshToUIInfo info)
        {
            if (null == mesh)
            {
                return;
            }
            info.SetMesh(mesh);
            Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("UILayer"));
            mesh._obj.transform.parent = null;
            info.SetActive(false);
        }

        /// <summary>
        /// Ignores which attribute changed; passing null skips the config update and only recolors
        /// the price labels.
        /// </summary>
        private void OnPlayerAttrChanged(CSAttribute type)
        {
            this.RefreshLotteryInfo(null);
        }

        /// <summary>
        /// Undoes OnOpen: removes the attribute handler, clears the shared UI model and resets
        /// every cached chest, then empties the cache so the next OnOpen reloads them.
        /// </summary>
        protected override void OnClose()
        {
            Singleton<PlayerGameInfo>.Instance().onAttrDataChanged -= OnPlayerAttrChanged;
            SingleObj<UIModelMgr>.Inst.ClearSingleModel();
            if (this.boxMesh != null)
            {
                this.boxMesh.Reset();
            }
            foreach (var mesh in boxMeshs)
            {
                if (null != mesh.Value)
                {
                    mesh.Value.Reset();
                }
                else
                {
                    ssLogger.LogError("mesh alery destroyed");
                }
            }
            boxMeshs.Clear();
        }

        /// <summary>
        /// Requests all draw configs; it returns without sending when there is no login OpenID, and
        /// the response goes to OnLotteryInfo.
        /// </summary>
        public void ShowLotteryInfo()
        {
            if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID)) return;
            CSPKG msgBdy = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_ASK_LOTTERY_INFO_REQ);
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msgBdy, OnLotteryInfo, false);
        }

        /// <summary>
        /// Handles the config reply: each of the first bCnt entries is passed to
        /// RefreshLotteryInfo, and a null message changes nothing.
        /// </summary>
        private void OnLotteryInfo(CSMsgResult result, PkgCS.CSPKG msg)
        {
            if (msg != null)
            {
                PkgCS.CSAskLotteryInfoRes res = msg.stBody.stCSAskLotteryInfoRes;
                for (int i = 0; i < res.bCnt; i++)
                {
                    RefreshLotteryInfo(res.astLotteryInfo[i]);
                }
            }
        }

        /// <summary>
        /// Colors a price red when the player's balance of that currency is below the config price,
        /// and white otherwise. A null config or a currency other than gold or diamond gives white.
        /// Example: price 300 with 250 diamonds gives red, and with 300 diamonds gives white.
        /// </summary>
        private static Color GetMoneyColor(RESINFO.LotteryConfig config, PkgCS.ITEM_TYPE iType)
        {
            if (config == null)
            {
                return Color.white;
            }

            switch (iType)
            {
                case PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND:
                    return Singleton<PlayerGameInfo>.Instance().Diamond.Value < config.dwPrice ? Color.red : Color.white;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    return Singleton<PlayerGameInfo>.Instance().Money.Value < config.dwPrice ? Color.red : Color.white;
            }

            return Color.white;
        }

        /// <summary>
        /// Stores one server entry and updates its panel, then recolors every price label from the
        /// stored configs. With null, or an entry whose dwResID has no config, only the recoloring
        /// runs, which is how balance changes refresh the colors.
        /// </summary>
        private void RefreshLotteryInfo(PkgCS.CSLotteryInfo lInfo)
        {
            RESINFO.LotteryConfig lConfig = null;
            if (lInfo != null)
            {
                lConfig = SingleObj<LotteryMgr>.Inst.GetLotteryConfig(lInfo.dwResID);
            }
            if (lConfig != null)
            {
                // Sorts by draw type and currency; the branch decides both the lConfigs slot and
                // which panel's labels are written.
                switch (lInfo.bLotteryType)
                {
                    case (byte)PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE:
                        if (lInfo.bMoneyType == (byte)PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN)
                        {
                            this.lConfigs[0] = lConfig;
                            // The gold instruction text goes through the language table before it
                            // is shown.
                            gInfo.transform.FindChild("Tips").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(lConfig.szInstruction));
                            gInfo.transform.FindChild("Num").GetComponent<UILabel>().text = lConfig.dwPrice.ToString();
                            gInfo.transform.FindChild("one/Num").GetComponent<UILabel>().text = lConfig.dwPrice.ToString();
                            goldTime = lInfo.iNextFreeTime;
                            goldTimes = lInfo.iRemainTimes;
                            // Publishes the free-draw moment as an absolute server time: current
                            // server seconds plus the remaining seconds. The (ulong) cast turns a
                            // negative iNextFreeTime into a very large number.
                            LotteryInfo.NextFreeGoldLotteryTime = (HeartBeat.Instance.CurrentServerSec + (ulong)lInfo.iNextFreeTime);
                            LotteryInfo.GoldLotteryFreeChance = goldTimes;
                            goldMax = lConfig.wFreeTimes;
                            // Free gold draw: free draws must remain and the timer must be at or
                            // below zero, and a negative timer means no free draw. Example: 3 left
                            // and timer 0 gives free; 3 left and timer 120 gives paid; timer -1
                            // gives paid.
                            if (goldTimes > 0 && goldTime < 1) bGoldFree = true; else bGoldFree = false;
                            if (goldTime < 0) bGoldFree = false;
                            // A free draw hides the price labels and shows the free markers; a
                            // paid one does the opposite.
                            if (bGoldFree)
                            {
                                gInfo.transform.FindChild("Num").gameObject.SetActive(false);
                                gInfo.transform.FindChild("one/Num").gameObject.SetActive(false);
                                gInfo.transform.FindChild("FreeTop").gameObject.SetActive(true);
                                gInfo.transform.FindChild("FreeBottom").gameObject.SetActive(true);
                            }
                            else
                            {
                                gInfo.transform.FindChild("Num").gameObject.SetActive(true);
                                gInfo.transform.FindChild("one/Num").gameObject.SetActive(true);
                                gInfo.transform.FindChild("FreeTop").gameObject.SetActive(false);
                                gInfo.transform.FindChild("FreeBottom").gameObject.SetActive(false);
                            }
                            // Both the panel and its single-draw sub-panel show the same
                            // free-count or countdown text.
                            gInfo.transform.FindChild("Times").GetComponent<UILabel>().text = (GetAvailableFreeCount(goldTimes, goldTime, goldMax));
                            gInfo.transform.FindChild("one/Times").GetComponent<UILabel>().text = (GetAvailableFreeCount(goldTimes, goldTime, goldMax));
                        }
                        else if (lInfo.bMoneyType == (byte)PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND)
                        {
                            this.lConfigs[1] = lConfig;
                            dInfo.transform.FindChild("Tips").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(lConfig.szInstruction);
                            dInfo.transform.FindChild("Num").GetComponent<UILabel>().text = lConfig.dwPrice.ToString();
                            dInfo.transform.FindChild("one/Num").GetComponent<UILabel>().text = lConfig.dwPrice.ToString();
                            diamondsTime = lInfo.iNextFreeTime;
                            LotteryInfo.NextFreeDiamondLotteryTime = (HeartBeat.Instance.CurrentServerSec + (ulong)lInfo.iNextFreeTime);
                            // Diamond single draws are free once the timer is at or below zero,
                            // unless it is negative; the number of remaining draws is not checked.
                            if (diamondsTime < 1) bDiamondsFree = true; else bDiamondsFree = false;
                            if (diamondsTime < 0) bDiamondsFree = false;
                            if (bDiamondsFree)
                            {
                                dInfo.transform.FindChild("Num").gameObject.SetActive(false);
                                dInfo.transform.FindChild("one/Num").gameObject.SetActive(false);
                                dInfo.transform.FindChild("FreeTop").gameObject.SetActive(true);
                                dInfo.transform.FindChild("FreeBottom").gameObject.SetActive(true);
                                // While the draw is free the diamond timer label is hidden.
                                dInfo.transform.FindChild("Times").gameObject.SetActive(false);
                            }
                            else
                            {
                                dInfo.transform.FindChild("Num").gameObject.SetActive(true);
                                dInfo.transform.FindChild("one/Num").gameObject.SetActive(true);
                                dInfo.transform.FindChild("FreeTop").gameObject.SetActive(false);
                                dInfo.transform.FindChild("FreeBottom").gameObject.SetActive(false);
                                dInfo.transform.FindChild("Times").gameObject.SetActive(true);
                            }
                            // The diamond free text is always built with count 1 and max 1, so a
                            // free draw shows 1/1.
                            dInfo.transform.FindChild("Times").GetComponent<UILabel>().text = (GetAvailableFreeCount(1, diamondsTime, 1));
                            dInfo.transform.FindChild("one/Times").GetComponent<UILabel>().text = (GetAvailableFreeCount(1, diamondsTime, 1));
                        }
                        break;
                    case (byte)PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_CONTINUE:
                        if (lInfo.bMoneyType == (byte)PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN)
                        {
                            // Ten-draw configs only update the "ten" sub-panel's tip and price.
                            this.lConfigs[2] = lConfig;
                            gInfo.transform.FindChild("ten/Tips").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(lConfig.szInstruction);
                            gInfo.transform.FindChild("ten/Num").GetComponent<UILabel>().text = lConfig.dwPrice.ToString();
                        }
                        else if (lInfo.bMoneyType == (byte)PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND)
                        {
                            this.lConfigs[3] = lConfig;
                            dInfo.transform.FindChild("ten/Tips").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(lConfig.szInstruction);
                            dInfo.transform.FindChild("ten/Num").GetComponent<UILabel>().text = lConfig.dwPrice.ToString();
                        }
                        break;
                    // SOULMANY only stores its config; OnLotteryItems shows its price on the
                    // hundred button of a gold result.
                    case (byte)PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SOULMANY:
                        this.lConfigs[4] = lConfig;
                        break;
                    // SOULBOX fills the third panel's price, tip and hero sprites.
                    case (byte)PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SOULBOX:
                        this.lConfigs[6] = lConfig;
                        vInfo.transform.FindChild("Num").GetComponent<UILabel>().text = lConfig.dwPrice.ToString();
                        vInfo.transform.FindChild("one/Num").GetComponent<UILabel>().text = lConfig.dwPrice.ToString();
                        vInfo.transform.FindChild("Tips").GetComponent<UILabel>().text = StringUtility.UTF8BytesToString(lConfig.szInstruction);
                        // The first hero goes on the two main sprites, and the rest fill the
                        // "heros" slots in order, with blank sprite names once the list runs out.
                        // Example: with 3 heroes and 4 slots, the slots get hero 1, hero 2, "" and
                        // "".
                        var heroList = SingleObj<LotteryMgr>.Inst.GetHeros(lConfig.dwID);
                        if (heroList.Count > 0)
                        {
                            vInfo.transform.FindChild("one/hero").GetComponent<UISprite>().spriteName = heroList[0];
                            vInfo.transform.FindChild("hero").GetComponent<UISprite>().spriteName = heroList[0];
                            var heros = vInfo.transform.FindChild("heros");
                            for (int i = 0; i < heros.childCount; i++)
                            {
                                if (heroList.Count > (i + 1))
                                    heros.GetChild(i).GetComponent<UISprite>().spriteName = heroList[i + 1];
                                else
                                    heros.GetChild(i).GetComponent<UISprite>().spriteName = "";
                            }
                            heros = vInfo.transform.FindChild("ten/heros");
                            for (int i = 0; i < heros.childCount; i++)
                            {
                                if (heroList.Count > (i + 1))
                                    heros.GetChild(i).GetComponent<UISprite>().spriteName = heroList[i + 1];
                                else
                                    heros.GetChild(i).GetComponent<UISprite>().spriteName = "";
                            }
                        }
                        break;
                }
            }
            (gInfo.transform.FindChild("Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[0], PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN);
            (gInfo.transform.FindChild("one/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[0], PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN);
            (gInfo.transform.FindChild("ten/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[2], PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN);
            (dInfo.transform.FindChild("Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[1], PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND);
            (dInfo.transform.FindChild("one/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[1], PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND);
            (dInfo.transform.FindChild("ten/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[3], PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND);

            (vInfo.transform.FindChild("Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[6], PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND);
            (vInfo.transform.FindChild("one/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[6], PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND);

        }

        /// <summary>
        /// Ticks the free-draw countdowns each whole second and handles the escape key.
        /// </summary>
        protected override void Update()
        {
            fSecond += Time.deltaTime;
            if (fSecond >= 1f)
            {
                // Subtracting 1 rather than zeroing keeps the leftover fraction: 0.98 + 0.05 =
                // 1.03 ticks once and leaves 0.03. Only one tick happens per frame, even after a
                // long frame.
                fSecond--;
                // Only positive timers are lowered and redrawn; once a timer reaches 0 the label
                // keeps the last text built for it.
                if (goldTime > 0)
                {
                    goldTime--;
                    gInfo.transform.FindChild("Times").GetComponent<UILabel>().text = (GetAvailableFreeCount(goldTimes, goldTime, goldMax));
                    gInfo.transform.FindChild("one/Times").GetComponent<UILabel>().text = (GetAvailableFreeCount(goldTimes, goldTime, goldMax));
                }
                if (diamondsTime > 0)
                {
                    diamondsTime--;
                    dInfo.transform.FindChild("Times").GetComponent<UILabel>().text = (GetAvailableFreeCount(1, diamondsTime, 1));
                    dInfo.transform.FindChild("one/Times").GetComponent<UILabel>().text = (GetAvailableFreeCount(1, diamondsTime, 1));
                }
                
            }
            // Escape closes the form only when the form manager routes the key here and the chest
            // animation is not running.
            if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
            {
                if (this.formCanClose)
                {
                    this.OnClickClose(null);
                }
            }
        }

        /// <summary>
        /// Builds the free-draw label: an empty string for a negative timer, a used-up message when
        /// count &lt; 1, "count/max" when the timer is at or below zero, and otherwise the
        /// formatted remaining time followed by a suffix. Example: count 2, time 0, max 5 gives the
        /// free-count text followed by " 2/5".
        /// </summary>
        private string GetAvailableFreeCount(int count, int time, uint max)
        {
            string display = string.Empty;
            if (time < 0)
            {
                return display;
            }

            if (count < 1)
            {
                display = ResDataSingleton<MultiLangDataManager>
                    .Instance().GetLangString("免费次数已用完");
            }
            else
            {
                if (time < 1)
                {
                    display = ResDataSingleton<MultiLangDataManager>
                        .Instance().GetLangString("免费次数：") + " " + count + "/" + max;
                    // Building a free-count text also sets bGoldFree, whichever panel asked for
                    // the label.
                    bGoldFree = true;
                }
                else
                {
                    display = StringUtility.GetFormatTimeString(time)
                        + " " + ResDataSingleton<MultiLangDataManager>
                        .Instance().GetLangString("后免费");
                }
            }

            return display;
        }

        /// <summary>
        /// Slides the clicked button's panel up to show its purchase options. The button's parent
        /// is the panel, and its "item" child's first child is hidden while the panel is raised.
        /// </summary>
        private void OnClickShow(GameObject btn)
        {
            GameObject mainObj;
            mainObj = btn.transform.parent.gameObject;
            if(mainObj.transform.FindChild("item").childCount>0)
            {
                mainObj.transform.FindChild("item").GetChild(0).gameObject.SetActive(false);
            }
            // The hero effect exists only on the panel with a SOULBOX hero sprite, and it is shown
            // after the 0.3 s slide.
            var heroItem = mainObj.transform.FindChild("one/hero/effect");
            if (heroItem != null)
            {
                StartCoroutine(WaitShow(heroItem.gameObject));
            }
            // The tween is created on first use with a 0.3 s slide from the origin to y 415 and is
            // replayed afterwards; OnClickBack plays it in reverse.
            TweenPosition tp = mainObj.GetComponent<TweenPosition>();
            if (tp != null)
            {
                tp.PlayForward();
            }
            else
            {
                tp = mainObj.AddComponent<TweenPosition>();
                tp.duration = 0.3f;
                tp.from = Vector3.zero;
                tp.to = new Vector3(0f, 415, 0f);
                tp.enabled = true;
                tp.PlayForward();
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            // Tutorial step 7 is triggered once the slide has finished.
            StartCoroutine(WaitTriggerTutorial(tp.duration));
        }

        /// <summary>
        /// Shows the object after 0.3 s, the length of the panel slide; it does nothing if the
        /// object was destroyed in the meantime.
        /// </summary>
        IEnumerator WaitShow(GameObject obj)
        {
            yield return new WaitForSeconds(0.3f);

            if (obj != null)
            {
                obj.SetActive(true);
            }
        }

        IEnumerator WaitTriggerTutorial(float duration)
        {
            yield return new WaitForSeconds(duration);

            MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
            MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(7, (int)this.GetFormType(), 0);
        }

        /// <summary>
        /// Reverses OnClickShow: the "item" child comes back after the slide, the hero effect is
        /// hidden, and the panel tween plays backwards. Without an earlier Show there is no tween,
        /// so nothing moves.
        /// </summary>
        private void OnClickBack(GameObject btn)
        {
            GameObject mainObj;
            mainObj = btn.transform.parent.gameObject;        
              if (mainObj.transform.FindChild("item").childCount>0)
            {
                StartCoroutine(WaitShow(mainObj.transform.FindChild("item").GetChild(0).gameObject));
            }
            if(mainObj.transform.FindChild("one/hero/effect"))
            mainObj.transform.FindChild("one/hero/effect").gameObject.SetActive(false);
            TweenPosition tp = mainObj.GetComponent<TweenPosition>();
            if (tp != null)
            {
                tp.enabled = true;
                tp.PlayReverse();
            }
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        }

        /// <summary>
        /// Ends any tutorial, closes this form, and pushes MainForm again when the main form is on
        /// top.
        /// </summary>
        private void OnClickClose(GameObject btn)
        {
            MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
            Form.SafeClose(FormType.FORM_TYPE_LOTTERY);

            if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_MAIN))
            {
                MonoSingleton<FormManager>.Instance().PushForm("MainForm", true);
            }
        }

        /// <summary>
        /// Third panel's buy button: a single SOULBOX draw paid in diamonds, using the config in
        /// slot 6.
        /// </summary>
        private void OnClickOneV(GameObject btn)
        {
            buyNum = 1;
            sType = "珍宝";
            // Clearing the diamond free flag makes BuyItem always check the diamond balance for
            // this draw.
            bDiamondsFree = false;
            lastLtype = lotteryType = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SOULBOX;
            costType = PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND;
            lConfig = lConfigs[6];
            BuyItem();
        }

        /// <summary>
        /// Repeat-one button in the result panel. costType and lConfig are left as the previous
        /// purchase set them, and only the draw type is reset.
        /// </summary>
        private void OnClickOne(GameObject btn)
        {
            buyNum = 1;
            if (lastLtype == PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SOULBOX)
                lotteryType = lastLtype;
            else
                lotteryType = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE;
            BuyItem();
        }

        /// <summary>
        /// Repeat-ten button: picks the ten-draw config for the current currency, slot 2 for gold
        /// or 3 for diamond.
        /// </summary>
        private void OnClickTen(GameObject btn)
        {
            buyNum = 10;
            lastLtype = lotteryType = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_CONTINUE;
            if (costType == PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN)
                lConfig = lConfigs[2];
            else if (costType == PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND)
                lConfig = lConfigs[3];
            BuyItem();
        }

        /// <summary>
        /// Hundred button, shown only after gold multi-draws: a SOULMANY draw using slot 4, with
        /// costType left as set.
        /// </summary>
        private void OnClickHundred(GameObject btn)
        {
            bGoldFree = false;
            buyNum = 100;
            lastLtype = lotteryType = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SOULMANY;
            lConfig = lConfigs[4];
            BuyItem();
        }

        /// <summary>
        /// Gold single draw, free only when the countdown is exactly 0.
        /// </summary>
        private void OnClickOneG(GameObject btn)
        {
            if (goldTime == 0) bGoldFree = true;
            else bGoldFree = false;
            sType = "木匣";
            lastLtype = lotteryType = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE;
            costType = PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN;
            lConfig = lConfigs[0];
            buyNum = 1;
            BuyItem();
        }

        /// <summary>
        /// Gold ten draw, never free.
        /// </summary>
        private void OnClickTenG(GameObject btn)
        {
            bGoldFree = false;
            sType = "木匣";
            lastLtype = lotteryType = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_CONTINUE;
            costType = PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN;
            lConfig = lConfigs[2];
            buyNum = 10;
            BuyItem();
        }

        /// <summary>
        /// Diamond single draw, free only when the countdown is exactly 0.
        /// </summary>
        private void OnClickOneD(GameObject btn)
        {
            if (diamondsTime == 0) bDiamondsFree = true;
            else bDiamondsFree = false;
            sType = "宝箱";
            lastLtype = lotteryType = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE;
            costType = PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND;
            lConfig = lConfigs[1];
            buyNum = 1;
            BuyItem();
        }

        /// <summary>
        /// Diamond ten draw, never free.
        /// </summary>
        private void OnClickTenD(GameObject btn)
        {
            bDiamondsFree = false;
            sType = "宝箱";
            lastLtype = lotteryType = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_CONTINUE;
            costType = PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND;
            lConfig = lConfigs[3];
            buyNum = 10;
            BuyItem();
        }

        /// <summary>
        /// Sends the prepared draw after a balance check. It needs a login OpenID and a config, and
        /// a pending free draw of the matching currency skips the price check. Example: a price of
        /// 300 diamonds with 200 held and no free draw shows the not-enough-currency message
        /// instead.
        /// </summary>
        private void BuyItem()
        {
            if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID)) return;
            if (lConfig == null) return;
            bool bHave = true;
            if (costType == PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND)
            {
                if (lConfig.dwPrice > Singleton<PlayerGameInfo>.Instance().Diamond.Value && !bDiamondsFree) bHave = false;
            }
            else if (costType == PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN)
            {
                if (lConfig.dwPrice > Singleton<PlayerGameInfo>.Instance().Money.Value && !bGoldFree) bHave = false;
            }

            if (bHave)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
                // Destroys cloned result slots from the last draw, keeping child 0 and the
                // "ItemSlot" template. Unity's Destroy takes effect at the end of the frame, so
                // childCount and the indices stay fixed during the loop.
                for (int i = 1; i < buyItem.transform.parent.childCount; i++)
                {
                    if (buyItem.transform.parent.GetChild(i).name != "ItemSlot")
                        Destroy(buyItem.transform.parent.GetChild(i).gameObject);
                }
                CSPKG msgBdy = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_LOTTERY_REQ);
                CSLotteryReq req = msgBdy.stBody.stCSLotteryReq;
                req.bLotteryType = (byte)lotteryType;
                req.bMoneyType = (byte)costType;
                req.dwResID = lConfig.dwID;
                // The waiting send routes the reply to OnLotteryItems.
                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msgBdy, new CSMsgDelegate(OnLotteryItems));
                // Opens the result panel with every button hidden; WaitEffect shows the buttons
                // once the animation ends.
                buyItem.gameObject.SetActive(false);
                buyObj.SetActive(true);
                buySure.SetActive(false);
                buyOne.SetActive(false);
                buyTen.SetActive(false);
                buyHundred.SetActive(false);
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足!"), null);
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            }
        }

        /// <summary>
        /// Handles the draw reply: it updates panel state from the returned lottery info and sets
        /// up the repeat buttons, the tip and the scroll area before the animation starts.
        /// </summary>
        private void OnLotteryItems(CSMsgResult result, PkgCS.CSPKG msg)
        {
            // A null message or a nonzero iRet closes the result panel and does not start the
            // animation.
            if (msg == null)
            {
                buyObj.SetActive(false);
                return;
            }
            CSLotteryRes res = msg.stBody.stCSLotteryRes;
            if (res.iRet != 0)
            {
                buyObj.SetActive(false);
                return;
            }
            MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
            // The reply carries the updated lottery entry, so timers and free flags are refreshed
            // the same way as for a config reply.
            RefreshLotteryInfo(res.stLotteryInfo);
            string money = "interface_054";         //元宝
            // Repeat-button prices come from the stored configs for the purchase currency; only
            // gold fills the hundred button, using the SOULMANY config.
            if (costType == PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN)
            {
                money = "interface_054";            //元宝
                buyObj.transform.FindChild("one/Num").GetComponent<UILabel>().text = lConfigs[0].dwPrice.ToString();
                buyObj.transform.FindChild("ten/Num").GetComponent<UILabel>().text = lConfigs[2].dwPrice.ToString();
                buyObj.transform.FindChild("hundred/Num").GetComponent<UILabel>().text = lConfigs[4].dwPrice.ToString();
                (buyObj.transform.FindChild("one/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[0], PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN);
                (buyObj.transform.FindChild("ten/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[2], PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN);
                (buyObj.transform.FindChild("hundred/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[4], PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN);
            }
            else if (costType == PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND)
            {
                money = "interface_053";            //钻石
                buyObj.transform.FindChild("one/Num").GetComponent<UILabel>().text = lConfigs[1].dwPrice.ToString();
                buyObj.transform.FindChild("ten/Num").GetComponent<UILabel>().text = lConfigs[3].dwPrice.ToString();
                (buyObj.transform.FindChild("one/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[1], PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND);
                (buyObj.transform.FindChild("ten/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[3], PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND);
            }

            // After a SOULBOX purchase the repeat-one button shows the SOULBOX price instead.
            if (lotteryType == PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SOULBOX)
            {
                buyObj.transform.FindChild("one/Num").GetComponent<UILabel>().text = lConfigs[6].dwPrice.ToString();
                (buyObj.transform.FindChild("one/Num").GetComponent<UILabel>()).color = GetMoneyColor(lConfigs[6], PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND);
            }

            // All three buttons show the same currency icon; the gold and diamond branches choose
            // the sprite name.
            buyObj.transform.FindChild("one/Icon").GetComponent<UISprite>().spriteName = money;
            buyObj.transform.FindChild("ten/Icon").GetComponent<UISprite>().spriteName = money;
            buyObj.transform.FindChild("hundred/Icon").GetComponent<UISprite>().spriteName = money;
            // Tip text is built from a language template with the draw count and the item label of
            // the purchase.
            buyObj.transform.FindChild("Tips").GetComponent<UILabel>().text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("成功购买{0}个{1}"), buyNum, sType);

            // Resets the result scroll area to its start position; the SpringPanel targets the
            // same point so it does not pull the panel elsewhere.
            UIPanel panel = buyItem.transform.parent.GetComponent<UIPanel>();
            panel.clipOffset = Vector2.zero;
            panel.transform.localPosition = new Vector3(0f, -30f, 0f);
            SpringPanel sp = buyItem.transform.parent.GetComponent<SpringPanel>();
            if (sp == null)
                sp = buyItem.transform.parent.gameObject.AddComponent<SpringPanel>();
            UIScrollView sv = buyItem.transform.parent.GetComponent<UIScrollView>();
            // Scrolling is enabled only for more than 10 items, which is more than the two rows of
            // five fit.
            if (res.iCnt > 10)
                sv.enabled = true;
            else
                sv.enabled = false;
            sp.target = new Vector3(0f, -30f, 0f);
            StartCoroutine(WaitEffect(res));
        }

        /// <summary>
        /// Plays the chest animation, then lays out the awards. Escape is blocked for the 3.7 s
        /// animation, and the effect layer is hidden 0.5 s after the awards appear.
        /// </summary>
        IEnumerator WaitEffect(CSLotteryRes res)
        {
            // The chest model follows the purchase: gold, diamond or SOULBOX.
            boxMesh = GetCurrentBoxMesh();
            boxMesh.SetActive(true);
            boxLayer.transform.GetChild(0).gameObject.SetActive(true);
            // The "rotation" clip plays only if the model has it; the sound plays whenever an
            // Animation component exists.
            Animation animation = boxMesh.mesh._obj.GetComponentInChildren<Animation>();
            if (animation != null)
            {
                if (animation.GetClip("rotation") != null)
                    animation.Play("rotation", PlayMode.StopAll);

                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_chest02");
            }
            formCanClose = false;
            yield return new WaitForSeconds(3.7f);
            formCanClose = true;
            if (buyNum == 1)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_chest03");
            }
            boxMesh.SetActive(false);
            buyItem.gameObject.SetActive(false);
            towerInfo = null;
            itemList = null;
            bShow = false;
            // A fresh list holds the first iCnt awards from the response, for ShowItems or
            // FixedUpdate.
            itemList = new List<PkgCS.AwardItem>();
            for (int i = 0; i < res.iCnt; i++)
                itemList.Add(res.astItems[i]);
            // Exactly 10 awards use the staggered reveal in FixedUpdate, which also shows the
            // buttons when it ends. Any other count is shown at once below.
            if (res.iCnt == 10)
            {
                showIndex = 0;
                showCount = 0;
                bShow = true;
            }
            else
            {
                buySure.SetActive(true);
                buySure.transform.localPosition = new Vector3(162f, -250f);
                // Follow-up buttons: OK at x 162 and, for multi-draws, repeat-ten at -162. For
                // gold, the hundred button is also shown and repeat-ten moves to 60 and OK to 350;
                // single draws show repeat-one.
                if (buyNum > 1)
                {
                    buyTen.SetActive(true);
                    buyTen.transform.localPosition = new Vector3(-162f, -250f);
                    if (costType == PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN)
                    {
                        buyHundred.SetActive(true);
                        buyTen.transform.localPosition = new Vector3(60f, -250f);
                        buySure.transform.localPosition = new Vector3(350f, -250f);
                    }
                }
                else
                    buyOne.SetActive(true);

                // A single award animates the template slot itself: it drops from y 140 to 70 in
                // 0.3 s and plays the shared clip.
                if (res.iCnt == 1)
                {
                    UIEquipmentSlot item = buyItem;
                    item.gameObject.SetActive(true);
                    item.transform.localPosition = new Vector3(0f, 140f, 0f);
                    AnimationClip clip = Resources.Load("UIAnimation/10lianchou", typeof(AnimationClip)) as AnimationClip;
                    Animation ani = item.GetComponent<Animation>();
                    if (ani == null)
                        ani = item.gameObject.AddComponent<Animation>();
                    ani.AddClip(clip, "10lianchou");
                    ani.clip = clip;
                    ani.Play();
                    TweenPosition tp = item.GetComponent<TweenPosition>();
                    if (tp == null) tp = item.gameObject.AddComponent<TweenPosition>();
                    tp.from = new Vector3(0f, 140f, 0f);
                    tp.to = new Vector3(0f, 70f, 0f);
                    tp.duration = 0.3f;
                    tp.delay = 0f;
                    tp.style = UITweener.Style.Once;
                    tp.PlayForward();
                    item.SetInfo((PkgCS.ITEM_TYPE)res.astItems[0].bType, res.astItems[0].dwId, res.astItems[0].dwNum);
                    // A tower card is looked up so WaitShowTower can open the summon screen.
                    if (res.astItems[0].bType == (byte)PkgCS.ITEM_TYPE.ITEM_TYPE_CARD_TOWER)
                    {
                        towerInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)res.astItems[0].dwId);
                    }
                }
                else
                    ShowItems();

                // Single tower awards open SummonTowerForm after a further 0.5 s delay.
                if (towerInfo != null)
                {
                    StartCoroutine(WaitShowTower());
                }
            }

            yield return new WaitForSeconds(0.5f);
            boxLayer.transform.GetChild(0).gameObject.SetActive(false);
            MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        }

        /// <summary>
        /// Picks the chest for the current purchase and falls back to the current boxMesh if its
        /// name is not cached. Example: a SOULBOX draw paid in diamonds first picks names[2], then
        /// the SOULBOX check replaces it with names[1].
        /// </summary>
        private MeshToUIInfo GetCurrentBoxMesh()
        {
            MeshToUIInfo mesh = boxMesh;
            switch (costType)
            {
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    if (boxMeshs.ContainsKey(boxMeshNames[0]))
                        boxMeshs.TryGetValue(boxMeshNames[0], out mesh);
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND:
                    if (boxMeshs.ContainsKey(boxMeshNames[2]))
                        boxMeshs.TryGetValue(boxMeshNames[2], out mesh);
                    break;
            }

            if (lotteryType == PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SOULBOX)
            {
                if (boxMeshs.ContainsKey(boxMeshNames[1]))
                    boxMeshs.TryGetValue(boxMeshNames[1], out mesh);
            }
            return mesh;
        }

        /// <summary>
        /// Lays out a multi-item result as a grid with tower cards first and the other items sorted
        /// by ItemColorCompare. Slots are five per row, 140 apart from x -281, and rows 170 apart
        /// from y 120. Example: index 7 gives column 2 and row 1, so x -1 and y -50.
        /// </summary>
        private void ShowItems()
        {
            List<PkgCS.AwardItem> item = new List<PkgCS.AwardItem>();
            List<ItemCell> list = new List<ItemCell>();
            ItemCell cell = null;
            Transform itemCheck = null;
            GameObject newItem = null;
            int index = 0;
            // Splits the awards: tower cards stay as award entries and the others become ItemCells
            // for sorting.
            foreach (var grade in itemList)
            {
                if (grade.bType == (byte)PkgCS.ITEM_TYPE.ITEM_TYPE_CARD_TOWER)
                    item.Add(grade);
                else
                {
                    cell = new ItemCell((ushort)grade.dwId, (ushort)grade.dwNum, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);
                    list.Add(cell);
                }
            }

            ItemColorCompare comppare = new ItemColorCompare();
            list.Sort(comppare);

            foreach (var p in item)
            {
                // If a child named after the item id already exists, only its count is updated;
                // otherwise the template is cloned and placed at the next grid index.
                itemCheck = buyItem.transform.parent.FindChild(p.dwId.ToString());
                if (itemCheck == null)
                {
                    newItem = Instantiate(buyItem.gameObject) as GameObject;
                    newItem.transform.parent = buyItem.transform.parent;
                    newItem.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    newItem.transform.localScale = Vector3.one;
                    newItem.transform.localPosition = new Vector3(index % 5 * 140 - 281, 120 - index / 5 * 170, 0f);
                    newItem.SetActive(true);
                    // Each clone is hooked to the template's scroll view so dragging a slot
                    // scrolls the grid, and a 100x100 collider is added when the clone has no drag
                    // script.
                    if (newItem.GetComponent<UIDragScrollView>() != null)
                    {
                        newItem.GetComponent<UIDragScrollView>().scrollView = buyItem.GetComponent<UIScrollView>();
                    }
                    else
                    {
                        newItem.AddComponent<BoxCollider>().size = new Vector3(100, 100, 0);
                        newItem.AddComponent<UIDragScrollView>().scrollView = buyItem.GetComponent<UIScrollView>();
                    }
                    // The clone's animation and tween are turned off so it stays at its grid
                    // position.
                    Animation anin = newItem.GetComponent<Animation>();
                    if (anin != null)
                        anin.enabled = false;
                    TweenPosition tp = newItem.GetComponent<TweenPosition>();
                    if (tp != null)
                        tp.enabled = false;
                    index++;
                }
                var slot = newItem.GetComponent<UIEquipmentSlot>();
                if (itemCheck != null)
                {
                    slot = itemCheck.GetComponent<UIEquipmentSlot>();
                    slot.SetItemNum(p.dwNum.ToString());
                }
                else
                {
                    slot.SetInfo((PkgCS.ITEM_TYPE)p.bType, p.dwId, p.dwNum);
                }
            }
            itemCheck = null;
            foreach (var p in list)
            {
                itemCheck = buyItem.transform.parent.FindChild(p.Index.ToString());
                if (itemCheck == null)
                {
                    newItem = GameObject.Instantiate(buyItem.gameObject) as GameObject;
                    newItem.transform.parent = buyItem.transform.parent;
                    newItem.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    newItem.transform.localScale = Vector3.one;
                    newItem.transform.localPosition = new Vector3(index % 5 * 140 - 281, 120 - index / 5 * 170, 0f);
                    newItem.SetActive(true);
                    if (newItem.GetComponent<UIDragScrollView>() != null)
                    {
                        newItem.GetComponent<UIDragScrollView>().scrollView = buyItem.GetComponent<UIScrollView>();
                    }
                    else
                    {
                        newItem.AddComponent<UIDragScrollView>().scrollView = buyItem.GetComponent<UIScrollView>();
                        newItem.AddComponent<BoxCollider>().size = new Vector3(100, 100, 0);
                    }
                    Animation anin = newItem.GetComponent<Animation>();
                    if (anin != null)
                        anin.enabled = false;
                    TweenPosition tp = newItem.GetComponent<TweenPosition>();
                    if (tp != null)
                        tp.enabled = false;
                    index++;
                }
                var slot = newItem.GetComponent<UIEquipmentSlot>();
                if (itemCheck != null)
                {
                    slot = itemCheck.GetComponent<UIEquipmentSlot>();
                    slot.SetItemNum(p.Count.ToString());
                }
                else
                {
                    slot.SetInfo(p.ItemType, p.Index, p.Count);
                }
            }
        }

        /// <summary>
        /// Opens the summon screen for a single tower award after 0.5 s, passing no callback
        /// because nothing is waiting to resume.
        /// </summary>
        IEnumerator WaitShowTower()
        {
            yield return new WaitForSeconds(0.5f);

            if (towerInfo != null)
            {
                towerEffect.SetActive(false);
                SingleObj<UIModelMgr>.Inst.ClearSingleModel();
                MonoSingleton<FormManager>.Instance().PushForm("SummonTowerForm", true);
                SummonTowerForm.Instance.ShowSummonResult(towerInfo, null);
            }
        }
        
        /// <summary>
        /// Callback from SummonTowerForm during the ten-item reveal: it clears the tower so it is
        /// not shown again and resumes the reveal.
        /// </summary>
        private void CallBack()
        {
            towerInfo = null;
            bShow = true;
        }

        /// <summary>
        /// Closes the result panel and triggers tutorial step 7.
        /// </summary>
        private void OnClickSure(GameObject btn)
        {
            this.buyObj.SetActive(false);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
            MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(7, (int)this.GetFormType(), 0);
        }

        /// <summary>
        /// Reveals the ten-item result one item every 11 fixed steps (about 0.22 s at a 0.02 s
        /// step). Each item is cloned at y 140 and tweened to its grid slot, and after the tenth
        /// item the next step shows the follow-up buttons and stops.
        /// </summary>
        private void FixedUpdate()
        {
            if (bShow)
            {
                showIndex++;
                if (showIndex > 10)
                {
                    showIndex = 0;
                    // showCount below 10 indexes itemList safely, because the reveal only starts
                    // when the response held exactly 10 awards.
                    if (itemList != null && showCount < 10)
                    {
                        lotteryItem = Instantiate(buyItem.gameObject) as GameObject;
                        lotteryItem.transform.parent = buyItem.transform.parent;
                        lotteryItem.transform.localRotation = Quaternion.Euler(Vector3.zero);
                        lotteryItem.transform.localScale = Vector3.one;
                        lotteryItem.transform.localPosition = new Vector3(0f, 140f, 0f);
                        lotteryItem.SetActive(true);
                        UIEquipmentSlot slot = lotteryItem.GetComponent<UIEquipmentSlot>();
                        slot.SetInfo((PkgCS.ITEM_TYPE)itemList[showCount].bType, itemList[showCount].dwId, itemList[showCount].dwNum);

                        if (itemList[showCount].bType == (byte)PkgCS.ITEM_TYPE.ITEM_TYPE_CARD_TOWER)
                        {
                            towerInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)itemList[showCount].dwId);
                        }

                        AnimationClip clip = Resources.Load("UIAnimation/10lianchou", typeof(AnimationClip)) as AnimationClip;
                        Animation ani = lotteryItem.GetComponent<Animation>();
                        if (ani == null)
                            ani = lotteryItem.AddComponent<Animation>();
                        ani.AddClip(clip, "10lianchou");
                        ani.clip = clip;
                        ani.Play();
                        TweenPosition tp = lotteryItem.GetComponent<TweenPosition>();
                        if (tp == null)
                            tp = lotteryItem.AddComponent<TweenPosition>();
                        tp.from = new Vector3(0f, 140f, 0f);
                        tp.to = new Vector3(showCount % 5 * 140 - 281, 120 - showCount / 5 * 170, 0f);
                        tp.duration = 0.3f;
                        tp.delay = 0f;
                        tp.style = UITweener.Style.Once;
                        tp.PlayForward();
                        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_item");
                    }
                    else
                    {
                        bShow = false;
                        buySure.SetActive(true);
                        buySure.transform.localPosition = new Vector3(162f, -250f);
                        if (buyNum > 1)
                        {
                            buyTen.SetActive(true);
                            buyTen.transform.localPosition = new Vector3(-162f, -250f);
                            if (costType == PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN)
                            {
                                buyHundred.SetActive(true);
                                buyTen.transform.localPosition = new Vector3(60f, -250f);
                                buySure.transform.localPosition = new Vector3(350f, -250f);
                            }
                        }
                        else
                            buyOne.SetActive(true);
                    }
                    // showCount also rises on the finishing step, so the item branch is not
                    // entered again.
                    showCount++;

                    // A tower card pauses the reveal and opens SummonTowerForm, and CallBack
                    // resumes it when that form is done.
                    if (towerInfo != null)
                    {
                        bShow = false;
                        MonoSingleton<FormManager>.Instance().PushForm("SummonTowerForm", true);
                        SummonTowerForm.Instance.ShowSummonResult(this.towerInfo, new DoneCallBack(this.CallBack));
                    }
                }
            }
        }

    }
}
