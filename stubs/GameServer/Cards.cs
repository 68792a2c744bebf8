// The game-server stand-in: towers (CardPack): level, exp, stars, equipment slots, enhance level, skill levels and skill points, with costs from ResTowerInfo, ResTowerUpgradeInfo, ResTowerStrengthenInfo, TowerEnhanceConfig, SkillUpgradeCostConfig, VipSkillPointConfig, PurchaseSkillConfig and EquipmentEctConfig; changes go out as CS_CARDCHANGE_NTF.
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class Role
    {
        /// <summary>Skill points as of SkillPointTime; one more comes every Cards.PointSeconds up to the VIP ceiling (CardPack.GetCurrentSkillPoint).</summary>
        public int SkillPoint;
        public uint SkillPointTime;
        public ushort SkillPointsBought;
    }

    public sealed partial class World
    {
        ResTowerInfo[] towerInfos;
        ResTowerUpgradeInfo[] towerLevelExp;
        ResTowerStrengthenInfo[] towerStars;
        TowerEnhanceConfig[] towerSlots;
        ResSkillUpgradeCostData[] skillCosts;
        ResVipSkillPointData[] skillPointCaps;
        ResSkillPointPurchaseData[] skillPointPrices;
        EhtUpgradeConfig[] enchantLevels;

        void LoadCards(string dir)
        {
            towerInfos = Rows<ResTowerInfo>(dir, "ResTowerInfo");
            towerLevelExp = Rows<ResTowerUpgradeInfo>(dir, "ResTowerUpgradeInfo");
            towerStars = Rows<ResTowerStrengthenInfo>(dir, "ResTowerStrengthenInfo");
            towerSlots = Rows<TowerEnhanceConfig>(dir, "TowerEnhanceConfig");
            skillCosts = Rows<ResSkillUpgradeCostData>(dir, "SkillUpgradeCostConfig");
            skillPointCaps = Rows<ResVipSkillPointData>(dir, "VipSkillPointConfig");
            skillPointPrices = Rows<ResSkillPointPurchaseData>(dir, "PurchaseSkillConfig");
            enchantLevels = Rows<EhtUpgradeConfig>(dir, "EquipmentEctConfig");
            LoadBag(dir);
        }

        public ResTowerInfo Tower(uint id) => towerInfos.FirstOrDefault(t => t.wId == id);
        public ResTowerStrengthenInfo Star(uint id, uint star) => towerStars.FirstOrDefault(s => s.wId == id && s.wStarLevel == star);
        /// <summary>The equipment of a tower's enhance colour (color = enhance level + 1), slot by slot; null when it has none.</summary>
        public ForgeItemConfig[] Slots(uint id, uint color) => towerSlots.FirstOrDefault(e => e.dwID == id && e.dwEnhanceLevel == color)?.astItemList;
        public EhtUpgradeConfig Enchant(uint quality) => enchantLevels.FirstOrDefault(e => e.bQuality == quality);

        /// <summary>Exp from this level to the next for a tower of this rank (TowerDataManager.GetTowerLevelUpInfo); 0 when no row.</summary>
        public uint LevelExp(uint level, uint rank)
        {
            ResTowerUpgradeInfo row = towerLevelExp.FirstOrDefault(u => u.wLevel == level);
            uint[] exp = row == null ? new uint[5] : new[] { row.dwExp1, row.dwExp2, row.dwExp3, row.dwExp4, row.dwExp5 };
            return rank >= 1 && rank <= 5 ? exp[rank - 1] : 0;
        }

        /// <summary>Gold to raise a skill of this slot from this level (SkillDataManager.GetSkillUpgradeCostDataById); null when no row.</summary>
        public uint? SkillCost(uint level, uint index)
        {
            ResSkillUpgradeCostData row = skillCosts.FirstOrDefault(s => s.dwSkillLevel == level);
            uint[] cost = row == null ? null : new[] { row.dwUpgradeCost1, row.dwUpgradeCost2, row.dwUpgradeCost3, row.dwUpgradeCost4, row.dwUpgradeCost5,
                row.dwUpgradeCost6, row.dwUpgradeCost7, row.dwUpgradeCost8, row.dwUpgradeCost9, row.dwUpgradeCost10 };
            return cost != null && index < cost.Length ? cost[index] : null;
        }

        /// <summary>The VIP level's row, else VIP 0's (SkillDataManager.GetVipSkillPoint).</summary>
        public ResVipSkillPointData SkillPointCap(int vip) =>
            skillPointCaps.FirstOrDefault(p => p.dwVipLevel == vip) ?? skillPointCaps.FirstOrDefault(p => p.dwVipLevel == 0);

        /// <summary>Diamonds for the next purchase of skill points, else count 0's (SkillDataManager.GetBuySkillPointCost).</summary>
        public uint SkillPointPrice(uint bought) =>
            (skillPointPrices.FirstOrDefault(p => p.dwPurchaseCount == bought) ?? skillPointPrices.FirstOrDefault(p => p.dwPurchaseCount == 0))?.dwPurchaseCost ?? 0;

        /// <summary>A new tower of the role: its skills at level 1, unique id one above the highest.</summary>
        public CardItem NewCard(Role role, uint id, uint star, uint level)
        {
            var card = new CardItem();
            card.construct();
            card.stBaseInfo.ullUniqID = role.Towers.Select(t => t.stBaseInfo.ullUniqID).DefaultIfEmpty(0ul).Max() + 1;
            card.stBaseInfo.wID = (ushort)id;
            card.stBaseInfo.bStar = (byte)star;
            card.stBaseInfo.bLevel = (byte)level;
            for (int i = 0; i < Math.Min(Tower(id)?.wValidSkillCount ?? 0, card.stBaseInfo.SkillLv.Length); i++)
                card.stBaseInfo.SkillLv[i] = 1;
            return card;
        }
    }

    public static class Cards
    {
        /// <summary>Seconds for one skill point to come back (CardPack.GetCurrentSkillPoint).</summary>
        const uint PointSeconds = 300;
        /// <summary>Points one purchase gives (TowerSkillTableForm's purchase text).</summary>
        const int PointsBought = 10;

        static CardItem Card(Role role, ulong id) => role.Towers.FirstOrDefault(t => t.stBaseInfo.ullUniqID == id);

        public static CSPKG Changed(CARDUPD_TYPE type, CardItem card)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_CARDCHANGE_NTF);
            CSCardChangeNtf chg = ntf.stBody.stCSCardChangeNtf;
            CSCardUpd upd = chg.astReducelist[chg.bUpdatenum++];
            upd.iUpdType = (int)type;
            upd.stCardItem = card;
            return ntf;
        }

        /// <summary>Exp to a tower, levelling it up by the rank's rows while the role's tower level limit allows.</summary>
        public static void AddExp(World world, Role role, CardItem card, uint exp)
        {
            CardBaseInfo info = card.stBaseInfo;
            uint rank = world.Tower(info.wID)?.dwRank ?? 0;
            info.dwCurrExp += exp;
            for (uint need; info.bLevel < world.TowerLevelLimit(role) && (need = world.LevelExp(info.bLevel, rank)) > 0 && info.dwCurrExp >= need;)
            {
                info.dwCurrExp -= need;
                info.bLevel++;
            }
        }

        // CardPack.GetCurrentSkillPoint: the points as of now.
        static int Points(World world, Role role, uint now)
        {
            int cap = (int)(world.SkillPointCap(role.VipLevel)?.dwSkillPointCeiling ?? 0);
            if (role.SkillPoint >= cap)
                return role.SkillPoint;
            return (int)Math.Min(cap, role.SkillPoint + Math.Max(0, (long)now - role.SkillPointTime) / PointSeconds);
        }

        // Spends (or with a negative n adds) points; the time of the point in progress is kept.
        static void SpendPoints(World world, Role role, int n, uint now)
        {
            int points = Points(world, role, now);
            if (points < (world.SkillPointCap(role.VipLevel)?.dwSkillPointCeiling ?? 0))
                role.SkillPointTime = now - (uint)(Math.Max(0, (long)now - role.SkillPointTime) % PointSeconds);
            else
                role.SkillPointTime = now;
            role.SkillPoint = points - n;
        }

        // One level up from the level the client shows, paid with the exp the tower holds.
        [Handles(CSCMDID.CS_CARD_LVUP_REQ)]
        static void LevelUp(Connection c, CSPKG req)
        {
            CSCardLvUpReq r = req.stBody.stCSCardLvUpReq;
            World world = c.Server.World;
            CardItem card = Card(c.Role, r.ullUniqID);
            CSPKG res = Connection.Packet(CSCMDID.CS_CARD_LVUP_RES);
            CSCardLvUpRes lr = res.stBody.stCSCardLvUpRes;
            lr.ullUniqID = r.ullUniqID;
            uint need = card == null ? 0 : world.LevelExp(card.stBaseInfo.bLevel, world.Tower(card.stBaseInfo.wID)?.dwRank ?? 0);
            if (card == null)
                lr.iResult = (int)GLOBALERRORCODE.GERROR_NOT_FIND_CARD;
            else if (card.stBaseInfo.bLevel != r.wLevel || card.stBaseInfo.bLevel >= world.TowerLevelLimit(c.Role) || need == 0 || card.stBaseInfo.dwCurrExp < need)
                lr.iResult = (int)GLOBALERRORCODE.GERROR_CARD_LV_UPDATE_LIMIT;
            else
            {
                card.stBaseInfo.dwCurrExp -= need;
                card.stBaseInfo.bLevel++;
                c.Push(Changed(CARDUPD_TYPE.CARDUPD_CHG, card));
            }
            c.Reply(req, res);
        }

        // One star up: the star's row names the shards (wMatID, wStrengthChipCount), the gold (dwCost) and the level needed.
        [Handles(CSCMDID.CS_CARD_STRENGTH_REQ)]
        static void Strengthen(Connection c, CSPKG req)
        {
            CSCardStrengthReq r = req.stBody.stCSCardStrengthReq;
            World world = c.Server.World;
            Role role = c.Role;
            CardItem card = Card(role, r.ullUniqID);
            ResTowerStrengthenInfo star = card == null ? null : world.Star(card.stBaseInfo.wID, card.stBaseInfo.bStar);
            CSPKG res = Connection.Packet(CSCMDID.CS_CARD_STRENGTH_RES);
            CSCardStrengthRes sr = res.stBody.stCSCardStrengthRes;
            sr.ullUniqID = r.ullUniqID;
            if (card == null)
                sr.iResult = (int)GLOBALERRORCODE.GERROR_NOT_FIND_CARD;
            else if (star == null || world.Star(card.stBaseInfo.wID, card.stBaseInfo.bStar + 1u) == null || card.stBaseInfo.bLevel < star.wNeedLevel)
                sr.iResult = (int)GLOBALERRORCODE.GERROR_RES;
            else if (Bag.Count(role, star.wMatID) < star.wStrengthChipCount)
                sr.iResult = (int)GLOBALERRORCODE.GERROR_FRAGMENT_NOT_ENOUGH;
            else if (role.Money < star.dwCost)
                sr.iResult = (int)GLOBALERRORCODE.GERROR_GOLDCOIN_NOT_ENOUGH;
            else
            {
                role.Money -= (int)star.dwCost;
                card.stBaseInfo.bStar++;
                c.Push(Bag.Changed(new[] { Bag.Add(world, role, star.wMatID, -star.wStrengthChipCount) }));
                c.Push(Login.Attributes(role));
                c.Push(Changed(CARDUPD_TYPE.CARDUPD_CHG, card));
            }
            c.Reply(req, res);
        }

        // Raises each listed skill to its asked level: a point and the slot's gold (SkillUpgradeCostConfig) a level, up to
        // the tower's level for slots 0 and 1, 20 and 40 below it for slots 2 and 3 (TowerSkillInfoItemSlot.GetLevelLimit).
        [Handles(CSCMDID.CS_CARD_SKILL_LVUP_REQ)]
        static void SkillLevelUp(Connection c, CSPKG req)
        {
            CSCardSkillLvUpReq r = req.stBody.stCSCardSkillLvUpReq;
            World world = c.Server.World;
            Role role = c.Role;
            uint now = (uint)Login.Now;
            CardItem card = Card(role, r.ullUniqID);
            CSPKG res = Connection.Packet(CSCMDID.CS_CARD_SKILL_LVUP_RES);
            CSCardSkillLvUpRes sr = res.stBody.stCSCardSkillLvUpRes;
            sr.ullUniqID = r.ullUniqID;
            int points = 0;
            long gold = 0;
            var raised = new List<CSCardSkillLevelInfo>();
            if (card == null)
                sr.iResult = (int)GLOBALERRORCODE.GERROR_NOT_FIND_CARD;
            foreach (CSCardSkillLevelInfo s in r.astContext.Take(Math.Min((int)r.bCount, r.astContext.Length)))
            {
                if (sr.iResult != 0)
                    break;
                int level = card.stBaseInfo.bLevel, cap = s.bIndex < 2 ? level : Math.Max(0, level - 20 * (s.bIndex - 1));
                if (s.bIndex >= (world.Tower(card.stBaseInfo.wID)?.wValidSkillCount ?? 0) || s.bIndex >= card.stBaseInfo.SkillLv.Length)
                    sr.iResult = (int)SkillUpgradeResult.INDEX_OVERFLOW;
                else if (s.wLevel > cap)
                    sr.iResult = (int)SkillUpgradeResult.LEVEL_OVERFLOW;
                for (uint l = card.stBaseInfo.SkillLv[Math.Min((int)s.bIndex, card.stBaseInfo.SkillLv.Length - 1)]; sr.iResult == 0 && l < s.wLevel; l++, points++)
                {
                    uint? cost = world.SkillCost(l, s.bIndex);
                    if (cost == null)
                        sr.iResult = (int)SkillUpgradeResult.LEVEL_OVERFLOW;
                    gold += cost ?? 0;
                }
                raised.Add(s);
            }
            if (sr.iResult == 0 && Points(world, role, now) < points)
                sr.iResult = (int)SkillUpgradeResult.POINT_NOT_ENOUGH;
            else if (sr.iResult == 0 && role.Money < gold)
                sr.iResult = (int)SkillUpgradeResult.COIN_NOT_ENOUGH;
            if (sr.iResult == 0)
            {
                role.Money -= (int)gold;
                SpendPoints(world, role, points, now);
                // The reply lists the new levels; the client skips entries of level 0.
                for (int i = 0; i < raised.Count; i++)
                {
                    byte index = raised[i].bIndex;
                    card.stBaseInfo.SkillLv[index] = Math.Max(card.stBaseInfo.SkillLv[index], raised[i].wLevel);
                    sr.astContext[i] = new CSCardSkillLevelInfo { bIndex = index, wLevel = card.stBaseInfo.SkillLv[index] };
                }
                c.Push(Login.Attributes(role));
            }
            sr.wSkillPoint = (ushort)Points(world, role, now);
            sr.dwFreshTime = role.SkillPointTime;
            c.Reply(req, res);
        }

        // Ten points for the diamonds of PurchaseSkillConfig, as many times a day as the VIP level's dwAvailableBuyCount.
        [Handles(CSCMDID.CS_CARD_SKILL_POINT_PURCHASE_REQ)]
        static void BuySkillPoints(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            Role role = c.Role;
            uint now = (uint)Login.Now;
            uint price = world.SkillPointPrice(role.SkillPointsBought);
            CSPKG res = Connection.Packet(CSCMDID.CS_CARD_SKILL_POINT_PURCHASE_RES);
            CSCardSkillPointPurchaseRes pr = res.stBody.stCSCardSkillPointPurchaseRes;
            if (role.SkillPointsBought >= (world.SkillPointCap(role.VipLevel)?.dwAvailableBuyCount ?? 0))
                pr.iResult = (int)GLOBALERRORCODE.GERROR_RES;
            else if (role.Diamond < price)
                pr.iResult = (int)GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH;
            else
            {
                role.Diamond -= (int)price;
                role.SkillPointsBought++;
                SpendPoints(world, role, -PointsBought, now);
                c.Push(Login.Attributes(role));
            }
            pr.wSkillPoint = (ushort)Points(world, role, now);
            pr.dwFreshTime = role.SkillPointTime;
            c.Reply(req, res);
        }

        // Puts an item of the bag on the slot that the tower's colour lists it for (TowerEnhanceConfig), at full wear.
        [Handles(CSCMDID.CS_EQUIPMENT_EQUIP_REQ)]
        static void Equip(Connection c, CSPKG req)
        {
            CSEquipmentEquipReq r = req.stBody.stCSEquipmentEquipReq;
            World world = c.Server.World;
            Role role = c.Role;
            CardItem card = Card(role, r.ullCardUniqID);
            ForgeItemConfig[] slots = card == null ? null : world.Slots(card.stBaseInfo.wID, card.stBaseInfo.bEquipmentLv + 1u);
            ResItemConfig item = world.Item(r.dwEquipmentID);
            CSPKG res = Connection.Packet(CSCMDID.CS_EQUIPMENT_EQUIP_RES);
            CSEquipmentEquipRes er = res.stBody.stCSEquipmentEquipRes;
            int bit = 1 << r.bEquipmentIndex;
            if (card == null)
                er.iRes = (int)GLOBALERRORCODE.GERROR_NOT_FIND_CARD;
            else if (slots == null || r.bEquipmentIndex >= Math.Min(slots.Length, 6) || slots[r.bEquipmentIndex].dwID != r.dwEquipmentID
                || (card.stBaseInfo.bEquipmentState & bit) != 0 || item == null || item.dwUseLevel > card.stBaseInfo.bLevel || Bag.Count(role, r.dwEquipmentID) < 1)
                er.iRes = (int)GLOBALERRORCODE.GERROR_RES;
            else
            {
                er.wEquipmentStatePre = card.stBaseInfo.bEquipmentState;
                card.stBaseInfo.bEquipmentState |= (byte)bit;
                er.wEquipmentStatePost = card.stBaseInfo.bEquipmentState;
                card.stBaseInfo.stEhtSlot.astSlot[r.bEquipmentIndex] = new EQUIP_ENCHANT_ATTR { iWear = (int)item.fWear };
                c.Push(Bag.Changed(new[] { Bag.Add(world, role, r.dwEquipmentID, -1) }));
                c.Push(Changed(CARDUPD_TYPE.CARDUPD_CHG, card));
            }
            c.Reply(req, res);
        }

        // The next colour once every slot of this one is filled; the slots start empty again.
        [Handles(CSCMDID.CS_EQUIPMENT_UPGRADE_REQ)]
        static void Enhance(Connection c, CSPKG req)
        {
            World world = c.Server.World;
            CardItem card = Card(c.Role, req.stBody.stCSEquipmentUpgradeReq.ullCardUniqID);
            CSPKG res = Connection.Packet(CSCMDID.CS_EQUIPMENT_UPGRADE_RES);
            ForgeItemConfig[] slots = card == null ? null : world.Slots(card.stBaseInfo.wID, card.stBaseInfo.bEquipmentLv + 1u);
            if (card == null)
                res.stBody.stCSEquipmentUpgradeRes.iRet = (int)GLOBALERRORCODE.GERROR_NOT_FIND_CARD;
            else if (slots == null || world.Slots(card.stBaseInfo.wID, card.stBaseInfo.bEquipmentLv + 2u) == null
                || slots.Take(6).Select((s, i) => s.dwID == 0 || (card.stBaseInfo.bEquipmentState & 1 << i) != 0).Contains(false))
                res.stBody.stCSEquipmentUpgradeRes.iRet = (int)GLOBALERRORCODE.GERROR_RES;
            else
            {
                card.stBaseInfo.bEquipmentLv++;
                card.stBaseInfo.bEquipmentState = 0;
                card.stBaseInfo.stEhtSlot = new EQUIP_SLOT_ENCHANT_INFO();
                c.Push(Changed(CARDUPD_TYPE.CARDUPD_CHG, card));
            }
            c.Reply(req, res);
        }

        // A tower not owned yet, for its shards (ResTowerInfo dwMatID, dwCallCount), at its starting star.
        [Handles(CSCMDID.CS_TOWER_SUMMON_REQ)]
        static void Summon(Connection c, CSPKG req)
        {
            uint id = req.stBody.stCSTowerSummonReq.dwResID;
            World world = c.Server.World;
            Role role = c.Role;
            ResTowerInfo tower = world.Tower(id);
            CSPKG res = Connection.Packet(CSCMDID.CS_TOWER_SUMMON_RES);
            if (tower == null || role.Towers.Any(t => t.stBaseInfo.wID == id))
                res.stBody.stCSTowerSummonRes.iRet = (int)GLOBALERRORCODE.GERROR_RES;
            else if (Bag.Count(role, tower.dwMatID) < tower.dwCallCount)
                res.stBody.stCSTowerSummonRes.iRet = (int)GLOBALERRORCODE.GERROR_FRAGMENT_NOT_ENOUGH;
            else
            {
                CardItem card = world.NewCard(role, id, Math.Max(tower.dwStartingStarLevel, 1), 1);
                role.Towers.Add(card);
                c.Push(Bag.Changed(new[] { Bag.Add(world, role, tower.dwMatID, -(int)tower.dwCallCount) }));
                c.Push(Changed(CARDUPD_TYPE.CARDUPD_ADD, card));
            }
            c.Reply(req, res);
        }

        // Enchant exp to an equipped item: from materials (their dwExp, the item's dwUpGold a point of exp) or, with
        // bAutoEht, to the colour's top level for the item's dwUpDiamonds a point (ItemEctForm); levels from EquipmentEctConfig.
        [Handles(CSCMDID.CS_ENCHANT_REQ)]
        static void EnchantItem(Connection c, CSPKG req)
        {
            CSEnchantReq r = req.stBody.stCSEnchantReq;
            World world = c.Server.World;
            Role role = c.Role;
            CardItem card = Card(role, r.ullCardUniqueID);
            byte slot = r.stSlotInfo.bSlot;
            EQUIP_ENCHANT_ATTR attr = card != null && slot < 6 && (card.stBaseInfo.bEquipmentState & 1 << slot) != 0 ? card.stBaseInfo.stEhtSlot.astSlot[slot] : null;
            ResItemConfig item = world.Item(r.stSlotInfo.dwEquipID);
            EhtUpgradeConfig levels = item == null ? null : world.Enchant(item.dwColor);
            BagItem[] materials = r.astMaterial.Take(Math.Min((int)r.bCnt, r.astMaterial.Length)).Where(m => m != null && m.nCount > 0).ToArray();
            CSPKG res = Connection.Packet(CSCMDID.CS_ENCHANT_RES);
            CSEnchantRes er = res.stBody.stCSEnchantRes;
            er.ullCardUniqueID = r.ullCardUniqueID;
            er.stSlotInfo = r.stSlotInfo;
            int max = levels == null ? 0 : Math.Min(levels.iMaxLvl, levels.astDetail.Length);
            long toTop = attr == null || levels == null ? 0 : levels.astDetail.Take(max).Skip(attr.bLevel).Sum(d => (long)d.iExp) - attr.iExp;
            long exp = r.bAutoEht != 0 ? toTop : materials.Sum(m => (long)(world.Item(m.wResID)?.dwExp ?? 0) * m.nCount);
            long cost = item == null ? 0 : r.bAutoEht != 0 ? exp * item.dwUpDiamonds : Math.Min(exp, toTop) * item.dwUpGold;
            if (levels == null || attr == null || attr.bLevel >= max || exp <= 0 || materials.Any(m => Bag.Count(role, m.wResID) < m.nCount))
                er.iRet = (int)GLOBALERRORCODE.GERROR_RES;
            else if (r.bAutoEht != 0 && role.Diamond < cost)
                er.iRet = (int)GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH;
            else if (r.bAutoEht == 0 && role.Money < cost)
                er.iRet = (int)GLOBALERRORCODE.GERROR_GOLDCOIN_NOT_ENOUGH;
            else
            {
                if (r.bAutoEht != 0)
                    role.Diamond -= (int)cost;
                else
                    role.Money -= (int)cost;
                attr.iExp += (int)exp;
                while (attr.bLevel < max && attr.iExp >= levels.astDetail[attr.bLevel].iExp)
                    attr.iExp -= levels.astDetail[attr.bLevel++].iExp;
                if (attr.bLevel >= max)
                    attr.iExp = 0;
                if (r.bAutoEht == 0)
                    c.Push(Bag.Changed(materials.Select(m => Bag.Add(world, role, m.wResID, -m.nCount)).ToList()));
                c.Push(Login.Attributes(role));
                c.Push(Changed(CARDUPD_TYPE.CARDUPD_CHG, card));
            }
            c.Reply(req, res);
        }
    }
}
