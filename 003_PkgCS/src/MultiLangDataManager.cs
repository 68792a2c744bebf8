/*
 * Builds a key-to-text lookup from the language configuration table and returns text for the
 * language stored in PlayerPrefs. The constructor loads "LanaguageConfig.bin" and registers
 * OnDataUpdated, so later updates decode the new bytes and rebuild the table through ResetData.
 * GetLangString falls back to the key itself whenever no matching translation is selected. Every
 * returned string has literal "\n" sequences turned into real newlines.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using UnityEngine;

public class MultiLangDataManager : ResDataSingleton<MultiLangDataManager>
{
    readonly Dictionary<string, LanguageDataEntry> _mLangTable = new Dictionary<string, LanguageDataEntry>();

    /// <summary>
    /// 多语言数据项
    /// </summary>
    public Dictionary<string, LanguageDataEntry> mLangTable
    {
        get { return this._mLangTable; }
    }


    public MultiLangDataManager()
    {
        // Replaces the instance created by the field initializer. The readonly field may be
        // assigned here because this is the constructor.
        _mLangTable = new Dictionary<string, LanguageDataEntry>();
        ResDataModule resModule = Singleton<ResDataModule>.Instance();
        ResLanguageConfig[] itemConfigs = resModule.GetTdrData<ResLanguageConfig>(@"LanaguageConfig.bin", OnDataUpdated);
        ResetData(itemConfigs);
    }

    /// <summary>
    /// 资源更新时更新数据
    /// </summary>
    /// <param name="inData"></param>
    public void OnDataUpdated(byte[] inData)
    {
        ResDataModule resModule = Singleton<ResDataModule>.Instance();
        ResLanguageConfig[] itemConfigs = resModule.GetTdrData<ResLanguageConfig>(inData);
        ResetData(itemConfigs);
    }

    /// <summary>
    /// 通过资源重新创建数据
    /// </summary>
    /// <param name="inData"></param>
    public void ResetData(ResLanguageConfig[] inData)
    {
        // The table is cleared before refilling, so only the latest data remains. Dictionary.Add
        // throws on a duplicate key, which leaves the table partly filled.
        _mLangTable.Clear();
        foreach (var langData1 in inData)
        {
            LanguageDataEntry langData = new LanguageDataEntry();
            langData.CopyFrom(langData1);
            _mLangTable.Add(langData.Key, langData);
        }
    }

    /// <summary>
    /// 通过key获取语言文本
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public string GetLangString(string key)
    {
        // Null or empty keys give an empty string, not the key.
        if (string.IsNullOrEmpty(key))
        {
            return string.Empty;
        }
        LanguageDataEntry dataEntry;
        bool isKex = mLangTable.TryGetValue(key, out dataEntry);
        if (isKex)
        {
            // The "Language" preference chooses the text. Only "zh_tw" and "en" select entry text.
            // An unset value or any other value returns the key.
            string language = PlayerPrefs.GetString("Language", "");
            if (string.IsNullOrEmpty(language))
            {
                // The two-character sequence backslash-n is replaced with a newline, so "A\\nB"
                // returns as two lines.
                return key.Replace("\\n", "\n");
            }

            switch (language)
            {
                case "zh_tw":
                    return dataEntry.ChineseTraditionalText.Replace("\\n", "\n");

                case "en":
                    return dataEntry.EnglistText.Replace("\\n", "\n");
            }
        }

        return key.Replace("\\n", "\n");
    }
}
