/*
 * Detail view for the map-research building. It shows a grid row for each building level with the
 * map that level unlocks, a panel for the next map to unlock, and an OK button that appears only
 * while an upgrade is running. SetBuildInfo must be called with the building before the button is
 * used, because OnClickOk and RefreshBtnState read _buildInfo. The button sends a
 * building-operation request, and a successful cancel reply resets the state to normal and hides
 * the button. Instance is set only between OnOpen and OnClose.
 */
#region

using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;
using PkgCS;
using RESINFO;

#endregion

/// <summary>
///     测绘所某一等级及其解锁的地图
/// </summary>
public class StudyMapLevelData : UIItemData
{
    /// <summary>
    /// level is the row's building level and currentLevel is the building's actual level;
    /// MapUnlockSlot marks the row where they are equal. mapConfig is the map unlocked at level and
    /// may be null.
    /// </summary>
    public int level;
    public int currentLevel;
    public ResStudyMap mapConfig;
}

/// <summary>
///     地图研究-测绘所具体信息
/// </summary>
public class MapResearchDetailForm : Form
{
    public UILabel lbl_NameLevel = null;
    public UILabel lbl_NameDetail = null;
    public UILabel lbl_Detail = null;

    public UIItemGrid mDetailGrid = null; //详细信息 grid

    public GameObject mGridTemplete = null; //模板

    public GameObject curLevelInfoObj = null; //当前建筑等级
    public GameObject nextLevelInfoObj = null; //下一个建筑等级

    public GameObject btn_Ok = null;

    public GameObject btn_back = null;


    public UILabel lbl_max = null;
    public GameObject obj_next = null; //显示下一级相关信息
    public UILabel lbl_nextUnlock = null;
    public UILabel lbl_mapName = null;

    public UISprite spr_map = null;
    public UILabel lbl_curLevel = null;

    /// <summary>
    /// Set in OnOpen and cleared in OnClose.
    /// </summary>
    private static MapResearchDetailForm mInstance;

    public static MapResearchDetailForm Instance
    {
        get { return mInstance; }
    }

    private BuildInfo _buildInfo = null;

    void Awake()
    {
        mDetailGrid.m_template = mGridTemplete;

        UIEventListener.Get(btn_Ok).onClick = OnClickOk;
        UIEventListener.Get(btn_back).onClick = OnClickBack;
    }

    void OnClickBack(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void OnClickOk(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // RefreshBtnState renames the button to "btn_lvup" while an upgrade runs, which selects
        // the cancel-upgrade request here; any other name sends the remove request.
        if (btn_Ok.name.Equals("btn_lvup"))
        {
            // Rejects the cancel if the building is no longer upgrading or if its upgrade end time
            // is already before the server clock.
            if (_buildInfo.State != BUILDING_STATE_DEF.BUILDING_STATE_LVUP ||
                _buildInfo.EndTime < HeartBeat.Instance.CurrentServerSec
            )
            {
                FloatingTipManager.Instance.PopMsgBox(
                    ResDataSingleton<MultiLangDataManager>.Instance()
                        .GetLangString("该土地状态已改变，操作失败"));
                return;
            }

            // The land block's type and position identify the building on the server; OnLvUpRes
            // handles the reply.
            var req = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
            var msg = req.stBody.stCSBuildingOperationReq;
            msg.bOp = (byte) BUILDING_OPERATION_DEF.BUILDING_OPERATION_CANCEL_UPGRADING;
            var landBlock = new CSLandBlock();
            landBlock.bLandType = (byte) _buildInfo.Type;
            landBlock.iLandPostion = _buildInfo.Pos;
            msg.stLandInfo.stLandBlock = landBlock;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, OnLvUpRes);
        }
        else
        {
            var req = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
            var msg = req.stBody.stCSBuildingOperationReq;
            // Remove request for the same land block; OnRemoveRes closes the form on success.
            msg.bOp = (byte) BUILDING_OPERATION_DEF.BUILDING_OPERATION_REMOVE;
            var landBlock = new CSLandBlock();
            landBlock.bLandType = (byte) _buildInfo.Type;
            landBlock.iLandPostion = _buildInfo.Pos;
            msg.stLandInfo.stLandBlock = landBlock;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, OnRemoveRes);
        }
    }

    private void OnRemoveRes(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.MSG_SUCCESSED && msg != null)
        {
            MonoSingleton<FormManager>.Instance().PopForm();
        }
    }

    private void OnLvUpRes(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.MSG_SUCCESSED && msg != null)
        {
            CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
            // On a success code the local state is set to normal and RefreshBtnState hides the
            // button. Any other code shows a tip. A failed send shows nothing.
            if (res.iRet == (int) DOMAIN_ERRORID.HE_ERR_SUCCESS)
            {
                _buildInfo.State = BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                RefreshBtnState();
                return;
            }

            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("不满足条件!"));
        }
    }

    #region generate

    protected override void Update()
    {
        base.Update();
        // Escape behaves like the back button.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickBack(null);
        }
    }

    #endregion

    protected override void OnOpen()
    {
        base.OnOpen();
        mInstance = this;
    }

    protected override void OnClose()
    {
        mInstance = null;
        base.OnClose();
    }

    /// <summary>
    ///     设置Building 信息
    /// </summary>
    /// <param name="info"></param>
    public void SetBuildInfo(BuildInfo info)
    {
        _buildInfo = info;

        RESINFO.BuildConfig buildingConf = SingleObj<CityMgr>.Inst.GetBuildConfig((ushort)info.Type);
        lbl_curLevel.text = string.Format("[b]当前等级 {0}[/b]", info.Level);
        if (buildingConf != null)
        {
            string name = StringUtility.UTF8BytesToString(buildingConf.szName);
            lbl_NameLevel.text = string.Format("[b]{0} Lv{1}[/b]", name, info.Level);
            lbl_NameDetail.text = string.Format("{0} 细节", name);
        }

        // The upgrade config for the current level supplies the description text.
        RESINFO.BuildUpConfig conf = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, info.Level);
        if (conf != null)
            lbl_Detail.text = StringUtility.UTF8BytesToString(conf.szUpgradDesc);
        //根据等级配置可以解锁的 地图内容
        List<RESINFO.BuildUpConfig> details = SingleObj<CityMgr>.Inst.GetBuildUpConfigDetail(info.Type);
        //根据不同的等级，获取对应的信息，显示在界面上
        List<UIItemData> tempList = new List<UIItemData>();
        // maxLevel ends as the highest wLevel among the details, or stays 1 if there are none.
        // Example: with levels 1 to 5 and the building at Level 3, the next-unlock panel is shown;
        // at Level 5 the max label is shown.
        int maxLevel = 1;
        foreach (RESINFO.BuildUpConfig config in details)
        {
            if (maxLevel < config.wLevel)
                maxLevel = config.wLevel;
            tempList.Add(new StudyMapLevelData
                         {
                             level = config.wLevel,
                             currentLevel = info.Level,
                             mapConfig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetUnlockMapByLevel(config.wLevel)
                         });
        }
        mDetailGrid.DataProvider = tempList;
        //显示下一级的信息
        if (maxLevel <= info.Level)
        {
            lbl_max.gameObject.SetActive(true);
            obj_next.SetActive(false);
        }
        else
        {
            lbl_max.gameObject.SetActive(false);
            obj_next.SetActive(true);
            ResStudyMap nextUnlockMap =
                ResDataSingleton<PvpDotaDataMgr>.Instance().GetNextUnLockMapId(info.Level);
            // Even below the highest level there may be no further map to unlock, and then the max
            // label is shown instead.
            if (nextUnlockMap == null)
            {
                lbl_max.gameObject.SetActive(true);
                obj_next.SetActive(false);
            }
            else
            {
                ResDotaPvPMapConfig mapConfig =
                    ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(nextUnlockMap.wMapID);
                if (mapConfig != null)
                {
                    lbl_nextUnlock.text = string.Format("{0}级可解锁", nextUnlockMap.bStudyMapLevel);
                    lbl_mapName.text = StringUtility.UTF8BytesToString(mapConfig.szDescription);
                    spr_map.spriteName = StringUtility.UTF8BytesToString(mapConfig.szIconNameBig);
                }
            }
        }
        //此处设置按钮的状态：如果该建筑物正在升级，那么 回将右下角的确定修改为取消升级
        RefreshBtnState();
    }

    private void RefreshBtnState()
    {
        // While upgrading, the button is shown and relabelled to cancel the upgrade, and renamed
        // to "btn_lvup" for OnClickOk; in any other state it is hidden.
        if (_buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            btn_Ok.SetActive(true);
            btn_Ok.GetComponent<UISprite>().spriteName = "interface_329";
            btn_Ok.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "取消升级";
            btn_Ok.name = "btn_lvup";
        }
        else
        {
            btn_Ok.SetActive(false);
        }
    }
}
