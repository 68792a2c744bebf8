// The game-server stand-in: a new role: a default name, starting amounts, and the city, bag and towers that the shipped tables describe (the Player's table sources, read with its table maker).
using System.IO;
using System.Linq;
using PkgCS;
using RESINFO;

namespace GameServer
{
    public sealed partial class World
    {
        // No shipped table gives the starting amounts.
        const int StartHeart = 5, StartMoney = 1000, StartDiamond = 100, StartStock = 500;

        readonly BuildConfig[] buildings;
        readonly ResGlobalConfig[] global;
        int rolesMade;

        /// <summary>tablesDir holds the table sources (Player/Tables/&lt;File&gt;.json); a missing one counts as no rows.</summary>
        public World(string tablesDir)
        {
            buildings = Rows<BuildConfig>(tablesDir, "BuildConfig");
            global = Rows<ResGlobalConfig>(tablesDir, "ResGlobalConfig");
            mailTypes = Rows<MailConfigData>(tablesDir, "MailConfigData");
            nameCosts = Rows<ResChangeNameCostConfig>(tablesDir, "ChangeNameCostConfig");
            buildingLevels = Rows<BuildUpConfig>(tablesDir, "BuildUpConfig");
            LoadCity(tablesDir);
            LoadWorldMap(tablesDir);
            LoadCards(tablesDir);
            LoadTasks(tablesDir);
            LoadShop(tablesDir);
            LoadBattle(tablesDir);
            LoadPvp(tablesDir);
            LoadPvpDota(tablesDir);
            LoadGang(tablesDir);
            LoadGangDungeon(tablesDir);
            LoadExpedition(tablesDir);
            LoadKing(tablesDir);
            LoadHelp(tablesDir);
        }

        /// <summary>A building type's BuildConfig row; its dwID is the building's dwLandNumber (CityMgr.GetBuildConfig(info.ID)).</summary>
        public BuildConfig BuildRow(int type) => buildings.FirstOrDefault(b => b.wType == type);

        static T[] Rows<T>(string dir, string file)
        {
            string path = Path.Combine(dir, file + ".json");
            return File.Exists(path) ? Make.Tables.ReadRows(path).Cast<T>().ToArray() : new T[0];
        }

        public Role NewRole(uint area)
        {
            var role = new Role
            {
                Area = area,
                Nickname = "Player" + ++rolesMade,
                Heart = StartHeart,
                Money = StartMoney,
                Diamond = StartDiamond,
                Wood = StartStock,
                Iron = StartStock,
                Crystal = StartStock,
                Grain = StartStock,
            };

            // The city: every building that BuildConfig gives a fixed place, at level 1 (CityMgr puts the others on
            // free slots when they are built).
            foreach (BuildConfig config in buildings.Where(b => b.wBuildPos > 0))
            {
                var building = new ComDtBuilding();
                building.construct();
                building.dwLandNumber = config.dwID;
                building.bBdType = (byte)config.wType;
                // The type picks the member of the building data (its union selector).
                building.stBdData.construct(building.bBdType);
                building.iLevel = 1;
                building.iPostion = config.wBuildPos;
                building.bState = (byte)BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                // No worker on it (CityMgr.DecodeCityInfo: a negative NPC index).
                building.iNPCIndex = -1;
                role.Buildings.Add(building);
            }

            // The towers: the card that ResGlobalConfig names for the tutorial, at its star and level.
            foreach (ResGlobalConfig config in global.Where(g => g.wTutorialCardId != 0))
                role.Towers.Add(NewCard(role, config.wTutorialCardId, config.wTutorialCardStar, config.dwTutorialCardLevel));

            // The bag (Bag.cs).
            StartBag(role);
            StartTasks(role);
            City.Furnish(this, role);
            return role;
        }
    }
}
