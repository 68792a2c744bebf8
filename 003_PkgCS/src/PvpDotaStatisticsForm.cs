/*
 * Shows attack and defence statistics in two grids. Awake gives each grid its item template and
 * wires the back button. OnOpen only records the instance, so SetDatas, called from elsewhere, is
 * the only way data reaches the grids.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;

public class PvpDotaStatisticsForm : Form
{
    /// <summary>
    /// Non-null only while the form is open, so callers can reach SetDatas through Instance.
    /// </summary>
    private static PvpDotaStatisticsForm mInstance;
    public static PvpDotaStatisticsForm Instance
    {
        get { return mInstance; }
    }

    public GameObject btn_back = null;
    public UIItemGrid grid_atk = null;
    public UIItemGrid grid_def = null;
    public GameObject temple_atk = null;
    public GameObject temple_def = null;
    private void Awake()
    {
        grid_atk.m_template = temple_atk;
        grid_def.m_template = temple_def;
        UIEventListener.Get(btn_back).onClick = OnClickBack;
    }

    private void OnClickBack(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    protected override void OnOpen()
    {
        mInstance = this;
        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
        mInstance = null;
    }

    public void SetDatas(List<UIItemData> datasAtk, List<UIItemData> datasDef)
    {
        grid_atk.DataProvider = datasAtk;
        grid_def.DataProvider = datasDef;
    }
}
