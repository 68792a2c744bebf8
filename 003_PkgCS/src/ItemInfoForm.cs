/*
 * Shows the details of one equipment item and routes the actions taken on it. Awake caches the
 * child widgets and wires the click handlers. ShowEquipInfo stores the EquipData and builds an
 * ItemCell, and ShowItemInfo fills the labels and picks which buttons appear from the ItemInfoFrom
 * value. The enchant and compose buttons slide the info panel left and push ItemEctForm or
 * ItemComposeForm on top, and those forms call back through the static Instance via OnComposed,
 * OnComposeReturn and OnEnchanted. Equipping sends CS_EQUIPMENT_EQUIP_REQ and, on reply, refreshes
 * TowerDetailForm, while a row of stars shows the enchant level and PlayStartFx reveals newly
 * gained stars one by one.
 */
using UnityEngine;
using System.Collections;
using Assets.Scripts.Common;
using LuaFramework;

public class ItemInfoForm : Form
{
    #region variables

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so other forms see null through Instance once this
    /// form is destroyed.
    /// </summary>
    private static ItemInfoForm mInstance = null;

    private GameObject btn_Back = null;
    private GameObject objInfo = null;
    private GameObject btn_Puton = null;
    private GameObject btn_Sure = null;
    private GameObject btn_Compose = null;
    private GameObject btn_Sale = null;
    private GameObject btn_Use = null;
    private GameObject btn_Enchant = null;
    private GameObject bgBox = null;
    private GameObject ectEffect = null;
  
    private UILabel itemName = null;
    private UISprite itemFrame = null;
    private UISprite itemIcon = null;
    private UISprite itemMark = null;
    private UILabel itemAttrK = null;
    private UILabel itemAttrV = null;
    private UILabel itemDesc = null;
    private UILabel itemCount = null;
    private UILabel useLevel = null;
    private UILabel itemTips = null;
    private UILabel itemWear = null;
    private GameObject infoStar = null;
    private GameObject startFx; 

    /// <summary>
    /// The item on display, set by ShowItemInfo; later handlers read its Level, Index and config,
    /// so they assume ShowItemInfo has already run.
    /// </summary>
    private ItemCell mItemCell = null;
    /// <summary>
    /// Rest position of the info panel (always Vector3.zero here); it is the target when sliding
    /// back and is restored in OnClose.
    /// </summary>
    private Vector3 starPos = Vector3.zero;
    /// <summary>
    /// Last EquipData given to ShowEquipInfo; ShowItemInfo reads eTowerId from it, and OnComposed
    /// switches its eInfoFrom so OnClickPuton will send an equip request.
    /// </summary>
    private EquipData eData = null;
    [HideInInspector]
    public uint oldLevel = 0;
    /// <summary>
    /// Becomes true in OnComposed and is reset in OnOpen; OnClose uses it to decide whether
    /// TowerDetailForm must refresh its equipment.
    /// </summary>
    private bool bComposed = false;

    private UIScrollView attrScorllView = null;

    public static ItemInfoForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    #endregion

    #region override


    void Awake()
    {
        mInstance = this;
        // Each widget is found by child path, so renaming a child in the prefab makes that
        // FindChild return null and the chained .gameObject or GetComponent call throw inside
        // Awake.
        objInfo = base.transform.FindChild("info").gameObject;
        Transform tfObjInfo = objInfo.transform;
        starPos = Vector3.zero;
        btn_Back = base.transform.FindChild("Topleft/btn_back").gameObject;
        // Both the back button and the background box close the form through OnClickPop.
        UIEventListener.Get(btn_Back).onClick = OnClickPop;
        itemName = tfObjInfo.FindChild("lbl_Name").GetComponent<UILabel>();
        itemAttrK = tfObjInfo.FindChild("panel_Attr/lbl_AttrK").GetComponent<UILabel>();
        itemAttrV = tfObjInfo.FindChild("panel_Attr/lbl_AttrV").GetComponent<UILabel>();
        itemIcon = tfObjInfo.FindChild("spr_Frame/spr_Icon").GetComponent<UISprite>();
        ectEffect = tfObjInfo.FindChild("spr_Frame/equip_magic").gameObject;
        itemFrame = tfObjInfo.FindChild("spr_Frame").GetComponent<UISprite>();
        itemMark = tfObjInfo.FindChild("spr_Frame/Mark").GetComponent<UISprite>();
        itemDesc = tfObjInfo.FindChild("lbl_Desc").GetComponent<UILabel>();
        itemCount = tfObjInfo.FindChild("lbl_Count").GetComponent<UILabel>();
        itemWear = tfObjInfo.FindChild("lbl_Wear/Count").GetComponent<UILabel>();
        useLevel = tfObjInfo.FindChild("lbl_Level").GetComponent<UILabel>();
        itemTips = tfObjInfo.FindChild("lbl_Tips").GetComponent<UILabel>();
        bgBox = base.transform.FindChild("Bg").gameObject;
        UIEventListener.Get(bgBox).onClick = OnClickPop;
        btn_Enchant = tfObjInfo.FindChild("btn_Enchant").gameObject;
        UIEventListener.Get(btn_Enchant).onClick = OnClickEnchant;
        infoStar = tfObjInfo.FindChild("grid_star").gameObject;
        btn_Puton = tfObjInfo.FindChild("btn_Puton").gameObject;
        btn_Sure = tfObjInfo.Find("btn_Sure").gameObject;
        btn_Compose = tfObjInfo.FindChild("btn_Compose").gameObject;
        btn_Sale = tfObjInfo.FindChild("grid_Btn/btn_Sale").gameObject;
        btn_Use = tfObjInfo.FindChild("grid_Btn/btn_Use").gameObject;
        startFx = base.transform.FindChild("fumo_upgrade/shifang").gameObject;
        attrScorllView = tfObjInfo.FindChild("panel_Attr").GetComponent<UIScrollView>();

        UIEventListener.Get(btn_Puton).onClick = OnClickPuton;
        UIEventListener.Get(btn_Sure).onClick = OnClickSure;
        UIEventListener.Get(btn_Compose).onClick = OnClickCompose;
        // Starts with every optional button hidden, so only the ones ShowItemInfo enables become
        // visible.
        ShowInit();
    }

    void OnDestroy()
    {
        mInstance = null;
    }


    /// <summary>
    /// Hides all action buttons, the stars and the tip; ShowItemInfo calls it first so buttons left
    /// over from a previous item never stay visible.
    /// </summary>
    private void ShowInit()
    {
        btn_Sale.SetActive(false);
        btn_Use.SetActive(false);
        btn_Puton.SetActive(false);
        btn_Sure.SetActive(false);
        btn_Compose.SetActive(false);
        btn_Enchant.SetActive(false);
        infoStar.SetActive(false);
        itemTips.gameObject.SetActive(false);
    }

    protected override void OnOpen()
    {
        // Each opening starts uncomposed, and the enchant button is re-enabled and brightened
        // because OnClickEnchant disables and darkens it when it opens the enchant form.
        bComposed = false;

        // 附魔按钮可用
        btn_Enchant.GetComponent<BoxCollider>().enabled = true;
        // 附魔按钮亮
        btn_Enchant.transform.FindChild("spr_Icon").GetComponent<UISprite>().color = Color.white;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_ITEMINFO;
    }

    protected override void OnClose()
    {
        base.OnClose();

        // Snaps the panel back to its rest position in case compose or enchant left it shifted to
        // x = -266.
        objInfo.gameObject.transform.localPosition = starPos;

        // The tower's equipment view is refreshed only if an item was composed while this form was
        // open.
        if(bComposed && TowerDetailForm.Instance != null)
            TowerDetailForm.Instance.UpdateTowerEquip(false);
    }

    /// <summary>
    /// 装备已合成，打开穿戴按钮
    /// </summary>
    public void OnComposed()
    {
        // Called after a successful compose: the item can now be worn, so Put On is shown and
        // eData is marked IIF_CanEquip, which makes OnClickPuton send the equip request.
        btn_Puton.SetActive(true);
        eData.eInfoFrom = ItemInfoFrom.IIF_CanEquip;

        if (btn_Compose != null)
        {
            btn_Compose.SetActive(false);
            infoStar.SetActive(false);

            bComposed = true;

            // Re-reads the bag count after composing; if the bag no longer holds the item at this
            // index, the label shows 0.
            uint itemCount = 0;
            if (SingleObj<ItemMgr>.Inst.GetItemFromBag(mItemCell.Index) != null)
                itemCount = SingleObj<ItemMgr>.Inst.GetItemFromBag(mItemCell.Index).Count;

            this.itemCount.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("拥有[FF0000]{0}[-]件"), itemCount);
        }
    }

    /// <summary>
    /// 合成界面返回
    /// </summary>
    public void OnComposeReturn()
    {
        // Removes any existing TweenPosition, then adds a fresh one that slides the panel from x =
        // -266, where compose or enchant left it, back to starPos over 0.2 s.
        TweenPosition tweenPos = objInfo.gameObject.GetComponent<TweenPosition>();
        if (tweenPos != null)
            Destroy(tweenPos);

        tweenPos = objInfo.transform.gameObject.AddComponent<TweenPosition>();

        if (tweenPos != null)
        {
            tweenPos.from = new Vector3(-266, 0, 0);
            tweenPos.duration = 0.2f;
            tweenPos.to = starPos;
            tweenPos.PlayForward();
        }

        // Re-enables the compose button that OnClickCompose disabled.
        Util.SetButtonEnable(btn_Compose, true, true);
    }

    /// <summary>
    /// Restarts the enchant particle effect from the frame centre; Stop followed by Play replays it
    /// even if it is still running.
    /// </summary>
    public void OnEnchanted()
    {
        ectEffect.transform.localPosition = Vector3.zero;
        var ect = ectEffect.GetComponent<ParticleSystem>();

        if (ect != null)
        {
            ectEffect.GetComponent<ParticleSystem>().Stop();
            ectEffect.GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// Called with updated data after an enchant: redraws the whole panel, then replaces the count
    /// label with the enchant level and rebuilds the stars.
    /// </summary>
    public void OnEnchanted(EquipData eInfo)
    {
        ShowEquipInfo(eInfo);

        if (eInfo.eLevel != 0)
            itemCount.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("附魔等级:") + eInfo.eLevel;
        else
            itemCount.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未附魔");
        //是否显示星星 炼化
        if (infoStar != null)
        {
            // The first Level stars get the normal sprite, stars from Level up to the colour's
            // iMaxLvl get the alternate sprite, and the rest are hidden. Example: Level 2, iMaxLvl
            // 5, six children gives stars 0–1 normal, 2–4 alternate and 5 hidden.
            for (int i = 0; i < infoStar.transform.childCount; i++)
            {

                infoStar.transform.GetChild(i).GetComponent<UISprite>().spriteName = "interface_024";
                if (i < mItemCell.Level)
                    infoStar.transform.GetChild(i).gameObject.SetActive(true);
                else
                    if (i < SingleObj<ItemMgr>.Inst.GetEquipEnchantInfo(mItemCell.ItemObj.ConfigInfo.dwColor).iMaxLvl)
                    {
                        infoStar.transform.GetChild(i).gameObject.SetActive(true);
                        infoStar.transform.GetChild(i).GetComponent<UISprite>().spriteName = "interface_024+01";
                    }
                    else
                    {
                        infoStar.transform.GetChild(i).gameObject.SetActive(false);
                    }
            }

            infoStar.SetActive(true);
            infoStar.GetComponent<UIGrid>().enabled = true;
        }

        // PlayStartFx counts the visible normal-sprite stars and animates only those gained since
        // oldLevel.
        PlayStartFx();
    }

    /// <summary>
    /// Opens the enchant form beside this panel. The panel slides left, the stars show the current
    /// and maximum levels, and the enchant button stays disabled until OnOpen runs again.
    /// </summary>
    void OnClickEnchant(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // Replaces any running tween and slides the panel from starPos to x = -266 over 0.2 s,
        // making room for the enchant form; OnComposeReturn and OnClose move it back.
        TweenPosition tweenPos = objInfo.gameObject.GetComponent<TweenPosition>();
        if (tweenPos != null)
            Destroy(tweenPos);

        tweenPos = objInfo.transform.gameObject.AddComponent<TweenPosition>();

        if (tweenPos != null)
        {
            tweenPos.from = starPos;
            tweenPos.duration = 0.2f;
            tweenPos.to = new Vector3(-266, 0, 0);
            tweenPos.PlayForward();
        }

        // Uses the same star layout as OnEnchanted(EquipData): normal sprites up to Level,
        // alternate sprites up to the colour's iMaxLvl.
        if (infoStar != null)
        {
            for (int i = 0; i < infoStar.transform.childCount; i++)
            {

                infoStar.transform.GetChild(i).GetComponent<UISprite>().spriteName = "interface_024";
                if (i < mItemCell.Level)
                    infoStar.transform.GetChild(i).gameObject.SetActive(true);
                else
                    if (i < SingleObj<ItemMgr>.Inst.GetEquipEnchantInfo(mItemCell.ItemObj.ConfigInfo.dwColor).iMaxLvl)
                    {
                        infoStar.transform.GetChild(i).gameObject.SetActive(true);
                        infoStar.transform.GetChild(i).GetComponent<UISprite>().spriteName = "interface_024+01";
                    }
                    else
                    {
                        infoStar.transform.GetChild(i).gameObject.SetActive(false);
                    }
            }

            infoStar.SetActive(true);
            infoStar.GetComponent<UIGrid>().enabled = true;
        }

        if (mItemCell.Level != 0)
            itemCount.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("附魔等级:") + mItemCell.Level;
        else
            itemCount.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未附魔");

        // ItemEctForm.Instance is dereferenced immediately after this push, so the push has to
        // come first.
        MonoSingleton<FormManager>.Instance().PushForm("ItemEctForm", true);
        
        ItemEctForm.Instance.ShowEnchant(mItemCell,eData);
        ItemEctForm.Instance.EnchantTween();

        // 附魔按钮失效
        btn_Enchant.GetComponent<BoxCollider>().enabled = false;
        // 附魔按钮失效变灰
        btn_Enchant.transform.FindChild("spr_Icon").GetComponent<UISprite>().color = Color.black;
    }

    

    protected override void Update()
    {
        // Escape behaves like the back button, checked once per frame.
        if (Input.GetKeyDown(KeyCode.Escape) == false)
            return;
        OnClickPop(null);
    }

    /// <summary>
    /// Closes the compose and enchant forms if they exist, then pops the top form, so the side
    /// forms are not left open after this panel goes.
    /// </summary>
    public void OnClickPop(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        if (ItemComposeForm.Instance != null)
            ItemComposeForm.Instance.FormPop();

        if (ItemEctForm.Instance != null)
            ItemEctForm.Instance.FormPop();

        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void OnClickPuton(GameObject button )
    {
        // Without EquipData there is no tower or slot to equip to, so nothing happens.
        if (eData == null) return;

        TowerCard card = CardPack.GetCard(eData.eTowerId) as TowerCard;

        // Blocks equipping when the tower card's level is below the item's use level. If no card
        // is found for eTowerId, the check is skipped and the else branch runs.
        if (card != null && card.Level < mItemCell.ItemObj.ConfigInfo.dwUseLevel)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
             FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("等级不够，该装备尚不能穿着！"), null);

        }
        else 
        {
            // The form closes before the request is sent; PopItemInfo pops only while this form is
            // topmost, so the second call in OnEquipRes does not close another form.
            PopItemInfo();
            MonoSingleton<LuaManager>.Instance().EndTutorial();

            // Only IIF_CanEquip sends a request; other sources such as IIF_UnEquip only close the
            // form here.
            if (eData.eInfoFrom == ItemInfoFrom.IIF_CanEquip)
            {
                // 通知服务器
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
                // Request fields: the tower card's unique ID, the equipment ID and the slot index
                // narrowed to a byte; the reply is delivered to OnEquipRes.
                PkgCS.CSPKG stCSPkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_EQUIPMENT_EQUIP_REQ);
                PkgCS.CSEquipmentEquipReq stCSEquipmentEquipReq = stCSPkg.stBody.stCSEquipmentEquipReq;
                stCSEquipmentEquipReq.ullCardUniqID = eData.eTowerId;
                stCSEquipmentEquipReq.dwEquipmentID = eData.eEquipId;
                stCSEquipmentEquipReq.bEquipmentIndex = (byte)eData.ePos;
                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stCSPkg, OnEquipRes);
            }
        }

    }

    
    /// <summary>
    /// Handles the equip reply without reading result: it closes the compose form, refreshes
    /// TowerDetailForm's equipment and stats, plays its equip effect, then closes this form and
    /// restarts the tutorial trigger for this form type.
    /// </summary>
    private void OnEquipRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (ItemComposeForm.Instance != null)
            ItemComposeForm.Instance.FormPop();

        if (TowerDetailForm.Instance != null)
        {
            TowerDetailForm.Instance.OnEquipAction();
            TowerDetailForm.Instance.UpdateTowerEquip(false);
            TowerDetailForm.Instance.isSmoothDisplayNumber = false;
            TowerDetailForm.Instance.RefreshTowerInfo();

            // 装备成功播放特效
            TowerDetailForm.Instance.PlayEquipItemSfx();
            TowerDetailForm.Instance.isSmoothDisplayNumber = false;
        }

        PopItemInfo();
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType(), 0);
    }

    /// <summary>
    /// Pops only when this form is the topmost one, so calling it while another form covers it, or
    /// after it has already closed, leaves the form stack alone.
    /// </summary>
    public void PopItemInfo()
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
        {
            MonoSingleton<FormManager>.Instance().PopForm();
        }
    }

    void OnClickSure(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        PopItemInfo();
    }


    /// <summary>
    /// Slides the panel to x = -266 over 0.2 s with DOTween, opens the compose form for the current
    /// cell and disables the pressed button until OnComposeReturn re-enables it.
    /// </summary>
    void OnClickCompose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        DG.Tweening.DOTween.To(() => objInfo.transform.localPosition, 
            (Vector3 value) => objInfo.transform.localPosition = value,
            new Vector3(-266, 0, 0), 
            0.2f);

        // ItemComposeForm.Instance is used right after this push, so the push has to come first.
        MonoSingleton<FormManager>.Instance().PushForm("ItemComposeForm", true);
        ItemComposeForm.Instance.ShowItemCompose(mItemCell);
        ItemComposeForm.Instance.ComposeTween();

        Util.SetButtonEnable(button, false, true);
    }

    /// <summary>
    /// Ignored while the form is inactive. When eInfo is null the previous eData is reused, and
    /// cell stays null.
    /// </summary>
    public void ShowEquipInfo(EquipData eInfo)
    {
        if(!gameObject.activeSelf)
            return;
        
        ItemCell cell = null;
        if (eInfo != null)
        {
            eData = eInfo;
            // The display cell has count 1 and is built from the equipment ID (narrowed to
            // ushort), level and experience.
            cell = new ItemCell((ushort)eData.eEquipId, 1, eData.eLevel, eData.eExp, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);
        }
        
        ShowItemInfo(cell, eData.eInfoFrom,eData.eWear);
    }

    /// <summary>
    /// Fills every label for cell, then shows the buttons that fit infoFrom: enchant or tips for
    /// IIF_Equiped, compose for IIF_Compose, and Put On for IIF_UnEquip and IIF_CanEquip. Wear 0 is
    /// shown as full wear.
    /// </summary>
    public void ShowItemInfo(ItemCell cell, ItemInfoFrom infoFrom,float Wear )
    {
        if (!gameObject.activeSelf)
        {
            return;
        }

        mItemCell = cell;
        if (itemName == null) return;

        // Hides every optional button first, so only the branches below decide what is visible for
        // this item.
        ShowInit();
        itemName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(mItemCell.ItemObj.Name);
        itemName.color = Color.white;

        itemIcon.atlas = SingleObj<ItemMgr>.Inst.GetItemAtlas(mItemCell.ItemType);
        itemIcon.spriteName = mItemCell.ItemObj.Icon;
        itemFrame.spriteName = SingleObj<ItemMgr>.Inst.GetFrame(mItemCell.ItemQuality, mItemCell.ItemType);
        itemMark.spriteName = SingleObj<ItemMgr>.Inst.GetItemMark(mItemCell.ItemType);

        string attrK = string.Empty;
        string attrV = string.Empty;

        // 属性显示
        SingleObj<ItemMgr>.Inst.GetItemAttr(mItemCell, out attrK, out attrV, "\n", "\n+");
        itemAttrK.text = attrK;
        itemAttrV.text = attrV;


        if (itemDesc != null)
            itemDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(mItemCell.ItemObj.InfoDesc);



        // The required level is appended only when it is nonzero. The label is green when the
        // tower card meets it and red otherwise, including when no card exists for eData.eTowerId.
        string useLevelString = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("需要英雄等级:");
        if (mItemCell.ItemObj.ConfigInfo.dwUseLevel != 0)
            useLevelString += mItemCell.ItemObj.ConfigInfo.dwUseLevel;

        useLevel.gameObject.SetActive(true);
        useLevel.text = useLevelString;

        TowerCard card = CardPack.GetCard(eData.eTowerId) as TowerCard;
        if (card != null && card.Level >= mItemCell.ItemObj.ConfigInfo.dwUseLevel)
        {
            useLevel.color = Color.green;
        }
        else
        {
            useLevel.color = Color.red;
        }

        // Bag count for this index, or 0 when the bag has no item there.
        uint itemCount = 0;
        if (SingleObj<ItemMgr>.Inst.GetItemFromBag(mItemCell.Index) != null)
            itemCount = SingleObj<ItemMgr>.Inst.GetItemFromBag(mItemCell.Index).Count;

        this.itemCount.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]拥有[-]{0}[ACACAC]件[-]"), itemCount);

        //wear
        if (Wear == 0)
        {
            WearColor(itemWear, SingleObj<ItemMgr>.Inst.GetItemMaxWear(mItemCell.Index), mItemCell);
        }
        else
        {
            WearColor(itemWear, Wear, mItemCell);
        }

        // For equipped items the stars show only reached levels (no alternate sprites), and the
        // row is hidden when Level is 0.
        if (infoFrom == ItemInfoFrom.IIF_Equiped)
        {
            /**
             * 如果是已经穿戴的装备显示炼化到几级
             * 可以进行炼化
             */
            if (infoStar != null)
            {
                infoStar.SetActive(true);
                for (int i = 0; i < infoStar.transform.childCount; i++)
                {

                    infoStar.transform.GetChild(i).GetComponent<UISprite>().spriteName = "interface_024";
                    if (i < mItemCell.Level)
                        infoStar.transform.GetChild(i).gameObject.SetActive(true);
                    else
                        infoStar.transform.GetChild(i).gameObject.SetActive(false);
                }
                infoStar.GetComponent<UIGrid>().enabled = true;
                if (mItemCell.Level < 1)
                    infoStar.SetActive(false);
            }

            // Enchanting needs a config for the item's colour and a colour above 1. Below iMaxLvl
            // the enchant button and level text appear; at the maximum a "full" tip replaces the
            // confirm button. A lower colour shows a quality tip, and with no config only the
            // confirm button appears.
            RESINFO.EhtUpgradeConfig enchantInfo = SingleObj<ItemMgr>.Inst.GetEquipEnchantInfo(mItemCell.ItemObj.ConfigInfo.dwColor);
            //配置表有此等级装备的炼化信息
            if (enchantInfo != null)
            {
                //表中查到 绿色以下装备不可附魔
                if (mItemCell.ItemObj.ConfigInfo.dwColor > 1)
                {
                    if (mItemCell.Level < enchantInfo.iMaxLvl)
                    {
                        btn_Enchant.SetActive(true);
                        if (mItemCell.Level != 0)
                            this.itemCount.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("附魔等级:")
                                            + mItemCell.Level;
                        else
                            this.itemCount.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未附魔");
                    }
                    else
                    {
                        itemTips.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("附魔已满");
                        itemTips.gameObject.SetActive(true);
                        btn_Sure.SetActive(false);
                    }
                }
                else
                {
                    itemTips.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("绿色以上品质才可附魔");
                    itemTips.gameObject.SetActive(true);
                }

            }
            else//未配置 则附魔按钮不显示
                btn_Sure.SetActive(true);

        }
        else if (infoFrom == ItemInfoFrom.IIF_Compose)
        {
            btn_Compose.SetActive(true);

            UILabel composeLbName = btn_Compose.transform.FindChild("lbl_Name").GetComponent<UILabel>();

            // The button reads as a recipe when the item has compose components and as an
            // obtain-route otherwise.
            if (SingleObj<ItemMgr>.Inst.GetEquipComposeItems(cell.Index).Count > 0)
            {
                composeLbName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("合成公式");
            }
            else
            {
                composeLbName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取途径");
            }

            // Enabled only when no compose form exists or it is closed, so a second compose form
            // cannot be opened over an open one.
            Util.ButtonEnable(btn_Compose, ItemComposeForm.Instance == null || ItemComposeForm.Instance.IsClosed());
        }
        else if (infoFrom == ItemInfoFrom.IIF_UnEquip)
        {
            btn_Puton.SetActive(true);
        }
        else if (infoFrom == ItemInfoFrom.IIF_CanEquip)
        {
            btn_Puton.SetActive(true);
        }


        gameObject.SetActive(true);


        //根据每种装备的属性 自适应碰撞区 满足속성스크롤
        var mybc = itemAttrK.gameObject.GetComponent<BoxCollider>();
        mybc.size = new Vector3(itemAttrK.width, itemAttrK.height, 0);
        itemAttrK.autoResizeBoxCollider = true;

        mybc = itemAttrV.gameObject.GetComponent<BoxCollider>();
        mybc.size = new Vector3(itemAttrV.width, itemAttrK.height, 0);
        itemAttrV.autoResizeBoxCollider = true;
    }

    /// <summary>
    /// Writes "wear/max" wrapped in an NGUI colour tag chosen by the ratio wear/max: above 0.5,
    /// above 0.2, or otherwise. Example: wear 30 with max 100 gives 0.3, the middle colour.
    /// </summary>
    public static void WearColor(UILabel uil, float wear,ItemCell itmcl)
    {
        float color = wear / SingleObj<ItemMgr>.Inst.GetItemMaxWear(itmcl.Index);
        if (color > 0.5)
        {
            uil.text = "[99FF00]" + wear + "/" + SingleObj<ItemMgr>.Inst.GetItemMaxWear(itmcl.Index) + "[-]";
        }
        else if (color > 0.2)
        {
            uil.text = "[CCCCFF]" + wear + "/" + SingleObj<ItemMgr>.Inst.GetItemMaxWear(itmcl.Index) + "[-]";
        }
        else
        {
            uil.text = "[CC3300]" + wear + "/" + SingleObj<ItemMgr>.Inst.GetItemMaxWear(itmcl.Index) + "[-]";
        }
    }

    /// <summary>
    /// 播放炼化动画
    /// </summary>
    public void PlayStartFx()
    {
        // Counts the visible normal-sprite stars and stops when there are none or when the level
        // equals oldLevel. Otherwise it hides stars oldLevel through Level-1 and reveals them one
        // by one. Example: oldLevel 1, Level 3 hides stars 1 and 2, and OrderPlay(1, 2) reveals
        // them.
        uint currentLv = 0;
        uint prevLv = 0;
        uint currentFlag = 0;

        if (!infoStar.activeSelf)
            return;

        int i = 0;
        int endNum = infoStar.transform.childCount;
        GameObject star;
        for (; i < endNum; i++)
        {
            star = infoStar.transform.GetChild(i).gameObject;
            if (star.GetComponent<UISprite>().spriteName == "interface_024"
                && star.activeSelf == true)
            {
                currentLv++;
            }
        }

        if (0 == currentLv)
            return;

        if (currentLv == oldLevel || mItemCell.Level == oldLevel)
            return;

        // oldLevel is updated before the animation starts, so a second call at the same level
        // returns early and does not replay it.
        prevLv = oldLevel;
        oldLevel = mItemCell.Level;
        currentFlag = mItemCell.Level - 1;

        // 检测前置条件
        if (null == infoStar.transform.GetChild((int)(mItemCell.Level - 1)))
        {
            return;
        }

        if (null == startFx)
        {
            return;
        }

        // 置透明
        uint i1;
        // Hides the stars to be revealed by setting alpha 0; PrcessStar sets each back to 1 as its
        // turn comes.
        for (i1 = prevLv; i1 <= currentFlag; i1++)
        {
            GameObject star1 = infoStar.transform.GetChild((int)i1).gameObject;
            star1.GetComponent<UISprite>().alpha = 0f;
        }

        StartCoroutine(OrderPlay(prevLv, currentFlag));
    }

    /// <summary>
    /// Keeps the back button's collider disabled during the sequence so the form cannot close
    /// mid-animation. Each star from start up to end-1 is shown with a 0.5 s gap, then end, then
    /// after 1 s the button returns and the effect is hidden.
    /// </summary>
    IEnumerator OrderPlay(uint start, uint end)
    {
        if (null != this.btn_Back && null != btn_Back.GetComponent<BoxCollider>())
            this.btn_Back.GetComponent<BoxCollider>().enabled = false;

        uint startTemp = start;
        uint endTemp = end;

        while (startTemp < endTemp)
        {
            PrcessStar(startTemp);
            yield return new WaitForSeconds(0.5f);

            startTemp++;
        }

        PrcessStar(end);

        yield return new WaitForSeconds(1f);

        // 播放完毕相应操作在此[开启界面按钮]
        if (null != btn_Back && null != btn_Back.GetComponent<BoxCollider>())
            btn_Back.GetComponent<BoxCollider>().enabled = true;

        if (null != startFx)
            startFx.SetActive(false);
    }

    // 处理星星
    private void PrcessStar(uint index)
    {
        // Moves the single shared effect under the star at index, restores the star's alpha and
        // replays the particles. A SetRenderQueue added to the star draws the particles in front
        // of the sprite.
        if (null == startFx)
            return;

        // Deactivating before reparenting and reactivating afterwards, along with Stop followed by
        // Play, makes the effect restart at the new star instead of continuing from the previous
        // one.
        startFx.SetActive(false);

        if (null == infoStar.transform.GetChild((int)index))
            return;

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_equip_enchant");

        Transform child = infoStar.transform.GetChild((int)index);

        // 还原
        GameObject star = child.gameObject;
        star.GetComponent<UISprite>().alpha = 1f;

        // Parenting under the star with a zero local position centres the effect on it.
        startFx.transform.parent = child;
        startFx.transform.localPosition = Vector3.zero;

        ParticleSystem ectt = startFx.GetComponent<ParticleSystem>();
        startFx.SetActive(true);
        ectt.Stop();

        ectt.Play();

        // 特效层级
        SetRenderQueue starRenderQueue = child.gameObject.AddComponent<SetRenderQueue>();
        starRenderQueue.Target = child.GetComponent<UISprite>();
        starRenderQueue.m_order = SetRenderQueue.RenderOrder.FRONT;
        starRenderQueue.m_type = SetRenderQueue.RenderType.PARTICLES;
        starRenderQueue.m_layerNum = 1;
        starRenderQueue.ResetRenderQueue();
    }

    #endregion
}
