using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using UnityEngine;
using Xunit;

/// <summary>The world map and its troops: the role's territory opened, the castle moved, a troop sent to gather and called home, through SLGMapLevel, SLGMapData and ArmyMgr against the game-server stand-in.</summary>
[Collection("Engine")]
public class WorldMapTests : System.IDisposable
{
    public WorldMapTests() => GameRes.Common.ResCommon.EnableUpdateAsset = true;
    public void Dispose() => GameRes.Common.ResCommon.EnableUpdateAsset = false;

    // Marches take seconds of the server's clock.
    static bool Run(System.Func<bool> done) => EngineLoop.RunUntil(done, 900);

    // The territory as SLGMapLevel.GetWorldMapData asks for it; the reply makes the map data as EnterSLGMap does before
    // it loads the map's scene (left out here), and the pushes put the castle on it.
    static void OpenTerritory()
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GANG_GET_WORLD_MAP_DATA_REQ);
        msg.stBody.stCSGetWorldMapReq.bMapType = (byte)eMapType.eMapTypePerson;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (r, m) =>
        {
            SLGMapLevel.slgMapData = new SLGMapData();
            SLGMapLevel.slgMapData.Init(m.stBody.stCSGetWorldMapRes);
        });
        Assert.True(Run(() => SLGMapLevel.slgMapData?.MyCity != null));
    }

    [Fact]
    public void Castle_moves_beside_the_wood_and_a_troop_gathers_there_until_called_home()
    {
        using GameServer.Server server = LoginTests.LoggedIn("messagebox", "messagebutton", "floatingtip");
        GameServer.Role role = server.World.Find("Account1").Roles[1];
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();

        OpenTerritory();
        Assert.Equal(role.Nickname, SLGMapLevel.slgMapData.mapName);

        // SLGMapForm's move for diamonds, to the free place beside the resource point at 32,28.
        var level = new SLGMapLevel { moveCityType = ePosType.ePosTypeFixedByDiamond };
        uint diamonds = player.Diamond.Value;
        level.MoveCityReqNew(new GridCoord(31, 29));
        Assert.True(Run(() => SLGMapLevel.slgMapData.MyCity.coordsGet[0].x == 31));
        Assert.Equal(29, SLGMapLevel.slgMapData.MyCity.coordsGet[0].y);
        Assert.Equal(diamonds - 50, player.Diamond.Value);

        // The role's tower gathers there; called home it brings what it gathered.
        ArmyMgr army = SingleObj<ArmyMgr>.Inst;
        uint wood = player.Wood;
        army.RequestSendTroops(new PosData { bPosX = 32, bPosY = 28 }, new List<uint> { 101 }, TROOP_STATE.TROOP_STATE_GETRES);
        Assert.True(Run(() => army.GetMyTroopsInfo().Any(t => t.byTroopProgress == (byte)TROOP_PROGRESS.TROOP_PROGRESS_DOING)));
        EngineLoop.RunUntil(() => false, 70);
        army.RequestTroopBack(army.GetMyTroopsInfo()[0].TroopId);
        UICamera.Notify(GameObject.Find("FormRoot").transform.Find("MessageBox/Buttons/btn_second").gameObject, "OnClick", null);
        Assert.True(Run(() => army.GetMyTroopsInfo().Count == 0 && player.Wood > wood));
        Assert.Equal((uint)role.Wood, player.Wood);
        Assert.Empty(role.Troops);
    }

    [Fact]
    public void Troop_of_my_castle_sent_to_help_is_one_of_mine()
    {
        using GameServer.Server server = LoginTests.LoggedIn();
        OpenTerritory();
        // The map's troop push (CS_TROOPS_NTF) of a troop that the castle sent to help (WarSelectTowerForm's help).
        CSPKG ntf = GameServer.Connection.Packet(CSCMDID.CS_TROOPS_NTF);
        CSTroopsInfoNtf list = ntf.stBody.stCSTroopsInfoNtf;
        list.dwMapUID = SLGMapLevel.slgMapData.mapId;
        SendTroopsData troop = list.astTroopsDataList[list.bTroopsCnt++];
        ushort castle = SLGMapLevel.slgMapData.MyCity.wObjectID;
        troop.wCityUID = castle;
        troop.bIndex = 1;
        troop.bTroopState = (byte)TROOP_STATE.TROOP_STATE_HELP;
        troop.bTroopProgress = (byte)TROOP_PROGRESS.TP_FROM_SELF_GOON;
        GameServer.Role role = server.World.Find("Account1").Roles[1];
        server.PushTo(role, ntf);
        ArmyMgr army = SingleObj<ArmyMgr>.Inst;
        ulong id = BaseTroopInfo.MakeTroopId(castle, 1);
        Assert.True(Run(() => army.GetIsMyTroopById(id)));
        // Home again (CS_TROOPS_STATE_DONE_NTF), it is no longer listed.
        CSPKG done = GameServer.Connection.Packet(CSCMDID.CS_TROOPS_STATE_DONE_NTF);
        done.stBody.stCSTroopsStateDoneNtf.wObjectUID = castle;
        done.stBody.stCSTroopsStateDoneNtf.bTroopPos = 1;
        server.PushTo(role, done);
        Assert.True(Run(() => !army.GetIsMyTroopById(id)));
    }
}
