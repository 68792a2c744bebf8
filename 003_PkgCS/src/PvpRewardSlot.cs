/*
 * Renders one reward row from PvpRewardItemData: the decoded reward name followed by a colon, and
 * a nested grid of award items. The nested grid uses resouceItem's object as its template. Award
 * entries with dwNum zero are skipped, so a reward with no non-zero items shows an empty grid.
 */
using PkgCS;

using UnityEngine;
using System.Collections.Generic;

using Assets.Scripts.GameSystem;

public class PvpRewardSlot : UIItemSlot
{
    public UILabel lbl_Name = null;

    public UIItemGrid mGrid_reward = null;

    public ResouceIconLabel resouceItem = null;

    void Awake()
    {
        // The nested grid's template is set here, before the first reset fills it.
        mGrid_reward.m_template = resouceItem.gameObject;
    }

    protected override void OnReset()
    {
        base.OnReset();
        PvpRewardItemData mdata = this.GetItemData<PvpRewardItemData>();
        if (mdata == null)
        {
            return;
        }

        if(mdata != null)
        {
            lbl_Name.text = StringUtility.UTF8BytesToString(mdata.rewardData.szName) + ":";
            List<UIItemData> vas = new List<UIItemData>();
            foreach (RESINFO.AwardItem item in mdata.rewardData.astAwardItem)
            {
                if(item.dwNum != 0)
                {
                    vas.Add(new RewardItemData(item));
                }
            }
            mGrid_reward.DataProvider = vas;
        }
    }
}
