/*
 * Full task list with two tabs, daily and trunk. ShowTask sets currentType, the title sprite and
 * the tab toggle, then calls RefreshTask(true), which rebuilds the grid from TaskInfo.GetTaskList
 * and scrolls back to the start. While the form is enabled, task updates refresh the list without
 * scrolling. Each refresh also sets the empty-list message for the type and both tabs' red dots.
 * AutoSelectTaskType opens the first tab that has claimable rewards.
 */
using System.Collections.Generic;
using UnityEngine;

public class TaskForm : Form
{
    /// <summary>
    /// Set in OnOpen and not cleared in this class.
    /// </summary>
    private static TaskForm mInstance;
    private UIScrollView _scroll;
    public UIItemGrid mGrid = null;
    public TaskItemSlot obj_gridItem = null;
    public GameObject obj_goBack = null;
    public UISprite spr_title = null;
    public UILabel lbl_noTask = null;
    public GameObject btn_day = null;
    public GameObject btn_main = null;

    /// <summary>
    /// The tab in use. It stays daily until ShowTask changes it.
    /// </summary>
    PkgCS.TASK_TYPE currentType = PkgCS.TASK_TYPE.TASK_TYPE_DALIY;

    public static TaskForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    private void Awake()
    {
        UIEventListener.Get(obj_goBack).onClick = OnClickGoBack;
        UIEventListener.Get(btn_day).onClick = OnClickDailyTask;
        UIEventListener.Get(btn_main).onClick = OnClickMainTask;

        // Expects a UIScrollView on the grid's parent; RefreshTask uses it to reset the scroll
        // position.
        _scroll = mGrid.transform.parent.GetComponent<UIScrollView>();

        // The icon is built on the template row's reward slot before the row becomes the grid
        // template.
        obj_gridItem.resouceItem.ItemIcon = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(obj_gridItem.resouceItem.gameObject, Vector3.zero, 0.3f, true, false, false);
        mGrid.m_template = obj_gridItem.gameObject;
    }
    void OnEnable()
    {
        // Subscribed only while enabled, so a hidden form ignores task updates.
        TaskInfo.TaskUpdateDelg += OnTaskDataChange;
    }
    void OnDisable()
    {
        TaskInfo.TaskUpdateDelg -= OnTaskDataChange;
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        mInstance = this;
        LuaFramework.LuaManager.Instance().TriggerTutorial(5, (int)GetFormType());
    }
	
	protected override void Update()
	{
        base.Update();
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
	}

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TASK;
    }
    
    void OnTaskDataChange()
    {
        // Data changes keep the player's current scroll position.
        RefreshTask(false);
    }

    void RefreshTask(bool moveToStart)
    {
        // A new list on every refresh; each TaskData is added directly as grid data.
        List<UIItemData> dataProvider = new List<UIItemData>();
        List<TaskData> tasks = TaskInfo.GetTaskList(currentType);
        for (int i = 0; i < tasks.Count; ++i)
        {
            var item = tasks[i];
            dataProvider.Add(item);
        }

        if (dataProvider.Count == 0)
        {
            lbl_noTask.gameObject.SetActive(true);
            if (currentType == PkgCS.TASK_TYPE.TASK_TYPE_DALIY)
                lbl_noTask.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("今日任务已全部做完，次日5点重置每日任务");
            else if (currentType == PkgCS.TASK_TYPE.TASK_TYPE_TRUNK)
                lbl_noTask.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("暂时没有接到新的任务。请继续您的冒险");
            else
                lbl_noTask.text = "";

            // The empty list is still assigned so the grid drops the rows of the previous tab.
            mGrid.DataProvider = dataProvider;
        }
        else
        {
            lbl_noTask.gameObject.SetActive(false);
            mGrid.DataProvider = dataProvider;
            // Tutorial step 7 runs only when the list has tasks.
            LuaFramework.LuaManager.Instance().EndTutorial();
            LuaFramework.LuaManager.Instance().TriggerTutorial(7, (int)GetFormType());        
        }

        // True only when called from ShowTask, meaning a tab was opened or switched.
        if (moveToStart)
            _scroll.SetDragAmount(0, 0, false, true);

        // Both red dots are updated whichever tab is showing.
        SetMenuReddot(btn_day, TaskInfo.GetTaskCanGetRewards(PkgCS.TASK_TYPE.TASK_TYPE_DALIY) );
        SetMenuReddot(btn_main, TaskInfo.GetTaskCanGetRewards(PkgCS.TASK_TYPE.TASK_TYPE_TRUNK));
    }

    void SetMenuReddot(GameObject btn, bool enable)
    {
        if (btn == null)
            return;
        // A button without a go_reddot child is left alone.
        Transform tr = btn.transform.FindChild("go_reddot");
        if (tr != null)
            tr.gameObject.SetActive(enable);
    }

    public void AutoSelectTaskType()
    {
        // Priority is daily rewards, then trunk rewards, and daily when neither has any.
        if (TaskInfo.GetTaskCanGetRewards(PkgCS.TASK_TYPE.TASK_TYPE_DALIY))
            ShowTask(PkgCS.TASK_TYPE.TASK_TYPE_DALIY);
        else if (TaskInfo.GetTaskCanGetRewards(PkgCS.TASK_TYPE.TASK_TYPE_TRUNK))
            ShowTask(PkgCS.TASK_TYPE.TASK_TYPE_TRUNK);
        else
            ShowTask(PkgCS.TASK_TYPE.TASK_TYPE_DALIY);
    }
    
    public void ShowTask(PkgCS.TASK_TYPE type)
    {
        currentType = type;

        // Other types keep the previous title sprite and toggle state.
        if (currentType == PkgCS.TASK_TYPE.TASK_TYPE_DALIY)
        {
            spr_title.spriteName = "task_daily";
            btn_day.GetComponent<UIToggle>().value = true;
        }
        else if (currentType == PkgCS.TASK_TYPE.TASK_TYPE_TRUNK)
        {
            spr_title.spriteName = "task_main";
            btn_main.GetComponent<UIToggle>().value = true;
        }

        // Resizes the title to the selected atlas sprite's own size, so each title keeps its
        // dimensions.
        spr_title.width = spr_title.GetAtlasSprite().width;
        spr_title.height = spr_title.GetAtlasSprite().height;

        RefreshTask(true);
    }
    void OnClickGoBack(GameObject button)
    {
        LuaFramework.LuaManager.Instance().EndTutorial();
        SoundManager.Instance().PlayAudioEffect("common_back");
        FormManager.Instance().PopForm();
        // After popping this form, MainForm is pushed again if the main form is on top.
        if (FormManager.Instance().IsTopmostFormByType(FormType.FORM_TYPE_MAIN))
        {
            FormManager.Instance().PushForm("MainForm", true);
        }

    }
    void OnClickDailyTask(GameObject button)
    {
        ShowTask(PkgCS.TASK_TYPE.TASK_TYPE_DALIY);
    }
    void OnClickMainTask(GameObject button)
    {
        ShowTask(PkgCS.TASK_TYPE.TASK_TYPE_TRUNK);
    }
}
