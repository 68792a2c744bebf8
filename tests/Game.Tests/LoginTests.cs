using System.IO;
using System.Linq;
using System.Net.Sockets;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Logical.Online;
using PkgCS;
using UnityEngine;
using Xunit;

/// <summary>A typed account's login, the steps of LoginState through OnlineModule and SSNetwork, against the game-server stand-in.</summary>
[Collection("Engine")]
public class LoginTests
{
    internal static readonly string Player = Path.GetFullPath(Path.Combine(System.AppContext.BaseDirectory, "../../../../../Player"));
    // The tables that the Player ships, made from their sources as its build makes them.
    internal static readonly string Streaming = MakeTables();

    static string MakeTables()
    {
        string dir = Directory.CreateTempSubdirectory("game-streaming").FullName;
        Make.Program.WriteTables(Player, dir);
        return dir;
    }

    // Views that the game loads by name (or other assets by folder/name), made into bundles where ResManager reads them, as the Player's build does.
    internal static void Views(params string[] names)
    {
        foreach (string name in names)
            Make.Program.WriteAsset(Player, (name.Contains('/') ? name : "ui/" + name) + ".json", Streaming);
    }

    // The game-server stand-in on free ports, with the tables the Player ships.
    internal static GameServer.Server NewServer() => new GameServer.Server(0, 0, Path.Combine(Player, "Tables"));

    // A new server with Account1 logged in, and the views a test's forms load.
    internal static GameServer.Server LoggedIn(params string[] views)
    {
        GameServer.Server server = NewServer();
        LogIn(server);
        Views(views);
        return server;
    }

    internal static void Click(GameObject button) => UICamera.Notify(button, "OnClick", null);

    // A request as the game sends it through SSNetwork; its reply's body, after a few frames more for the pushes behind it.
    internal static CSPKGBody Send(CSCMDID cmd, System.Action<CSPKGBody> fill)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(cmd);
        fill(msg.stBody);
        CSPKGBody res = null;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (r, m) => res = m.stBody);
        Assert.True(EngineLoop.RunUntil(() => res != null, 300));
        EngineLoop.RunUntil(() => false, 5);
        return res;
    }

    // A new scene, as each test starts from: the game's SingletonObj managers live for the whole process, as in the game, and so
    // do the templates that managers keep under Util's NotDestoyRoot (ItemMgr's equipment slot).
    internal static void NewScene() => EngineLoop.Reset(g => g == Util.NotDestoyRoot?.gameObject || g.GetComponents<Component>().Any(c => IsSingleton(c.GetType())));

    static bool IsSingleton(System.Type t) =>
        t != null && (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(SingletonObj<>) || IsSingleton(t.BaseType));

    static int netError;

    // What VD.Start sets up, the login form's view with the account typed in, then LoginState.CallUpdateCharList with the
    // + line's address: the role list is asked for on its own connection, which OnGetSvrAreaList resets.
    static CSGetRoleListRes AskRoles(string address, string account = "Account1")
    {
        NewScene();
        System.Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS_PATH", Streaming);
        System.Environment.SetEnvironmentVariable("GAME_RESOURCES_PATH", Path.Combine(Player, "Resources"));
        new GameObject("FormRoot");
        new GameObject("UI Root").AddComponent<FormManager>();
        Singleton<OnlineModule>.Instance().Initialize();
        NetworkMsgHandler.RegisterNotifications();
        AssetBundle view = AssetBundle.CreateFromMemoryImmediate(File.ReadAllBytes(Path.Combine(Player, "Assets/ui/loginstate.json")));
        Object.Instantiate(view.mainAsset);
        LoginState.Instance.GetLoginPanelHome.UserName.value = account;

        SSNetwork net = MonoSingleton<SSNetwork>.Instance();
        net.netType = ENetWorkType.eGetCharList;
        netError = 0;
        net.NetErrorHandleExtent = code => netError = code;
        LoginState.Instance.GetLoginPanelHome.SetOpenId();
        WordSvrManager.Instance.SetSvrConfig(address, address);
        CSGetRoleListRes roles = null;
        OnlineModule.GetSvrAreaListAction = res => { roles = res; net.Reset(0); };
        LoginState.Instance.LoginOnLine();
        EngineLoop.RunUntil(() => roles != null || netError != 0, 300);
        OnlineModule.GetSvrAreaListAction = null;
        return roles;
    }

    // An account's login (Account1 unless named): the role list it had before, then LoginState.LoginTemp: the chosen server's
    // area, then the same login, which now goes on to CS_ACCOUNT_LOGIN_REQ, until the player info is applied.
    internal static CSGetRoleListRes LogIn(GameServer.Server server, string account = "Account1")
    {
        CSGetRoleListRes roles = AskRoles(server.Address, account);
        ssProtocolUtility.SvrAreaId = 1;
        LoginState.Instance.LoginOnLine();
        EngineLoop.RunUntil(() => MonoSingleton<Http.HttpManager>.Instance().ftpUrl == server.VoiceUrl, 300);
        return roles;
    }

    [Fact]
    public void Typed_account_logs_in_with_its_new_role_applied()
    {
        using var server = NewServer();
        Assert.Equal(0u, LogIn(server).dwAreaCount);
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();
        Http.HttpManager http = MonoSingleton<Http.HttpManager>.Instance();
        Assert.Equal(server.VoiceUrl, http.ftpUrl);
        GameServer.Role role = server.World.Find("Account1").Roles[1];
        Assert.Equal(role.Nickname, player.Nickname);
        Assert.True(Singleton<OnlineModule>.Instance().IsOnline);
        Assert.Equal((uint)role.Money, player.Money.Value);
        Assert.Equal((uint)role.Wood, player.Wood);
        Assert.NotEmpty(role.Buildings);
        Assert.Equal(role.Buildings.Count, SingleObj<CityMgr>.Inst.BuildInfoList.Count);

        CSGetRoleListRes again = AskRoles(server.Address);
        Assert.Equal(1u, again.dwAreaCount);
        Assert.Equal(role.Nickname, StringUtility.UTF8BytesToString(again.astAreaItems[0].szCharName));
        Assert.Equal(1, again.astAreaItems[0].bIsLastLogin);
    }

    [Fact]
    public void Registered_account_is_typed_in_for_login_without_its_password_kept_on_the_device()
    {
        using var server = NewServer();
        PlayerPrefs.DeleteKey("pwd");
        Views("menupopupwatting", "floatingtip");
        GameRes.Common.ResCommon.EnableUpdateAsset = true;
        Const.ServerRootUrl = server.HttpRoot;
        AskRoles(server.Address, "13800000001");
        LoginState.Instance.SetUIState(LoginState.UIState.UI_HOME);
        Transform form = LoginState.Instance.transform;
        Click(form.Find("Home/BtnRegister").gameObject);
        Assert.True(EngineLoop.RunUntil(() => form.Find("Reg").gameObject.activeSelf, 300));
        form.Find("Reg/Phone").GetComponent<UIInput>().value = "13800000001";
        form.Find("Reg/Code").GetComponent<UIInput>().value = "1234";
        form.Find("Reg/Password").GetComponent<UIInput>().value = "secret1";
        Click(form.Find("Reg/BtnRegister").gameObject);

        Assert.True(EngineLoop.RunUntil(() => LoginState.Instance.szPassword == "secret1", 300));
        Assert.Equal("secret1", server.World.Find("13800000001").Password);
        Assert.Equal("13800000001", PlayerPrefs.GetString("openid"));
        Assert.NotEqual("secret1", PlayerPrefs.GetString("pwd"));
    }

    [Fact]
    public void Cdn_config_refresh_points_the_game_at_its_servers()
    {
        NewScene();
        System.Environment.SetEnvironmentVariable("GAME_RESOURCES_PATH", Path.Combine(Player, "Resources"));
        using var cdn = new LocalServer(ctx => System.Text.Encoding.UTF8.GetBytes("QQSvrUrl = 127.0.0.1:9001\nWxSvrUrl = 127.0.0.1:9002\n"));
        GlobalConfig.CdnRootUrl = cdn.Url;
        MonoSingleton<GlobalDynamicConfig>.Instance().StartCoroutine(GlobalConfig.RefreshCdnCfg());
        Assert.True(EngineLoop.RunUntil(() => WordSvrManager.Instance.FastQQSvr?.port == 9001, 300));
        Assert.Equal(9002, WordSvrManager.Instance.FastWXSvr.port);
    }

    [Fact]
    public void Server_stopped_gives_the_network_error()
    {
        Assert.Null(AskRoles("127.0.0.1:" + LocalServer.FreePort()));
        Assert.Equal((int)SocketError.ConnectionRefused, netError);
        Assert.False(Singleton<OnlineModule>.Instance().IsOnline);
    }
}
