/*
 * Shows one resource requirement of a forge, in one of two modes chosen on each reset. If the
 * data's forging item id is above 0, it shows that item with a countdown and a speed-up button.
 * Otherwise it compares the player's stock with the required amount, colours the number, and
 * offers a storehouse button when the stock is short. The single button is shared by both modes,
 * so its label and click handler are replaced on every reset.
 */
using UnityEngine;
using PkgCS;
using Assets.Scripts.Common;

public class UIResCheckItemSlot : UIResItemSlot
{
    public GameObject _goOK;
    public GameObject _goNotOK;
    public GameObject _goBtnGetMore;

    public UISprite _spResIconFrame;
    public UILabel _lblTime;

    public override void DoAwake()
    {
        base.DoAwake();
    }
    protected override void OnReset()
    {
        base.OnReset();
        UILabel lblText = _goBtnGetMore.transform.FindChild("Label").GetComponent<UILabel>();

        UIResCheckItemData data = GetItemData<UIResCheckItemData>();

        // _forgingItemID defaults to -1, so plain requirement data takes the else branch.
        bool isForgging = data._forgingItemID > 0;
        if (isForgging)
        {
            _lblResNum.text = string.Format("{0}{1}{2}", "[FF0000]", "正在锻造", "[-]");

            RESINFO.ResItemConfig itemCfg = SingleObj<ItemMgr>.Inst.GetItemConfig((uint)data._forgingItemID);
            
            ResAtlas atlas = Util.LoadAtlasImmediate("equipment");
            _spResIcon.atlas = atlas.atlas;
            _spResIcon.spriteName = StringUtility.UTF8BytesToString(itemCfg.szIcon);
            // Keeps the icon's aspect ratio at its set width; for example, a width of 80 on a
            // 40x50 atlas sprite gives a stretch of 2 and a height of 100.
            float stretchAmount = _spResIcon.width * 1.0f / _spResIcon.GetAtlasSprite().width;
            _spResIcon.height = (int)(stretchAmount * _spResIcon.GetAtlasSprite().height);
            _spResIconFrame.spriteName = SingleObj<ItemMgr>.Inst.GetFrame((PkgCS.ITEM_QUALITY)(int)itemCfg.dwColor, PkgCS.ITEM_TYPE.ITEM_TYPE_CHIP_EQUIPMENT);


            UITimeTextAndSlider timeText = _lblTime.gameObject.GetComponent<UITimeTextAndSlider>();
            // The countdown component is created once and reused; setting CountDownTime restarts
            // it from _time.
            if (timeText == null)
            {
                timeText = _lblTime.gameObject.AddComponent<UITimeTextAndSlider>();
                timeText._lblTime = _lblTime;
            }
            timeText.CountDownTime = data._time;
            
            _spResIconFrame.gameObject.SetActive(true);

            _lblTime.gameObject.SetActive(true);

            _goOK.SetActive(false);
            _goNotOK.SetActive(true);
            _goBtnGetMore.SetActive(true);

            lblText.text = "加速";
            UIEventListener.Get(_goBtnGetMore).onClick = OnSpeedUp;
        }
        else
        {
            _spResIconFrame.gameObject.SetActive(false);

            _lblTime.gameObject.SetActive(false);

            // Example: with 300 in stock and 500 needed, the number shows red, and the not-OK mark
            // and get-more button appear.
            int curResNum = GlobalFunction.GetResValue(data._resType);

            bool isEnough = curResNum >= data._resNum;
            _lblResNum.text = string.Format("{0}{1}{2}", isEnough ? "[FFFFFF]" : "[FF0000]", data._resNum, "[-]");

            _goOK.SetActive(isEnough);
            _goNotOK.SetActive(!isEnough);
            _goBtnGetMore.SetActive(!isEnough);

            lblText.text = "获得更多";
            UIEventListener.Get(_goBtnGetMore).onClick = OnGetMoreRes;
        }

    }

    void OnGetMoreRes(GameObject go)
    {
		MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        // Opens the storehouse on the tab for this slot's resource type.
        StorehouseForm form = MonoSingleton<FormManager>.Instance().PushForm("StorehouseForm", true) as StorehouseForm;
        form.SelectResTab(GetItemData<UIResCheckItemData>()._resType);
    }

    void OnSpeedUp(GameObject go)
    {
		MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        UITimeTextAndSlider timeText = _lblTime.gameObject.GetComponent<UITimeTextAndSlider>();
        // The price is computed from the whole seconds left when the button is pressed, and that
        // same price is shown and checked.
        int totalTime = UnityEngine.Mathf.FloorToInt(timeText.CountDownTime);
        int costDM = ForgingMgr.GetFastForgingCost(totalTime);

        MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("立即完成锻造,需要花费[465AE1]{0}钻石[-]，是否确认？"), costDM),
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"),
            null,
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), (box) =>
            {
                ForgingMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();

                // Diamonds are counted when the player confirms, and a fast-forge request is sent
                // only if there are enough.
                int selfDM = GlobalFunction.GetResValue(ITEM_TYPE.ITEM_TYPE_DIAMOND);
                if (selfDM < costDM)
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"));
                else
                    mgr.SendNetForgingReq(mgr.ForgingNetData.dwResID, BUILDING_OP_DEF.BUILDING_OP_FASTFORGING);
            });
    }
}
