/*
 * Keeps the UI loot configuration for each level, keyed by level id, loading it from a binary
 * config file when constructed and reloading it through OnDataUpdated, which re-reads the file by
 * name and ignores the bytes it is passed.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;


public class UILevelLootDataManager : ResDataSingleton<UILevelLootDataManager>
{
    private Dictionary<uint, RESINFO.UILootConfig> m_dataMap;

    public UILevelLootDataManager()
    {
        var resDataModule = Singleton<ResDataModule>.Instance();
        var data = resDataModule.GetTdrData<RESINFO.UILootConfig>("UILootConfig.bin", OnDataUpdated);
        this.ResetData(data);
    }

    /// <summary>
    /// A new map replaces the old one on each load, so rows removed from the file disappear; a
    /// repeated dwLevel keeps the last row.
    /// </summary>
    void ResetData(RESINFO.UILootConfig[] data)
    {
        m_dataMap = new Dictionary<uint, RESINFO.UILootConfig>();

        for (var i = 0; i < data.Length; i++)
        {
            m_dataMap[data[i].dwLevel] = data[i];
        }
    }

    /// <summary>
    /// Returns null for levels without a row.
    /// </summary>
    public RESINFO.UILootConfig GetConfigByLevel(uint levelId)
    {
        return m_dataMap.ContainsKey(levelId) ? m_dataMap[levelId] : null;
    }

    public void OnDataUpdated(byte[] inData)
    {
        var resDataModule = Singleton<ResDataModule>.Instance();
        var data = resDataModule.GetTdrData<RESINFO.UILootConfig>("UILootConfig.bin", OnDataUpdated);
        this.ResetData(data);
    }
}
