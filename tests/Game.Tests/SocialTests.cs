using System.Collections.Generic;
using System.IO;
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;
using Xunit;

/// <summary>Mail, chat and voice, rename and settings, GM, rank: the forms and managers against the game-server stand-in.</summary>
[Collection("Engine")]
public class SocialTests : System.IDisposable
{
    // Views are read where the launcher leaves them (ResManager's update path), as TutorialTests does.
    public SocialTests() => GameRes.Common.ResCommon.EnableUpdateAsset = true;
    public void Dispose() => GameRes.Common.ResCommon.EnableUpdateAsset = false;

    static GameServer.Server LogIn(params string[] views) => LoginTests.LoggedIn(views);

    static void Click(GameObject go) => LoginTests.Click(go);

    // Frames with VD.FixedUpdate's turn of the HTTP client, until done.
    static bool Run(System.Func<bool> done) => EngineLoop.RunUntil(() =>
    {
        MonoSingleton<Http.HttpManager>.Instance().Dispatch();
        Singleton<Http.HttpWorker>.Instance().Update();
        return done();
    }, 300);

    [Fact]
    public void Mail_to_a_role_arrives_is_read_and_deleted()
    {
        using GameServer.Server server = LogIn("maileditform", "mailform", "uiequipmentslot", "floatingtip");
        GameServer.Role role = server.World.Find("Account1").Roles[1];
        MailMgr mails = SingleObj<MailMgr>.Inst;

        // MailEditForm refuses a mail without content; with it, the mail goes to the role of that name and is pushed to it.
        string[] contents = { "Meet at the gate", "Hold the bridge" };
        foreach (string content in contents)
        {
            MonoSingleton<FormManager>.Instance().PushForm("MailEditForm");
            MailEditForm form = MailEditForm.Instance;
            form.inputAddress.value = role.Nickname;
            form.inputTitle.value = "Hello";
            Click(form.btnSend.gameObject);
            form.inputContent.value = content;
            Click(form.btnSend.gameObject);
            // The reply empties the form and closes it.
            Assert.True(Run(() => form.inputContent.value == ""));
        }
        Assert.True(Run(() => mails.IsMailTableHasMailNotRead(CSMailTable.SMT_Normal)));
        Assert.Equal(2, role.Mails.Count);

        // MailForm opened after the pushes: it selects its first tab, which asks for that tab's mails, and shows the first mail.
        MonoSingleton<FormManager>.Instance().PushForm("MailForm");
        MailForm list = MailForm.Instance;
        Assert.True(Run(() => System.Array.IndexOf(contents, list.lblContent.text) >= 0));
        // Deleting the mail shown shows the other; each is marked read as it is shown.
        string shown = list.lblContent.text;
        Click(list.btnDelete.gameObject);
        Assert.True(Run(() => System.Array.IndexOf(contents, list.lblContent.text) >= 0 && list.lblContent.text != shown && !mails.HasNotReadMail));
        Assert.Equal((byte)MAIL_STATUS.MAIL_STATUS_READ, Assert.Single(role.Mails).bStatus);
        COMDT_MAIL_CONTENT mail = Assert.Single(mails.GetMailListByTable(CSMailTable.SMT_Normal));
        Assert.Equal(list.lblContent.text, StringUtility.UTF8BytesToString(mail.stDetail.stPersonnal.szContent));

        bool done = false;
        mails.RequestOneMailOperation(mail, MAIL_OPERATION.MAIL_OPERATION_DEL, () => done = true);
        Assert.True(Run(() => done));
        Assert.Empty(role.Mails);
        Assert.Empty(mails.GetMailListByTable(CSMailTable.SMT_Normal));
    }

    [Fact]
    public void World_line_and_voice_clip_reach_the_channel()
    {
        System.Environment.SetEnvironmentVariable("GAME_TEMP_CACHE_PATH", Directory.CreateTempSubdirectory("game-cache").FullName);
        using GameServer.Server server = LogIn();
        ChatManager chat = SingleObj<ChatManager>.Inst;
        chat.RequestSendChatInfo("Hello", CHAT_TYPE.CHAT_TYPE_WORLD);
        Assert.True(Run(() => StringUtility.UTF8BytesToString(chat.GetLastChatData(CHAT_TYPE.CHAT_TYPE_WORLD)?.chatData.szContentMsg) == "Hello"));

        // ChatCut's recording: the activity's recorder and recognition, the clip converted and uploaded, the line sent with
        // its file name, which the receiver downloads.
        ChatVoiceHelper voice = MonoSingleton<ChatVoiceHelper>.Instance();
        string heard = null, file = null;
        voice.StartRecord(text => heard = text);
        EngineLoop.RunUntil(() => false, 30);
        voice.StopRecord();
        Assert.Equal("", heard);
        voice.ChangePcmToMp3();
        voice.UpLoadMp3ToHttp(name => file = name);
        Assert.True(Run(() => file != null));
        chat.RequestSendChatInfo(heard, CHAT_TYPE.CHAT_TYPE_WORLD, file, audioTime: 1);
        Assert.True(Run(() => StringUtility.UTF8BytesToString(chat.GetLastChatData(CHAT_TYPE.CHAT_TYPE_WORLD).chatData.szAudioFileName) == file));
        bool got = false;
        voice.DownLoadMp3ToLocal(file, () => got = true);
        Assert.True(Run(() => got));
        Assert.True(voice.isChatAudioExist(file));

        // A line with neither text nor clip is refused.
        int lines = server.World.ChatLines.Count;
        chat.RequestSendChatInfo("", CHAT_TYPE.CHAT_TYPE_WORLD);
        EngineLoop.RunUntil(() => false, 30);
        Assert.Equal(lines, server.World.ChatLines.Count);
    }

    [Fact]
    public void Whisper_from_a_lord_detail_goes_to_that_role()
    {
        using GameServer.Server server = LogIn("chatform", "floatingtip");
        server.World.Account("Account2").Roles[1] = server.World.NewRole(1);
        // LordDetailForm's chat button: ChatForm's whisper tab on that role, whom the line then goes to.
        SingleObj<ChatManager>.Inst.ChatToSomeOne("Account2", "Neighbour", 1, "");
        ChatForm.Instance.m_input.value = "Psst";
        Click(ChatForm.Instance.m_SendBtn);
        Assert.True(Run(() => server.World.ChatLines.Exists(l => StringUtility.UTF8BytesToString(l.Line.szAddresseeId) == "Account2")));
    }

    [Fact]
    public void Rename_takes_its_diamond_cost_and_a_setting_is_kept()
    {
        using GameServer.Server server = LogIn("playerrenameform", "gameconfigform");
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();
        FormManager forms = MonoSingleton<FormManager>.Instance();
        uint diamonds = player.Diamond.Value;

        var rename = (PlayerRenameForm)forms.PushForm("PlayerRenameForm");
        Assert.Contains("50", rename.lbl_costValue.text);
        rename.input_changename.value = "Town Lord";
        Click(rename.btn_confirmRename);
        Assert.True(Run(() => player.Nickname == "TownLord" && player.Diamond.Value == diamonds - 50));
        Assert.Equal("TownLord", server.World.Find("Account1").Roles[1].Nickname);

        var config = (GameConfigForm)forms.PushForm("GameConfigForm");
        bool music = config.tg_musicVolume.value;
        Click(config.tg_musicVolume.gameObject);
        Click(config.btn_close);
        Assert.Equal(music ? 0 : 1, PlayerPrefs.GetInt("EnablePlayMusic"));
    }

    [Fact]
    public void Gm_row_changes_the_role()
    {
        using GameServer.Server server = LogIn("gmform", "floatingtip");
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();
        uint diamonds = player.Diamond.Value;

        // GMForm's first row: its order with the number typed.
        GameObject row = MonoSingleton<FormManager>.Instance().PushForm("GMForm").transform.Find("grid/1000").gameObject;
        EngineLoop.RunUntil(() => false, 2);
        row.transform.Find("input").GetComponent<UIInput>().value = "500";
        Click(row);
        Assert.True(Run(() => player.Diamond.Value == diamonds + 500));
    }

    [Fact]
    public void Rank_lists_the_roles_of_the_area()
    {
        using GameServer.Server server = LogIn("boomvaluerankform", "menupopupwatting");
        GameServer.Role other = server.World.Account("Account2").Roles[1] = server.World.NewRole(1);
        other.Level = 5;

        BoomValueMgr rank = SingleObj<BoomValueMgr>.Inst;
        rank.OpenBoomValueRankForm();
        Assert.True(Run(() => MonoSingleton<FormManager>.Instance().IsTopmostFormByName("BoomValueRankForm")));
        Assert.Equal(new[] { other.Nickname, Singleton<PlayerGameInfo>.Instance().Nickname }, rank.GetBoomValueRankDatas().ConvertAll(r => r.Name));
        Assert.Equal(2u, rank.MyBoomValueRankData.Rank);
    }
}
