// The game-server stand-in: the King trials (CS_KING_OPEN_REQ): the copies of an activity (ResProvingAllConfig) that are open today (ResProvingLevelConfig.iOpenTimeDay, a bit a weekday, Sunday first) with the runs left of their daily iNum; a run is a finished level of the copy.
using System;
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class World
    {
        ResProvingAllConfig[] kingActivities;
        ResProvingLevelConfig[] kingCopies;

        void LoadKing(string dir)
        {
            kingActivities = Rows<ResProvingAllConfig>(dir, "ResProvingAllConfig");
            kingCopies = Rows<ResProvingLevelConfig>(dir, "ResProvingLevelConfig");
        }

        public IEnumerable<ResProvingLevelConfig> KingCopies(int activity) =>
            kingActivities.Where(a => a.iActivityID == activity)
                .SelectMany(a => new[] { a.iCopyID1, a.iCopyID2, a.iCopyID3, a.iCopyID4, a.iCopyID5 })
                .Where(id => id != 0).Select(id => kingCopies.FirstOrDefault(c => c.iCopyID == id)).Where(c => c != null);
    }

    public sealed partial class Role
    {
        /// <summary>The day the King runs count from, and the finished runs of each level at its start.</summary>
        public DateTime KingDay;
        public readonly Dictionary<uint, uint> KingBaseline = new Dictionary<uint, uint>();
    }

    public static class King
    {
        static int[] Levels(ResProvingLevelConfig c) =>
            new[] { c.iLv1, c.iLv2, c.iLv3, c.iLv4, c.iLv5, c.iLv6, c.iLv7, c.iLv8, c.iLv9, c.iLv10 }.Where(l => l != 0).ToArray();

        static uint Finished(Role role, uint level) => role.Dungeon.TryGetValue(level, out COMDT_LEVEL_INFO info) ? info.dwFinishCnt : 0;

        [Handles(CSCMDID.CS_KING_OPEN_REQ)]
        static void Open(Connection c, CSPKG req)
        {
            Role role = c.Role;
            DateTime today = DateTime.UtcNow.Date;
            var copies = c.Server.World.KingCopies(req.stBody.stCSKingOpenReq.iActivityID).ToList();
            if (role.KingDay != today)
            {
                role.KingDay = today;
                role.KingBaseline.Clear();
            }
            foreach (uint level in copies.SelectMany(Levels).Select(l => (uint)l))
                if (!role.KingBaseline.ContainsKey(level))
                    role.KingBaseline[level] = Finished(role, level);

            CSPKG res = Connection.Packet(CSCMDID.CS_KING_OPEN_RES);
            CSKingOpenRes open = res.stBody.stCSKingOpenRes;
            foreach (ResProvingLevelConfig copy in copies.Where(cp => (cp.iOpenTimeDay & 1 << (int)today.DayOfWeek) != 0).Take(open.astCopyArr.Length))
            {
                long runs = Levels(copy).Sum(l => (long)Finished(role, (uint)l) - role.KingBaseline[(uint)l]);
                open.astCopyArr[open.iNum].iCopyID = copy.iCopyID;
                open.astCopyArr[open.iNum++].iCopyNum = (int)Math.Max(0, copy.iNum - runs);
            }
            c.Reply(req, res);
        }
    }
}
