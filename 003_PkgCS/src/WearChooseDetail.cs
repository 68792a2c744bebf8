/*
 * Lists each entry of WearFixData.Instance().ClickBagList as a detail row in a scroll view,
 * stacked downward. OnOpen calls Init, which hides every row and resets the scroll position. It
 * then reuses existing rows in order and clones Templist for any extra entries. Each row gets a
 * WearChooseDetailBagSlot, whose Init caches its children before its SetInit fills them. The back
 * button pops the form only when it is topmost.
 */
using PkgCS;
using System;
using UnityEngine;

public class WearChooseDetail : Form
{

    public static WearChooseDetail Instance
    {
        get
        {
            return mInstance;
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_WEARCHOOSEDETAIL;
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

    /// <summary>
    /// No sound is played here, and nothing happens while another form sits above this one.
    /// </summary>
    private void PopForm(MessageBox messgaeBox = null)
    {
        if (FormManager.Instance().IsTopmostFormByType(this.GetFormType()))
        {
            FormManager.Instance().PopForm();
        }
    }

    public void Init()
    {
        // Rows from a longer earlier list stay hidden, because only the first ClickBagList.Count
        // rows are turned back on below.
        this.HideChild();
        // Resetting both the panel position and its clip offset scrolls the list back to the top
        // on every opening.
        this.obj_scorll.transform.localPosition = new Vector3(5, 23, 0);
        UIPanel panel = obj_scorll.transform.GetComponent<UIPanel>();
        panel.clipOffset = new Vector2(0, 0);
        for (int i = 0; i < WearFixData.Instance().ClickBagList.Count; i++)
        {
            GameObject child = null;
            WearChooseDetailBagSlot slot;
            // Child i holds the row for entry i. Templist is itself a child of the grid, so it is
            // reused like any other row.
            if (i < this.HeroGrid.transform.childCount)
            {
                child = this.HeroGrid.transform.GetChild(i).gameObject;
                if (child.gameObject.GetComponent<WearChooseDetailBagSlot>() == null)
                    child.gameObject.AddComponent<WearChooseDetailBagSlot>();
                slot = child.gameObject.GetComponent<WearChooseDetailBagSlot>();
                slot.Init();
                slot.SetInit(WearFixData.Instance().ClickBagList[i]);
                NGUITools.SetActive(child.gameObject, true);
            }
            else
            {
                child = UnityEngine.Object.Instantiate(this.Templist) as GameObject;
                // Clones are appended to the grid, so later openings find them through childCount
                // and reuse them.
                child.transform.parent = this.HeroGrid.transform;
                child.transform.localScale = Vector3.one;
                child.transform.localRotation = Quaternion.Euler(Vector3.zero);
                if (child.GetComponent<WearChooseDetailBagSlot>() == null)
                {
                    slot = child.AddComponent<WearChooseDetailBagSlot>();
                    slot.Init();
                    slot.SetInit(WearFixData.Instance().ClickBagList[i]);
                }
                else
                {
                    slot = child.GetComponent<WearChooseDetailBagSlot>();
                    slot.Init();
                    slot.SetInit(WearFixData.Instance().ClickBagList[i]);
                }
            }
            // Rows are TempH apart starting at (posX, posY), so entry 2 sits at y = 0 - 2 * 130 =
            // -260.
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
    private static WearChooseDetail mInstance = null;

    public GameObject btn_back = null;
    private GameObject Templist = null;
    private GameObject HeroGrid = null;
    private GameObject obj_scorll = null;

    int posX = 0;
    int posY = 0;

    const int TempH = 130;
    const int TempW = 140;
}
