using System.IO;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using UnityEngine;
using Xunit;

/// <summary>The bag of a new role (ItemMgr) against the game-server stand-in: the requests as the bag screens send them.</summary>
[Collection("Engine")]
public class BagTests
{
    static int Send(CSCMDID cmd, System.Action<CSPKGBody> fill, System.Func<CSPKGBody, int> result) => result(LoginTests.Send(cmd, fill));

    [Fact]
    public void Items_are_used_sold_and_composed_at_their_table_values()
    {
        using GameServer.Server server = LoginTests.LoggedIn();
        ItemMgr bag = SingleObj<ItemMgr>.Inst;
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();
        ItemCell wood = bag.GetItemFromBag(2002);
        uint woodBefore = player.Wood, money = player.Money.Value, crates = wood.Count;

        // ItemBagForm.UseResItem: two crates give their specification of wood each.
        Assert.Equal(0, Send(CSCMDID.CS_BAGITEM_USE_REQ, b => { b.stCSBagItemUseReq.iCnt = 1; b.stCSBagItemUseReq.astItem[0] = new BagItem { bType = 12, wResID = 2002, nCount = 2 }; },
            b => b.stCSBagItemUseRes.iRet));
        Assert.Equal(crates - 2, bag.GetItemCount(2002));
        Assert.True(EngineLoop.RunUntil(() => player.Wood == woodBefore + 2 * wood.ItemObj.Specification, 100));

        // ItemComposeForm: the shield from its recipe's three ore and its compose price; then ItemSaleForm sells it.
        ItemCell shield = new ItemCell(1002, 1, 0);
        Assert.Equal(0, Send(CSCMDID.CS_BAGITEM_COMPOSE_REQ, b => b.stCSBagItemComposeReq.stItem = new BagItem { bType = 10, wResID = 1002, nCount = 1 },
            b => b.stCSBagItemComposeRes.iRet));
        Assert.Equal(1u, bag.GetItemCount(1002));
        Assert.Equal(0u, bag.GetItemCount(2101));
        Assert.Equal(0, Send(CSCMDID.CS_BAGITEM_SELL_REQ, b => b.stCSBagItemSellReq.stItem = new BagItem { bType = 10, wResID = 1002, nCount = 1 },
            b => b.stCSBagItemSellRes.iRet));
        Assert.Equal(0u, bag.GetItemCount(1002));
        Assert.True(EngineLoop.RunUntil(() => player.Money.Value == money - shield.ItemObj.ConfigInfo.dwComposePrice + shield.ItemObj.ConfigInfo.dwPrice, 100));
    }
}
