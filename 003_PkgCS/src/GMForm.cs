/*
 * GMData wraps one GM config row as a grid item, and GMForm is the panel that lists those rows.
 * Awake attaches a GMSlot to the grid's template object, wires the close and label-effect buttons,
 * and shows the effect's current state. OnOpen rebuilds the item list from GMDataMgr each time the
 * form opens and hands it to the grid.
 */
using System.Collections.Generic;
using System.Linq;

using Assets.Scripts.Common;
using AssemblyCSharp;
using UnityEngine;

public class GMData : UIItemData
{
    public RESINFO.GMConfig config;
}

public class GMForm : Form
{
	#region Unity lifecycle
	
    private UIItemGrid _itemGrid;
    private GMSlot _gmSlot;
	private List<UIItemData> _dataProvider = new List<UIItemData>();
    
    private UILabel _lblFly;

    void Awake()
    {
        _itemGrid = transform.FindChild("grid").GetComponent<UIItemGrid>();
        // GMSlot is attached to the slot object before it is set as the grid's template.
        _gmSlot = transform.FindChild("grid/slot").gameObject.AddComponent<GMSlot>();
        _itemGrid.m_template = _gmSlot.gameObject;

        UIEventListener.Get(transform.Find("btn_back").gameObject).onClick = OnClickClose;
        UIEventListener.Get(transform.Find("grid/btn_GameflyEffect").gameObject).onClick = OnClickFlyEffect;

        _lblFly = transform.Find("grid/btn_GameflyEffect/Label").GetComponent<UILabel>();
        _lblFly.text = "弹字已" + (FlyResMgr.Inst.EnabelGameFlyLabelEffect ? "开启" : "关闭");
    }
	#endregion
	
	#region click handler
	private void OnClickClose(GameObject btn)
	{
		MonoSingleton<FormManager>.Instance().PopForm();
	}

    private void OnClickFlyEffect(GameObject btn)
    {
        // Toggles the shared label-effect flag, refreshes the button text, and forwards the new
        // state to MainForm only when an instance exists.
        FlyResMgr.Inst.EnabelGameFlyLabelEffect = !FlyResMgr.Inst.EnabelGameFlyLabelEffect;
        _lblFly.text = "弹字已" + (FlyResMgr.Inst.EnabelGameFlyLabelEffect ? "开启" : "关闭");
        if (null != MainForm.Instance)
        {
            MainForm.Instance.CityFire(FlyResMgr.Inst.EnabelGameFlyLabelEffect);
        }
    }
	#endregion
	
	#region open callback
	protected override void OnOpen()
	{
		base.OnOpen();
        var gmConfigs = ResDataSingleton<GMDataMgr>.Instance().GetGMConfigs();

        // The same list is cleared and refilled, so reopening the form never duplicates rows.
        _dataProvider.Clear();
        foreach (var gmData in from config in gmConfigs select new GMData { config = config })
        {
            _dataProvider.Add(gmData);
        }
        _itemGrid.DataProvider = _dataProvider;
	}
	#endregion
}
