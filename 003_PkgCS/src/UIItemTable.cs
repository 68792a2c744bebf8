/*
 * The table counterpart of UIItemGrid, for UITableSlot. Setting DataProvider runs RefreshSlots,
 * which reuses or clones child slots, numbers and binds them, and hides the extras. When
 * AutoSelect is on, it also reselects the slot at mSelectIndex. SelectItemSlot stores mSelect and
 * mSelectIndex, fires the callbacks and lays out the table again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIItemTable : UITable
{
    public delegate void OnTableSelect(UITableSlot selected);
    public delegate void OnTableSelectChange(UITableSlot selected, UITableSlot oldSelected);
    public GameObject m_template;

	[HideInInspector]
	public OnTableSelectChange _OnSelectChange;

    [HideInInspector]
	public OnTableSelect _OnSelect;

    [HideInInspector]
    public UIItemGrid.OnShowUpOrDown _OnShowUpOrDown;

    [HideInInspector]
    private List<UIItemData> dataList;

    [HideInInspector]
    private UITableSlot mSelect;

    [HideInInspector]
	int mSelectIndex = -1;

	public bool _InitPos = true;

	public bool bChangeChildName = true;

    private UIScrollView uiDraggablePanel;//驱动scrollview

	public int SelectIndex
	{
		get{return mSelectIndex;}
		set{mSelectIndex = value;}
	}

	public UITableSlot SelectItem
	{
		get{return mSelect;}
	}

    public List<UIItemData> DataProvider
    {
        get { return dataList; }
        set
        {
            dataList = value;
            RefreshSlots(dataList != null ? dataList.Count : 0);
        }
    }

    public bool AutoSelect
	{
		get { return mAutoSelect; }
		set
		{
			mAutoSelect = value;
			mSelectIndex = -1;
			mSelect = null;
		}
	}

	private bool mAutoSelect = false;

    void Awake()
    {
        uiDraggablePanel = NGUITools.FindInParents<UIScrollView>(gameObject);
    }

    /// <summary>
    /// 获取子对象列表
    /// </summary>
    public List<UITableSlot> getComponentsInChildren()
    {
        // Collects direct children only, in sibling order; RefreshSlots reuses slot i for item i.
        List<UITableSlot> result = new List<UITableSlot>();
        //遍历子对象
        for (int i = 0; i < transform.childCount; i++)
        {
            UITableSlot slot = transform.GetChild(i).GetComponent<UITableSlot>();
            if (slot != null)
            {
                result.Add(slot);
            }
        }
        return result;
    }

    public void RefreshSlots(int targetCount)
    {
        List<UITableSlot> childSlots = getComponentsInChildren();

        // Holds the slot matching mSelectIndex; mSelect itself is left unchanged so that
        // SelectItemSlot can unselect it.
        UITableSlot lastSelectItem = null;
        if (m_template != null)
        {
            //最大数量
            int maxCount = System.Math.Max(targetCount, childSlots.Count);

            //自动选择，则判断当前选择项，如果超出数据，则置成最大
            if (mAutoSelect && mSelectIndex != -1)
            {
                if (mSelectIndex >= targetCount)
                {
                    // Clamps a stale auto selection: index 4 with 2 items becomes 1, and with no
                    // items it becomes -1.
                    mSelectIndex = targetCount - 1;
                }
            }

            for (int i = 0; i < maxCount; i++)
			{
                UITableSlot slot;
				if (i < childSlots.Count)
				{
					slot = childSlots[i];
				}
				else
				{
					GameObject go = NGUITools.AddChild(this.gameObject, m_template);
                    // New clones start at local y = 1000 until Reposition places them.
                    go.gameObject.transform.localPosition = new Vector3(0, 1000, 0);
					slot = go.GetComponent<UITableSlot>();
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
                    // Binding clears the slot's selection; its OnReset reads DataProvider[nIndex]
                    // through this table.
                    slot.SetItemGrid(this);
                    slot.Dirty();
                }

                //选择显示
                if (mSelectIndex == i)
				{
					lastSelectItem = slot;
				}
			}
        }
		
		//选择默认项
		SelectItemSlot(mAutoSelect ? lastSelectItem : null);

        // Skipped when _InitPos is false, but SelectItemSlot above has already repositioned once.
        if (_InitPos)
        {
            //重新调整大小
            Reposition();
        }
    }

    IEnumerator refreshPosition()
    {
        // The same relayout as at the end of RefreshSlots, delayed by 0.1 s when run as a
        // coroutine.
        yield return new WaitForSeconds(0.1f);
        if (_InitPos)
        {
            //重新调整大小
            Reposition();
        }
    }

    public void SelectItemSlot(UITableSlot selectItem)
    {
        // The old selection is remembered for OnSelectChange and unselected before the new one is
        // applied.
        UITableSlot lastSelect = mSelect;
        if (mSelect != null)
        {
            mSelect.IsSelected = false;
        }

        mSelect = selectItem;
        //判断是否选择
        if (mSelect != null && !mSelect.CanSelect())
        {
            // A slot whose CanSelect returns false leaves nothing selected, and mSelectIndex keeps
            // its previous value.
            mSelect = null;
        }

        if (mSelect != null)
        {
            mSelect.IsSelected = true;
            mSelectIndex = mSelect.nIndex;
        }

        // The callbacks fire on every call, even with an unchanged or null selection;
        // OnSelectChange fires first.
        if (_OnSelectChange != null)
        {
            _OnSelectChange(mSelect, lastSelect);
        }

        if (_OnSelect != null)
        {
            _OnSelect(mSelect);
        }

        // The table is laid out again after every selection call, whatever _InitPos is.
        Reposition();

    }

    public void SelectItemSlot(int itemSlot)
    {
        // Searches all descendants, inactive included, and selects the first active, selectable
        // slot with that nIndex; if nothing matches, nothing changes.
        UITableSlot[] childSlots = GetComponentsInChildren<UITableSlot>(true);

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
        // Selects the first active, selectable slot in hierarchy order.
        UITableSlot[] childSlots = transform.gameObject.GetComponentsInChildren<UITableSlot>(true);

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
        UITableSlot[] childSlots = transform.gameObject.GetComponentsInChildren<UITableSlot>(true);

        for (int i = 0; i < childSlots.Length; i++)
        {
            // Matches data with == and does not check CanSelect; SelectItemSlot still rejects
            // unselectable slots.
            if (childSlots[i].gameObject.activeSelf && childSlots[i].GetItemData<UIItemData>() == itemData)
            {
                //调用设置选中
                SelectItemSlot(childSlots[i]);
                return;
            }
        }
    }
}
