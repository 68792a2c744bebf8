// The game-server stand-in: the login set: role list, register, login with the role data pushes, player info, tasks, attributes.
using System;
using System.Linq;
using System.Security.Cryptography;
using PkgCS;

namespace GameServer
{
    public static class Login
    {
        public static string Text(byte[] s) => StringUtility.UTF8BytesToString(s);
        public static ulong Now => (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        // The roles that the account has, one a server area, the one it last entered marked.
        [Handles(CSCMDID.CS_GET_ROLE_LIST_REQ)]
        static void RoleList(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_GET_ROLE_LIST_RES);
            CSGetRoleListRes list = res.stBody.stCSGetRoleListRes;
            Account account = c.Server.World.Find(Text(req.stHead.szOpenid));
            foreach (Role role in account?.Roles.Values ?? Enumerable.Empty<Role>())
            {
                SvrAreaItem item = list.astAreaItems[list.dwAreaCount++];
                item.dwAreaId = item.dwPayZoneId = role.Area;
                item.bLevel = (byte)role.Level;
                item.bViplevel = (byte)role.VipLevel;
                StringUtility.StringToUTF8Bytes(role.Nickname, ref item.szCharName);
                item.bIsLastLogin = (byte)(role.Area == account.LastArea ? 1 : 0);
            }
            c.Reply(req, res);
        }

        // A phone number and password become an account; the SMS code has to be given (there is no SMS to check it against).
        [Handles(CSCMDID.CS_ACCOUNT_REGISTER_REQ)]
        static void Register(Connection c, CSPKG req)
        {
            CSAccountRegisterReq r = req.stBody.stCSAccountRegisterReq;
            CSPKG res = Connection.Packet(CSCMDID.CS_ACCOUNT_REGISTER_RES);
            CSAccountRegisterRes rr = res.stBody.stCSAccountRegisterRes;
            string phone = Text(r.szPhone);
            if (Text(r.szCode).Length == 0)
                rr.iResult = (int)AccountRegisterResult.ARR_SMSFail;
            else if (c.Server.World.Find(phone) != null)
                rr.iResult = (int)AccountRegisterResult.ARR_AccountExist;
            else
            {
                c.Server.World.Account(phone).Password = Text(r.szPassword);
                StringUtility.StringToUTF8Bytes(phone, ref rr.szPhone);
                StringUtility.StringToUTF8Bytes(Text(r.szPassword), ref rr.szPassword);
                StringUtility.StringToUTF8Bytes(phone, ref rr.szOpenid);
            }
            c.Reply(req, res);
        }

        // The access token gives the transport key; the area of the packet head picks the role, made new on the first login.
        [Handles(CSCMDID.CS_ACCOUNT_LOGIN_REQ)]
        static void AccountLogin(Connection c, CSPKG req)
        {
            CSAccountLoginReq r = req.stBody.stCSAccountLoginReq;
            c.SetKey(Text(r.stOpenAuth.stAtk.szBuff));
            CSPKG res = Connection.Packet(CSCMDID.CS_ACCOUNT_LOGIN_RES);
            CSAccountLoginRes lr = res.stBody.stCSAccountLoginRes;
            lr.ullServerTime = Now;
            Account account = c.Server.World.Account(Text(req.stHead.szOpenid));
            if (account.Password != null && account.Password != Text(r.szPassword))
            {
                lr.stAccountStatus.iStatus = (int)ACCOUNTSTATUS_MACRO.LR_ACCOUNT;
                c.Reply(req, res);
                return;
            }

            uint area = req.stHead.dwSvrAreaId;
            bool created = !account.Roles.TryGetValue(area, out Role role);
            if (created)
                account.Roles[area] = role = c.Server.World.NewRole(area);
            account.LastArea = area;
            c.Account = account;
            c.Role = role;
            lr.stAccountStatus.iStatus = (int)ACCOUNTSTATUS_MACRO.LR_NOLOCK;
            c.Reply(req, res);

            if (created)
            {
                c.Push(Connection.Packet(CSCMDID.CS_CREATE_ROLE_NTF));
                CSPKG name = Connection.Packet(CSCMDID.CS_DEFAULT_NAME_NTF);
                StringUtility.StringToUTF8Bytes(role.Nickname, ref name.stBody.stCSNickNameNtf.szNickname);
                c.Push(name);
            }
            c.Push(Attributes(role));
            c.Push(Bag(role));
            c.Push(City(role));
            c.Push(Towers(role));
            c.Push(GameServer.City.WorkshopData(role));
            c.Push(Shop.Vip(role));
            CSPKG tasks = Connection.Packet(CSCMDID.CS_TASKINFO_NTF);
            CSTaskInfoNtf added = tasks.stBody.stCSTaskInfoNtf;
            foreach (DBTaskOneData task in role.Tasks)
            {
                added.szOperaType[added.bCount] = (sbyte)TASK_OPERA_TYPE.TASK_OPERA_ADD;
                added.astTaskOneData[added.bCount++] = task;
            }
            c.Push(tasks);
            c.Push(Mail.Unread(c.Server.World, role));
            Guild.LoggedIn(c);
        }

        [Handles(CSCMDID.CS_ACCOUNT_GETPLAYERINFO_REQ)]
        static void PlayerInfo(Connection c, CSPKG req)
        {
            Role role = c.Role;
            CSPKG res = Connection.Packet(CSCMDID.CS_ACCOUNT_GETPLAYERINFO_RES);
            CSGetPlayerInfoRes info = res.stBody.stCSGetPlayerInfoRes;
            StringUtility.StringToUTF8Bytes(role.Nickname, ref info.szNickname);
            info.wChangeNameCnt = role.ChangeNameCount;
            info.iVIPLevel = role.VipLevel;
            info.iWorldChatCount = role.WorldChatLeft;
            role.Tutorial.CopyTo(info.Tutorial, 0);
            Battle.Dungeon(c.Server.World, role, info.stDungeon);
            string signature = Convert.ToHexString(RandomNumberGenerator.GetBytes(8));
            c.Server.World.Signatures.Add(signature);
            StringUtility.StringToUTF8Bytes(signature, ref info.szSignature);
            StringUtility.StringToUTF8Bytes(c.Server.VoiceUrl, ref info.szHttpUrl);
            c.Reply(req, res);
        }

        // The attributes that the login pushes.
        static readonly ATTRDATATYPE[] pushed =
        {
            ATTRDATATYPE.ATTR_HEART, ATTRDATATYPE.ATTR_MONEY, ATTRDATATYPE.ATTR_LEVEL, ATTRDATATYPE.ATTR_DIAMOND,
            ATTRDATATYPE.ATTR_WOOD, ATTRDATATYPE.ATTR_IRON, ATTRDATATYPE.ATTR_CRYSTAL, ATTRDATATYPE.ATTR_GRAIN, ATTRDATATYPE.ATTR_VIP,
        };

        // One attribute of the role as PlayerGameInfo.UpdateAttribute reads it; the type is the union's selector.
        public static void Attribute(CSAttrdata a, int type, Role role)
        {
            a.iType = type;
            a.stValue.construct(type);
            CSAttrdataunion v = a.stValue;
            switch ((ATTRDATATYPE)type)
            {
                // The count holds as of now (HeartInfo adds the hearts refilled since that time; the stand-in keeps no refill).
                case ATTRDATATYPE.ATTR_HEART: v.stHeart.iValue = role.Heart; v.stHeart.ullInctime = Now; break;
                case ATTRDATATYPE.ATTR_MONEY: v.iMoney = role.Money; break;
                case ATTRDATATYPE.ATTR_LEVEL: v.stLeveldata.iLevel = role.Level; v.stLeveldata.iCurrentlvexp = role.Exp; break;
                case ATTRDATATYPE.ATTR_DIAMOND: v.stDiamonddata.iDiamond = role.Diamond; break;
                case ATTRDATATYPE.ATTR_WOOD: v.iWood = role.Wood; break;
                case ATTRDATATYPE.ATTR_IRON: v.iIron = role.Iron; break;
                case ATTRDATATYPE.ATTR_CRYSTAL: v.iCrystal = role.Crystal; break;
                case ATTRDATATYPE.ATTR_GRAIN: v.iGrain = role.Grain; break;
                case ATTRDATATYPE.ATTR_VIP: v.stVip.iExp = role.VipExp; break;
            }
        }

        public static CSPKG Attributes(Role role)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_ACCOUNT_ATTRIBUTE_NTF);
            CSAttribute attrs = ntf.stBody.stCSAttributeNtf.stAttribute;
            foreach (ATTRDATATYPE type in pushed)
                Attribute(attrs.astValue[attrs.iCount++], (int)type, role);
            ntf.stBody.stCSAttributeNtf.iTotal = attrs.iCount;
            return ntf;
        }

        [Handles(CSCMDID.CS_GET_ATTR_BY_KEYWORD_REQ)]
        static void AttributeByKeyword(Connection c, CSPKG req)
        {
            CSPKG res = Connection.Packet(CSCMDID.CS_GET_ATTR_BY_KEYWORD_RES);
            Attribute(res.stBody.stCSGetAttrByKeywordRes.stAttrdata, req.stBody.stCSGetAttrByKeywordReq.iAttrtype, c.Role);
            c.Reply(req, res);
        }

        public static CSPKG Bag(Role role)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_BAGITEM_NTF);
            CSBagItemNtf bag = ntf.stBody.stCSBagItemNtf;
            foreach (BagItem item in role.Bag)
                bag.astItems[bag.iCnt++] = item;
            return ntf;
        }

        public static CSPKG City(Role role)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_CITY_DATA_NTF);
            ComDtBuildingList list = ntf.stBody.stCSCityDataNtf.stCityData.stBuildingList;
            foreach (ComDtBuilding building in role.Buildings)
                list.astBuildings[list.bCnt++] = building;
            ntf.stBody.stCSCityDataNtf.stCityData.stWorkers = GameServer.City.WorkerList(role);
            return ntf;
        }

        public static CSPKG Towers(Role role)
        {
            CSPKG ntf = Connection.Packet(CSCMDID.CS_TOWERBAG_ITEM_NTF);
            COMDT_TOWER_BAG bag = ntf.stBody.stCSTowerBagItemNtf.stTowerBag;
            bag.wSkillPoint = (ushort)role.SkillPoint;
            bag.dwFreshTime = role.SkillPointTime;
            bag.wPurchaseCount = role.SkillPointsBought;
            foreach (CardItem card in role.Towers)
                bag.astTower[bag.wCnt++] = card;
            return ntf;
        }
    }
}
