/*
 * Loads skill, effect, upgrade-cost, VIP skill-point, skill-point purchase, action, UI config,
 * skill-group and label-format tables from .bin resources through ResDataModule, and keeps them in
 * dictionaries for lookup by id, key or mesh name. The constructor requests each file with a
 * callback and loads the returned array through the matching Reset method. Each callback parses
 * new bytes with GetTdrData and passes the rows to that same Reset method, so the first load and
 * later updates share one path. In tables filled by indexer, a later row replaces an earlier one
 * with the same key; the getters only read these tables.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using UnityEngine;

public class SkillDataManager : ResDataSingleton<SkillDataManager> 
{
    /// <summary>
    /// Skills by dwSkillId, each row converted to a ResSkillCryptoInfo when loaded; filled only by
    /// ResetData.
    /// </summary>
    Dictionary<uint, ResSkillCryptoInfo> mSkillTable = new Dictionary<uint, ResSkillCryptoInfo>();

    //技能分组
    Dictionary<uint, List<uint>> mGroupTable = new Dictionary<uint, List<uint>>();

    /// <summary>
    /// Effects by dwEfId, filled by ResetEffectData in the same pass as effectHurtData.
    /// </summary>
    Dictionary<uint, ResEffectCryptoInfo> mEffectTable = new Dictionary<uint, ResEffectCryptoInfo>();

    /// <summary>
    /// Upgrade cost rows keyed by dwSkillLevel, read by GetSkillUpgradeCostDataById.
    /// </summary>
    Dictionary<uint, ResSkillUpgradeCostCryptoInfo> mSkillUpgradeCostTable = new Dictionary<uint, ResSkillUpgradeCostCryptoInfo>();

	/// <summary>
	/// Keyed by dwVipLevel; the row under key 0 is also the fallback for VIP levels with no row of
	/// their own.
	/// </summary>
	Dictionary<uint, ResVipSkillPointCryptoInfo> mVipSkillPointTable = new Dictionary<uint, ResVipSkillPointCryptoInfo>();

	/// <summary>
	/// Keyed by dwPurchaseCount; the row under key 0 is the fallback for purchase counts with no
	/// row.
	/// </summary>
	Dictionary<uint, ResSkillPointPurchaseCryptoInfo> mSkillPointPurchaseTable = new Dictionary<uint, ResSkillPointPurchaseCryptoInfo>();

	   
   /// <summary>
   /// Holds only effects whose szAnimationName is "hurt", keyed by meshName, so there is at most
   /// one such effect per mesh.
   /// </summary>
   Dictionary<string, ResEffectCryptoInfo> effectHurtData = new Dictionary<string, ResEffectCryptoInfo>();

   /// <summary>
   /// Keyed by the string Util.GetActionKey builds from each row's UTF-8 decoded mesh and action
   /// names.
   /// </summary>
   Dictionary<string, RESINFO.ResActionData> mActionData = new Dictionary<string, RESINFO.ResActionData>();

    /// <summary>
    /// These three tables store the RESINFO rows as loaded, with no crypto-info copy, so callers of
    /// their getters get the same objects held here.
    /// </summary>
    Dictionary<uint, RESINFO.ResProUIConfig> _ResProUIConfigs = new Dictionary<uint, RESINFO.ResProUIConfig>();

    Dictionary<uint, RESINFO.ResSkillGroupConfig> _ResSkillGroupConfigs = new Dictionary<uint, RESINFO.ResSkillGroupConfig>();

    Dictionary<uint, RESINFO.ResLabelFormatData> _ResLabelFormatDatas = new Dictionary<uint, RESINFO.ResLabelFormatData>();
	/// <summary>
	/// GetTdrData takes a file name and a callback; the array it returns is loaded right away, and
	/// the callback rebuilds that table when ResDataModule later supplies new bytes for the file.
	/// No Reset method reads another table, so the order of the Reset calls does not change the
	/// result.
	/// </summary>
	public SkillDataManager()
	{
	   ResDataModule dateModule = Singleton<ResDataModule>.Instance();
       RESINFO.ResSkillData[] skillData = dateModule.GetTdrData<RESINFO.ResSkillData>("SkillData.bin", OnDataUpdated);
       RESINFO.ResEffectData[] effectData = dateModule.GetTdrData<RESINFO.ResEffectData>("EffectData.bin", OnEffectDataUpdated);
	   RESINFO.ResSkillUpgradeCostData[] skillupgradeData = dateModule.GetTdrData<RESINFO.ResSkillUpgradeCostData>("SkillUpgradeCostConfig.bin", OnUpgradeDataUpdated);
       RESINFO.ResVipSkillPointData[] vipskillpointData = dateModule.GetTdrData<RESINFO.ResVipSkillPointData>("VipSkillPointConfig.bin", OnVipSkillPointDataUpdated);
       RESINFO.ResSkillPointPurchaseData[] purchaseskillpointData = dateModule.GetTdrData<RESINFO.ResSkillPointPurchaseData>("PurchaseSkillConfig.bin", OnPurchaseSkillPointDataUpdated);
       RESINFO.ResActionData[] actionData = dateModule.GetTdrData<RESINFO.ResActionData>("ActionData.bin", OnActionDataUpdated);

        RESINFO.ResProUIConfig[] resProUIConfigData = dateModule.GetTdrData<RESINFO.ResProUIConfig>("ResProUIConfig.bin", OnResProUIConfigUpdated);
        RESINFO.ResSkillGroupConfig[] resSkillGroupConfigData = dateModule.GetTdrData<RESINFO.ResSkillGroupConfig>("ResSkillGroupConfig.bin", OnResSkillGroupConfigUpdated);
        RESINFO.ResLabelFormatData[] resLabelFormatData = dateModule.GetTdrData<RESINFO.ResLabelFormatData>("ResLabelFormatData.bin", OnResLabelFormatDataUpdated);

        ResetActionData(actionData);

	   ResetData(skillData);
	   ResetEffectData(effectData);
	   ResetUpgradeData(skillupgradeData);
	   ResetVipSkillPointData(vipskillpointData);
	   ResetPurchaseSkillPointData(purchaseskillpointData);

        ResetResProUIConfigInfo(resProUIConfigData);
        ResetResSkillGroupConfigInfo(resSkillGroupConfigData);
        ResetResLabelFormatDataInfo(resLabelFormatData);
	}

    /// <summary>
    /// Parses the new bytes into rows, then rebuilds the UI config table from them.
    /// </summary>
    private void OnResProUIConfigUpdated(byte[] inData)
    {
        ResDataModule dateModule = Singleton<ResDataModule>.Instance();
        RESINFO.ResProUIConfig[] resProUIConfigData = dateModule.GetTdrData<RESINFO.ResProUIConfig>(inData);
        ResetResProUIConfigInfo(resProUIConfigData);
    }

    /// <summary>
    /// Clears and then refills; when two rows share a dwID, the later one stays.
    /// </summary>
    private void ResetResProUIConfigInfo(RESINFO.ResProUIConfig[] inData)
    {
        _ResProUIConfigs.Clear();

        foreach (RESINFO.ResProUIConfig config in inData)
        {
            _ResProUIConfigs[config.dwID] = config;
        }
    }

    /// <summary>
    /// Returns null for an unknown id without logging, unlike the skill and effect getters.
    /// </summary>
    public RESINFO.ResProUIConfig GetResProUIConfigById(uint id)
    {
        if (_ResProUIConfigs.ContainsKey(id))
            return _ResProUIConfigs[id];
        return null;
    }

    private void OnResSkillGroupConfigUpdated(byte[] inData)
    {
        ResDataModule dateModule = Singleton<ResDataModule>.Instance();
        RESINFO.ResSkillGroupConfig[] resSkillGroupConfigData = dateModule.GetTdrData<RESINFO.ResSkillGroupConfig>(inData);
        ResetResSkillGroupConfigInfo(resSkillGroupConfigData);
    }

    /// <summary>
    /// Keyed by dwGroupId; this table is separate from mGroupTable, which is built from skill rows.
    /// </summary>
    private void ResetResSkillGroupConfigInfo(RESINFO.ResSkillGroupConfig[] inData)
    {
        _ResSkillGroupConfigs.Clear();

        foreach (RESINFO.ResSkillGroupConfig config in inData)
        {
            _ResSkillGroupConfigs[config.dwGroupId] = config;
        }
    }

    public RESINFO.ResSkillGroupConfig GetResSkillGroupConfigById(uint id)
    {
        if (_ResSkillGroupConfigs.ContainsKey(id))
            return _ResSkillGroupConfigs[id];
        return null;
    }

	private void OnResLabelFormatDataUpdated(byte[] inData)
	{
	    ResDataModule dateModule = Singleton<ResDataModule>.Instance();
		RESINFO.ResLabelFormatData[] resLabelFormatData = dateModule.GetTdrData<RESINFO.ResLabelFormatData>(inData);
		ResetResLabelFormatDataInfo(resLabelFormatData);
	}

	/// <summary>
	/// Same rebuild as the other config tables, keyed by dwID.
	/// </summary>
	private void ResetResLabelFormatDataInfo(RESINFO.ResLabelFormatData[] inData)
	{
		_ResLabelFormatDatas.Clear();

		foreach (RESINFO.ResLabelFormatData config in inData)
		{
			_ResLabelFormatDatas[config.dwID] = config;
		}
	}

	public RESINFO.ResLabelFormatData GetResLabelFormatDataById(uint id)
	{
		if (_ResLabelFormatDatas.ContainsKey(id))
			return _ResLabelFormatDatas[id];
		return null;
	}

    /// <summary>
    /// Null input skips everything, so the previous table stays in place; otherwise the table is
    /// rebuilt, and two rows with the same mesh and action names keep the later one.
    /// </summary>
    public void ResetActionData(RESINFO.ResActionData[] inData)
    {
        if (inData != null)
        {
            mActionData.Clear();
            for (int i = 0; i < inData.Length; ++i)
            {
                string s = StringUtility.UTF8BytesToString(inData[i].szMeshName);
                string a = StringUtility.UTF8BytesToString(inData[i].szActionName);
                // GetActionDataByKey only finds a row if the caller builds its key with this same
                // Util.GetActionKey call on the same two names.
                string key = Util.GetActionKey(s, a);
                mActionData[key] = inData[i];
            }
        }
    }
	public RESINFO.ResActionData GetActionDataByKey(string key)
	{
		if (mActionData.ContainsKey(key))
			return mActionData[key];
		return null;
	}
    
	/// <summary>
	/// Registered in the constructor; parses the new bytes and rebuilds the action table.
	/// </summary>
	public void OnActionDataUpdated(byte[] inData)
   {
       ResDataModule dateModule = Singleton<ResDataModule>.Instance();
       RESINFO.ResActionData[] actionData = dateModule.GetTdrData<RESINFO.ResActionData>(inData);
	   ResetActionData(actionData);
   }
	

   /// <summary>
   /// Update callback for SkillData.bin; rebuilding through ResetData also rebuilds mGroupTable.
   /// </summary>
   public void OnDataUpdated(byte[] inData)
   {
       ResDataModule dateModule = Singleton<ResDataModule>.Instance();
       RESINFO.ResSkillData[] skillData = dateModule.GetTdrData<RESINFO.ResSkillData>(inData);
       ResetData(skillData);
   }

   public void OnEffectDataUpdated(byte[] inData)
   {
       ResDataModule dateModule = Singleton<ResDataModule>.Instance();
       RESINFO.ResEffectData[] effectData = dateModule.GetTdrData<RESINFO.ResEffectData>(inData);
       ResetEffectData(effectData);
   }

   public void OnUpgradeDataUpdated(byte[] inData)
   {
       ResDataModule dateModule = Singleton<ResDataModule>.Instance();
       RESINFO.ResSkillUpgradeCostData[] upgradeData = dateModule.GetTdrData<RESINFO.ResSkillUpgradeCostData>(inData);
       ResetUpgradeData(upgradeData);
   }

   public void OnVipSkillPointDataUpdated(byte[] inData)
   {
       ResDataModule dateModule = Singleton<ResDataModule>.Instance();
       RESINFO.ResVipSkillPointData[] vipskillpointData = dateModule.GetTdrData<RESINFO.ResVipSkillPointData>(inData);
       ResetVipSkillPointData(vipskillpointData);
   }

   public void OnPurchaseSkillPointDataUpdated(byte[] inData)
   {
       ResDataModule dateModule = Singleton<ResDataModule>.Instance();
       RESINFO.ResSkillPointPurchaseData[] purchaseskillpointData = dateModule.GetTdrData<RESINFO.ResSkillPointPurchaseData>(inData);
       ResetPurchaseSkillPointData(purchaseskillpointData);
   }



   /// <summary>
   /// Null input leaves both effect tables as they were; otherwise both are cleared and refilled in
   /// one pass.
   /// </summary>
   public void ResetEffectData(RESINFO.ResEffectData[] inData)
   {
       if (null != inData)
       {
           mEffectTable.Clear();
           effectHurtData.Clear();
           for (int i = 0; i < inData.Length; ++i)
           {
			   ResEffectCryptoInfo data = new ResEffectCryptoInfo();
			   data.CopyFrom(inData[i]);
			   mEffectTable[inData[i].dwEfId] = data;
			   // Only rows whose animation name is exactly "hurt" go into effectHurtData; string
			   // == compares ordinally and is case-sensitive.
			   if (data.szAnimationName == "hurt")
			   {
				   // A second "hurt" row for the same mesh is logged here, and the Add below then
				   // throws ArgumentException for the duplicate key, so the rows after it are not
				   // loaded.
				   if (effectHurtData.ContainsKey(data.meshName))
				   {
						Util.LogError("EffectDataRes Init Load Error   Multi hurt effect --- "+data.dwEfId);
				   }
				   effectHurtData.Add(data.meshName, data);
			   }
           }
       }
   }

    /// <summary>
    /// Null input keeps both tables; otherwise both are rebuilt together, so the group lists follow
    /// the current skill rows.
    /// </summary>
    public void ResetData(RESINFO.ResSkillData[] inData) 
    {
        if (null != inData)
        {
            mSkillTable.Clear();
            mGroupTable.Clear();
            for (int i = 0; i < inData.Length; ++i)
            {
				ResSkillCryptoInfo data = new ResSkillCryptoInfo();
				data.CopyFrom(inData[i]);
				mSkillTable[inData[i].dwSkillId] = data;

				// Called for every row, so a skill id that appears twice in the array is listed
				// twice in its group, while mSkillTable keeps only the later row.
				AddToGroup(data);
            }
        }
    }

	/// <summary>
	/// Creates a group's list the first time its dwGroupId is seen; ids are appended in array
	/// order, e.g. rows with skill ids 5 then 9 in group 2 give mGroupTable[2] = {5, 9}.
	/// </summary>
	private void AddToGroup(ResSkillCryptoInfo data)
    {
		if (!mGroupTable.ContainsKey(data.dwGroupId))
			mGroupTable[data.dwGroupId] = new List<uint>();

		mGroupTable[data.dwGroupId].Add(data.dwSkillId);
    }


	/// <summary>
	/// Keyed by dwSkillLevel, so the id passed to GetSkillUpgradeCostDataById is matched against
	/// skill levels.
	/// </summary>
	public void ResetUpgradeData(RESINFO.ResSkillUpgradeCostData[] inData)
	{
		if (null != inData)
		{
			mSkillUpgradeCostTable.Clear();
			for (int i = 0; i < inData.Length; ++i)
			{
				ResSkillUpgradeCostCryptoInfo data = new ResSkillUpgradeCostCryptoInfo();
				data.CopyFrom(inData[i]);
				mSkillUpgradeCostTable[inData[i].dwSkillLevel] = data;
			}
		}
	}
	
	public void ResetVipSkillPointData(RESINFO.ResVipSkillPointData[] inData)
	{
		if (null != inData)
		{
			mVipSkillPointTable.Clear();
			for (int i = 0; i < inData.Length; ++i)
			{
					ResVipSkillPointCryptoInfo data = new ResVipSkillPointCryptoInfo();
					data.CopyFrom(inData[i]);
					mVipSkillPointTable[inData[i].dwVipLevel] = data;
			}
		}
	}
	     
	public void ResetPurchaseSkillPointData(RESINFO.ResSkillPointPurchaseData[] inData)
	{
		if (null != inData)
		{
			mSkillPointPurchaseTable.Clear();
			for (int i = 0; i < inData.Length; ++i)
			{
				ResSkillPointPurchaseCryptoInfo data = new ResSkillPointPurchaseCryptoInfo();
				data.CopyFrom(inData[i]);
				mSkillPointPurchaseTable[inData[i].dwPurchaseCount] = data;
			}
		}
	}
	
	/// <summary>
	/// Logs through ssLogger and returns null when the id is missing, so callers must check for
	/// null.
	/// </summary>
	public ResSkillCryptoInfo GetSkillDataById(uint id)
	{
		if (mSkillTable.ContainsKey(id))
			return mSkillTable[id];
		
		ssLogger.LogError("can't find SkillData, id = " + id);
		return null;
	}
	
    /// <summary>
    /// Returns the stored list itself, not a copy, so changes a caller makes to it alter the group
    /// until the next ResetData.
    /// </summary>
    public List<uint> GetSkillGroupById(uint id)
    {
        if (mGroupTable.ContainsKey(id))
            return mGroupTable[id];

		ssLogger.LogError("can't find SkillGroup, id = " + id);
        return null;
    }
	
	public ResEffectCryptoInfo GetEffectDataById(uint id)
	{
		if (mEffectTable.ContainsKey(id))
		{
			return mEffectTable[id];
		}
		else
		{
			
			ssLogger.LogError("can't find EffectData, id = " + id);
			return null;
		}
	}

	/// <summary>
	/// Scans every effect and returns a new list, empty and never null when nothing matches; its
	/// order follows Dictionary enumeration.
	/// </summary>
	public List<ResEffectCryptoInfo> GetEffectDataBySkillIdAndMeshName(uint id,string meshname)
	{
		List<ResEffectCryptoInfo> retlist = new List<ResEffectCryptoInfo>();
		foreach (KeyValuePair<uint, ResEffectCryptoInfo> de in mEffectTable)
		{
			if (de.Value.skillId == id && de.Value.meshName == meshname)
				retlist.Add(de.Value);
		}
		return retlist;
	}
	
	
	public ResSkillUpgradeCostCryptoInfo  GetSkillUpgradeCostDataById(uint id)
	{
		if (mSkillUpgradeCostTable.ContainsKey(id))
		{
			return mSkillUpgradeCostTable[id];
		}
		
		return null;
	}

   /// <summary>
   /// Returns null when the mesh has no "hurt" effect; no error is logged.
   /// </summary>
   public ResEffectCryptoInfo GetHurtEffectDataByName(string meshname)
   {
	   if (effectHurtData.ContainsKey(meshname))
		   return effectHurtData[meshname];
        return null;
   }
	
    /// <summary>
    /// Returns an untyped ArrayList whose items are ResEffectCryptoInfo, so callers cast each item;
    /// it is empty when no effect has that mesh name.
    /// </summary>
    public ArrayList GetEffecDataByName(string meshname)
    {
		ArrayList rList = new ArrayList();
		ResEffectCryptoInfo effectData;
		foreach (KeyValuePair<uint, ResEffectCryptoInfo> de in mEffectTable)
		{
			effectData = de.Value;
			if (effectData != null)
			{
				if (effectData.meshName == meshname)
				{
					rList.Add(de.Value);
				}
			}
		}
		return rList;
    }

    /// <summary>
    /// Only effects of that mesh whose animation name equals the action argument are returned.
    /// </summary>
    public ArrayList GetEffecDataByNameAndAction(string meshname, string action)
    {
        // Same scan as GetEffecDataByName with an added animation-name match, both compared
        // exactly.
        ArrayList rList = new ArrayList();
        ResEffectCryptoInfo effectData;
        foreach (KeyValuePair<uint, ResEffectCryptoInfo> de in mEffectTable)
        {
            effectData = de.Value;
            if (effectData != null)
            {
                if (effectData.meshName == meshname && effectData.szAnimationName == action)
                {
                    rList.Add(de.Value);
                }
            }
        }
        return rList;
    }

	/// <summary>
	/// Falls back to the level 0 row when vipLevel has no row, e.g. level 12 with rows only for 0
	/// to 10 returns row 0's ceiling; if there is no row 0 either, the indexer throws
	/// KeyNotFoundException.
	/// </summary>
	public uint GetVipSkillPoint(uint vipLevel)
	{
		if (mVipSkillPointTable.ContainsKey(vipLevel))
		{
			return mVipSkillPointTable[vipLevel].iSkillPointCeiling;
		}
		
		return mVipSkillPointTable[0u].iSkillPointCeiling;
	}
	
	/// <summary>
	/// Same fallback to the level 0 row as GetVipSkillPoint, returning that row's buy count
	/// instead.
	/// </summary>
	public uint GetVipBuySkillPointChance(uint vipLevel)
	{
		if (mVipSkillPointTable.ContainsKey(vipLevel))
		{
			return mVipSkillPointTable[vipLevel].iAvailableBuyCount;
		}
		
		return mVipSkillPointTable[0u].iAvailableBuyCount;
	}
	
	/// <summary>
	/// A purchase count with no row uses row 0's cost; without a row 0 the indexer throws
	/// KeyNotFoundException.
	/// </summary>
	public uint GetBuySkillPointCost(uint buycount)
	{
		if (mSkillPointPurchaseTable.ContainsKey(buycount))
		{
			return mSkillPointPurchaseTable[buycount].iPurchaseCost;
		}
		
		return mSkillPointPurchaseTable[0u].iPurchaseCost;
	}

};
