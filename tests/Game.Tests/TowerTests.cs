/*
 * Evolves the one card a new role owns and checks its star level, shards and money against values
 * read before the request. It then spends every skill point on the first skill. Finally it checks
 * that a point purchase the diamonds cannot cover leaves the points and diamonds unchanged.
 */
using System.IO;
using System.Linq;
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;
using Xunit;

/// <summary>The tower of a new role (CardPack) against the game-server stand-in: costs from the shipped tables.</summary>
[Collection("Engine")]
public class TowerTests
{
    [Fact]
    public void Tower_evolves_raises_a_skill_and_is_refused_points_it_cannot_pay_for()
    {
        using GameServer.Server server = LoginTests.LoggedIn();
        PlayerGameInfo player = Singleton<PlayerGameInfo>.Instance();
        // Single throws unless the new role owns exactly one card.
        CardBase card = CardPack.GetAllOwnedCards().Single();
        uint shards = SingleObj<ItemMgr>.Inst.GetItemCount(card.StrengthenMatResId), need = card.GetStrenghNeedChipsCount();
        uint money = player.Money.Value, cost = card.StrengthenCostCount;

        bool? evolved = null;
        CardPack.CardStrengthenResultDelg = (id, ok) => evolved = ok;
        CardPack.RequestStrengthenCard(card.InstanceID);
        Assert.True(EngineLoop.RunUntil(() => evolved != null, 300));
        Assert.True(evolved);
        Assert.Equal(2u, CardPack.GetCard(card.InstanceID).StarLevel);
        Assert.Equal(shards - need, SingleObj<ItemMgr>.Inst.GetItemCount(card.StrengthenMatResId));
        Assert.Equal(money - cost, player.Money.Value);

        // Every point on the first skill; then a purchase that the diamonds do not cover changes nothing.
        uint points = CardPack.GetCurrentSkillPoint();
        uint? raised = null;
        CardPack.SkillUpgradeResultDelg = id => raised = id;
        // Asking for level 1 plus the points held spends all of them, as the zero left afterwards
        // confirms.
        CardPack.RequestUpgradeSkill(card.InstanceID, new[] { new CSCardSkillLevelInfo { bIndex = 0, wLevel = (ushort)(1 + points) } });
        Assert.True(EngineLoop.RunUntil(() => raised != null, 300));
        Assert.Equal(1 + points, (uint)CardPack.GetCard(card.InstanceID).SkillLevels[0]);
        Assert.Equal(0u, CardPack.GetCurrentSkillPoint());
        uint diamonds = player.Diamond.Value;
        CardPack.RequestPurchaseSkillPoint();
        // Nothing signals the outcome here, so 60 frames pass before the unchanged values are
        // checked.
        EngineLoop.RunUntil(() => false, 60);
        Assert.Equal(0u, CardPack.GetCurrentSkillPoint());
        Assert.Equal(diamonds, player.Diamond.Value);
    }
}
