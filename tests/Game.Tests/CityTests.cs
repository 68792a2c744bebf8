using System.IO;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using UnityEngine;
using Xunit;

/// <summary>The city's jobs, the requests as the forms and managers send them, against the game-server stand-in.</summary>
[Collection("Engine")]
public class CityTests : System.IDisposable
{
    // Views are read where the launcher leaves them (ResManager's update path), as SocialTests does.
    public CityTests() => GameRes.Common.ResCommon.EnableUpdateAsset = true;
    public void Dispose() => GameRes.Common.ResCommon.EnableUpdateAsset = false;

    static GameServer.Server LogIn()
    {
        GameServer.Server server = LoginTests.LoggedIn();
        // The building managers' rows, as VD.Start loads them once.
        if (!managers)
            SingleObj<FunctionMgrFactory>.Inst.Init();
        managers = true;
        return server;
    }

    static bool managers;

    /// <summary>Sends a building operation as the forms build it (bOp and one member of the land info) and returns the reply.</summary>
    static CSBuildingOperationRes Operate(BUILDING_OP_DEF op, System.Action<CSBuildingOperationData> fill)
    {
        return LoginTests.Send(CSCMDID.CS_BUILDING_OPERATION_REQ, b =>
        {
            b.stCSBuildingOperationReq.bOp = (byte)op;
            fill(b.stCSBuildingOperationReq.stLandInfo);
        }).stCSBuildingOperationRes;
    }

    static System.Action<CSBuildingOperationData> Land(BUILDING_TYPE_DEF type, int pos) =>
        d => d.stLandBlock = new CSLandBlock { bLandType = (byte)type, iLandPostion = pos };

    [Fact]
    public void Academy_is_built_upgraded_and_sped_up()
    {
        using GameServer.Server server = LogIn();
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();
        CityMgr city = SingleObj<CityMgr>.Inst;
        uint wood = player.Wood;

        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_CREATE, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, 1010)).iRet);
        Assert.Equal(BUILDING_STATE_DEF.BUILDING_STATE_BUILDING, city.BuildInfoList[1010].State);
        Assert.Equal(wood - 100, player.Wood);
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_IMD_BUILD, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, 1010)).iRet);
        Assert.Equal(1, city.BuildInfoList[1010].Level);

        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_LVUP, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, 1010)).iRet);
        Assert.Equal(BUILDING_STATE_DEF.BUILDING_STATE_LVUP, city.BuildInfoList[1010].State);
        Assert.Equal(wood - 300, player.Wood);
        // Two minutes left fit the five free minutes of CityConfig: CityMgr's free finish.
        bool done = false;
        city.SendFreeAction((byte)BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, 1010, () => done = true);
        Assert.True(EngineLoop.RunUntil(() => done && city.BuildInfoList[1010].Level == 2, 300));
        Assert.Equal(BUILDING_STATE_DEF.BUILDING_STATE_NORMAL, city.BuildInfoList[1010].State);
    }

    [Fact]
    public void Skill_is_researched_in_the_academy()
    {
        using GameServer.Server server = LogIn();
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_IMD_CRT, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, 1010)).iRet);
        // CollegeForm.SeedLearn's request.
        System.Action<CSBuildingOperationData> learn = d => d.stABSkillData = new CSABSkillLearn
            { dwResID = 1, stLandBlock = new CSLandBlock { bLandType = (byte)BUILDING_LAND_TYPE_DEF.BUILDING_LAND_TYPE_STATIC, iLandPostion = 1010 } };
        CollegeMgr college = SingleObj<CollegeMgr>.Inst;
        // CollegeForm.OnBuildOPRes reads the study in progress as the reply arrives (else it tips "finished").
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        msg.stBody.stCSBuildingOperationReq.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_STUDY;
        learn(msg.stBody.stCSBuildingOperationReq.stLandInfo);
        uint learning = 0;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (r, m) => learning = college.LearningId);
        Assert.True(EngineLoop.RunUntil(() => learning == 1, 300));
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_FAST_STUDY, learn).iRet);
        Assert.Equal(1, college.GetSkillLevel(1));
        Assert.Equal(0u, college.LearningId);
        // The next level, finished from the city: CityForm.OnClickDone's request for the study in progress.
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_STUDY, learn).iRet);
        uint diamonds = Singleton<PlayerGameInfo>.Instance().Diamond.Value;
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_IMD_STUDY, d => d.stABSkillData = new CSABSkillLearn
            { dwResID = college.LearningId, stLandBlock = new CSLandBlock { bLandType = (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, iLandPostion = 1010 } }).iRet);
        Assert.True(EngineLoop.RunUntil(() => college.GetSkillLevel(1) == 2 && college.LearningId == 0, 300));
        Assert.True(Singleton<PlayerGameInfo>.Instance().Diamond.Value < diamonds);
    }

    [Fact]
    public void Item_is_forged_and_taken_from_the_furnace()
    {
        using GameServer.Server server = LogIn();
        ForgingMgr forge = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
        ItemMgr items = SingleObj<ItemMgr>.Inst;
        uint swords = items.GetItemCount(1001), iron = Singleton<PlayerGameInfo>.Instance().Iron;
        forge.SendNetForgingReq(1001, BUILDING_OP_DEF.BUILDING_OP_FORGING);
        Assert.True(EngineLoop.RunUntil(() => forge.BuildState == BUILDING_STATE_DEF.BUILDING_STATE_FORGING, 300));
        Assert.Equal(iron - 50, Singleton<PlayerGameInfo>.Instance().Iron);
        forge.SendNetForgingReq(1001, BUILDING_OP_DEF.BUILDING_OP_FASTFORGING);
        EngineLoop.RunUntil(() => forge.CheckIsCompleteState() && forge.BuildState == BUILDING_STATE_DEF.BUILDING_STATE_NORMAL, 300);
        Assert.Equal(BUILDING_STATE_DEF.BUILDING_STATE_NORMAL, forge.BuildState);
        Assert.True(forge.CheckIsCompleteState());
        forge.CheckAndSendGetItem();
        Assert.True(EngineLoop.RunUntil(() => items.GetItemCount(1001) == swords + 1, 300));
    }

    [Fact]
    public void Wish_gives_wood()
    {
        using GameServer.Server server = LogIn();
        uint wood = Singleton<PlayerGameInfo>.Instance().Wood;
        SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>().SendNetWishResReq(ITEM_TYPE.ITEM_TYPE_WOOD);
        // WishPoolConfig's 100 wood, with WishPoolGlobleConfig's 10% more: the level's one free wish.
        Assert.True(EngineLoop.RunUntil(() => Singleton<PlayerGameInfo>.Instance().Wood == wood + 110, 300));
    }

    [Fact]
    public void Ore_land_is_harvested()
    {
        using GameServer.Server server = LogIn();
        uint wood = Singleton<PlayerGameInfo>.Instance().Wood;
        ResDataSingleton<OreMgr>.Instance().RequestHarvest(SingleObj<CityMgr>.Inst.BuildInfoList[1009]);
        // Never harvested: full, ResOreConfig's dwContainNum.
        EngineLoop.RunUntil(() => Singleton<PlayerGameInfo>.Instance().Wood == wood + 200, 300);
        Assert.Equal(wood + 200, Singleton<PlayerGameInfo>.Instance().Wood);
    }

    [Fact]
    public void Storehouse_buys_a_pack_and_uses_a_crate()
    {
        using GameServer.Server server = LogIn();
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();
        uint wood = player.Wood, diamonds = player.Diamond.Value;
        // StorehouseForm's wood tab: the bag's Wood Crates to use, then ConversionCfg's pack to buy.
        var list = SingleObj<FunctionMgrFactory>.Inst.GetMgr<StorehouseMgr>().GetZhiYuanItem(ITEM_FUNC_TYPE.ITEM_FUNC_ADD_WOOD);
        ZhiYuanItem crate = (ZhiYuanItem)list[0], pack = (ZhiYuanItem)list[1];
        Assert.True(crate._isUsedItem && !pack._isUsedItem);
        // StorehouseUseElem.BuyItem's and UseItem's requests.
        CSPKG buy = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_RECHARGE_REQ);
        buy.stBody.stCSRechargeReq.dwResID = (uint)pack._index;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref buy, (r, m) => { });
        Assert.True(EngineLoop.RunUntil(() => player.Wood == wood + 1000, 300));
        Assert.Equal(diamonds - 10, player.Diamond.Value);
        CSPKG use = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_USE_REQ);
        use.stBody.stCSBagItemUseReq.iCnt = 1;
        use.stBody.stCSBagItemUseReq.astItem[0] = new BagItem { bType = 12, wResID = (ushort)crate._index, nCount = 2 };
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref use, (r, m) => { });
        Assert.True(EngineLoop.RunUntil(() => player.Wood == wood + 1200, 300));
        Assert.Equal((uint)crate._count - 2, SingleObj<ItemMgr>.Inst.GetItemCount((uint)crate._index));
    }

    [Fact]
    public void Embassy_help_needs_an_alliance()
    {
        using GameServer.Server server = LogIn();
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_CREATE, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, 1010)).iRet);
        Assert.True(SingleObj<CityMgr>.Inst.BuildInfoList[1010].IsInvite);
        Assert.Equal(-1, LoginTests.Send(CSCMDID.CS_EMBASSY_INVITEHELP_REQ, b => b.stCSEmbassyInviteHelpReq.stInviteHelpDate = new EmbassyHelp
            { stBuildinfo = new CSLandBlock { bLandType = (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, iLandPostion = 1010 } }).stCSEmbassyInviteHelpRes.iRet);
    }

    [Fact]
    public void Camp_is_trained_up_a_level()
    {
        using GameServer.Server server = LogIn();
        MilitaryMgr camps = SingleObj<MilitaryMgr>.Inst;
        int ret = 1;
        camps.RequestMilitaryAction(1, BUILDING_OP_DEF.BUILDING_OP_CAMPSITE_LVUP, (r, m) => ret = m.stBody.stCSBuildingOperationRes.iRet);
        Assert.True(EngineLoop.RunUntil(() => ret == 0 && camps.GetUpgradeCampInfo() != null, 300));
        // The upgrade's minute fits the free five: MilitaryMgr's free finish.
        camps.CampsiteFree();
        Assert.True(EngineLoop.RunUntil(() => camps.GetCampLevelById(1) == 1 && camps.GetUpgradeCampInfo() == null, 300));
    }

    [Fact]
    public void Hospital_cures_its_queue_at_once()
    {
        using GameServer.Server server = LogIn();
        ClinicMgr clinic = SingleObj<ClinicMgr>.Inst;
        Assert.NotEmpty(clinic.ClinicList);
        uint diamonds = Singleton<PlayerGameInfo>.Instance().Diamond.Value;
        // CityForm.BuildDone's request for a building that is curing.
        CSBuildingOperationRes res = Operate(BUILDING_OP_DEF.BUILDING_OP_IMD_CURE, d =>
        {
            d.stCureData = new CSCureData { stLandBlock = new CSLandBlock { bLandType = (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL, iLandPostion = 1005 } };
            d.stLandBlock = d.stCureData.stLandBlock;
        });
        Assert.Equal(0, res.iRet);
        Assert.Equal(0, res.stRes.stHospital.bCnt);
        Assert.Empty(clinic.ClinicList);
        Assert.True(Singleton<PlayerGameInfo>.Instance().Diamond.Value < diamonds);
    }

    [Fact]
    public void Broken_equipment_is_repaired_in_the_workshop()
    {
        using GameServer.Server server = LogIn();
        ItemMgr items = SingleObj<ItemMgr>.Inst;
        Assert.True(items.BadItemList.ContainsKey(1001));
        uint swords = items.GetItemCount(1001);
        // WearFixNet.SendFix's request, the element as WearFixData.BagChangeRprData makes it for a bag item.
        System.Action<CSBuildingOperationData> repair = d => d.stRepairData = new CSRepairData
        {
            stLandBlock = new CSLandBlock { bLandType = (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP, iLandPostion = 1008 },
            bCnt = 1, astElements = new[] { new CSRepairElement { bType = 1, dwResId = 1001 } },
        };
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_REPAIR, repair).iRet);
        Assert.False(items.BadItemList.ContainsKey(1001));
        Assert.Single(MonoSingleton<WearFixData>.Instance().LstItem);
        // The login push (CS_WEARFIXDATAMGR_DATA_NTF) of a new login 30 s into the repair: the 30 s come off once.
        ComDtWorkshop shop = server.World.Find("Account1").Roles[1].Workshop;
        shop.dwTime -= 30;
        LoginTests.Views("floatingtip");
        WearFixData fix = MonoSingleton<WearFixData>.Instance();
        fix.InitData(shop);
        fix.Refresh();
        int left = (int)shop.astEquipments[0].dwTime - ((int)HeartBeat.Instance.CurrentServerTime - (int)shop.dwTime);
        Assert.InRange(Assert.Single(fix.LstItem).NeedTime, left - 1, left + 1);
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_REPAIR_FAST, repair).iRet);
        Assert.Equal(swords + 1, items.GetItemCount(1001));
    }

    [Fact]
    public void Town_hall_detail_lists_each_level_once_when_opened_again()
    {
        using GameServer.Server server = LogIn();
        // CityForm's Detail on the town hall, twice: FormManager keeps the closed form and opens it again.
        LoginTests.Views("castledetailform");
        Form form = null;
        for (int i = 0; i < 2; i++)
        {
            form = MonoSingleton<FormManager>.Instance().PushForm("CastleDetailForm", true);
            Form.SafeClose(FormType.FORM_TYPE_CASTLEDETAIL);
        }
        // The row template and the drag area, then a row a level.
        Assert.Equal(2 + SingleObj<CityMgr>.Inst.CastleConfigs.Count, form.transform.Find("left/List").childCount);
    }

    [Fact]
    public void Main_form_opened_again_keeps_its_cuts_at_their_depth()
    {
        using GameServer.Server server = LogIn();
        LoginTests.Views("mainform", "shortcut", "chatcut", "speakercut", "taskcut", "beattackcut", "functionbtncut", "gatecut", "playerheadcut");
        // Back from a form on top of the city (TaskForm's back): MainForm is pushed again and its OnOpen pushes the cached cuts.
        FormManager forms = MonoSingleton<FormManager>.Instance();
        Form main = forms.PushForm("MainForm", true);
        UIPanel chat = main.transform.Find("ChatCut").GetComponent<UIPanel>();
        int depth = chat.depth;
        forms.PopForm();
        forms.PushForm("MainForm", true);
        Assert.Equal(depth, chat.depth);
        forms.PopForm();
    }

    [Fact]
    public void Upgrade_is_sped_up_with_an_item()
    {
        using GameServer.Server server = LogIn();
        CityMgr city = SingleObj<CityMgr>.Inst;
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_LVUP, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY, 1001)).iRet);
        uint end = city.BuildInfoList[1001].EndTime, items = SingleObj<ItemMgr>.Inst.GetItemCount(2201);
        // CityForm's speed-up: ItemAccelerateForm opens on the town hall with its first item, a five-minute speed-up, selected; its button uses one.
        LoginTests.Views("itemaccelerateform", "uiequipmentslot", "texture/equipment");
        MonoSingleton<FormManager>.Instance().PushForm("ItemAccelerateForm", true);
        ItemAccelerateForm.Instance.ShowAccForm(city.BuildInfoList[1001]);
        EngineLoop.RunUntil(() => false, 5);
        LoginTests.Click(ItemAccelerateForm.Instance.transform.Find("Center/out_btn").gameObject);
        Assert.True(EngineLoop.RunUntil(() => city.BuildInfoList[1001].EndTime == end - 300, 300));
        Assert.Equal(items - 1, SingleObj<ItemMgr>.Inst.GetItemCount(2201));
    }

    [Fact]
    public void Upgrade_the_diamonds_do_not_cover_is_refused()
    {
        using GameServer.Server server = LogIn();
        for (int i = 0; i < 2; i++)
            Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_IMD_LVUP, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY, 1001)).iRet);
        uint wood = Singleton<PlayerGameInfo>.Instance().Wood;
        // The town hall's level 4 wants 5000 wood and iron: the 9400 missing at 0.05 are 470 diamonds, the role has none left.
        Assert.Equal((int)GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH, Operate(BUILDING_OP_DEF.BUILDING_OP_LVUP, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY, 1001)).iRet);
        Assert.Equal(3, SingleObj<CityMgr>.Inst.BuildInfoList[1001].Level);
        Assert.Equal(wood, Singleton<PlayerGameInfo>.Instance().Wood);
    }

    /// <summary>CityForm on the town hall's upgrade: CityMap's tap on it, then its Upgrade, whose camera move ends in the panel's refresh.</summary>
    static Transform UpgradePanel()
    {
        LoginTests.Views("cityform", "shortcut", "uiequipmentslot", "texture/equipment");
        MonoSingleton<FormManager>.Instance().PushForm("CityForm");
        CityForm.Instance.ShowBuildForm(new GameObject("1001").transform);
        CityForm.Instance.RefreshInfo();
        return CityForm.Instance.transform.Find("BuildInfo/Need");
    }

    [Fact]
    public void Upgrade_panel_takes_the_academy_discount_once_on_each_refresh()
    {
        using GameServer.Server server = LogIn();
        // The academy's skill 1 at level 1 (CollegeForm's study, finished for diamonds): 5% off build times.
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_IMD_CRT, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY, 1010)).iRet);
        System.Action<CSBuildingOperationData> learn = d => d.stABSkillData = new CSABSkillLearn
            { dwResID = 1, stLandBlock = new CSLandBlock { bLandType = (byte)BUILDING_LAND_TYPE_DEF.BUILDING_LAND_TYPE_STATIC, iLandPostion = 1010 } };
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_STUDY, learn).iRet);
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_FAST_STUDY, learn).iRet);
        // The upgrade's ten minutes show as 9:30, refreshed as often as it is.
        UILabel time = UpgradePanel().Find("Time").GetComponent<UILabel>();
        Assert.EndsWith("00:09:30", time.text);
        CityForm.Instance.RefreshInfo();
        Assert.EndsWith("00:09:30", time.text);
    }

    [Fact]
    public void Free_finish_from_the_upgrade_panel_rebuilds_it_once()
    {
        using GameServer.Server server = LogIn();
        CityMgr city = SingleObj<CityMgr>.Inst;
        // The one worker on the wood land's minute of upgrade, inside CityConfig's five free minutes: the panel's first row finishes it free.
        Assert.Equal(0, Operate(BUILDING_OP_DEF.BUILDING_OP_LVUP, Land(BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD, 1009)).iRet);
        Transform list = UpgradePanel().Find("List");
        LoginTests.Click(list.Find("0/Free").gameObject);
        Assert.True(EngineLoop.RunUntil(() => city.BuildInfoList[1009].Level == 2 && list.Find("0/Free") == null, 300));
        // The reply rebuilt it once, with nothing under construction: the town hall's cost rows stay.
        Transform row = list.Find("0");
        EngineLoop.RunUntil(() => false, 5);
        Assert.True(row != null);
    }
}
