/*
 * Lists each entry of WearFixData.Instance().LstItem as a repair row and counts the repairs down
 * one at a time. Init rebuilds the rows by reusing existing children and cloning Templist for
 * extras, and it sets Count to 1. DoFixedUpdate adds fixedDeltaTime to Count and calls Refush once
 * Count passes 1. Refush ticks only the first active row and hides that row when its time runs
 * out, so the next row starts on the following tick.
 */
using PkgCS;
using System;
using UnityEngine;

public class WearDetailList : Form
{

    public static WearDetailList Instance
    {
        get
        {
            return mInstance;
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_WEARDETAILLIST;
    }

    /// <summary>
    /// Starts at 1, so the first fixed step after opening passes the threshold and ticks at once
    /// instead of waiting a second.
    /// </summary>
    float Count = 1;

    public override void DoFixedUpdate()
    {
        Count += UnityEngine.Time.fixedDeltaTime;
        if (Count > 1)
        {
            Refush();
            // Reset to 0 rather than reduced by 1, which drops the fraction past 1, so each
            // interval runs a little over one second; with fixedDeltaTime 0.02 that is about 50
            // steps.
            Count = 0;
        }
    }

    public void Refush()
    {
        GameObject child = null;
        // Children are checked in index order, which Init makes match LstItem order, so the
        // topmost remaining row is the one being repaired.
        for (int i = 0; i < HeroGrid.transform.childCount; i++)
            if (HeroGrid.transform.GetChild(i).gameObject != null && HeroGrid.transform.GetChild(i).gameObject.activeInHierarchy)
            {
                child = HeroGrid.transform.GetChild(i).gameObject;
                break;
            }

        if (child == null)
            return;

        // A row without WearDetailBagSlot ends the refresh here; it does not move on to later
        // rows.
        if (child.gameObject.GetComponent<WearDetailBagSlot>() == null)
            return;

        WearDetailBagSlot slot = child.gameObject.GetComponent<WearDetailBagSlot>();
        slot.TimeTick();

        // Hiding the finished row makes the next active child the target of the next Refush.
        if (slot.mNeedTime <= 0)
        {
            NGUITools.SetActive(child.gameObject, false);
        }
    }

    private void Awake()
    {
        mInstance = this;

        btn_back = transform.FindChild("btn_back").gameObject;
        UIEventListener.Get(btn_back).onClick = OnClickBack;

        HeroGrid = transform.Find("obj_scorll/obj_reward_grid").gameObject;
        Templist = transform.Find("obj_scorll/obj_reward_grid/obj_reward_item").gameObject;
        obj_scorll = transform.Find("obj_scorll").gameObject;

    }

    private void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        this.Init();
    }

    private void OnClickBack(GameObject button)
    {
        PopForm(null);
    }

    private void PopForm(MessageBox messgaeBox = null)
    {
        if (FormManager.Instance().IsTopmostFormByType(this.GetFormType()))
        {
            FormManager.Instance().PopForm();
        }
    }

    public void Init()
    {
        this.HideChild();
        this.obj_scorll.transform.localPosition = new Vector3(5, 23, 0);
        // Restarting at 1 makes the reopened list tick on its first fixed step.
        Count = 1;
        UIPanel panel = obj_scorll.transform.GetComponent<UIPanel>();
        panel.clipOffset = new Vector2(0, 0);
        // Every LstItem entry is shown again, so rows hidden as finished reappear with fresh data
        // from SetInit.
        for (int i = 0; i < WearFixData.Instance().LstItem.Count; i++)
        {
            GameObject child = null;
            WearDetailBagSlot slot;
            if (i < this.HeroGrid.transform.childCount)
            {
                child = this.HeroGrid.transform.GetChild(i).gameObject;
                if (child.gameObject.GetComponent<WearDetailBagSlot>() == null)
                    child.gameObject.AddComponent<WearDetailBagSlot>();
                slot = child.gameObject.GetComponent<WearDetailBagSlot>();
                slot.Init();
                slot.SetInit(WearFixData.Instance().LstItem[i]);
                NGUITools.SetActive(child.gameObject, true);
            }
            else
            {
                child = UnityEngine.Object.Instantiate(this.Templist) as GameObject;
                child.transform.parent = this.HeroGrid.transform;
                child.transform.localScale = Vector3.one;
                child.transform.localRotation = Quaternion.Euler(Vector3.zero);
                if (child.GetComponent<WearDetailBagSlot>() == null)
                {
                    slot = child.AddComponent<WearDetailBagSlot>();
                    slot.Init();
                    slot.SetInit(WearFixData.Instance().LstItem[i]);
                }
                else
                {
                    slot = child.GetComponent<WearDetailBagSlot>();
                    slot.Init();
                    slot.SetInit(WearFixData.Instance().LstItem[i]);
                }
            }
            child.transform.localPosition = new Vector3(posX, posY - i * TempH, 0);
            NGUITools.SetActive(child, true);
        }
    }

    public void HideChild()
    {
        for (int i = 0; i < this.HeroGrid.transform.childCount; i++)
        {
            Transform inst = this.HeroGrid.transform.GetChild(i);
            NGUITools.SetActive(inst.gameObject, false);
        }
    }
    private static WearDetailList mInstance = null;

    public GameObject btn_back = null;
    private GameObject Templist = null;
    private GameObject HeroGrid = null;
    private GameObject obj_scorll = null;

    int posX = 0;
    int posY = 0;

    const int TempH = 130;
    const int TempW = 140;
}
