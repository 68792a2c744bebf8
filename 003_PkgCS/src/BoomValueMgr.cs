/*
 * Singleton that totals prosperity from four providers (city, college, towers, level), keyed by
 * their type. The constructor computes each provider once and then the total. OnBoomValueChange
 * recomputes one provider, re-sums the total and notifies listeners with a building position. For
 * the ranking, OpenBoomValueRankForm clears the cached list and sends a rank request, pushing the
 * form when it succeeds. RecvBoomRankListInfoNtf fills the player's own entry and the rank list,
 * and the form reads both when it opens.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;

public class BoomValueMgr : SingleObj<BoomValueMgr>
{
    /// <summary>
    /// Receives a building position, which is 0 when neither the caller nor the provider supplies
    /// one.
    /// </summary>
    public Action<ushort> OnBoomValueUpdate;

    public BoomValueRankData MyBoomValueRankData { get; private set; } //我的排行榜数据(当没上榜的时候显示什么)

    public uint TotalBoomValue { get; private set; }

    /// <summary>
    /// Dictionary.Add throws on a repeated key, so each provider must report a distinct ValueType.
    /// </summary>
    private Dictionary<BoomValueType, BoomValueProvider> _mBoomValueProviders = new Dictionary<BoomValueType, BoomValueProvider>(); //繁荣度提供者列表
    private List<BoomValueRankData> _boomValueRankDatas = new List<BoomValueRankData>(); //排行榜列表

    public BoomValueMgr()
    {
        TotalBoomValue = 0; //初始化总繁荣度

        // Each provider computes its value before being added, so the RefreshTotalBoomValue call
        // at the end sums current values.
        var cityProvider = new CityBoomValueProvider();
        cityProvider.OnValueChange();
        _mBoomValueProviders.Add(cityProvider.ValueType, cityProvider);

        var collegeProvider = new CollegeBoomValueProvider();
        collegeProvider.OnValueChange();
        _mBoomValueProviders.Add(collegeProvider.ValueType, collegeProvider);

        var towersProvider = new TowersBoomValueProvider();
        towersProvider.OnValueChange();
        _mBoomValueProviders.Add(towersProvider.ValueType, towersProvider);

        var levelProvider = new LevelBoomValueProvider();
        levelProvider.OnValueChange();
        _mBoomValueProviders.Add(levelProvider.ValueType, levelProvider);

        RefreshTotalBoomValue();
    }

    //重新计算总繁荣度
    public void RefreshTotalBoomValue()
    {
        TotalBoomValue = 0;
        foreach (var boomValueProvider in _mBoomValueProviders.Values)
        {
            TotalBoomValue += boomValueProvider.Value;
        }
    }

    //繁荣度值改变
    public void OnBoomValueChange(BoomValueType type, ushort pos = 0)
    {
        // An unregistered type changes nothing and raises no event.
        if (!_mBoomValueProviders.ContainsKey(type))
            return;

        //1.重新计算繁荣度
        _mBoomValueProviders[type].OnValueChange();

        //2.重新计算总繁荣度
        RefreshTotalBoomValue();

        // Zero means the caller gave no position. The provider's building is used instead, and the
        // city and level providers keep the base result of 0.
        if (0 == pos)
            pos = _mBoomValueProviders[type].GetProviderBuildingPos();

        //3.置脏
        if (null != OnBoomValueUpdate)
            OnBoomValueUpdate(pos);
    }

    //繁荣度排行榜详情
    public void RecvBoomRankListInfoNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (CSMsgResult.enumCSMsgResult_OK != result || null == msg)
            return;

        _boomValueRankDatas.Clear();

        var rcvData = msg.stBody.stCSCommonRankGetNtf;

        // Created once and reused, with fields overwritten on each notification. GangShortName is
        // only written when a gang exists, so an earlier name stays otherwise.
        if (null == MyBoomValueRankData)
            MyBoomValueRankData = new BoomValueRankData();
        if(null != GangInfo.MyGang)
            MyBoomValueRankData.GangShortName = GangInfo.MyGang.GangShortName;
        MyBoomValueRankData.Level = (ushort)Singleton<PlayerGameInfo>.Instance().Level.Value;
        MyBoomValueRankData.Name = Singleton<PlayerGameInfo>.Instance().Nickname;
        //没有上榜
        if (0 == rcvData.iMyRankNum)
        {
            // When the player is not on the board, the local total is shown and rank 0 makes the
            // slot show the not-ranked text.
            MyBoomValueRankData.BoomValue = TotalBoomValue;
            MyBoomValueRankData.Rank = 0;
        }
        else
        {
            MyBoomValueRankData.BoomValue = rcvData.dwMyProsper;
            MyBoomValueRankData.Rank = (uint)rcvData.iMyRankNum;
        }

        if (rcvData.iRankNum > 0)
        {
            // Reads the first iRankNum entries of astRankNode in order, so the array must hold at
            // least that many.
            for (int i = 0; i < rcvData.iRankNum; i++)
            {
                var tempData = new BoomValueRankData();
                tempData.CopyFrom(rcvData.astRankNode[i]);
                _boomValueRankDatas.Add(tempData);
            }
        }
    }

    /// <summary>
    /// Returns the live list, so a later ClearRankDatas also empties what a caller holds.
    /// </summary>
    public List<BoomValueRankData> GetBoomValueRankDatas()
    {
        return _boomValueRankDatas;
    }

    public void ClearRankDatas()
    {
        _boomValueRankDatas.Clear();
    }

    public void OpenBoomValueRankForm()
    {
        //清空缓存的排行数据
        ClearRankDatas();
        var msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_COMMON_RANK_GET_REQ);
        var reqBody = msg.stBody.stCSCommonRankGetReq;
        //繁荣度榜
        reqBody.bRankType = 0;
        reqBody.iPageId = 0;
        //打开请求loading页面
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, (result, rsMsg) =>
        {
            // A transport failure or missing reply returns silently, with neither the form nor a
            // message.
            if (CSMsgResult.enumCSMsgResult_OK != result || null == rsMsg)
                return;

            var res = rsMsg.stBody.stCSCommonRankGetRes;
            // An iResult of 0 opens the form; any other value shows a localized failure message.
            if (0 == res.iResult)
            {
                FormManager.Instance().PushForm("BoomValueRankForm", true);
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请求繁荣度排行榜失败"), null);
            }
        });
    }
}
