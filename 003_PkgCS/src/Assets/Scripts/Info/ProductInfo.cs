/*
 * Plain data record of one store product: its id and name, what it costs and how much, what it
 * gives and how much, and a description.
 */
using System.Collections.Generic;
using PD = Assets.Scripts.Info.ProductData;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Common;

namespace Assets.Scripts.Info
{
    public class ProductInfo
    {
        public uint ID;
        public string ProductName;
        public uint CostType;
        public uint CostCount;
        public ProductType GainType;
        public uint GainCount;
        public string Desc;
    }
}
