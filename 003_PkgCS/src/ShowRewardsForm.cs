/*
 * Popup that lists reward items in a grid under a title and closes on a click on the background,
 * the OK button or the Escape key. ShowDropItem turns protocol drop entries into award items,
 * stores its callback in sureCall and hands the list to ShowRewards. ShowRewards builds the grid
 * data and replaces callback with its own argument, so a drop display leaves callback null. Awake
 * registers the static Instance, which OnDestroy clears. Closing pops the form, then runs callback
 * and then sureCall, each only if set.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.GameSystem;

public class ShowRewardsForm : Form
{
    public UIItemGrid ItemGrid;
    public GameObject obj_Ok = null;
    public UIRewardSlot RewardSlot;
    public GameObject BgObj = null;
    public UILabel lbl_Title = null;
    /// <summary>
    /// Overwritten by every ShowRewards call, with null when no action is passed.
    /// </summary>
    private Action callback = null;
    /// <summary>
    /// Assigned only in ShowDropItem; ShowRewards leaves it unchanged.
    /// </summary>
    private SureCallBack sureCall = null;
    /// <summary>
    /// One list reused across calls: ShowRewards clears it, refills it and assigns it to ItemGrid
    /// again.
    /// </summary>
    private List<UIItemData> dataProvider = new List<UIItemData>();
    private static ShowRewardsForm _Instance;

    public static ShowRewardsForm Instance
    {
        get { return _Instance; }
        private set { _Instance = value; }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_REWARD;
    }

    private void Awake()
    {
        Instance = this;
        // The icon is built on the slot before that slot becomes the grid's template.
        RewardSlot.ItemIcon = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(RewardSlot.gameObject, Vector3.zero, 0.3f, true, false, false);
        RewardSlot.ShowName = true;
        ItemGrid.m_template = RewardSlot.gameObject;

        UIEventListener.Get(BgObj).onClick = OnClickGoBack;
        UIEventListener.Get(this.obj_Ok).onClick = OnClickGoBack;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        LuaFramework.LuaManager.Instance().TriggerTutorial(5, (int)GetFormType());        
    }

	protected override void Update()
	{
        base.Update();
        // Escape runs the same close path as a click, with no button object.
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
	}

    void OnClickGoBack(GameObject button)
    {

        LuaFramework.LuaManager.Instance().EndTutorial();
        LuaFramework.LuaManager.Instance().TriggerTutorial(7, (int)GetFormType());
        SoundManager.Instance().PlayAudioEffect("common_button");
        // The form is popped before either callback runs, so the callbacks see it already removed.
        FormManager.Instance().PopForm();
        if (callback != null) callback();
        if (sureCall != null) sureCall();
    }
    public void ShowDropItem(string title, PkgCS.CSDropItem[] items, SureCallBack call = null)
    {
        // Sized to the drop count; ShowRewards skips null slots, so drops with a zero count leave gaps
        // rather than shifting later items down.
        RESINFO.AwardItem[] itemList = new RESINFO.AwardItem[items.Length];
        for (int i = 0; i < items.Length; ++i)
        {
            if (items[i].iItemCnt > 0)
            {
                RESINFO.AwardItem item = new RESINFO.AwardItem();
                item.bType = items[i].bItemType;
                item.dwId = items[i].dwItemID;
                item.dwLevel = items[i].bLevel;
                // The cast cannot wrap, because only counts above zero reach this line.
                item.dwNum = (uint)items[i].iItemCnt;
                item.dwStarLevel = items[i].bStar;
                itemList[i] = item;
            }
        }
        sureCall = call;
        ShowRewards(title, itemList);
    }
    public void ShowRewards(string title, RESINFO.AwardItem[] items, Action call = null)
    {
        dataProvider.Clear();
        for (int i = 0; i < items.Length; ++i)
        {
            // Skips the null gaps left by ShowDropItem and awards with a zero count. Drops with
            // counts 3, 0 and 2 give the array [a, null, b], and the grid shows two items.
            if (items[i] != null && items[i].dwNum != 0)
            {
                BaseItemData itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData((PkgCS.ITEM_TYPE)items[i].bType, (ushort)items[i].dwId, items[i].dwNum);
                dataProvider.Add(itemData);
            }
        }

        ItemGrid.DataProvider = dataProvider;
        callback = call;
        // The title is set last, after the grid data and the callback.
        lbl_Title.text = title;
    }
}
