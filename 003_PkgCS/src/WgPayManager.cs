/*
 * Holds payment state for the game and turns the native payment layer's string notifications into
 * one-shot C# callbacks. A lazily created, persistent singleton holds the pay zone ID. Each launch
 * and load method checks that ID first; when it is zero, the method reports a custom beacon event
 * and returns. The notification handlers parse a comma-separated list or a JSON text. After a
 * successful payment they refresh the diamond attribute, then invoke and clear the stored finish
 * or offer-load callback. MpInfo and PresentInfo carry the parsed offer data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Logical.Online;
using UnityEngine;

public class WgPayManager : MonoBehaviour
{
	#region Sigle

	private static WgPayManager sInstance;

	/// <summary>
	/// Created on first access as a component on a new GameObject that survives scene loads, so
	/// every caller shares one instance and one pay zone ID.
	/// </summary>
	public static WgPayManager Instance
	{
		get
		{
			if (sInstance == null)
			{
				GameObject go = new GameObject("WgPayManager");
				DontDestroyOnLoad(go);
				sInstance = go.AddComponent<WgPayManager>();
			}
			return WgPayManager.sInstance;
		}
	}

	void Awake() 
	{
		
	}

	void OnDestroy()
	{
		
	}

	#endregion

    const string PayEnvStr = "test";

    const string PackageName = "com/tencent/tmgp/vdefense/pay/PayHelper";

    private bool mIsIapInitialized = false;

    private IntPtr mPayMgrPtr;

    /// <summary>
    /// One-shot callback: each handler that calls it sets it back to null, so a repeated native
    /// notification reports nothing.
    /// </summary>
    private Action<bool> mPayFinishCallBack;

    /// <summary>
    /// Receives a result string together with the parsed MpInfo, or null when loading fails; it is
    /// cleared after each call.
    /// </summary>
    private Action<string, MpInfo> mLoadMpCallback;

    /// <summary>
    /// Zero means no zone has been set; while it stays zero, every pay and load entry point stops
    /// and reports the error.
    /// </summary>
    private UInt32 m_PayZoneID = 0; 
	
	public uint PayZoneID
    {
        set { m_PayZoneID = value; }
        get { return m_PayZoneID; }
    }

	/// <summary>
	/// Only resets the IAP-initialized flag; the pay zone ID and any pending callbacks are kept.
	/// </summary>
	public void Logout()
	{
		this.mIsIapInitialized = false;
		return;
	}

    /// <summary>
    /// 官方QQ/微信支付，从Unity端直接调用
    /// </summary>
    /// <param name="payValue"></param>
    /// <param name="callback"></param>
    public void LaunchAndroidPay(int payValue, bool canChange, Action<bool> callback = null)
    {
        if (m_PayZoneID == 0)
        {
            NotifyPayZoneIDError();
            return;
        }
    }

    /// <summary>
    /// 加载b10月卡
    /// </summary>
    /// <param name="loadCallback"></param>
    public void LoadMP(Action<string, MpInfo> loadCallback = null)
    {
        if (m_PayZoneID == 0)
        {
            NotifyPayZoneIDError();
            return;
        }
    }

    /// <summary>
    /// 官方QQ/微信清单开通，从Unity端直接调用
    /// </summary>
    /// <param name="serviceCode"></param>
    /// <param name="serviceName"></param>
    /// <param name="serviceType"></param>
    /// <param name="callback"></param>
    /// <param name="remark"></param>
    public void LaunchOpenServiceView(string serviceCode, string serviceName, string productId, OpenService_Type serviceType, Action<bool> callback = null, string remark = "android")
    {
        if (m_PayZoneID == 0)
        {
            NotifyPayZoneIDError();
            return;
        }
    }

    /// <summary>
    /// 道岔购买，调用这个函数的时候传入的代表购买数量的buycount参数应填0。用户充值的游戏内货币对应的数量可直接通过Player.Instance().Attr.Diamond进行拿取
    /// </summary>
    /// <param name="productId"></param>
    /// <param name="productCount"></param>
    /// <param name="callback"></param>
    public void BuyProduct(string productId, uint productCount,bool isSubscribe = false, Action<bool> callback = null)
    {
        if (m_PayZoneID == 0)
        {
            NotifyPayZoneIDError();
            return;
        }
    }

    /// <summary>
    /// 原生通知登录
    /// </summary>
    protected void PayGameNeedLoginNtf()
    {
        // A login-needed notice ends any pending payment as a failure.
        if (null != mPayFinishCallBack)
        {
            mPayFinishCallBack(false);
            mPayFinishCallBack = null;
        }
    }

    /// <summary>
    /// 调用IAP PayGame支付函数的回调
    /// </summary>
    /// <param name="resultStr">回调结果参数，使用逗号分隔，第一个参数为desc，第二个为resultCoder，第三个为resultMsg</param>
	protected void PayGameServiceCallBack(string resultStr)
    {
        // Success needs exactly three comma-separated fields whose first field parses as 0. For
        // example, "0,a,b" succeeds, while "0,a", "1,a,b" or a message containing an extra comma
        // fails.
        string[] resultArray = resultStr.Split(',');

        int resultCode = -1;

        if (3 == resultArray.Length && Int32.TryParse(resultArray[0], out resultCode) && 0 == resultCode)
        {
            //调用IAP.PayGame后重新请求玩家的游戏里数据
            Singleton<PlayerGameInfo>.Instance().RequestGetAttrByKeyword(PkgCS.ATTRDATATYPE.ATTR_DIAMOND);

            if (null != mPayFinishCallBack)
            {
                mPayFinishCallBack(true);
                mPayFinishCallBack = null;
            }
        }
        else
        {
            if (null != mPayFinishCallBack)
            {
                mPayFinishCallBack(false);
                mPayFinishCallBack = null;
            }
        }
    }

    void RefreshToken()
    {
		Singleton<OnlineModule>.Instance().RefreshToken(false);
    }

    void NotifyPayZoneIDError()
    {
        // Sent as a failed custom event carrying the server area ID and the current zone ID, for
        // example "AreaID:3 PayZoneID:0".
        WgPlatform.Instance.ReportEvent(WgPlatform.BeaconEvent.CustomEvent, false,
                                                "Type", "PayZoneIDInvalid", "Value", "AreaID:" + ssProtocolUtility.SvrAreaId + " PayZoneID:" + PayZoneID);
    }

	void GetMpInfoFailNtf(string resultStr)
	{
		if (null != mLoadMpCallback)
		{
			// On failure the native result text is passed through unchanged, with no offer data.
			mLoadMpCallback(resultStr, null);
			mLoadMpCallback = null;
		}
	}

	void GetMpInfoSuccessNtf(string resultStr)
	{

		Hashtable jsonObj = NGUIJson.jsonDecode(resultStr) as Hashtable;
		// A nonzero ret reports "-3" with null, while every successful path reports "0".
		int resultCode = Convert.ToInt32(jsonObj["ret"]);

		if (resultCode != 0)
		{
			if (null != mLoadMpCallback)
			{
				mLoadMpCallback("-3", null);
				mLoadMpCallback = null;
			}
			return;
		}
		// Rate is the exchange ratio read from the JSON; it replaces the default of 10 and divides
		// every BuyCount below.
		MpInfo tempMpInfo = new MpInfo();
		tempMpInfo.Rate = Convert.ToInt32(jsonObj["rate"]);
		tempMpInfo.FirstSavePresentCount = Convert.ToInt32(jsonObj["firstsave_present_count"]);
		tempMpInfo.PresentList = new List<PresentInfo>();

		Hashtable mpInfo = (Hashtable)jsonObj["mp_info"];

		// An empty mp_info still counts as success. The callback gets an MpInfo with the rate and
		// first-save count set but no present entries.
		if (mpInfo.Count == 0)
		{
			if (null != mLoadMpCallback)
			{
				mLoadMpCallback("0", tempMpInfo);
				mLoadMpCallback = null;
			}
			return;
		}

		ArrayList dataArray = (ArrayList)mpInfo["utp_mpinfo"];
		foreach (Hashtable item in dataArray)
		{
			PresentInfo tempPresentInfo = new PresentInfo();
			tempPresentInfo.BuyCount = Convert.ToInt32(item["num"]);
			tempPresentInfo.PresentCount = Convert.ToInt32(item["send_num"]);
			// Integer division: with Rate 10, a BuyCount of 105 gives a Price of 10.
			tempPresentInfo.Price = tempPresentInfo.BuyCount / tempMpInfo.Rate;
			// With send_type 1 the rate is taken as sent. Otherwise it is computed as a whole
			// percentage, so 15 presents on 100 bought gives 15.
			if (Convert.ToInt32(item["send_type"]) == 1)
			{
				tempPresentInfo.PresentRate = Convert.ToInt32(item["send_rate"]);
			}
			else
			{
				tempPresentInfo.PresentRate = tempPresentInfo.PresentCount * 100 / tempPresentInfo.BuyCount;
			}

			// IsLimit is true only when send_ext equals that exact text; a missing value converts
			// to an empty string and counts as unlimited.
			string isLimitStr = Convert.ToString(item["send_ext"]);
			if (isLimitStr.Equals("限一次"))
			{
				tempPresentInfo.IsLimit = true;
			}
			else
			{
				tempPresentInfo.IsLimit = false;
			}
			tempMpInfo.PresentList.Add(tempPresentInfo);

			// The list is re-sorted after each insert: limited entries come first, then ascending
			// BuyCount within each group. For example, 100 open, 50 limited and 30 open end up as
			// 50 limited, then 30, then 100.
			tempMpInfo.PresentList.Sort((PresentInfo m1, PresentInfo m2) =>
				{
					if ((m1.IsLimit && m2.IsLimit) || (!m1.IsLimit && !m2.IsLimit))
					{
						if (m1.BuyCount < m2.BuyCount)
						{
							return -1;
						}
						else if (m1.BuyCount > m2.BuyCount)
						{
							return 1;
						}
						else
						{
							return 0;
						}
					}
					else if (m1.IsLimit)
					{
						return -1;
					}
					else
					{
						return 1;
					}
				}
			);
		}

		if (null != mLoadMpCallback)
		{
			mLoadMpCallback("0", tempMpInfo);
			mLoadMpCallback = null;
		}
	}
}

/// <summary>
/// One offer tier; GetMpInfoSuccessNtf derives Price and PresentRate from BuyCount and the JSON
/// rate fields.
/// </summary>
public class PresentInfo
{
    //购买数目
    public int BuyCount;
    //价格
    public int Price;
    //赠送数目
    public int PresentCount;
    //是否是限一次
    public bool IsLimit;
    //赠送比率
    public int PresentRate;
    //礼包列表
    public List<PresentItem> ItemList;
}

/// <summary>
/// Offer data passed to the load callback; Rate stays 10 until the JSON value replaces it.
/// </summary>
public class MpInfo
{
    //首次购买礼包
    public PresentInfo FirstSave;
    //首冲赠送比例
    public int FirstSavePresentCount = 0;
    //兑换比例
    public int Rate = 10;
    //礼包列表
    public List<PresentInfo> PresentList = new List<PresentInfo>();
}
