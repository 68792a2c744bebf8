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
    // it loads the map's scene (left out here), and the pushes put the castle and the role's troops on it.
    static void OpenTerritory()
    {
        SLGMapLevel.slgMapData = null;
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
    public void Exit_box_cancelled_keeps_the_map_and_an_exit_notice_while_the_map_loads_is_ignored()
    {
        using GameServer.Server server = LoginTests.LoggedIn("messagebox", "messagebutton", "floatingtip");
        GameServer.Role role = server.World.Find("Account1").Roles[1];
        OpenTerritory();
        // A troop that the server holds gathering (state 3), as the map's pushes report it.
        SingleObj<ArmyMgr>.Inst.RequestSendTroops(new PosData { bPosX = 32, bPosY = 28 }, new List<uint> { 101 }, TROOP_STATE.TROOP_STATE_GETRES);
        Assert.True(Run(() => role.Troops.Count == 1));
        role.Troops[0].State = (byte)TROOP_STATE.TROOP_STATE_GATHER;
        OpenTerritory();
        Assert.True(Run(() => SingleObj<ArmyMgr>.Inst.GetMyTroopsInfo().Any(t => t.byTroopState == (byte)TROOP_STATE.TROOP_STATE_GATHER)));

        // SLGMapForm's exit asks first; cancelled, the map stays.
        SLGMapData map = SLGMapLevel.slgMapData;
        new SLGMapLevel().DoExistMap();
        LoginTests.Click(GameObject.Find("FormRoot").transform.Find("MessageBox/Buttons/btn_second").gameObject);
        Assert.False(EngineLoop.RunUntil(() => SLGMapLevel.slgMapData != map, 60));

        // EnterSLGMap clears the level while the map's scene loads; the castle's exit notice then comes in.
        SLGMapLevel.Instance = null;
        CSPKG ntf = GameServer.Connection.Packet(CSCMDID.CS_EXIT_COMBATMAP_NTF);
        (ntf.stBody.stExitMapNtf.dwMapUID, ntf.stBody.stExitMapNtf.wObjectID, ntf.stBody.stExitMapNtf.dwTime) = (map.mapId, map.MyCity.wObjectID, 30);
        MonoSingleton<SSNetwork>.Instance().ProcessMsg(ntf);
    }

    [Fact]
    public void Search_rows_show_the_guild_flag_and_the_player_head()
    {
        using GameServer.Server server = LoginTests.LoggedIn("territorysearchform");
        var form = (TerritorySearchForm)MonoSingleton<FormManager>.Instance().PushForm("TerritorySearchForm", true);
        // A search reply as SearchWorldMap hands it over: a guild with flag 2, a player with a portrait.
        var res = new SerachWorldMapDataRes { bSerachCnt = 2 };
        res.astSerachWorldMapDataList[0].stSerachShowInfo.construct(0);
        GangSerachShowInfo gang = res.astSerachWorldMapDataList[0].stSerachShowInfo.stGangSerachShowInfo;
        (gang.wGangIconIndex, gang.wMemberCount) = (2, 3);
        res.astSerachWorldMapDataList[1].bRankType = 1;
        res.astSerachWorldMapDataList[1].stSerachShowInfo.construct(1);
        StringUtility.StringToUTF8Bytes("head_7", ref res.astSerachWorldMapDataList[1].stSerachShowInfo.stPersonSerachShowInfo.szPortrait);
        form.SetTerritoryDatas(res);
        EngineLoop.RunUntil(() => false, 2);

        Assert.Equal("gang_flag_2", form.transform.Find("out_territorygrid/1000").GetComponent<TerritoryInfo>().gangflag.spriteName);
        Assert.Equal("head_7", form.transform.Find("out_territorygrid/1001").GetComponent<TerritoryInfo>().playerhead_head.spriteName);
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
