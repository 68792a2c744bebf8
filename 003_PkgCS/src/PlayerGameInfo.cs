/*
 * Holds the logged-in player's state as a singleton: level and experience, money, diamonds and
 * resources, hearts, VIP, tutorials, subscriptions, unlock maps and ranking bans. Attribute
 * packets from the server go through UpdatePlayerInfo, which applies each entry in UpdateAttribute
 * and then broadcasts the whole packet once, through onAttrDataChanged and the OnUpdateAttr
 * message. The constructor subscribes to logout, daily and VIP-level events, and OnLogout clears
 * session flags so the next level packet counts as the first again. Some deadlines use
 * realtimeSinceStartup, others server seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PkgCS;
using LitJson;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Logical.Online;
using Assets.Scripts.Info;
public class PlayerGameInfo : Singleton<PlayerGameInfo>
{
    public delegate void OnAttrDataChanged(CSAttribute type);

    //定义最大常量
    public const int MAX_LEVEL_FLAG = 256;//256个数组元素
    public const int MAX_LEVEL_NUM = 2048;//2048个状态
    public const uint MaxTutorialFlagId = 1000;
    public const uint MaxTutorialId = 1000;

    public OnAttrDataChanged onAttrDataChanged = null;

    /// <summary>
    /// Ten 32-bit words of tutorial flag bits, read by IsCompletedFlagId.
    /// </summary>
    public uint[] TutorialFlags = new uint[10];
    public bool mIsNewUser = false;
    
    //已经完成的Flag volue根据Flag设置为1
    public Dictionary<int, bool> TutorialCompleteFlag = new Dictionary<int,bool>();
    public ushort DefeatMonsterLevel;
    /// <summary>
    /// Level, Exp and Diamond are held in UintCrptoValueHolder wrappers and are read and written
    /// through Value.
    /// </summary>
    public UintCrptoValueHolder Level = new UintCrptoValueHolder();
	public UintCrptoValueHolder Exp = new UintCrptoValueHolder();
    public uint ExpeditionCoin = 0;
    public uint CurrentTutorialFlag;
    public uint CurrentTutorialId;
    public uint CurrentRepeatableTutorialId;
    public uint PreviousTutorialId;
    public uint PreviousRepeatableTutorialId;
    public uint PreviousFreeTutorialId; 
    public MoneyHolder Money = new MoneyHolder();
    public int BuyCoinLimitCount = 0;
    public UintCrptoValueHolder Diamond = new UintCrptoValueHolder();
    public uint Wood = 0;
    public uint Iron = 0;
    public uint Crystal = 0;
    public uint WoodStore = 0;
    public uint IronStore = 0;
    public uint CrystalStore = 0;
    public uint Food = 0;
    public uint VipExp = 0;
    public uint iUsedDiamondSum = 0;
    //用于显示前端的变量
    //当前所在关卡数
    public ValueHolder<int> EndlessNum;
    //订阅类型的字段
    public HeartInfo Heart = new HeartInfo();
    public subscribedata stSubscribe;
    public RaidsInfo Raids = new RaidsInfo();
    //无尽模式购买关卡数上限
    public ValueHolder<int> EndlessTicketBuyTimes;
    public EndLessData EndlessRecord;

    /// <summary>
    /// Maps a ban type to the realtimeSinceStartup second at which that ban ends; written by
    /// UpdateActiveBanCdTime.
    /// </summary>
    public Dictionary<int, float> mRecoverBanTime = new Dictionary<int, float>();
    
    private HideStageData mHideStageRecord = null;
    private int m_buyEndlessCardUsedCountVip0 = 0;
	
    public string Nickname;
    public uint ChangedNameCount;    
    public friendinvitedata mFriendInviteData = null;
    public string invitorOpenid = "";
    public float RecoverFromNoProfitTime = 0f;
    public bool isNoProfitMode = false;

    //VIP tower
    private Dictionary<int, BoolCryptoWrapper> mTowerOpenForUse = new Dictionary<int, BoolCryptoWrapper>();
    /// <summary>
    /// LoadOpenForUse fills only mGameModeOpenForUse.
    /// </summary>
    private Dictionary<int, BoolCryptoWrapper> mHeroOpenForUse = new Dictionary<int, BoolCryptoWrapper>();
    private Dictionary<int, BoolCryptoWrapper> mGameModeOpenForUse = new Dictionary<int, BoolCryptoWrapper>();

    int mPlatVipLevel = 0;
    ulong mVipBitSet = 0;

    //level up 
    public PlayerLevelUp stPlayerLvlUp;
    /// <summary>
    /// False until the first level attribute arrives; a rise in level counts as a level-up only
    /// after that.
    /// </summary>
    public bool isLevelInited = false;
    string signature = "";
    public PlayerGameInfo()
    {
        Money.Value = 0;
        Exp.Value = 0;
        Level.Value = 0;
        Diamond.Value = 0;

        EndlessNum.Value = 0;
        EndlessTicketBuyTimes.Value = 0;
        BuyEndlessCardUsedCountVip0 = 0;

        mFriendInviteData = null;
        invitorOpenid = "";
        RecoverFromNoProfitTime = 0f;
        isNoProfitMode = false;
        stPlayerLvlUp = new PlayerLevelUp();
        isLevelInited = false;

        stSubscribe = new subscribedata();
        stSubscribe.iNum = 0;
        signature = "";
        OnlineModule.LogoutEventDelg += OnLogout;
        HeartBeat.Instance.DailyUpdateEvent += OnDaily5Reset;
        PlayerVipInfo.OnVipLvUpdate += OnVipLvUpdate;

        bBanJoinRankType = 0;
        // Eight end times, one per ranking type, matched with the bits of bBanJoinRankType.
        BanJoinRankEndTimeList = new uint[8];
    }


    private void OnLogout()
    {
        // Clears session-bound values so that a later login starts from defaults; PlayerVipInfo
        // and PlayerStoreInfo clear their own state too.
        mPlatVipLevel = 0;
        mVipBitSet = 0;
        // Assigning through the property also sets IsJustPassDiamondLevel from the record being
        // dropped.
        HideStageRecord = null;
        // Makes the next level attribute count as the first, so it does not raise a level-up.
        isLevelInited = false;
        mRecoverBanTime.Clear();
        isNoProfitMode = false;
        RecoverFromNoProfitTime = 0f;
        BuyEndlessCardUsedCountVip0 = 0;
        signature = "";
        PlayerVipInfo.OnLogout();
        PlayerStoreInfo.ClearStoreInfo();
    }
    private void OnDaily5Reset()
    {
        // On the daily event, the non-VIP endless card count is zeroed and PlayerVipInfo runs its
        // own daily reset.
        BuyEndlessCardUsedCountVip0 = 0;
        PlayerVipInfo.OnDaily5Reset();
    }
    public bool IsShowingTutorial()
    {
        // A tutorial counts as showing when either the normal or the repeatable tutorial id
        // is set; a normal id of 1000 means the tutorials are off (OnlineModule sets it).
        return ((CurrentTutorialId != 0 && CurrentTutorialId != 1000) || CurrentRepeatableTutorialId != 0);
    }
    
    public uint VipLv 
    {
        get
        {
            // Reads and writes go straight to PlayerVipInfo.CurrentVipLv.
            return (uint)PlayerVipInfo.CurrentVipLv;
        }
        set
        {
            PlayerVipInfo.CurrentVipLv = (int)value;
        }
    }
    public uint LevelUpExp
    {
        get
        {
            RESINFO.LevelData info = ResDataSingleton<PlayerLevelDataManager>.Instance()[Level.Value];
            if (info == null)
            {
                // A level missing from the table returns this large fixed value instead of 0.
                return 99999999;
            }
            return info.dwExp;
        }
    }

    public PlayerLevelUp PlayerLevelUpInfo
    {
        get { return stPlayerLvlUp; }
    }
    private void DailyReset()
    {
        // Refills the heart and coin buy limits from the global config.
        Heart.BuyHeartLimitCout = GlobalConfig.Instance().ResData.wBuyHeartLimitMax;
        BuyCoinLimitCount = GlobalConfig.Instance().ResData.wBuyCoinLimitMax;
    }

    public int GetCardLevelLimit()
    {
        uint level = this.Level.Value;
        RESINFO.LevelData data = ResDataSingleton<PlayerLevelDataManager>.Instance()[level];
        if (data != null)
        {
            return (int)data.dwTowerLevelLimit;
        }

        // 0 when the current level has no table row.
        return 0;
    }

    public bool CheckCardLevelCanUpgrade(uint cardLevel,CardType cardType)
    {
        uint level = this.Level.Value;
        // Only towers are checked against the level's tower limit; other card types return false.
        if (cardType == CardType.Tower)
        {
            RESINFO.LevelData data = ResDataSingleton<PlayerLevelDataManager>.Instance()[level];
            return cardLevel < data.dwTowerLevelLimit;
        }
        return false;
    }
    public HideStageData HideStageRecord
    {
        get
        {
            return mHideStageRecord;
        }
        set
        {
            // The flag is computed from the record being replaced, before value is stored, so it
            // reflects the old record's first-unlock status.
            if(mHideStageRecord != null && mHideStageRecord.bHideStageFirstUnlockStatus == 1)
            {
                IsJustPassDiamondLevel = true;
            }
            else
            {
                IsJustPassDiamondLevel = false;
            }
            mHideStageRecord = value;
            
        }
    }

    bool sr = false;
    public bool IsJustPassDiamondLevel
    {
        get
        { 
            return sr; 
        }
        set
        {
            sr = value;
        }
    }
    public bool IsInNoProfitMode()
    {
        // Compares local realtime seconds with the deadline set by UpdateZeroProfitCdTime;
        // isNoProfitMode is changed only there and does not expire by itself.
        return Time.realtimeSinceStartup < RecoverFromNoProfitTime;
    }

    public int getNoProfitCdTime()
    {
        // Remaining seconds, truncated toward zero; 0 once the deadline has passed.
        float cdsec = (RecoverFromNoProfitTime - Time.realtimeSinceStartup);
        if (cdsec > 0)
        {
            return (int)cdsec;
        }
        else
        {
            return 0;
        }
    }

 /*   获取主动fight禁止CD剩余时间*/
    public int getActiveBanCdTime(int type = (int)BATTLE_BAN_TYPE.BATTLE_BAN_NORMAL)
    {
        float banTime = 0f;
        // An unknown type leaves banTime at 0, which always gives 0 seconds remaining.
        mRecoverBanTime.TryGetValue(type, out banTime);
        float cdsec = banTime - Time.realtimeSinceStartup;
        if (cdsec > 0)
        {
            return (int)cdsec;
        }
        else
        {
            return 0;
        }
    }
    public void InitLoginInfo()
    {
        Level.Value = 1;
        Exp.Value = 0;
        Money.Value = 1000;
        Diamond.Value = 0;
        EndlessNum.Value = 0;
        EndlessTicketBuyTimes.Value = 0;
        BuyEndlessCardUsedCountVip0 = 0;
        // Starts hearts at 3 with caps of 50 through HeartInfo.InitDefault.
        Heart.InitDefault();
        Raids.Init();
    }	

	public void UpdatePlayerInfo(CSAttribute attrData)
	{
		for(int i = 0; i < attrData.iCount; i++)
		{
			CSAttrdata attr = attrData.astValue[i];
			UpdateAttribute(attr);
		}
		// The broadcast happens after all entries are applied, so handlers see the final value of
		// every attribute in the packet.
		BoardCastAttrDataChanged(attrData);
	}

    public void BoardCastAttrDataChanged(CSAttribute type)
    {
        if (onAttrDataChanged != null)
        {
            onAttrDataChanged(type);
        }
        // The same packet also goes out as the OnUpdateAttr message for GameMsgMrg listeners.
        SingleObj<GameMsgMrg>.Inst.SendMsg("OnUpdateAttr", type);
    }

    public void UpdateRaidsInfo(RaidsStatus status)
    {
        Raids.IsHaveRaids = true;
        // Marks a raid as active and stores its level, its difficulty and its end time.
        Raids.LevelIndex = (int)status.dwLevelID;
        Raids.LevelDifficulty = status.bDifficulty;
        // FinishTime is a local realtimeSinceStartup second truncated to a whole number, not a
        // server time.
        Raids.FinishTime = (ulong)(Time.realtimeSinceStartup +  status.iRemainTime);
    }
    public void UpdateZeroProfitCdTime(uint leftTime)
    {
        // The deadline is set even for 0, which ends no-profit mode at once.
        RecoverFromNoProfitTime = Time.realtimeSinceStartup + leftTime;
        if (leftTime != 0)
        {
            isNoProfitMode = true;
        }
        else
        {
            isNoProfitMode = false;
        }
    }

    public void UpdateActiveBanCdTime(uint leftTime, int type)
    {
        // Overwrites any earlier deadline for the same ban type.
        mRecoverBanTime[type] = Time.realtimeSinceStartup + leftTime;
    }

    void UpdateAttribute(CSAttrdata attr)
	{
		// Applies one attribute by its type; types not listed here are ignored.
		switch((ATTRDATATYPE)attr.iType)
		{
		case ATTRDATATYPE.ATTR_HEART:
		{
            // Heart packets carry both the count and the server second it was set; see
            // HeartInfo.UpdateValue.
            Heart.UpdateValue(attr.stValue.stHeart.iValue, attr.stValue.stHeart.ullInctime);
			break;
		}
		case ATTRDATATYPE.ATTR_MONEY:
            // The tip check runs before the assignment, so it still sees the old amount.
            CheckAttrPopMsg((ATTRDATATYPE)attr.iType, (int)Money.Value, attr.stValue.iMoney);
            Money.Value = (uint)attr.stValue.iMoney;
			break;
		case ATTRDATATYPE.ATTR_DIAMOND:
			Diamond.Value = (uint)attr.stValue.stDiamonddata.iDiamond;
			iUsedDiamondSum = (uint)attr.stValue.stDiamonddata.iAmt_diamond;
			// Subscription data is taken only when the device type is non-zero or
			// GlobalConfig.CdnCfg.IOSShowSubscribeTask is 1; otherwise the old stSubscribe stays.
			if (WgPlatform.CurrentDeviceType != 0 || GlobalConfig.CdnCfg.IOSShowSubscribeTask == 1)	stSubscribe = attr.stValue.stDiamonddata.stSubscribe_value;
			break;
        case ATTRDATATYPE.ATTR_EXPEDITION_MONEY:
            ExpeditionCoin = (uint)attr.stValue.iExpeditionData;
            break;
		case ATTRDATATYPE.ATTR_WOOD:
		case ATTRDATATYPE.ATTR_IRON:
		case ATTRDATATYPE.ATTR_CRYSTAL:
		case ATTRDATATYPE.ATTR_WOOD_STORE:
		case ATTRDATATYPE.ATTR_GRAIN:
		case ATTRDATATYPE.ATTR_IRON_STORE:
		case ATTRDATATYPE.ATTR_CRYSTAL_STORE:
			// Base resources raise a gain tip; the store variants write to the same Wood, Iron and
			// Crystal fields and raise none.
			switch((ATTRDATATYPE)attr.iType)
			{
				case ATTRDATATYPE.ATTR_WOOD:
					CheckAttrPopMsg((ATTRDATATYPE)attr.iType, (int)Wood, attr.stValue.iWood);
					Wood = (uint)attr.stValue.iWood;
					break;
				case ATTRDATATYPE.ATTR_IRON:
					CheckAttrPopMsg((ATTRDATATYPE)attr.iType, (int)Iron, attr.stValue.iIron);
					Iron = (uint)attr.stValue.iIron;
					break;
				case ATTRDATATYPE.ATTR_CRYSTAL:
					CheckAttrPopMsg((ATTRDATATYPE)attr.iType, (int)Crystal, attr.stValue.iCrystal);
					Crystal = (uint)attr.stValue.iCrystal;
					break;
                case ATTRDATATYPE.ATTR_WOOD_STORE:
                    Wood = (uint)attr.stValue.iWoodStore;
					break;
				case ATTRDATATYPE.ATTR_GRAIN:
					CheckAttrPopMsg((ATTRDATATYPE)attr.iType, (int)Food, attr.stValue.iGrain);
					Food = (uint)attr.stValue.iGrain;
					break;
				case ATTRDATATYPE.ATTR_IRON_STORE:
                    Iron = (uint)attr.stValue.iIronStore;
					break;
				case ATTRDATATYPE.ATTR_CRYSTAL_STORE:
                    Crystal = (uint)attr.stValue.iCrystalStore;
					break;
			}
			break;
		case ATTRDATATYPE.ATTR_ENDLESS_NUM:
			{
                EndlessNum.Value = attr.stValue.stEndlessnum.iNum;
                EndlessTicketBuyTimes.Value = attr.stValue.stEndlessnum.iAddnum;
			}
			break;
		case ATTRDATATYPE.ATTR_LEVEL:	//获取玩家等级信息
			{
                Debug.Log("login 0");
                int newPlayerLv = attr.stValue.stLeveldata.iLevel;
                Debug.Log("login level = " + newPlayerLv);
                // Heart caps are refreshed from the new level before Level.Value changes.
                Heart.RefreshHearCountByLevel((uint)newPlayerLv);
                Debug.Log("login isLevelInited = " + isLevelInited);
                // A level-up is recorded only after the first level packet and only for a rise;
                // the first packet after login just sets the level.
                if (isLevelInited && Level.Value < newPlayerLv)
                {
                    Debug.Log("login 1");
                    stPlayerLvlUp.isLevelUp = true;
                    stPlayerLvlUp.fromLevel = Level.Value;
                    stPlayerLvlUp.toLevel = (uint)attr.stValue.stLeveldata.iLevel;
                }
                else
                {
                    stPlayerLvlUp.isLevelUp = false;
                }

                // At or above the table's MaxLevel, experience is stored as 0.
                if (newPlayerLv >= ResDataSingleton<PlayerLevelDataManager>.Instance().MaxLevel)
                {
                    Exp.Value = 0;
                }
                else
                {
                    Exp.Value = (uint)attr.stValue.stLeveldata.iCurrentlvexp;
                }
                Level.Value = (uint)newPlayerLv;
             	if (isLevelInited && stPlayerLvlUp.isLevelUp)
                {
                    // In single-player PVE the form is pushed from WaitingPushForm after 3 seconds
                    // and after the fight info form shows its buttons; in other modes it is pushed
                    // at once.
                    if (CurrentLevelInfo.GameMode == (int)EnumGameMode.SinglePVE)
                    {
                        MonoSingleton<FormManager>.Instance().StartCoroutine(WaitingPushForm("PlayerLvUpForm", 3.0f));
                    }
                    else
                        MonoSingleton<FormManager>.Instance().PushForm("PlayerLvUpForm", true);

                    // For one SDK type, role data is sent to the Android activity as JSON after
                    // each level-up.
                    if(MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_UC_SDK)
                    {Debug.Log("login 2");
                        JsonData roledata = new JsonData();
                        roledata["roleId"] = StringUtility.UTF8BytesToString(ssProtocolUtility.OpenID);//角色 Id
                        roledata["roleName"] = Singleton<PlayerGameInfo>.Instance().Nickname;//角色名称
                        Debug.Log("login 3");
                        // A level of 0 is reported as 1 and a zone id of 0 as 1; missing server or
                        // gang names get fixed fallback strings.
                        if(Singleton<PlayerGameInfo>.Instance().Level.Value.ToString() == "0")roledata["roleLevel"] = "1";
                        else roledata["roleLevel"] = Singleton<PlayerGameInfo>.Instance().Level.Value.ToString();//角色的等级
                        Debug.Log("login 4");
                        if(MonoSingleton<SSNetwork>.Instance().SvrAreaId == 0)roledata["zoneId"] = 1;
                        else roledata["zoneId"] = (long)MonoSingleton<SSNetwork>.Instance().SvrAreaId;//游戏的服务器编号 Id
                        Debug.Log("login 5");
                        if( LoginState.Instance == null || LoginState.Instance.LoginPanelStart == null || LoginState.Instance.LoginPanelStart.SvrName == "")roledata["zoneName"] = "无服务";
                        else roledata["zoneName"] = LoginState.Instance.LoginPanelStart.SvrName;//游戏的服务器名称
                        Debug.Log("login 6");
                        roledata["balance"] = (long)Singleton<PlayerGameInfo>.Instance().Diamond.Value;//玩家游戏币余额
                        roledata["vip"] = (long)Singleton<PlayerGameInfo>.Instance().VipLv;//vip等级
                        Debug.Log("login 7");
                        if(GangInfo.MyGang != null && GangInfo.MyGang.GangName != "")roledata["partyName"] = GangInfo.MyGang.GangName;//帮派 如果没有，传“无帮派”
                        else roledata["partyName"] = "无帮派";
                        Debug.Log("login 8");
                        // roleCTime is filled with the current server second, and roleLevelMTime
                        // with a fixed string.
                        roledata["roleCTime"] = (System.Double)(HeartBeat.Instance.CurrentServerSec);//角色创建时间(单位为秒)
                        roledata["roleLevelMTime"] = "-1";//UPDATE_USER_LEVEL
                        Debug.Log("login 9");
                        // The current activity is read from UnityPlayer and passed as a raw
                        // object, together with the JSON string.
                        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        // 获取Activity中的playerActivityContext静态变量, Activity 中获取当前Context的方法
                        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                        string data = JsonMapper.ToJson(roledata);
                        MonoSingleton<SDKManager>.Instance().GetYiJieInstance().doSetData(jo.GetRawObject(), "enterServer", data);//玩家进入游戏时上传数据
                        Debug.Log("login 10");
                    }
                }
			}
			// Runs on the first level packet only, since the flag is set right after.
			if (!isLevelInited)
			{
				SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_Level);
			}
			isLevelInited = true;
			break;
		case ATTRDATATYPE.ATTR_FRIEND_INVITE:
		{
			mFriendInviteData = attr.stValue.stFriendinvitedata;
			break;
		}
		case ATTRDATATYPE.ATTR_PVP_MONEY:
		{
			// Store currencies are kept by PlayerStoreInfo, not in fields of this class.
			PlayerStoreInfo.UpdateStoreCurrencyData(ATTRDATATYPE.ATTR_PVP_MONEY, attr.stValue.iPvpmoneydata);
			break;
		}
		case ATTRDATATYPE.ATTR_ENDLESS_MONEY:
		{
			PlayerStoreInfo.UpdateStoreCurrencyData(ATTRDATATYPE.ATTR_ENDLESS_MONEY, attr.stValue.iEndlessmoneydata);
			break;
		}
		case ATTRDATATYPE.ATTR_DOTAPVP_MONEY:
		{
			PlayerStoreInfo.UpdateStoreCurrencyData(ATTRDATATYPE.ATTR_DOTAPVP_MONEY, attr.stValue.iDotapvpmoneydata);
			break;
		}
		case ATTRDATATYPE.ATTR_ANT_MONEY:
		{
			PlayerStoreInfo.UpdateStoreCurrencyData(ATTRDATATYPE.ATTR_ANT_MONEY, attr.stValue.iAntmoneydata);
			break;
		}
		case ATTRDATATYPE.ATTR_VIP:
			{
				VipExp = (uint)attr.stValue.stVip.iExp;
				int vipLevel = 0;
				// A special VIP counts only while its end time is later than the current server
				// time.
				if(attr.stValue.stVip.stSpeVipAttr != null && attr.stValue.stVip.stSpeVipAttr.dwEndTime > (int)HeartBeat.Instance.CurrentServerTime)
				{
					vipLevel = attr.stValue.stVip.stSpeVipAttr.wLevel;
					PlayerVipInfo.sprVip = attr.stValue.stVip.stSpeVipAttr;
				}
				// The VIP level becomes the higher of the level derived from VipExp and the
				// special VIP level: VipExp giving 3 with an active special level of 5 yields 5.
				PlayerVipInfo.CurrentVipLv = (ResDataSingleton<VipDataManager>.Instance().getVipLvByDiamond((int)VipExp) > vipLevel)?ResDataSingleton<VipDataManager>.Instance().getVipLvByDiamond((int)VipExp):vipLevel;
				ReflashVipUI(null);
				// Schedules ReflashVipUI for the special VIP end time.
				VipTimeReflash(attr.stValue.stVip.stSpeVipAttr.dwEndTime);
				break;
			}
		}
	}
	private IEnumerator WaitingPushForm(string formname ,float time)
    {
        yield return new WaitForSeconds(time);
        // Only PlayerLvUpForm waits for a fight info form; any other name is pushed right after
        // the delay.
        bool isNeedPop = false;
        if (formname == "PlayerLvUpForm")
        {
            FightInfo form = MonoSingleton<FormManager>.Instance().GetFormFromStack(FormType.FORM_TYPE_FIGHTINFO) as FightInfo;

            if (null != form)
            {
                // Polls once a frame until the fight info form shows its buttons, then waits 0.3
                // seconds more.
                while (form.bShowButton == false)
                {
                    yield return 1;
                }
                yield return new WaitForSeconds(0.3f);
                isNeedPop = true;
            }
        }
        // When a fight info form was found, the push happens only if one is still on the stack
        // after the waits; when none was found, the form is pushed directly.
        if (isNeedPop)
        {
            FightInfo form1 = MonoSingleton<FormManager>.Instance().GetFormFromStack(FormType.FORM_TYPE_FIGHTINFO) as FightInfo;
            if (null != form1)
            {
                MonoSingleton<FormManager>.Instance().PushForm(formname, true);
            }
        }
        else
            MonoSingleton<FormManager>.Instance().PushForm(formname, true);
    }
	//有特权，加免费时间
	void VipTimeReflash(long time)
	{
		TimeMsgHandle handle = new TimeMsgHandle();
		// The handle fires ReflashVipUI at the given time value, with no message payload.
		handle.time = (ulong)time;
		handle.msg = null;
		handle.delgt = ReflashVipUI;
		TimeHandle.Instance.PushTimeHandle(handle);
	}

	//更新聚宝盆
	void ReflashVipUI(object obj)
	{
		Transform parentTransform = MonoSingleton<FormManager>.Instance().UIRoot.transform;
		// Nothing happens when the UI root has no BuildingBar child.
		Transform buildBarTransform = parentTransform.FindChild("BuildingBar");
		if(null != buildBarTransform)
		{
			BuildingBar[] items = buildBarTransform.GetRecursive<BuildingBar>();
			for(int i = 0; i < items.Length; ++i) 
			{
				BuildingBar item = items[i];
				// Each bar's free time is read from the city config row at the current VIP level,
				// so that level must index astVipFreeTime.
				item.FreeTime = (int)SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
			}
		}
	}

    /// <summary>
    /// Off by default; the gain tip below is shown only when it is set.
    /// </summary>
    public static bool EnableResPopMsg = false;
    void CheckAttrPopMsg(ATTRDATATYPE attr, int oldValue, int newValue)
    {
        int delt = newValue - oldValue;
        // Only gains are reported: old 100 and new 150 give a tip for 50, while equal or lower
        // values return here.
        if (delt <= 0) return;
        string resName = "";
        switch (attr)
        {
            case ATTRDATATYPE.ATTR_MONEY:
                resName = "金币";
                break;
            case ATTRDATATYPE.ATTR_WOOD:
                resName = "木材";
                break;
            case ATTRDATATYPE.ATTR_IRON:
                resName = "铁矿";
                break;
            case ATTRDATATYPE.ATTR_CRYSTAL:
                resName = "水晶";
                break;
            case ATTRDATATYPE.ATTR_GRAIN:
                resName = "粮食";
                break;
            case ATTRDATATYPE.ATTR_WOOD_STORE:
                break;
            case ATTRDATATYPE.ATTR_IRON_STORE:
                break;
            case ATTRDATATYPE.ATTR_CRYSTAL_STORE:
                break;
        }
        // Types with no name set, such as the store variants, show nothing.
        if (string.IsNullOrEmpty(resName) == false)
        {
            // The template is looked up through MultiLangDataManager and filled with the resource
            // name and the gain.
            if(EnableResPopMsg) FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("恭喜你获得{0}{1}"), resName, delt), null);
        }
    }
    public void RequestGetAttrByKeyword(ATTRDATATYPE attrType)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_ATTR_BY_KEYWORD_REQ);
        CSGetAttrByKeywordReq req = msg.stBody.stCSGetAttrByKeywordReq;
        req.iAttrtype = (int)attrType;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, GetAttrByKeywordRsp, false);
    }

    void GetAttrByKeywordRsp(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.Success)
        {
            if (msg == null)
            {
                return;
            }
            CSGetAttrByKeywordRes res = msg.stBody.stCSGetAttrByKeywordRes;
            if (res.iResult == 0)
            {
                // The single attribute is applied without the broadcast that UpdatePlayerInfo
                // does.
                UpdateAttribute(res.stAttrdata);
            }
        }

    }
    public List<subscribeentry> AwardSubscribes
    {
        get
        {
            // A new list is built on each read; it is empty when stSubscribe is null.
            List<subscribeentry> awardEntries = new List<subscribeentry>();
            if (stSubscribe != null)
            {
                long curTime = (long)HeartBeat.Instance.CurrentServerSec;
                for (int i = 0; i < stSubscribe.iNum; ++i)
                {
                    subscribeentry entry = stSubscribe.astEntry[i];
                    // An entry can be claimed when it is active now, was not claimed on the same
                    // local day, and does not end on the same local day.
                    if (entry.llBeginTime <= curTime && entry.llEndTime >= curTime
                        && HeartBeat.Instance.isSameDayWithLocal((ulong)entry.llLastClaimTime) == false
                        && HeartBeat.Instance.isSameDayWithLocal((ulong)entry.llEndTime) == false
                        )
                    {
                        awardEntries.Add(entry);
                    }
                }
            }
            return awardEntries;
        }
    }

    public bool isSubscribeValid(int id)
    {
        bool result = false;
        for(int i = 0; i < stSubscribe.iNum; i++)
        {
            subscribeentry entry = stSubscribe.astEntry[i];
            // Only the first entry with this id is checked; it is valid while it is active and
            // does not end on the same local day.
            if (entry.iID == id)
            {
                long curTime = (long)HeartBeat.Instance.CurrentServerSec;
                if (entry.llBeginTime <= curTime && entry.llEndTime >= curTime && HeartBeat.Instance.isSameDayWithLocal((ulong)entry.llEndTime) == false)
                {
                    result = true;
                }
                break;
            }
        }
        return result;
    }

    public subscribeentry getSubscribeData(int id)
    {
        for(int i = 0; i < stSubscribe.iNum; i++)
        {
            subscribeentry entry = stSubscribe.astEntry[i];
            if(entry.iID == id)
            {
                return entry;
            }
        }
        // null when no entry has the id.
        return null;
    }

    public int getSubscribeLeftDays(int id)
    {
        // Returns 0 when no entry has the id or when the end day is not ahead.
        int days = 0;
        subscribeentry data = getSubscribeData(id);
        if(data != null)
        {
            long curTime = (long)HeartBeat.Instance.CurrentServerSec;
            // Both times are moved by 28800 seconds and floored to 86400-second days before the
            // difference is taken. A current time of 100000 and an end of 300000 floor to 86400
            // and 259200, giving 2 days.
            long endTime = data.llEndTime + 28800;
            long curTime2 = curTime + 28800;

            endTime = endTime - endTime % 86400;
            curTime2 = curTime2 - curTime2%86400;

            long millDelay = endTime - curTime2;
            if(millDelay > 0)
            {
                days = (int)(millDelay / (60 * 60 * 24));
            }

            // A claim on the same local day takes one day off, and only when at least one day is
            // left.
            if (HeartBeat.Instance.isSameDayWithLocal((ulong)data.llLastClaimTime) && days > 0)
            {
                days -= 1;
            }
        }
        return days;
    }

    public void DefaultNicknameNtf(CSMsgResult result, CSPKG msg)
    {
        if (result != CSMsgResult.Success || msg == null)
        {
            return;
        }

        CSNickNameNtf body = msg.stBody.stCSNickNameNtf;
        if (body == null)
        {
            return;
        }

        // The nickname arrives as UTF-8 bytes; each open form is refreshed only if its instance
        // exists.
        Nickname = StringUtility.UTF8BytesToString(body.szNickname);

        if (MainForm.Instance != null)
        {
            MainForm.Instance.RefreshPlayerNickname();
        }

		if (LordDetailForm.Instance != null)
		{
			LordDetailForm.Instance.RefreshPlayerNewNickname();
		}
    }


    public int GetUsedBuyTimesByPriv(int privType)
    {
        return PlayerVipInfo.GetVipPriUsedTimesByType(privType);
    }
    //商品购买剩余可购买次数
    public int GetLeftBuyEquipTimesByPriv(int privType)
    {
        int maxTimes = GetBuyTimesMaxByPriv(privType);
        int usedTimes = GetUsedBuyTimesByPriv(privType);
        int leftTimes = maxTimes - usedTimes;
        // Negative results are floored: a maximum of 5 with 7 used gives 0.
        return leftTimes > 0 ? leftTimes : 0;
    }
    //商品购买最大购买次数
    public int GetBuyTimesMaxByPriv(int privType)
    {
        VipDataManager vipManager = ResDataSingleton<VipDataManager>.Instance();
        int vipLevel = PlayerVipInfo.CurrentVipLv;
        // The maximum comes from the VIP table for the current VIP level and privilege type.
        return vipManager.getVipPrivilegeTimes(vipLevel, privType);
    }

    public void LoadOpenForUse(CSGetPlayerInfoRes rsp)
    {
        // The map is cleared first, so modes missing from the new response fall back to the
        // default in IsGameModeOpenForUse.
        mGameModeOpenForUse.Clear();
        for (int i = 0; i < rsp.wGamemodeCanUseNum; ++i)
        {
            CSGameModeCanUse data = rsp.astGamemodeCanUseList[i];
            // Any non-zero bCanUse counts as open.
            bool bOpen = data.bCanUse > 0;
            // Add throws on a repeated key, so each game mode must appear only once in a response.
            mGameModeOpenForUse.Add(data.wGameMode, new BoolCryptoWrapper(bOpen));
        }
    }

    public bool IsTowerOpenForUse(int resId)
    {        
        if (mTowerOpenForUse.ContainsKey(resId))
        {
            return mTowerOpenForUse[resId].Value;
        }
        return false;
    }
    public bool IsHeroOpenForUse(int resId)
    {
        if (mHeroOpenForUse.ContainsKey(resId))
        {
            return mHeroOpenForUse[resId].Value;
        }
        return false;
    }
    public bool IsGameModeOpenForUse(int gameMode)
    {
        if (mGameModeOpenForUse.ContainsKey(gameMode))
        {
            return mGameModeOpenForUse[gameMode].Value;
        }
        // Unknown game modes count as open, unlike unknown towers and heroes, which count as
        // closed.
        return true;
    }
    public int BuyEndlessCardUsedCountTotal
    {
        get
        {
			// Adds the non-VIP purchases counted here to the VIP privilege count kept by
			// PlayerVipInfo.
			return BuyEndlessCardUsedCountVip0 + (int)PlayerVipInfo.GetVipBuyUsedConsumablesCountByType(VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_ENDLESS); 
        }
    }

    public int BuyEndlessCardUsedCountVip0
    {
        get
        {
            return m_buyEndlessCardUsedCountVip0;
        }
        set
        {
            m_buyEndlessCardUsedCountVip0 = value;
        }
    }
	public int BuyEliteCardUsedCountForLevel(int LevelId)
	{
		return (int)(PlayerVipInfo.GetVipBuyEliteNumUseCardCount(LevelId)); 
	}

    public string Signature
    {
        set
        {
            signature = value;
        }
        get
        {
            return signature;
        }
    }
    byte bBanJoinRankType;
    uint[] BanJoinRankEndTimeList;
    public void SetBanRankType(byte type, uint[] timeList)
    {
        bBanJoinRankType = type;
        // timeList may have at most 8 entries, the array size set in the constructor.
        for (int i = 0; i < timeList.Length; i++)
        {
            BanJoinRankEndTimeList[i] = timeList[i];
        }
    }

    public bool IsRankListBan(int rankType, out uint time)
    {
        bool bBan = false;
        time = 0;
        // A ban applies when bit rankType of the type byte is set and its end time is still ahead:
        // type 5 (binary 101) can ban rank types 0 and 2.
        if (((bBanJoinRankType >> rankType) & 1) == 1)
        {
            if (BanJoinRankEndTimeList[rankType] > (uint)HeartBeat.Instance.CurrentServerSec )
            {
                bBan = true;
                time = BanJoinRankEndTimeList[rankType];
            }
        }
        return bBan;
    }
	void OnVipLvUpdate(int vipLv)
	{
		// Heart caps include a VIP bonus, so they are rebuilt for the current level.
		Heart.RefreshHearCountByLevel(Level.Value);
	}

    public bool IsCompletedFreeTutorial(uint tutorialId)
    {
        var data = ResDataSingleton<TutorialDataManager>.Instance().GetTutorialTriggerDataByTutorialId(tutorialId);
        // A tutorial with no trigger data counts as completed.
        if (data == null) return true;
        uint flagId = data.flagId;
        return IsCompletedFlagId(flagId);
    }
    
	public bool IsCompletedFlagId(uint flagId)
    {
        // Flag ids below 128, or from 1024 up, count as completed without a lookup.
        if (flagId < 128 || flagId >= 1024)
        {
            return true;
        }
        int i = 0;
        // Flag n maps to word (n-1)/32 and bit (n-1)%32: flag 130 uses word 4, bit 1, and flag 160
        // uses word 4, bit 31.
        if (flagId % 32 == 0)
        {
            i = (int)(flagId / 32) - 1;
        }
        else
        {
            i = Mathf.FloorToInt((float)flagId/32);
        }
        uint baseTutorialFlag = Singleton<PlayerGameInfo>.Instance().TutorialFlags[i];

		if(flagId % 32 == 0)
		{
			return (baseTutorialFlag & (1<<31)) != 0;
		}
		else return (baseTutorialFlag & (1 << (int)((flagId % 32) - 1))) != 0;
    }

	public void RequestLordInfo(byte[] openId)
	{
		// Nothing is sent while no login open id is set.
		if(string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID)) return;
		CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_OTHER_PLAYER_INFO_REQ);
		CSGetOtherPlayerInfoReq req = msg.stBody.stCSGetOtherPlayerInfoReq;
		req.szOpenid = openId;
		MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, OnRequestLordInfoRes, false);
	}
	public void OnRequestLordInfoRes(CSMsgResult result, CSPKG msg)
	{
		// Returns early if the message or its body is missing.
		if(msg == null) return;
		CSGetOtherPlayerInfoRes res = msg.stBody.stCSGetOtherPlayerInfoRes;
		if(res == null) return;
		// Copies the detail fields into a new OtherPlayerDetailInfo for the form.
		OtherPlayerDetailInfo info = new OtherPlayerDetailInfo();
		info.szName = res.stOtherPlayerDetailInfo.szName;
		info.szOpenid = res.stOtherPlayerDetailInfo.szOpenid;
		info.bLevel = res.stOtherPlayerDetailInfo.bLevel;
		info.bCityLevel = res.stOtherPlayerDetailInfo.bCityLevel;
		info.bVipLevel = res.stOtherPlayerDetailInfo.bVipLevel;
		info.szIconUrl = res.stOtherPlayerDetailInfo.szIconUrl;
		info.dwProsper = res.stOtherPlayerDetailInfo.dwProsper;
		info.stCombatLogData = res.stOtherPlayerDetailInfo.stCombatLogData;
		info.dwGangID = res.stOtherPlayerDetailInfo.dwGangID;
		// The form is pushed first and then given the copied details through
		// LordDetailForm.Instance.
		MonoSingleton<FormManager>.Instance().PushForm("LordDetailForm",true);
		LordDetailForm.Instance.SetPlayerDetail(info);
	}
}
