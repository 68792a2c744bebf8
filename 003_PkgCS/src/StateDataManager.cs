/*
 * Holds state configuration records keyed by dwId, each copied into a ResStateCryptoInfo. The
 * table is loaded from StateInfoConfig.bin at construction and rebuilt by OnDataUpdated when new
 * bytes arrive.
 */
using Assets.Scripts.Common;
using System.Collections.Generic;
using ResDataModule = Assets.Scripts.Framework.ResDataModule.ResDataModule;

public class StateDataManager : ResDataSingleton<StateDataManager>
{
	Dictionary<uint, ResStateCryptoInfo> mStateTable = new Dictionary<uint, ResStateCryptoInfo>();
	
	public StateDataManager ()
	{
		var resManager = Singleton<ResDataModule>.Instance();
		RESINFO.ResStateInfoConfig[] data = resManager.GetTdrData<RESINFO.ResStateInfoConfig>(
			"StateInfoConfig.bin",
			OnDataUpdated
			);
		
		ResetData(data);
	}
	
	public void OnDataUpdated(byte[] inData)
	{
		var resManager = Singleton<ResDataModule>.Instance();
		RESINFO.ResStateInfoConfig[] data = resManager.GetTdrData<RESINFO.ResStateInfoConfig>(inData);
		ResetData(data);
	}
	
	public void ResetData(RESINFO.ResStateInfoConfig[] inData)
	{
		// A null array leaves the current table untouched. Otherwise the table is cleared and
		// refilled, and the last record of a duplicated id wins.
		if (inData != null)
		{
			mStateTable.Clear();
			for (int i = 0; i < inData.Length; ++i)
			{
				ResStateCryptoInfo encStateInfo = new ResStateCryptoInfo();
				encStateInfo.CopyFrom(inData[i]);
				
				mStateTable[inData[i].dwId] = encStateInfo;
			}
		}
	}

	public ResStateCryptoInfo GetStateDataById(uint id)
	{
		if (mStateTable.ContainsKey(id))
			return mStateTable[id];
		
		// A missing id is logged as an error before returning null.
		ssLogger.LogError("can't find StateData, id = " + id);
		return null;
	}
}
