/*
 * Shows the PvP leaderboard from PvpManager.mPvpInfo, which PvpPrepareForm's info request stores.
 * On open, it builds one PvpRankItemData per astPlayer entry, with ranks numbered from 1. It stops
 * after 50 entries or after dwCount entries, whichever comes first. When no info is stored, the
 * grid is left as it was. The back button returns to PvpPrepareForm.
 */
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;

using PkgCS;
using System.Collections.Generic;

using UnityEngine;

public class PvpRankForm : Form
{
    private static PvpRankForm mInstance;

    public GameObject obj_GoBack = null;

    public UIItemGrid mGrid = null;

    public GameObject mGridItem = null;


    void Awake()
    {
        mInstance = this;

        mGrid.m_template = this.mGridItem;

        UIEventListener.Get(obj_GoBack).onClick = OnClickBack;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        if(ResDataSingleton<PvpManager>.Instance().mPvpInfo != null)
        {
            List<UIItemData> vas = new List<UIItemData>();
            int rank = 0;
            uint count = ResDataSingleton<PvpManager>.Instance().mPvpInfo.dwCount;
            // When dwCount is zero the loop is skipped, and the grid receives an empty list.
            if (count != 0)
            {
                foreach(CSRTPvpPlayerRankContext rankInfo in ResDataSingleton<PvpManager>.Instance().mPvpInfo.astPlayer)
                {
                    vas.Add(new PvpRankItemData(rank + 1, rankInfo));
                    rank++;
                    // For example, dwCount 3 gives ranks 1 to 3 and dwCount 80 stops at 50. Any
                    // astPlayer entries past dwCount are ignored.
                    if (rank >= 50 || rank >= count)
                    {
                        break;
                    }
                }
            }
            mGrid.DataProvider = vas;
        }
    }

    public static PvpRankForm Instance
    {
        get
        {
            return mInstance;
        }
    }


    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="obj"></param>
    private void OnClickBack(GameObject obj)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().SwitchForm("PvpPrepareForm");
    }
}
