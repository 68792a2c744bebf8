/*
 * Holds game-wide settings: fixed package constants, defaults that the static constructor reads
 * from a bundled text resource, values derived from loaded resource data, and a shared CDN config.
 * The RefreshCdnCfg coroutine downloads a per-device CDN ini file and reloads the shared config
 * from it. It then chooses server URLs, falling back to DefaultServerUrl, and parses connection
 * limits into the network connect limiter and the platform author limiter. It reads CfgDirName,
 * VersionCode and DefaultServerUrl, which the static constructor fills in.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Game;
using UnityEngine;

public class GlobalConfig : Singleton<GlobalConfig>
{
    public static readonly PackageMode PkgMode = PackageMode.Normal;
    public static readonly string MinPackageURL = "http://dldir.example/game/DownloadPkg/Android";
    public static readonly int ReleaseConfigVersion = 1;
    public static readonly int PackedAreaCount = 9;

    //Default:
    public static string DefaultServerUrl = "";
	public static string CfgDirName = "test";
	public static bool ExpEnv = false;
	public static string VersionName = "1.0.1";
	public static int VersionCode = 0;
	public static int BuildVersion = 0;
    //End
	
	public static string ImgCdnRootUrl = "http://cdn.example";
	public static string CdnRootUrl = "http://dldir.example/game";
	
	
    private BoolCryptoWrapper mOpenSuperMan = new BoolCryptoWrapper(false);
    public bool OpenSuperMan
    {
        get
        {
            return mOpenSuperMan.Value;
        }
        set
        {
            mOpenSuperMan.Value = value;
        }
    }
    public bool NoTowerSkill = false;

    public RESINFO.ResGlobalConfig ResData
    {
        get { return ResDataSingleton<GlobalDataManager>.Instance().ResData; }
    }

    public int OpenAreaCount
    {
        get { return (int)ResData.dwOpenAreaCount; }
    }

    private static readonly CdnGlobalConfig mCdnCfg = new CdnGlobalConfig();
    public static CdnGlobalConfig CdnCfg { get { return mCdnCfg; } }

    public float EquipPowerDisplayFactor
    {
        get
        {
            // When ResData is not null, the stored integer is a percentage, so 250 yields 2.5;
            // otherwise the fixed 2.5 is returned.
            if (ResData != null)
            {
                return ResData.wEquipPowerDisplayFactor / 100f;
            }
            else
            {
                return 2.5f;
            }
        }
    }

    /// <summary>
    /// Always reports false, whatever has been loaded.
    /// </summary>
    public bool IsConfigUpToDate { get { return false; } }

	public float GeneralTimeOutTime=5.0f;
	public bool EnableBeginerGuide = true;
    public int DiamondIslandShowTime = 1800;

    static GlobalConfig()
    {
        // 读取默认设置
        TextAsset textAsset = Resources.Load("LocalConfig/GlobalConfig") as TextAsset;

        ByteReader byteReader = new ByteReader(textAsset);
        Dictionary<string, string> dict = byteReader.ReadDictionary();

        // If the key is missing, TryGetValue writes null here, and RefreshCdnCfg checks for that
        // null before using the fallback; VersionName below behaves the same way.
        dict.TryGetValue("DefaultServerUrl", out DefaultServerUrl);
        string cfgDirName;
        // A temporary variable is used so that a missing key keeps the "test" default rather than
        // writing null.
        if (dict.TryGetValue("CfgDirName", out cfgDirName)) CfgDirName = cfgDirName;
        // Compared after ToLower, so "EXP" also enables ExpEnv.
        GlobalConfig.ExpEnv = (GlobalConfig.CfgDirName.ToLower() == "exp");
        dict.TryGetValue("VersionName", out VersionName);
        string strVC = "0";
        // A missing key sets strVC to null, and int.TryParse then fails and leaves VersionCode at
        // 0.
        dict.TryGetValue("VersionCode", out strVC);
        int.TryParse(strVC, out VersionCode);
        string strBV = string.Empty;
        // BuildVersion is only overwritten when the key exists, but an unparsable value still sets
        // it to 0.
        if (dict.TryGetValue("BuildVersion", out strBV))
        {
            int.TryParse(strBV, out BuildVersion);
        }
    }

    public static System.Collections.IEnumerator RefreshCdnCfg(bool confirmRetry = false)
    {
        bool cdnDataUpdated = false;
        for (int retryTime = 0; !cdnDataUpdated; )
        {
            // The tick count makes each request URL differ, so a cached copy of the ini is not
            // served.
            string cfgUrl = string.Format("{0}/config/{1}/{2}_CdnGlobalConfig.ini?x={3}", CdnRootUrl, CfgDirName, WgPlatform.CurrentDeviceType, System.DateTime.Now.Ticks);
            WWW www = new WWW(cfgUrl);
            yield return www;
            if (www.error == null && null != www.bytes)
            {
                mCdnCfg.Reload(www.bytes);
                cdnDataUpdated = true;
                break;
            }

            // After three failed attempts, confirmRetry reports the error and resets the counter,
            // so retries continue in rounds of three until one succeeds. Otherwise the loop gives
            // up, cdnDataUpdated stays false, and nothing below runs.
            if (++retryTime >= 3)
            {
                if (confirmRetry)
                {
                    WgPlatform.Instance.ReportEvent(
                        WgPlatform.BeaconEvent.Exception,
                        false,
                        "Type", "RefreshCdnCfgError",
                        "Value", www.error ?? string.Empty);
                    retryTime = 0;
                }
                else
                {
                    break;
                }
            }
        }

        if (cdnDataUpdated)
        {
            string curAppSvrUrl = null;
            string curAppWxSvrUrl = null;
            // Only an Android build whose VersionCode equals AppCheckVersionCode gets the AppCheck
            // URLs; all others get the regular ones.
            if (WgPlatform.CurrentDeviceType == WgPlatform.DeviceType.Android && mCdnCfg.AppCheckVersionCode == VersionCode)
            {
                curAppSvrUrl = mCdnCfg.AppCheckQQSvrUrl;
                curAppWxSvrUrl = mCdnCfg.AppCheckWxSvrUrl;
            }
            else
            {
                curAppSvrUrl = mCdnCfg.QQSvrUrl;
                curAppWxSvrUrl = mCdnCfg.WxSvrUrl;
            }
            // Only empty URLs are replaced. With DefaultServerUrl "a,b", an empty QQ URL becomes
            // "a" and an empty Wx URL becomes "b". A value without a comma can only fill the
            // first.
            if (DefaultServerUrl != null && (string.IsNullOrEmpty(curAppSvrUrl) || string.IsNullOrEmpty(curAppWxSvrUrl)))
            {
				string[] defaultSvrs = DefaultServerUrl.Split(new char[]{','});
				if (defaultSvrs.Length >= 1 && string.IsNullOrEmpty(curAppSvrUrl))
				{
					curAppSvrUrl = defaultSvrs[0];
				}
                if (defaultSvrs.Length >= 2 && string.IsNullOrEmpty(curAppWxSvrUrl))
                {
                    curAppWxSvrUrl = defaultSvrs[1];
                }
            }
            WordSvrManager.Instance.SetSvrConfig(curAppSvrUrl, curAppWxSvrUrl);

            List<OperationLimitParam> connectLimitParams = new List<OperationLimitParam>();
            if (!string.IsNullOrEmpty(mCdnCfg.ConnectionLimit))
            {
                // "3,1.5;5,10" splits into four tokens, read as the pairs (3, 1.5) and (5, 10). An
                // odd trailing token is dropped by Length / 2, and the first unparsable pair ends
                // parsing while earlier pairs are kept.
                string[] limitInfo = mCdnCfg.ConnectionLimit.Split(new char[] { ',', ';' });
                for (int i = 0; i < limitInfo.Length / 2; ++i)
                {
                    string count = limitInfo[i * 2];
                    string waitTime = limitInfo[i * 2 + 1];
                    int parsedCount = 0;
                    float parsedTime = 0;
                    if (int.TryParse(count, out parsedCount) && float.TryParse(waitTime, out parsedTime))
                    {
                        connectLimitParams.Add(new OperationLimitParam() { Count = parsedCount, WaitTime = parsedTime });
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // An empty or missing ConnectionLimit results in an empty array, and the same array
            // instance goes to both limiters.
            OperationLimitParam[] connLimitPamras = connectLimitParams.ToArray();
            MonoSingleton<SSNetwork>.Instance().ConnectLimiter.SetParams(connLimitPamras);
            WgPlatform.Instance.AuthorLimiter.SetParams(connLimitPamras);
        }
    }

    /// <summary>
    /// Always true.
    /// </summary>
    public static bool IsSnapShotAvailable { get { return true; } }
}
