/*
 * Shows the outcome of a gang dungeon fight: damage dealt, progress gained, total progress and
 * coin, plus a reward panel that animates dropped items in. SetContent reads the HP and damage
 * values stored in CurrentLevelInfo and, when there are drops, starts the ShowRewards coroutine.
 * _showRewardFinish blocks closing the reward panel until every item has landed, and Confirm loads
 * the main city scene and reopens the gang screens.
 */
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using PkgCS;
using UnityEngine;

public class GangDungeonResultForm : Form
{
    public GameObject btn_confirm;
    public GameObject btn_share;

    public UILabel lbl_damage;

    public GameObject go_clean;
    public UILabel lbl_progressIncrease;
    public UISlider sl_progress;
    public UILabel lbl_progressCurrent;
    public UILabel lbl_LastHitCoin;

    public GameObject go_reward;
    public GameObject go_rewardBg;

    /// <summary>
    /// False while rewards animate; OnClickRewardBg ignores taps until ShowRewards sets it to true.
    /// </summary>
    bool _showRewardFinish;

    public static GangDungeonResultForm Instance { get; private set; }
    static Action<bool> delWinCallback;

    void Awake()
    {
        Instance = this;

        UIEventListener.Get(btn_confirm).onClick = OnClickConfirm;
        UIEventListener.Get(go_rewardBg).onClick = OnClickRewardBg;
        UIEventListener.Get(btn_share).onClick = OnClickShare;

        // The share button starts disabled.
        Util.ButtonEnable(btn_share, false);
    }

    public UILabel lbl_money;

    void OnDestroy()
    {
        Instance = null;
    }

    public void SetContent(bool isCleanLevel, CSDTDungeonDropInfo dropInfo)
    {
        go_reward.SetActive(false);

        // Damage as a share of full HP, truncated: 250 damage on 1000 HP shows +25%.
        lbl_progressIncrease.text = "+" + (int)((float)(CurrentLevelInfo.GangDungeonDamage * 100) / (float)CurrentLevelInfo.GangDungeonMonsterTotalHp) + "%";
        // The bar and the current label show the share already removed: 400 remaining of 1000
        // gives 0.6 and 60%.
        sl_progress.value = (float)(CurrentLevelInfo.GangDungeonMonsterTotalHp - CurrentLevelInfo.GangDungeonMonsterRemainHp) / (float)CurrentLevelInfo.GangDungeonMonsterTotalHp;
        lbl_damage.text = CurrentLevelInfo.GangDungeonDamage.ToString();
        lbl_progressCurrent.text = (100 - (int)((float)(CurrentLevelInfo.GangDungeonMonsterRemainHp * 100) / (float)CurrentLevelInfo.GangDungeonMonsterTotalHp)) + "%";

        // Coin is one tenth of damage using integer division, so 255 damage shows 25.
        lbl_money.text = (CurrentLevelInfo.GangDungeonDamage / 10).ToString();

        NGUITools.SetActive(go_clean, isCleanLevel);
        // The last-hit coin is set only when the level was cleared and a drop config exists;
        // otherwise the label keeps its old text.
        if (isCleanLevel)
        {
            var dropConfig = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonDropConfigByDungeonId(CurrentLevelInfo.CurrentLevel);
            if (dropConfig != null)
                lbl_LastHitCoin.text = dropConfig.LastHitGetMoney.ToString();
        }

        // With no drops the coroutine isn't started and the reward panel stays hidden.
        if (dropInfo.bCnt > 0)
        {
            StartCoroutine(ShowRewards(dropInfo));
        }
    }

    System.Collections.IEnumerator ShowRewards(CSDTDungeonDropInfo dropInfo)
    {
        yield return new WaitForSeconds(3);
        _showRewardFinish = false;
        go_reward.SetActive(true);

        yield return new WaitForSeconds(.2f);

        var itemCnt = dropInfo.bCnt;

        // Items are 110 wide with 40-unit gaps, centred in 640 units and offset by -255: three
        // items give a width of 410 and minX -140, so they land at -140, 10 and 160.
        int totalWidth = itemCnt * 110 + (itemCnt - 1) * 40;
        int minX = -255 + (640 - totalWidth) / 2;

        float _delay= 0.3f;

        for (int i = 0; i < dropInfo.bCnt; i++)
        {
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_item");

            var item = dropInfo.astDropItems[i];
            // Each icon starts small at (0, 110, 0), then moves, spins and grows to full size over
            // _delay seconds; the loop waits that long before the next item.
            var icon = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(go_reward, new Vector3(0, 110, 0), 0.1f, true, true, true);
            icon.SetInfo((ITEM_TYPE)item.bItemType, item.dwItemID, (uint)item.iItemCnt);

            UITweener tweener;


            tweener = TweenPosition.Begin(icon.gameObject, _delay, new Vector3(minX + i * 150, 0, 0));
            tweener.ResetToBeginning();
            tweener.enabled = true;

            tweener = TweenRotation.Begin(icon.gameObject, _delay, Quaternion.Euler(new Vector3(0, 0, 359.9f)));
            tweener.ResetToBeginning();
            tweener.enabled = true;

            tweener = TweenScale.Begin(icon.gameObject, _delay, Vector3.one);
            tweener.ResetToBeginning();
            tweener.enabled = true;

            yield return new WaitForSeconds(_delay);
        }

        _showRewardFinish = true;
    }

    void OnClickConfirm(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // Leaves only when the loaded scene isn't cjtest; after loading, the main and gang forms
        // are pushed and the dungeon list is requested again.
        if (Application.loadedLevelName != "cjtest")
        {
            CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
            SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", delegate(bool ret)
            {
                MonoSingleton<FormManager>.Instance().PushForm("MainForm", true);
                MonoSingleton<FormManager>.Instance().PushForm("GangMainForm", true);

                GangInfo.RequestGetGangDungeonList();
            }, false, "LoadingForm");
        }
    }

    void OnClickRewardBg(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        // Taps are ignored until the last item has arrived.
        if (!_showRewardFinish) return;

        go_reward.SetActive(false);
    }

    void OnClickShare(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

}
