/*
 * Mail settings are loaded from two binary tables into dictionaries. Config rows are keyed by mail
 * type, and table rows by CSMailTable. The constructor loads both files and registers update
 * callbacks; each callback parses the new bytes and rebuilds its dictionary from scratch. Lookups
 * return null when a key is missing, except the type-to-table mapping, which falls back to
 * SMT_Normal.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;
using RESINFO;
using System.Collections.Generic;
using System.Linq;

public class MailDataMgr : ResDataSingleton<MailDataMgr>
{
    /// <summary>
    /// Config rows keyed by their iType. This is rebuilt on each update of MailConfigData.bin.
    /// </summary>
    private readonly Dictionary<int, MailConfigData> _mMailConfigDatas = new Dictionary<int, MailConfigData>();

    /// <summary>
    /// Table rows keyed by their bTable cast to CSMailTable. This is rebuilt on each update of
    /// MailTableData.bin.
    /// </summary>
    private readonly Dictionary<CSMailTable, MailTableData> _mMailTableDatas = new Dictionary<CSMailTable, MailTableData>();

    public MailDataMgr()
    {
        ResDataModule resDataModule = Singleton<ResDataModule>.Instance();
        // Each GetTdrData call returns the current rows and also passes the callback for later
        // updates of the same file.
        ResetMailConfigDataInfo(resDataModule.GetTdrData<MailConfigData>("MailConfigData.bin", OnMailConfigDataUpdated));
        ResetMailTableDataInfo(resDataModule.GetTdrData<MailTableData>("MailTableData.bin", OnMailTableDataUpdated));
    }

    private void OnMailConfigDataUpdated(byte[] inData)
    {
        ResDataModule resDataModule = Singleton<ResDataModule>.Instance();
        MailConfigData[] tdrDatas = resDataModule.GetTdrData<MailConfigData>(inData);
        ResetMailConfigDataInfo(tdrDatas);
    }

    private void ResetMailConfigDataInfo(MailConfigData[] inData)
    {
        // Clearing first means a reload drops types absent from the new data. Among duplicate
        // keys, the later row wins.
        _mMailConfigDatas.Clear();
        foreach (MailConfigData mailConfigData in inData)
        {
            _mMailConfigDatas[mailConfigData.iType] = mailConfigData;
        }
    }

    public MailConfigData GetMailConfigDataId(CSMailType type)
    {
        return GetMailConfigDataId((int)type);
    }

    public MailConfigData GetMailConfigDataId(int type)
    {
        return _mMailConfigDatas.ContainsKey(type) ? _mMailConfigDatas[type] : null;
    }

    public CSMailTable GetMailTableByType(CSMailType type)
    {
        // The enum is cast to byte, then widened to int for the config lookup.
        return GetMailTableByType((byte)type);
    }

    public CSMailTable GetMailTableByType(byte type)
    {
        MailConfigData mailConfigDataId = GetMailConfigDataId(type);
        if (mailConfigDataId != null)
        {
            return (CSMailTable)mailConfigDataId.bTable;
        }
        else
        {
            // Types with no config row map to SMT_Normal.
            return CSMailTable.SMT_Normal;
        }
    }

    public List<MailTableData> GetAllMailTableDatas()
    {
        // Returns a new list on each call, so callers can change it without touching the cache.
        return _mMailTableDatas.Values.ToList();
    }

    private void OnMailTableDataUpdated(byte[] inData)
    {
        ResDataModule resDataModule = Singleton<ResDataModule>.Instance();
        MailTableData[] tdrDatas = resDataModule.GetTdrData<MailTableData>(inData);
        ResetMailTableDataInfo(tdrDatas);
    }

    private void ResetMailTableDataInfo(MailTableData[] inData)
    {
        _mMailTableDatas.Clear();
        foreach (MailTableData mailTableData in inData)
        {
            _mMailTableDatas[(CSMailTable)mailTableData.bTable] = mailTableData;
        }
    }

    public MailTableData GetMailTableDataByTableType(CSMailTable table)
    {
        return _mMailTableDatas.ContainsKey(table) ? _mMailTableDatas[table] : null;
    }
}
