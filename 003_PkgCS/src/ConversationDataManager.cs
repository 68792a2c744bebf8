/*
 * Groups conversation rows by level ID so that a level's whole script can be fetched at once. The
 * constructor reads conversation.bin, asks the resource module to unload that file, then builds
 * the table. OnDataUpdated rebuilds the table from raw bytes the same way.
 */
using Assets.Scripts.Framework.ResDataModule;
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;
using RESINFO;

public class ConversationDataManager : ResDataSingleton<ConversationDataManager>
{
    private const string CONVERSATION_LEVEL = "CONVERSATION_LEVEL";
    Dictionary<uint, Conversation[]> mConversationTable = new Dictionary<uint, Conversation[]>();

    public ConversationDataManager()
    {
        ResDataModule module = Assets.Scripts.Common.Singleton<ResDataModule>.Instance();
        Conversation[] conversationData = module.GetTdrData<Conversation>("conversation.bin", this.OnDataUpdated);
		module.UnloadGlobalDataBin("conversation.bin");
        ResetData(ref conversationData);
    }

    public void OnDataUpdated(byte[] inData)
    {
        ResDataModule module = Assets.Scripts.Common.Singleton<ResDataModule>.Instance();
        Conversation[] conversationData = module.GetTdrData<Conversation>(inData);
        ResetData(ref conversationData);
    }

    /// <summary>
    /// Rows must be ordered so that each level's rows are contiguous, because a run ends when
    /// dwLevelId changes. For levels 5,5,7 the table becomes {5: two rows, 7: one row}. A level ID
    /// that reappears after another level makes Dictionary.Add throw. Rows with level 0 at the
    /// start are gathered and then dropped, since level 0 is never stored.
    /// </summary>
    public void ResetData(ref Conversation[] inData)
    {
        mConversationTable.Clear();
        List<Conversation> tmpList = new List<Conversation>();
        uint LastLevelId = 0;
        for (int i = 0; i < inData.Length; i++)
        {
            Conversation conversation = inData[i];
            if (LastLevelId != conversation.dwLevelId)
            {
                if (LastLevelId != 0)
                {
                    mConversationTable.Add(LastLevelId, tmpList.ToArray());
                }
                LastLevelId = conversation.dwLevelId;
                tmpList.Clear();
            }
            tmpList.Add(conversation);
        }
        // Stores the final run, which the loop itself never closes.
        if (LastLevelId != 0)
        {
            mConversationTable.Add(LastLevelId, tmpList.ToArray());
        }
    }

    public bool ContainLevel(uint dwLevelId)
    {
        return mConversationTable.ContainsKey(dwLevelId);
    }

    public bool GetConversationData(uint dwLevelId, out Conversation[] conversationData)
    {
        return mConversationTable.TryGetValue(dwLevelId, out conversationData);
    }
}
