// The game-server stand-in: the city's building work: research in the academy, forging in the furnace, wishes, ore harvest, camp upgrades on the playground, curing in the hospital and repairs in the workshop (CS_BUILDING_OPERATION_REQ), costs and times from the shipped rows.
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public static partial class City
    {
        static City()
        {
            ops[BUILDING_OP_DEF.BUILDING_OP_STUDY] = x => Study(x, now: false);
            ops[BUILDING_OP_DEF.BUILDING_OP_IMD_STUDY] = x => Study(x, now: true);
            ops[BUILDING_OP_DEF.BUILDING_OP_FAST_STUDY] = x => FinishNow(x, Land(x.Req.stLandInfo.stABSkillData?.stLandBlock, x), free: false);
            ops[BUILDING_OP_DEF.BUILDING_OP_FORGING] = x => Forge(x, now: false);
            ops[BUILDING_OP_DEF.BUILDING_OP_FASTFORGING] = x => Forge(x, now: true);
            ops[BUILDING_OP_DEF.BUILDING_OP_GET_FORGING] = TakeForged;
            ops[(BUILDING_OP_DEF)29] = Wish;
            ops[(BUILDING_OP_DEF)CS_BUILDING_OPERATION_OP_DEF.CS_BUILDING_OPERATION_OP_EXTRECT] = Harvest;
            ops[BUILDING_OP_DEF.BUILDING_OP_CAMPSITE_LVUP] = x => CampUp(x, now: false);
            ops[BUILDING_OP_DEF.BUILDING_OP_CAMPSITE_IMMD_LVUP] = x => CampUp(x, now: true);
            ops[BUILDING_OP_DEF.BUILDING_OP_IMD_CAMPSITE] = x => FinishNow(x, Land(x.Req.stLandInfo.stCSCampsiteData?.stLandBlock, x), free: false);
            ops[BUILDING_OP_DEF.BUILDING_OP_IMD_CURE] = Cure;
            ops[BUILDING_OP_DEF.BUILDING_OP_REPAIR] = x => Repair(x, now: false);
            ops[BUILDING_OP_DEF.BUILDING_OP_REPAIR_IMD] = x => Repair(x, now: true);
            ops[BUILDING_OP_DEF.BUILDING_OP_REPAIR_FAST] = x => FinishNow(x, OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP), free: false);
        }

        static ComDtBuilding Land(CSLandBlock land, Context x) => At(x.Role, land ?? x.Req.stLandInfo.stLandBlock);

        /// <summary>What ends with a building's work besides its state (Settle, the finishes).</summary>
        static void FinishWork(Context x, ComDtBuilding b, BUILDING_STATE_DEF state)
        {
            ComDtBuildingData d = b.stBdData;
            switch (state)
            {
                case BUILDING_STATE_DEF.BUILDING_STATE_STUDY:
                    ComDtABSkillInfo skill = Skill(d.stABStudy, d.stABStudy.wLearningResId);
                    skill.bLevel++;
                    d.stABStudy.wLearningResId = 0;
                    break;
                case BUILDING_STATE_DEF.BUILDING_STATE_FORGING:
                    d.stFurnace.dwForgingTime = x.Now;
                    break;
                case BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP:
                    foreach (ComDtCampsite site in d.stPlayGround.astCampsites.Take(d.stPlayGround.wCnt).Where(s => s.dwTime != 0))
                    {
                        site.wLevel++;
                        site.dwTime = 0;
                    }
                    break;
                case BUILDING_STATE_DEF.BUILDING_STATE_CURING:
                    foreach (ComDtHospitalTower t in d.stHospital.astTowers.Take(d.stHospital.bCnt))
                        foreach (CardItem card in x.Role.Towers.Where(k => k.stBaseInfo.wID == t.wResId))
                            card.stBaseInfo.dwHealth = 0;
                    d.stHospital.bCnt = 0;
                    d.stHospital.dwTime = 0;
                    break;
                case BUILDING_STATE_DEF.BUILDING_STATE_REPAIR:
                    var repaired = new List<BagItem>();
                    foreach (ComDtBrokenEquipment e in x.Role.Workshop.astEquipments.Take(x.Role.Workshop.bCnt))
                        repaired.Add(AddItem(x.Role, (ushort)e.dwResId, ITEM_TYPE.ITEM_TYPE_EQUIPMENT, 1));
                    x.Role.Workshop.bCnt = 0;
                    x.Role.Workshop.dwTime = 0;
                    x.Workshop = true;
                    PushBag(x, repaired);
                    break;
            }
        }

        // ---- the bag ----

        static BagItem AddItem(Role role, ushort id, ITEM_TYPE type, int count)
        {
            BagItem item = role.Bag.FirstOrDefault(i => i.wResID == id && i.bType == (byte)type);
            if (item == null)
                role.Bag.Add(item = new BagItem { wResID = id, bType = (byte)type });
            item.nCount = (short)Math.Max(0, item.nCount + count);
            if (item.nCount == 0)
                role.Bag.Remove(item);
            return item;
        }

        /// <summary>The changed bag entries (CS_BAGITEM_CHG_NTF: the new count of each, 0 when gone).</summary>
        static void PushBag(Context x, List<BagItem> items) => x.C.Push(Bag.Changed(items));

        // ---- the academy ----

        static ComDtABSkillInfo Skill(ComDtABSkill academy, uint id)
        {
            ComDtABSkillInfo skill = academy.astSkills.Take(academy.bNum).FirstOrDefault(s => s.wResID == id);
            if (skill == null)
            {
                skill = academy.astSkills[academy.bNum++];
                skill.wResID = (ushort)id;
                skill.bLevel = 0;
            }
            return skill;
        }

        /// <summary>The sum of an effect over the learned skills at their levels, in ten-thousandths (CollegeMgr.GetCollegeRate).</summary>
        static float SkillRate(Context x, ABSKILL_FUNC_DEF func)
        {
            ComDtABSkill academy = OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY)?.stBdData.stABStudy;
            if (academy == null)
                return 0;
            return academy.astSkills.Take(academy.bNum)
                .Select(s => x.World.SkillLevels.FirstOrDefault(u => u.dwID == s.wResID && u.wLevel == s.bLevel))
                .Where(u => u != null)
                .Sum(u => u.astEffectList.Take(u.wEffectNum).Where(e => e.wKey == (ushort)func).Sum(e => (float)e.dwValue));
        }

        /// <summary>
        /// The next level of a skill: its cost less the academy level's resource share, its time less the speed share (CollegeForm).
        /// At once on the skill under study (CityForm's Done) finishes that research for the diamonds of the time left.
        /// </summary>
        static int Study(Context x, bool now)
        {
            CSABSkillLearn learn = x.Req.stLandInfo.stABSkillData;
            ComDtBuilding b = OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY);
            if (now && b?.bState == (byte)BUILDING_STATE_DEF.BUILDING_STATE_STUDY && b.stBdData.stABStudy.wLearningResId == learn.dwResID)
                return FinishNow(x, b, free: false);
            if (b == null || b.bState != (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL)
                return Refused;
            ComDtABSkill academy = b.stBdData.stABStudy;
            int level = academy.astSkills.Take(academy.bNum).FirstOrDefault(s => s.wResID == learn.dwResID)?.bLevel ?? 0;
            CLGSkillUpConfig up = x.World.SkillLevels.FirstOrDefault(u => u.dwID == learn.dwResID && u.wLevel == level + 1);
            if (up == null)
                return Refused;
            CLGConfig clg = x.World.Academies.FirstOrDefault(a => a.wLevel == b.iLevel) ?? new CLGConfig();
            long seconds = (long)(up.dwCostTime * (1 - clg.wSpeed / 10000f));
            var costs = up.astCostList.Take(up.wCostNum).Select(k => ((int)k.wKey, (long)(k.dwValue * (1 - clg.wResource / 10000f))));
            int ret = Pay(x, costs, now ? TimeDiamonds(x, seconds) : 0);
            if (ret != Ok)
                return ret;
            academy.wLearningResId = (ushort)learn.dwResID;
            Skill(academy, learn.dwResID);
            if (now)
                FinishWork(x, b, BUILDING_STATE_DEF.BUILDING_STATE_STUDY);
            else
                Busy(x, b, BUILDING_STATE_DEF.BUILDING_STATE_STUDY, seconds, -1);
            Changed(x, b);
            return Ok;
        }

        // ---- the furnace ----

        /// <summary>
        /// Forges dwTargetID: the item's forging cost (ItemConfig), its time less ForgingCfg's share (ForgingMgr.GetForgingTime);
        /// the fast forge pays CityConfig.fRatioForging diamonds a second, finishing the running forge or a new one at once.
        /// </summary>
        static int Forge(Context x, bool now)
        {
            ComDtBuilding b = OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE);
            CSForgingData req = x.Req.stLandInfo.stForgingData;
            if (b == null)
                return Refused;
            ComDtFurnaceData furnace = b.stBdData.stFurnace;
            bool running = b.bState == (byte)BUILDING_STATE_DEF.BUILDING_STATE_FORGING;
            if (now && running)
            {
                int paid = Pay(x, Enumerable.Empty<(int, long)>(), Math.Ceiling(x.World.CityRow.fRatioForging * (long)(b.dwCdTime - x.Now)));
                if (paid == Ok)
                    Finish(x, b);
                return paid;
            }
            ResItemConfig item = x.World.Items.FirstOrDefault(i => i.dwItemid == req.dwTargetID);
            ForgingCfg cfg = x.World.Forges.FirstOrDefault(f => f.iItemID == req.dwTargetID);
            if (running || furnace.dwResID != 0 || item == null || cfg == null || cfg.iLevel > b.iLevel
                || b.bState != (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL)
                return Refused;
            long seconds = (long)item.fForgeTime - (long)Math.Floor(item.fForgeTime * (cfg.iForgingTimeAdd / 10000f));
            var costs = item.astForgingResCostList.Take(item.wResTypeNum).Select(k => ((int)k.wType, (long)k.dwNum));
            int ret = Pay(x, costs, now ? Math.Ceiling(x.World.CityRow.fRatioForging * seconds) : 0);
            if (ret != Ok)
                return ret;
            furnace.dwResID = req.dwTargetID;
            furnace.dwForgingTime = (uint)(x.Now + seconds);
            if (now)
                furnace.dwForgingTime = x.Now;
            else
                Busy(x, b, BUILDING_STATE_DEF.BUILDING_STATE_FORGING, seconds, -1);
            Changed(x, b);
            return Ok;
        }

        /// <summary>A finished forge's item goes to the bag.</summary>
        static int TakeForged(Context x)
        {
            ComDtBuilding b = OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE);
            ComDtFurnaceData furnace = b?.stBdData.stFurnace;
            if (furnace == null || furnace.dwResID == 0 || b.bState == (byte)BUILDING_STATE_DEF.BUILDING_STATE_FORGING)
                return Refused;
            PushBag(x, new List<BagItem> { AddItem(x.Role, (ushort)furnace.dwResID, ITEM_TYPE.ITEM_TYPE_EQUIPMENT, 1) });
            furnace.dwResID = 0;
            furnace.dwForgingTime = 0;
            Changed(x, b);
            return Ok;
        }

        // ---- the wish pool ----

        /// <summary>
        /// One wish for a resource of the pool's level (WishPoolConfig): free while the level's free wishes last, then
        /// for dwCostBaseNum + ceil(times * fCostAddNum) diamonds; it gives ceil(amount * (1 + fResAddNum)), which is
        /// also the next wish's amount (WishPoolMgr.GetWishPoolData).
        /// </summary>
        static int Wish(Context x)
        {
            ComDtBuilding b = OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN);
            int type = x.Req.stLandInfo.stWishData.iResType;
            WishPoolConfig cfg = b == null ? null : x.World.Wishes.FirstOrDefault(w => w.dwLevel == b.iLevel);
            WishPoolResNumCfg res = cfg?.astResList.Take(cfg.wResCount).FirstOrDefault(r => r.wType == type);
            if (res == null)
                return Refused;
            ComDtTreviData pool = b.stBdData.stTrevi;
            bool free = pool.iTotalTimes < cfg.dwFreeTime;
            if (!free && pool.iTotalTimes - cfg.dwFreeTime >= cfg.dwCostTime)
                return Refused;
            ComDtWishResInfo info = pool.astWishInfo.Take(pool.bResNum).FirstOrDefault(i => i.bResType == type);
            if (info == null)
            {
                info = pool.astWishInfo[pool.bResNum++];
                info.bResType = (byte)type;
                info.iResNum = (int)res.dwNum;
                info.bFreeTimes = info.bPaidTimes = 0;
            }
            WishPoolGlobleConfig g = x.World.WishRow;
            int used = free ? pool.iTotalTimes : info.bPaidTimes;
            int ret = free ? Ok : Pay(x, new[] { ((int)ITEM_TYPE.ITEM_TYPE_DIAMOND, (long)(g.dwCostBaseNum + Math.Ceiling((used + 1) * g.fCostAddNum))) });
            if (ret != Ok)
                return ret;
            int gain = (int)Math.Ceiling(info.iResNum * (1 + g.fResAddNum));
            Amount(x.Role, type) += gain;
            x.Attributes = true;
            pool.iTotalTimes++;
            if (free) info.bFreeTimes++; else info.bPaidTimes++;
            info.iResNum = gain;
            CritData crit = x.Res.stRes.stCritData;
            crit.bCrit = 1;
            crit.bCritType = (byte)type;
            crit.dwCritValue = (uint)gain;
            Changed(x, b);
            return Ok;
        }

        // ---- ore lands ----

        static readonly Dictionary<BUILDING_TYPE_DEF, ITEM_TYPE> oreKinds = new Dictionary<BUILDING_TYPE_DEF, ITEM_TYPE>
        {
            [BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD] = ITEM_TYPE.ITEM_TYPE_WOOD,
            [BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL] = ITEM_TYPE.ITEM_TYPE_IRON,
            [BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL] = ITEM_TYPE.ITEM_TYPE_CRYSTAL,
            [BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND] = ITEM_TYPE.ITEM_TYPE_GRAIN,
        };

        /// <summary>What an ore land made since its last harvest: ResOreConfig's output an hour (twice while boosted), up to dwContainNum.</summary>
        static int Harvest(Context x)
        {
            ComDtBuilding b = Land(x);
            ResOreConfig cfg = b == null ? null : x.World.Ores.FirstOrDefault(o => o.wType == b.bBdType && o.wLevel == b.iLevel);
            if (cfg == null || !oreKinds.TryGetValue((BUILDING_TYPE_DEF)b.bBdType, out ITEM_TYPE kind))
                return Refused;
            ComDtMineralData ore = b.stBdData.stMineral;
            int times = ore.dwOutputPlusExpireTime > x.Now ? 2 : 1;
            long made = Math.Min((long)(times * cfg.dwOutputNum / 3600.0 * (x.Now - ore.dwLastHarvestTime)), (long)cfg.dwContainNum * times);
            if (made <= 0)
                return Refused;
            Amount(x.Role, (int)kind) += (int)made;
            x.Attributes = true;
            ore.dwLastHarvestTime = x.Now;
            Changed(x, b);
            return Ok;
        }

        // ---- the camps of the playground ----

        /// <summary>A camp's next level (MilitaryCampUpgradeConfig): its resources and time; one camp at a time.</summary>
        static int CampUp(Context x, bool now)
        {
            CSCampsiteData req = x.Req.stLandInfo.stCSCampsiteData;
            ComDtBuilding b = OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND);
            if (b == null || b.bState != (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL)
                return Refused;
            ComDtPlayGround ground = b.stBdData.stPlayGround;
            ComDtCampsite site = ground.astCampsites.Take(ground.wCnt).FirstOrDefault(s => s.bIndex == req.bCampIndex);
            int level = site?.wLevel ?? 0;
            MilitaryCampUpgradeConfig up = x.World.Camps.FirstOrDefault(c => c.wID == req.bCampIndex && c.wLevel == level + 1);
            if (up == null)
                return Refused;
            var costs = up.astResDatas.Take(up.wCostResNum).Select(r => ((int)r.bResType, (long)r.iResNum));
            int ret = Pay(x, costs, now ? TimeDiamonds(x, up.dwUpgradeTime) : 0);
            if (ret != Ok)
                return ret;
            if (site == null)
            {
                site = ground.astCampsites[ground.wCnt++];
                site.bIndex = req.bCampIndex;
                site.wLevel = 0;
            }
            if (now)
                site.wLevel++;
            else
            {
                Busy(x, b, BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP, up.dwUpgradeTime, -1);
                site.dwTime = b.dwCdTime;
            }
            Changed(x, b);
            return Ok;
        }

        // ---- the hospital ----

        /// <summary>Ends the cure queue now for the diamonds of its time left; the reply carries the emptied queue.</summary>
        static int Cure(Context x)
        {
            ComDtBuilding b = OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL);
            if (b == null || b.bState != (byte)BUILDING_STATE_DEF.BUILDING_STATE_CURING)
                return Refused;
            int ret = FinishNow(x, b, free: false);
            if (ret == Ok)
                x.Res.stRes.stHospital = b.stBdData.stHospital;
            return ret;
        }

        // ---- the workshop ----

        /// <summary>
        /// Broken equipment from the bag into the workshop's queue: each takes its item's forge time times WearFixCfg's
        /// time scale, and its forging cost times the use scale (WearStruct); the immediate repair pays the time in diamonds.
        /// </summary>
        static int Repair(Context x, bool now)
        {
            CSRepairData req = x.Req.stLandInfo.stRepairData;
            ComDtBuilding b = OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP);
            WearFixCfg scale = x.World.Repairs.LastOrDefault(r => r.wWearUseScale != 0) ?? new WearFixCfg();
            var items = req.astElements.Take(req.bCnt).Where(e => e.bType == 1)
                .Select(e => x.World.Items.FirstOrDefault(i => i.dwItemid == e.dwResId)).ToList();
            if (b == null || b.bState != (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL || items.Count == 0 || items.Contains(null)
                || items.Any(i => !x.Role.Bag.Any(k => k.wResID == i.dwItemid && k.bType == (byte)ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT)))
                return Refused;
            long seconds = items.Sum(i => (long)(i.fForgeTime * scale.wWearTimeScale / 10000f));
            var costs = items.SelectMany(i => i.astForgingResCostList.Take(i.wResTypeNum))
                .Select(k => ((int)k.wType, (long)k.dwNum * scale.wWearUseScale / 10000));
            int ret = Pay(x, costs, now ? TimeDiamonds(x, seconds) : 0);
            if (ret != Ok)
                return ret;
            ComDtWorkshop shop = x.Role.Workshop;
            shop.dwTime = x.Now;
            var taken = new List<BagItem>();
            foreach (ResItemConfig i in items)
            {
                taken.Add(AddItem(x.Role, (ushort)i.dwItemid, ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT, -1));
                ComDtBrokenEquipment e = shop.astEquipments[shop.bCnt];
                e.iIndex = shop.bCnt++;
                e.dwResId = i.dwItemid;
                e.dwTowerId = 0;
                e.dwTime = (uint)(i.fForgeTime * scale.wWearTimeScale / 10000f);
            }
            PushBag(x, taken);
            x.Workshop = true;
            if (now)
                FinishWork(x, b, BUILDING_STATE_DEF.BUILDING_STATE_REPAIR);
            else
            {
                Busy(x, b, BUILDING_STATE_DEF.BUILDING_STATE_REPAIR, seconds, -1);
                Changed(x, b);
            }
            x.Res.stRes.stWorkshop = shop;
            return Ok;
        }
    }
}
