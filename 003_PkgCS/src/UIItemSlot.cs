/*
 * One cell of a UIItemGrid. It shows or hides a selection widget and can scale itself when
 * selected. On reset it takes its item from the grid's DataProvider at nIndex, or deactivates
 * itself when there is no item there.
 */
using UnityEngine;

public class UIItemSlot : DirtyNode
{
    private UIItemData nItemData;
    public UIWidget mSelectSprite;
    public bool instantTween = false;
    public bool ClickEnable = true;
    public bool IgnoreContainer = false;

    [HideInInspector]
    public int nIndex = -1;

    public bool EnableTweenScale = false;

    UIItemGrid mItemContainer;

	bool m_isSelected;
    public bool IsSelected
    {
        get { return m_isSelected; }
        set
        {
            // The hooks run only on a real change and before m_isSelected is updated, so inside
            // OnSelected or UnSelected, IsSelected still returns the old value.
            if (m_isSelected != value)
            {
                if (value)
                {
                    OnSelected();
                }
                else
                {
                    UnSelected();
                }
            }
            m_isSelected = value;
        }
    }

    public T GetItemData<T>() where T : UIItemData
    {
        return nItemData as T;
    }

    public override void DoAwake()
    {
        base.DoAwake();
        if (mSelectSprite != null)
        {
            // With instantTween the widget is hidden outright; otherwise it stays active but
            // transparent, so the alpha tweens can fade it.
            if (instantTween)
            {
                NGUITools.SetActive(mSelectSprite.gameObject, false);
            }
            else
            {
                mSelectSprite.alpha = 0f;
            }
        }

        if (EnableTweenScale)
            transform.localScale = new Vector3(1, 1, 1);
    }



	public void SetItemGrid (UIItemGrid itemContainer)
    {
        // Clearing the selection first removes any highlight left from earlier use of this slot.
        IsSelected = false;
		mItemContainer = itemContainer;
	}

	protected override void OnReset ()
    {
		if (mSelectSprite != null)
        {
			if (instantTween)
            {
				NGUITools.SetActive(mSelectSprite.gameObject, false);
			}
			else
            {
				mSelectSprite.alpha = 0f;
			}

		}

        if(EnableTweenScale)
            transform.localScale = new Vector3(1, 1, 1);

        //判断数据
        if (nIndex <= -1 || mItemContainer == null || mItemContainer.DataProvider == null || nIndex >= mItemContainer.DataProvider.Count)
        {
            // With IgnoreContainer set, an out-of-range index keeps the slot active and its
            // current data, without reading from DataProvider.
            if (!IgnoreContainer)
            {
                // Without IgnoreContainer, a missing grid or data, or an index outside
                // DataProvider, clears the item and deactivates the slot.
                nItemData = null;
                NGUITools.SetActive(gameObject, false);
            }
            return;
        }

        //设置
        if (mItemContainer != null && mItemContainer.DataProvider != null)
            nItemData = mItemContainer.DataProvider[nIndex];
    }

    public void SetItemData(UIItemData itemData)
    {
        // Sets the item directly; a later OnReset overwrites it from DataProvider whenever nIndex
        // is in range.
        nItemData = itemData;
    }
	protected virtual void UnSelected()
    {
		if (mSelectSprite != null)
        {
			if (instantTween)
            {
				NGUITools.SetActive(mSelectSprite.gameObject, false);
			}
			else
            {
				TweenAlpha.Begin(mSelectSprite.gameObject, 0.15f, 0f);
			}
		}

        if (EnableTweenScale)
            TweenScale.Begin(gameObject, 0.15f, new Vector3(1f, 1f, 1f));
	}

	protected virtual void OnSelected ()
    {
		if (mSelectSprite != null)
        {
			if (instantTween)
            {
				NGUITools.SetActive(mSelectSprite.gameObject, true);
			}
			else
            {
				TweenAlpha.Begin(mSelectSprite.gameObject, 0.15f, 1f);
			}
		}

        // With EnableTweenScale, a selected slot grows to 1.05 over 0.15 s and returns to 1 when
        // it is unselected.
        if (EnableTweenScale)
            TweenScale.Begin(gameObject, 0.15f, new Vector3(1.05f, 1.05f, 1.05f));
	}

    public virtual bool CanSelect()
    {
        return true;
    }

	/// <summary>
	/// 提供一个函数用于点击选中，这里是这个脚本设置的碰撞盒调用
	/// </summary>
	public void  OnClick ()
    {
        if (!ClickEnable)
            return;

		// The UIItemGrid is looked up on the direct parent at click time, not taken from the
		// stored grid; without one, the click does nothing.
		UIItemGrid itemContainner = transform.parent.GetComponent <UIItemGrid>();
		if (itemContainner != null)
        {
			itemContainner.SelectItemSlot(this);
		}
	}
}
