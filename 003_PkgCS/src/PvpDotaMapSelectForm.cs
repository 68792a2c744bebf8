/*
 * Lets the player pick a map from a cycling scroll view. OnOpen fills the view with map data for
 * the war-college building level and clears MapSelectCallBack. The caller therefore sets the
 * callback, and optionally SetCurrentMapId, after opening. The back button reports the selected
 * map id to that callback, then pops the form.
 */
using UnityEngine;
using GameRes;
using System;
using Assets.Scripts.Common;

public class PvpDotaMapSelectForm : Form
{
    public GameObject btn_back = null;
    public UICycleScrollView cycleView = null;
    public GameObject btn_left = null;
    public GameObject btn_right = null;
    public BuildInfo _buildInfo = null;
    public Action<uint> MapSelectCallBack = null;

    private static PvpDotaMapSelectForm mInstance = null;

    public static PvpDotaMapSelectForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        UIEventListener.Get(btn_back).onClick = OnClickGoBack;
        UIEventListener.Get(btn_left).onClick = OnClickLeft;
        UIEventListener.Get(btn_right).onClick = OnClickRight;
    }

    protected override void OnOpen()
    {
        mInstance = this;
        base.OnOpen();

        _buildInfo = CityMgr.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE);
        MapSelectCallBack = null;
        // If the player has no war-college building, level 1 is used to build the map list.
        cycleView.DataProvider = ResDataSingleton<PvpDotaDataMgr>.Instance().GetCycleMapData(_buildInfo == null ? (ushort)1 : _buildInfo.Level);
    }

    protected override void OnClose()
    {
        base.OnClose();
        mInstance = null;
    }

    void OnClickGoBack(GameObject btn)
    {
        if (cycleView != null)
        {
            object data = cycleView.GetSelectData();
            UIMapData mapData = data as UIMapData;
            // The id is reported only when the selection is a UIMapData with a config and a
            // callback is set; otherwise the form just pops.
            if (mapData != null && MapSelectCallBack != null && mapData.config != null)
            {
                MapSelectCallBack(mapData.config.dwID);
            }
        }
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    public void SetCurrentMapId(uint mapId)
    {
        UIMapData mapData;

        // Selects the first entry whose config id matches; with no match, the current selection
        // stays.
        foreach (var item in cycleView.DataProvider)
        {
            mapData = item as UIMapData;

            if (mapData != null && mapData.config != null && mapData.config.dwID == mapId)
            {
                cycleView.SetSelectItem(item);
                break;
            }
        }
    }

    void OnClickLeft(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        cycleView.ScrollLeftOne();
    }

    void OnClickRight(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        cycleView.ScrollRightOne();
    }
}
