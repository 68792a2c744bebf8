/*
 * Implements a tabbed form: a root form holds named child forms and shows one of them,
 * CurrentTable, while it is open. Switches are requested through SetNextTable and carried out in
 * Update by SwitchTable, which exits the old child and enters the new one. Opening and closing go
 * through OnEnter and OnExit, which open or close the base Form and cascade to the current child.
 * AddView instead instantiates a form prefab under this object and lifts its panel depths by this
 * panel's depth.
 */
using System.Collections.Generic;
using UnityEngine;

public class TableForm : Form
{
    public string CurrentTable { get; set; }
    public TableForm Parent { get; set; }
    public string KeyName { get; set; }
    /// <summary>
    /// Children by key. AddChild ignores a key that is already present.
    /// </summary>
    Dictionary<string, TableForm> mChildren = new Dictionary<string, TableForm>();
    TableForm mParent = null;
    protected string mNextTable = "";
    public GameObject ChildContainer = null;

    public TableForm()
    {
        CurrentTable = "";
    }

    public override void Open(bool bShow = true)
    {
        // Open and Close act only while mParent is null. Passing false for bShow leaves the form
        // closed.
        if (null == mParent)
        {
            if (!IsClosed())
                return;

            if (bShow)
            {
                OnEnter();
            }
        }
        else
        {
            Debug.LogError("only root can open.");
        }
    }

    public override void Close()
    {
        if (null == mParent)
        {
            if (!IsClosed())
            {
                OnExit();
            }
        }
        else
        {
            Debug.LogError("only root can close.");
        }
    }

    public void AddChild(string keyname, TableForm child, Vector3 pos,bool bNewPos = true)
    {
        if (!mChildren.ContainsKey(keyname))
        {
            child.Parent = this;
            child.KeyName = keyname;
            mChildren.Add(keyname, child);
            if (bNewPos)
                child.gameObject.transform.parent = ChildContainer == null ? this.gameObject.transform : ChildContainer.transform;
            child.gameObject.transform.localPosition = pos;
            child.gameObject.SetActive(false);
        }
    }

    public void RemoveChild(string keyname)
    {
        if (mChildren.ContainsKey(keyname))
        {
            // Unparented first because Destroy takes effect at the end of the frame, so the object
            // leaves this hierarchy at once.
            mChildren[keyname].gameObject.transform.parent = null;
            GameObject.Destroy(mChildren[keyname].gameObject);
            mChildren.Remove(keyname);
            // Clearing CurrentTable keeps later lookups from hitting the removed key.
            if (string.Equals(keyname, CurrentTable))
            {
                CurrentTable = "";
            }
        }
    }

    public void AddView(string prefabPathName)
    {
        // The name check also covers inactive descendants and this object itself, because
        // GetComponentsInChildren is called with true.
        TableForm[] gos = gameObject.GetComponentsInChildren<TableForm>(true);
        //根据名字判断是否重复添加
        for (int i = 0; i < gos.Length;++i )
        {
            if (string.Equals(gos[i].gameObject.name,prefabPathName))
            {
                return;
            }
        }
        Form retform = FormManager.Instance().Create(prefabPathName);
        if (retform != null)
        {
            retform.gameObject.transform.parent = this.gameObject.transform;
            retform.gameObject.transform.localScale = Vector3.one;
            retform.gameObject.transform.localPosition = Vector3.zero;
            // The duplicate check above compares against this name.
            retform.gameObject.name = prefabPathName;

            //动态添加表格时候修改层级offset
            int retformdepth = this.gameObject.GetComponent<UIPanel>().depth;
            UIPanel[] panels = retform.GetComponentsInChildren<UIPanel>(true);
            foreach (var item in panels)
            {
                // Example: with this panel at depth 10, child panels at 1 and 2 end up at 11 and
                // 12.
                item.depth = item.depth + retformdepth;
            }
        }
    }

    public virtual void SetNextTable(string keyname, bool isImme = false)
    {
        // The immediate path skips the key check, so keyname must already be a child.
        if (isImme)
        {
            mNextTable = keyname;
            SwitchTable();
        }
        else
        {
            // Requesting the current table while another switch is pending still stores it.
            // SwitchTable then drops it, which cancels the pending switch.
            if (mChildren.ContainsKey(keyname) && (keyname != CurrentTable || mNextTable != keyname))
            {
                mNextTable = keyname;
            }
        }
    }

    protected void SwitchTable()
    {
        if (!string.IsNullOrEmpty(mNextTable))
        {
            if (CurrentTable == mNextTable)
            {
                mNextTable = "";
            }
            else
            {
                if (!string.IsNullOrEmpty(CurrentTable))
                {
                    mChildren[CurrentTable].OnExit();
                }

                CurrentTable = mNextTable;
                mNextTable = "";
                mChildren[CurrentTable].OnEnter();
            }
        }
    }

    void OnEnter()
    {
        base.Open();

        if (mChildren.ContainsKey(CurrentTable))
        {
            mChildren[CurrentTable].OnEnter();
        }

    }

    void OnExit()
    {
        if (mChildren.ContainsKey(CurrentTable))
        {
            mChildren[CurrentTable].OnExit();
        }

        base.Close();
    }

    protected override void Update()
    {
        base.Update();
        // Pending switches are applied once per frame, after the base update.
        SwitchTable();
    }

    public bool IsActiveTable(TableForm tableForm)
    {
        if (!gameObject.activeSelf)
        {
            return false;
        }

        if (string.IsNullOrEmpty(CurrentTable))
        {
            return false;
        }
        else
        {
            return mChildren[CurrentTable] == tableForm;
        }
    }
}
