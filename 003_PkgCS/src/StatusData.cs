/*
 * Groups buff rows by buff id into lists whose positions act as 1-based levels. CopyFrom rebuilds
 * the whole dictionary from an array, and GetSingleStatusData reads it back by id and level.
 */
using System.Collections.Generic;

using RESINFO;
using UnityEngine;

[System.Serializable]
public class StatusData
{
    public readonly Dictionary<uint, List<SingleStatusDataCrypto>> StatusDataDict = new Dictionary<uint, List<SingleStatusDataCrypto>>();

    public void CopyFrom(RESINFO.ResBuffData[] buffDatas)
    {
        StatusDataDict.Clear();
        // Starting at uint.MaxValue, together with the null check on resultDatas, makes the first
        // row always do a lookup, even if its id is MaxValue.
        uint lastBuffId = uint.MaxValue;
        List<SingleStatusDataCrypto> resultDatas = null;
        for (int i = 0; i < buffDatas.Length; ++i)
        {
            RESINFO.ResBuffData data = buffDatas[i];
            // Consecutive rows with the same id reuse the cached list. A repeated id that is not
            // adjacent is found again with TryGetValue and appended to. Example: ids 7, 7, 9, 7
            // give id 7 three levels, and the fourth row is its level 3.
            if (data.dwBuffID != lastBuffId || resultDatas == null)
            {
                lastBuffId = data.dwBuffID;
                StatusDataDict.TryGetValue(data.dwBuffID, out resultDatas);
                if (resultDatas == null)
                {
                    resultDatas = new List<SingleStatusDataCrypto>();
                    StatusDataDict[data.dwBuffID] = resultDatas;
                }
            }
            SingleStatusDataCrypto nextData = new SingleStatusDataCrypto();
            nextData.CopyFrom(data);
            resultDatas.Add(nextData);
        }
    }


    /// <summary>
    /// levelIndex is 1-based; a level above the count clamps to the last one, e.g. 3 levels and a
    /// request for 5 gives level 3; an unknown ID or a level below 1 gives null.
    /// </summary>
    public SingleStatusDataCrypto GetSingleStatusData(uint buffID, int levelIndex)
    {
        List<SingleStatusDataCrypto> resultDatas = null;
        StatusDataDict.TryGetValue(buffID, out resultDatas);
        if (resultDatas == null || levelIndex <= 0)
        {
            return null;
        }
        else if(levelIndex > resultDatas.Count)
            return resultDatas[resultDatas.Count - 1];

        return resultDatas[levelIndex - 1];
    }
}
