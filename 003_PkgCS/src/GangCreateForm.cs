/*
 * Runs the form for creating a gang: the player enters a name, may pick a flag icon from a grid,
 * and sends a create request. The total diamond cost is the configured base cost plus the cost of
 * the chosen icon. Two indices track the choice. _selectIconIndex is the icon being previewed in
 * the grid, and _lastSelectedIconIndex is the icon the player confirmed, which is the one sent
 * with the request. OnOpen subscribes to GangInfo.CreateGangDelegate and OnClose unsubscribes, so
 * the server result is only handled while the form is open.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;
using Assets.Scripts.Logical.Online;
using Debugger;

public class GangCreateForm : Form
{
    public UIInput input_gangname;
    public UISprite spr_gangIcon;
    public GameObject btn_changeIcon;
    public UILabel lbl_createCost;
    public GameObject btn_confirmCreate;
    public GameObject btn_close;

    public GameObject panel_icons;
    public GameObject btn_closeGangIconPanel;
    public UIItemGrid grid_gangIcons;
    public GameObject panel_preview;
    public GameObject btn_confirmSelectIcon;
    public UISprite spr_iconSelected;

    /// <summary>
    /// Icon id currently shown in the preview panel. It is set by OnSelectGangIcon and is not yet
    /// committed.
    /// </summary>
    private uint _selectIconIndex;
    /// <summary>
    /// Icon id the player confirmed. OnClickConfirmCreate and GetChosenIconIndex read this one, not
    /// the preview id.
    /// </summary>
    private uint _lastSelectedIconIndex;
    private string _lastEffectName;
    private string _lastConfigEffectName;
    private readonly List<UIItemData> _listGangIcons = new List<UIItemData>();

    public static GangCreateForm Instance { get; private set; }

    /// <summary>
    /// Publishes the static Instance, starts with icon id 1 and wires up the button, grid and input
    /// handlers. The grid's first child becomes its item template.
    /// </summary>
    private void Awake()
    {
        Instance = this;

        _selectIconIndex = 1;
        UIEventListener.Get(btn_changeIcon).onClick = OnClickChangeIcon;
        UIEventListener.Get(btn_confirmCreate).onClick = OnClickConfirmCreate;
        UIEventListener.Get(btn_close).onClick = OnClickClose;
        UIEventListener.Get(btn_closeGangIconPanel).onClick = OnClickCloseGangIconPanel;
        UIEventListener.Get(btn_confirmSelectIcon).onClick = OnClickConfirmSelectIcon;

        grid_gangIcons.m_template = grid_gangIcons.gameObject.transform.GetChild(0).gameObject;
        grid_gangIcons._OnSelect += OnSelectGangIcon;

        _lastEffectName = "";

        EventDelegate.Add(input_gangname.onChange, OnInputChange);
    }

    /// <summary>
    /// Unsubscribes the grid's select handler and clears Instance so the static does not keep
    /// pointing at a destroyed form.
    /// </summary>
    private void OnDestroy()
    {
        grid_gangIcons._OnSelect -= OnSelectGangIcon;
        Instance = null;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_CREATEGANG;
    }

    /// <summary>
    /// Resets the form to icon id 1 on each open. It sets the sprite, the cost label and both
    /// indices. Example: a base cost of 500 and an icon cost of 100 give the label "600". The
    /// effect handle is destroyed before a new one is made, so only one flag effect plays at a
    /// time.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        GangInfo.CreateGangDelegate += OnCreateGangDelegate;

        spr_gangIcon.spriteName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(1).PicName;
        spr_gangIcon.width = spr_gangIcon.GetAtlasSprite().width;
        spr_gangIcon.height = spr_gangIcon.GetAtlasSprite().height;
        lbl_createCost.text = (ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().CreateCostDiamond + ResDataSingleton<GangDataManager>.Instance().GetGangIconData(1).DiamondCost).ToString();
        _lastSelectedIconIndex = 1;
        _selectIconIndex = 1;

        if (null != _gangFlagEffet)
            SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffet, false);
        _gangFlagEffet = SingletonObj<UIEffectTool>.Get().ShowEffectHandle(ResDataSingleton<GangDataManager>.Instance().GetGangIconData(1).SfxName, spr_gangIcon.gameObject.transform, 1f);

        // The localized placeholder is written as the input's value. OnClickConfirmCreate later
        // treats this text as an empty name.
        input_gangname.value = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("输入联盟名称");
    }

    protected override void OnClose()
    {
        GangInfo.CreateGangDelegate -= OnCreateGangDelegate;
    }

    /// <summary>
    /// Returns the committed icon, not the one being previewed.
    /// </summary>
    public uint GetChosenIconIndex()
    {
        return _lastSelectedIconIndex;
    }

    #region Helpers

    /// <summary>
    /// Removes every whitespace character, including spaces inside the name. If the byte length
    /// from StringUtility exceeds characterLimit, it drops characters from the end one at a time
    /// until the name fits. The limit check only applies when characterLimit is positive.
    /// </summary>
    private void OnInputChange()
    {
        var inputString = input_gangname.value;

        // 去掉空白字符
        inputString = System.Text.RegularExpressions.Regex.Replace(inputString, @"\s", "");

        // 限制名字长度
        if (input_gangname.characterLimit > 0 && StringUtility.GetStringByteLength(inputString) > input_gangname.characterLimit)
        {
            do
            {
                inputString = inputString.Substring(0, inputString.Length - 1);
            } while (StringUtility.GetStringByteLength(inputString) > input_gangname.characterLimit);
        }
        input_gangname.value = inputString;
    }

    #endregion

    /// <summary>
    /// Escape closes the icon panel first when it is open. Only when the panel is already closed
    /// does Escape close the whole form.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            if (NGUITools.GetActive(panel_icons))
                OnClickCloseGangIconPanel(null);
            else
                OnClickClose(null);
        }
    }

    #region gang icon builder
    /// <summary>
    /// Handle to the flag effect that is currently shown, on either the main icon or the preview.
    /// Every path that shows a new effect destroys this one first.
    /// </summary>
    private ResEffect _gangFlagEffet;
    /// <summary>
    /// Server result for a create request. 0 is success: the form closes and the player's gang
    /// brief info is requested. -13 shows the "name already exists" message and -4 shows the "not
    /// enough diamonds" message. Any other code is shown inside a generic failure message.
    /// </summary>
    private void OnCreateGangDelegate(sbyte result)
    {
        switch (result)
        {
            case 0:
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("创建成功"), null);
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");
                    SafeClose(FormType.FORM_TYPE_CREATEGANG);
                    GangInfo.RequestMyGangBriefInfo();
                    break;
                }
            case -13:
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("创建失败, 联盟名称已存在"), null);
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                    break;
                }
            case -4:
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("创建失败, 钻石不足"), null);
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                    break;
                }
            default:
                {
                    FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("创建失败, 错误代码{0}"), result), null);
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                    break;
                }
        }
    }

    /// <summary>
    /// Opens the icon grid with the preview hidden, then rebuilds the grid's data from the icon
    /// config list. It also destroys the current flag effect, which is only shown again after an
    /// icon is selected or confirmed.
    /// </summary>
    private void ShowGangIcons()
    {
        NGUITools.SetActive(panel_icons, true);
        NGUITools.SetActive(panel_preview, false);

        if (null != _gangFlagEffet)
            SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffet, false);

        _listGangIcons.Clear();
        var gangIconDatas = ResDataSingleton<GangDataManager>.Instance().GetGangIconConfigDatas();

        foreach (var data in gangIconDatas)
        {
            _listGangIcons.Add(data);
        }

        grid_gangIcons.DataProvider = _listGangIcons;
    }

    #endregion gang icon builder

    #region Events

    private void OnClickChangeIcon(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        ShowGangIcons();
    }

    /// <summary>
    /// Checks run in order, and each can stop the request. A name that is empty after whitespace
    /// removal, or that equals the placeholder, gets a prompt. Offline mode returns with no
    /// message. A cost above the player's diamonds shows the shortage message. Only after all three
    /// is GangInfo.RequestCreateGang called, and its result arrives in OnCreateGangDelegate.
    /// </summary>
    private void OnClickConfirmCreate(GameObject button)
    {
        var gangName = System.Text.RegularExpressions.Regex.Replace(input_gangname.value, @"\s", "");

        // The name is compared against the placeholder text set in OnOpen with whitespace
        // removed. A name that matches the placeholder is treated as empty.
        if (string.IsNullOrEmpty(gangName) || gangName == System.Text.RegularExpressions.Regex.Replace(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("输入联盟名称"), @"\s", ""))
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请输入联盟名称"), null);
            return;
        }
        if (Singleton<OnlineModule>.Instance().IsOfflineMode)
            return;
        // The cost uses the committed icon, which matches what the request sends.
        if (ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().CreateCostDiamond + ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_lastSelectedIconIndex).DiamondCost > Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("创建失败, 钻石不足"), null);
            return;
        }

        GangInfo.RequestCreateGang(gangName, _lastSelectedIconIndex);
    }

    private void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        SafeClose(FormType.FORM_TYPE_CREATEGANG);
    }

    /// <summary>
    /// Clears the selection on every slot and hides the icon panel. The committed icon and
    /// _selectIconIndex are left unchanged.
    /// </summary>
    private void OnClickCloseGangIconPanel(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        var comps = grid_gangIcons.GetComponentsInChildren<GangIconItemSlot>();

        foreach (var item in comps)
        {
            item.IsSelected = false;
            item.Dirty(true);
        }
        NGUITools.SetActive(panel_icons, false);
    }

    /// <summary>
    /// Shows the clicked icon and its effect in the preview panel and records it as the previewed
    /// id. The confirm button is greyed out and its collider disabled when the previewed icon is
    /// already the committed one. Slots that are not GangIconItemSlot are ignored.
    /// </summary>
    private void OnSelectGangIcon(UIItemSlot selectedSlot)
    {
        var gangIconSlot = selectedSlot as GangIconItemSlot;

        if (gangIconSlot == null)
            return;

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");

        NGUITools.SetActive(panel_preview, true);
        _selectIconIndex = gangIconSlot.Data.Id;
        spr_iconSelected.spriteName = gangIconSlot.Data.PicName;
        spr_iconSelected.width = spr_iconSelected.GetAtlasSprite().width;
        spr_iconSelected.height = spr_iconSelected.GetAtlasSprite().height;

        if (null != _gangFlagEffet)
            SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffet, false);
        _gangFlagEffet = SingletonObj<UIEffectTool>.Get().ShowEffectHandle(gangIconSlot.Data.SfxName, spr_iconSelected.gameObject.transform, 1f);
        _lastConfigEffectName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_selectIconIndex).SfxName;

        if (_selectIconIndex == _lastSelectedIconIndex)
        {
            btn_confirmSelectIcon.GetComponent<UISprite>().color = Color.black;
            btn_confirmSelectIcon.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            btn_confirmSelectIcon.GetComponent<UISprite>().color = Color.white;
            btn_confirmSelectIcon.GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// Commits the previewed icon only when the player can afford base cost plus icon cost. In that
    /// case it clears the slot selections, closes both panels, updates the sprite, the white cost
    /// label and the effect, and then sets _lastSelectedIconIndex.
    /// </summary>
    private void OnClickConfirmSelectIcon(GameObject button)
    {
        // Stops when the previewed id has no icon data, because every later step reads that data.
        if (ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_selectIconIndex) == null)
            return;
        if (ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().CreateCostDiamond + ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_selectIconIndex).DiamondCost <= Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            var comps = grid_gangIcons.GetComponentsInChildren<GangIconItemSlot>();

            foreach (var item in comps)
            {
                item.IsSelected = false;
                item.Dirty(true);
            }

            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");

            NGUITools.SetActive(panel_preview, false);
            NGUITools.SetActive(panel_icons, false);
            spr_gangIcon.spriteName = spr_iconSelected.spriteName;
            spr_gangIcon.width = spr_gangIcon.GetAtlasSprite().width;
            spr_gangIcon.height = spr_gangIcon.GetAtlasSprite().height;
            lbl_createCost.color = Color.white;
            lbl_createCost.text = (ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().CreateCostDiamond + ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_selectIconIndex).DiamondCost).ToString();

            if (null != _gangFlagEffet)
                SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffet, false);
            _gangFlagEffet = SingletonObj<UIEffectTool>.Get().ShowEffectHandle(ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_selectIconIndex).SfxName, spr_gangIcon.gameObject.transform, 1f);

            _lastEffectName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_selectIconIndex).SfxName;
            _lastSelectedIconIndex = _selectIconIndex;
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            spr_gangIcon.spriteName = spr_iconSelected.spriteName;
            spr_gangIcon.width = spr_gangIcon.GetAtlasSprite().width;
            spr_gangIcon.height = spr_gangIcon.GetAtlasSprite().height;
            lbl_createCost.color = Color.red;
            lbl_createCost.text = (ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().CreateCostDiamond + ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_selectIconIndex).DiamondCost).ToString();
        }
    }

    #endregion
}
