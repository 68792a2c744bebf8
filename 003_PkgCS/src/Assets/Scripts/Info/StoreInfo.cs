/*
 * Builds the shop's product catalogue from the ProductData.bin table and keeps it in two indexes:
 * lists grouped by what a product grants, and a lookup by product ID. The constructor loads the
 * table once, passing the loader as the callback for GetTdrData. Endless-tower ticket products are
 * not in the table; RefreshEndlessTicketProductInfo builds them from a server price list and adds
 * them only to the grouped lists.
 */
using System.Collections.Generic;
using PD = Assets.Scripts.Info.ProductData;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Common;

namespace Assets.Scripts.Info
{
    public class StoreInfo : ResDataSingleton<StoreInfo>
    {
        /// <summary>
        /// Grouped by gain type. The Coin and Heart lists are replaced on every load, and the
        /// EndlessTicket list on every refresh, so old entries are dropped rather than merged.
        /// </summary>
        private readonly Dictionary<ProductType, List<ProductInfo>> ProductDatas = new Dictionary<ProductType, List<ProductInfo>>();
        /// <summary>
        /// Filled only from the table rows, including rows whose gain type is Invalid. It is never
        /// cleared, so a reload overwrites entries by ID and keeps IDs that no longer appear.
        /// </summary>
        private readonly Dictionary<uint, ProductInfo> ProductDatasMap = new Dictionary<uint, ProductInfo>();

        //无尽之塔门票购买最大次数
        private int sEndlessTicketMaxBuyTimes = 0;
        public StoreInfo()
        {
            ProductDatas.Clear();
            LoadProductData(null);
        }

        public int EndlessTicketMaxBuyTimes
        {
            get
            {
                return sEndlessTicketMaxBuyTimes;
            }
        }

        /// <summary>
        /// The inData argument is not read. Rows always come from GetTdrData, which also receives
        /// this method as its callback.
        /// </summary>
        void LoadProductData(byte[] inData)
        {
            ProductDatas[ProductType.Coin] = new List<ProductInfo>();
            ProductDatas[ProductType.Heart] = new List<ProductInfo>();

            RESINFO.ResProductData[] dataArray = Singleton<Assets.Scripts.Framework.ResDataModule.ResDataModule>.Instance().GetTdrData<RESINFO.ResProductData>("ProductData.bin", LoadProductData);
            for (int i = 0; i < dataArray.Length; ++i)
            {
                RESINFO.ResProductData pd = dataArray[i];
                ProductInfo newData = new ProductInfo()
                {
                    ID = pd.dwID,
                    ProductName = "",
                    CostType = (uint)PD.ProductCostType.Diamond,
                    CostCount = pd.dwPrice,
                    GainType = pd.dwHeartCount != 0 ? ProductType.Heart : pd.dwCoinCount != 0 ? ProductType.Coin : ProductType.Invalid,
                    GainCount = pd.dwHeartCount != 0 ? pd.dwHeartCount : pd.dwCoinCount != 0 ? pd.dwCoinCount : 0,
                    Desc = StringUtility.UTF8BytesToString(pd.szDesc),
                };
                // Hearts take priority over coins. A row with dwHeartCount 0 and dwCoinCount 500
                // becomes a Coin product granting 500, and a row with both counts 0 becomes
                // Invalid, which is skipped here but still stored in the ID map.
                if (newData.GainType != ProductType.Invalid)
                {
                    ProductDatas[newData.GainType].Add(newData);
                }
                ProductDatasMap[newData.ID] = newData;
            }
        }

        /// <summary>
        /// The entry at index n costs endlessBuyCost[n] diamonds and uses n as its ID. These IDs
        /// are not added to ProductDatasMap, so GetProducyById cannot find them.
        /// </summary>
        public void RefreshEndlessTicketProductInfo(uint[] endlessBuyCost)
        {
            //随客户端购买次数变化不会改变列表显示
            ProductDatas[ProductType.EndlessTicket] = new List<ProductInfo>();
            sEndlessTicketMaxBuyTimes = 0;

            for(int n = 0; n < endlessBuyCost.Length; ++n)
            {
                // The first zero price ends the list and keeps what was added before it. For
                // example, [10, 20, 0, 40] yields two tickets and a max buy count of 2.
                if (endlessBuyCost[n] == 0)
                {
                    return;
                }

                //ProductDatasMap 不应被重新赋值

                ProductInfo newData = new ProductInfo()
                {
                    ID = (uint)n,
                    ProductName = "",
                    CostType = (uint)PD.ProductCostType.Diamond,
                    CostCount = endlessBuyCost[n],
                    GainType = ProductType.EndlessTicket,
                    GainCount = 1,
                    Desc = Localization.Get("EndelssTicket"),
                };
                ProductDatas[ProductType.EndlessTicket].Add(newData);
                sEndlessTicketMaxBuyTimes++;    //xml表里面没有配置最大购买次数,协议数据只返回价格列表;
            }
        }

        /// <summary>
        /// Returns null for a type that has never been loaded, for example EndlessTicket before the
        /// first refresh.
        /// </summary>
        public List<ProductInfo> GetProducts(ProductType type)
        {
            List<ProductInfo> products = null;
            ProductDatas.TryGetValue(type, out products);
            return products;
        }

        public ProductInfo GetProducyById(uint id)
        {
            if (ProductDatasMap.ContainsKey(id))
                return ProductDatasMap[id];
            return null;
        }
    }
}
