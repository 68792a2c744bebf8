/*
 * A table cell for UIItemTable. It fades or toggles a selection widget, and on reset it takes its
 * item from the table's DataProvider at nIndex, hiding itself when that index has no item.
 */
using UnityEngine;

public class UITableSlot : DirtyNode
{
    private UIItemData nItemData;
    public UIWidget mSelectSprite;
    public bool instantTween = false;


    [HideInInspector]
    public int nIndex = -1;

    UIItemTable mItemContainer;

    bool m_isSelected;
    public bool IsSelected
    {
        get { return m_isSelected; }
        set
        {
            // m_isSelected is set before OnSelected or UnSelected runs, so the hooks already see
            // the new value; setting the same value does nothing.
            if (m_isSelected != value)
            {
                m_isSelected = value;
                if (value)
                {
                    OnSelected();
                }
                else
                {
                    UnSelected();
                }
            }

        }
    }

    public T GetItemData<T>() where T : UIItemData
    {
        return nItemData as T;
    }

    void Awake()
    {
        // The selection widget starts hidden, or fully transparent when it is faded by tweens
        // instead.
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
    }

    public void SetItemGrid(UIItemTable itemContainer)
    {
        // Resets the highlight before the slot is tied to a table.
        IsSelected = false;
        mItemContainer = itemContainer;
    }

    protected override void OnReset()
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

        //判断数据
        if (nIndex <= -1 || mItemContainer == null || mItemContainer.DataProvider == null || nIndex >= mItemContainer.DataProvider.Count)
        {
            // If there is no table, no data, or the index is outside DataProvider, the item is
            // cleared and the slot is deactivated; this class has no IgnoreContainer option.
            nItemData = null;
            NGUITools.SetActive(gameObject, false);
        }
        //设置
        else if (mItemContainer.DataProvider != null)
            nItemData = mItemContainer.DataProvider[nIndex];
    }

    public void SetItemData(UIItemData itemData)
    {
        // Sets the item directly; the next OnReset replaces it whenever nIndex is valid.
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
                // Without instantTween, the widget's alpha tweens to 0 over 0.15 s.
                TweenAlpha.Begin(mSelectSprite.gameObject, 0.15f, 0f);
            }
        }
    }

    protected virtual void OnSelected()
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
    }

    public virtual bool CanSelect()
    {
        return true;
    }

    /// <summary>
    /// 提供一个函数用于点击选中，这里是这个脚本设置的碰撞盒调用
    /// </summary>
    public void OnClick()
    {
        // Selection goes through the UIItemTable on the direct parent, found at click time; there
        // is no click-enable flag.
        UIItemTable itemContainner = transform.parent.GetComponent<UIItemTable>();
        if (itemContainner != null)
        {
            itemContainner.SelectItemSlot(this);
        }
    }
}
