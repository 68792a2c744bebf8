/*
 * Holds the GM command table loaded from GMConfig.bin. The constructor loads the rows through
 * ResDataModule and registers OnGMConfigUpdated, which parses new bytes and refills the same list.
 * GetGMConfigs returns that live list, so holders see later reloads.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;

public class GMDataMgr : ResDataSingleton<GMDataMgr>
{
	#region CTorDTor
	public GMDataMgr()
	{
        var resMdl = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance();
        ResetGMConfigInfo(resMdl.GetTdrData<RESINFO.GMConfig>(@"GMConfig.bin", OnGMConfigUpdated)); 
	}
	
	#endregion
	
	#region Tdr::GMConfig
	private readonly List<RESINFO.GMConfig> _GMConfigs = new List<RESINFO.GMConfig>();
	private void ResetGMConfigInfo(RESINFO.GMConfig[] inData)
	{
		// Clearing first keeps a reload from duplicating rows.
		_GMConfigs.Clear();
		foreach (RESINFO.GMConfig gmConfig in inData)
		{
			_GMConfigs.Add(gmConfig);
		}
	}

	private void OnGMConfigUpdated(Byte[] inData)
    {
        var resMdl = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance();
        RESINFO.GMConfig[] gmConfigs = resMdl.GetTdrData<RESINFO.GMConfig>(inData);
        ResetGMConfigInfo(gmConfigs);
    }
	
	public List<RESINFO.GMConfig> GetGMConfigs()
	{
		return _GMConfigs;
	}

    #endregion
}
