/*
 * Lays out a list of UIItemData as one UIItemSlot per item under an NGUI grid. Setting
 * DataProvider runs RefreshSlots, which reuses existing children, clones m_template for extra
 * items and hides surplus slots. It also numbers each slot, binds it to this grid and, when
 * AutoSelect is on, reselects the slot at mSelectIndex. Each slot then reads its item from
 * DataProvider at that index. Selection always goes through SelectItemSlot, and a parent
 * UIScrollView drives the scrolling and collider visibility code.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIItemGrid : UIGrid
{
    public delegate void OnSelect(UIItemSlot selected);
    public delegate void OnSelectChange(UIItemSlot selected, UIItemSlot oldSelected);
    /// <summary>
    /// isShow is true when a slot lies inside the clip range, and isUp is then also true; otherwise
    /// isUp tells whether the slot lies above the clip's yMin.
    /// </summary>
    public delegate void OnShowUpOrDown(bool isUp, bool isShow);
	
    public GameObject m_template;

	[HideInInspector]
	public OnSelectChange _OnSelectChange;

    [HideInInspector]
    public OnSelect _OnSelect;

    [HideInInspector]
    public OnShowUpOrDown _OnShowUpOrDown;

    [HideInInspector]
    private List<UIItemData> dataList;

    [HideInInspector]
    private UIItemSlot mSelect;

    /// <summary>
    /// -1 means no selection; SelectItemSlot only overwrites it with a non-null slot, so the index
    /// outlives a cleared selection.
    /// </summary>
    [HideInInspector]
    int mSelectIndex = -1;

	private UIScrollView uiDraggablePanel;//驱动scrollview
    private List<Transform> slotTransforms;//所有的slot

    public bool _InitPos = true;

	/// <summary>
	/// Names set to index + 1000 are what AppendSlot uses to find an existing slot.
	/// </summary>
	public bool bChangeChildName = true;

    public int SelectIndex
	{
		get{return mSelectIndex;}
		set{mSelectIndex = value;}
	}

    public UIItemSlot SelectItem
	{
		get{return mSelect;}
	}

    public List<UIItemData> DataProvider
    {
        get { return dataList; }
        set
        {
            dataList = value;
            // A null list counts as zero items, which hides every slot.
            RefreshSlots(dataList != null ? dataList.Count : 0);
        }
    }

    public bool AutoSelect
	{
		get { return _mAutoSelect; }
		set
		{
			// Clears the stored index and slot directly, without calling SelectItemSlot, so no
			// callbacks fire.
			_mAutoSelect = value;
			mSelectIndex = -1;
			mSelect = null;
		}
	}

	bool _mAutoSelect = false;

    void Awake()
    {
        uiDraggablePanel = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (uiDraggablePanel != null)
        {
            // Want to update the grip when the panel stops moving
            uiDraggablePanel.onStoppedMoving += DragFinished;
        }
    }

    /// <summary>
    /// 获取子对象列表
    /// </summary>
    public List<UIItemSlot> getComponentsInChildren()
    {
        // Collects only direct children that carry a UIItemSlot, in sibling order and including
        // inactive ones; RefreshSlots reuses slot i for item i.
        List<UIItemSlot> result = new List<UIItemSlot>();
        //遍历子对象
        for (int i = 0; i < transform.childCount; i++)
        {
            UIItemSlot slot = transform.GetChild(i).GetComponent<UIItemSlot>();
            if (slot != null)
            {
                result.Add(slot);
            }
        }
        return result;

    }

    public void RefreshSlots(int targetCount)
    {
        List<UIItemSlot> childSlots = getComponentsInChildren();
        // Rebuilt on every call, so it holds only the slots this refresh activates.
        slotTransforms = new List<Transform>();
        
        if (m_template != null)
        {
            //最大数量
            int maxCount = System.Math.Max(targetCount, childSlots.Count);
            // Children are never destroyed; looping to the larger count lets surplus children be
            // hidden. The selection is rebuilt below from mSelectIndex.
            mSelect = null;

            //自动选择，则判断当前选择项，如果超出数据，则置成最大
            if(_mAutoSelect && mSelectIndex != -1)
            {
                if (mSelectIndex >= targetCount)
                {
                    // Keeps an auto selection in range: index 5 with 3 items becomes 2, and with 0
                    // items it becomes -1, so nothing is selected.
                    mSelectIndex = targetCount - 1;
                }
            }
            for (int i = 0; i < maxCount; i++)
			{
                UIItemSlot slot;
				if (i < childSlots.Count)
				{
					slot = childSlots[i];
				}
				else
				{
					// A clone is made only when there are fewer children than items; the template
					// must carry a UIItemSlot.
					GameObject go = NGUITools.AddChild(this.gameObject, m_template);
					slot = go.GetComponent<UIItemSlot>();
				}

				if (bChangeChildName)
					slot.gameObject.name = (i + 1000).ToString();
				//设置索引
				slot.nIndex = i;

                //如果超出，则设置
                slot.gameObject.SetActive(i < targetCount);

                //初始化容器
                if (slot.gameObject.activeSelf)
                {
                    // Binding also clears the slot's selected state; the slot's OnReset reads
                    // DataProvider[nIndex] through the grid set here.
                    slot.SetItemGrid(this);
                    slot.Dirty();
                    slotTransforms.Add(slot.transform);
                }

                //选择显示
                if (mSelectIndex == i)
				{
					// The slot is found whatever AutoSelect is, but it is passed on only when
					// AutoSelect is on; otherwise the callbacks receive null.
					mSelect = slot;
				}
			}
        }
		
		//选择默认项
        SelectItemSlot(_mAutoSelect ? mSelect : null);

        // After slots are activated or hidden, the layout is recomputed, and DragFinished
        // refreshes the collider states against the clip range.
        if(_InitPos)
        {
            //重新调整大小
            Reposition();

            // If there is a draggable panel, let it recalculate its bounds
            if (uiDraggablePanel != null)
            {
                DragFinished();
            }
        }

        //scrollview可用
        WrapSlot ws = GetComponent<WrapSlot>();
        if(ws != null)
        {
            ws.InitGrid(slotTransforms);
        }
    }
    /// <summary>
    /// Adds or reuses slots named after indexes startIndex onward, each with that index as its
    /// nIndex. slotTransforms must already exist from an earlier RefreshSlots.
    /// </summary>
    public void AppendSlot(int startIndex, int appendElementCount)
    {
        if (m_template != null)
        {
            List<UIItemSlot> childSlots = getComponentsInChildren();
            for (int i = 0; i < appendElementCount; i++)
            {
                UIItemSlot slot = null;
                for (int j = 0; j < childSlots.Count; j++)
                {
                    if (childSlots[j].name == (startIndex + i + 1000).ToString())
                    {
                        slot = childSlots[j];
                    }
                }
                if (slot == null)
                {
                    GameObject go = NGUITools.AddChild(this.gameObject, m_template);
                    slot = go.GetComponent<UIItemSlot>();
                }

                if (bChangeChildName)
                    slot.gameObject.name = (startIndex + i + 1000).ToString();
                //设置索引
                slot.nIndex = startIndex + i;

                //如果超出，则设置
                slot.gameObject.SetActive(true);

                //初始化容器
                if (slot.gameObject.activeSelf)
                {
                    // The slot's OnReset hides it again if nIndex is outside DataProvider, unless
                    // IgnoreContainer is set.
                    slot.SetItemGrid(this);
                    slot.Dirty();
                    slotTransforms.Add(slot.transform);
                }
            }
        }
        //重新调整大小
        Reposition();

        //scrollview可用
        WrapSlot ws = GetComponent<WrapSlot>();
        if (ws != null)
        {
            ws.InitGrid(slotTransforms);
        }

    }
    public void SelectItemSlot(UIItemSlot selectItem)
    {
        // The previous slot is captured first so both callbacks can report it.
        UIItemSlot lastSelect = mSelect;
        if (mSelect != null)
        {
            mSelect.IsSelected = false;
        }

        mSelect = selectItem;
        //判断是否选择
        if (mSelect != null && !mSelect.CanSelect())
        {
            mSelect = null;
        }

        if (mSelect != null)
        {
            mSelect.IsSelected = true;
            mSelectIndex = mSelect.nIndex;
        }

        // Both callbacks run on every call, even when the selection is unchanged or null;
        // OnSelectChange fires before OnSelect.
        if (_OnSelectChange != null)
        {
            _OnSelectChange(mSelect, lastSelect);
        }

        if (_OnSelect != null)
        {
            _OnSelect(mSelect);
        }
    }

    public void SelectItemSlot(int itemSlot)
    {
        // Searches all descendants, inactive included, then selects the first active, selectable
        // slot with that nIndex. If nothing matches, the selection is left as it is.
        UIItemSlot[] childSlots = GetComponentsInChildren<UIItemSlot>(true);

        for (int i = 0; i < childSlots.Length; i++)
        {
            if (childSlots[i].gameObject.activeSelf && childSlots[i].CanSelect() && childSlots[i].nIndex == itemSlot)
            {
                //调用设置选中
                SelectItemSlot(childSlots[i]);
                return;
            }
        }
    }

    public void SelectAutoItemSlot()
    {
        UIItemSlot[] childSlots = transform.gameObject.GetComponentsInChildren<UIItemSlot>(true);

        for (int i = 0; i < childSlots.Length; i++)
        {
            if (childSlots[i].gameObject.activeSelf && childSlots[i].CanSelect())
            {
                //调用设置选中
                SelectItemSlot(childSlots[i]);
                return;
            }
        }
    }

    public void SelectItemSlotWithData(UIItemData itemData)
    {
        UIItemSlot[] childSlots = transform.gameObject.GetComponentsInChildren<UIItemSlot>(true);

        for (int i = 0; i < childSlots.Length; i++)
        {
            // Matches data with == and does not check CanSelect here; SelectItemSlot still rejects
            // a slot that refuses selection.
            if (childSlots[i].gameObject.activeSelf && childSlots[i].GetItemData<UIItemData>() == itemData)
            {
                //调用设置选中
                SelectItemSlot(childSlots[i]);
                return;
            }
        }
    }

    /// <summary>
    /// 带约束的自动滚动函数 参数中的索引是以通过一行数量进行排列的索引而不是列表
    /// 函数根据maxPerLine进行判断
    /// </summary>
    /// <param name="indexItem"></param>
    public void AutoScrollWithContraint( int indexItem )
    {
        if (DataProvider == null) return;
        int indexMax = DataProvider.Count;
        if( indexMax == 0) return;
        // The item index is clamped to the item count, and a row holds maxPerLine items (1 when it
        // is 0). For example, item 7 with 3 per line gives row 2.
        indexItem = (( indexItem > indexMax )? indexMax : indexItem);
        int items_per_line = (maxPerLine == 0)? 1:maxPerLine;
        int indexFinal = indexItem / items_per_line;
        
        if (uiDraggablePanel != null)
        {
            bool bcanmovevertically = uiDraggablePanel.canMoveVertically;
            bool bcanmovehorizontally = uiDraggablePanel.canMoveHorizontally;
            // The moves below are relative, so resetting the view first makes the row offset count
            // from the start.
            uiDraggablePanel.ResetPosition();    //将UI复原
            float value = 1.0f;

            if (bcanmovevertically == true)
            {
					// With a top pivot the content moves up by row × cellHeight: row 2 with a
					// cellHeight of 100 moves 200.
					if(uiDraggablePanel.contentPivot == UIWidget.Pivot.Top || uiDraggablePanel.contentPivot == UIWidget.Pivot.TopLeft || uiDraggablePanel.contentPivot == UIWidget.Pivot.TopRight)
						{value = 1.0f;}
					else if(uiDraggablePanel.contentPivot == UIWidget.Pivot.Bottom || uiDraggablePanel.contentPivot == UIWidget.Pivot.BottomLeft || uiDraggablePanel.contentPivot == UIWidget.Pivot.BottomRight)
						{	value = -1.0f;
							// For a bottom pivot, the index is mirrored to indexMax - 1 -
							// indexFinal, floored at 0, and the move goes downward.
							indexFinal = indexMax - 1 - indexFinal;
							if(indexFinal < 0 )
								{indexFinal = 0;}
						}
				uiDraggablePanel.MoveRelative(new Vector3(0,indexFinal * cellHeight * value,0));	//移动滚动条到响应的位置
            }
            else
            {
					// Left pivots move the content in negative x by row × cellWidth; right pivots
					// mirror the index as the vertical case does and move in positive x.
					if(uiDraggablePanel.contentPivot == UIWidget.Pivot.BottomLeft || uiDraggablePanel.contentPivot == UIWidget.Pivot.Left || uiDraggablePanel.contentPivot == UIWidget.Pivot.TopLeft)
						{value = -1.0f;}
					else if(uiDraggablePanel.contentPivot == UIWidget.Pivot.TopRight || uiDraggablePanel.contentPivot == UIWidget.Pivot.Right || uiDraggablePanel.contentPivot == UIWidget.Pivot.BottomRight)
					{
						value = 1.0f;
						indexFinal = indexMax - 1 - indexFinal;
						if(indexFinal < 0 )
							{indexFinal = 0;}
					}
					uiDraggablePanel.MoveRelative(new Vector3( indexFinal * cellWidth * value,0,0));	//移动滚动条到响应的位置
            }

            // Pulls the content back inside the bounds along the axes the view can move, so an
            // offset past the end stops at the edge.
            uiDraggablePanel.RestrictWithinBounds(true, bcanmovehorizontally, bcanmovevertically);  //调整回边缘
            DragFinished();
        }
    }

    // If there is a draggable panel, let it recalculate its bounds when the size of the table has changed.
    void DragFinished()
    {
        //没有驱动
        if (uiDraggablePanel == null)
        { }
        //需要更新位置
        else if (_OnShowUpOrDown != null)
        {
            // Runs only when there is a scroll view and an _OnShowUpOrDown handler. A slot whose
            // local position lies inside the clip range gets its colliders enabled and the handler
            // receives (true, true). Otherwise its colliders are disabled and the handler receives
            // (true, false) or (false, false). The handler runs once per slot.
            List<UIItemSlot> list = getComponentsInChildren();
            for (int i = 0; list != null && i < list.Count; ++i)
            {
                UIItemSlot item = list[i];
                if (uiDraggablePanel.clipRange.Contains(item.transform.localPosition))
                {
                    BoxCollider[] colliders = item.GetComponentsInChildren<BoxCollider>(true);
                    for (int j = 0; j < colliders.Length; j++)
                    {
                        colliders[j].enabled = true;
                    }
                    _OnShowUpOrDown(true, true);
                }
                else
                {
                    BoxCollider[] colliders = item.GetComponentsInChildren<BoxCollider>(true);
                    for (int j = 0; j < colliders.Length; j++)
                    {
                        colliders[j].enabled = false;
                    }
                    if (uiDraggablePanel.clipRange.yMin < item.transform.localPosition.y)
                    {
                        _OnShowUpOrDown(true, false);
                    }
                    else
                    {
                        _OnShowUpOrDown(false, false);
                    }
                }
            }
        }
    }
    public int GetGridActiveChildCount()
    {
        int result = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
                result++;
        }
        return result;
    }
    public Vector3 GetFollowGridPosition()
    {
        if (GetGridActiveChildCount() == 0)
        {
            return new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
        }
        else
        {
            // Finds the cell after the last active child. With 5 active children and 3 per line,
            // row = 2 and column = 5 % 3 - 1 = 1, which is raised to 2; with 6 children, column
            // becomes 0.
            int perLine = (maxPerLine == 0) ? 1 : maxPerLine;
            int row = Mathf.CeilToInt((float)GetGridActiveChildCount() / perLine);
            int column = GetGridActiveChildCount() % perLine - 1;
            if (column < maxPerLine)
                column++;
            else if (column == maxPerLine)
                row++;
            GameObject tempGo = new GameObject();
            tempGo.transform.localPosition = new Vector3(transform.localPosition.x + column * cellWidth, transform.localPosition.y - row * cellHeight, transform.localPosition.z);
            Vector3 resultPos = tempGo.transform.position;
            Destroy(tempGo);
            return resultPos;
        }
    }
}
