/*
 * Shows one player's panel on the PvP loading screen. Awake makes sure obj_Grid carries a
 * UIItemGrid laid out as a horizontal row of 150 by 200 cells, built from obj_GridItem with a
 * PvpHeadSlot on it. Assigning pvpPlayerContext then fills the name, area id and server labels and
 * gives the grid that player's tower cards. The property must be set only after Awake has run,
 * because updateUI uses the grid prepared there.
 */
using System.Collections.Generic;

using Assets.Scripts.Framework;
using Assets.Scripts.Info;

using PkgCS;
using UnityEngine;

public class PvpLoadingItem : UBehaviorEx
{
    public GameObject obj_Grid = null;

    public GameObject obj_GridItem = null;

    public UILabel lbl_name = null;

    public UILabel lbl_ID = null;

    public UILabel lbl_serName = null;

    UIItemGrid mItemGrid = null;

    /// <summary>
    /// This field is write-only from outside; updateUI is its only reader.
    /// </summary>
    private CSRTPvpPlayerInfo _pvpPlayerContext;
    public CSRTPvpPlayerInfo pvpPlayerContext
    {
        set
        {
            this._pvpPlayerContext = value;
            updateUI();
        }
    }

    void Awake()
    {
        // The component is added only when missing, so one already on the object is reused.
        if (this.obj_Grid.GetComponent<UIItemGrid>() == null)
        {
            this.obj_Grid.AddComponent<UIItemGrid>();
        }
        mItemGrid = this.obj_Grid.GetComponent<UIItemGrid>();
        mItemGrid.m_template = this.obj_GridItem;
        mItemGrid.arrangement = UIGrid.Arrangement.Horizontal;
        mItemGrid.cellWidth = 150;
        mItemGrid.cellHeight = 200;
        if (mItemGrid.m_template.GetComponent<PvpHeadSlot>() == null)
        {
            mItemGrid.m_template.AddComponent<PvpHeadSlot>();
        }
    }

    private void updateUI()
    {
        // szOpenid arrives as UTF-8 bytes; the decoded open id is shown as the name and also used
        // to pick which side's cards to list.
        string openID = StringUtility.UTF8BytesToString(_pvpPlayerContext.szOpenid);
        this.lbl_name.text = openID;
        this.lbl_ID.text = _pvpPlayerContext.dwSvrAreaId.ToString();
        // The server name is a fixed text, not taken from the player info.
        this.lbl_serName.text = "暂无";
        List<UIItemData> items = new List<UIItemData>();
        Dictionary<uint, TowerCard> allTowerCard;
        // If the open id matches the logged-in account, the panel shows PVPTowerCardsMy; any other
        // id gets the opponent set PVPTowerCards.
        if (openID.Equals(Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            allTowerCard = CurrentLevelInfo.PVPTowerCardsMy;
        }
        else
        {
            allTowerCard = CurrentLevelInfo.PVPTowerCards;
        }
        // Each TowerCard is added directly as grid data, which compiles only because TowerCard is
        // a UIItemData.
        foreach (TowerCard data in allTowerCard.Values)
        {
            items.Add(data);
             
        }
        mItemGrid.DataProvider = items;

    }

}
