/*
 * Adds pull-to-load to a scroll view. While momentum scrolling moves upward, a "load" row at the
 * end of the table is shown. Each fixed update checks whether it has passed loadPos. When
 * scrolling stops, a coroutine waits 0.5 s and hides the row. It then calls OnContentRefresh if
 * the row was pulled past loadPos and now sits above loadEndPos, and otherwise snaps the view
 * back.
 */
using System.Collections;

using UnityEngine;

public class UIScrollRefresh : UBehaviorEx {

	Transform _loadEndPos;

	public Transform loadEndPos
	{
		get { return _loadEndPos; }
	}

	Transform _loadPos;

	public Transform loadPos
	{
		get { return _loadPos; }
	}

	UIScrollView _scroll;

	public UIScrollView scroll
	{
		get { return _scroll; }
	}

	UITable _tbAll;

	public UITable tbAll
	{
		get { return _tbAll; }
	}

	Transform _load;

	public Transform load
	{
		get { return _load; }
	}


	private void DoRegisterItem()
	{
		_loadEndPos = Util.Get<Transform>(gameObject, "out_loadEndPos");
		_loadPos = Util.Get<Transform>(gameObject, "out_loadPos");
		_scroll = Util.Get<UIScrollView>(gameObject, "out_scroll");
		_tbAll = Util.Get<UITable>(gameObject, "out_scroll/out_tbAll");
		_load = Util.Get<Transform>(gameObject, "out_scroll/out_tbAll/out_load");
	}

	/// <summary>
	/// Set once the load row rises above loadPos during a drag; cleared by UpdateLoadList.
	/// </summary>
	bool _needUpdata;
	public bool CanRefresh = true;

	public System.Action OnContentRefresh;


	void Awake()
	{
		DoRegisterItem();
		scroll.onMomentumMove += OnScrollMove;
		scroll.onStoppedMoving += OnScrollStopMove;

        load.gameObject.SetActive(false);
	}

	void OnScrollMove()
	{
		if (!CanRefresh)
			return;

		// Only positive vertical momentum shows the load row. The table is repositioned so the row
		// takes its place at the end.
		if (scroll.currentMomentum.y > 0)
		{
			load.gameObject.SetActive(true);
			tbAll.repositionNow = true;
		}
		else
		{
			load.gameObject.SetActive(false);
		}
	}

    public override void DoFixedUpdate()
	{
		base.DoFixedUpdate();
		if (load.gameObject.activeSelf)
		{
			if (load.position.y > loadPos.position.y)
			{
				_needUpdata = true;
			}
		}
	}

	void OnScrollStopMove()
	{
		if (!load.gameObject.activeSelf)
			return;

		// Stopping by name first leaves only one pending check when stops happen within 0.5 s of
		// each other.
		StopCoroutine("UpdateLoadList");
		StartCoroutine("UpdateLoadList");
	}

	IEnumerator UpdateLoadList()
	{
		yield return new WaitForSeconds(0.5f);

		load.gameObject.SetActive(false);

		if (_needUpdata)
		{
			_needUpdata = false;
			// When the flag is set but the row is not above loadEndPos, the pull counts as too
			// short, so the list is re-laid out and the drag amount is set to 1,1.
			if (load.position.y > loadEndPos.position.y)
			{
                if (OnContentRefresh != null)
                    OnContentRefresh();
			}
			else
			{
				tbAll.repositionNow = true;
				scroll.SetDragAmount(1, 1, false, true);
			}
		}
		else if (load.position.y > loadEndPos.position.y)
		{
			// When the flag is not set but the row ends above loadEndPos, the view is also reset
			// with no refresh.
			tbAll.repositionNow = true;
			scroll.SetDragAmount(1, 1, false, true);
		}

	}
};
