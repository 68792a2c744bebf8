/*
 * Holds one row describing a monster that a PvP barracks can summon: level, slot index, monster
 * id, price, unlock time, path indices, icon name and three weights. CopyFrom fills it from the
 * table row. It routes the wrapped values through their properties and builds one wrapper for each
 * path index.
 */
using System;
using System.Collections.Generic;

#region PVPSummonMonst

namespace Assets.Scripts.Framework.ResDataModule
{
    /**
    \brief PvP兵营召唤怪物资源类
    */
    //! PvP兵营召唤怪物资源类
    /*!
    PvP兵营召唤怪物资源类，用于在表格中配置玩家可在PvP兵营召唤哪些怪物。
    */
    public class PVPSummonMonstConfig
    {
        public ushort wLevelID;                                         //关卡ID
        /// <summary>
        /// The index, price, unlock time and weights sit in private wrappers and are reached only
        /// through these properties; wLevelID and wID are plain fields.
        /// </summary>
        public ushort wIndex { get { return _wIndex.Value; } set { _wIndex.Value = value; } }   //1. 固定位图的位置; 2. 动态位图的顺序id
        public UInt16 wID;                                              //怪物ID
        public UInt16 wPrice { get { return _wPrice.Value; } set { _wPrice.Value = value; } }       //召唤怪物价格
        public UInt16 wUnlockTime { get { return _wUnlockTime.Value; } set { _wUnlockTime.Value = value; } } //怪物解锁时间，单位：秒
        /// <summary>
        /// Null until CopyFrom runs; after that, its length equals the length of the row's
        /// szPathIndex.
        /// </summary>
        public ByteSimpleCryptoWrapper[] szPathIndex;                   //路径索引，每张图里面有三个大的路径，分别用0,1,2表示
        public string szIcon;                                           //兵营中此怪物对应的图标名称
        public byte bSingleWeight { get { return _bSingleWeight.Value; } set { _bSingleWeight.Value = value; } }    //怪物对象权重
        public byte bAoeWeight { get { return _bAoeWeight.Value; } set { _bAoeWeight.Value = value; } }       //AOE权重系数
        public byte bSlowWeight { get { return _bSlowWeight.Value; } set { _bSlowWeight.Value = value; } }       //加减速权重系数

        private UInt16SimpleCryptoWrapper _wIndex = new UInt16SimpleCryptoWrapper();
        private UInt16SimpleCryptoWrapper _wPrice = new UInt16SimpleCryptoWrapper();
        private UInt16SimpleCryptoWrapper _wUnlockTime = new UInt16SimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bSingleWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bAoeWeight = new ByteSimpleCryptoWrapper();
        private ByteSimpleCryptoWrapper _bSlowWeight = new ByteSimpleCryptoWrapper();

        public void CopyFrom(RESINFO.ResPvPSummonMonstConfig resConfig)
        {
            // Assigning the wrapped values through the properties stores them in the wrappers
            // created with the instance.
            wLevelID = resConfig.wLevelID;
            wID = resConfig.wID;
            wIndex = resConfig.wIndex;
            wPrice = resConfig.wPrice;
            wUnlockTime = resConfig.wUnlockTime;
            bSingleWeight = resConfig.bSingleWeight;
            // The table column bAOEWeight feeds the property spelled bAoeWeight.
            bAoeWeight = resConfig.bAOEWeight;
            bSlowWeight = resConfig.bSlowWeight;

            // A fresh array of fresh wrappers, one per entry, so no wrapper is shared with another
            // config; an empty table array gives an empty array.
            szPathIndex = new ByteSimpleCryptoWrapper[resConfig.szPathIndex.Length];
            for (int i = 0; i < resConfig.szPathIndex.Length; i++)
            {
                szPathIndex[i] = new ByteSimpleCryptoWrapper();
                szPathIndex[i].Value = resConfig.szPathIndex[i];
            }

            // The table holds the icon name as UTF-8 bytes, which are turned into a string here.
            szIcon = StringUtility.UTF8BytesToString(resConfig.szIcon);
        }
    }
}

#endregion
