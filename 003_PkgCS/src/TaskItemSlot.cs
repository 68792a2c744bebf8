/*
 * One row of the task list grid, drawn from the TaskData bound to the slot. OnReset sets the name,
 * description and icon, picks the background and buttons by status, places the progress label and
 * fills a nested reward grid. The reward button, or a click on the background when the task is
 * finished, requests the reward through TaskInfo.RequestGetRewardsByFlyRes. The Go button pops the
 * current form and jumps to the task's target.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaskItemSlot : UIItemSlot
{
    public UIItemGrid mGrid_reward = null;
    public UIRewardSlot resouceItem = null;
    public UISprite spr_bg = null;

    public UILabel lbl_Name = null;
    public UISprite spr_icon = null;
    public UILabel lbl_desc = null;
    public UILabel lbl_progress = null;
    public GameObject btn_Go = null;
    public GameObject btn_GetReward = null;

    private void Awake()
    {
        // The reward grid clones resouceItem, whose icon TaskForm.Awake builds on the template
        // row.
        mGrid_reward.m_template = resouceItem.gameObject;
        UIEventListener.Get(btn_GetReward).onClick = GetReward;
        UIEventListener.Get(btn_Go).onClick = JumpToFrame;
        UIEventListener.Get(spr_bg.gameObject).onClick = BgOnClick;
    }
    protected override void OnReset()
    {
        base.OnReset();
        TaskData data = GetItemData<TaskData>();
        // A slot without TaskData keeps its earlier content.
        if (data == null)
            return;

        lbl_Name.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(data.Res.szTaskName));
        lbl_desc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(data.Res.szTaskDesc));

        spr_icon.spriteName = StringUtility.UTF8BytesToString(data.Res.szSpriteName);
        
        if (data.Status == PkgCS.TASK_STATUS.TASK_STATUS_FINISH)
        {
            btn_GetReward.SetActive(true);
            // A finished task hides the whole container of the Go button and shows only the claim
            // button.
            btn_Go.transform.parent.gameObject.SetActive(false);
            spr_bg.spriteName = "interface_080";
        }
        else
        {
            spr_bg.spriteName = "interface_015_03";
            btn_GetReward.SetActive(false);
            btn_Go.transform.parent.gameObject.SetActive(true); 
            
            if (data.Res.bDisplayProgress != 0 )
            {
                lbl_progress.gameObject.SetActive(true);
                // Shown as current over total, for example 3/10.
                lbl_progress.text = data.DisplayCurProgress + "/" + data.DisplayTotalProgress;
            }
            else
            {
                lbl_progress.gameObject.SetActive(false);
            }
            // Without a jump, the progress label moves to y -35, into the space of the hidden Go
            // button; with a jump it sits at y -4.
            if (data.Res.bIsJumpTo == 0)
            {
                btn_Go.SetActive(false);
                lbl_progress.gameObject.transform.localPosition = new Vector3(-45, -35f, 0);
            }
            else
            {
                btn_Go.SetActive(true);
                lbl_progress.gameObject.transform.localPosition = new Vector3(-45, -4f, 0);
            }
        }

        List<UIItemData> dataProvider = new List<UIItemData>();
        foreach (RESINFO.AwardItem item in data.Res.astAwardItem)
        {
            // Award slots with a zero count are left out of the reward grid.
            if (item.dwNum == 0)
                continue;
            BaseItemData itemData = SingleObj<ItemMgr>.Inst.GetBaseItemData((PkgCS.ITEM_TYPE)item.bType, (ushort)item.dwId, item.dwNum);
            dataProvider.Add(itemData);
        }

        mGrid_reward.DataProvider = dataProvider;
    }

    private void BgOnClick(GameObject btn)
    {
        TaskData data = GetItemData<TaskData>();
        if (data == null)
            return;

        // A background click claims only a finished task; otherwise it plays a failure sound.
        if (data.Status == PkgCS.TASK_STATUS.TASK_STATUS_FINISH)
        {
            GetReward(null);
        }
        else
        {
            SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
        }
    }

    private void GetReward(GameObject btn)
    {
        // The sound plays before the data check, so it is heard even when the slot has no data.
        SoundManager.Instance().PlayAudioEffect("battle_skill_upgrade");
        TaskData data = GetItemData<TaskData>();
        if (data == null)
            return;

        TaskInfo.RequestGetRewardsByFlyRes(data);
    }

    private void JumpToFrame(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
         TaskData data = GetItemData<TaskData>();
         if (data != null)
         {
             // The current form is popped before the jump opens the target form.
             FormManager.Instance().PopForm();
             ResDataSingleton<TaskDataManager>.Instance().JumpToForm(data.Res);
         }
    }
}
