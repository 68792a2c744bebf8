/*
 * Shows what it costs to unlock a resource region and sends the unlock. SetAreaInfo rebuilds the
 * cost list from the region config, cloning the hidden "Icon" template once per cost and clearing
 * mCanUnlockLand when any resource is short. Confirming ends the tutorial, then either asks OreMgr
 * to unlock with UnLockSuccess as the callback or plays a failure sound and a not-enough message.
 * While enabled, every player attribute change rebuilds the list so the marks follow current
 * stock; the static Instance is set in Awake and cleared on destroy.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using LuaFramework;
using PkgCS;
using UnityEngine;

public class OreAreaOpenForm : Form
{
    private GameObject btn_unlock = null;
    private RESINFO.ResResourceRegion _config = null;
    private Transform tra_lock = null;
    private bool mCanUnlockLand = true;
    /// <summary>
    /// Backing field for Instance; holds the most recently awakened form.
    /// </summary>
    private static OreAreaOpenForm aid;

    public static OreAreaOpenForm Instance
    {
        get { return aid; }
        private set { aid = value; }
    }

    void Awake()
    {
        Instance = this;
        btn_unlock = transform.FindChild("BuildInfo/Need/btn").gameObject;
        UIEventListener.Get(btn_unlock).onClick = OnClickOk;
    }

    void OnClickBack(GameObject btn)
    {
        FormManager.Instance().PopForm();
    }

    void OnEnable()
    {
        // Paired with the removal in OnDisable, so the handler is attached only while the form is
        // enabled.
        Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().onAttrDataChanged += OnPlayerAttrChanged;
    }

    void OnDisable()
    {
        Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().onAttrDataChanged -= OnPlayerAttrChanged;
    }

    void OnPlayerAttrChanged(CSAttribute type)
    {
        // Before the first SetAreaInfo _config is null and the call returns at once.
        SetAreaInfo(_config, tra_lock);
    }

    void OnClickOk(GameObject btn)
    {
        // The tutorial is ended on every confirm, whether or not the unlock goes ahead.
        MonoSingleton<LuaManager>.Instance().EndTutorial();

        // Reflects the stock check from the last SetAreaInfo call.
        if (mCanUnlockLand)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_unlock");
            ResDataSingleton<OreMgr>.Instance().RequestUnLockOreArea(_config, tra_lock, UnLockSuccess);
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("资源不足"), null);
        }
    }

    protected override void Update()
    {
        base.Update();
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickBack(null);
        }
    }

    void UnLockSuccess()
    {
        Form.SafeClose(this);
        // Closes first, then triggers the system tutorial section keyed by this form type.
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialSectionType.E_VALUE_TYPE_SYSTEM, (int)GetFormType());
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_OREAREAOPEN;
    }

    protected override void OnOpen()
    {
        // Registers OnClickBack as the return callback for this form.
        FormManager.Instance().PushShortcut(this.gameObject, new RetrunCallBack(OnClickBack), false, false);
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetAreaInfo(RESINFO.ResResourceRegion config, Transform tras)
    {
        if (config == null) return;
        // Reset to true here; only CreateNeed can clear it, for a resource the player lacks.
        mCanUnlockLand = true;
        _config = config;
        tra_lock = tras;
        Transform list = transform.FindChild("BuildInfo/Need/List");
        // Removes rows from the previous build but keeps the template; Destroy is deferred to the
        // end of the frame, so childCount and indices stay stable during the loop.
        for (int i = 0; i < list.childCount; i++)
        {
            if (list.GetChild(i).name != "Icon") Destroy(list.GetChild(i).gameObject);
            else list.GetChild(i).gameObject.SetActive(false);
        }

        // Row index used only for displayed rows, so skipped entry types leave no gaps in the
        // list.
        int count = 0;

        // Only the first bResNum entries of astResInfo are read.
        for (int i = 0; i < config.bResNum; i++)
        {
            ITEM_TYPE type = (ITEM_TYPE)config.astResInfo[i].bResType;
            int pNum = config.astResInfo[i].iResNum;
            int mNum = 0;
            // An empty key means the row gets no button.
            string buttonKey = "";
            switch (type)
            {
                case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    mNum = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Money.Value - pNum;
                    // Gold rows never get a "More" button, but a shortfall still clears
                    // mCanUnlockLand.
                    CreateNeed("interface_054", pNum.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Money.Value >= pNum, count);
                    count++;
                    break;
                case ITEM_TYPE.ITEM_TYPE_GRAIN:
                    mNum = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Food - pNum;
                    // Food 300 against a cost of 500 gives mNum -200, so the row gets a "More"
                    // button.
                    if (mNum < 0)
                    {
                        buttonKey = "More";
                    }
                    CreateNeed("interface_560", pNum.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Food >= pNum, count, buttonKey);
                    count++;
                    break;
                case ITEM_TYPE.ITEM_TYPE_WOOD:
                    mNum = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Wood - pNum;
                    if (mNum < 0)
                    {
                        buttonKey = "More";
                    }
                    CreateNeed("interface_302", pNum.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Wood >= pNum, count, buttonKey);
                    count++;
                    break;
                case ITEM_TYPE.ITEM_TYPE_IRON:
                    mNum = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Iron - pNum;
                    if (mNum < 0)
                    {
                        buttonKey = "More";
                    }
                    CreateNeed("interface_299", pNum.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Iron >= pNum, count, buttonKey);
                    count++;
                    break;
                case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                    mNum = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Crystal - pNum;
                    if (mNum < 0)
                    {
                        buttonKey = "More";
                    }
                    CreateNeed("interface_301", pNum.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Crystal >= pNum, count, buttonKey);
                    count++;
                    break;
                case ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT:
                    // Broken equipment, like any type not listed, shows no row and does not affect
                    // mCanUnlockLand.
                    break;
            }
        }

        // The region tutorial is triggered after the list has been rebuilt.
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialSectionType.E_VALUE_TYPE_REGION, (int)GetFormType());
    }

    void CreateNeed(string sIcon, string sInfo, bool Mark, int index,string buttonKey="")
    {
        // A single short resource blocks the unlock.
        if (!Mark) mCanUnlockLand = false;
        GameObject iconTemplate = transform.FindChild("BuildInfo/Need/List").FindChild("Icon").gameObject;
        GameObject go = GameObject.Instantiate(iconTemplate);
        go.transform.parent = iconTemplate.transform.parent;
        go.transform.localRotation = Quaternion.Euler(Vector3.zero);
        // Rows stack 50 units downward: index 2 sits at y -100.
        go.transform.localPosition = new Vector3(0, index * -50, 0);
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        // Naming clones by index keeps them from matching "Icon", so the next rebuild destroys
        // them.
        go.name = index.ToString();
        go.GetComponent<UISprite>().spriteName = sIcon;
        go.transform.FindChild("Info").GetComponent<UILabel>().text = sInfo;
        if (Mark) go.transform.FindChild("Mark").GetComponent<UISprite>().spriteName = "interface_021_yuren";
        else go.transform.FindChild("Mark").GetComponent<UISprite>().spriteName = "interface_021_xukong";
        GameObject btn = go.transform.FindChild("Btn").gameObject;
        if (!string.IsNullOrEmpty(buttonKey))
        {
            // The button takes the raw key as its name, then the key is mapped to a
            // language-string key for its text; SetAreaInfo passes only "More".
            btn.name = buttonKey;
            btn.SetActive(true);
            if (buttonKey == "More") buttonKey = "获取更多";
            else if (buttonKey == "Fast") buttonKey = "加速";
            else buttonKey = "跳转";
            btn.transform.FindChild("Txt").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(buttonKey);
            UIEventListener.Get(btn).onClick = OnClickNeedBtn;
        }
        else btn.SetActive(false);
    }

    void OnClickNeedBtn(GameObject button)
    {
        // Every cost button opens the same storehouse form, whichever resource it belongs to.
        FormManager.Instance().PushForm("StorehouseForm", true);
    }
}
