using System;
using System.IO;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Info.Activity;
using PkgCS;
using UnityEngine;
using Xunit;

/// <summary>Market, lottery, stamina, tasks and activities: the requests as the forms and managers send them, against the game-server stand-in.</summary>
[Collection("Engine")]
public class ShopTests
{
    static GameServer.Server LogIn() => LoginTests.LoggedIn();

    static CSPKGBody Send(CSCMDID cmd, Action<CSPKGBody> fill) => LoginTests.Send(cmd, fill);

    static CSMarketRefreshRes Refresh() => Send(CSCMDID.CS_MARKET_REFRESH_REQ, b => b.stCSMarketRefreshReq.dwMarketID = 1).stCSMarketRefreshRes;

    [Fact]
    public void Market_offer_lottery_draw_and_stamina_are_bought()
    {
        using GameServer.Server server = LogIn();
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();
        ItemMgr bag = SingleObj<ItemMgr>.Inst;

        // StoreForm: the list, then its first offer bought at the version it was shown with.
        CSMarketOneInfo market = Send(CSCMDID.CS_MARKET_GETONEINFO_REQ, b => b.stCSMarketGetOneInfoReq.dwMarketID = 1).stCSMarketGetOneInfoRes.stMarketOneInfo;
        CSMarketItemInfo offer = market.astMarketItemInfoList[0];
        uint had = bag.GetItemCount(offer.dwId);
        CSMarketBuyRes bought = Send(CSCMDID.CS_MARKET_BUY_REQ, b =>
            (b.stCSMarketBuyReq.dwMarketID, b.stCSMarketBuyReq.dwBuyIndex, b.stCSMarketBuyReq.dwMarketVersion) = (1u, 0u, market.dwMarketVersion)).stCSMarketBuyRes;
        Assert.Equal(0, bought.iResult);
        Assert.Equal(0, bought.stMarketOneInfo.astMarketItemInfoList[0].bIsCanBuy);
        Assert.Equal(had + offer.dwNum, bag.GetItemCount(offer.dwId));

        // The day's first refresh costs 20 diamonds, the second 500: more than the role has.
        uint diamonds = player.Diamond.Value;
        Assert.Equal(0, Refresh().iResult);
        Assert.Equal(diamonds - 20, player.Diamond.Value);
        Assert.Equal((int)GLOBALERRORCODE.GERROR_MARKET_MONEY_NOT_ENOUGH, Refresh().iResult);

        // LotteryInfo takes the free draws of the single wooden chest; one of them gives an item.
        LotteryInfo.RequestLotteryStatus();
        Assert.True(EngineLoop.RunUntil(() => LotteryInfo.GoldLotteryFreeChance == 3, 300));
        uint money = player.Money.Value;
        CSLotteryRes drawn = Send(CSCMDID.CS_LOTTERY_REQ, b => (b.stCSLotteryReq.dwResID, b.stCSLotteryReq.bLotteryType, b.stCSLotteryReq.bMoneyType) =
            (11u, (byte)LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE, (byte)ITEM_TYPE.ITEM_TYPE_GOLDCOIN)).stCSLotteryRes;
        Assert.Equal(1, drawn.iCnt);
        Assert.Equal(2, drawn.stLotteryInfo.iRemainTimes);
        Assert.Equal(money, player.Money.Value);
        Assert.True(bag.GetItemCount(drawn.astItems[0].dwId) > 0);

        // Stamina for diamonds, as the profile form buys it: the first of the day costs 10.
        int heart = player.Heart.HeartNumber;
        diamonds = player.Diamond.Value;
        VipMsg.VipBuyGoodsCommon(PlayerVipInfo.GetBuyGoodsData(VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART));
        Assert.True(EngineLoop.RunUntil(() => player.Heart.HeartNumber == heart + 20, 300));
        Assert.Equal(diamonds - 10, player.Diamond.Value);
        Assert.Equal(1, PlayerVipInfo.GetVipPriUsedTimesByType(VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART));
    }

    [Fact]
    public void Finished_task_and_reached_activity_give_their_awards()
    {
        using GameServer.Server server = LogIn();
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();

        // Team level 1 finishes the first task; its experience makes level 2, its VIP experience VIP 1, and the chain's
        // next task comes.
        TaskData first = TaskInfo.GetTaskDataByTaskID(101);
        Assert.Equal(TASK_STATUS.TASK_STATUS_FINISH, first.Status);
        int? result = null;
        TaskInfo.RequestReceiveAward(first, (r, code) => result = code);
        Assert.True(EngineLoop.RunUntil(() => result != null && TaskInfo.GetTaskDataByTaskID(102) != null, 300));
        Assert.Equal(0, result);
        Assert.Null(TaskInfo.GetTaskDataByTaskID(101));
        Assert.Equal(2u, player.Level.Value);
        Assert.Equal(1, PlayerVipInfo.CurrentVipLv);

        // Spending 20 diamonds (a market refresh) reaches the first step of the spending activity; its mark is pushed.
        IActivity activity = ActivityInfo.GetActivity(1);
        Assert.Equal(ActivityProgressState.Ongoing, activity.GetProgressState(1));
        Assert.Equal(0, Refresh().iResult);
        Assert.True(EngineLoop.RunUntil(() => activity.GetProgressState(1) == ActivityProgressState.Finish, 300));
        uint money = player.Money.Value;
        ActivityInfo.RequestReceiveAward(1, 1);
        Assert.True(EngineLoop.RunUntil(() => activity.GetProgressState(1) == ActivityProgressState.Awarded, 300));
        Assert.Equal(money + 300, player.Money.Value);
    }
}
