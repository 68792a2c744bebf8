/*
 * Holds the level tables in memory and answers level, area, unlock, time-window and drop-preview
 * queries from them. The constructor loads five tables through the ResDataModule singleton and
 * passes a matching update method for each one. Each update method takes raw bytes, parses them
 * and rebuilds the same structures. ResetData rebuilds the per-level configs, the area counts and
 * the area-to-level lists together, so queries that read those maps see one table. Unlock and
 * next-level logic combine those configs with LevelInfoList, which this class only reads; a level
 * counts as passed when its record has bStar above zero.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using Assets.Scripts.Common;
using PkgCS;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Framework.ResDataModule  
{
	/*
	 * 关卡信息管理
	 * 主要由TDR表格导出
	 */



	public class LevelDataManager : ResDataSingleton<LevelDataManager>
	{

		/// <summary>
		/// ResetData counts only level ids strictly below this value toward mMaxNormalLevelID.
		/// </summary>
		public 													const       int       NormalLevelIDMax               = 400;

		/// <summary>
		/// Maps an area id, stored as a boxed ushort, to a boxed int count of that area's levels.
		/// ResetData rebuilds it, and its key set is what GetAllArea returns.
		/// </summary>
		private 												Hashtable			mAreaLevelCount;		//地图对应的关卡数										                                            
        /// <summary>
        /// Maps a level id to a ResLevelCryptoConfig copied from each ResLevelConfig row. The
        /// lookups in this class read this map, while mLevelData is only exposed through LevelData.
        /// </summary>
        private                                                 Dictionary<ushort, ResLevelCryptoConfig>
                                                                                            mLevelCryptoData;                                               // 关卡级别加密配置
		/// <summary>
		/// Keyed by the UTF-8 decoded szSceneName of each row. ResetLevelPlusData replaces the
		/// whole dictionary.
		/// </summary>
		private													Dictionary<String,RESINFO.ResLevelPlus> 
																							mLevelPlusData;													// 关卡加密数据

		/// <summary>
		/// Maps an area id to its ResLevelAreaConfig. Updates overwrite matching keys and leave
		/// areas that a newer table lacks.
		/// </summary>
		private													Hashtable			mAreaData;
        /// <summary>
        /// Maps a level id to a List&lt;LevelSwitchInfo&gt;, because one level can have several
        /// time windows.
        /// </summary>
        private                                                 Hashtable           mLevelSwitchDict;                                               //关卡开关表
		private													List<RESINFO.ResSubContentGuideConfig> 	
																							mSubContentGuideData;			//子玩法开放关卡数据

		/// <summary>
		/// This class only creates this list and the next one empty; other code sets and reads them
		/// through the properties.
		/// </summary>
		private			        								List<ItemCell>		  		mDropItems;               
		private 												List<uint>			  		mDropTowers;
		/// <summary>
		/// Maps an area id to a List&lt;ushort&gt; of its level ids, in table row order.
		/// </summary>
		private													Hashtable						mAreaIdToLevelIdMap;						//地图id和地图的level list

		/// <summary>
		/// Holds the raw rows keyed by wLevel. ResetData clears and refills this dictionary in
		/// place, so a reference taken through LevelData stays current across reloads.
		/// </summary>
		private													Dictionary<ushort, RESINFO.ResLevelConfig>
																							mLevelData;

		/// <summary>
		/// Holds the highest wLevel below NormalLevelIDMax from the last ResetData, or 0 if there
		/// is none.
		/// </summary>
		private 												int       mMaxNormalLevelID;	//最大关卡数		                                            
																							
		public 													bool      IsSelect;
		/// <summary>
		/// Maps a level id to the player's record for that level. bStar above 0 means the level is
		/// passed, and a missing entry means it is not.
		/// </summary>
		public 													Dictionary<uint,COMDT_LEVEL_INFO> LevelInfoList;					//通关信息
		/// <summary>
		/// Holds one entry per game mode and dungeon type. GetModeLevels reads the first wCnt
		/// records of each entry's astLevelInfo.
		/// </summary>
		public 													List<PkgCS.COMDT_DUNGEON_INFO>    LevelModeList;					//每种模式的信息

        public int MaxNormalLevelId
        {
            get
            {
                return mMaxNormalLevelID;
            }
        }
        public Hashtable LevelSwitchData
        {
            get
            {
                return mLevelSwitchDict;
            }
        }

        public Dictionary<ushort, RESINFO.ResLevelConfig> LevelData
        {
            get
            {
                return mLevelData;
            }
        }
        public List<ItemCell> DropItems
		{
			get
			{
				return mDropItems;
			}
			set
			{
				mDropItems = value;
			}
		}

		public List<uint> DropTowers
		{
			get
			{
				return mDropTowers;
			}
			set
			{
				mDropTowers = value;
			}
		}

		public Dictionary<ushort, ResLevelCryptoConfig> LevelCryptoData
		{
			get
			{
				return this.mLevelCryptoData;
			}
		}
	
		/// <summary>
		/// 根据地图id获取该地图中的所有关卡id
		/// </summary>
		/// <returns>The area levels.</returns>
		/// <param name="area">Area.</param>
		public List<ushort>GetAreaLevels(ushort area)
		{
			// Scans every level, so the result follows dictionary enumeration order rather than
			// table order as GetAllAreaLevelIds does. An unknown area gives an empty list.
			List<ushort> levels = new List<ushort>();
			foreach (KeyValuePair<ushort, ResLevelCryptoConfig> kvp in mLevelCryptoData)
			{
				if (kvp.Value.wArea == area)
					levels.Add(kvp.Key);
			}

			return levels;
		}

		public int EndlessLevelCostHeartCount
		{
			get { return this.mEndlessLevelCostHeartCount; }
		}
        /// <summary>
        /// ResetData sets this from the first difficulty's heart cost of an ENDLESS-mode row. With
        /// several such rows the last one wins, and with none it stays 0.
        /// </summary>
        private int mEndlessLevelCostHeartCount = 0;

        #region 构造函数
		/*
		 * 构造函数，初始化关卡信息
		 */ 
		public LevelDataManager()
		{
			IsSelect			=			false;
			mDropItems			=			new List<ItemCell> ();
			mDropTowers			=			new List<uint>();
			LevelInfoList		=			new Dictionary<uint, COMDT_LEVEL_INFO>();
			LevelModeList		=			new List<COMDT_DUNGEON_INFO>();
			
			// Each GetTdrData call below returns the current rows and passes the matching
			// On...Updated method, which later reparses raw bytes and rebuilds the same
			// structures.
			ResDataModule module			=			Singleton<ResDataModule>.Instance();

			// ResetData clears this dictionary but never creates it, so it must exist before that
			// call.
			mLevelData = new Dictionary<ushort,RESINFO.ResLevelConfig>();

			RESINFO.ResLevelConfig[] 								inData 		= 		module.GetTdrData<RESINFO.ResLevelConfig>("ResLevelConfig.bin",OnDataUpdated);
			RESINFO.ResLevelAreaConfig[] 							areaData   	=       module.GetTdrData<RESINFO.ResLevelAreaConfig>("ResLevelAreaConfig.bin",OnAreaDataUpdated);
			RESINFO.ResSubContentGuideConfig[] 						subConData	=		module.GetTdrData<RESINFO.ResSubContentGuideConfig>("ResSubContentGuideConfig.bin",OnSubContentGuideDataUpdated);
			RESINFO.ResLevelPlus[] 									levelPlusData =			module.GetTdrData<RESINFO.ResLevelPlus>("ResLevelPlus.bin",OnLevelPlusUpdated);

			// 关卡区域信息初始化
			mAreaData   = new Hashtable(areaData.Length);
			// A later row with the same wArea overwrites an earlier one.
			for (int i = 0; i < areaData.Length; i++)
			{
				mAreaData[areaData[i].wArea] = areaData[i] ;
			}

			// Only ResetData creates mLevelCryptoData, mAreaLevelCount and mAreaIdToLevelIdMap, so
			// it has to run before any query that reads them.
			ResetData(inData);          // 数据初始化
			// This loads the switch table by file name through the module and registers the same
			// method for later updates.
			OnLevelSwitchDataUpdated(null);

			UpdateSubContentGuideData(subConData);
			// 子玩法开放 关卡数据 
			ResetLevelPlusData(levelPlusData);
		}

        #region Level Plus 加密
        /// <summary>
        /// Parses the raw bytes into rows and rebuilds the scene-name map from scratch.
        /// </summary>
        public void OnLevelPlusUpdated(byte[] inData)
        {
            ResDataModule module = Singleton<ResDataModule>.Instance();
            RESINFO.ResLevelPlus[] levelPlusData = module.GetTdrData<RESINFO.ResLevelPlus>(inData);
            ResetLevelPlusData(levelPlusData);
        }

        public void ResetLevelPlusData(RESINFO.ResLevelPlus[] data)
        {
            // A new dictionary is made on each reset, so entries from an earlier table never carry
            // over.
            mLevelPlusData = new Dictionary<String, RESINFO.ResLevelPlus>();

            for (int i = 0; i < data.Length; i++)
            {
                PushLevelPlusData(data[i]);
            }
        }

        public void PushLevelPlusData(RESINFO.ResLevelPlus data)
        {
            // Dictionary.Add throws ArgumentException when two rows decode to the same scene name.
            // The reset then stops partway, with only the earlier rows loaded.
            mLevelPlusData.Add(StringUtility.UTF8BytesToString(data.szSceneName), data);
        }

        public RESINFO.ResLevelPlus GetLevelPlusData(String levelname)
        {
            // Returns null for a scene name that has no row.
            RESINFO.ResLevelPlus resLevelPlus = null;
            if (mLevelPlusData.ContainsKey(levelname))
                resLevelPlus = mLevelPlusData[levelname];
            return resLevelPlus;
        }
        #endregion


        /*
		 * 重新设置关卡数据
		 */ 
        public void ResetData(RESINFO.ResLevelConfig[] inData)
        {
            // The first pass fills mLevelData and tracks mMaxNormalLevelID and the endless heart
            // cost. The second pass builds the config, count and area-list maps. For example, rows
            // with wLevel 5, 120 and 450 leave mMaxNormalLevelID at 120, because 450 is not below
            // 400.
            mEndlessLevelCostHeartCount = 0;
			ushort maxArea = 0;
			ushort maxlevel= 0;
			mMaxNormalLevelID = 0;
			mLevelData.Clear();
			int i = 0;
			RESINFO.ResLevelConfig cfg;
			for(;i < inData.Length;i++)
			{
				cfg = inData[i];
				ushort tmparea = cfg.wArea;
				if(maxArea < tmparea)
				{
					maxArea = tmparea;
				}
				ushort tmplevel = cfg.wLevel;
				if(maxlevel < tmplevel)
				{
					maxlevel = tmplevel;
				}
				if(mMaxNormalLevelID < tmplevel && tmplevel < NormalLevelIDMax)
				{
					mMaxNormalLevelID = tmplevel;
				}
                if (cfg.wGameMode == (int)GAME_MODE.ENDLESS)
                {
                    // This reads astDifficultyCfg[0], so an ENDLESS row must carry at least one
                    // difficulty entry.
                    mEndlessLevelCostHeartCount = (int)cfg.astDifficultyCfg[0].dwHeartCost;
                }
				// mLevelData is cleared before the scan, so Add throws only on a level id
				// repeated within the same table.
				mLevelData.Add(inData[i].wLevel,inData[i]);
			}

			maxArea++;
			maxlevel++;
			// These three maps are new instances on each reset, so a reference taken earlier, such
			// as one from LevelCryptoData, keeps the old contents.
			mLevelCryptoData			=    new Dictionary<ushort, ResLevelCryptoConfig>();  
			mAreaLevelCount				=    new Hashtable();
			mAreaIdToLevelIdMap			=	 new Hashtable();
			i = 0;
			for(;i < inData.Length; i ++)
			{
				cfg			=	   inData[i];

				var levelConfig = new ResLevelCryptoConfig();
                levelConfig.CopyFrom(cfg);

                // The first pass already throws on a repeated wLevel, so each key is written once
                // here.
                mLevelCryptoData[cfg.wLevel] = levelConfig;        //把数据挪到表格类中
                
				int count;
				// This builds the per-area totals. For example, rows in areas 1, 1 and 2 give {1:
				// 2, 2: 1}.
				if(mAreaLevelCount.ContainsKey(cfg.wArea))
				{
					count		=			(int)mAreaLevelCount[cfg.wArea];
					mAreaLevelCount[cfg.wArea] = count + 1;
				}
				else
				{
					mAreaLevelCount[cfg.wArea] = 1;
				}

				List<ushort> tmpList;
				if(mAreaIdToLevelIdMap.ContainsKey(cfg.wArea))
				{
					// Only this loop inserts values, so every value is a List<ushort>.
					tmpList			=			mAreaIdToLevelIdMap[cfg.wArea] as List<ushort>;
					tmpList.Add(cfg.wLevel);
				}
				else
				{
					tmpList			=			new List<ushort>();
					tmpList.Add(cfg.wLevel);
					mAreaIdToLevelIdMap.Add(cfg.wArea,tmpList);
				}
			}
        }

        #endregion

        #region 关卡信息查询
        /// <summary>
        /// This reads LevelInfoList through the singleton instance rather than through this object.
        /// A missing record, or one with zero stars, counts as not passed.
        /// </summary>
        public bool GetIsLevelPassed(uint levelId){
			COMDT_LEVEL_INFO levelPassData;
			ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(levelId, out levelPassData);
			if (levelPassData != null) {
				if(levelPassData.bStar>0){
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Parses the bytes with the byte[] overload and rebuilds every level map through
        /// ResetData.
        /// </summary>
        public void OnDataUpdated(byte[] inData)                //服务器monster表格更新了 就重新赋值
        {   
            ResDataModule module = Singleton<ResDataModule>.Instance();
            RESINFO.ResLevelConfig[] newData = module.GetTdrData<RESINFO.ResLevelConfig>(inData);

            ResetData(newData);
        }

		public List<COMDT_LEVEL_INFO> GetModeLevels(GAME_MODE gMode, DUNGEON_TYPE dType)		//根据游戏模式和地块类型获取关卡信息列表
		{
			// Collects from every entry that matches both mode and dungeon type, in list order.
			// The result is empty when no entry matches.
			List<COMDT_LEVEL_INFO> levelList = new List<COMDT_LEVEL_INFO>();
			int i;
			for(int j = 0;j < LevelModeList.Count;j++){
				if (LevelModeList [j].bGameMode == (byte)gMode && LevelModeList [j].bDungeonType == (byte)dType) {
					for (i = 0; i < LevelModeList[j].wCnt; i++) {
						levelList.Add (LevelModeList[j].astLevelInfo[i]);
					}
				}
			}
			return levelList;
		}
			
		/// <summary>
		/// Merges the new rows into mAreaData without clearing it, so areas absent from the new
		/// data stay.
		/// </summary>
		public void OnAreaDataUpdated(byte[] inData)
		{
			ResDataModule module			=			Singleton<ResDataModule>.Instance();
            RESINFO.ResLevelAreaConfig[] areaData = module.GetTdrData<RESINFO.ResLevelAreaConfig>(inData);

			for(int i = 0; i < areaData.Length; i++)
			{
				mAreaData[areaData[i].wArea] = areaData[i] ;
			}
		}

		public bool LevelIsLock(ushort id){         // 关卡状态是否锁住
			// A level starts locked and is unlocked only when its config exists and its gate level
			// is passed. The gate is LastLevelId when that is above 0, otherwise the level itself.
			// An unknown id stays locked.
			bool 								isLock				=			true;
			ResLevelCryptoConfig 				levelData;
			ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(id,out levelData);
			if(levelData != null){
				COMDT_LEVEL_INFO 					levelPassData;

				if(levelData.LastLevelId > 0)
					ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(levelData.LastLevelId,out levelPassData);
				else
					ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(id, out levelPassData);	// 当前关卡是否通关


				if(levelPassData != null && levelPassData.bStar > 0)						// 当前关卡已经通关
				{
					// A HARD-difficulty level stays locked while its id is above the next open
					// level reached from the fixed id 10101 via GetLevelNextId.
					if(levelData.Difficulty == (int)CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_HARD)											// 当前关卡是第二难度
					{
						ushort level			=		10101;											//根据策划的说法
						level							=		GetLevelNextId(level);              // 获取某一个关卡的下一个挑战关卡 
						isLock							=		id > level;
					}
					else
						isLock							=		false;
				}
			}
			return isLock;
		}

		/// <summary>
		/// Gets the mode current identifier.
		/// </summary>
		/// <returns>The mode current identifier.</returns>
		/// <param name="gm">Gm.</param>
		/// <param name="dt">Dt.</param>
		public ushort GetModeCurrentId(GAME_MODE gm, DUNGEON_TYPE dt)
		{
			ushort 						Current		 = 0;		
			List<COMDT_LEVEL_INFO> 		LevelList    =       ResDataSingleton<LevelDataManager>.Instance().GetModeLevels(gm, dt);	// 获取dt地块类型的所有关卡
			// Takes dwResID of the mode's last record, truncated to ushort, and asks
			// GetLevelNextId for the first open level after it. The result is 0 when the mode has
			// no records.
			if (LevelList.Count > 0) Current = GetLevelNextId((ushort)LevelList [LevelList.Count-1].dwResID);	               // 获取当前关卡号
			return   Current;
		}

		/// <summary>
		/// Gets the level next identifier. 下一个关卡id
		/// </summary>
		/// <returns>The level next identifier.</returns>
		/// <param name="id">Current Identifier.</param>
		/// 获取下一个已经开启关卡的ID，如果没有则为0
		public ushort GetLevelNextId(ushort id){	
			// Follows the NextLevelId chain recursively through passed levels and returns the
			// first level that is not passed. It returns id itself when id has no record, is not
			// passed, or has a NextLevelId of 0. It stays 0 when id is passed but has no config.
			// For example, if 1 and 2 are passed, 1 leads to 2, 2 leads to 3, and 3 has no record,
			// then a call with 1 recurses into 2 and returns 3.
			ushort 							 levelId   =		0;
			ResLevelCryptoConfig 			 config;
			COMDT_LEVEL_INFO 				 levelInfo;

			LevelInfoList.TryGetValue(id, out levelInfo); 		//LevelInfoList 保存的是通过的信息
			
			if (levelInfo != null){
				if (levelInfo.bStar > 0){               		// 当前关卡已经通过
					LevelCryptoData.TryGetValue(id, out config);
					if (config!=null) {
						if (config.NextLevelId==0) 							levelId = id;		// 下一个关卡是 0，则当前关卡就是下个关卡
						else{
							// This reuses levelInfo for the next level's record, since the current
							// level's record is no longer needed.
							LevelInfoList.TryGetValue(config.NextLevelId, out levelInfo);
							if (levelInfo!=null) {
								if (levelInfo.bStar > 0) 					levelId = GetLevelNextId(config.NextLevelId);
								else if (config.NextLevelId > 0)			levelId = config.NextLevelId;
								else										levelId = id;
								
							}else levelId = config.NextLevelId;
						}
					}
				}else levelId = id;								//当前的没有通过 就是id 
			}else levelId = id;		
			
			return levelId;
		}
		#endregion

		#region 子玩法关卡数据
		public void OnSubContentGuideDataUpdated(byte[] inData)
		{
			ResDataModule module = Singleton<ResDataModule>.Instance();
			// Parses the bytes and replaces the whole guide list.
			RESINFO.ResSubContentGuideConfig[] subConData = module.GetTdrData<RESINFO.ResSubContentGuideConfig>(inData);
			UpdateSubContentGuideData(subConData);
		}

		private void UpdateSubContentGuideData(RESINFO.ResSubContentGuideConfig[] data)
		{
			// A fresh list keeps table order, which matters because
			// GetSubContentGuideConfigByLevel returns the first range that matches.
			mSubContentGuideData = new List<RESINFO.ResSubContentGuideConfig>();

			for(int i = 0; i < data.Length; i++)
			{
				mSubContentGuideData.Add(data[i]);
			}
		}
		#endregion
		

        #region Level Switch
        public void OnLevelSwitchDataUpdated(byte[] inData)
        {
            ResDataModule module = Singleton<ResDataModule>.Instance();
            // The switch table is fetched by file name, and this same method is passed as the
            // update callback.
            RESINFO.ResLevelSwitch[] levelSwitchData = module.GetTdrData<RESINFO.ResLevelSwitch>("ResLevelSwitch.bin", OnLevelSwitchDataUpdated);
            // After the first call the Hashtable is cleared and reused rather than replaced, so a
            // reference taken through LevelSwitchData stays current.
            if (mLevelSwitchDict == null)
            {
                mLevelSwitchDict = new Hashtable();
            }
            else
            {
                mLevelSwitchDict.Clear();
            }
            for (int i = 0; i < levelSwitchData.Length; ++i)
            {
                RESINFO.ResLevelSwitch levelSwitch = levelSwitchData[i];
                List<LevelSwitchInfo> infoList = null;
                // Rows sharing a wLevelID are appended to one list in table order.
                if (!mLevelSwitchDict.Contains(levelSwitch.wLevelID))
                {
                    infoList = new List<LevelSwitchInfo>();
                    mLevelSwitchDict[levelSwitch.wLevelID] = infoList;
                }
                else
                {
                    infoList = mLevelSwitchDict[levelSwitch.wLevelID] as List<LevelSwitchInfo>;
                }
                // StartTime and FinishTime become seconds since HeartBeat.LocalOrgTime. A string
                // that does not parse gives 0, which for StartTime leaves the window open from the
                // start.
                infoList.Add(new LevelSwitchInfo()
                {
                    LevelID = levelSwitch.wLevelID,
                    AreaID = levelSwitch.wAreaID,
                    StartTime = ParseTimeToUnixTimeStamp(StringUtility.UTF8BytesToString(levelSwitch.szStartTime)),
                    FinishTime = ParseTimeToUnixTimeStamp(StringUtility.UTF8BytesToString(levelSwitch.szFinishTime)),
                    SceneName = StringUtility.UTF8BytesToString(levelSwitch.szSceneName),
                    DisplayName = StringUtility.UTF8BytesToString(levelSwitch.szDisplayName),
                    AreaName = StringUtility.UTF8BytesToString(levelSwitch.szAreaName),
                    AreaIconName = StringUtility.UTF8BytesToString(levelSwitch.szAreaIconName),
                });
            }
        }

        public LevelSwitchInfo GetLevelSwitchInfo(ushort levelID)
        {
            if (mLevelSwitchDict != null)
            {
                List<LevelSwitchInfo> infos = null;
                if (mLevelSwitchDict.Contains(levelID))
                {
                    infos = mLevelSwitchDict[levelID] as List<LevelSwitchInfo>;
                    // Returns the first window whose inclusive start-to-finish range holds the
                    // current server second. It returns null when no window matches, the level has
                    // no entry, or the table was never built.
                    ulong serverNow = HeartBeat.Instance.CurrentServerSec;
                    for (int i = 0; i < infos.Count; ++i)
                    {
                        LevelSwitchInfo switchInfo = infos[i];
                        if (switchInfo.StartTime <= serverNow && switchInfo.FinishTime >= serverNow)
                        {
                            return switchInfo;
                        }
                    }
                }
            }
            return null;
        }

        private static ulong ParseTimeToUnixTimeStamp(string timeStr)
        {
            DateTime dateTime;
            // The expected text is year, month, day, hour, minute and second, separated by commas,
            // with single-digit month, day and time fields allowed.
            if (DateTime.TryParseExact(timeStr, "yyyy,M,d,H,m,s", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out dateTime))
            {
                // The uint cast drops the fractional seconds before the value is widened to the
                // ulong return type.
                return (uint)(dateTime - HeartBeat.LocalOrgTime).TotalSeconds;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 地图信息查询
        /// <summary>
        /// Gets all area.
        /// </summary>
        /// <returns>The all area.</returns>
        public ushort[] GetAllArea()							//获取所有的地图
		{
			// Key order follows the Hashtable, not area id order. The result is null while
			// mAreaLevelCount is unset.
			if(mAreaLevelCount != null)
			{
				ushort[] 		areas			=		new ushort[mAreaLevelCount.Keys.Count];
				// The keys are boxed ushort values because wArea is ushort, so they can copy into
				// a ushort array.
				mAreaLevelCount.Keys.CopyTo(areas, 0);
				return areas;
			}
			return null;
		}

		public RESINFO.ResLevelAreaConfig GetLevelAreaConfig(ushort areaId)			//获取地图配置
		{
			RESINFO.ResLevelAreaConfig				areaConfig     =			null;
			// Returns null for an area that has no config row.
			if(mAreaData.Contains(areaId))
			{
                areaConfig = mAreaData[areaId] as RESINFO.ResLevelAreaConfig;
				return areaConfig;
			}
			return null;
		}
		/// <summary>
		/// Gets the area level count.
		/// </summary>
		/// <returns>The area level count.</returns>
		/// <param name="area">Area.</param>
		public int GetAreaLevelCount(ushort area)					//地图的关卡数
		{
			int count			=		0;
			// Hashtable keys are boxed ushort, and a boxed int would not match them. Passing area
			// as ushort is what lets Contains find the key.
			if(mAreaLevelCount.Contains(area))
			{
				return (int)mAreaLevelCount[area];
			}
			return count;
		}

		public List<ushort> GetAllAreaLevelIds(ushort area)			//某个地图的所有关卡
		{
			// Returns the stored list itself, so a caller's changes alter the map. An unknown area
			// gives null.
			if (mAreaIdToLevelIdMap.ContainsKey(area)) 
			{
				return mAreaIdToLevelIdMap[area] as List<ushort>;
			} 
			else 
			{
				return null;
			}
		}

		public int GetAreaEndLevelCnt(ushort area)					// 地图关卡的上届
		{
			// Sums the level counts of areas 1 through area, skipping ids absent from the table.
			// For example, counts {1: 10, 2: 12} with area 2 give 22.
			int levelCount			=			0;
			for(ushort i = 1; i <= area; i++)
			{
				if (mAreaLevelCount.Contains(i))
				{
					levelCount		+=			(int)mAreaLevelCount[i];
				}
			}
			return levelCount;
		}

		public ushort GetLevelAreaID(ushort levelID)			// 关卡id得到对应的地图id
		{
			ResLevelCryptoConfig config				=		GetLevelConfig(levelID);
			if (config!=null) 
			{
				return config.wArea;
			}
			// Also returns 0 for a level id that has no config.
			return 0;
		}

		public bool IsAreaEndLevel(ushort levelID)			// 是不是地图的最后一关
		{
			// Treats level ids as running totals of area counts, starting from area 1, and returns
			// true when levelID equals a running total. For example, counts {1: 10, 2: 12} make 10
			// and 22 end levels, while 11 returns false at area 2. A missing area id among
			// 1..Count ends the search with false.
			int count			=		0;
			for(ushort i = 1;i <= mAreaLevelCount.Count; i ++)
			{
				int areaCount	=		0;
				if(!mAreaLevelCount.Contains(i))
				{
					return false;
				}
				areaCount		=			(int)mAreaLevelCount[i];
				count			+=			areaCount;
				if(levelID < count)
				{
					return false;
				}
				if(levelID == count)
				{
					return true;
				}
			}
			return false;
		}

		public int GetGameMode(ushort level)						// 根据关卡id得到游戏模式
		{
			ResLevelCryptoConfig 			config    =    GetLevelConfig(level);
			// Returns 0 for a level id that has no config.
			if (config != null) return config.wGameMode;
			return 0;
		}

		public ResLevelCryptoConfig GetLevelConfig(ushort level)
		{
			ResLevelCryptoConfig config;
			// TryGetValue avoids a second lookup. The result is null for an unknown level.
			if (!mLevelCryptoData.TryGetValue(level, out config))
			{
				return null;
			}
			return config;
		}
		#endregion

		#region 英雄关系相关
		/// <summary>
		/// Gets the un lock tower identifier.
		/// </summary>
		/// <returns>The un lock tower identifier.</returns>
		/// <param name="levelMax">Level max.</param>
		public HashSet<int> GetUnLockTowerId(ushort levelMax)				// 根据关卡得到解锁英雄
		{
			// Probes every id from 1 to levelMax, skipping missing levels. The HashSet drops
			// repeats when several levels name the same tower.
			HashSet<int> 				ids			=				new HashSet<int>();
			for(ushort i = 1; i <= levelMax; i ++)
			{
				ResLevelCryptoConfig 		config 		= 				GetLevelConfig(i);      
				if(config != null)
				{
					ids.Add(config.wNewTowerId);
				}
			}
			return ids;
		}
		#endregion

		/// <summary>
		/// Gets the level available tower.
		/// </summary>
		/// <returns>The level available tower.</returns>
		/// <param name="levelId">Level identifier.</param>
		public List<uint> GetLevelAvailableTower(ushort levelId)		// 根据关卡id得到当前关卡可用的英雄或者扑克牌
		{
			ResLevelCryptoConfig        	config 		= 			 GetLevelConfig(levelId);
			// Copies the first 8 TowerInfo entries, so TowerInfo must hold at least 8. An unknown
			// level gives an empty list.
			List<uint>						towerList	=			 new List<uint>();
			if(config != null)
			{
				for(int i = 0; i < 8; i ++)
				{
					if(towerList.Count < 8)
					{
						towerList.Add(config.TowerInfo[i]);
					}
				}
			}
			return towerList;
		}
		/// <summary>
		/// Gets the name of the tutorial prefab.
		/// </summary>
		/// <returns>The tutorial prefab name.</returns>
		/// <param name="level">Level.</param>
		/// <param name="prefix">Prefix.</param>
		public string GetTutorialPrefabName(ushort level, char prefix)		// 获取TutorialPrefab
		{
			ResLevelCryptoConfig 				config 			= 			GetLevelConfig(level);
			if(config != null && config.szTutorial != "")
			{
				// szTutorial is a comma-separated list whose entries begin with a one-character
				// tag. The first entry tagged with prefix is returned as Tutorial/ plus the rest
				// of that entry. For example, "Aintro,Bmove" with prefix 'B' gives
				// "Tutorial/move".
				string[] 				prefabs			=			config.szTutorial.Split(',');
				for(int i = 0; i < prefabs.Length; i ++)
				{
					string 		prefabName 				=			 prefabs[i];
					if(prefabName[0]	==	prefix)
					{
						return string.Format("Tutorial/{0}", prefabName.Substring(1));
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Gets the name of the tower unlock level.
		/// </summary>
		/// <returns>The tower unlock level name.</returns>
		/// <param name="towerId">Tower identifier.</param>
		public string getTowerUnlockLevelName(uint towerId)					// 根据角色id得到解锁对应关卡的名字
		{
			// Returns the DisplayName of the first matching level, minus its first character.
			// Which level wins among several depends on dictionary enumeration order. The result
			// is null when no level matches.
			foreach(KeyValuePair<ushort, ResLevelCryptoConfig> pair in mLevelCryptoData)
			{
				if(pair.Value.wNewTowerId == towerId)
				{
					return pair.Value.DisplayName.Substring(1);
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the raids cost value.
		/// </summary>
		/// <returns>The raids cost value.</returns>
		/// <param name="levelID">Level I.</param>
		/// <param name="difficulty">Difficulty.</param>
		public int GetRaidsCostValue(ushort levelID,int difficulty){                                       // 得到关卡levleId 困难等级difficulty 的 扫荡花费
			ResLevelCryptoConfig config = GetLevelConfig (levelID);
			// Returns 0 for an unknown level, or when difficulty is not below the length of
			// astDifficultyCfg.
			if (config != null && config.astDifficultyCfg.Length>difficulty) return config.astDifficultyCfg[difficulty].iRaidsDoneCost;
			return 0;
		}

        public SortedDictionary<int, List<PkgCS.BattleDropAward>> GetLevelDrop(ushort levelId, int difficult)
		{
            // Scans the first five drop slots of the chosen difficulty. NONE slots are skipped,
            // DROP slots expand through AwardDataManager's drop group, and any other type is added
            // directly. difficult must index astDifficultyCfg, and astDrop needs at least five
            // entries. An unknown level gives an empty map.
            SortedDictionary<int, List<PkgCS.BattleDropAward>> dropList = new SortedDictionary<int, List<PkgCS.BattleDropAward>>();
            ResLevelCryptoConfig cfg = ResDataSingleton<LevelDataManager>.Instance().GetLevelConfig(levelId);
            if (cfg == null)
            {
                return dropList;
            }
            RESINFO.ResLevelDifficultyConfig difficulyty = cfg.astDifficultyCfg[difficult];
            for (int index = 0; index < 5; ++index)
			{
                RESINFO.LevelDifficultyDropItem item = difficulyty.astDrop[index];
                switch ((ITEM_TYPE)item.dwItemType)
                {
                    case ITEM_TYPE.ITEM_TYPE_NONE:
                        break;
                    case ITEM_TYPE.ITEM_TYPE_DROP:
                        RESINFO.ResDropAward dropgroup = ResDataSingleton<AwardDataManager>.Instance().GetResDropAwardById(item.dwID);
                        if (dropgroup != null)
                        {
                            for (int gnum = 0; gnum < dropgroup.astItemList.Length; ++gnum)
                            {
                                RESINFO.DropItem groupitem = dropgroup.astItemList[gnum];
                                // The ref parameter passes the same SortedDictionary through, so
                                // every group entry lands in the one result.
                                SearchInDropGroup(groupitem, ref dropList);
                            }
                        }
                        break;
                    default:
                        AddIntoDropList((byte)item.dwItemType, item.dwID, item.dwStarLevel, 1, item.bDisplayPriority, ref dropList);
                        break;
                }
			}
			return dropList;
		}
        private void AddIntoDropList(byte bType, uint id, uint starLevel, uint count, int displayPriority, ref SortedDictionary<int, List<PkgCS.BattleDropAward>> dropList)
        {
            PkgCS.BattleDropAward dropItem = new PkgCS.BattleDropAward();
            dropItem.bType = bType;
            dropItem.dwId = id;
            dropItem.dwStarlevel = starLevel;
            dropItem.dwNum = count;
            // Creates the bucket for a new priority. Items in a bucket keep insertion order, and
            // SortedDictionary enumerates priorities in ascending order.
            if (!dropList.ContainsKey(displayPriority))
            {
                dropList[displayPriority] = new List<PkgCS.BattleDropAward>();
            }
            dropList[displayPriority].Add(dropItem);
        }

        private void SearchInDropGroup(RESINFO.DropItem item, ref SortedDictionary<int, List<PkgCS.BattleDropAward>> dropList)
        {
            // Turns one drop-group entry into preview items. Some types expand to many towers, and
            // some add nothing.
            switch ((DROPITEM_TYPE)item.bType)
            {
                case DROPITEM_TYPE.DROPITEM_TYPE_GOLDCOIN:
                case DROPITEM_TYPE.DROPITEM_TYPE_DIAMOND:
                    // Gold and diamond entries carry no id or star level, so 0 is stored for both.
                    AddIntoDropList(item.bType, 0, 0, 1, item.bDisplayPriority, ref dropList);
                    break;
                case DROPITEM_TYPE.DROPITEM_TYPE_CARD_TOWER:
                case DROPITEM_TYPE.DROPITEM_TYPE_CARD_HERO:
                    AddIntoDropList(item.bType, item.dwId, item.dwStarLevel, 1, item.bDisplayPriority, ref dropList);
                    break;
                case DROPITEM_TYPE.DROPITEM_TYPE_PLAYERCARD_TOWER:
                case DROPITEM_TYPE.DROPITEM_TYPE_CHIP_TOWER_UNLOCK:
                    // Lists each tower in TowerInfoTable that CardPack reports as owned, using the
                    // entry's star level and priority for all of them.
                    Dictionary<ushort, TowerDataManager.TowerInfo> towerList = ResDataSingleton<TowerDataManager>.Instance().TowerInfoTable;
                    IDictionaryEnumerator etor = towerList.GetEnumerator();
                    while (etor.MoveNext())
                    {
                        uint tid = (ushort)etor.Key;
                        if (CardPack.GetOwnedTowerCard(tid) != null)
                        {
                            AddIntoDropList(item.bType, tid, item.dwStarLevel, 1, item.bDisplayPriority, ref dropList);
                        }
                    }
                    break;
                case DROPITEM_TYPE.DROPITEM_TYPE_PLAYERCARD_HERO:
                // Hero player cards, hero chip purchases and the two item types below add nothing
                // to the preview.
                case DROPITEM_TYPE.DROPITEM_TYPE_CHIP_HERO_BUY:
                    break;
                case DROPITEM_TYPE.DROPITEM_TYPE_CFGCARD_TOWER:
                case DROPITEM_TYPE.DROPITEM_TYPE_CHIP_TOWER_RAND:
                    // Lists every tower in the table, owned or not, reusing the variables declared
                    // in the earlier case.
                    towerList = ResDataSingleton<TowerDataManager>.Instance().TowerInfoTable;
                    etor = towerList.GetEnumerator();
                    while (etor.MoveNext())
                    {
                        ushort tid = (ushort)etor.Key;
                        AddIntoDropList(item.bType, tid, item.dwStarLevel, 1, item.bDisplayPriority, ref dropList);
                    }
                    break;
                case DROPITEM_TYPE.DROPITEM_TYPE_ITEM:
                case DROPITEM_TYPE.DROPITEM_TYPE_ITEM_RAND:
                    break;
                case DROPITEM_TYPE.DROPITEM_TYPE_CHIP_TOWER:
                case DROPITEM_TYPE.DROPITEM_TYPE_CHIP_HERO:
                    AddIntoDropList(item.bType, item.dwId, item.dwStarLevel, 1, item.bDisplayPriority, ref dropList);
                    break;
                case DROPITEM_TYPE.DROPITEM_TYPE_EUIPMENT:
                case DROPITEM_TYPE.DROPITEM_TYPE_CHIP_EUIPMENT:
                case DROPITEM_TYPE.DROPITEM_TYPE_CONSUMABLE:
                    AddIntoDropList(item.bType, item.dwId, item.dwStarLevel, 1, item.bDisplayPriority, ref dropList);
                    break;
            }
        }

		/// <summary>
		/// Gets the sub content guide config by level.
		/// </summary>
		/// <returns>The sub content guide config by level.</returns>
		/// <param name="level">Level.</param>
		public RESINFO.ResSubContentGuideConfig GetSubContentGuideConfigByLevel(int level)
		{
			if(mSubContentGuideData != null)
			{
	  			// Returns the first config whose inclusive show range contains level, so with
	  			// overlapping ranges the earlier row wins. The result is null when none match or
	  			// the list is unset.
	  			for(int i = 0; i < mSubContentGuideData.Count; i ++)
				{
					RESINFO.ResSubContentGuideConfig		 cfg    =   mSubContentGuideData[i];
					if(level >= cfg.wStartShowLevel && level <= cfg.wEndShowLevel)
					{
						return cfg;
					}
				}
			}
			return null;
		}
	}

}
