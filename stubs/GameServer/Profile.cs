// The game-server stand-in: the profile: a player's detail card (CS_GET_OTHER_PLAYER_INFO_REQ) and renaming, whose diamond cost comes from ChangeNameCostConfig.
using System.Collections.Generic;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class World
    {
        ResChangeNameCostConfig[] nameCosts;
        BuildUpConfig[] buildingLevels;

        /// <summary>The cost of the next rename: the row of this count or else of the largest count below it (PlayerIndividuationDataManager).</summary>
        public uint RenameCost(uint changed) =>
            nameCosts.Where(n => n.dwChangedCount <= changed).OrderBy(n => n.dwChangedCount).LastOrDefault()?.dwCostValue ?? 0;

        /// <summary>Prosperity: the BuildUpConfig value of each building at its level (CityBoomValueProvider).</summary>
        public uint Prosper(Role role) =>
            (uint)role.Buildings.Sum(b => buildingLevels.FirstOrDefault(u => u.wType == b.bBdType && u.wLevel == b.iLevel)?.dwBoomValue ?? 0);
    }

    public static class Profile
    {
        [Handles(CSCMDID.CS_GET_OTHER_PLAYER_INFO_REQ)]
        static void PlayerDetail(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_GET_OTHER_PLAYER_INFO_RES);
            OtherPlayerDetailInfo info = res.stBody.stCSGetOtherPlayerInfoRes.stOtherPlayerDetailInfo;
            string openId = Login.Text(req.stBody.stCSGetOtherPlayerInfoReq.szOpenid);
            Role role = c.Server.World.Find(openId)?.Roles.GetValueOrDefault(c.Role.Area);
            if (role != null)
            {
                StringUtility.StringToUTF8Bytes(role.Nickname, ref info.szName);
                StringUtility.StringToUTF8Bytes(openId, ref info.szOpenid);
                info.bLevel = (byte)role.Level;
                info.bVipLevel = (byte)role.VipLevel;
                info.bCityLevel = (byte)(role.Buildings.FirstOrDefault(b => b.bBdType == (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY)?.iLevel ?? 0);
                info.dwProsper = c.Server.World.Prosper(role);
            }
            c.Reply(req, res);
        }

        // A name in use by another role of the area is refused (-198), so is a rename the diamonds do not pay for (-197).
        [Handles(CSCMDID.CS_CHANGE_NAME_REQ)]
        static void Rename(Connection c, CSPKG req)
        {
            string name = Login.Text(req.stBody.stCSChangeNameReq.szNickname);
            CSPKG res = Connection.Packet(CSCMDID.CS_CHANGE_NAME_RES);
            Role taken = c.Server.World.FindRole(c.Role.Area, name);
            uint cost = c.Server.World.RenameCost(c.Role.ChangeNameCount);
            if (name.Length == 0 || taken != null && taken != c.Role)
                res.stBody.stCSChangeNameRes.iResulst = (int)GLOBALERRORCODE.GERROR_CHANGE_NAME_HAVED_NAME;
            else if (c.Role.Diamond < cost)
                res.stBody.stCSChangeNameRes.iResulst = (int)GLOBALERRORCODE.GERROR_CHANGE_NAME_NO_MONEY;
            else
            {
                c.Role.Nickname = name;
                c.Role.ChangeNameCount++;
                c.Role.Diamond -= (int)cost;
            }
            c.Reply(req, res);
            if (res.stBody.stCSChangeNameRes.iResulst == 0)
                c.Push(Login.Attributes(c.Role));
        }
    }
}
