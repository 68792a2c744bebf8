// The game-server stand-in: what it keeps in memory while it runs: accounts (by OpenID), each with a role per server area. Area files add their fields to the partial classes.
using System.Collections.Generic;
using PkgCS;

namespace GameServer
{
    public sealed partial class World
    {
        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        /// <summary>The signatures handed out with the player info; the voice-clip store takes requests that carry one.</summary>
        public readonly HashSet<string> Signatures = new HashSet<string>();

        public Account Find(string openId) => accounts.TryGetValue(openId, out Account account) ? account : null;

        public Account Account(string openId)
        {
            if (!accounts.TryGetValue(openId, out Account account))
                accounts[openId] = account = new Account { OpenId = openId };
            return account;
        }
    }

    public sealed partial class Account
    {
        public string OpenId;
        /// <summary>Set by CS_ACCOUNT_REGISTER_REQ; an account signed in without registering has none and takes any password.</summary>
        public string Password;
        public readonly Dictionary<uint, Role> Roles = new Dictionary<uint, Role>();
        public uint LastArea;
    }

    public sealed partial class Role
    {
        public uint Area;
        public string Nickname;
        public ushort ChangeNameCount;
        public int Level = 1, Exp, Heart, Money, Diamond, Wood, Iron, Crystal, Grain, VipLevel;
        /// <summary>The tutorial words of the player info (CSGetPlayerInfoRes.Tutorial).</summary>
        public readonly uint[] Tutorial = new uint[10];
        public readonly List<ComDtBuilding> Buildings = new List<ComDtBuilding>();
        public readonly List<BagItem> Bag = new List<BagItem>();
        public readonly List<CardItem> Towers = new List<CardItem>();
        public readonly List<DBTaskOneData> Tasks = new List<DBTaskOneData>();
    }
}
