/*
 * Grid row for one StudyMapLevelData. It shows the level number, a state marker only on the
 * building's current level, and the name of the map unlocked at that level, or "---" when there is
 * none.
 */
#region

using Assets.Scripts.Common;
using RESINFO;
using UnityEngine;

#endregion

public class MapUnlockSlot : UIItemSlot
{
    //地图等级
    public UILabel lbl_Level = null;

    //地图名
    public UILabel lbl_name = null;

    public UISprite spr_State = null;

    #region Old Grid Logic

    protected override void OnReset()
    {
        base.OnReset();

        var data = GetItemData<StudyMapLevelData>();
        if (data == null)
            return;

        // The marker shows only when the row's level equals the building's current level, so at
        // most one row is marked when levels are distinct.
        spr_State.gameObject.SetActive(data.currentLevel == data.level);
        lbl_Level.text = data.level.ToString();
        if (data.mapConfig == null)
            lbl_name.text = "---";
        else
        {
            ResDotaPvPMapConfig mapConfig =
                ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(data.mapConfig.wMapID);
            if (mapConfig != null)
                lbl_name.text = StringUtility.UTF8BytesToString(mapConfig.szDescription);
        }
    }

    #endregion
}
