/*
 * Shows one opponent in the Dota PVP list and starts a challenge against them. SetPlayerData keeps
 * the ranking node and hero lineup, then fills the labels from them. A click on the fight button
 * calls EndTutorial and plays a sound. It then checks the login, the remaining challenge count and
 * the cooldown, and pushes PvpChooseForm, prompts to buy challenges or clears the cooldown as
 * needed. Once those checks pass, rank type 2 uses robit cards built locally, and rank type 1 asks
 * the server for the opponent's real cards. Both paths end in SetInfoAndOpen, which writes the
 * defending team into PvpDotaDataMgr and opens PvpChooseForm.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;
using LuaFramework;
using RESINFO;

public class PvpDotaPlayerEx : MonoBehaviour
{
    public UISprite spr_head = null;
    public UISprite spr_map = null;
    public UILabel lbl_name = null;
    public UILabel lbl_rank = null;
    public UILabel lbl_score = null;
    public UILabel lbl_level = null;
    public GameObject btn_fight = null;
    private DotaPVPRankingNode playerData = null;
    private DotaPVPHero pvpHero = null;
    /// <summary>
    /// Built by SetPlayerData only for rank type 2. It holds one entry per tower of the opponent's
    /// map, with null where no hero stands on that tower.
    /// </summary>
    private List<CardItem> _robitCardItems = null;

    private void Awake()
    {
        // Assigning with = replaces any handler already set on the button.
        UIEventListener.Get(btn_fight).onClick = OnClickFight;
    }

    private void OnClickFight(GameObject button)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        RequestPlayerDetailData();
    }

    private void RequestPlayerDetailData()
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            // 如果是账号未登陆，请显示登陆界面
            MonoSingleton<FormManager>.Instance().PushForm("PvpChooseForm", true);
        }
        else
        {
            // 请求到对方详细信息

            int challengeTime = ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeTimes; // 当前挑战次数
            int maxFreeTimes = ResDataSingleton<PvpDotaDataMgr>.Instance().GetPvpDotaFreeCombatTimes(); // 总次数

            // Remaining free attempts are total minus used. For example, 5 total with 5 used gives
            // 0, so the buy prompt opens instead of a fight. Counts are checked before the
            // cooldown, so a player with no attempts left is never sent to ClearCD.
            if (maxFreeTimes - challengeTime <= 0)
            {
                PvpDotaForm.Instance.BuyChallengeCnt();
            }
            else if (ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengeCD > HeartBeat.Instance.CurrentServerSec)
            {
                // 剩余冷却时间需要清冷却
                PvpDotaForm.Instance.ClearCD();
            }
            else
            {
                // Reached only after the count and cooldown checks pass. Without an earlier
                // SetPlayerData call there is no opponent, so the click ends here.
                if (pvpHero == null || playerData == null)
                {
                    return;
                }
                // Type 2 fights the locally built robit cards and type 1 fetches the player's
                // cards from the server. Any other value does nothing.
                if (playerData.bRankType == 2)
                {
                    OnFightToRobit();
                }
                else if (playerData.bRankType == 1)
                {
                    OnFightToPlayer();
                }
            }
        }
    }
    void OnFightToRobit()
    {
        // Reuses the list cached by SetPlayerData instead of building it again.
        SetInfoAndOpen(_robitCardItems);
    }

    /// <summary>
    /// Builds one slot per tower. For tower i it takes the first hero whose bPagodaIndex equals
    /// i+1, because pagoda indexes are 1-based. The card uses that hero's ID and the robit
    /// template's level, star and quality, with i passed as the first argument. For example, 3
    /// towers with heroes on pagodas 1 and 3 give [card, null, card].
    /// </summary>
    List<CardItem> GeneraRobitCardItems()
    {
        ResDotaPvPMapConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(playerData.wUsedMapIDDefine);

        List<CardItem> robitCardItems = new List<CardItem>();
        for (int i = 0; i < config.bTowerCount; i++)
        {
            for (int j = 0; j < pvpHero.bHeroNumDefine; j++)
            {
                HeroEasyData heroData = pvpHero.astHeroDataDefine[j];
                if (i + 1 == heroData.bPagodaIndex)
                {
                    ResRobitHeroTemp robitTempResInfo = ResDataSingleton<PvpDotaDataMgr>.Instance().GetRobitHeroTempById(pvpHero.dwRobitHeroTempID);
                    CardItem robitCardItem = CardCreator.BuildCardData((ulong)i, heroData.dwID, robitTempResInfo.bHeroLevel, robitTempResInfo.bHeroStar, robitTempResInfo.bHeroQuaily);

                    robitCardItems.Add(robitCardItem);
                    break;
                }
            }

            // The count exceeds i only if a card was added on this pass. Otherwise a null
            // placeholder keeps list index i matched to tower i.
            if (robitCardItems.Count <= i)
                robitCardItems.Add(null);
        }
        return robitCardItems;
    }


    /// <summary>
    /// 挑战玩家
    /// </summary>
    void OnFightToPlayer()
    {
        // Sends the opponent's open id and their hero IDs in lineup order. A failed result, a null
        // response or an unknown map ID ends silently, with no form opened.
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CSDotaPVPIDGetFullDataReq);

        msg.stBody.stDotaPVPGetPlayerDataReq.szOpenid = playerData.szOpenid;
        msg.stBody.stDotaPVPGetPlayerDataReq.bHeroCnt = this.pvpHero.bHeroNumDefine;
        for (int i = 0; i < this.pvpHero.bHeroNumDefine; i++)
        {
            msg.stBody.stDotaPVPGetPlayerDataReq.HeroID[i] = this.pvpHero.astHeroDataDefine[i].dwID;
        }
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (result, rspMsg) =>
        {
            if (result == CSMsgResult.Success && rspMsg != null)
            {
                // 防守阵容已查到
                ResDotaPvPMapConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(playerData.wUsedMapIDDefine);
                if (config != null)
                {
                    GetPlayerDataRes player = rspMsg.stBody.stDotaPVPGetPlayerDataRes;

                    ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend = new PvpDotaTeamInfo();

                    List<CardItem> robitCardItems = new List<CardItem>();
                    // Uses the same per-tower layout as GeneraRobitCardItems. Each card takes its
                    // stBaseInfo from the response entry whose wID matches the hero's dwID. With
                    // no match, the card keeps default base info instead of being null.
                    for (int i = 0; i < config.bTowerCount; i++)
                    {
                        for (int j = 0; j < pvpHero.bHeroNumDefine; j++)
                        {
                            HeroEasyData heroData = pvpHero.astHeroDataDefine[j];
                            if (i + 1 == heroData.bPagodaIndex)
                            {
                                CardItem robitCardItem = new CardItem();
                                for (int k = 0; k < player.bHeroNum; k++)
                                {
                                    if (player.astCardBaseInfo[k].wID == heroData.dwID)
                                    {
                                        robitCardItem.stBaseInfo = player.astCardBaseInfo[k];
                                        break;
                                    }
                                }

                                robitCardItems.Add(robitCardItem);
                                break;
                            }
                        }

                        if (robitCardItems.Count <= i)
                            robitCardItems.Add(null);
                    }

                    SetInfoAndOpen(robitCardItems);
                }
            }
        }, false);
    }

    /// <summary>
    /// Replaces the defend info with a fresh object, so nothing from an earlier opponent carries
    /// over. Name and level come from the labels as shown. The level label must hold a plain
    /// number, as SetPlayerData writes it, or Convert.ToUInt32 throws.
    /// </summary>
    void SetInfoAndOpen(List<CardItem> cards)
    {
        ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend = new PvpDotaTeamInfo();
        ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.mapIndex = playerData.wUsedMapIDDefine;
        ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.cardsInfo = cards;
        ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.openId = playerData.szOpenid;
        ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.name = lbl_name.text;
        ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.level = System.Convert.ToUInt32(lbl_level.text);
        MonoSingleton<FormManager>.Instance().PushForm("PvpChooseForm", true);
        ResDataSingleton<PvpDotaDataMgr>.Instance().ChallengePlayerInfo = playerData;
    }

    /// <summary>
    /// Must run before the fight button is used, since the click path reads both stored values. The
    /// ranker name falls back to the open id when it decodes to empty, and either one goes through
    /// the language lookup.
    /// </summary>
    public void SetPlayerData(DotaPVPRankingNode data, DotaPVPHero heroData)
    {
        playerData = data;
        pvpHero = heroData;

        string name = StringUtility.UTF8BytesToString(data.szRankerName);

        if (!string.IsNullOrEmpty(name))
            lbl_name.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(data.szRankerName));
        else
            lbl_name.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(data.szOpenid));

        lbl_score.text = data.dwCombatBum.ToString();
        lbl_rank.text = data.dwRanking.ToString();
        lbl_level.text = data.bLevel.ToString();
        // For robots the shown score is the sum of tower fighting power, not the server value. It
        // is rewritten after each card, and towers without a card are skipped.
        if (playerData.bRankType == 2)
        {
            _robitCardItems = GeneraRobitCardItems();
            uint score = 0;
            foreach (var cardItem in _robitCardItems)
            {
                TowerCard card = CardCreator.CreateCard(cardItem) as TowerCard;
                // A null placeholder, or a card that is not a TowerCard, adds nothing to the sum.
                if (card == null)
                    continue;
                score += (uint)(card.GetTowerFighting());
                lbl_score.text = score.ToString();
            }
        }
        // With no config for the map ID, the map sprite keeps its previous name.
        ResDotaPvPMapConfig mapConfig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(playerData.wUsedMapIDDefine);
        if (mapConfig != null)
            spr_map.spriteName = StringUtility.UTF8BytesToString(mapConfig.szIconName);
    }

}
