/*
 * Runs a single popup that lists either tower cards or monster heads next to a screen point. Awake
 * binds the widgets, publishes the form through Instance and sets the grid templates; DoDestroy
 * clears Instance. Each Set method shows one grid and hides the other, fills it, sizes the
 * background to the grid's columns and rows, then places the arrow and background around the given
 * position.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Game;

public partial class HeadTipsForm : Form
{
	public static HeadTipsForm Instance
	{
		get;
		private set;
	}

	void Awake()
	{
		DoRegisterItem();

		Instance = this;

		gridTowers.m_template = ignore_tower.gameObject;
		gridHeads.m_template = gridHeads.gameObject.transform.GetChild(0).gameObject;
	}

	public override void DoDestroy()
	{
		Instance = null;

		base.DoDestroy();
	}

	private List<UIItemData> _dataProvider = new List<UIItemData>();
	private List<UIItemData> _listHeads = new List<UIItemData>();
	public void SetTowersData(Vector3 pos, List<TowerCard> cards)
	{
		NGUITools.SetActive(gridTowers.gameObject, true);
		NGUITools.SetActive(gridHeads.gameObject, false);

		_dataProvider.Clear();
		foreach (var towerCard in cards.Where(towerCard => towerCard != null))
		{
			_dataProvider.Add(towerCard);
		}
		gridTowers.DataProvider = _dataProvider;
		// Width covers up to maxPerLine columns and height the rounded-up row count, each plus 15.
		// For example, 6 cards with maxPerLine 4 and 60-unit cells at scale 1 give 4*60+15 = 255
		// by 2*60+15 = 135; an empty list gives 15 by 15.
		sprBg.width = Mathf.RoundToInt(Mathf.Min(_dataProvider.Count, gridTowers.maxPerLine) * gridTowers.cellWidth * gridTowers.transform.localScale.x) + 15;
		sprBg.height = Mathf.RoundToInt(Mathf.CeilToInt(_dataProvider.Count * 1.0f / gridTowers.maxPerLine) * gridTowers.cellHeight * gridTowers.transform.localScale.y) + 15;
		sprArr.transform.position = pos;
		sprArr.transform.localScale = Vector3.one;
		sprArr.transform.localPosition += new Vector3(0, 35, 0);

		float y = sprArr.transform.localPosition.y + sprBg.height + 6;
		// The background extends left of the arrow, then is clamped so its right edge stays within
		// 569 and its left edge at or above -569. For example, arrow x 600 and width 255 give 369,
		// which is pushed back to 314.
		float x = sprArr.transform.localPosition.x - sprBg.width + 24;
		if (x + sprBg.width > 569)
			x = 569 - sprBg.width;
		else if (x < -569)
			x = -569;

		// If the background would rise past 319, the arrow is mirrored and moved 35 below the
		// position instead of above, and the background is placed 6 below the arrow.
		if (y > 319)
		{
			sprArr.transform.position = pos;
			sprArr.transform.localScale = new Vector3(1, -1, 1);
			sprArr.transform.localPosition -= new Vector3(0, 35, 0);
			y = sprArr.transform.localPosition.y - 6;
		}
		sprBg.transform.localPosition = new Vector3(x, y, 0);		
	}

	public void SetMonsterTowersData(Vector3 pos, List<HeadSlotData> heads)
	{
		NGUITools.SetActive(gridTowers.gameObject, false);
		NGUITools.SetActive(gridHeads.gameObject, true);

		_listHeads.Clear();
		foreach (var head in heads.Where(head => head != null))
		{
			// Only the head and frame icons are copied into the new entries; nothing else from
			// each source is carried over.
			HeadSlotData headData = new HeadSlotData();
			headData.HeadIcon = head.HeadIcon;
			headData.FrameIcon = head.FrameIcon;

			_listHeads.Add(headData);
		}
		gridHeads.DataProvider = _listHeads;
		sprBg.width = Mathf.RoundToInt(Mathf.Min(_listHeads.Count, gridHeads.maxPerLine) * gridHeads.cellWidth * gridHeads.transform.localScale.x) + 15;
		sprBg.height = Mathf.RoundToInt(Mathf.CeilToInt(_listHeads.Count * 1.0f / gridHeads.maxPerLine) * gridHeads.cellHeight * gridHeads.transform.localScale.y) + 15;
		sprArr.transform.position = pos;
		sprArr.transform.localScale = Vector3.one;
		sprArr.transform.localPosition += new Vector3(0, 35, 0);

		float y = sprArr.transform.localPosition.y + sprBg.height + 6;
		float x = sprArr.transform.localPosition.x - sprBg.width + 24;
		if (x + sprBg.width > 569)
			x = 569 - sprBg.width;
		else if (x < -569)
			x = -569;

		if (y > 319)
		{
			sprArr.transform.position = pos;
			sprArr.transform.localScale = new Vector3(1, -1, 1);
			sprArr.transform.localPosition -= new Vector3(0, 35, 0);
			y = sprArr.transform.localPosition.y - 6;
		}
		sprBg.transform.localPosition = new Vector3(x, y, 0);
	}
}
