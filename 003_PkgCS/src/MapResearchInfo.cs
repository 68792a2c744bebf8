/*
 * Building info panel for the map-research building. After the base setup it shows the current
 * level and then either the next map to unlock with the level it needs, or the no-unlock label. It
 * uses the same highest-level and next-map rules as MapResearchDetailForm.SetBuildInfo.
 */
#region

using System.Collections.Generic;
using RESINFO;
using UnityEngine;

#endregion

/// <summary>
///     竞技测绘所内部描述
/// </summary>
public class MapResearchInfo : BuildInfoEx
{
    public UILabel lbl_curLevel = null;
    public UILabel lbl_mapName = null;
    public UILabel lbl_unlockLevel = null;
    public UILabel lbl_noMapUnlock = null;
    public GameObject obj_next = null;
    public UISprite spr_nextMap = null;

    /// <summary>
    ///     设置信息
    /// </summary>
    /// <param name="info"></param>
    public override void SetBuildInfo(BuildInfo info)
    {
        base.SetBuildInfo(info);
        if (info == null) return;
        //设置基数信息
        lbl_curLevel.text = string.Format("当前等级 {0}", info.Level);
        //获取后续更新
        List<BuildUpConfig> details = SingleObj<CityMgr>.Inst.GetBuildUpConfigDetail(info.Type);
        // Highest configured level, defaulting to 1. Example: with configs for levels 1 to 4 and
        // the building at Level 4, only the no-unlock label is shown.
        int maxLevel = 1;
        foreach (BuildUpConfig config in details)
        {
            if (maxLevel < config.wLevel)
                maxLevel = config.wLevel;
        }
        if (maxLevel <= info.Level)
        {
            lbl_noMapUnlock.gameObject.SetActive(true);
            obj_next.SetActive(false);
        }
        else
        {
            lbl_noMapUnlock.gameObject.SetActive(false);
            obj_next.SetActive(true);
            ResStudyMap nextUnlockMap =
                ResDataSingleton<PvpDotaDataMgr>.Instance().GetNextUnLockMapId(info.Level);
            // With no next map, the panel falls back to the no-unlock label even below the highest
            // level.
            if (nextUnlockMap == null)
            {
                lbl_noMapUnlock.gameObject.SetActive(true);
                obj_next.SetActive(false);
            }
            else
            {
                ResDotaPvPMapConfig mapConfig =
                    ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(nextUnlockMap.wMapID);
                if (mapConfig != null)
                {
                    lbl_unlockLevel.text = string.Format("{0}级可解锁", nextUnlockMap.bStudyMapLevel);
                    lbl_mapName.text = StringUtility.UTF8BytesToString(mapConfig.szDescription);
                    spr_nextMap.spriteName = StringUtility.UTF8BytesToString(mapConfig.szIconNameBig);
                }
            }
        }
    }
}
