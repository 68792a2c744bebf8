// The game-server stand-in: the bag: a new role's starting items, using (tower exp, resources, building speed-ups), selling, composing and buying items, with prices, effects and recipes from ResItemConfig; changes go out as CS_BAGITEM_CHG_NTF.
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class World
    {
        ResItemConfig[] itemConfigs;
        LevelData[] playerLevels;

        // No shipped table names a starting bag: a few of each kind of item that the tower and bag screens work with.
        static readonly (ushort id, short count)[] StartItems =
        {
            (1001, 1), (1003, 1), (1004, 1), (1005, 1), (1006, 1), (2101, 3), (2001, 5), (2002, 3), (2102, 5), (3001, 8), (3002, 10), (2201, 2),
        };

        void LoadBag(string dir)
        {
            itemConfigs = Rows<ResItemConfig>(dir, "ResItemConfig");
            playerLevels = Rows<LevelData>(dir, "LevelData");
        }

        public ResItemConfig Item(uint id) => itemConfigs.FirstOrDefault(i => i.dwItemid == id);

        /// <summary>The highest level a tower of this role may reach (LevelData of the role's level, as PlayerGameInfo.GetCardLevelLimit reads it).</summary>
        public uint TowerLevelLimit(Role role) => playerLevels.FirstOrDefault(l => l.iLv == role.Level)?.dwTowerLevelLimit ?? 0;

        void StartBag(Role role)
        {
            foreach (var (id, count) in StartItems.Where(s => Item(s.id) != null))
                Bag.Add(this, role, id, count);
        }
    }

    public static class Bag
    {
        public static int Count(Role role, uint id) => role.Bag.FirstOrDefault(b => b.wResID == id)?.nCount ?? 0;

        /// <summary>Adds (or with a negative n takes) items; returns the stack as it now stands, count 0 when it is gone.</summary>
        public static BagItem Add(World world, Role role, uint id, int n)
        {
            BagItem item = role.Bag.FirstOrDefault(b => b.wResID == id);
            if (item == null)
            {
                item = new BagItem { wResID = (ushort)id, bType = (byte)(world.Item(id)?.dwItemtpye ?? 0) };
                role.Bag.Add(item);
            }
            item.nCount = (short)(item.nCount + n);
            if (item.nCount <= 0)
                role.Bag.Remove(item);
            return new BagItem { bType = item.bType, wResID = item.wResID, nCount = System.Math.Max(item.nCount, (short)0) };
        }

        /// <summary>The new counts of the stacks that changed (ItemMgr.DecodeItem takes them as they stand).</summary>
        public static CSPKG Changed(IEnumerable<BagItem> items)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_BAGITEM_CHG_NTF);
            CSBagItemChgNtf chg = ntf.stBody.stCSBagItemChgNtf;
            foreach (BagItem item in items)
                chg.astItems[chg.iCnt++] = item;
            return ntf;
        }

        // With a tower named, exp items feed it (ItemUseForm, TowerLevelUpForm); without, each item gives its resource.
        [Handles(CSCMDID.CS_BAGITEM_USE_REQ)]
        static void Use(Connection c, CSPKG req)
        {
            CSBagItemUseReq r = req.stBody.stCSBagItemUseReq;
            World world = c.Server.World;
            Role role = c.Role;
            BagItem[] used = r.astItem.Take(System.Math.Clamp(r.iCnt, 0, r.astItem.Length)).Where(i => i.nCount > 0).ToArray();
            ResItemConfig[] configs = used.Select(i => world.Item(i.wResID)).ToArray();
            CardItem card = r.ullUniqueID == 0 ? null : role.Towers.FirstOrDefault(t => t.stBaseInfo.ullUniqID == r.ullUniqueID);
            int ret = 0;
            if (used.Length == 0 || configs.Any(i => i == null) || used.Any(i => Count(role, i.wResID) < i.nCount))
                ret = (int)GLOBALERRORCODE.GERROR_RES;
            else if (r.ullUniqueID != 0 && (card == null || configs.Any(i => i.dwEffectTpye != (uint)ITEM_FUNC_TYPE.ITEM_FUNC_ADD_EXP)))
                ret = card == null ? (int)GLOBALERRORCODE.GERROR_NOT_FIND_CARD : (int)GLOBALERRORCODE.GERROR_RES;
            else if (r.ullUniqueID == 0 && configs.Any(i => Resource(role, (ITEM_FUNC_TYPE)i.dwEffectTpye, 0) == null && !City.SpeedsUp(i)))
                ret = (int)GLOBALERRORCODE.GERROR_RES;

            var changed = new List<BagItem>();
            if (ret == 0)
            {
                for (int i = 0; i < used.Length; i++)
                {
                    changed.Add(Add(world, role, used[i].wResID, -used[i].nCount));
                    uint amount = configs[i].dwSpecification * (uint)used[i].nCount;
                    if (card != null)
                        Cards.AddExp(world, role, card, amount);
                    else if (!City.SpeedUp(c, r, configs[i], amount))
                        Resource(role, (ITEM_FUNC_TYPE)configs[i].dwEffectTpye, (int)amount);
                }
                c.Push(Changed(changed));
                if (card != null)
                    c.Push(Cards.Changed(CARDUPD_TYPE.CARDUPD_CHG, card));
                else
                    c.Push(Login.Attributes(role));
            }
            CSPKG res = Connection.Packet(CSCMDID.CS_BAGITEM_USE_RES);
            res.stBody.stCSBagItemUseRes.iRet = ret;
            c.Reply(req, res);
        }

        // Adds n of the resource that an item of this effect gives; null for an effect that gives none.
        static ITEM_FUNC_TYPE? Resource(Role role, ITEM_FUNC_TYPE effect, int n)
        {
            switch (effect)
            {
                case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_WOOD: role.Wood += n; break;
                case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_IRON: role.Iron += n; break;
                case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_CRYSTAL: role.Crystal += n; break;
                case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_GOLDCOIN: role.Money += n; break;
                case ITEM_FUNC_TYPE.ITEM_FUNC_ADD_GRAIN: role.Grain += n; break;
                default: return null;
            }
            return effect;
        }

        // Sold at the item's dwPrice each, paid in gold.
        [Handles(CSCMDID.CS_BAGITEM_SELL_REQ)]
        static void Sell(Connection c, CSPKG req)
        {
            BagItem r = req.stBody.stCSBagItemSellReq.stItem;
            ResItemConfig config = c.Server.World.Item(r.wResID);
            int ret = 0;
            if (config == null || r.nCount <= 0 || Count(c.Role, r.wResID) < r.nCount)
                ret = (int)GLOBALERRORCODE.GERROR_RES;
            else
            {
                c.Role.Money += (int)config.dwPrice * r.nCount;
                c.Push(Changed(new[] { Add(c.Server.World, c.Role, r.wResID, -r.nCount) }));
                c.Push(Login.Attributes(c.Role));
            }
            CSPKG res = Connection.Packet(CSCMDID.CS_BAGITEM_SELL_RES);
            res.stBody.stCSBagItemSellRes.iRet = ret;
            c.Reply(req, res);
        }

        // The recipe's materials (astItemList) and its gold price (dwComposePrice) make the item.
        [Handles(CSCMDID.CS_BAGITEM_COMPOSE_REQ)]
        static void Compose(Connection c, CSPKG req)
        {
            BagItem r = req.stBody.stCSBagItemComposeReq.stItem;
            World world = c.Server.World;
            Role role = c.Role;
            ResItemConfig config = world.Item(r.wResID);
            int n = System.Math.Max((int)r.nCount, 1);
            ComposeMaterialConfig[] recipe = config?.astItemList.Take(config.wForgeTypeCount).Where(m => m.dwID != 0).ToArray();
            int ret = 0;
            if (recipe == null || recipe.Length == 0 || recipe.Any(m => Count(role, m.dwID) < m.dwCount * n))
                ret = (int)GLOBALERRORCODE.GERROR_FRAGMENT_NOT_ENOUGH;
            else if (role.Money < config.dwComposePrice * n)
                ret = (int)GLOBALERRORCODE.GERROR_GOLDCOIN_NOT_ENOUGH;
            else
            {
                role.Money -= (int)config.dwComposePrice * n;
                var changed = recipe.Select(m => Add(world, role, m.dwID, -(int)m.dwCount * n)).ToList();
                changed.Add(Add(world, role, r.wResID, n));
                c.Push(Changed(changed));
                c.Push(Login.Attributes(role));
            }
            CSPKG res = Connection.Packet(CSCMDID.CS_BAGITEM_COMPOSE_RES);
            res.stBody.stCSBagItemComposeRes.iRet = ret;
            c.Reply(req, res);
        }

        // Bought at dwBuyPrice each in the coin that dwCoinType names (1 gold, 2 diamonds, as ItemBuyForm reads it).
        [Handles(CSCMDID.CS_BAGITEM_BUY_REQ)]
        static void Buy(Connection c, CSPKG req)
        {
            BagItem r = req.stBody.stCSBagItemBuyReq.stItem;
            ResItemConfig config = c.Server.World.Item(r.wResID);
            Role role = c.Role;
            long cost = config == null ? 0 : (long)config.dwBuyPrice * r.nCount;
            int ret = 0;
            if (config == null || r.nCount <= 0 || config.dwBuyPrice == 0 || config.dwCoinType != 1 && config.dwCoinType != 2)
                ret = (int)GLOBALERRORCODE.GERROR_RES;
            else if (config.dwCoinType == 1 && role.Money < cost)
                ret = (int)GLOBALERRORCODE.GERROR_GOLDCOIN_NOT_ENOUGH;
            else if (config.dwCoinType == 2 && role.Diamond < cost)
                ret = (int)GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH;
            else
            {
                if (config.dwCoinType == 1)
                    role.Money -= (int)cost;
                else
                    role.Diamond -= (int)cost;
                c.Push(Changed(new[] { Add(c.Server.World, role, r.wResID, r.nCount) }));
                c.Push(Login.Attributes(role));
            }
            CSPKG res = Connection.Packet(CSCMDID.CS_BAGITEM_BUY_RES);
            res.stBody.stCSBagItemBuyRes.iRet = ret;
            c.Reply(req, res);
        }
    }
}
