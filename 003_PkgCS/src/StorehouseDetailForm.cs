/*
 * Shows the storehouse's per-level details: a left list with one row per configured level, showing
 * up to three stored-resource amounts each, and a right panel for the player's current level.
 * Awake sets up the grid templates, wires the buttons and fills the level list once from the
 * StorehouseMgr config dictionary. Each OnOpen then reads the current level from the same manager,
 * fills the info panel and highlights the matching list row. The form keeps no game data of its
 * own; it reads StorehouseMgr, CityMgr and CollegeMgr each time it refreshes.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;

public class StorehouseDetailForm : Form
{
    /// <summary>
    /// Caps how many resource columns a list row shows; the row's labels for them are the children
    /// named "2" to "4".
    /// </summary>
    private const int UI_RES_MAX = 3;
    public GameObject _listElmTmp;
    public UIItemGrid _listGrid;
    public GameObject _infoElmTmp;
    public UIItemGrid _infoElmGrid;
    public GameObject _btnLevelUp;
    public GameObject _btnGoBack;

    public UILabel _texLevel;
    public UILabel _texInfoLevel;
    public UILabel _texDes;

    void Awake()
    {
        // List rows get their highlight sprite from the child "Sprite" and do not react to clicks,
        // so only UpdateListSelect changes which row is marked.
        UIItemSlot lvElm = _listElmTmp.AddComponent<UIItemSlot>();
        lvElm.mSelectSprite = _listElmTmp.transform.FindChild("Sprite").GetComponent<UIWidget>();
        lvElm.ClickEnable = false;
        _listGrid.m_template = _listElmTmp;

        _infoElmTmp.AddComponent<UIItemSlot>();
        _infoElmGrid.m_template = _infoElmTmp;

        UIEventListener.Get(_btnLevelUp).onClick = OnCilckBtnLevelUp;

        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();
        // The level list is filled here, once per form instance, while OnOpen only refreshes the
        // info panel and the selection.
        UpdateList(mgr.StorehouseConfig);
        UIEventListener.Get(_btnGoBack).onClick = OnClickGoBack;

     
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        OnUpdateInfo(null);
    }

    void OnUpdateInfo(object obj)
    {
        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();
        // If no config matches the level, UpdateInfo still sets the header labels and the level-up
        // button, then stops before the resource grid.
        RESINFO.StorehouseConfig cfg = mgr.GetStorehouseConfigByLevel(mgr.Level);
        UpdateInfo(cfg);
        UpdateListSelect((int)mgr.Level);

    }
    /// <summary>
    /// 更新UIItemSlot为属性UIStorehouseLevelData的左侧等级列表
    /// </summary>
    /// <param name="cfgs"></param>
    void UpdateList(System.Collections.Generic.Dictionary<uint, RESINFO.StorehouseConfig> cfgs)
    {
        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();
        List<UIItemData> datas = new List<UIItemData>();
        // Rows appear in the dictionary's enumeration order, one UIStorehouseLevelData per config.
        foreach (var pair in cfgs)
        {
            UIStorehouseLevelData data = new UIStorehouseLevelData();
            data._cfg = pair.Value;
            datas.Add(data);
        }
        _listGrid.DataProvider = datas;

        //set elm
        List<UIItemSlot> slots = _listGrid.getComponentsInChildren();
        foreach (var slot in slots)
        {
            slot.Dirty(true);
            UIStorehouseLevelData data = slot.GetItemData<UIStorehouseLevelData>();

            slot.transform.FindChild("1").GetComponent<UILabel>().text = data._cfg.dwLevel.ToString();
            RESINFO.StoreResConfig[] resList = data._cfg.astResList;
            // A level with five resources shows the first three, in labels "2", "3" and "4"; a
            // level with two fills "2" and "3" and leaves "4" with whatever text it already had.
            int shownCount = UI_RES_MAX < resList.Length ? UI_RES_MAX : resList.Length;
            for (int i = 0; i < shownCount; ++i)
            {
                slot.transform.FindChild((i + 2).ToString()).GetComponent<UILabel>().text = resList[i].dwStoreNum.ToString();
            }
        }
        
    }
    /// <summary>
    /// 选中列表中，等级对应的项
    /// </summary>
    /// <param name="level"></param>
    void UpdateListSelect(int level)
    {
        //set elm
        List<UIItemSlot> slots = _listGrid.getComponentsInChildren();
        foreach (var slot in slots)
        {
            // Inactive slots are skipped, so only rows currently bound to a config are compared.
            if (!slot.gameObject.activeSelf) continue;

            UIStorehouseLevelData data = slot.GetItemData<UIStorehouseLevelData>();

            // Every active row is set to true or false, so the previous highlight is cleared and
            // only rows whose level equals the argument stay selected.
            if ((long)data._cfg.dwLevel == level)
            {
                slot.IsSelected = true;
            }
            else
                slot.IsSelected = false;
        }
    }
    void UpdateInfo(RESINFO.StorehouseConfig cfg)
    {
        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();

        BuildInfo buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(mgr.BuildType);
        //set top info
        _texLevel.text = string.Format("Lv{0}", mgr.Level);
        //set middle info
        _texInfoLevel.text = string.Format("当前等级 {0}", mgr.Level);
        //get build config
        RESINFO.BuildConfig bCfg = SingleObj<CityMgr>.Inst.GetBuildConfig(buildInfo.ID);
        if (bCfg != null)
            _texDes.text = StringUtility.UTF8BytesToString(bCfg.szUnLockDesc);

        //set leveling
        _btnLevelUp.SetActive(!mgr.IsLevelUping);


        if (cfg == null) return;
        //set grid
        List<UIItemData> dataSource = new List<UIItemData>();
        // Only the first wResCount entries of astResList are shown, whatever the array length.
        for (int i = 0; i < cfg.wResCount; ++i)
        {
            RESINFO.StoreResConfig cfgInfo = cfg.astResList[i];
            ZhiYuanData data = new ZhiYuanData();
            // The resource item type is turned into a function type, which the icon and name
            // lookups below take.
            data._type = GlobalFunction.ResItemTypeToFuncType((ITEM_TYPE)cfgInfo.wType);
            data._num = (int)cfgInfo.dwStoreNum;
            dataSource.Add(data);
        }
        _infoElmGrid.DataProvider = dataSource;

        List<UIItemSlot> slots = _infoElmGrid.getComponentsInChildren();
        foreach (var slot in slots)
        {
            if (!slot.gameObject.activeSelf) continue;

            slot.Dirty(true);
            ZhiYuanData data = slot.GetItemData<ZhiYuanData>();
            UISprite sprite = slot.transform.FindChild("Sprite").GetComponent<UISprite>();

            string spriteName = "";
            UIAtlas atlas;
            GlobalFunction.GetResIconByItemFuncType(data._type, out atlas, out spriteName);
            sprite.atlas = atlas;
            sprite.spriteName = spriteName;
            slot.transform.FindChild("name").GetComponent<UILabel>().text =  GlobalFunction.GetResStringByType(data._type);
            // One college bonus rate applies to every row. CeilToInt rounds up, so 12.3 becomes 13
            // and the label reads "500[00FF00]+13[-]", with the bonus in NGUI green markup; a rate
            // of 0 adds nothing.
            int percent = Mathf.CeilToInt(SingleObj<CollegeMgr>.Inst.GetCollegeRate(ABSKILL_FUNC_DEF.ABSKILL_FUNC_DEPOT_PLUS));
            string percentString = "";
            if (percent != 0)
            {
                percentString = "[00FF00]+" + percent + "[-]";
            }
            slot.transform.FindChild("num").GetComponent<UILabel>().text = data._num + percentString;

            Transform tmpT = slot.transform.FindChild("numEX");
            // The "numEX" child is optional; it shows "+n" only when _numEx is positive and is
            // blanked otherwise.
            if (tmpT != null)
            {
                tmpT.GetComponent<UILabel>().text = data._numEx > 0 ? string.Format("+{0}", data._numEx) : "";
            }
        }
    }

    protected override void Update()
    {
        base.Update();

        // Escape closes the form only when FormManager reports that this form type should answer
        // it.
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }

    }
   
    void OnCilckBtnLevelUp(GameObject go)
    {
        
        ssLogger.Log("OnCilckBtnLevelUp");
    }
    void OnClickGoBack(GameObject go)
    {
        Form.SafeClose(this);
    }

    /// <summary>
    /// Editor context-menu check: it highlights level 2 and fills the info panel from a built
    /// config with three entries of consecutive type values and store numbers 500, 501 and 502.
    /// </summary>
    [ContextMenu("ExcuteTest")]
    void ExcuteTest()
    {
        UpdateListSelect(2);

        RESINFO.StorehouseConfig cfg = new RESINFO.StorehouseConfig();
        cfg.wResCount = 3;
        for (int i = 0; i < cfg.wResCount; ++i)
        {
            cfg.astResList[i].wType = (ushort)(28 + (ushort)i);
            cfg.astResList[i].dwStoreNum = (uint)(500 + i);
        }
        UpdateInfo(cfg);

        StorehouseMgr mgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>();
        ssLogger.Log(string.Format("storehouse state = {0}", mgr.IsLevelUping));
    }
    /// <summary>
    /// Data item for one level-list row, holding that level's config.
    /// </summary>
    public class  UIStorehouseLevelData:UIItemData
    {
       public  RESINFO.StorehouseConfig _cfg;
    }
}
