/*
 * Keeps tutorial steps and their triggers in two dictionaries. The constructor first loads both
 * from TutorialConfig.bin and TutorialTriggerConfig.bin through ResDataModule.GetTdrData. It
 * passes OnDataUpdated and OnTriggerUpdate as the callbacks that take raw bytes; these decode the
 * bytes with another GetTdrData overload and rebuild the matching table through ResetData or
 * ResetTriggerData.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;

public class TutorialDataManager : ResDataSingleton<TutorialDataManager>
{
    private readonly Dictionary<uint, TutorialData> _mTutorialTable;
    private readonly Dictionary<uint, TutorialTriggerData> _mTutorialTriggerTable = new Dictionary<uint, TutorialTriggerData>();

    public TutorialDataManager()
    {
        // This must be assigned before the ResetData call below, because ResetData clears this
        // dictionary straight away.
        _mTutorialTable = new Dictionary<uint, TutorialData>();

        var resDataModule = Singleton<ResDataModule>.Instance();
        var inData = resDataModule.GetTdrData<RESINFO.ResTutorial>("TutorialConfig.bin", OnDataUpdated);
        ResetData(inData);

        var triggerinData = resDataModule.GetTdrData<RESINFO.ResTutorialTrigger>("TutorialTriggerConfig.bin", OnTriggerUpdate);
        ResetTriggerData(triggerinData);
    }

    public TutorialData GetTutorialData(uint id)
    {
        TutorialData value;
        return _mTutorialTable.TryGetValue(id, out value) ? value : null;
    }

    public void ResetData(RESINFO.ResTutorial[] inData)
    {
        _mTutorialTable.Clear();
        // A null inData throws here after the table has already been cleared. Because the indexer
        // is used, a repeated dwId overwrites the earlier entry instead of throwing.
        foreach (var data in inData)
        {
            var tutorialData = new TutorialData();
            tutorialData.CopyFrom(data);
            _mTutorialTable[data.dwId] = tutorialData;
        }
    }

    public void OnDataUpdated(byte[] inData)
    {
        var resDataModule = Singleton<ResDataModule>.Instance();
        var data = resDataModule.GetTdrData<RESINFO.ResTutorial>(inData);
        ResetData(data);
    }

    public void OnTriggerUpdate(byte[] inData)
    {
        var resDataModule = Singleton<ResDataModule>.Instance();
        var data = resDataModule.GetTdrData<RESINFO.ResTutorialTrigger>(inData);
        ResetTriggerData(data);
    }

    public void ResetTriggerData(RESINFO.ResTutorialTrigger[] inData)
    {
        _mTutorialTriggerTable.Clear();
        foreach (var data in inData)
        {
            var triggerData = new TutorialTriggerData();
            triggerData.CopyFrom(data);
            // Triggers are keyed by their own dwId, not by tutorialId, which is why the lookup by
            // tutorial id has to scan.
            _mTutorialTriggerTable[data.dwId] = triggerData;
        }
    }

    public TutorialTriggerData GetTutorialTriggerDataByTutorialId(uint id)
    {
        // Linear scan over all triggers that returns null when none match. For example, if
        // triggers keyed 5 and 9 both carry tutorialId 3, whichever the enumeration yields first
        // is returned.
        return _mTutorialTriggerTable.Where(trigger => trigger.Value.tutorialId == id).Select(trigger => trigger.Value).FirstOrDefault();
    }

    public Dictionary<uint, TutorialTriggerData> GetAllTriggerData()
    {
        return _mTutorialTriggerTable;
    }
}
