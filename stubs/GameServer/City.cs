// The game-server stand-in: the city: the buildings with their level and work in progress (the per-building data of the building union: castle, academy, furnace, wish pool, hospital, camps, ore lands, workshop), the workers, the building operations of CS_BUILDING_OPERATION_REQ and the speed-up items, with costs, times and the town hall's rewards from the shipped rows.
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class Role
    {
        /// <summary>The workers (ComDtWorkerList), a worker's index is its place here; a new role has one that never leaves.</summary>
        public readonly List<ComDtBuildingWorkerNPC> Workers = new List<ComDtBuildingWorkerNPC> { new ComDtBuildingWorkerNPC { llExpireTime = -1, bIsIdle = 1 } };
        /// <summary>The repair queue of the workshop (ComDtWorkshop, pushed by CS_WEARFIXDATAMGR_DATA_NTF).</summary>
        public readonly ComDtWorkshop Workshop = new ComDtWorkshop();
    }

    public sealed partial class World
    {
        internal CityConfig CityRow;
        internal BuildUpConfig[] BuildLevels;
        internal CLGConfig[] Academies;
        internal CLGSkillUpConfig[] SkillLevels;
        internal ForgingCfg[] Forges;
        internal ResItemConfig[] Items;
        internal WishPoolConfig[] Wishes;
        internal WishPoolGlobleConfig WishRow;
        internal ResOreConfig[] Ores;
        internal ClinicConfig[] Clinics;
        internal WearFixCfg[] Repairs;
        internal MilitaryCampUpgradeConfig[] Camps;

        void LoadCity(string dir)
        {
            CityRow = Rows<CityConfig>(dir, "CityConfig").FirstOrDefault() ?? new CityConfig();
            BuildLevels = Rows<BuildUpConfig>(dir, "BuildUpConfig");
            Academies = Rows<CLGConfig>(dir, "CLGConfig");
            SkillLevels = Rows<CLGSkillUpConfig>(dir, "CLGSkillUpConfig");
            Forges = Rows<ForgingCfg>(dir, "ForgingCfg");
            Items = Rows<ResItemConfig>(dir, "ResItemConfig");
            Wishes = Rows<WishPoolConfig>(dir, "WishPoolConfig");
            WishRow = Rows<WishPoolGlobleConfig>(dir, "WishPoolGlobleConfig").FirstOrDefault() ?? new WishPoolGlobleConfig();
            Ores = Rows<ResOreConfig>(dir, "ResOreConfig");
            Clinics = Rows<ClinicConfig>(dir, "ClinicConfig");
            Repairs = Rows<WearFixCfg>(dir, "WearFixCfg");
            Camps = Rows<MilitaryCampUpgradeConfig>(dir, "MilitaryCampUpgradeConfig");
        }

        internal BuildUpConfig BuildLevel(int type, int level) => BuildLevels.FirstOrDefault(u => u.wType == type && u.wLevel == level);
    }

    public static partial class City
    {
        // The result codes the client reads (GLOBALERRORCODE; WearFixNet and CityMgr show -109 as "not enough currency").
        const int Ok = 0, NoDiamond = (int)GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH, Refused = (int)GLOBALERRORCODE.GERROR_RES;

        /// <summary>What one operation does to the role: its result code; the reply and the pushes are filled on the way.</summary>
        delegate int Op(Context x);

        sealed class Context
        {
            public Connection C;
            public Role Role;
            public World World;
            public CSBuildingOperationReq Req;
            public CSBuildingOperationRes Res;
            public readonly List<CSBuildingChgInfo> Changes = new List<CSBuildingChgInfo>();
            public bool Attributes, Workers, Workshop;
            public uint Now;
        }

        static readonly Dictionary<BUILDING_OP_DEF, Op> ops = new Dictionary<BUILDING_OP_DEF, Op>
        {
            [BUILDING_OP_DEF.BUILDING_OP_CREATE] = x => Start(x, create: true, now: false),
            [BUILDING_OP_DEF.BUILDING_OP_LVUP] = x => Start(x, create: false, now: false),
            [BUILDING_OP_DEF.BUILDING_OP_IMD_CRT] = x => Start(x, create: true, now: true),
            [BUILDING_OP_DEF.BUILDING_OP_IMD_LVUP] = x => Start(x, create: false, now: true),
            [BUILDING_OP_DEF.BUILDING_OP_IMD_BUILD] = x => FinishNow(x, Land(x), free: false),
            [BUILDING_OP_DEF.BUILDING_OP_IMD_UPGRADE] = x => FinishNow(x, Land(x), free: false),
            [BUILDING_OP_DEF.BUILDING_OP_IMD_DELETE] = x => FinishNow(x, Land(x), free: false),
            [BUILDING_OP_DEF.BUILDING_OP_FREE_IMD_BUILD] = x => FinishNow(x, Land(x), free: true),
            [BUILDING_OP_DEF.BUILDING_OP_CANCLE] = Cancel,
            [BUILDING_OP_DEF.BUILDING_OP_DELETE] = Demolish,
            [BUILDING_OP_DEF.BUILDING_OP_LEVELUP_IN_TIME] = x => Ok,
            [BUILDING_OP_DEF.BUILDING_OP_NPC_BUILD] = Hire,
        };

        [Handles(CSCMDID.CS_BUILDING_OPERATION_REQ)]
        static void Operation(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_BUILDING_OPERATION_RES);
            var x = new Context
            {
                C = c, Role = c.Role, World = c.Server.World, Req = req.stBody.stCSBuildingOperationReq,
                Res = res.stBody.stCSBuildingOperationRes, Now = (uint)Login.Now,
            };
            x.Res.bOp = x.Req.bOp;
            x.Res.stRes.construct(x.Req.bOp);
            Settle(x);
            // Where the reply's handler makes the change itself, the changed buildings follow the reply: CityForm's create puts
            // the preview model where the pushed building then loads its own; CollegeForm's instant study and
            // MilitaryMgr.OnCampLevelUpImd (the camp finishes, the free one too) add the level, which an earlier change would have added.
            var bOp = (BUILDING_OP_DEF)x.Req.bOp;
            bool after = bOp == BUILDING_OP_DEF.BUILDING_OP_CREATE || bOp == BUILDING_OP_DEF.BUILDING_OP_IMD_STUDY
                || bOp == BUILDING_OP_DEF.BUILDING_OP_CAMPSITE_IMMD_LVUP || bOp == BUILDING_OP_DEF.BUILDING_OP_IMD_CAMPSITE
                || bOp == BUILDING_OP_DEF.BUILDING_OP_FREE_IMD_BUILD && Land(x)?.bState == (byte)BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP;
            x.Res.iRet = ops.TryGetValue(bOp, out Op op) ? op(x) : Refused;
            // The new amounts go before the reply: its handlers read them (ShortcutForm.SetFlyRes, WishPoolMgr); so do the changed
            // buildings and workers, but for the above (CollegeForm reads LearningId, CityForm.ShowBuildInfo the state, ForgingMgr the forge).
            if (x.Attributes)
                c.Push(Login.Attributes(x.Role));
            x.Attributes = false;
            if (!after)
                Push(x);
            c.Reply(req, res);
            if (after)
                Push(x);
        }

        /// <summary>The pushes that an operation's changes make: the attributes, the changed buildings and workers, the workshop.</summary>
        static void Push(Context x)
        {
            if (x.Attributes)
                x.C.Push(Login.Attributes(x.Role));
            if (x.Workers)
                Change(x, BUILDING_STATECHG_DEF.BUILDING_CHG_WORKER).stData.stNPCWorker = WorkerList(x.Role);
            if (x.Changes.Count > 0)
            {
                CSPKG ntf = Connection.Packet(CSCMDID.CS_BUILDING_CHG_NTF);
                CSBuildingChgNtf chg = ntf.stBody.stCSBuidlingChgNtf;
                foreach (CSBuildingChgInfo info in x.Changes)
                    chg.astData[chg.bCnt++] = info;
                x.C.Push(ntf);
            }
            if (x.Workshop)
                x.C.Push(WorkshopData(x.Role));
        }

        static CSBuildingChgInfo Change(Context x, BUILDING_STATECHG_DEF type)
        {
            var info = new CSBuildingChgInfo { bType = (byte)type };
            x.Changes.Add(info);
            return info;
        }

        static void Changed(Context x, ComDtBuilding b, bool created = false)
        {
            x.Changes.RemoveAll(i => i.stData.stBdData == b);
            Change(x, created ? BUILDING_STATECHG_DEF.BUILDING_CHG_CREATE : BUILDING_STATECHG_DEF.BUILDING_CHG_CHANGE).stData.stBdData = b;
        }

        /// <summary>
        /// The work that a new city starts with (no shipped table gives it; the times are invented): the role's towers in
        /// the hospital's cure queue, a minute each, and one piece of broken equipment (the first item that wears) in the bag.
        /// </summary>
        public static void Furnish(World w, Role role)
        {
            uint now = (uint)Login.Now;
            ComDtBuilding hospital = OfType(role, BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL);
            if (hospital != null && role.Towers.Count > 0)
            {
                ComDtHospital queue = hospital.stBdData.stHospital;
                queue.dwTime = now;
                foreach (CardItem card in role.Towers)
                {
                    ComDtHospitalTower t = queue.astTowers[queue.bCnt++];
                    t.wResId = card.stBaseInfo.wID;
                    t.dwTime = 60;
                    // Hurt (CardBase.mHealth: troops lost), so that ClinicMgr keeps it in the queue.
                    card.stBaseInfo.dwHealth = 50;
                }
                hospital.bState = (byte)BUILDING_STATE_DEF.BUILDING_STATE_CURING;
                hospital.dwCdTime = now + (uint)(60 * queue.bCnt);
            }
            ResItemConfig wearing = w.Items.FirstOrDefault(i => i.fWear > 0);
            if (wearing != null)
                role.Bag.Add(new BagItem { bType = (byte)ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT, wResID = (ushort)wearing.dwItemid, nCount = 1 });
        }

        public static ComDtWorkerList WorkerList(Role role)
        {
            var list = new ComDtWorkerList();
            foreach (ComDtBuildingWorkerNPC w in role.Workers)
                list.astNPCWorker[list.bNPCNum++] = w;
            return list;
        }

        public static CSPKG WorkshopData(Role role)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_WEARFIXDATAMGR_DATA_NTF);
            ntf.stBody.stCSWearFixDataMgrDataNtf.stWorkshop = role.Workshop;
            return ntf;
        }

        static ComDtBuilding Land(Context x) => At(x.Role, x.Req.stLandInfo.stLandBlock);

        static ComDtBuilding At(Role role, CSLandBlock land) =>
            land == null ? null : role.Buildings.FirstOrDefault(b => b.iPostion == land.iLandPostion);

        static ComDtBuilding OfType(Role role, BUILDING_TYPE_DEF type) => role.Buildings.FirstOrDefault(b => b.bBdType == (byte)type);

        // ---- amounts ----

        /// <summary>The role's amount of a resource kind (ITEM_TYPE), as PlayerGameInfo shows it.</summary>
        internal static ref int Amount(Role role, int itemType)
        {
            switch ((ITEM_TYPE)itemType)
            {
                case ITEM_TYPE.ITEM_TYPE_GOLDCOIN: return ref role.Money;
                case ITEM_TYPE.ITEM_TYPE_WOOD: return ref role.Wood;
                case ITEM_TYPE.ITEM_TYPE_IRON: return ref role.Iron;
                case ITEM_TYPE.ITEM_TYPE_CRYSTAL: return ref role.Crystal;
                case ITEM_TYPE.ITEM_TYPE_GRAIN: return ref role.Grain;
                default: return ref role.Diamond;
            }
        }

        /// <summary>Diamonds for a missing amount, at CityConfig's ratios (CityForm's resToDmd); gold is not bought.</summary>
        static float Ratio(World w, int itemType)
        {
            switch ((ITEM_TYPE)itemType)
            {
                case ITEM_TYPE.ITEM_TYPE_WOOD: return w.CityRow.fRatioWood;
                case ITEM_TYPE.ITEM_TYPE_IRON: return w.CityRow.fRatioIron;
                case ITEM_TYPE.ITEM_TYPE_CRYSTAL: return w.CityRow.fRatioCrystal;
                case ITEM_TYPE.ITEM_TYPE_GRAIN: return w.CityRow.fRatioFood;
                case ITEM_TYPE.ITEM_TYPE_DIAMOND: return 1;
                default: return float.PositiveInfinity;
            }
        }

        /// <summary>
        /// Takes the costs (ITEM_TYPE, amount) and the extra diamonds; what is missing is bought with diamonds at the
        /// CityConfig ratios (the client offers that top-up before it sends). Nothing is taken when the diamonds do not
        /// reach.
        /// </summary>
        static int Pay(Context x, IEnumerable<(int type, long num)> costs, double diamonds = 0)
        {
            var list = costs.Where(k => k.num > 0).ToList();
            foreach ((int type, long num) in list.Where(k => (ITEM_TYPE)k.type != ITEM_TYPE.ITEM_TYPE_DIAMOND))
                diamonds += Math.Max(0, num - Amount(x.Role, type)) * Ratio(x.World, type);
            diamonds += list.Where(k => (ITEM_TYPE)k.type == ITEM_TYPE.ITEM_TYPE_DIAMOND).Sum(k => k.num);
            int need = (int)Math.Min(int.MaxValue, Math.Ceiling(diamonds));
            if (need > x.Role.Diamond)
                return NoDiamond;
            foreach ((int type, long num) in list.Where(k => (ITEM_TYPE)k.type != ITEM_TYPE.ITEM_TYPE_DIAMOND))
            {
                ref int have = ref Amount(x.Role, type);
                have -= (int)Math.Min(have, num);
            }
            x.Role.Diamond -= need;
            x.Attributes = true;
            return Ok;
        }

        static IEnumerable<(int, long)> Costs(BuildUpConfig up) =>
            up.astCostList.Take(up.wCostNum).Select(k => ((int)k.wKey, (long)k.dwValue));

        /// <summary>Seconds left of a building's work at the diamond ratio (CityForm.OnClickDone).</summary>
        static double TimeDiamonds(Context x, long seconds) => Math.Max(0, seconds) * x.World.CityRow.fRatioDiamond;

        // ---- work in progress ----

        /// <summary>Ends every work whose time has come, as the client's BuildingBar ends it on its side.</summary>
        static void Settle(Context x)
        {
            foreach (ComDtBuilding b in x.Role.Buildings.ToList())
                if (b.dwCdTime != 0 && b.dwCdTime <= x.Now)
                    Finish(x, b);
        }

        static void Finish(Context x, ComDtBuilding b)
        {
            var state = (BUILDING_STATE_DEF)b.bState;
            switch (state)
            {
                case BUILDING_STATE_DEF.BUILDING_STATE_BUILDING:
                case BUILDING_STATE_DEF.BUILDING_STATE_LVUP:
                    b.iLevel++;
                    Reward(x, b);
                    break;
                case BUILDING_STATE_DEF.BUILDING_STATE_DESTROY:
                    FreeWorker(x, b);
                    x.Role.Buildings.Remove(b);
                    Change(x, BUILDING_STATECHG_DEF.BUILDING_CHG_DESTROY).stData.stDelBlock =
                        new CSLandBlock { bLandType = b.bBdType, iLandPostion = b.iPostion };
                    return;
                default:
                    FinishWork(x, b, state);
                    break;
            }
            FreeWorker(x, b);
            b.bState = (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
            b.dwCdTime = 0;
            b.bIsInvite = 0;
            Changed(x, b);
        }

        static void FreeWorker(Context x, ComDtBuilding b)
        {
            if (b.iNPCIndex >= 0 && b.iNPCIndex < x.Role.Workers.Count)
                x.Role.Workers[b.iNPCIndex].bIsIdle = 1;
            b.iNPCIndex = -1;
            x.Workers = true;
        }

        /// <summary>The idle worker that CityMgr.GetWorkerId picks (the first), or -1.</summary>
        static int IdleWorker(Context x) => x.Role.Workers.FindIndex(w => w.bIsIdle == 1 && (w.llExpireTime < 0 || w.llExpireTime > x.Now));

        static void Busy(Context x, ComDtBuilding b, BUILDING_STATE_DEF state, long seconds, int worker)
        {
            b.bState = (byte)state;
            b.dwCdTime = (uint)(x.Now + Math.Max(1, seconds));
            // Help may be asked for while the work runs, once, if there is an embassy (BuildingBar's help button).
            b.bIsInvite = (byte)(OfType(x.Role, BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY) != null ? 1 : 0);
            if (worker >= 0)
            {
                x.Role.Workers[worker].bIsIdle = 0;
                b.iNPCIndex = worker;
                x.Workers = true;
            }
        }

        /// <summary>The academy's speed-up (CityForm: build time times 1 - the ABSKILL_FUNC_SPEED_PLUS rate).</summary>
        static long BuildTime(Context x, uint seconds) =>
            (long)(seconds * (1f - SkillRate(x, ABSKILL_FUNC_DEF.ABSKILL_FUNC_SPEED_PLUS) / 10000f));

        // ---- building, upgrading, finishing ----

        static int Start(Context x, bool create, bool now)
        {
            CSLandBlock land = x.Req.stLandInfo.stLandBlock;
            ComDtBuilding b = At(x.Role, land);
            if (create != (b == null) || b != null && b.bState != (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL)
                return Refused;
            int type = create ? land.bLandType : b.bBdType;
            BuildUpConfig up = x.World.BuildLevel(type, create ? 1 : b.iLevel + 1);
            int worker = IdleWorker(x);
            if (up == null || !now && worker < 0)
                return Refused;
            long seconds = BuildTime(x, up.dwBulidTime);
            int ret = Pay(x, Costs(up), now ? TimeDiamonds(x, seconds) : 0);
            if (ret != Ok)
                return ret;
            if (create)
            {
                b = new ComDtBuilding { bBdType = (byte)type, iPostion = land.iLandPostion, iNPCIndex = -1, dwLandNumber = x.World.BuildRow(type)?.dwID ?? (uint)land.iLandPostion };
                b.stBdData.construct(b.bBdType);
                x.Role.Buildings.Add(b);
            }
            if (now)
            {
                b.iLevel++;
                Reward(x, b);
                b.bState = (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
            }
            else
                Busy(x, b, create ? BUILDING_STATE_DEF.BUILDING_STATE_BUILDING : BUILDING_STATE_DEF.BUILDING_STATE_LVUP, seconds, worker);
            Changed(x, b, create);
            return Ok;
        }

        /// <summary>Ends a building's running work now: for the diamonds of the time left, or free inside the VIP free time (CityConfig).</summary>
        static int FinishNow(Context x, ComDtBuilding b, bool free)
        {
            if (b == null || b.dwCdTime == 0)
                return Refused;
            long left = b.dwCdTime - x.Now;
            if (free)
            {
                VipTimeConfig vip = x.World.CityRow.astVipFreeTime?.ElementAtOrDefault(x.Role.VipLevel);
                if (left > (vip?.dwFreeTime ?? 0))
                    return Refused;
            }
            else
            {
                int ret = Pay(x, Enumerable.Empty<(int, long)>(), TimeDiamonds(x, left));
                if (ret != Ok)
                    return ret;
            }
            Finish(x, b);
            return Ok;
        }

        /// <summary>Whether an item takes time off a building's build or upgrade (ItemMgr.GetBuildAccItemFuncType's kind, or the plain speed-up).</summary>
        public static bool SpeedsUp(ResItemConfig item) =>
            (ITEM_FUNC_TYPE)item.dwEffectTpye == ITEM_FUNC_TYPE.ITEM_FUNC_BUILDING_SPEEDUP || (ITEM_FUNC_TYPE)item.dwEffectTpye == ITEM_FUNC_TYPE.ITEM_FUNC_NORMARL_SPEEDUP;

        /// <summary>
        /// ItemAccelerateForm's items (CS_BAGITEM_USE_REQ, the building's place in stExtra.iParam2): the seconds come off the
        /// building's build or upgrade, which ends when none are left. False for an item that speeds nothing up.
        /// </summary>
        public static bool SpeedUp(Connection c, CSBagItemUseReq req, ResItemConfig item, uint seconds)
        {
            if (!SpeedsUp(item))
                return false;
            var x = new Context { C = c, Role = c.Role, World = c.Server.World, Now = (uint)Login.Now };
            ComDtBuilding b = c.Role.Buildings.FirstOrDefault(k => k.iPostion == req.stExtra.iParam2);
            if (b != null && (b.bState == (byte)BUILDING_STATE_DEF.BUILDING_STATE_BUILDING || b.bState == (byte)BUILDING_STATE_DEF.BUILDING_STATE_LVUP))
            {
                b.dwCdTime = b.dwCdTime > x.Now + seconds ? b.dwCdTime - seconds : x.Now;
                if (b.dwCdTime <= x.Now)
                    Finish(x, b);
                else
                    Changed(x, b);
            }
            Push(x);
            return true;
        }

        /// <summary>The rewards of the town hall's new level (BuildUpConfig.astRewardAttrItem, as MainCityLvUpForm lists them): resources only.</summary>
        static void Reward(Context x, ComDtBuilding b)
        {
            BuildUpConfig up = b.bBdType == (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY ? x.World.BuildLevel(b.bBdType, b.iLevel) : null;
            foreach (RewardAttrItem r in up?.astRewardAttrItem ?? Array.Empty<RewardAttrItem>())
                if ((ITEM_TYPE)r.wRewardType == ITEM_TYPE.ITEM_TYPE_GOLDCOIN || !float.IsInfinity(Ratio(x.World, r.wRewardType)))
                {
                    Amount(x.Role, r.wRewardType) += (int)r.dwRewardCount;
                    x.Attributes = true;
                }
        }

        /// <summary>Stops a build or upgrade and gives back CityConfig's share of its cost (CityForm.OnClickCancel).</summary>
        static int Cancel(Context x)
        {
            ComDtBuilding b = Land(x);
            if (b == null || b.bState != (byte)BUILDING_STATE_DEF.BUILDING_STATE_BUILDING && b.bState != (byte)BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
                return Refused;
            BuildUpConfig up = x.World.BuildLevel(b.bBdType, b.iLevel + 1);
            foreach ((int type, long num) in up == null ? Enumerable.Empty<(int, long)>() : Costs(up))
                Amount(x.Role, type) += (int)(num * x.World.CityRow.fRatioCancel);
            x.Attributes = true;
            FreeWorker(x, b);
            b.dwCdTime = 0;
            b.bState = (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
            if (b.iLevel == 0)
            {
                x.Role.Buildings.Remove(b);
                Change(x, BUILDING_STATECHG_DEF.BUILDING_CHG_DESTROY).stData.stDelBlock = x.Req.stLandInfo.stLandBlock;
            }
            else
                Changed(x, b);
            return Ok;
        }

        /// <summary>Pulls a building down over its level's delete time (BuildUpConfig.dwDeleteTime), with a worker.</summary>
        static int Demolish(Context x)
        {
            ComDtBuilding b = Land(x);
            int worker = IdleWorker(x);
            BuildUpConfig up = b == null ? null : x.World.BuildLevel(b.bBdType, b.iLevel);
            if (up == null || worker < 0 || b.bState != (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL)
                return Refused;
            Busy(x, b, BUILDING_STATE_DEF.BUILDING_STATE_DESTROY, up.dwDeleteTime, worker);
            Changed(x, b);
            return Ok;
        }

        /// <summary>A second worker, or more days for one (CityConfig's first hire row: its cost per dwHireTime, paid per day).</summary>
        static int Hire(Context x)
        {
            HireConfig hire = x.World.CityRow.astHireList?.FirstOrDefault();
            CSNPCWoker npc = x.Req.stLandInfo.stNPCWorker;
            if (hire == null || hire.dwHireTime == 0 || npc.dwLeaseTime == 0)
                return Refused;
            double price = (double)hire.dwCostNum / (hire.dwHireTime / 86400.0) * npc.dwLeaseTime;
            int kind = hire.wCostType == 1 ? (int)ITEM_TYPE.ITEM_TYPE_GOLDCOIN : (int)ITEM_TYPE.ITEM_TYPE_DIAMOND;
            if ((ITEM_TYPE)kind == ITEM_TYPE.ITEM_TYPE_GOLDCOIN && x.Role.Money < price)
                return (int)GLOBALERRORCODE.GERROR_GOLDCOIN_NOT_ENOUGH;
            int ret = Pay(x, new[] { (kind, (long)Math.Ceiling(price)) });
            if (ret != Ok)
                return ret;
            ComDtBuildingWorkerNPC w = x.Role.Workers.Skip(1).FirstOrDefault();
            if (w == null)
                x.Role.Workers.Add(w = new ComDtBuildingWorkerNPC { bIsIdle = 1, llExpireTime = x.Now });
            w.llExpireTime = Math.Max(w.llExpireTime, x.Now) + npc.dwLeaseTime * 86400L;
            x.Workers = true;
            return Ok;
        }

    }
}
