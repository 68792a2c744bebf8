/*
 * Holds one PvP tower field's weights for a level and works out which tower types rank highest
 * there. CopyFrom wraps each tower weight and pairs it with the type number 100 plus its position.
 * It sorts those pairs by weight from high to low and keeps the first bVaildWeightRank types in
 * astTowerType.
 */
using System;
using System.Collections.Generic;

#region PVPTowerFieldWeight

namespace Assets.Scripts.Framework.ResDataModule
{
    /// <summary>
    /// Pairs a tower weight with its tower type number, so sorting by weight keeps the two
    /// together.
    /// </summary>
    internal struct SortedWeightType : IComparable<SortedWeightType>
    {
        public int weight;
        public uint type;

        /// <summary>
        /// Reverses the usual comparison so that List.Sort puts higher weights first: with this at
        /// 5 and other at 3 it returns -1, placing this ahead. Equal weights return 0, and since
        /// List.Sort is not stable, their order afterwards is not fixed.
        /// </summary>
        public int CompareTo(SortedWeightType other)
        {
            if (other.weight < this.weight)
                return -1;
            else if (other.weight > this.weight)
                return 1;
            else
                return 0;
        }
    };

    public class PVPTowerFieldWeight
    {
        public ushort wLevelID;
        public byte bTowerFieldID { get { return _bTowerFieldID.Value; } set { _bTowerFieldID.Value = value; } }
        public ByteSimpleCryptoWrapper[] szTowerWeight;
        public byte bSingleWeight { get { return _bSingleWeight.Value; } set { _bSingleWeight.Value = value; } }
        public byte bAOEWeight { get { return _bAOEWeight.Value; } set { _bAOEWeight.Value = value; } }
        public byte bSlowWeight { get { return _bSlowWeight.Value; } set { _bSlowWeight.Value = value; } }
        public byte bPriority { get { return _bPriority.Value; } set { _bPriority.Value = value; } }
        public byte bVaildWeightRank { get { return _bVaildWeightRank.Value; } set { _bVaildWeightRank.Value = value; } }
        public byte bPriorityModify { get { return _bPriorityModify.Value; } set { _bPriorityModify.Value = value; } }
        public uint[] astTowerType;

        private ByteSimpleCryptoWrapper _bTowerFieldID = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bSingleWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bAOEWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bSlowWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bVaildWeightRank = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bPriorityModify = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bPriority = new ByteSimpleCryptoWrapper();

        public void CopyFrom(RESINFO.ResPvPTowerFieldWeight res)
        {
            wLevelID = res.wLevelID;
            bTowerFieldID = res.bTowerFieldID;
            bSingleWeight = res.bSingleWeight;
            bAOEWeight = res.bAOEWeight;
            bSlowWeight = res.bSlowWeight;
            bPriority = res.bPriority;
            bVaildWeightRank = res.bVaildWeightRank;
            bPriorityModify = res.bPriorityModify;

            // Only the first wTowerWeightCount entries of res.szTowerWeight are read, so that
            // array must hold at least that many.
            List<SortedWeightType> sortedList = new List<SortedWeightType>(res.wTowerWeightCount);
            szTowerWeight = new ByteSimpleCryptoWrapper[res.wTowerWeightCount];
            for (int i = 0; i < res.wTowerWeightCount; i++)
            {
                szTowerWeight[i] = new ByteSimpleCryptoWrapper();
                szTowerWeight[i].Value = res.szTowerWeight[i];
                var item = new SortedWeightType();
                item.weight = res.szTowerWeight[i];
                // Type numbers start at 100 for weight slot 0, so slot i stands for type 100 + i.
                item.type = (uint)(100 + i);
                sortedList.Add(item);
            }
            sortedList.Sort();
            // The rank is capped at the number of weights. Example: weights 2, 7 and 5 with rank 2
            // sort to 7 (type 101), 5 (102) and 2 (100), giving astTowerType {101, 102}; a rank of
            // 0 gives an empty array.
            int rank = res.bVaildWeightRank <= sortedList.Count ? res.bVaildWeightRank : sortedList.Count;
            astTowerType = new uint[rank];
            for (int i = 0; i < rank; i++)
            {
                astTowerType[i] = sortedList[i].type;
            }
        }
    }
}

#endregion
