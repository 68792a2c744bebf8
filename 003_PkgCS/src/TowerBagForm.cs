/*
 * Lists towers in two grids: owned and convertible towers above, towers not owned below. A split
 * line sits under the owned grid and becomes visible once anything is not owned. Opening refreshes
 * both grids, registers the back shortcut and triggers the tutorial, while ReOpen only refreshes.
 * Going back, by button or by the escape check in Update, closes the form and may push MainForm.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using LuaFramework;
using UnityEngine;

public class TowerBagForm : Form
{
	public static TowerBagForm Instance { get; private set; }
	
	private List<UIItemData> _listOwnedtowers = new List<UIItemData>();
	private List<UIItemData> _listNotownedtowers = new List<UIItemData>();

	public UIItemGrid grid_owned;
	public UIItemGrid grid_unowned;

	public GameObject go_splitline = null;
	
	private void Awake() 
	{
		Instance = this;

		grid_owned.m_template = grid_owned.gameObject.transform.GetChild(0).gameObject;
		grid_unowned.m_template = grid_unowned.gameObject.transform.GetChild(0).gameObject;

		NGUITools.SetActive(go_splitline.gameObject, false);
	}
	
	public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TOWERBAG;
    }

	protected override void OnOpen()
	{
		RefreshTowers();

		MonoSingleton<FormManager>.Instance().PushShortcut(this.gameObject, OnClickGoBack, false, true);

		MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType(), 0);
	}

	public override void ReOpen()
	{
        RefreshTowers();
	}
	
	private void OnDestroy() 
	{
		Instance = null;
	}

	public void RefreshTowers()
	{
        _listOwnedtowers.Clear();
        _listNotownedtowers.Clear();

        foreach (TowerDataManager.TowerInfo towerinfo in CardPack.GetAllOwnedCardsAndConvenableCards())
        {
            _listOwnedtowers.Add(towerinfo);
        }

	    grid_owned.DataProvider = _listOwnedtowers;

        float fHeight;

        // Rows hold two towers, so an odd count needs one extra row. With 5 towers and a
        // cellHeight of 100 there are 3 rows, the height is 300, and the line sits at y = 196 -
        // 300 + 1 = -103.
        fHeight = _listOwnedtowers.Count % 2 != 0 ? grid_owned.cellHeight * ((_listOwnedtowers.Count / 2) + 1) : grid_owned.cellHeight * (_listOwnedtowers.Count / 2);

	    go_splitline.transform.localPosition = new Vector3(0, 196 - fHeight + 1, 0);

        foreach (TowerDataManager.TowerInfo towerinfo in CardPack.GetNotOwnedCards())
        {
            _listNotownedtowers.Add(towerinfo);
        }

        if (_listNotownedtowers.Count > 0)
        {
           // The line is hidden only in Awake, so once shown it stays visible on later refreshes
           // even if every tower becomes owned.
           NGUITools.SetActive(go_splitline.gameObject, true);
        }

	    grid_unowned.DataProvider = _listNotownedtowers;
	}
	
	protected override void Update()
	{
		if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
		{          
			OnClickGoBack(null);
		}
	}

	private void OnClickGoBack(GameObject button)
	{
		MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

		MonoSingleton<LuaManager>.Instance().EndTutorial();
		SafeClose(FormType.FORM_TYPE_TOWERBAG);

		// This runs after SafeClose, so MainForm is pushed only when it is the topmost form at
		// that point.
		if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_MAIN))
		{
			MonoSingleton<FormManager>.Instance().PushForm("MainForm", true);
		}
	}
}
