// The game-server stand-in: the market (StoreBaseInfo; offers from the ResItemConfig rows that have a buy price), the lottery (LotteryConfig), VIP (VIPBaseInfo, VIPAdd) with the diamond purchases that its privileges allow (PrivilegeCfg), and resource packs (ConversionCfg).
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class Role
    {
        /// <summary>VIP experience (ATTR_VIP); VipLevel follows it through VIPBaseInfo.</summary>
        public int VipExp;
        /// <summary>The role level up to which the unlocked markets were announced (CS_MARKET_NOTIFY).</summary>
        public int MarketLevel = 1;
        public readonly Dictionary<uint, Market> Markets = new Dictionary<uint, Market>();
        /// <summary>Today's free draws taken, by LotteryConfig id, and the day (Shop.Day) they count for.</summary>
        public readonly Dictionary<uint, int> FreeDraws = new Dictionary<uint, int>();
        public long FreeDrawDay;
        /// <summary>Today's uses of each VIP privilege (VIP_PRIVILEGE_TYPE) and the day they count for.</summary>
        public readonly Dictionary<int, int> Privileges = new Dictionary<int, int>();
        public long PrivilegeDay;
    }

    /// <summary>One market of a role: today's offers, restocked each day and by a paid refresh.</summary>
    public sealed class Market
    {
        public uint Version, Refreshes;
        public long Day = -1;
        public readonly List<CSMarketItemInfo> Offers = new List<CSMarketItemInfo>();
    }

    public sealed partial class World
    {
        // How many offers a market shows, and the stack sizes an offer comes in (no table gives either).
        const int OfferCount = 6;
        static readonly uint[] OfferStacks = { 1, 5, 10 };

        StoreBaseInfo[] stores;
        LotteryConfig[] lotteries;
        VIPBaseInfo[] vips;
        VIPAdd[] vipAwards;
        PrivilegeCfg[] privileges;
        ConversionCfg[] packs;
        readonly Random dice = new Random();

        void LoadShop(string dir)
        {
            stores = Rows<StoreBaseInfo>(dir, "StoreBaseInfo");
            lotteries = Rows<LotteryConfig>(dir, "LotteryConfig");
            vips = Rows<VIPBaseInfo>(dir, "VIPBaseInfo");
            vipAwards = Rows<VIPAdd>(dir, "VIPAdd");
            privileges = Rows<PrivilegeCfg>(dir, "PrivilegeCfg");
            packs = Rows<ConversionCfg>(dir, "ConversionCfg");
        }

        public StoreBaseInfo Store(uint id) => stores.FirstOrDefault(s => s.dwStoreId == id);
        public IEnumerable<StoreBaseInfo> Stores => stores;

        /// <summary>The role's market of this store as of today: a new day restocks it and gives back its refreshes.</summary>
        public Market Market(Role role, uint id)
        {
            if (!role.Markets.TryGetValue(id, out Market market))
                role.Markets[id] = market = new Market();
            if (market.Day != Shop.Day)
            {
                market.Day = Shop.Day;
                market.Refreshes = 0;
                Restock(market);
            }
            return market;
        }

        /// <summary>New offers drawn from the items that have a buy price: dwBuyPrice each in the coin of dwCoinType (gold when 0).</summary>
        public void Restock(Market market)
        {
            ResItemConfig[] sold = itemConfigs.Where(i => i.dwBuyPrice > 0).ToArray();
            market.Version++;
            market.Offers.Clear();
            for (int i = 0; i < OfferCount && sold.Length > 0; i++)
            {
                ResItemConfig item = sold[dice.Next(sold.Length)];
                uint n = OfferStacks[dice.Next(OfferStacks.Length)];
                market.Offers.Add(new CSMarketItemInfo
                {
                    dwId = item.dwItemid,
                    bType = (byte)item.dwItemtpye,
                    dwNum = n,
                    bItemPriceType = (byte)(item.dwCoinType != 0 ? item.dwCoinType : (uint)ITEM_TYPE.ITEM_TYPE_GOLDCOIN),
                    dwItemPrice = item.dwBuyPrice * n,
                    bIsCanBuy = 1,
                });
            }
        }

        public LotteryConfig Lottery(uint id) => lotteries.FirstOrDefault(l => l.dwID == id);
        public IEnumerable<LotteryConfig> Lotteries => lotteries;

        /// <summary>A draw gives one of the items of ResItemConfig (its kind, dwItemtpye, as the award type).</summary>
        public ResItemConfig DrawItem() => itemConfigs.Length == 0 ? null : itemConfigs[dice.Next(itemConfigs.Length)];

        public int VipLevel(int exp) => vips.Where(v => v.iDiamond <= exp).Select(v => (int)v.nVIPLev).DefaultIfEmpty(0).Max();
        public VIPAdd VipAward(int level) => vipAwards.FirstOrDefault(v => v.nVIPLev == level);

        /// <summary>How often a VIP level may use a privilege a day (VipDataManager.getVipPrivilegeTimes).</summary>
        public int PrivilegeTimes(int vipLevel, int type)
        {
            VIPBaseInfo vip = vips.FirstOrDefault(v => v.nVIPLev == vipLevel);
            return vip?.astPrivileges.Take(vip.nPrivilegeNum).FirstOrDefault(p => p.nType == type)?.nNumCanUse ?? 0;
        }

        /// <summary>The price row of a privilege's n-th use of the day (VipDataManager.getPrivilegeCfgRow).</summary>
        public PrivilegeCfg PrivilegeRow(int type, int n) => privileges.Where(p => p.nType == type).Skip(n - 1).FirstOrDefault();

        public ConversionCfg Pack(uint id) => packs.FirstOrDefault(p => p.iID == id);
    }

    public static class Shop
    {
        /// <summary>Today's number (days since 1970 in UTC): what resets each day counts for it.</summary>
        public static long Day => (long)(Login.Now / 86400);
        static int ToNextDay => (int)(86400 - Login.Now % 86400);

        /// <summary>What awards and prices changed, pushed before the reply that the client's handler reads them with: the attributes; a VIP level reached (CS_NTF_VIP_PRIVILEGE
        /// and CS_VIP_LEVEL_UP_AWARD_NTF with VIPAdd's awards); the marks of the activities that count spent diamonds; the markets
        /// a new role level unlocks (CS_MARKET_NOTIFY).</summary>
        public static void PushGains(Connection c)
        {
            World world = c.Server.World;
            Role role = c.Role;
            for (int level; (level = world.VipLevel(role.VipExp)) > role.VipLevel;)
            {
                role.VipLevel++;
                CSPKG award = Connection.Packet(CSCMDID.CS_VIP_LEVEL_UP_AWARD_NTF);
                CVipLevelUpAwardNtf ntf = award.stBody.stCVipLevelUpAwardNtf;
                ntf.dwVipLevel = (uint)role.VipLevel;
                VIPAdd add = world.VipAward(role.VipLevel);
                foreach (RESINFO.AwardItem item in add?.astRewards.Take(add.nRewardNum) ?? Enumerable.Empty<RESINFO.AwardItem>())
                {
                    world.Give(c, item.bType, item.dwId, item.dwNum);
                    ntf.astAward[ntf.bAwardNumber++] = new PkgCS.AwardItem { bType = item.bType, dwId = item.dwId, dwNum = item.dwNum };
                }
                c.Push(Vip(role));
                c.Push(award);
            }
            c.Push(Login.Attributes(role));
            Tasks.PushSpent(c);
            foreach (StoreBaseInfo store in world.Stores.Where(s => s.wUnlockLv > role.MarketLevel && s.wUnlockLv <= role.Level))
            {
                CSPKG ntf = Connection.Packet(CSCMDID.CS_MARKET_NOTIFY);
                ntf.stBody.stCSMarketNotify.bNotifyType = (byte)MARKET_NOTIFY_TYPE.MARKET_NOTIFY_UNLOCK;
                ntf.stBody.stCSMarketNotify.stMarketOneInfo = Info(world, role, store.dwStoreId);
                c.Push(ntf);
            }
            role.MarketLevel = Math.Max(role.MarketLevel, role.Level);
        }

        /// <summary>The VIP level and today's privilege uses.</summary>
        public static CSPKG Vip(Role role)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_NTF_VIP_PRIVILEGE);
            CSNtfVipPrivilege vip = ntf.stBody.stCSNtfVipPrivilege;
            vip.iVIPLevel = role.VipLevel;
            foreach (KeyValuePair<int, int> used in role.PrivilegeDay == Day ? role.Privileges : new Dictionary<int, int>())
                vip.stVIPData.astUsedPrivilege[vip.stVIPData.iUsedPrivilegeNum++] = new PrivilegeInfo { iType = used.Key, iCount = used.Value };
            return ntf;
        }

        static CSMarketOneInfo Info(World world, Role role, uint id)
        {
            Market market = world.Market(role, id);
            var info = new CSMarketOneInfo
            {
                dwMarketID = id,
                dwMarketVersion = market.Version,
                bActiveState = 1,
                dwManulRefreshNum = market.Refreshes,
                iToNextAutoRefreshtime = ToNextDay,
                dwMarketItemCount = (uint)market.Offers.Count,
            };
            for (int i = 0; i < market.Offers.Count; i++)
                info.astMarketItemInfoList[i] = market.Offers[i];
            return info;
        }

        // A store the role's level has not reached is refused.
        static int Open(World world, Role role, uint id)
        {
            StoreBaseInfo store = world.Store(id);
            if (store == null)
                return (int)GLOBALERRORCODE.GERROR_MARKET_GETINFO_FAIL;
            return role.Level < store.wUnlockLv ? (int)GLOBALERRORCODE.GERROR_MARKET_UNLOCK : 0;
        }

        [Handles(CSCMDID.CS_MARKET_GETINFO_REQ)]
        static void Markets(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_MARKET_GETINFO_RES);
            CSMarketGetInfoRes all = res.stBody.stCSMarketGetInfoRes;
            foreach (StoreBaseInfo store in c.Server.World.Stores.Where(s => s.wUnlockLv <= c.Role.Level))
                all.astMarketInfoList[all.wMarketInfoCnt++] = Info(c.Server.World, c.Role, store.dwStoreId);
            c.Reply(req, res);
        }

        [Handles(CSCMDID.CS_MARKET_GETONEINFO_REQ)]
        static void OneMarket(Connection c, CSPKG req)
        {
            uint id = req.stBody.stCSMarketGetOneInfoReq.dwMarketID;
            CSPKG res = Connection.Packet(CSCMDID.CS_MARKET_GETONEINFO_RES);
            CSMarketGetOneInfoRes one = res.stBody.stCSMarketGetOneInfoRes;
            if ((one.iResult = Open(c.Server.World, c.Role, id)) == 0)
                one.stMarketOneInfo = Info(c.Server.World, c.Role, id);
            c.Reply(req, res);
        }

        // The day's n-th refresh costs the store's RefreshPrices[n] in the coin of nRefreshCostType; past nRefreshPriceNum there is none.
        [Handles(CSCMDID.CS_MARKET_REFRESH_REQ)]
        static void Refresh(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            uint id = req.stBody.stCSMarketRefreshReq.dwMarketID;
            CSPKG res = Connection.Packet(CSCMDID.CS_MARKET_REFRESH_RES);
            CSMarketRefreshRes r = res.stBody.stCSMarketRefreshRes;
            if ((r.iResult = Open(world, c.Role, id)) == 0)
            {
                StoreBaseInfo store = world.Store(id);
                Market market = world.Market(c.Role, id);
                if (market.Refreshes >= store.nRefreshPriceNum)
                    r.iResult = (int)GLOBALERRORCODE.GERROR_MARKET_REFRESH_FAIL;
                else if (!world.Pay(c.Role, store.nRefreshCostType, (int)store.RefreshPrices[market.Refreshes]))
                    r.iResult = (int)GLOBALERRORCODE.GERROR_MARKET_MONEY_NOT_ENOUGH;
                else
                {
                    market.Refreshes++;
                    world.Restock(market);
                    r.stMarketOneInfo = Info(world, c.Role, id);
                }
            }
            if (r.iResult == 0)
                PushGains(c);
            c.Reply(req, res);
        }

        // An offer of the list the client saw (its version; an older one is refused with -155, on which StoreForm asks
        // again), not bought yet, paid in its coin.
        [Handles(CSCMDID.CS_MARKET_BUY_REQ)]
        static void Buy(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            CSMarketBuyReq r = req.stBody.stCSMarketBuyReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_MARKET_BUY_RES);
            CSMarketBuyRes rr = res.stBody.stCSMarketBuyRes;
            Market market = Open(world, c.Role, r.dwMarketID) == 0 ? world.Market(c.Role, r.dwMarketID) : null;
            CSMarketItemInfo offer = market != null && r.dwBuyIndex < market.Offers.Count ? market.Offers[(int)r.dwBuyIndex] : null;
            if (market == null || market.Version != r.dwMarketVersion)
                rr.iResult = (int)GLOBALERRORCODE.GERROR_MARKET_NOTACTIVE;
            else if (offer == null)
                rr.iResult = (int)GLOBALERRORCODE.GERROR_MARKET_INVALIDITEM;
            else if (offer.bIsCanBuy == 0)
                rr.iResult = (int)GLOBALERRORCODE.GERROR_MARKET_HASBUY;
            else if (!world.Pay(c.Role, offer.bItemPriceType, (int)offer.dwItemPrice))
                rr.iResult = (int)GLOBALERRORCODE.GERROR_MARKET_MONEY_NOT_ENOUGH;
            else
            {
                offer.bIsCanBuy = 0;
                world.Give(c, offer.bType, offer.dwId, offer.dwNum);
                rr.stMarketOneInfo = Info(world, c.Role, r.dwMarketID);
            }
            if (rr.iResult == 0)
                PushGains(c);
            c.Reply(req, res);
        }

        // LotteryConfig ids name the draw: the tens its LOTTERY_TYPE_DEF, the units its coin (1 gold, 2 diamonds).
        static byte DrawType(LotteryConfig config) => (byte)(config.dwID / 10);
        static byte DrawCoin(LotteryConfig config) => (byte)(config.dwID % 10);

        static int FreeLeft(Role role, LotteryConfig config) =>
            config.wFreeTimes - (role.FreeDrawDay == Day ? role.FreeDraws.GetValueOrDefault(config.dwID) : 0);

        // A draw with free draws left today is free at once (iNextFreeTime 0); one without is free again tomorrow, one
        // that has none never (-1).
        static CSLotteryInfo Draws(Role role, LotteryConfig config) => new CSLotteryInfo
        {
            dwResID = config.dwID,
            bLotteryType = DrawType(config),
            bMoneyType = DrawCoin(config),
            iRemainTimes = Math.Max(FreeLeft(role, config), 0),
            iNextFreeTime = config.wFreeTimes == 0 ? -1 : FreeLeft(role, config) > 0 ? 0 : ToNextDay,
        };

        [Handles(CSCMDID.CS_ASK_LOTTERY_INFO_REQ)]
        static void LotteryInfo(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_ASK_LOTTERY_INFO_RES);
            CSAskLotteryInfoRes info = res.stBody.stCSAskLotteryInfoRes;
            foreach (LotteryConfig config in c.Server.World.Lotteries.Take(info.astLotteryInfo.Length))
                info.astLotteryInfo[info.bCnt++] = Draws(c.Role, config);
            c.Reply(req, res);
        }

        static readonly Dictionary<LOTTERY_TYPE_DEF, int> drawCounts = new Dictionary<LOTTERY_TYPE_DEF, int>
        {
            [LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE] = 1,
            [LOTTERY_TYPE_DEF.LOTTERY_TYPE_TEN] = 10,
            [LOTTERY_TYPE_DEF.LOTTERY_TYPE_HUNDRED] = 100,
            [LOTTERY_TYPE_DEF.LOTTERY_TYPE_SOULBOX] = 1,
        };

        // A free single draw if today has one left, else the config's price; each draw gives one item.
        [Handles(CSCMDID.CS_LOTTERY_REQ)]
        static void Lottery(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            CSLotteryReq r = req.stBody.stCSLotteryReq;
            LotteryConfig config = world.Lottery(r.dwResID);
            CSPKG res = Connection.Packet(CSCMDID.CS_LOTTERY_RES);
            CSLotteryRes rr = res.stBody.stCSLotteryRes;
            int draws = 0;
            if (config == null || DrawType(config) != r.bLotteryType || DrawCoin(config) != r.bMoneyType
                || !drawCounts.TryGetValue((LOTTERY_TYPE_DEF)r.bLotteryType, out draws) || world.DrawItem() == null)
                rr.iRet = (int)GLOBALERRORCODE.GERROR_RES;
            else if (r.bLotteryType == (byte)LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE && FreeLeft(role, config) > 0)
            {
                if (role.FreeDrawDay != Day)
                {
                    role.FreeDraws.Clear();
                    role.FreeDrawDay = Day;
                }
                role.FreeDraws[config.dwID] = role.FreeDraws.GetValueOrDefault(config.dwID) + 1;
            }
            else if (!world.Pay(role, r.bMoneyType, (int)config.dwPrice))
                rr.iRet = r.bMoneyType == (byte)ITEM_TYPE.ITEM_TYPE_GOLDCOIN
                    ? (int)GLOBALERRORCODE.GERROR_GOLDCOIN_NOT_ENOUGH : (int)GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH;
            if (rr.iRet == 0)
            {
                ResItemConfig[] drawn = Enumerable.Range(0, draws).Select(i => world.DrawItem()).ToArray();
                foreach (ResItemConfig item in drawn)
                    rr.astItems[rr.iCnt++] = new PkgCS.AwardItem { bType = (byte)item.dwItemtpye, dwId = item.dwItemid, dwNum = 1 };
                foreach (IGrouping<ResItemConfig, ResItemConfig> same in drawn.GroupBy(i => i))
                    world.Give(c, (byte)same.Key.dwItemtpye, same.Key.dwItemid, (uint)same.Count());
                rr.stLotteryInfo = Draws(role, config);
            }
            if (rr.iRet == 0)
            {
                PushGains(c);
                world.Did(c, TASKTARGET_TYPE.TASKTARGET_TYPE_LOTTERY, draws);
            }
            c.Reply(req, res);
        }

        // Buying with diamonds what a VIP privilege allows a day (chPurchaseType 1, VipMsg): the price and amount of the
        // day's next use from PrivilegeCfg; stamina past what the role's level may hold (LevelData dwHearLimit) is refused (-147,
        // which VipMsg names).
        [Handles(CSCMDID.CS_DIAMOND_PURCHASE_REQ)]
        static void DiamondPurchase(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            CSDiamondPurchaseReq r = req.stBody.stCSDiamondPurchaseReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_DIAMOND_PURCHASE_RES);
            CSDiamondPurchaseRes rr = res.stBody.stCSDiamondPurchaseRes;
            rr.stCSDiamondPurchaseReq = r;
            if (role.PrivilegeDay != Day)
            {
                role.Privileges.Clear();
                role.PrivilegeDay = Day;
            }
            int type = r.stVIPShopDiamondData.nType;
            int used = role.Privileges.GetValueOrDefault(type);
            PrivilegeCfg row = world.PrivilegeRow(type, used + 1);
            if (r.chPurchaseType != 1 || row == null)
                rr.iResult = (int)GLOBALERRORCODE.GERROR_PRIVILEGE_DENIED;
            else if (used >= world.PrivilegeTimes(role.VipLevel, type))
                rr.iResult = (int)GLOBALERRORCODE.GERROR_PRIVILEGE_TIME_OVER_LIMIT;
            else if (type == (int)VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART && world.HeartLimit(role) > 0 && role.Heart + row.iQuantity > world.HeartLimit(role))
                rr.iResult = (int)GLOBALERRORCODE.GERROR_HEART_MAX_CNT_LIMIT;
            else if (!world.Pay(role, (int)ITEM_TYPE.ITEM_TYPE_DIAMOND, row.iPrice))
                rr.iResult = (int)GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH;
            else
            {
                role.Privileges[type] = used + 1;
                if (type == (int)VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART)
                    role.Heart += row.iQuantity;
                else if (type == (int)VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYMONEY)
                    role.Money += row.iQuantity;
                else
                    rr.iResult = (int)GLOBALERRORCODE.GERROR_PRIVILEGE_DENIED;
            }
            if (rr.iResult == 0)
            {
                c.Push(Vip(role));
                PushGains(c);
            }
            c.Reply(req, res);
        }

        // A resource pack (ConversionCfg): iCostNum of wCostType for iConvertNum of wConvertType.
        [Handles(CSCMDID.CS_RECHARGE_REQ)]
        static void Recharge(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            ConversionCfg pack = world.Pack(req.stBody.stCSRechargeReq.dwResID);
            CSPKG res = Connection.Packet(CSCMDID.CS_RECHARGE_RES);
            if (pack == null)
                res.stBody.stCSRechargeRes.iRet = (int)GLOBALERRORCODE.GERROR_RES;
            else if (!world.Pay(c.Role, pack.wCostType, pack.iCostNum))
                res.stBody.stCSRechargeRes.iRet = (int)GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH;
            else
                world.Give(c, (byte)pack.wConvertType, 0, (uint)pack.iConvertNum);
            if (res.stBody.stCSRechargeRes.iRet == 0)
                PushGains(c);
            c.Reply(req, res);
        }
    }
}
