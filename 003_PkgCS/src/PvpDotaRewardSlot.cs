/*
 * PvpDotaRewardData wraps one daily award config, and PvpDotaRewardSlot shows it as a rank-range
 * title over a grid of its items. On reset, award entries with a zero count are skipped and the
 * rest become item data from ItemMgr.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using RESINFO;

public class PvpDotaRewardData : UIItemData
{
    public ResDotaPvpDailyAward config;
}

public class PvpDotaRewardSlot : UIItemSlot
{
    public UIItemGrid myRewardGrid = null;
    public UIRewardSlot myRewardTemple = null;
    public UILabel lbl_title = null;

    private void Awake()
    {
        myRewardGrid.m_template = myRewardTemple.gameObject;
    }

    protected override void OnReset()
    {
        base.OnReset();
        PvpDotaRewardData data = GetItemData<PvpDotaRewardData>();
        if (data != null && data.config != null)
        {
            lbl_title.text = GetRankDes(data.config);
            List<UIItemData> datas = new List<UIItemData>();

            foreach (DPItemInfo item in data.config.astAwardItems)
            {
                if (0 != item.dwCount)
                {
                    BaseItemData exChangeItem = SingleObj<ItemMgr>.Inst.GetBaseItemData((PkgCS.ITEM_TYPE)item.bType, (ushort)item.dwID, item.dwCount);
                    datas.Add(exChangeItem);
                }
            }
            myRewardGrid.DataProvider = datas;
        }
    }

    /// <summary>
    /// Equal start and end ranks use the single-place format, so 5 to 5 shows one rank. Otherwise
    /// both ends fill the range format.
    /// </summary>
    string GetRankDes(ResDotaPvpDailyAward config)
    {
        if (config.dwStartRank == config.dwEndRank)
            return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("第{0}名"), config.dwStartRank);
        else
        {
            return string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("第{0}~{1}名"), config.dwStartRank,
                config.dwEndRank);
        }
    }
}
