/*
 * Shows details for one preset troop model. RefreshTroopInfo looks up the model's
 * DarkKnightResInfo and fills the name, group count and total soldier count. It then builds a
 * single detail item whose rows merge groups that share an id and level. That one-element list is
 * handed to the table. A static Instance points at the live form from Awake until OnDestroy.
 */
using System.Collections.Generic;
using PkgCS;
using Assets.Scripts.Info.Activity;

public class PortalTroopinfoDetailForm : Form
{
    public static PortalTroopinfoDetailForm Instance { get; private set; }

    public UIItemTable gridTroops;

    public UnityEngine.GameObject btnClose;

    private ulong _currentTroopId;

    public UILabel lblPortalTroopName;  //名称
    public UILabel lblTroopCount;       //部队组数
    public UILabel lblSoliderCount;     //总共兵力

    void Awake()
    {
        Instance = this;
        UIEventListener.Get(btnClose).onClick = OnClickClose;
        // The table's first child becomes the row template, so the prefab needs at least one
        // child.
        gridTroops.m_template = gridTroops.gameObject.transform.GetChild(0).gameObject;

    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PORTALTROOP;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        
    }

    /// <summary>
    /// Reused between calls and cleared before refilling, so it always ends up holding a single
    /// entry.
    /// </summary>
    List<UIItemData> _TroopinfoItemList = new List<UIItemData>();
    public void RefreshTroopInfo(TroopsInfo info)
    {
        if (info == null)
        {
            return;
        }

        // An unknown model changes nothing on the form.
        DarkKnightResInfo knightinfo = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(info.wTroopModel);
        if (knightinfo != null)
        {
            lblPortalTroopName.text = knightinfo.WaveDarkKnightName;
            lblTroopCount.text = knightinfo.GroupCount.ToString();
            long count = 0;
            // The header total adds every group up to GroupCount, including groups the row loop
            // below skips for a bID of 0 or less.
            for (int i = 0; i < knightinfo.GroupCount; i++)
            {
                count += knightinfo.ArmyGroup[i].dwSoldierNum;
            }
            lblSoliderCount.text = count.ToString();

            _TroopinfoItemList.Clear();
            TroopinfoDetailSlotData tdatadata = new TroopinfoDetailSlotData();
            tdatadata.PlayerName = knightinfo.WaveDarkKnightName;
            tdatadata.HeroNum = knightinfo.GroupCount;
            tdatadata.ArmyNum = (uint)count;
            Dictionary<string, GridTeamSlotData> armygroup = new Dictionary<string, GridTeamSlotData>();

            tdatadata.DetailinfoSlot = new List<GridTeamSlotData>();
            for (int i = 0; i < knightinfo.GroupCount; i++)
            {
                RESINFO.ArmyGroup groupinfo = knightinfo.ArmyGroup[i];
                if (groupinfo == null || groupinfo.bID <=0 )
                {
                    continue;
                }
                // Merges by id and level. For example, groups (3, level 2, 100), (3, level 2, 50)
                // and (4, level 1, 20) give two rows: "3_2" with 150 and "4_1" with 20.
                string keystring = groupinfo.bID + "_" +groupinfo.bLevel;
                GridTeamSlotData gridslotdata = new GridTeamSlotData();
                if (armygroup.ContainsKey(keystring))
                {
                    // The fresh object made above is thrown away here, and the stored row is
                    // updated in place.
                    gridslotdata = armygroup[keystring];
                    gridslotdata.ArmyNum +=(int)groupinfo.dwSoldierNum;
                }
                else
                {
                    gridslotdata.ArmyLevel = groupinfo.bLevel;
                    gridslotdata.ArmyNum = (int)groupinfo.dwSoldierNum;
                    gridslotdata.armyConfig = new RESINFO.ArmyConfig();
                    // The army config is looked up twice, once for the icon and once for the name.
                    gridslotdata.armyConfig.szIcon = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(groupinfo.bID).szIcon;
                    gridslotdata.armyConfig.szName = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(groupinfo.bID).szName;
                    armygroup.Add(keystring, gridslotdata);
                }

                HeadSlotData hdata = new HeadSlotData();
                hdata.HeadIcon = StringUtility.UTF8BytesToString(groupinfo.szHeadIcon);
                // A new list is made for each group, so a merged row keeps only the head icon of
                // the last group with its key.
                gridslotdata.HeadinfoSlot = new List<HeadSlotData>();
                gridslotdata.HeadinfoSlot.Add(hdata);
                // A merged entry is added only the first time its key is seen, so each object
                // appears once in the row list.
                if (!tdatadata.DetailinfoSlot.Contains(gridslotdata))
                    tdatadata.DetailinfoSlot.Add(gridslotdata);
            }

            _TroopinfoItemList.Add(tdatadata);

            // The table gets the same list object on every call.
            gridTroops.DataProvider = _TroopinfoItemList;
        }
    }

    private void OnClickClose(UnityEngine.GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_PORTALTROOP);
    }
}
