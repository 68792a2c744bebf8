/*
 * Chooses game-world servers for two account kinds, QQ and WX, by pinging candidate addresses and
 * taking the head of the delay-sorted list. WordSvrManager is a singleton that holds the received
 * world list, the current world index (persisted in PlayerPrefs) and an optional hard-coded forced
 * config. RandomSelectIP rebuilds the list of display names and creates a WordSvr for the chosen
 * world. WordSvr groups that world's addresses by network-type slot, picks one random address per
 * slot, and gives them to one SvrPingTask per account kind. Repeated Update calls poll the pending
 * pings until each task times out.
 */
using System;
using System.Collections.Generic; //Dictionary、 List、List、
using System.IO; // File、FileStream 等
using UnityEngine;

/// <summary>
/// Holds the UrlPort probes started for one account kind, and passes svrType to each probe's
/// CheckPing. Every AddTask resets PingStartTime, so both the five-second timeout and the
/// one-second wait in fastSvr count from the last address added.
/// </summary>
public class SvrPingTask
{
    public List<UrlPort> UrlPortList = new List<UrlPort>();
    private float PingStartTime = 0;
    private bool bTimeOut = false;
    public byte svrType;

    /// <summary>
    /// 选取最快服务器， 产生一次小小的开销： 排序
    /// </summary>
    public UrlPort fastSvr
    {
        get
        {
            // After a timeout the list is no longer re-sorted, so its order stays as the last sort
            // left it. The head is returned only when its pingDelay is positive and more than one
            // second has passed since the last AddTask. For example, with a probe added at 10.0s,
            // nothing is returned before 11.0s.
            if (!bTimeOut)
                UrlPortList.Sort(new SortPing());

            //毫秒之内不能连 
            if (UrlPortList.Count > 0 && UrlPortList[0].pingDelay >0 && Time.realtimeSinceStartup - PingStartTime>1f)
                return UrlPortList[0];
            else
                return null;
        }
    }

    public SvrPingTask(byte _svrType)
    {
        svrType = _svrType;
    }

    public bool TimeOut
    {
        get
        {
            return bTimeOut;
        }
    }

    /// <summary>
    /// Each probe's own Clear runs before the list is emptied. The flag and the clock are reset so
    /// a new round of AddTask calls starts fresh.
    /// </summary>
    public void Clear()
    {
        int Count = UrlPortList.Count;
        for (int i = 0; i < Count; i++)
            UrlPortList[i].Clear();

        UrlPortList.Clear();

        bTimeOut  = false;
        PingStartTime = 0;
    }

    /// <summary>
    /// The ping starts as soon as the address is added.
    /// </summary>
    public void AddTask(IPAddrInfo ipAddr )
    {
        PingStartTime = Time.realtimeSinceStartup;
        bTimeOut = false;

        UrlPort urlPort = new UrlPort( ipAddr );
        urlPort.StartPing();

        UrlPortList.Add(urlPort);
    }

    /// <summary>
    /// Once bTimeOut is set this returns at once, so StopPing runs a single time and the probes
    /// stay stopped until Clear or AddTask resets the flag.
    /// </summary>
    public void CheckPingResult()
    {
        if (bTimeOut) return;

        int Count = UrlPortList.Count;
        // With an empty list nothing happens and bTimeOut stays false.
        if (Count>0)
        {
		    // Polling continues while less than five seconds have passed since the last AddTask.
		    // With a start at 2.0s, checks run until 7.0s, and the first call at or after 7.0s
		    // marks the timeout.
		    if( Time.realtimeSinceStartup - PingStartTime<5 )
		    {
			    for ( int i=0; i<Count; i++)
                    UrlPortList[i].CheckPing(svrType);
		    }
		    else
            { //超时上层会进行重新ping
                bTimeOut = true;
            }

            //stop task
            if( bTimeOut )
            {
                for (int i = 0; i < Count; i++)
                    UrlPortList[i].StopPing();
            }
        }
    }
}

/// <summary>
/// Holds one world's addresses and the ping tasks for them. The tasks are built with svrType 0 for
/// QQ and 1 for WX.
/// </summary>
public class  WordSvr
{   
    public class IPConfig
    {
        public List<IPAddrInfo> ipList = new List<IPAddrInfo>();

        public void Clear()
        {
            ipList.Clear();
        }
    }

    public string wordName;

    public SvrPingTask QQSvrPingTask = new SvrPingTask(0);
    public SvrPingTask WXSvrPingTask = new SvrPingTask(1);

    public UrlPort fastQQSvr
    {
        get
        {
            return QQSvrPingTask.fastSvr;
        }
    }

    public UrlPort fastWXSvr
    {
        get
        {
            return WXSvrPingTask.fastSvr;
        }
    }

    /// <summary>
    /// The keys are the position j of each network-type array in the received data, as filled by
    /// SelectIPList, and not a value read from that data.
    /// </summary>
    public Dictionary<byte, IPConfig> QQIPList = new Dictionary<byte, IPConfig>();
    public Dictionary<byte, IPConfig> WXIPList = new Dictionary<byte, IPConfig>();

    /// <summary>
    /// Only the ping tasks are reset, and the address dictionaries keep their contents.
    /// </summary>
    public void Clear()
    {
        QQSvrPingTask.Clear();
        WXSvrPingTask.Clear();
    }

    /// <summary>
    /// The dictionaries are appended to and never cleared, which is why RandomSelectIP builds a new
    /// WordSvr for each world. After filling them, one ping round starts for each kind.
    /// </summary>
    public void SetWordSvr( WorldIPListInfo worldInfo)
    {
        for (int i = 0; i < worldInfo.bIDTypeNum; ++i)
        {
            WorldIDTypeIPListInfo IPList = worldInfo.astWorldIDTypeIPListInfo[i];
            // The entry's own bIDType decides which dictionary AddSvr fills.
            SelectIPList(IPList, IPList.bIDType);
        }

        RandomSelectSvr(PLAYERIDTYPE.PIDT_QQ);
        RandomSelectSvr(PLAYERIDTYPE.PIDT_WEIXIN);
    }

	private void AddSvr(IPAddrInfo ipAddr, byte type, byte netType)
    {
        // ID type 1 goes to the WX dictionary and type 2 to the QQ dictionary. Any other value is
        // dropped.
        if( type == 1 )
        {
            if ( !WXIPList.ContainsKey(netType) )
                WXIPList[netType] = new IPConfig();

            WXIPList[netType].ipList.Add(ipAddr);
        }
		else
        if( type == 2 )
        {
		    if ( !QQIPList.ContainsKey(netType) )
		    	QQIPList[netType] = new IPConfig (); 
		
		    QQIPList[netType].ipList.Add(ipAddr);
        }
	}
	
	private void SelectIPList( WorldIDTypeIPListInfo iplist, byte type)
    {
		// Only the first bNetworkTypeNum arrays and the first bNum addresses of each are read.
		for(int j = 0; j < iplist.bNetworkTypeNum; ++j)
		{
			IPAddrArray netType = iplist.astNetworkIPArray[j];
			for (int k = 0; k < netType.bNum;k++)
				AddSvr (netType.astAddrInfo[k], type, ( byte ) j);
		}
	}

    /// <summary>
    /// The task is cleared before new probes are added. A slot only exists once an address has been
    /// added to it, so Range never sees an empty list. The int overload of Range excludes its upper
    /// bound, so three addresses give index 0, 1 or 2, each with equal chance.
    /// </summary>
    public void RandomSelectSvr( PLAYERIDTYPE type )
    {
        Dictionary<byte, IPConfig> dict = null;
        SvrPingTask task = null;
        if( type==PLAYERIDTYPE.PIDT_WEIXIN )
        {
            dict = WXIPList;
            task = WXSvrPingTask;
        }
        else
        if( type==PLAYERIDTYPE.PIDT_QQ )
        {
            dict = QQIPList;
            task = QQSvrPingTask;
        }

        task.Clear();

        if(dict.Count > 0)
        {
            foreach (var item in dict.Values)
            {
                int select = UnityEngine.Random.Range(0, item.ipList.Count);
                IPAddrInfo ipAddr = item.ipList[select];
                task.AddTask(ipAddr);
            }
        }
    }

    public void RePing(PLAYERIDTYPE type)
    {
        // Any type other than WX re-pings the QQ set. A re-ping replaces every probe of that kind
        // with a fresh random pick.
        if( type == PLAYERIDTYPE.PIDT_WEIXIN )
        {
            RandomSelectSvr(PLAYERIDTYPE.PIDT_WEIXIN);
            return;
        }
        
        RandomSelectSvr(PLAYERIDTYPE.PIDT_QQ);
    }

    /// <summary>
    /// WX is polled before QQ. Each call does nothing once its task has timed out.
    /// </summary>
    public void Update()
    {
        //Check ping 
        WXSvrPingTask.CheckPingResult();
        QQSvrPingTask.CheckPingResult();
    }

}

/// <summary>
/// Created on first access through Instance. The constructor reads the stored world index and calls
/// RandomSelectIP, which builds nothing until SetAndReSelectSvrIPList supplies a world list.
/// </summary>
public class WordSvrManager{
    public const float TimeOut = 5f;

    private const string saveWordSetIndex = "CurWordSetIndex";

    private const string relativePath = "/Config";

    //key(<=15)value.svr动态下发过来的ip map key(<=15)value.svr
    private const string LocalSvrIPList = "LocalConfig/SvrIPList";

    //存放在Resources目录
    private const string SvrIPList = "SvrIPList.bytes";

    //动态域名svr地址
    private const string LocalDomainSvrIPListName = "LocalConfig/DomainSvrIPList";

    //存放在Resources目录中
    private const string domainSvrIPListName = "DomainSvrIPList.bytes";

    /// <summary>
    /// 缓存下来的svr list , 选择更加合适的svr 
    /// </summary>
    private WordSvr SelectedWordSvr;
    /// <summary>
    /// Stays null until SetAndReSelectSvrIPList. Version, CurWordSvr and RandomSelectIP check it
    /// before use.
    /// </summary>
    private IPListInfo stIPListInfo;
   
    /// <summary>
    /// 内置svr列表
    /// </summary>
    private UrlPort qqUrlPort;
    private UrlPort wxUrlPort;
    

    /// <summary>
    /// 硬编码配置
    /// </summary>
    private ServerConfig forceAssignedSvrCfg;
    /// <summary>
    /// 硬编码配置端口,构造配置时构造的端口,里面有缓存，所以需要单独
    /// </summary>
    private UrlPort forceQQSvr;
    private UrlPort forceWxSvr;
    private UrlPort forceGuestSvr;
    private static WordSvrManager _Instance;

    /// <summary>
    /// ReadForcePointedSvr parses these host:port strings. ReadDefaultSvrCfg can overwrite the
    /// three address strings before that parse.
    /// </summary>
    private static string DefaultCfgName = "203.0.113.10";
    private static string DefaultQQSvrCfg = "203.0.113.20:8811";
    private static string DefaultWxSvrCfg = "203.0.113.20:8811";
    private static string DefaultGuestSvrCfg = "203.0.113.20:8822";

    /// <summary>
    /// Replaces the name list with a single entry for a forced config whose name is empty. The QQ
    /// and WX ports are rebuilt here, but not the guest port. A null or empty string gives an empty
    /// host and port 0. A string without a colon keeps the host and gives port 0. A non-numeric
    /// port makes int.Parse throw. UseForceAssignedSvrCfg is left as it was.
    /// </summary>
    public void SetSvrConfig(string qqSvr,string wxSvr)
    {
        _IPList.Clear();
        forceAssignedSvrCfg = new ServerConfig();
        forceAssignedSvrCfg.ConfigName = string.Empty;
        forceAssignedSvrCfg.FallBackID = -1;

        // For example, "host:8811" splits into "host" and "8811", which gives port 8811.
        string[] results = !string.IsNullOrEmpty(qqSvr) ? qqSvr.Split(':') : new string[0];
        forceAssignedSvrCfg.QSURL = results.Length > 0 ? results[0] : string.Empty;
        forceAssignedSvrCfg.QSPort = results.Length > 1 ? int.Parse(results[1]) : 0;
        //创建硬编码的发送端口
        forceQQSvr = new UrlPort(forceAssignedSvrCfg.ConfigName, forceAssignedSvrCfg.QSURL, forceAssignedSvrCfg.QSPort);

        results = !string.IsNullOrEmpty(wxSvr) ? wxSvr.Split(':') : new string[0];
        forceAssignedSvrCfg.WXSURL = results.Length > 0 ? results[0] : string.Empty;
        forceAssignedSvrCfg.WXSPort = results.Length > 1 ? int.Parse(results[1]) : 0;
        //创建硬编码的发送端口
        forceWxSvr = new UrlPort(forceAssignedSvrCfg.ConfigName, forceAssignedSvrCfg.WXSURL, forceAssignedSvrCfg.WXSPort);
       
        //创建硬编码的世界地址列表
        _IPList.Add(forceAssignedSvrCfg.ConfigName);
    }

    //dns超时统计
    private int tryQQDNSSvrTime = 3;
    private int tryWXDNSSvrTime = 3;
    /// <summary>
    /// The QQ counter starts at 3 and stays between 0 and 4. Setting true adds one, capped at 4.
    /// Setting false removes one, and a step that would go below zero re-pings QQ instead. Starting
    /// from 3, four false sets give 2, 1, 0, and then a re-ping with the counter held at 0. Every
    /// later false set re-pings again. The getter is true while the counter is above zero.
    /// </summary>
    public bool bUsingQQDNSSvr
    {
        set
        {
            if (value)
            {
                tryQQDNSSvrTime++;
                if (tryQQDNSSvrTime > 4)
                    tryQQDNSSvrTime = 4;
            }
            else
            {
                tryQQDNSSvrTime--;
                if (tryQQDNSSvrTime < 0)
                {
                    tryQQDNSSvrTime = 0;
                    if(SelectedWordSvr!=null)
                        SelectedWordSvr.RePing(PLAYERIDTYPE.PIDT_QQ);
                }
            }
        }
        get { return tryQQDNSSvrTime > 0; }
    }

    /// <summary>
    /// Works like bUsingQQDNSSvr, but uses the WX counter and the WX re-ping.
    /// </summary>
    public bool bUsingWXDNSSvr
    {
        set
        {
            if (value)
            {
                tryWXDNSSvrTime++;
                if (tryWXDNSSvrTime > 4)
                    tryWXDNSSvrTime = 4;
            }
            else
            {
                tryWXDNSSvrTime--;
                if (tryWXDNSSvrTime < 0)
                {
                    tryWXDNSSvrTime = 0;
                    if(SelectedWordSvr!=null)

                        SelectedWordSvr.RePing(PLAYERIDTYPE.PIDT_WEIXIN);
                }
            }
        }
        get { return tryWXDNSSvrTime > 0; }
    }


    /// <summary>
    /// Created on first access, with no locking.
    /// </summary>
    public static WordSvrManager Instance
    {
        get
        {
            if(_Instance == null)
            {
                _Instance = new WordSvrManager();
            }
            return _Instance;
        }
    }

    /// <summary>
    /// Returns zero until a world list has been set.
    /// </summary>
    public UInt32 Version
    {
        get
        {
            if(stIPListInfo!=null)
            {
                return stIPListInfo.dwVersion;
            }
            return 0;
        }
    }

    /// <summary>
    /// At this point stIPListInfo is still null, so RandomSelectIP only confirms there is nothing
    /// to build.
    /// </summary>
    private WordSvrManager() {
        _CurWordSetIndex = PlayerPrefs.GetInt(saveWordSetIndex, 0);

        RandomSelectIP(false);
    }
    private float lastSelectqqUrlPortTime = 0f;
    private float lastSelectwxUrlPortTime = 0f;

    /// <summary>
    /// Starts as true, but the forced ports stay null until SetSvrConfig or ReadForcePointedSvr
    /// sets them. The Fast*Svr getters can therefore return null either way.
    /// </summary>
    private bool UseForceAssignedSvrCfg = true;

    /// <summary>
    /// Holds the display names. The forced config's name may come first, followed by each world
    /// name in the order received.
    /// </summary>
    private List<string> _IPList = new List<string>();
    public List<string> IPList
    {
        get
        {
            return _IPList;
        }
    }

    private int _CurWordSetIndex = 0;
    public string CurWordSvr
    {
        get {
            if (forceAssignedSvrCfg != null)
            {
                // The reset guards the un-shifted read. The shifted read below is taken only when
                // IPList holds one more entry than the world list.
                if(CurWordSetIndex>=IPList.Count)
                    _CurWordSetIndex = 0;

                if (stIPListInfo == null)
                    return IPList[CurWordSetIndex];
                    
                // A single entry is returned as it is, such as the lone name added by
                // SetSvrConfig. For example, with IPList [forced, A, B] and two worlds, index 1
                // reads slot 2, which is B.
                if(IPList.Count==1)   
                    return IPList[0];
                
                // When IPList holds the hard-coded name at slot 0 ahead of the received worlds,
                // the world index is shifted by one. Otherwise the index reads IPList directly.
                if (IPList.Count > stIPListInfo.bWorldNum)
                    return IPList[CurWordSetIndex + 1];
                return IPList[CurWordSetIndex];
            }
            else
            {
                // Without a forced config, the index reads IPList directly.
                return IPList[CurWordSetIndex];
            }
            
            
        }
    }
    /// <summary>
    /// 设置，并重新选择合适的域名
    /// </summary>
    public int CurWordSetIndex
    {
        get { return _CurWordSetIndex; }
        // Only a changed value is saved and triggers a rebuild. The old probes are cleared, and
        // RandomSelectIP runs with exludeCustomFile false, which puts the forced name back at the
        // front. A value outside the world range is reset to 0 in memory by RandomSelectIP, while
        // PlayerPrefs keeps the value that was set.
        set {
            if (value != _CurWordSetIndex)
            {
                PlayerPrefs.SetInt(saveWordSetIndex, value);
                _CurWordSetIndex = value;
                //重新随机选择
                if (SelectedWordSvr != null)
                {
                    SelectedWordSvr.Clear();
                }
                RandomSelectIP(false);
            }
        }
    }

    /// <summary>
    /// 如果切换世界，则不使用强制配置文件做为默认世界，使用新切换的世界获得默认世界
    /// </summary>
    /// <param name="svrName"></param>
    public void SelectSvr(string svrName)
    {
        //切换世界时不用强制配置文件的配置项
        if (forceAssignedSvrCfg!=null && forceAssignedSvrCfg.ConfigName == svrName)
        {
            UseForceAssignedSvrCfg = true;
        }
        else
        {
            UseForceAssignedSvrCfg = false;
            // Every world whose decoded name matches is assigned in turn, so with duplicate names
            // the last match wins. A name that matches nothing leaves the index unchanged, but the
            // forced config is still switched off.
            for (int i = 0; i < stIPListInfo.bWorldNum; i++)
            {
                if (svrName == StringUtility.UTF8BytesToString(stIPListInfo.astWorldIPListInfo[i].szName))
                {
                    CurWordSetIndex = i;
                }
            }
        }
    }

    public UrlPort FastQQSvr
    {
        get
        {
            // qq发送端口也是QQ接收端口
            if (UseForceAssignedSvrCfg)
            {
                // Returns null once the forced config is switched off, for example after
                // SetAndReSelectSvrIPList or SelectSvr with a received world.
                return forceQQSvr;
            } 
            else
                return null;
        }
    }

    public UrlPort FastWXSvr
    {
        get
        {
            if (UseForceAssignedSvrCfg)
            {
                return forceWxSvr;
            }
            else
                return null;
        }
    }

    public UrlPort FastGuestSvr
    {
        get
        {
            if (UseForceAssignedSvrCfg)
            {
                // forceGuestSvr is set only by ReadForcePointedSvr.
                return forceGuestSvr;
            }
            else
                return null;
        }
    }

    /// <summary>
    /// Builds the forced config from the static default strings and appends its name to _IPList
    /// without clearing the list. Any exception is caught and ignored, for example a string with no
    /// colon or a non-numeric port. In that case the fields set before the failure remain and the
    /// name is not appended.
    /// </summary>
    private void ReadForcePointedSvr()
    {
        //获取硬编码的svrlist
        try
        {
            forceAssignedSvrCfg = new ServerConfig();
            forceAssignedSvrCfg.ConfigName = DefaultCfgName;
            forceAssignedSvrCfg.FallBackID = -1;

            // The host is at index 0 and the port text at index 1.
            string[] results = DefaultQQSvrCfg.Split(':');
            forceAssignedSvrCfg.QSURL = results[0];
            forceAssignedSvrCfg.QSPort = int.Parse(results[1]);
            //创建硬编码的发送端口
            forceQQSvr = new UrlPort(forceAssignedSvrCfg.ConfigName, forceAssignedSvrCfg.QSURL, forceAssignedSvrCfg.QSPort);

            results = DefaultWxSvrCfg.Split(':');
            forceAssignedSvrCfg.WXSURL = results[0];
            forceAssignedSvrCfg.WXSPort = int.Parse(results[1]);
            //创建硬编码的发送端口
            forceWxSvr = new UrlPort(forceAssignedSvrCfg.ConfigName, forceAssignedSvrCfg.WXSURL, forceAssignedSvrCfg.WXSPort);
            results = DefaultGuestSvrCfg.Split(':');
            forceGuestSvr = new UrlPort(forceAssignedSvrCfg.ConfigName, results[0], int.Parse(results[1]));


            //创建硬编码的世界地址列表
            _IPList.Add(forceAssignedSvrCfg.ConfigName);
        }
        catch (Exception )
        {

        }
    }

    /// <summary>
    /// 读取配置文件中的默认Svr列表
    /// </summary>
    private void ReadDefaultSvrCfg()
    {
        // A comma-separated list overwrites the QQ, WX and guest defaults in that order. For
        // example, "a:1,b:2" sets QQ to a:1 and WX to b:2 and leaves guest unchanged. With four or
        // more entries nothing changes. Entries are not trimmed.
        string defaultSvrUrl = GlobalConfig.DefaultServerUrl;
        if (string.IsNullOrEmpty(defaultSvrUrl))
            return;

        string[] svrs = defaultSvrUrl.Split(',');
        if (svrs == null)
            return;

        if (svrs.Length == 1)
        {
            DefaultQQSvrCfg = svrs[0];
            return;
        }

        if (svrs.Length == 2)
        {
            DefaultQQSvrCfg = svrs[0];
            DefaultWxSvrCfg = svrs[1];
            return;
        }

        if (svrs.Length == 3)
        {
            DefaultQQSvrCfg = svrs[0];
            DefaultWxSvrCfg = svrs[1];
            DefaultGuestSvrCfg = svrs[2];
            return;
        }
    }

    /// <summary>
    /// 测速完成，对获得的合适的源进行重新选择
    /// </summary>

    public void SetAndReSelectSvrIPList(IPListInfo IPListInfo, int Index)
    {
        // Both counters are set to 0, so both bUsing getters read false and Update starts polling.
        // The next false set on either counter re-pings at once. The rebuild leaves out the forced
        // name, so Index maps directly onto IPList.
        tryQQDNSSvrTime = 0;
        tryWXDNSSvrTime = 0;
        UseForceAssignedSvrCfg = false;
        stIPListInfo = IPListInfo;
        _CurWordSetIndex = Index;
        RandomSelectIP(true);
    }

    /// <summary>
    /// An out-of-range index falls back to 0 before it is used to read astWorldIPListInfo. For
    /// example, index 5 with three worlds picks world 0. The new WordSvr's SetWordSvr starts the
    /// first ping round.
    /// </summary>
    public void RandomSelectIP( bool exludeCustomFile )
    {
        if (stIPListInfo!=null)
        {
            if (SelectedWordSvr != null)
            {
                SelectedWordSvr.Clear();
            }

            if (CurWordSetIndex >= stIPListInfo.bWorldNum || CurWordSetIndex < 0)
                _CurWordSetIndex = 0;

            _IPList.Clear();
            
            // The forced name leads the list only when a forced config exists and the caller has
            // not excluded it. CurWordSvr relies on this leading slot for its shift by one.
            if (forceAssignedSvrCfg != null && !exludeCustomFile)
                _IPList.Add(forceAssignedSvrCfg.ConfigName);
            
            for (int i = 0; i < stIPListInfo.bWorldNum; i++)
            {
                _IPList.Add(StringUtility.UTF8BytesToString(stIPListInfo.astWorldIPListInfo[i].szName));
            }

            SelectedWordSvr = new WordSvr();
            SelectedWordSvr.SetWordSvr(stIPListInfo.astWorldIPListInfo[CurWordSetIndex]);
        }
    }

    
    public void Update()
    {
       // Pings are polled only while at least one counter is at 0, as it is right after
       // SetAndReSelectSvrIPList. With both counters above zero, as at start-up, no probes are
       // checked.
       if (SelectedWordSvr != null && ( !bUsingQQDNSSvr || !bUsingWXDNSSvr ))
            SelectedWordSvr.Update();
    }

}
