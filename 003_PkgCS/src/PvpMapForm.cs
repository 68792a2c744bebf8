/*
 * Shows a PvP map's details: a monster grid, an attribute grid, a localized map name, and one map
 * picture chosen from the children of MapList. InitData stores the lists and name, switches the
 * visible map, then calls OnOpen itself, which pushes the stored lists into the grids. ProData
 * pairs a value with a UI config as a grid item.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;
public class PvpMapForm : Form
{
    public GameObject btn_back;
    UIMapData mapData;
    public UIItemGrid AtbGrid = null, MonsterGrid = null;
    public UILabel AtbMapname = null;
    public UIMapSimple myMapSimple = null;
    List<UIItemData> Mstdata = null, Atbdata = null;
    private string MapName = null;
    private static PvpMapForm mInstance;
    public GameObject MapList;
    public static PvpMapForm Instance
    {
        get
        {
            return mInstance;
        }

    }
    void Awake()
    {
        mInstance = this;
        // Grid items are cloned from the children named Atk1 and monster.
        AtbGrid.m_template = AtbGrid.transform.Find("Atk1").gameObject;
        MonsterGrid.m_template = MonsterGrid.transform.Find("monster").gameObject;
        UIEventListener.Get(btn_back).onClick = OnClickBack;
    }
    public void InitData(List<UIItemData> monsterdata, List<UIItemData> AttbData, string name, int MapID)
    {
        Mstdata = monsterdata;
        Atbdata = AttbData;
        MapName = name;
        MapChange(MapID);
        // OnOpen is called here directly so the lists just stored are pushed into the grids.
        this.OnOpen();
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        MonsterGrid.DataProvider = Mstdata;
        AtbGrid.DataProvider = Atbdata;
        // A null name leaves the previous label text in place.
        if (MapName != null)
            AtbMapname.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(MapName);
    }
    private void OnClickBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    public void MapChange(int MapID)
    {
        // All map children are hidden first, then only those whose name equals MapID as text are
        // shown. For example, MapID 3 shows the child named 3; no match leaves every map hidden.
        HideMap();
        for (int i = 0; i < MapList.transform.childCount; i++)
        {
            var tran = MapList.transform.GetChild(i);
            if (tran.name == MapID.ToString())
            {
                NGUITools.SetActive(tran.gameObject, true);
            }
        }
    }
    private void HideMap()
    {
        for (int i = 0; i < MapList.transform.childCount; i++)
        {
            NGUITools.SetActive(MapList.transform.GetChild(i).gameObject, false);
        }
    }


}
public class ProData : UIItemData
{
    public float value;
    public RESINFO.ResProUIConfig proConfig;
    public ProData(float v, RESINFO.ResProUIConfig config)
    {
        value = v;
        proConfig = config;
    }

}
