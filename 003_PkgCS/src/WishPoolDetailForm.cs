/*
 * Shows the wish pool's level table and the details of the current level. Awake registers the two
 * row templates, wires the buttons and fills the level list once from the manager's config table.
 * Each open then reads the manager's current level, redraws the detail panel for that level's
 * config and highlights the matching row. Rows are filled by setting a grid's DataProvider and
 * then writing labels into its active slots by child name, so those child names must exist on the
 * templates.
 */
using Assets.Scripts.Common;
using System.Collections.Generic;
using Assets.Scripts.GameSystem;
using UnityEngine;
using PkgCS;

public class WishPoolDetailForm : Form
{
    /// <summary>
    /// One detail row holding icon, name and amount; used for each resource entry and for the
    /// free-times row.
    /// </summary>
    public class UIWishInfoData : UIItemData
    {
        public UIAtlas _atlas;
        public string _iconName;
        public string _name;
        public int _num;
    }
    /// <summary>
    /// One level-table row, wrapping that level's config.
    /// </summary>
    public class UIWishPoolLevelData : UIItemData
    {
        public RESINFO.WishPoolConfig _cfg;
    }
	//-------------------------------------------------------
	const int UI_RES_MAX = 5;

	public GameObject	_listElmTmp;
	public UIItemGrid	_listGrid;

	public GameObject	_infoElmTmp;
	public UIItemGrid	_infoElmGrid;

    public GameObject _btnLevelUp;
    public GameObject _btnGoBack;

    public UILabel _texLevel;
    public UILabel _texInfoLevel;
    public UILabel _texDes;
	//-------------------------------------------------------
	private void Awake()
	{
		// list
		UIItemSlot slot = _listElmTmp.AddComponent<UIItemSlot>();
		slot.mSelectSprite	= _listElmTmp.transform.FindChild("Sprite").GetComponent<UIWidget>();
		slot.ClickEnable	=false;
		_listGrid.m_template = _listElmTmp;

		// info
		_infoElmTmp.AddComponent<UIItemSlot>();
		_infoElmGrid.m_template = _infoElmTmp;

        UIEventListener.Get(_btnLevelUp).onClick = OnCilckBtnLevelUp;
        WishPoolMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
        // The list is built only here, in Awake, so config changes after that are not reflected by
        // later opens.
        UpdateList(mgr.WishPoolCfg);
        UIEventListener.Get(_btnGoBack).onClick = OnClickGoBack;
	}
    protected override void OnOpen()
    {
        base.OnOpen();
        // Redraws for the manager's current level on every open.
        OnUpdateInfo(null);
    }
    void OnUpdateInfo(object obj)
    {
        WishPoolMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
        RESINFO.WishPoolConfig cfg = mgr.GetConfigByLevel(mgr.Level);
        UpdateInfo(cfg);
        UpdateListSelect(mgr.Level);
    }
	void UpdateList(Dictionary<int,RESINFO.WishPoolConfig> cfgs)
	{
        WishPoolMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
		List<UIItemData> all = new List<UIItemData>();
        foreach (KeyValuePair<int, RESINFO.WishPoolConfig> kvp in cfgs)
        {
            UIWishPoolLevelData data = new UIWishPoolLevelData();
            data._cfg = kvp.Value;

            all.Add(data);
        }

		_listGrid.DataProvider = all;

        List<UIItemSlot> slots = _listGrid.getComponentsInChildren();
        foreach (UIItemSlot slot in slots)
        {
            // Inactive slots are skipped, so only shown rows are written.
            if (false == slot.gameObject.activeSelf)
                continue;

            slot.Dirty(true);
            UIWishPoolLevelData data = slot.GetItemData<UIWishPoolLevelData>();

            // Labels are found by child name: "1" is the level, "2" up to resMax+1 are resource
            // amounts, and resMax+2 is the free count. Example: wResCount 3 uses 2–4 and puts free
            // times in 5; wResCount 7 is capped to 5, using 2–6 and then 7.
            int resMax = Mathf.Min(UI_RES_MAX, data._cfg.wResCount);

            UILabel lvlabel = slot.transform.FindChild("1").GetComponent<UILabel>();
            lvlabel.text = data._cfg.dwLevel.ToString();

            RESINFO.WishPoolResNumCfg[] ress = data._cfg.astResList;
            for (int i = 0; i < resMax; i++)
			{
				UILabel ress1 = slot.transform.FindChild((i+2).ToString()).GetComponent<UILabel>();
                ress1.text = ress[i].dwNum.ToString();
			}

            UILabel freeTimes = slot.transform.FindChild((resMax+2).ToString()).GetComponent<UILabel>();
            freeTimes.text = data._cfg.dwFreeTime.ToString();
        }
	}

    void UpdateListSelect(int level)
    {
        List<UIItemSlot> slots = _listGrid.getComponentsInChildren();
        foreach (UIItemSlot slot in slots)
        {
            if (false == slot.gameObject.activeSelf)
                continue;
			
			UIWishPoolLevelData data = slot.GetItemData<UIWishPoolLevelData>();
			// Only the row whose level equals the given level is selected, and all others are
			// cleared; if no row matches, none is selected.
			if (level == data._cfg.dwLevel)
			{
                slot.IsSelected = true;
			}
            else
                slot.IsSelected = false;

        }
    }
    /// <summary>
    /// 刷新详细UI信息
    /// </summary>
    void UpdateInfo(RESINFO.WishPoolConfig cfg)
    {
        WishPoolMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
        BuildInfo info = SingleObj<CityMgr>.Inst.GetBuildInfo(mgr.BuildType);
        // The header labels and the level-up button are set before the null check, so they update
        // even when there is no config for the level.
        _texLevel.text = string.Format("Lv{0}", mgr.Level);
        _texInfoLevel.text = string.Format("当前等级 {0}", mgr.Level);

        RESINFO.BuildConfig cfgBuild = SingleObj<CityMgr>.Inst.GetBuildConfig(info.ID);
        // The description is left as it was when the building config lookup returns null.
        if(cfgBuild != null)
            _texDes.text = StringUtility.UTF8BytesToString(cfgBuild.szUnLockDesc);
        // The level-up button shows only while no upgrade is in progress.
        _btnLevelUp.SetActive(!mgr.IsLevelUping);

        

        if(null == cfg)
            return;

		UIWishInfoData dataAgri = null;
		UIAtlas atlas = null;
        List<UIItemData> all = new List<UIItemData>();
        // Adds one row per resource entry in config order; the last entry's atlas is kept for the
        // free-times row.
        for(int i = 0; i < cfg.wResCount; i++)
        {
            RESINFO.WishPoolResNumCfg costInfo = cfg.astResList[i];
            dataAgri = new UIWishInfoData();
            dataAgri._name       = GlobalFunction.GetResStringByType((PkgCS.ITEM_TYPE)costInfo.wType);
            dataAgri._num        = (int)costInfo.dwNum;
			GlobalFunction.GetResIconByItemType((PkgCS.ITEM_TYPE)costInfo.wType, out dataAgri._atlas, out dataAgri._iconName);

			atlas = dataAgri._atlas;

            all.Add(dataAgri);
        }
		
        ///免费次数
        dataAgri = new UIWishInfoData();
        // Reuses the last resource's atlas with a fixed sprite name, so with zero resource entries
        // this atlas is null.
        dataAgri._atlas = atlas;
        dataAgri._iconName = "interface_380";
        dataAgri._name = "免费次数";
        dataAgri._num = (int)cfg.dwFreeTime;

        all.Add(dataAgri);

        _infoElmGrid.DataProvider = all;

		
        List<UIItemSlot> slots = _infoElmGrid.getComponentsInChildren();
		foreach (UIItemSlot slot in slots)
		{
            if (!slot.gameObject.activeSelf)
                continue;
			
			slot.Dirty(true);
			UIWishInfoData data = slot.GetItemData<UIWishInfoData>();

			UISprite		icon	= slot.transform.FindChild("Sprite").GetComponent<UISprite>();
			UILabel			label	= slot.transform.FindChild("name").GetComponent<UILabel>();
			UILabel			num		= slot.transform.FindChild("num").GetComponent<UILabel>();

			icon.atlas 				= data._atlas;
			icon.spriteName			= data._iconName;
			label.text				= (data._name);
			num.text				= (data._num.ToString());
		}
    }

	protected override void Update()
	{
		base.Update();
		// Escape closes the form through the same path as the back button, including its sound.
		if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
		{
			OnClickGoBack(null);
		}
	}
    private void OnCilckBtnLevelUp(GameObject go)
    {
        // The level-up button only logs; it sends nothing.
        ssLogger.Log("OnCilckBtnLevelUp");
    }
    private void OnClickGoBack(GameObject go)
	{
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
		SafeClose(this);
	}
    /// <summary>
    /// Editor context-menu check: selects the level-2 row and renders a handmade config of three
    /// resource entries with amounts 500, 501 and 502.
    /// </summary>
    [ContextMenu("ExcuteTest")]
    void ExcuteTest()
    {
        UpdateListSelect(2);
        RESINFO.WishPoolConfig cfg = new RESINFO.WishPoolConfig();
        cfg.wResCount = 3;
        for (int i = 0; i < cfg.wResCount; i++)
        {
            cfg.astResList[i].wType = (ushort)(28 + (ushort)i);
            cfg.astResList[i].dwNum = (uint)(500 + i);
        }
        UpdateInfo(cfg);
    }
}
