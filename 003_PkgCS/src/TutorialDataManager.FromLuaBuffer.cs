/*
 * Keeps two lookup tables, one for tutorial steps and one for their triggers, and rebuilds each
 * one whole on every update. OnDataUpdated and OnTriggerUpdate decode a raw buffer with
 * LuaByteBuffer into a ResTutorial or ResTutorialTrigger array. They then hand that array to
 * ResetData or ResetTriggerData, which clear the table and refill it. The getters only read the
 * tables and return null for ids that are absent.
 */
using RESINFO;
using LitJson;
using PA.TABLE;
using PA.TABLE.RESINFORMANAGER;
using PA.Waypoint;
using System.Collections.Generic;
using TableData.Info;
using UnityEngine;
using PA.TABLE.DYNAMIC;
// 数据管理
public class TutorialDataManager : ResDataSingleton<TutorialDataManager>
{
    /// <summary>
    /// Keyed by TutorialData.id and written only by ResetData.
    /// </summary>
    private Dictionary<uint, TutorialData> Id2TutorialDataDic = new Dictionary<uint, TutorialData>();

    public TutorialData GetTutorialData(uint id)
    {
        return Id2TutorialDataDic.ContainsKey(id) ? Id2TutorialDataDic[id] : null;
    }

    public void ResetData(ResTutorial[] tutorials)
    {
        Debug.Log("TutorialDataManager::::ResetData Called!");
        // The table is cleared before the null check, so a null array leaves it empty rather than
        // holding the previous data.
        Id2TutorialDataDic.Clear();
        if (null == tutorials)
            return;

        for (int i = 0; i < tutorials.Length; ++i)
        {
            TutorialData td = new TutorialData();
            td.CopyFrom(tutorials[i]);
            // Add throws ArgumentException on a repeated id. Entries added before it stay, and the
            // rest of the array is not loaded.
            Id2TutorialDataDic.Add(td.id, td);
        }
    }

    public void OnDataUpdated(byte[] buffer){
        LuaByteBuffer lbb = new LuaByteBuffer(buffer);
        // The buffer starts with two uints, a type value and then the record count. Both must be
        // consumed in this order so that the first record's fields start at the right position.
        uint type = lbb.ReadUInt();
        uint length = lbb.ReadUInt();
        ResTutorial[] tutorials = new ResTutorial[length];
        // Each record is 17 reads in a fixed order, so a count of 2 means 34 reads. If the order
        // differs from how the buffer was written, every later field shifts. A count of 0 gives an
        // empty array, and the table ends up empty.
        for (int i = 0; i < length; ++i){
            uint id = lbb.ReadUInt();
            uint nextId = lbb.ReadUInt();
            string command = lbb.ReadString();
            string desc = lbb.ReadString();
            int offsetX = lbb.ReadInt();
            int offsetY = lbb.ReadInt();
            string hint = lbb.ReadString();
            uint interupt = lbb.ReadUInt();
            uint recoverId = lbb.ReadUInt();
            uint free = lbb.ReadUInt();
            uint delay = lbb.ReadUInt();
            string excommand = lbb.ReadString();
            uint frozen = lbb.ReadUInt();
            uint sync = lbb.ReadUInt();
            uint audioActive = lbb.ReadUInt();
            string audioName = lbb.ReadString();
            uint showMask = lbb.ReadUInt();

            tutorials[i] = new ResTutorial(id, nextId, command, desc, offsetX, offsetY, hint, interupt, recoverId, free, delay, excommand, frozen, sync, audioActive, audioName, showMask);
        }

        ResetData(tutorials);
        return;
    }

    /// <summary>
    /// Keyed by tutorialId, so each tutorial has at most one trigger here.
    /// </summary>
    private Dictionary<uint, TutorialTriggerData> TutorialId2TriggerDataDic = new Dictionary<uint, TutorialTriggerData>();

    public void OnTriggerUpdate(byte[] buffer)
    {
        LuaByteBuffer lbb = new LuaByteBuffer(buffer);
        uint type = lbb.ReadUInt();
        uint length = lbb.ReadUInt();
        ResTutorialTrigger[] resTriggers = new ResTutorialTrigger[length];
        for (int i = 0; i < length; ++i)
        {
            uint tutorialId = lbb.ReadUInt();
            uint groupId = lbb.ReadUInt();
            // eventType is read as a ushort, narrower than the uint reads around it, and then
            // widened to uint. Reading it with another width would misalign every field after it.
            uint eventType = lbb.ReadUShort();
            string parameter = lbb.ReadString();
            string param1 = lbb.ReadString();
            string param2 = lbb.ReadString();
            string param3 = lbb.ReadString();
            string param4 = lbb.ReadString();
            string param5 = lbb.ReadString();
            string param6 = lbb.ReadString();
            uint paramers = lbb.ReadUInt();
            resTriggers[i] = new ResTutorialTrigger(tutorialId, groupId, eventType, parameter, param1, param2, param3, param4, param5, param6, paramers);
        }

        ResetTriggerData(resTriggers);
        return;
    }

    public void ResetTriggerData(ResTutorialTrigger[] resTriggers)
    {
        Debug.Log("TutorialDataManager::::ResetTriggerData Called!");
        TutorialId2TriggerDataDic.Clear();
        if (null == resTriggers)
            return;

        for (int i = 0; i < resTriggers.Length; ++i)
        {
            TutorialTriggerData td = new TutorialTriggerData();
            td.CopyFrom(resTriggers[i]);
            // A second trigger with the same tutorialId makes Add throw, which stops loading part
            // way through the array.
            TutorialId2TriggerDataDic.Add(td.tutorialId, td);
        }
    }

    public TutorialTriggerData GetTutorialTriggerDataByTutorialId(uint tutorialId)
    {
        if (TutorialId2TriggerDataDic.ContainsKey(tutorialId))
            return  TutorialId2TriggerDataDic[tutorialId];
        return null;
    }

    /// <summary>
    /// Returns the live dictionary, not a copy. Later calls to ResetTriggerData clear and refill
    /// this same instance under any caller holding it.
    /// </summary>
    public Dictionary<uint,TutorialTriggerData> GetAllTriggerData()
    {
        return TutorialId2TriggerDataDic;
    }
}
