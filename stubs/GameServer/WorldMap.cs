// The game-server stand-in: the world map: each role's territory (its castle, the resource points of BattleResConfig and the monsters of SlgMonsterConfig on a 60x60 grid), searching the territories, troops sent to gather (march times from ArmyUpgradeConfig's speed, gathering from BattleResConfig) and called back, and moving the castle (MoveGangConst's cost).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PkgCS;
using RESINFO;

namespace GameServer
{
    /// <summary>What stands on a map: a castle (type 7), a resource point (its eWorldMapResType) or a monster (6), by its first cell.</summary>
    public sealed class MapObject
    {
        public ushort Id;
        public byte Type, X, Y;
        public ushort Config;
        public uint Left;
        public Role Owner;
        public int Size => Type == (byte)eWorldMapResType.eWorldMapResType_Role ? 2 : 1;
        public bool Covers(int x, int y) => x >= X && x < X + Size && y >= Y && y < Y + Size;
    }

    public sealed class WorldMap
    {
        public uint Uid;
        public Role Owner;
        public readonly List<MapObject> Objects = new List<MapObject>();
        public MapObject At(int x, int y) => Objects.FirstOrDefault(o => o.Covers(x, y));
    }

    /// <summary>A troop on the march from its owner's castle: progress TP_FROM_SELF_GOON out and TP_FROM_SELF_BACK home (the
    /// progresses GridMapControl draws a march for), TROOP_PROGRESS_DOING while it gathers (the state in which SLGMapForm shows
    /// it holding the resource point and ArmyMgr.RequestTroopBack calls it home).</summary>
    public sealed class Troop
    {
        public byte Index, State, Progress;
        public byte FromX, FromY, ToX, ToY;
        public uint Start, Over;
        public ushort[] Towers;
        public MapObject Target;
        public uint Carried;
        public Timer Next;
    }

    public sealed partial class World
    {
        // SLGMapLevel.InitGridMap's grid.
        public const int MapSize = 60;
        // Where a new territory's castle stands; resource points follow it eastwards, monsters westwards (no row places them).
        const byte CastleAt = 28, Spacing = 3;

        BattleResConfig[] resourcePoints;
        ResSlgMonsterConfig[] monsterRows;
        MoveGangConst[] moveCosts;
        ArmyUpgradeConfig[] armyLevels;
        readonly Dictionary<uint, WorldMap> maps = new Dictionary<uint, WorldMap>();

        void LoadWorldMap(string dir)
        {
            resourcePoints = Rows<BattleResConfig>(dir, "BattleResConfig");
            monsterRows = Rows<ResSlgMonsterConfig>(dir, "SlgMonsterConfig");
            moveCosts = Rows<MoveGangConst>(dir, "MoveGangConst");
            armyLevels = Rows<ArmyUpgradeConfig>(dir, "ArmyUpgradeConfig");
        }

        public WorldMap Map(uint uid) => maps.GetValueOrDefault(uid);

        /// <summary>The role's territory, laid out on first use.</summary>
        public WorldMap Territory(Role role)
        {
            if (role.Territory != null)
                return role.Territory;
            var map = new WorldMap { Uid = (uint)maps.Count + 1, Owner = role };
            map.Objects.Add(new MapObject { Id = 1, Type = (byte)eWorldMapResType.eWorldMapResType_Role, X = CastleAt, Y = CastleAt, Owner = role });
            for (int i = 0; i < resourcePoints.Length; i++)
                map.Objects.Add(new MapObject
                {
                    Id = (ushort)(map.Objects.Count + 1), Type = resourcePoints[i].bResType, Config = resourcePoints[i].wID,
                    X = (byte)(CastleAt + 1 + Spacing * (i + 1)), Y = CastleAt, Left = (uint)resourcePoints[i].astBattleRes[0].iValue,
                });
            for (int i = 0; i < monsterRows.Length; i++)
                map.Objects.Add(new MapObject
                {
                    Id = (ushort)(map.Objects.Count + 1), Type = (byte)eWorldMapResType.eWorldMapResType_Monster,
                    Config = monsterRows[i].wMonsterId, X = (byte)(CastleAt - Spacing * (i + 1)), Y = CastleAt,
                });
            maps[map.Uid] = map;
            return role.Territory = map;
        }

        public BattleResConfig ResourcePoint(ushort id) => resourcePoints.FirstOrDefault(r => r.wID == id);

        /// <summary>March seconds over d cells: the client's distance curve (ArmyMgr.GetPosDistance) at the scout's speed, the row the client times marches with (army 10, level 0).</summary>
        public uint MarchTime(double d)
        {
            ArmyUpgradeConfig scout = armyLevels.FirstOrDefault(a => a.wID == 10 && a.bLevel == 0);
            double distance = -20 + 75 * d - 0.36 * d * d;
            return scout == null || scout.iSpeed <= 0 ? 0 : (uint)Math.Max(1, Math.Ceiling(distance / scout.iSpeed));
        }

        public MoveGangConst MoveCost => moveCosts.FirstOrDefault();

        public string OpenId(Role role) => accounts.Values.First(a => a.Roles.ContainsValue(role)).OpenId;

        public int MaxTroops => global.Select(g => (int)g.wArmyTeamNum).FirstOrDefault();

        /// <summary>Runs the step under the world's lock after the given seconds; a client gone meanwhile misses its pushes.</summary>
        public Timer After(uint seconds, Action step)
        {
            var timer = new Timer(_ =>
            {
                try { lock (this) step(); }
                catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException) { }
            });
            timer.Change(seconds * 1000L, Timeout.Infinite);
            return timer;
        }
    }

    public sealed partial class Role
    {
        public WorldMap Territory;
        /// <summary>The map whose changes the role's client is shown (set by CS_GANG_GET_WORLD_MAP_DATA_REQ, cleared on leaving it).</summary>
        public WorldMap Viewing;
        public readonly List<Troop> Troops = new List<Troop>();
        public MapObject Castle => Territory?.Objects[0];
    }

    public static class WorldMapArea
    {
        static readonly byte Going = (byte)TROOP_PROGRESS.TP_FROM_SELF_GOON, Gathering = (byte)TROOP_PROGRESS.TROOP_PROGRESS_DOING,
            Back = (byte)TROOP_PROGRESS.TP_FROM_SELF_BACK, Done = (byte)TROOP_PROGRESS.TROOP_PROGRESS_DONE;

        static void Set(PosData pos, int x, int y)
        {
            pos.bPosX = (byte)x;
            pos.bPosY = (byte)y;
        }

        /// <summary>An object as CS_WORLDMAP_DATA_NTF and the map reply carry it: the union member of its type.</summary>
        public static void Fill(MapBaseData data, MapObject o, World world)
        {
            data.wObjectID = o.Id;
            data.bType = o.Type;
            data.stMapBaseDataUnion.construct(o.Type);
            MapBaseDataUnion u = data.stMapBaseDataUnion;
            if (o.Type == (byte)eWorldMapResType.eWorldMapResType_Role)
            {
                Set(u.stMapMemberBaseData.stCenter, o.X, o.Y);
                // The castle's level is its town hall's (high byte); no state bits.
                int level = o.Owner.Buildings.Where(b => b.bBdType == (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY).Select(b => b.iLevel).DefaultIfEmpty(1).Max();
                u.stMapMemberBaseData.wBaseData = (ushort)(level << 8);
                StringUtility.StringToUTF8Bytes(o.Owner.Nickname, ref u.stMapMemberBaseData.szNickName);
                StringUtility.StringToUTF8Bytes(world.OpenId(o.Owner), ref u.stMapMemberBaseData.szOpenId);
            }
            else if (o.Type == (byte)eWorldMapResType.eWorldMapResType_Monster)
            {
                Set(u.stMapMonsterBaseData.stCenter, o.X, o.Y);
                u.stMapMonsterBaseData.wMonCfgID = o.Config;
            }
            else
            {
                Set(u.stMapResBaseData.stCenter, o.X, o.Y);
                u.stMapResBaseData.wResCfgID = o.Config;
                u.stMapResBaseData.dwLastResNum = o.Left;
            }
        }

        static CSPKG Objects(WorldMap map, IEnumerable<MapObject> objects, World world)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_WORLDMAP_DATA_NTF);
            CSGetWorldMapNtf body = ntf.stBody.stCSGetWorldMapNtf;
            body.dwMapUID = map.Uid;
            foreach (MapObject o in objects)
                Fill(body.astMapBaseData[body.wMemberCnt++], o, world);
            return ntf;
        }

        static void Fill(SendTroopsData data, Role owner, Troop t)
        {
            ushort city = owner.Castle.Id;
            data.wCityUID = city;
            data.bIndex = t.Index;
            data.iShowTroopUID = city << 16 | t.Index;
            data.bTroopState = t.State;
            data.bTroopProgress = t.Progress;
            data.dwStartTime = t.Start;
            data.dwOverTime = t.Over;
            Set(data.stStartPos, t.FromX, t.FromY);
            Set(data.stOverPos, t.ToX, t.ToY);
        }

        // The troops on the map (CS_TROOPS_NTF), for those viewing it, and the owner's own (CS_GET_TROOPS_INFO_NTF, with the
        // towers); a troop home again only to the owner (its map entry goes with CS_TROOPS_STATE_DONE_NTF).
        static void Announce(Server server, Role owner, params Troop[] troops)
        {
            CSPKG onMap = Connection.Packet(CSCMDID.CS_TROOPS_NTF);
            CSTroopsInfoNtf list = onMap.stBody.stCSTroopsInfoNtf;
            list.dwMapUID = owner.Territory.Uid;
            CSPKG mine = Connection.Packet(CSCMDID.CS_GET_TROOPS_INFO_NTF);
            CSGetTroopsNtf global = mine.stBody.stCSGetTroopsNtf;
            foreach (Troop t in troops)
            {
                if (t.Progress != Done)
                    Fill(list.astTroopsDataList[list.bTroopsCnt++], owner, t);
                CSTroopsNtfData g = global.astCSTroopsNtfData[global.bTroopsCnt++];
                g.dwMapUID = owner.Territory.Uid;
                Fill(g.stTroopsDataList, owner, t);
                g.stTroopsDataListDetail.bTroopIdx = t.Index;
                foreach (ushort tower in t.Towers)
                    g.stTroopsDataListDetail.astHeroDetail[g.stTroopsDataListDetail.bHeroCnt++].wHeroID = tower;
            }
            foreach (Connection c in server.Connections)
            {
                if (c.Role?.Viewing == owner.Territory && list.bTroopsCnt > 0)
                    c.Push(onMap);
                if (c.Role == owner)
                    c.Push(mine);
            }
        }

        static void ToViewers(Server server, WorldMap map, CSPKG ntf)
        {
            foreach (Connection c in server.Connections.Where(c => c.Role?.Viewing == map))
                c.Push(ntf);
        }

        [Handles(CSCMDID.CS_GANG_GET_WORLD_MAP_DATA_REQ)]
        static void MapData(Connection c, CSPKG req)
        {
            CSGetWorldMapReq r = req.stBody.stCSGetWorldMapReq;
            World world = c.Server.World;
            // A territory by its UID, else the role's own (eMapTypeExit too: the castle is always home here).
            WorldMap map = (r.bMapType == (byte)eMapType.eMapTypePerson ? world.Map(r.dwMapUID) : null) ?? world.Territory(c.Role);
            c.Role.Viewing = map;
            CSPKG res = Connection.Packet(CSCMDID.CS_GANG_GET_WORLD_MAP_DATA_RES);
            CSGetWorldMapRes body = res.stBody.stCSGetWorldMapRes;
            body.dwMapUID = map.Uid;
            body.bMapType = (byte)eMapType.eMapTypePerson;
            StringUtility.StringToUTF8Bytes(map.Owner.Nickname, ref body.szMapName);
            Fill(body.stMapBaseData, map.Objects[0], world);
            c.Reply(req, res);
            c.Push(Objects(map, map.Objects, world));
            Troop[] troops = map.Owner.Troops.ToArray();
            if (troops.Length > 0)
                Announce(c.Server, map.Owner, troops);
        }

        [Handles(CSCMDID.CS_LEAVE_WORLDMAP_REQ)]
        static void Leave(Connection c, CSPKG req)
        {
            c.Role.Viewing = null;
            c.Reply(req, Connection.Packet(CSCMDID.CS_LEAVE_WORLDMAP_RES));
        }

        // The territories of the area's other roles, as many as the reply holds.
        [Handles(CSCMDID.CS_WORLDMAP_SERACH_REQ)]
        static void Search(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_WORLDMAP_SERACH_RES);
            SerachWorldMapDataRes body = res.stBody.stSerachWorldMapDataRes;
            World world = c.Server.World;
            foreach (Role role in world.Roles(c.Role.Area).Where(r => r != c.Role).Take(body.astSerachWorldMapDataList.Length))
            {
                SerachWorldMapData found = body.astSerachWorldMapDataList[body.bSerachCnt++];
                found.ullWorldMapUID = world.Territory(role).Uid;
                found.bRankType = 1;
                found.stSerachShowInfo.construct(1);
                PersonSerachShowInfo person = found.stSerachShowInfo.stPersonSerachShowInfo;
                StringUtility.StringToUTF8Bytes(role.Nickname, ref person.szPlayerName);
                person.wLevel = (ushort)role.Level;
                person.bVipLevel = (byte)role.VipLevel;
            }
            c.Reply(req, res);
        }

        [Handles(CSCMDID.CS_SEND_TROOPS_REQ)]
        static void Send(Connection c, CSPKG req)
        {
            CSSendTroopsReq r = req.stBody.stCSSendTroopsReq;
            World world = c.Server.World;
            Role role = c.Role;
            WorldMap map = world.Territory(role);
            CSPKG res = Connection.Packet(CSCMDID.CS_SEND_TROOPS_RES);
            MapObject target = map.At(r.stPos.bPosX, r.stPos.bPosY);
            ushort[] towers = r.TowerIds.Take(r.bTowerCnt).ToArray();
            bool free = towers.Length > 0 && towers.All(id => role.Towers.Any(t => t.stBaseInfo.wID == id) && !role.Troops.Any(t => t.Towers.Contains(id)));
            // Gathering is what the stand-in's troops do: a resource point with something left that no troop is on.
            if (r.bTroopType != (byte)TROOP_STATE.TROOP_STATE_GETRES || target == null || world.ResourcePoint(target.Config) == null
                || target.Type == (byte)eWorldMapResType.eWorldMapResType_Monster || target.Left == 0
                || role.Troops.Any(t => t.Target == target) || !free || role.Troops.Count >= world.MaxTroops)
            {
                res.stBody.stCSSendTroopsRes.nResult = -1;
                c.Reply(req, res);
                return;
            }
            MapObject castle = role.Castle;
            var troop = new Troop
            {
                Index = (byte)Enumerable.Range(1, 255).First(i => role.Troops.All(t => t.Index != i)),
                State = r.bTroopType, Progress = Going, Towers = towers, Target = target,
                FromX = castle.X, FromY = castle.Y, ToX = target.X, ToY = target.Y, Start = (uint)Login.Now,
            };
            troop.Over = troop.Start + world.MarchTime(Math.Sqrt(Math.Pow(target.X - castle.X, 2) + Math.Pow(target.Y - castle.Y, 2)));
            role.Troops.Add(troop);
            res.stBody.stCSSendTroopsRes.dwTroopId = troop.Index;
            c.Reply(req, res);
            Announce(c.Server, role, troop);
            troop.Next = world.After(troop.Over - troop.Start, () => Arrive(c.Server, role, troop));
        }

        // At the resource point it gathers until the point is empty, at BattleResConfig's rate (wResGather a second).
        static void Arrive(Server server, Role role, Troop t)
        {
            BattleResConfig point = server.World.ResourcePoint(t.Target.Config);
            t.Progress = Gathering;
            t.Start = (uint)Login.Now;
            uint seconds = (uint)Math.Ceiling((double)t.Target.Left / Math.Max(1, (int)point.wResGather));
            t.Over = t.Start + seconds;
            Announce(server, role, t);
            t.Next = server.World.After(seconds, () => Return(server, role, t));
        }

        // Home with what it gathered: the point keeps the rest, the march back takes as long as the way out.
        static void Return(Server server, Role role, Troop t)
        {
            t.Next?.Dispose();
            uint now = (uint)Login.Now;
            if (t.Progress == Gathering)
            {
                BattleResConfig point = server.World.ResourcePoint(t.Target.Config);
                t.Carried = (uint)Math.Min(t.Target.Left, (long)point.wResGather * (now - t.Start));
                t.Target.Left -= t.Carried;
                ToViewers(server, role.Territory, Objects(role.Territory, new[] { t.Target }, server.World));
            }
            uint way = t.Progress == Going ? now - t.Start : server.World.MarchTime(Math.Sqrt(Math.Pow(t.ToX - t.FromX, 2) + Math.Pow(t.ToY - t.FromY, 2)));
            t.Progress = Back;
            (t.FromX, t.FromY, t.ToX, t.ToY) = (t.ToX, t.ToY, t.FromX, t.FromY);
            t.Start = now;
            t.Over = now + way;
            Announce(server, role, t);
            t.Next = server.World.After(way, () => Home(server, role, t));
        }

        static void Home(Server server, Role role, Troop t)
        {
            role.Troops.Remove(t);
            if (t.Carried > 0)
            {
                var kind = (ITEM_TYPE)server.World.ResourcePoint(t.Target.Config).astBattleRes[0].chResType;
                int n = (int)t.Carried;
                switch (kind)
                {
                    case ITEM_TYPE.ITEM_TYPE_WOOD: role.Wood += n; break;
                    case ITEM_TYPE.ITEM_TYPE_IRON: role.Iron += n; break;
                    case ITEM_TYPE.ITEM_TYPE_CRYSTAL: role.Crystal += n; break;
                    case ITEM_TYPE.ITEM_TYPE_GRAIN: role.Grain += n; break;
                    case ITEM_TYPE.ITEM_TYPE_GOLDCOIN: role.Money += n; break;
                    case ITEM_TYPE.ITEM_TYPE_DIAMOND: role.Diamond += n; break;
                }
            }
            t.Progress = Done;
            CSPKG done = Connection.Packet(CSCMDID.CS_TROOPS_STATE_DONE_NTF);
            done.stBody.stCSTroopsStateDoneNtf.wObjectUID = role.Castle.Id;
            done.stBody.stCSTroopsStateDoneNtf.bTroopPos = t.Index;
            done.stBody.stCSTroopsStateDoneNtf.bTroopProgress = Done;
            ToViewers(server, role.Territory, done);
            Announce(server, role, t);
            server.PushTo(role, Login.Attributes(role));
            // A gather task counts the troops home with resources.
            Connection owner = server.Connections.FirstOrDefault(c => c.Role == role);
            if (t.Carried > 0 && owner != null)
                server.World.Did(owner, TASKTARGET_TYPE.TASKTARGET_TYPE_GATHER);
            else if (t.Carried > 0)
                role.Done[TASKTARGET_TYPE.TASKTARGET_TYPE_GATHER] = role.Done.GetValueOrDefault(TASKTARGET_TYPE.TASKTARGET_TYPE_GATHER) + 1;
        }

        // The owner calls a troop home: on the way out it turns round, at a resource point it stops gathering.
        [Handles(CSCMDID.CS_TROOPS_COME_BACK_REQ)]
        static void ComeBack(Connection c, CSPKG req)
        {
            CSTroopsComeBackReq r = req.stBody.stCSTroopsComeBackReq;
            Role role = c.Role;
            Troop troop = role.Castle?.Id == r.wMapObjID ? role.Troops.FirstOrDefault(t => t.Index == r.bTroopPos) : null;
            CSPKG res = Connection.Packet(CSCMDID.CS_TROOPS_COME_BACK_RES);
            if (troop == null || troop.Progress == Back || r.bBackType != (byte)eComeBackType.eComeBackType_Me)
            {
                res.stBody.stCSTroopsComeBackRes.wResult = 1;
                c.Reply(req, res);
                return;
            }
            c.Reply(req, res);
            Return(c.Server, role, troop);
        }

        [Handles(CSCMDID.CS_GET_TROOPS_ME_REQ)]
        static void MyTroop(Connection c, CSPKG req)
        {
            CSGetTroopsByMyselfReq r = req.stBody.stCSGetTroopsByMyselfReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_GET_TROOPS_ME_RES);
            CSGetTroopsByMyselfRes body = res.stBody.stCSGetTroopsByMyselfRes;
            Troop troop = c.Role.Territory?.Uid == r.dwMapUID ? c.Role.Troops.FirstOrDefault(t => t.Index == r.bTroopIdx) : null;
            if (troop == null)
                body.nResult = 1;
            else
            {
                body.stTroopsDataDetail.bTroopIdx = troop.Index;
                foreach (ushort tower in troop.Towers)
                    body.stTroopsDataDetail.astHeroDetail[body.stTroopsDataDetail.bHeroCnt++].wHeroID = tower;
            }
            c.Reply(req, res);
        }

        // To a free 2x2 place of the territory, paid with MoveGangConst's item (ePosTypeFixedByItem) or diamonds (ePosTypeFixedByDiamond).
        [Handles(CSCMDID.CS_CASTLE_MOVE_REQ)]
        static void MoveCastle(Connection c, CSPKG req)
        {
            CSCastleMoveReq r = req.stBody.stCSCastleMoveReq;
            Role role = c.Role;
            World world = c.Server.World;
            WorldMap map = world.Territory(role);
            MapObject castle = role.Castle;
            MoveGangConst cost = world.MoveCost;
            BagItem item = cost == null ? null : role.Bag.FirstOrDefault(b => b.wResID == cost.dwItemID);
            int x = r.stPos.bPosX, y = r.stPos.bPosY;
            CSPKG res = Connection.Packet(CSCMDID.CS_CASTLE_MOVE_RES);
            var result = CSUpdateWorldMapPosResult.e_Move_Ok;
            bool fits = r.ullMapId == map.Uid && x + 1 < World.MapSize && y + 1 < World.MapSize
                && new[] { (x, y), (x + 1, y), (x, y + 1), (x + 1, y + 1) }.All(p => map.At(p.Item1, p.Item2) is var o && (o == null || o == castle));
            if (cost == null || !fits || role.Troops.Count > 0)
                result = CSUpdateWorldMapPosResult.e_Not_Move_Error_UnKnown;
            else if (r.bType == (byte)ePosType.ePosTypeFixedByItem && (item == null || item.nCount < cost.dwItemNum))
                result = CSUpdateWorldMapPosResult.e_Not_Move_Error_No_item;
            else if (r.bType == (byte)ePosType.ePosTypeFixedByDiamond && role.Diamond < cost.dwDiammondNum)
                result = CSUpdateWorldMapPosResult.e_Not_Move_Error_No_Diamond;
            else if (r.bType != (byte)ePosType.ePosTypeFixedByItem && r.bType != (byte)ePosType.ePosTypeFixedByDiamond)
                result = CSUpdateWorldMapPosResult.e_Not_Move_Error_UnKnown;
            res.stBody.stCSCastleMoveRes.nResult = (short)result;
            c.Reply(req, res);
            if (result != CSUpdateWorldMapPosResult.e_Move_Ok)
                return;

            castle.X = (byte)x;
            castle.Y = (byte)y;
            if (r.bType == (byte)ePosType.ePosTypeFixedByItem)
            {
                item.nCount -= (short)cost.dwItemNum;
                CSPKG bag = Connection.Packet(CSCMDID.CS_BAGITEM_CHG_NTF);
                bag.stBody.stCSBagItemChgNtf.astItems[bag.stBody.stCSBagItemChgNtf.iCnt++] = item;
                if (item.nCount <= 0)
                    role.Bag.Remove(item);
                c.Push(bag);
            }
            else
            {
                role.Diamond -= (int)cost.dwDiammondNum;
                c.Push(Login.Attributes(role));
            }
            ToViewers(c.Server, map, Objects(map, new[] { castle }, world));
        }

        // A castle's lord as LordCollect shows it.
        [Handles(CSCMDID.CS_GET_LORD_COLLECT_REQ)]
        static void Lord(Connection c, CSPKG req)
        {
            CSGetLordCollectReq r = req.stBody.stCSGetLordCollectReq;
            World world = c.Server.World;
            Role lord = world.Map((uint)r.iMapID)?.Objects.FirstOrDefault(o => o.Id == r.wObjectID)?.Owner;
            CSPKG res = Connection.Packet(CSCMDID.CS_GET_LORD_COLLECT_RES);
            CSGetLordCollectRes body = res.stBody.stCSGetLordCollectRes;
            if (lord != null)
            {
                body.bLv = (byte)lord.Level;
                body.bVipLv = (byte)lord.VipLevel;
                body.iProsperity = (int)world.Prosper(lord);
                StringUtility.StringToUTF8Bytes(lord.Nickname, ref body.szPlayerName);
                StringUtility.StringToUTF8Bytes(world.OpenId(lord), ref body.szOpenId);
            }
            c.Reply(req, res);
        }

        // The castle never leaves its territory here, so there is no battle map to leave.
        [Handles(CSCMDID.CS_EXIT_COMBATMAP_REQ)]
        static void ExitCombatMap(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_EXIT_COMBATMAP_RES);
            res.stBody.stCSExitCombatMapRes.nResult = 1;
            c.Reply(req, res);
        }
    }
}
