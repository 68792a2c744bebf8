/*
 * Holds the activity-copy state that the King forms share, in a singleton created on first use and
 * never reset. InitCopyData fills the CopyData list from config tables, for the activity whose ID
 * is in FlagCopy. It takes remaining attempts from server records, so FlagCopy must be set before
 * calling it. CopyNumber reads and writes through ClickCopyID, so callers set ClickCopyID before
 * using it.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;
using UnityEngine;

/// <summary>
/// One activity copy: its display text, reward items, tier level IDs and remaining attempts.
/// InitCopyData fills m_CopyNum and m_Flag from server records.
/// </summary>
public class CopyData
{
    //活动ID
   public int CopyID;
    //副本名称
    public string m_Title;
    //开放时间
    public string m_Time;
    //描述
    public string m_Describe;
    //奖励列表
    public List<ItemCell> m_ItemList;
    //体力,加次数，按钮是否可用 M_flag true代表有一次打每个难度等级的机会 false 代表此难度难度打了，需要参考难度CopyNum 做加次数
    public bool m_Flag;
    //难度等级，默认10
    public int[] m_Lv;
    //区分循环次数
    public int li;
    //模型名字
    public string m_ModelName;
    //挑战次数
    public int m_CopyNum;
}
public class KingData
{
    private static KingData mInstance = null;
    /// <summary>
    /// Stays 0 until a copy is chosen. The CopyNumber getter and setter look up the copy by this
    /// ID.
    /// </summary>
    private int m_ClickCopyID = 0;
    /// <summary>
    /// Activity ID that InitCopyData matches against ProvingAllDataNew.ActivityID. It is exposed as
    /// FlagCopy.
    /// </summary>
    private int m_FlagCopy = 0;
    private List<CopyData> m_CopydataArr = null;
    private int m_CopyNumber;
    private int m_PhysicalNumber;
    public static KingData Instance
    {
        get
        {
            if (mInstance == null)
                mInstance = new KingData();
            return mInstance;
        }
    }
    //初始化已打完副本数据
    public void InitCopyData(CCopyData[] CopyID)
    {
        // A nested scan: for each activity matching FlagCopy, for each of its nonzero copy IDs,
        // every level-data record with that CopyID adds one CopyData. The list is never cleared,
        // so calling this again appends more entries.
        ProvingModeDataManagerNew pro = ResDataSingleton<ProvingModeDataManagerNew>.Instance();

        if (pro != null)
        {
            foreach (ProvingAllDataNew d in pro.AllData)
            {
                if (d.ActivityID == m_FlagCopy)
                {
                    for (int i = 0; i < d.CopyID.Length; i++)
                    {
                        if (d.CopyID[i] == 0)
                            continue;
                        foreach (ProvingLevelDataNew data in pro.LevelData)
                        {
                            if (d.CopyID[i] == data.CopyID)
                            {
                                CopyData copydata = new CopyData();
                                // m_Lv always has ten slots. A zero config entry stays 0 at its
                                // own index, so tier positions match the config's Lv array.
                                copydata.m_Lv = new int[10];
                                copydata.CopyID = data.CopyID;
                                copydata.m_Describe = data.CopyDes;
                                copydata.m_Time = data.OpenTimeDes;
                                copydata.m_Title = data.CopyName;
                                copydata.li = data.TypeAstrict;
                                copydata.m_ModelName = data.ModelName;
                                foreach (int reward in data.Item)
                                {
                                    if (reward == 0)
                                        continue;
                                    // Each nonzero reward ID becomes an ItemCell with count 1.
                                    // m_ItemList stays null when a copy has no rewards.
                                    ItemCell TishuItem = new ItemCell((ushort)reward, 1, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);
                                    if (copydata.m_ItemList == null)
                                        copydata.m_ItemList = new List<ItemCell>();
                                    copydata.m_ItemList.Add(TishuItem);
                                }
                                for (int k = 0; k < data.Lv.Length; k++)
                                {
                                    if (data.Lv[k] == 0)
                                        continue;
                                    copydata.m_Lv[k] = data.Lv[k];
                                }
                                // A copy is flagged, and gets its attempt count, only when the
                                // server array lists its ID. Otherwise m_CopyNum stays 0. If the
                                // ID appears more than once, the last entry wins.
                                copydata.m_Flag = false;
                                for (int j = 0; j < CopyID.Length; j++)
                                {
                                    if (d.CopyID[i] == CopyID[j].iCopyID)
                                    {
                                        copydata.m_CopyNum = CopyID[j].iCopyNum;
                                        copydata.m_Flag = true;
                                    }
                                }
                                // Goes through the CopydataArr property, so the list is created on
                                // first use.
                                CopydataArr.Add(copydata);
                            }
                        }
                    }
                }
            }
        }
    }

    public int FlagCopy
    {
        get { return m_FlagCopy; }
        set { m_FlagCopy = value; }
    }
    public List<CopyData> CopydataArr
    {
        get
        {
            if (m_CopydataArr == null)
                m_CopydataArr = new List<CopyData>();
            return m_CopydataArr;
        }
        set { m_CopydataArr = value; }
    }


    /// <summary>
    /// Reads the m_CopydataArr field directly, so the list must already exist, through CopydataArr
    /// or InitCopyData. The getter returns the first match or -1. The setter writes every copy with
    /// the matching ID.
    /// </summary>
    public int CopyNumber
    {
        get
        {
            foreach (CopyData data in m_CopydataArr)
            {
                if (data.CopyID == m_ClickCopyID)
                    return data.m_CopyNum;
            }
            return -1;
        }
        set
        {
            foreach (CopyData data in m_CopydataArr)
            {
                if (data.CopyID == m_ClickCopyID)
                    data.m_CopyNum = value;
            }
        }
    }


    public int PhysicalNumber
    {
        get { return m_PhysicalNumber; }
        set { m_PhysicalNumber = value; }
    }

    public int ClickCopyID
    {
        get { return m_ClickCopyID; }
        set { m_ClickCopyID = value; }
    }
}
