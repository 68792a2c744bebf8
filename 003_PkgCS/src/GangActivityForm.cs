/*
 * Gang activity screen that registers itself as the static Instance and as a back shortcut, shows
 * three countdown labels to fixed target times, and builds the reward-item preview for the dark
 * knight intro panel. OnOpen clears previously spawned preview slots, sets the three targets and
 * marks every GangActivityItemSlot dirty. Update then rewrites each label every frame from the
 * server clock in HeartBeat. Slots reach this form through Instance to open the intro panel, which
 * is why Instance is cleared in OnDestroy.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

public class GangActivityForm : Form {

    public GangActivityItemSlot[] AllGangActivityItemSlots;

    public UILabel lblBossCountdown;
    public UILabel lblDragonCountdown;
    public UILabel lblBattlefieldCountdown;

    private DateTime _bossCountdown;
    private DateTime _dragonCountdown;
    private DateTime _battlefieldCountdown;

    public GameObject panelDarkKnightIntro;
    public GameObject btnCloseDarkKnightIntro;
    private UIEquipmentSlot itemGrid;
    /// <summary>
    /// Preview items are keyed by their index as a string, and an index already present is not
    /// added again.
    /// </summary>
    private Dictionary<String, ItemCell> itemList = new Dictionary<String, ItemCell>();
    public GameObject objItem;

    /// <summary>
    /// Set in Awake and nulled in OnDestroy, so callers must null-check it while the form is not
    /// alive.
    /// </summary>
    private static GangActivityForm _instance;
    public static GangActivityForm Instance 
    {
        get
        {
            return _instance;
        }
        private set
        {
            _instance = value;
        }
    }

    private void Awake()
    {
        Instance = this;
        // Registers OnClickGoBack with FormManager as this form's back shortcut, which pops the
        // form.
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnClickGoBack);

        UIEventListener.Get(btnCloseDarkKnightIntro).onClick = OnClickCloseDarkKnightIntro;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Unity defers Object.Destroy to the end of the frame, so childCount and GetChild(i) stay
        // stable while this loop runs.
        for (int i = 0; i < objItem.transform.childCount; i++)
        {
            UnityEngine.Object.Destroy(objItem.transform.GetChild(i).gameObject);
        }
        _bossCountdown = new DateTime(2016, 11, 19);
        _dragonCountdown = new DateTime(2016, 12, 24);
        _battlefieldCountdown = new DateTime(2017, 1, 28);

        foreach (GangActivityItemSlot slot in AllGangActivityItemSlots)
        {
            slot.Dirty(true);
        }
    }

    public void ShowDarkKnightIntro()
    {
        NGUITools.SetActive(panelDarkKnightIntro, true);
        // Only the first dark knight config entry is used, and its ItemList holds item ids as
        // decimal strings.
        Assets.Scripts.Info.Activity.DarkKnightGlobalInfo darkknight = ResDataSingleton<ActivityDataManager>.Instance().DarkKnightGlobalInfos[0];

        UIEquipmentSlot slot;

        ItemCell item = null;
        ushort itemid = 0;
        for (int i = 0; i < darkknight.ItemList.Length; i++)
        {
            // An empty entry ends the whole method, so no entry after it gets a slot.
            if (string.IsNullOrEmpty(darkknight.ItemList[i]))
                return;
            // Convert.ToUInt16 throws on text that is not a number or that lies outside 0 to
            // 65535.
            itemid = Convert.ToUInt16(darkknight.ItemList[i]);
            item = new ItemCell(itemid, 1, 0);
            if (item != null)
            {
                // Slots are laid out in one row 95 units apart at scale 0.85, so index 0 sits at x
                // 15 and index 2 at x 205.
                slot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(objItem, new Vector3(15 + i * 95, -80, 0), 0.85f);
                slot.gameObject.name = i.ToString();
                slot.SetInfo(item);
                if (!itemList.ContainsKey(i.ToString()))
                    itemList.Add(i.ToString(), item);
            }
        }
    }

    protected override void Update()
    {
        // Each target is turned into seconds since the Unix epoch and compared with the server
        // second count. Once the target is reached the label is no longer written and keeps its
        // last text.
        TimeSpan timeSpan = _bossCountdown - new DateTime(1970, 1, 1);
        uint bossCountdown = (uint)timeSpan.TotalSeconds;
        if (bossCountdown > HeartBeat.Instance.CurrentServerSec)
        {
            ulong difference = bossCountdown - HeartBeat.Instance.CurrentServerSec;
            // For example, 90061 seconds left gives 1 day 1:01:01, shown as "1d 01:01:01" plus the
            // start suffix. Under a day, only hours, minutes and seconds are shown.
            TimeSpan curTime = new TimeSpan(0, 0, (int)difference);

            if (curTime.Days > 0)
            {
                lblBossCountdown.text = curTime.Days + "d " + curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
            }
            else
            {
                lblBossCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
            }
        }

        timeSpan = _dragonCountdown - new DateTime(1970, 1, 1);
        uint dragonCountdown = (uint)timeSpan.TotalSeconds;
        if (dragonCountdown > HeartBeat.Instance.CurrentServerSec)
        {
            ulong difference = dragonCountdown - HeartBeat.Instance.CurrentServerSec;
            TimeSpan curTime = new TimeSpan(0, 0, (int)difference);
            if (curTime.Days > 0)
            {
                lblDragonCountdown.text = curTime.Days + "d " + curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
            }
            else
            {
                lblDragonCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
            }
        }

        timeSpan = _battlefieldCountdown - new DateTime(1970, 1, 1);
        uint battlefieldCountdown = (uint)timeSpan.TotalSeconds;
        if (battlefieldCountdown > HeartBeat.Instance.CurrentServerSec)
        {
            ulong difference = battlefieldCountdown - HeartBeat.Instance.CurrentServerSec;
            TimeSpan curTime = new TimeSpan(0, 0, (int)difference);
            if (curTime.Days > 0)
            {
                lblBattlefieldCountdown.text = curTime.Days + "d " + curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
            }
            else
            {
                lblBattlefieldCountdown.text = curTime.Hours.ToString("00") + ":" + curTime.Minutes.ToString("00") + ":" + curTime.Seconds.ToString("00") + "后开始";
            }
        }
    }


    private void OnClickGoBack(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    private void OnClickCloseDarkKnightIntro(GameObject button)
    {
        NGUITools.SetActive(panelDarkKnightIntro, false);
    }
}
