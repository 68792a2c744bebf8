/*
 * Shows where an item can be obtained. The form displays the item's slot icon and name, a progress
 * bar of owned against needed, and a scrolling list of level buttons whose drop lists contain the
 * item. ShowItemOrigin works out the needed chip count for a card and hands off to ShowOrigin,
 * which rebuilds the list by cloning the hidden button template found in Awake. Each clone carries
 * its level id in its GameObject name, which OnClickLevelFrom parses back to open the level map
 * guide or to show a locked tip. Other code reaches the form through the static Instance that
 * Awake sets and OnDestroy clears.
 */
using System;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;


public class ItemOriginForm : Form
{
    private static ItemOriginForm mInstance;
    public static ItemOriginForm Instance
    {
        get
        {
            return mInstance;
        }
    }
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_ORIGIN;
    }

    /// <summary>
    /// Created lazily on the first ShowOrigin call and reused afterwards; it is parented to the
    /// list's parent, so clearing the list's children never destroys it.
    /// </summary>
    private UIEquipmentSlot itemGrid = null;
    private GameObject fromList = null;
    private GameObject fromBtn = null;
    private GameObject btnClose = null;
    private GameObject btnBg = null;
    private UISlider numBar = null;
    private UILabel numText = null;
    private UILabel name = null;
    private UInt16 mLevelId = 0;

    void Awake()
    {
        mInstance = this;
        Transform trans = this.gameObject.transform;

        fromList = trans.FindChild("Center/grid_From").gameObject;
        // Template for the level buttons; it is kept inactive and skipped when the list is
        // cleared, while each clone is activated.
        fromBtn = trans.FindChild("Center/grid_From/btn").gameObject; fromBtn.SetActive(false);
        numBar = trans.FindChild("Center/numBar").GetComponent<UISlider>();
        btnClose = trans.FindChild("Center/btnClose").gameObject;
        btnBg = trans.FindChild("Bg").gameObject;
        
        numText = trans.FindChild("Center/numBar/Num").GetComponent<UILabel>();
        name = trans.FindChild("Center/Name").GetComponent<UILabel>();

        UIEventListener.Get(btnClose).onClick = OnClickClose;
        UIEventListener.Get(btnBg).onClick = OnClickClose;
    }
    void OnDestroy()
    {
        mInstance = null;
        this.itemGrid = null;
    }
    protected override void OnOpen()
    {
    }
    protected override void OnClose()
    {
    }
    public void ShowItemOrigin(CardBase card)
    {
        uint chipCount = 0;
        // A card the player already has uses the strengthening chip count as the target; otherwise
        // the chip count needed to call the tower is shown.
        if (SingleObj<ItemMgr>.Inst.IsMyObtainTower(card))
		{
			chipCount = card.GetStrenghNeedChipsCount();
		}
		else
		{
			chipCount = SingleObj<ItemMgr>.Inst.GetTowerCallChipCountByChipId(card.StrengthenMatResId);
		}
		ShowOrigin(card.StrengthenMatResId, chipCount);
    }
    public void ShowOrigin(uint index,uint max)
    {

        ItemCell item = new ItemCell((UInt16)index, 1, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);
        if (item == null || item.ItemObj == null) return;

        // Removes earlier clones but keeps the template named btn. Destroy is deferred to the end
        // of the frame, so the child indices stay valid while this loop runs.
        for (int i = 0; i < fromList.transform.childCount; i++)
        {
            if (fromList.transform.GetChild(i).name != "btn") GameObject.Destroy(fromList.transform.GetChild(i).gameObject);
        }


        if (itemGrid == null) itemGrid = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(this.fromList.transform.parent.gameObject, new Vector3(-160, 154), 1.0f, true, false, false); 

        itemGrid.SetInfo(item);
        name.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(item.ItemObj.Name);
        UInt32 count = SingleObj<ItemMgr>.Inst.GetItemCount(index);
        // Example: 3 owned with a max of 10 gives a bar value of 0.3 and the text 3/10.
        numBar.value = (float)count / (float)max;
        numText.text = count + "/" + max;

        int j = 0;
        foreach (ResLevelCryptoConfig temp in LevelDataManager.Instance().LevelCryptoData.Values)
        {
            // The limit is checked before each config entry, so once five buttons exist (j of 5)
            // no further entries are scanned.
            if (j > 4)
            {
                break;
            }

            foreach (string data in temp.ItemList)
            {
                // Item lists hold ids as strings, so the item's index is compared in string form.
                if (!string.IsNullOrEmpty(data) && data == item.Index.ToString())
                {
                    GameObject button = GameObject.Instantiate(fromBtn) as GameObject;
                    button.transform.parent = this.fromList.transform;
                    button.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    button.transform.localScale = Vector3.one;

                    // Buttons stack downward 91 units apart: the third one (j of 2) sits at y
                    // -182.
                    button.transform.localPosition = new Vector3(0, -j*91, 0);
                    // The level id travels in the button name, and OnClickLevelFrom converts it
                    // back.
                    button.name = temp.wLevel.ToString();
                    button.SetActive(true);

                    UIEventListener.Get(button).onClick = OnClickLevelFrom;

                    string strTypeId = "[E3C48C]";
                    if (temp.Difficulty == (int)AreaLevelData.DifficultyType.Normal)
                        strTypeId += ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("普通") + "[-] ";
                    else if (temp.Difficulty == (int)AreaLevelData.DifficultyType.Nightmare)
                        strTypeId += ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("噩梦") + "[-] ";
                    strTypeId += string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[AAAAAA]第{0}章[-]"), temp.wArea);

                    button.transform.FindChild("TypeId").GetComponent<UILabel>().text = strTypeId;
                    button.transform.FindChild("Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(temp.DisplayName);

                    // This local label belongs to the cloned button, not to the form's own numText
                    // field on the bar.
                    UILabel numText = button.transform.FindChild("Num").GetComponent<UILabel>();

                    uint dwFromType = item.ItemObj.ConfigInfo.dwFromType;
					if (!LevelDataManager.Instance().LevelIsLock(temp.wLevel))
					{
						// Entry counts above 100 hide the remaining-count label. Otherwise it
						// shows EnterNum minus this level's finish count, e.g. 5 - 2 = 3, with 0
						// finishes when the level has no info entry.
						if (temp.EnterNum > 100)
						{
							numText.gameObject.SetActive(false);
						}
						else
						{
							numText.gameObject.SetActive(true);
							PkgCS.COMDT_LEVEL_INFO curLevelInfo = null;
							LevelDataManager.Instance().LevelInfoList.TryGetValue(temp.wLevel, out curLevelInfo);
							uint finishCount = 0;
							if (curLevelInfo != null) finishCount = curLevelInfo.dwFinishCnt;
							numText.text = (temp.EnterNum - finishCount).ToString();
						}
					}
					else
					{
						numText.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未解锁");
						numText.color = Color.red;
					}

                    j++;

                }
            }
        }

        UIScrollView scroll = this.fromList.transform.GetComponent<UIScrollView>();
        // Resets the list to its rest position; the clip offset and spring target are set to match
        // so that an earlier scroll neither carries over nor springs back.
        scroll.transform.localPosition = new Vector3(0, 16, 0);
        // Scrolling is turned on only when there are more than three buttons.
        scroll.enabled = j > 3 ? true : false;
        UIPanel panel =  this.fromList.transform.GetComponent<UIPanel>();
        panel.clipOffset = Vector2.zero;

        SpringPanel springPanel = this.fromList.transform.GetComponent<SpringPanel>();
        springPanel.target = new Vector3(0, 16, 0);

    }
    void OnClickLevelFrom(GameObject button)
    {
        // Cleared first, so a name that fails to parse leaves 0 and the method returns early.
        this.mLevelId = 0;
        try
        {
            this.mLevelId = Convert.ToUInt16(button.name);
        }
        catch (Exception)
        {
        }

        if (this.mLevelId < 1) return;

        if (!LevelDataManager.Instance().LevelIsLock(mLevelId))
        {
            FormManager.Instance().PushForm("LevelMapGuideForm");
            LevelMapGuideForm.Instance.ShowLevelMap(this.mLevelId, true);
        }
        else
        {
            SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未解锁!"));
        }

    }
    void EnterMapCallBack(bool bEnter)
    {
        if (bEnter)
        {
            if (LevelMap.Instance != null)
                LevelMap.Instance.MoveToLevel(this.mLevelId);  
        }			
    }

    void OnClickClose(GameObject button)
    {
        // Pops only when this form is on top, so the click does not close some other form pushed
        // above it.
        if (FormManager.Instance().IsTopmostFormByType(this.GetFormType()))
            FormManager.Instance().PopForm();
    }
}
