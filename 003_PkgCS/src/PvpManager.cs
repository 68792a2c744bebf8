/*
 * Holds the peak PvP (巅峰之战) configuration and state: three config tables are read through
 * ResDataModule at construction and rebuilt whenever their reload callbacks fire. The global
 * config getters fall back to fixed defaults while no global row is loaded. Signup windows come
 * from the activity time rows compared with the server clock, giving the current window or the
 * next start. Cancelling a signup runs through a confirm box, a network request and a stored
 * callback that receives the outcome. The upgrade helpers turn the current money and HP levels
 * into costs and bonuses from the two upgrade rows.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using PkgCS;
using RESINFO;
using System.Globalization;

public class PvpManager : ResDataSingleton<PvpManager> {

    /// <summary>
    /// The three tables are keyed by wID or wIndex; Dictionary.Add throws ArgumentException if a
    /// table has a duplicate key.
    /// </summary>
    private Dictionary<ushort, ResPvPScoreRewards> mPvpAwards = new Dictionary<ushort, ResPvPScoreRewards>();
    private Dictionary<ushort, RTPVPActivityTimeConfig> mPvpTimeConfigs = new Dictionary<ushort, RTPVPActivityTimeConfig>();
    private Dictionary<ushort, RTPVPGlobalConfig> mPvpGlobalConfigs = new Dictionary<ushort, RTPVPGlobalConfig>();

    //全局配置数据
    private RTPVPGlobalConfig _mPvpGlobalConfig = null;

    //是否巅峰匹配中
    private bool _isPvpSighUp = false;

    //巅峰分数
    private int _pvpScore = 0;

    //巅峰排名
    private uint _pvpRank = 0;


    /// <summary>
    /// 巅峰之战的所有信息
    /// </summary>
    public CSRTPvpInfoRes mPvpInfo = null;

    /// <summary>
    /// Upgrade levels read by the cost, bonus and max-level helpers below.
    /// </summary>
    public uint CurrentMoneyLevel = 0;
    public uint CurrentHpLevel = 0;

    public int pvpScore {
        get{ return _pvpScore; }
        set { _pvpScore = value; }
    }

    public uint pvpRank
    {
        get{ return _pvpRank; }
        set{ _pvpRank = value; }
    }

    /// <summary>
    /// Every assignment, even of the same value, notifies the prepare form when one is open.
    /// </summary>
    public bool isPvpSighUp{
        get { return _isPvpSighUp; }
        set{
            _isPvpSighUp = value;

            if (PvpPrepareForm.Instance != null)
            {
                PvpPrepareForm.Instance.OnTimeChange();
            }
        }
    }

    /// <summary>
    /// Walks the time rows in dictionary enumeration order and expects them in ascending time. With
    /// windows 10:00–11:00 and 20:00–21:00: at 10:30 it returns true with start and end set; at
    /// 15:00 the gap check on the second row sets next = 20:00 and returns false; at 22:00 nothing
    /// matches and next becomes tomorrow's 10:00.
    /// </summary>
    public bool GetSighUpUntilTime(ref DateTime start, ref DateTime end,ref DateTime next)
    {
        DateTime now = HeartBeat.Instance.CurrentServerDateTime;
        ssLogger.Log(now.ToString());
        // Starting at MinValue lets the first row's gap check cover every time before its start.
        DateTime endToday = DateTime.MinValue;
        bool isFind = false;

        foreach (RTPVPActivityTimeConfig cfg in mPvpTimeConfigs.Values)
        {
            DateTime startToday = ParseTimeToday(StringUtility.UTF8BytesToString(cfg.szSignupBeginTime));

            // now lies between the previous row's end and this row's start, so this start is the
            // next window.
            if (now > endToday && now < startToday)
            {
                next = startToday;
                isFind = true;
                break;
            }

            endToday = ParseTimeToday(StringUtility.UTF8BytesToString(cfg.szSignupEndTime));
            if (now >= startToday && now < endToday)
            {
                start = startToday;
                end = endToday;
                isFind = true;
                return true;
            }
        }

        // Past the last window, next is the first row's start moved to tomorrow; with no rows,
        // next is left unchanged.
        if (!isFind) // 明天
        {
            foreach (RTPVPActivityTimeConfig cfg in mPvpTimeConfigs.Values)
            {
                DateTime startToday = ParseTimeToday(StringUtility.UTF8BytesToString(cfg.szSignupBeginTime));
                startToday = startToday.AddDays(1);
                next = startToday;
                break;
            }
        }

        // False whenever now is outside every window, even when next was set.
        return false;
    }


    //是否在匹配时间内
    public bool isCanSighup()
    {
        DateTime start = DateTime.MinValue;
        DateTime end = DateTime.MinValue;
        DateTime next = DateTime.MinValue;

        // Only the result is used; the start, end and next values are thrown away.
        if (GetSighUpUntilTime(ref start, ref end, ref next))
        {
         return true;
        }
        
        return false;
        

    }

    public PvpManager()
    {
        // Each GetTdrData call also registers the matching On… callback, which rebuilds the same
        // table from reloaded bytes through the same Reset method.
        ResDataModule data = Singleton<ResDataModule>.Instance();

        ResPvPScoreRewards[] awards = data.GetTdrData<ResPvPScoreRewards>("ResPvPScoreRewards.bin", OnRewardsUpdated);
        RTPVPActivityTimeConfig[] timeConfigs = data.GetTdrData<RTPVPActivityTimeConfig>("RTPVPActivityTimeConfig.bin", OnResetPvpTime);
        RTPVPGlobalConfig[] globalConfigs = data.GetTdrData<RTPVPGlobalConfig>("RTPVPGlobalConfig.bin", OnResetPvpGlobalConfig);

        ResetPvpReward(awards);
        ResetPvpTime(timeConfigs);
        ResetPvpGlobalConfig(globalConfigs);
    }

    public void OnRewardsUpdated(byte[] inData)
    {
        ResDataModule data = Singleton<ResDataModule>.Instance();
        ResPvPScoreRewards[] awards = data.GetTdrData<ResPvPScoreRewards>(inData);

        ResetPvpReward(awards);
    }

    public void OnResetPvpTime(byte[] inData)
    {
        ResDataModule data = Singleton<ResDataModule>.Instance();
        RTPVPActivityTimeConfig[] timeConfigs = data.GetTdrData<RTPVPActivityTimeConfig>(inData);

        ResetPvpTime(timeConfigs);
    }

    /// <summary>
    /// 当前在匹配时间时返回匹配结束时间。
    /// </summary>
    /// <returns>匹配结束时间点的秒</returns>
    public int GetSighUpEndSeconds(ref DateTime next)
    {
        DateTime now = HeartBeat.Instance.CurrentServerDateTime;      
        DateTime start = DateTime.MinValue;
        DateTime end = DateTime.MinValue;

        if (GetSighUpUntilTime(ref start, ref end, ref next))
        {
            // Whole seconds from now to the window's end, with the fraction cut off by the int
            // cast.
            return (int)(end - now).TotalSeconds;
        }

        // -1 when not inside a window; next may still have been set.
        return -1;
    }

    public void OnResetPvpGlobalConfig(byte[] inData)
    {
        ResDataModule data = Singleton<ResDataModule>.Instance();
        RTPVPGlobalConfig[] globalConfigs = data.GetTdrData<RTPVPGlobalConfig>(inData);

        ResetPvpGlobalConfig(globalConfigs);
    }

    public void ResetPvpTime(RTPVPActivityTimeConfig[] inData)
    {
        // Cleared before rebuilding, so a reload replaces the table instead of merging into it.
        mPvpTimeConfigs.Clear();
        foreach (RTPVPActivityTimeConfig config in inData)
        {
            mPvpTimeConfigs.Add(config.wIndex, config);
        }
    }

    public void ResetPvpGlobalConfig(RTPVPGlobalConfig[] inData)
    {
        mPvpGlobalConfigs.Clear();
        foreach (RTPVPGlobalConfig config in inData)
        {
            // The last row wins as the active global config. An empty array leaves the previous
            // _mPvpGlobalConfig in place, though the dictionary is cleared.
            _mPvpGlobalConfig = config;
            mPvpGlobalConfigs.Add(config.wIndex, config);
        }
    }

    public int GetTowerSelectTime()
    {
        // Each getter below returns its fixed default while no global row has been loaded.
        if(_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iTowerSelectTime;
        return 10;
    }
    public bool GetIsEnchanting()
    {
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.nIsEnchanting == 1;
        return true;
    }

    public int GetTowerLevel()
    {
        if(_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iTowerLevel;
        return 90;
    }

    public int GetFirstWage()
    {
        if(_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iFirstWage;
        return 100;
    }

    public int GetPvpLevelLimit()
    {
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iLevelLimit;
        return 0;
    }

    public int GetPvpTowerCntLimit()
    {
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iTowerCntLimit;
        return 5;
    }

    public int GetPvpMaxMoney()
    {
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iMaxMoney;
        return 99999;
    }

    public int GetPvpMaxWage()
    {
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iMaxWage;
        return 999;
    }

    public float GetCallMonsterRate()
    {
        // Stored in ten-thousandths, e.g. 5000 gives 0.5.
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iCallMonsterWageRate * 1f / 10000;
        return 1f;
    }

    public float GetSendWageDelay()
    {
        // Stored in milliseconds, e.g. 2500 gives 2.5 seconds; the fallback is 10 seconds.
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iSendWageDelay / 1000f;
        return 10;
    }

    public int GetTowerColorLevel()
    {
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.iTowerColorLevel;
        return 4;
    }

    public PvpLuoboUpgrade GetLuoboMoneyUpgradeData()
    {
        // Row 0 of astLevelUpDatas is the money upgrade and row 1 the HP upgrade.
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.astLevelUpDatas[0];
        return null;
    }

    public PvpLuoboUpgrade GetLuoboHpUpgradeData()
    {
        if (_mPvpGlobalConfig != null)
            return _mPvpGlobalConfig.astLevelUpDatas[1];
        return null;
    }

    public int GetPvpMoneyUpgradeCost()
    {
        PvpLuoboUpgrade luobo = GetLuoboMoneyUpgradeData();
        if (luobo != null)
            return Mathf.RoundToInt(luobo.iCostCnt * (1 + ResDataSingleton<PvpManager>.Instance().CurrentMoneyLevel * luobo.fCostModulus));
        return 0;
    }
    public int GetPvpHpUpgradeCost()
    {
        PvpLuoboUpgrade luobo = GetLuoboHpUpgradeData();
        if (luobo != null)
            return Mathf.RoundToInt(luobo.iCostCnt * (1 + ResDataSingleton<PvpManager>.Instance().CurrentHpLevel * luobo.fCostModulus));
        return 0;
    }

    public bool isMoneyLevelMax()
    {

        PvpLuoboUpgrade luobo = GetLuoboMoneyUpgradeData();
        if (luobo != null)
            return ResDataSingleton<PvpManager>.Instance().CurrentMoneyLevel >= luobo.wLevel;
        return true;
        
    }

    public bool isHpLevelMax()
    {
        PvpLuoboUpgrade luobo = GetLuoboHpUpgradeData();
        if (luobo != null)
            return ResDataSingleton<PvpManager>.Instance().CurrentHpLevel >= luobo.wLevel;
        return true;
    }

    public int GetCurrentAddMoney(uint level = 0)
    {
        // 0 means use the current level, so level 0 itself cannot be asked for explicitly.
        if (level == 0)
            level = ResDataSingleton<PvpManager>.Instance().CurrentMoneyLevel;
        PvpLuoboUpgrade luobo = GetLuoboMoneyUpgradeData();
        if (luobo != null)
            return Mathf.RoundToInt(luobo.iAddCnt * (1 + level * luobo.fAddModulus));
        return 0; 
    }

    public float GetCurrentAddHpModulus()
    {
        PvpLuoboUpgrade luobo = GetLuoboHpUpgradeData();
        // Multiplier 1 + level × fAddModulus, e.g. level 3 with 0.1 gives 1.3.
        if (luobo != null)
            return (1 + ResDataSingleton<PvpManager>.Instance().CurrentHpLevel * luobo.fAddModulus);
        return 1;
    }

    public void ResetPvpReward(ResPvPScoreRewards[] inData)
    {
        mPvpAwards.Clear();
        foreach (ResPvPScoreRewards award in inData)
        {
            mPvpAwards.Add(award.wID, award);
        }
    }

    public ResPvPScoreRewards GetPvpScoreDataByID(ushort id)
    {
        if (mPvpAwards.ContainsKey(id))
        {
            return mPvpAwards[id];
        }
        else
        {
            ssLogger.LogError("can not find id=" + id + " in sheet ResPvPScoreRewards");
            return null;
        }
    }

    public Dictionary<ushort, ResPvPScoreRewards> GetPvpRewards()
    {
        return mPvpAwards;
    }


    public ResPvPScoreRewards GetPvpScoreDataByScore(int score)
    {
        // Returns the first row in enumeration order whose range holds the score; a bound of -1 or
        // less is open-ended, so min 1000 and max -1 matches every score of 1000 and above.
        foreach (ResPvPScoreRewards award in mPvpAwards.Values)
        {
            int max = award.iScoreMax;
            int min = award.iScoreMin;
            if (max <= -1)
                max = int.MaxValue;
            if (min <= -1)
                min = int.MinValue;
            if (score >= min && score <= max)
                return award;
        }
        return null;
    }

    public ConfirmCallBack _callBack;
    public void checkPvpIsSighUpCancel(ConfirmCallBack callBack)
    {
        // The callback gets true when no signup is active or after a successful cancel, and false
        // when the player declines.
        _callBack = callBack;
        // 如果处于匹配， 退出巅峰后自动取消匹配
        if (isPvpSighUp)
        {
            // The cancel button leads to confirmCancelSighUp(false) and the confirm button to
            // confirmCancelSighUp(true).
            MessageBoxManager.Instance.PopMsgBox("", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前正在巅峰匹配，进入后将退出匹配，是否确认继续?"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), this.cancel, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), this.confirm, false, 0, 0, 0, 0, 0, 0);
        }
        else
        {
            if (_callBack != null)
                    _callBack(true);
        }
    }

    void confirm(MessageBox msg)
    {
        confirmCancelSighUp(true);
    }

    void cancel(MessageBox msg)
    {
        confirmCancelSighUp(false);
    }
    

    /// <summary>
    /// 取消匹配请求
    /// </summary>
	public void confirmCancelSighUp(bool res)
	{
        if (res)
        {
            CSPKG req = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RTPVP_CANCEL_SIGNUP_REQ);
            // The reply arrives in PVPCancelSignupResponse.
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, PVPCancelSignupResponse);
        }
        else
        {
            if (_callBack != null)
                _callBack(false);
        }
    }

    
    public void PVPCancelSignupResponse(CSMsgResult result, CSPKG msg)
    {
        // Only an OK result with the matching command and chResult 0 reaches the callback; any
        // other reply leaves it uncalled.
        if (result == CSMsgResult.OK && msg != null && msg.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_CANCEL_SIGNUP_RES)
        {

            CSRTPvpCancelSignupRes rsp = msg.stBody.stCSRTPvpCancelSignupRes;
            if (rsp.chResult == 0)
            {
                // The setter already calls OnTimeChange on the form, so an open form receives that
                // and then OnCancelSignUpSuccess.
                isPvpSighUp = false;      
                if (PvpPrepareForm.Instance != null)
                    PvpPrepareForm.Instance.OnCancelSignUpSuccess();

                if (_callBack != null)
                    _callBack(true);
            }
        }
    }

    public static DateTime ParseTimeToday(string timeStr)
    {
        DateTime parseTime;
        DateTime today = HeartBeat.Instance.CurrentServerDateTime;
        // timeStr is expected as comma-separated hour, minute and second, e.g. "20,30,0" gives
        // 20:30:00 on the server's current date; a string that does not parse yields MinValue.
        if (DateTime.TryParseExact(today.Year + "," + today.Month + "," + today.Day + "," + timeStr, "yyyy,M,d,H,m,s", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out parseTime))
        {
            return parseTime;
        }
        return DateTime.MinValue;
    }
}
