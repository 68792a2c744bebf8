/*
 * Lists every military camp in a grid. Awake binds the grid, publishes the static Instance,
 * registers a back shortcut that plays a sound and pops the form, and hides the top-right
 * shortcut. It also gives the in-scene slot a MilitaryCampSlot and makes it the grid's clone
 * template. RefreshCampsInfo rebuilds the grid from the camp manager's data, and DoDestroy clears
 * Instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class MilitaryCampForm : Form
{
	
	private UIItemGrid _gridCamps;
	public UIItemGrid gridCamps { get { return _gridCamps; } }
	private Transform _slot_MilitaryCampSlot;
	public Transform slot_MilitaryCampSlot { get { return _slot_MilitaryCampSlot; } }

	void DoRegisterItem() {
		_gridCamps = Util.Get<UIItemGrid> (gameObject, "out_gridCamps");
		_slot_MilitaryCampSlot = Util.Get<Transform> (gameObject, "out_gridCamps/out_slot_MilitaryCampSlot");
	}

    /// <summary>
    /// Non-null only between Awake and DoDestroy.
    /// </summary>
    private static MilitaryCampForm _instance;
    public static MilitaryCampForm Instance
    {
        get { return MilitaryCampForm._instance; }
        private set { MilitaryCampForm._instance = value; }
    }

    void Awake()
    {
        DoRegisterItem();

        Instance = this;
        FormManager.Instance().PushShortcut(gameObject, OnClickBack, false, true);
        var trans = this.transform.FindChild("Shortcut/Topright");
        if (trans != null)
            trans.gameObject.SetActive(false);
        if (slot_MilitaryCampSlot.gameObject.GetComponent<MilitaryCampSlot>() == null)
            slot_MilitaryCampSlot.gameObject.AddComponent<MilitaryCampSlot>();
        gridCamps.m_template = slot_MilitaryCampSlot.gameObject;
    }

    private List<UIItemData> _dataProvider = new List<UIItemData>(); 

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    void OnClickBack(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");
        FormManager.Instance().PopForm();
    }

    /// <summary>
    /// Sets ShowFinger true only on the camp whose CampId equals linkCampId and false on all
    /// others; with the default of 0, no camp is marked unless one has ID 0.
    /// </summary>
    public void RefreshCampsInfo(ushort linkCampId = 0)
    {
        var dataList = SingleObj<MilitaryMgr>.Inst.GetAllCampsData();
        _dataProvider.Clear();
        foreach (var item in dataList)
        {
            item.ShowFinger = linkCampId == item.CampId;
            _dataProvider.Add(item);
        }
        gridCamps.DataProvider = _dataProvider;
    }
}
