/*
 * Fills the monster information panel from one SlgMonsterInfo. ShowMonsterDetail stores the
 * entry's config in _config and then runs the brief-info, model and loot steps, each of which
 * reads _config and returns early while it is null. The static Instance is set in Awake and
 * cleared in OnDestroy, so callers reach the open panel and get null once it is gone. The back
 * button closes the form through Form.SafeClose, and OnClose clears the single model that
 * UIModelMgr drew into m_tex_model.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
    

public class SlgMonsterInfoForm : Form {
    public UITexture m_tex_model;
    public GameObject objItem;
    public UILabel lbl_monsterName;
    public UILabel lbl_monsterLevel;
    public UILabel lbl_monsterDesc;
    public UIScrollView sv_dragPanel;
    public UILabel lbl_monsterCoord;
    public UILabel lbl_condition;
    public UILabel lbl_costHeart;
    public GameObject btn_goback = null;
    

    private SlgMonsterConfig _config;

    static private SlgMonsterInfoForm _instance;

    static public SlgMonsterInfoForm Instance
    {
        get
        {
            return _instance;
        }
        private set
        {
            _instance = value;
        }
    }

    void Awake()
    {
        Instance = this;

        // Awake wires the back button, so btn_goback must be assigned on the prefab before this
        // object wakes.
        UIEventListener.Get(btn_goback).onClick = OnClickClose;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnClose()
    {
        base.OnClose();
        SingleObj<UIModelMgr>.Inst.ClearSingleModel();
    }

    public void ShowMonsterDetail(SlgMonsterInfo info)
    {
        if (info == null)
        {
            return;
        }

        SlgMonsterConfig cfg = info.config;
        if (cfg == null)
        {
            return;
        }

        // Cached because DrawMonsterModel and ShowMonsterLoot take no arguments and read only this
        // field.
        _config = cfg;

        ShowMonsterBriefInfo(info);
        DrawMonsterModel();
        ShowMonsterLoot();
    }

    void ShowMonsterBriefInfo(SlgMonsterInfo info)
    {
        if (info == null || _config == null)
        {
            return;
        }

        lbl_monsterName.text = _config.MonsterName;
        lbl_monsterLevel.text = "Lv " + _config.MonsterLevel;
        lbl_monsterDesc.text = _config.MonsterDesc;

        lbl_monsterCoord.text = "坐标: " + info.cells[0].gridCell.coord.Serialize();
        // The lock message shows only when the monster is more than one level above the highest
        // defeated level. With DefeatMonsterLevel 3 and MonsterLevel 5, 3 + 1 < 5 holds and the
        // text names Lv.4. At MonsterLevel 4 the test fails and the label is emptied.
        lbl_condition.text = Singleton<PlayerGameInfo>.Instance().DefeatMonsterLevel +
        1 <
        _config.MonsterLevel
            ? string.Format("您需要先击败Lv.{0}的怪物，才可以进行挑战！", _config.MonsterLevel - 1)
            : "";
        lbl_costHeart.text = "[FFC63D]体力消耗 [-]" + _config.HeartCost;
    }

    void ShowMonsterLoot()
    {
        if (_config == null)
        {
            return;
        }

        // Collects distinct non-zero award item ids in first-seen order, so a zero id adds no slot
        // and a repeated id adds only one.
        List<ushort> awardItemIDList = new List<ushort>();
        for (int i = 0; i < _config.AwardGroups.Length; i++)
        {
            if (_config.AwardGroups[i].wId != 0 &&
                awardItemIDList.IndexOf(_config.AwardGroups[i].wId) == -1)
            {
                awardItemIDList.Add(_config.AwardGroups[i].wId);
            }
        }

        // Resets the scroll position to the start before the slots are rebuilt.
        sv_dragPanel.SetDragAmount(0.0f, 0.0f, false, true);


        // Unity's Destroy is deferred to the end of the frame, so childCount stays fixed during
        // this loop and indexing by i reaches every old slot.
        for (int i = 0; i < objItem.transform.childCount; i++)
        {
            Destroy(objItem.transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < awardItemIDList.Count; i++)
        {
            ItemCell itemCell = new ItemCell(awardItemIDList[i], 1, 0, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);

            UIEquipmentSlot itemSlot =
                SingleObj<ItemMgr>.Inst.GetEquipmentSlot(objItem, new Vector3(115 + i*80, -10, 0), 0.7f, true, true, true);
            itemSlot.gameObject.name = i.ToString();
            itemSlot.SetInfo(itemCell);
            // Lets a drag that starts on a slot move sv_dragPanel rather than stop at the slot.
            itemSlot.gameObject.AddComponent<UIDragScrollView>();
            itemSlot.gameObject.GetComponent<UIDragScrollView>().scrollView = sv_dragPanel;
        }
    }

    public void DrawMonsterModel()
    {
        if (_config == null)
        {
            return;
        }

        SingleObj<UIModelMgr>.Inst.DrawSingleModel(m_tex_model, _config.DisplayModel,3.9f);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_SLGMONSTERINFO;
    }

    void OnClickClose(GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_SLGMONSTERINFO);
    }
}
