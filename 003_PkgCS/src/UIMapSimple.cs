/*
 * A map list item shows or hides its lock sprite and lock label for a UIMapData entry whenever its
 * data is refreshed. This happens only when the map also has a Dota PvP map config.
 */
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;

public class UIMapSimple : UIItemSimple
{
    public UITexture _mapTexture;
    public UISprite spr_lock = null;
    public UILabel lbl_lock = null;

    public override void OnRefreshData(object data)
    {
        base.OnRefreshData(data);
        UIMapData mData = data as UIMapData;
        ResStudyMap mapInfo = null;
        if (mData != null)
            mapInfo = mData.config;
        // Returns early when the data is not UIMapData or has no map config, leaving the lock
        // widgets as they were.
        if (mapInfo == null)
            return;
        ResDotaPvPMapConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(mapInfo.wMapID);
        if (config != null)
        {
            if (mData.IsEnable)
            {
                lbl_lock.gameObject.SetActive(false);
                spr_lock.gameObject.SetActive(false);
            }
            else
            {
                spr_lock.gameObject.SetActive(true);
                lbl_lock.gameObject.SetActive(true);
                // The lock text is a localized format string filled with the map's required
                // study-map level.
                lbl_lock.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[318DF4]竞技测绘所[-]{0}级解锁"), mapInfo.bStudyMapLevel);
            }
        }
    }

    public void PopMapForm() 
    {

    }
}
