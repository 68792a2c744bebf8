/*
 * Loads the proving-mode activity and level configuration tables and keeps them as lists of plain
 * objects. The constructor fetches both binary tables, registering a reload callback for each, and
 * converts every record through the matching CopyFrom. Later updates arrive as raw bytes, are
 * decoded by the byte[] overload of GetTdrData, and go through the same Reset methods. Both lists
 * are created lazily by their properties, so they are never null when read.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;

namespace Assets.Scripts.Framework.ResDataModule
{
    /// <summary>
    /// One activity row: its ID, the five copy IDs from the record's numbered fields, and its
    /// number.
    /// </summary>
    public class ProvingAllDataNew
    {
        public int ActivityID;
        public int[] CopyID;
        public int ActivityNumber;

        public void CopyFrom(ResProvingAllConfig AllConfig)
        {
            this.ActivityID = AllConfig.iActivityID;
            // A fresh array of exactly five is built on each copy, filled from the numbered fields
            // in order, so index 0 is iCopyID1.
            CopyID = new int[5];
            CopyID[0] = AllConfig.iCopyID1;
            CopyID[1] = AllConfig.iCopyID2;
            CopyID[2] = AllConfig.iCopyID3;
            CopyID[3] = AllConfig.iCopyID4;
            CopyID[4] = AllConfig.iCopyID5;
            ActivityNumber = AllConfig.iActivityNumber;
        }
    }
    /// <summary>
    /// One proving level row. The byte-array text fields are decoded from UTF-8, and the numbered
    /// item and level fields are gathered into arrays.
    /// </summary>
    public class ProvingLevelDataNew
    {
        public int CopyID;
        public ushort TypeAstrict;
        public int OpenTimeDay;
        public ushort CopyOpenPeriod;
        public int OpenTimeDot;
        public string CopyName;
        public string OpenTimeDes;
        public string CopyDes;
        public int[] Item;
        public int[] Lv;
        public string ModelName;
        public int Num;

        public void CopyFrom(ResProvingLevelConfig levelConfig)
        {
            CopyID = levelConfig.iCopyID;
            TypeAstrict = levelConfig.wTypeAstrict;
            OpenTimeDay = levelConfig.iOpenTimeDay;
            CopyOpenPeriod = levelConfig.wCopyOpenPeriod;
            OpenTimeDot = levelConfig.iOpenTimeDot;
            CopyName = StringUtility.UTF8BytesToString(levelConfig.szCopyName);
            OpenTimeDes = StringUtility.UTF8BytesToString(levelConfig.szOpenTimeDes);
            CopyDes = StringUtility.UTF8BytesToString(levelConfig.szCopyDes);
            ModelName = StringUtility.UTF8BytesToString(levelConfig.szModelName);
            // Fixed sizes matching the numbered fields: six items and ten levels, with index i
            // holding field i+1.
            Item = new int[6];
            Lv = new int[10];
            Item[0] = levelConfig.iItem1;
            Item[1] = levelConfig.iItem2;
            Item[2] = levelConfig.iItem3;
            Item[3] = levelConfig.iItem4;
            Item[4] = levelConfig.iItem5;
            Item[5] = levelConfig.iItem6;
            Lv[0] = levelConfig.iLv1;
            Lv[1] = levelConfig.iLv2;
            Lv[2] = levelConfig.iLv3;
            Lv[3] = levelConfig.iLv4;
            Lv[4] = levelConfig.iLv5;
            Lv[5] = levelConfig.iLv6;
            Lv[6] = levelConfig.iLv7;
            Lv[7] = levelConfig.iLv8;
            Lv[8] = levelConfig.iLv9;
            Lv[9] = levelConfig.iLv10;
            Num = levelConfig.iNum;
        }
    }

    public class ProvingModeDifficultDataNew
    {
        public ProvingModeDifficultDataNew() { }
    }

    public class ProvingModeDataManagerNew : ResDataSingleton<ProvingModeDataManagerNew>
    {
        List<ProvingLevelDataNew> m_LevelData = null;
        List<ProvingAllDataNew> m_AllData = null;

        public ProvingModeDataManagerNew()
        {
            ResDataModule resModule = Singleton<ResDataModule>.Instance();
            // GetTdrData receives the update callback along with the file name, and its returned
            // array is applied straight away.
            ResProvingLevelConfig[] levelConfigs = resModule.GetTdrData<ResProvingLevelConfig>("ResProvingLevelConfig.bin", OnLevelDataUpdatedNew);
			ResetLevelData(levelConfigs);
            ResProvingAllConfig[] allConfigs = resModule.GetTdrData<ResProvingAllConfig>("ResProvingAllConfig.bin", OnAllDataUpdatedNew);
			ResetAllData(allConfigs);
        }

        /// <summary>
        /// Replaces the level list with one object per record. Null or empty input logs a warning
        /// and keeps the previous contents instead of clearing them.
        /// </summary>
        public void ResetLevelData(ResProvingLevelConfig[] data)
        {
            if (data == null || data.Length == 0)
            {
                ssLogger.LogWarning("ResProvingLevelConfig.bin is not found!");
                return;
            }
            // Goes through the property so the list exists before it is cleared.
            LevelData.Clear();
            for (int i = 0; i < data.Length; i++)
            {
                ProvingLevelDataNew levelData = new ProvingLevelDataNew();
                levelData.CopyFrom(data[i]);
                LevelData.Add(levelData);
            }
        }

        /// <summary>
        /// Same replace-or-keep rule as ResetLevelData, applied to the activity list.
        /// </summary>
        public void ResetAllData(ResProvingAllConfig[] data)
        {
            if (data == null || data.Length == 0)
            {
                ssLogger.LogWarning("ResProvingDifficultConfig.bin is not found!");
                return;
            }
            AllData.Clear();
            for (int i = 0; i < data.Length; i++)
            {
                ProvingAllDataNew allData = new ProvingAllDataNew();
                allData.CopyFrom(data[i]);
                AllData.Add(allData);
            }
        }

        /// <summary>
        /// Reload path: decodes the updated bytes and rebuilds the list, so an empty decode leaves
        /// the old data in place.
        /// </summary>
        public void OnLevelDataUpdatedNew(byte[] inData)
        {
            ResProvingLevelConfig[] tdrData = Singleton<ResDataModule>.Instance().GetTdrData<ResProvingLevelConfig>(inData);
            ResetLevelData(tdrData);
        }

        public void OnAllDataUpdatedNew(byte[] inData)
        {
            ResProvingAllConfig[] tdrData = Singleton<ResDataModule>.Instance().GetTdrData<ResProvingAllConfig>(inData);
            ResetAllData(tdrData);
        }

        public List<ProvingAllDataNew> AllData
        {
            // Lazily creates the list on first access, which makes the Reset methods and callers
            // safe to use before any data loads.
            get { if (m_AllData == null) m_AllData = new List<ProvingAllDataNew>(); 
                  return m_AllData; }
        }

        public List<ProvingLevelDataNew> LevelData
        {
            get { if (m_LevelData == null) m_LevelData = new List<ProvingLevelDataNew>(); 
                  return m_LevelData; }
        }
    }
}
