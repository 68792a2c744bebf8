/*
 * Holds a loot window with a close button and a grid whose rows are copied from the grid's first
 * child. RefreshLoots clears its list and binds it to the grid.
 */
using Assets.Scripts.Common;
using PkgCS;
using System.Collections.Generic;
using UnityEngine;

public class GangDungeonShowLootForm : Form
{
    public UIItemGrid grid_loots;
    public GameObject btn_close;

    void Awake()
    {
        UIEventListener.Get(btn_close).onClick = OnClickClose;

        grid_loots.m_template = grid_loots.gameObject.transform.GetChild(0).gameObject;
    }

    protected override void OnOpen()
    {
        base.OnOpen();     

    }

    List<UIItemData> _listLoots = new List<UIItemData>();
    
    public void RefreshLoots()
    {
        _listLoots.Clear();

        grid_loots.DataProvider = _listLoots;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGDUNGEONSHOWLOOT;
    }

    void OnClickClose(GameObject button)
    {
        SafeClose(FormType.FORM_TYPE_GANGDUNGEONSHOWLOOT);
    }
}
