/*
 * Shows an army led by monsters. OnReset fills in the army name with a level numeral, the soldier
 * count, level stars, icon and level frame. It also lists up to three of the leading monsters as
 * MonsterHeadSlot rows, showing a more button only when there are more than three.
 * ArmysLeadByMonster carries the army data and fills its name and icon from the army config;
 * MonsterHeadInfo is the per-monster record the head slots read.
 */
using System.Collections.Generic;

using GameRes;
using UnityEngine;

public class SLGMonsterArmySlot : UIItemSlot
{

    #region Fields
    private UIGrid _gridStarArmy;
    private UISprite _sprFrameArmy;
    private UISprite _sprIconArmy;
    private UIGrid _btnMoremonster;
    private UIItemGrid _gridMonstericongroup;
    private Transform _slot_MonsterHeadSlot;
    private UILabel _lblMonsterArmyNum;
    private UILabel _lblMonsterArmyName;
    /// <summary>
    /// Reused provider for the monster grid, holding at most three entries after each reset.
    /// </summary>
    private List<UIItemData> _monsterDataProvider = new List<UIItemData>();
    private ArmysLeadByMonster _armyInfo;
    #endregion

    #region Properties
    public UIGrid gridStarArmy
    {
        get { return _gridStarArmy; }
    }

    public UISprite sprFrameArmy
    {
        get { return _sprFrameArmy; }
    }

    public UISprite sprIconArmy
    {
        get { return _sprIconArmy; }
    }

    public UIGrid btnMoremonster
    {
        get { return _btnMoremonster; }
    }

    public UIItemGrid gridMonstericongroup
    {
        get { return _gridMonstericongroup; }
    }

    public Transform slot_MonsterHeadSlot
    {
        get { return _slot_MonsterHeadSlot; }
    }

    public UILabel lblMonsterArmyNum
    {
        get { return _lblMonsterArmyNum; }
    }

    public UILabel lblMonsterArmyName
    {
        get { return _lblMonsterArmyName; }
    }
    #endregion

    #region Methods
    private void DoRegisterItem()
    {
        _gridStarArmy = Util.Get<UIGrid>(gameObject, "armyHead/out_gridStarArmy");
        _sprFrameArmy = Util.Get<UISprite>(gameObject, "armyHead/out_sprFrameArmy");
        _sprIconArmy = Util.Get<UISprite>(gameObject, "armyHead/out_sprIconArmy");
        _btnMoremonster = Util.Get<UIGrid>(gameObject, "out_btnMoremonster");
        UIEventListener.Get(_btnMoremonster.gameObject).onClick = btnMoremonsterClick;
        _gridMonstericongroup = Util.Get<UIItemGrid>(gameObject, "out_gridMonstericongroup");
        _slot_MonsterHeadSlot = Util.Get<Transform>(gameObject, "out_gridMonstericongroup/out_slot_MonsterHeadSlot");
        _lblMonsterArmyNum = Util.Get<UILabel>(gameObject, "out_lblMonsterArmyNum");
        _lblMonsterArmyName = Util.Get<UILabel>(gameObject, "out_lblMonsterArmyName");
    }
    void Awake()
    {
        DoRegisterItem();

        // The grid's first child is the row template and gets a MonsterHeadSlot so cloned rows can
        // render MonsterHeadInfo.
        Util.Add<MonsterHeadSlot>(gridMonstericongroup.transform.GetChild(0));

        gridMonstericongroup.m_template = gridMonstericongroup.transform.GetChild(0).gameObject;
        
    }

    protected override void OnReset()
    {
        base.OnReset();
        _armyInfo = GetItemData<ArmysLeadByMonster>();
        if (_armyInfo == null)
            return;

        var level = _armyInfo.ArmyLevel;

        // The suffix is Const.RomeNumber indexed directly by ArmyLevel, so the level must fall
        // within that array.
        lblMonsterArmyName.text = _armyInfo.ArmyName+Const.RomeNumber[_armyInfo.ArmyLevel];
        lblMonsterArmyNum.text = _armyInfo.ArmyNum.ToString();
        for (int i = 0; i < gridStarArmy.transform.childCount; i++)
        {
            // Star child i shows when i < level - Const.ArmyStartLevel; a level two above
            // ArmyStartLevel shows two stars, and a level at or below it shows none.
            gridStarArmy.transform.GetChild(i).gameObject.SetActive(
                i < level - Const.ArmyStartLevel);
        }
        gridStarArmy.repositionNow = true;

        sprIconArmy.spriteName = _armyInfo.ArmyIcon;
        sprFrameArmy.spriteName = SingleObj<ArmyMgr>.Inst.GetArmyFrameNameByLevel(level);

        _monsterDataProvider.Clear();
        foreach (var item in _armyInfo.LeadMonsters)
        {
            _monsterDataProvider.Add(item);
            // The copy stops after the third monster; any beyond that are only signalled by
            // btnMoremonster.
            if (_monsterDataProvider.Count >= 3)
            {
                break;
            }
        }
        gridMonstericongroup.DataProvider = _monsterDataProvider;

        btnMoremonster.gameObject.SetActive(_armyInfo.LeadMonsters.Count > 3);
    }
    void btnMoremonsterClick(GameObject button)
    {
    }
    #endregion
}
public class ArmysLeadByMonster : UIItemData
{
   public ushort ArmyId;
   public byte ArmyLevel;
   public string ArmyName;
   public string ArmyIcon;
   public uint ArmyNum;
   
   public List<MonsterHeadInfo> LeadMonsters;

   /// <summary>
   /// LeadMonsters starts as an empty list, so callers can add to it and OnReset can read Count
   /// without a null check.
   /// </summary>
   public ArmysLeadByMonster()
   {
       LeadMonsters = new List<MonsterHeadInfo>();
   }

   /// <summary>
   /// Leaves ArmyName and ArmyIcon unchanged when ArmyId is 0 or no config exists for it; otherwise
   /// decodes both from the config's UTF-8 byte fields.
   /// </summary>
   public void InitArmyBaseInfo()
   {
       if (ArmyId == 0)
       {
           return;
       }
       var armyConfig=ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(ArmyId);
       if (armyConfig == null)
       {
           return;
       }
       ArmyName = StringUtility.UTF8BytesToString(armyConfig.szName);
       ArmyIcon = StringUtility.UTF8BytesToString(armyConfig.szIcon);
   }
}
public class MonsterHeadInfo:UIItemData
{
    public string HeadSpriteName;
    public int MonsterLevel;
    public byte MonsterStarLevel;
    public byte MonsterQuaility;

}
