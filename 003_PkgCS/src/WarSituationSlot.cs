/*
 * Holds the data model for one attack entry and the left-hand row that shows it. WarSituationData
 * carries the header fields plus cached detail: DetatilData for player troops and
 * MonsterDetailData for monster troops, chosen by TroopState. On each data reset WarSituationSlot
 * fills name, level, icon and totals, then SetTimeHandle starts a once-per-second countdown to
 * GatherEndTime, or to WalkEndTime once the gather time has passed. When a countdown ends it calls
 * SetTimeHandle again, so a row moves from the gather countdown to the walk countdown by itself.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using UnityEngine;

public class WarSituationData : UIItemData
{
    public ulong SqId;
    public string PlayerName;
    public ushort Level;
    public byte VipLevel;
    public string GangShortName;
    /// <summary>
    /// Sum of team army counts; WarSituationForm.RefreshSelectData overwrites it after loading
    /// detail.
    /// </summary>
    public uint ArmyNum;
    public int TeamNum;
    /// <summary>
    /// Server time in seconds, compared with HeartBeat.Instance.CurrentServerSec; while it lies in
    /// the future the row counts down to it, and any non-zero value makes the form re-request
    /// detail on each selection.
    /// </summary>
    public uint GatherEndTime;

    public uint WalkEndTime;

    public byte TroopState;

    public WarSituationDetatilData DetatilData;

    public WarSituationMonsterData MonsterDetailData;
}


public class WarSituationDetatilData
{
    public List<WarSituationTeamData> TeamDatas;

    /// <summary>
    /// TeamDatas starts as an empty list, so a new instance can be iterated before any team is
    /// added.
    /// </summary>
    public WarSituationDetatilData()
    {
        TeamDatas = new List<WarSituationTeamData>();
    }
}

public class WarSituationMonsterData
{
    public List<WarSituationMonsterTeamData> TeamDatas;
}

public class WarSituationSlot : UIItemSlot
{

    #region 变量部分

    private UISprite _sprVip;

    private UIGrid _gridVip;

    private UISprite _sprVip2;

    private UISprite _sprVip1;

    private UISprite _sprIcon;

    private UISprite _sprSelect;

    private UILabel _lblArmyNum;

    private UILabel _lblTroopNum;

    private UILabel _lblTime;

    private UILabel _lblArrive;

    private UILabel _lblName;

    private UILabel _lblLevel;

    private UISprite _sprBg;


    public UISprite sprVip
    {
        get { return _sprVip; }
    }

    public UIGrid gridVip
    {
        get { return _gridVip; }
    }

    public UISprite sprVip2
    {
        get { return _sprVip2; }
    }

    public UISprite sprVip1
    {
        get { return _sprVip1; }
    }

    public UISprite sprIcon
    {
        get { return _sprIcon; }
    }

    public UISprite sprSelect
    {
        get { return _sprSelect; }
    }

    public UILabel lblArmyNum
    {
        get { return _lblArmyNum; }
    }

    public UILabel lblTroopNum
    {
        get { return _lblTroopNum; }
    }

    public UILabel lblTime
    {
        get { return _lblTime; }
    }

    public UILabel lblArrive
    {
        get { return _lblArrive; }
    }

    public UILabel lblName
    {
        get { return _lblName; }
    }

    public UILabel lblLevel
    {
        get { return _lblLevel; }
    }

    public UISprite sprBg
    {
        get { return _sprBg; }
    }

    #endregion

    #region 方法

    private void DoRegisterItem()
    {
        _sprVip = Util.Get<UISprite>(gameObject, "head/out_sprVip");

        _gridVip = Util.Get<UIGrid>(gameObject, "head/out_sprVip/out_gridVip");

        _sprVip2 = Util.Get<UISprite>(gameObject, "head/out_sprVip/out_gridVip/out_sprVip2");

        _sprVip1 = Util.Get<UISprite>(gameObject, "head/out_sprVip/out_gridVip/out_sprVip1");

        _sprIcon = Util.Get<UISprite>(gameObject, "head/out_sprIcon");

        _sprSelect = Util.Get<UISprite>(gameObject, "out_sprSelect");

        _lblArmyNum = Util.Get<UILabel>(gameObject, "out_lblArmyNum");

        _lblTroopNum = Util.Get<UILabel>(gameObject, "out_lblTroopNum");

        _lblTime = Util.Get<UILabel>(gameObject, "out_lblTime");

        _lblArrive = Util.Get<UILabel>(gameObject, "out_lblArrive");

        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");

        _lblLevel = Util.Get<UILabel>(gameObject, "out_lblLevel");

        _sprBg = Util.Get<UISprite>(gameObject, "out_sprBg");
    }

    void Awake()
    {
        DoRegisterItem();

        mSelectSprite = sprSelect;
    }

    #endregion

    #region UITableSlot

    private WarSituationData _itemData;

    private string _timeTitle;

    /// <summary>
    /// 监听数据刷新事件
    /// </summary>
    protected override void OnReset()
    {
        base.OnReset();

        _itemData = this.GetItemData<WarSituationData>();

        if (_itemData == null)
            return;

        lblName.text = _itemData.GangShortName + _itemData.PlayerName;

        lblLevel.text = "LV  " + _itemData.Level; 

        RefreshDetectVip(0);

        // Monster troops show the level-based head from ActivityDataManager; every other state
        // shares one fixed sprite.
        if (_itemData.TroopState == (byte)PkgCS.TROOP_STATE.TROOP_STATE_MONSTER)
        {
            sprIcon.spriteName =
                ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(_itemData.Level).DarkKnightHead;
        }
        else
        {
            sprIcon.spriteName = "fever_102";
        }

        lblArmyNum.text = StringUtility.GetCoinString(_itemData.ArmyNum);

        lblTroopNum.text = _itemData.TeamNum.ToString();

        SetTimeHandle();
    }

    private void SetTimeHandle()
    {
        // Any running countdown is stopped first so a reused row never runs two; the string form
        // matters because StopCoroutine(string) only stops coroutines started by name.
        StopCoroutine("CountDown");

        // Example: with gather end 100, walk end 160 and server time 90, the gather countdown
        // runs; at 100 it ends, SetTimeHandle picks the walk countdown; after 160 neither branch
        // matches and no countdown restarts.
        if (_itemData.GatherEndTime > HeartBeat.Instance.CurrentServerSec)
        {
            _timeTitle = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("集结时间");

            StartCoroutine("CountDown", _itemData.GatherEndTime);
        }
        else if (_itemData.WalkEndTime > HeartBeat.Instance.CurrentServerSec)
        {
            _timeTitle = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军时间");

            StartCoroutine("CountDown", _itemData.WalkEndTime);
        }
    }

    /// <summary>
    /// Shows lblTime and hides lblArrive for the whole countdown; the text is rewritten each second
    /// with the title and the remaining seconds formatted by Util.GetTime.
    /// </summary>
    private IEnumerator CountDown(uint EndTime)
    {
        lblTime.gameObject.SetActive(true);

        lblArrive.gameObject.SetActive(false);

        while (HeartBeat.Instance.CurrentServerSec < EndTime)
        {
            // The loop condition keeps EndTime above the current time here, so the unsigned
            // subtraction cannot wrap.
            lblTime.text = _timeTitle + "\n" + Util.GetTime((int)(EndTime - HeartBeat.Instance.CurrentServerSec));

            yield return new WaitForSeconds(1);
        }

        // Once time is up the label is pinned to zero before the next phase is checked.
        lblTime.text = _timeTitle + "\n00:00:00";

        SetTimeHandle();
    }

    /// <summary>
    /// 刷新vip
    /// </summary>
    /// <param name="vip"></param>
    private void RefreshDetectVip(int vip)
    {
        if (vip <= 0)
        {
            sprVip.gameObject.SetActive(false);
        }
        else
        {
            sprVip.gameObject.SetActive(true);
            // Example: vip 12 sets sprVip1 to the prefix plus 1 and sprVip2 to the prefix plus 2;
            // vip 7 uses sprVip1 alone with the prefix plus 7.
            if (vip > 9)
            {
                sprVip1.spriteName = "interface_134_" + (vip/10);
                sprVip2.gameObject.SetActive(true);
                sprVip2.spriteName = "interface_134_" + (vip%10);
            }
            else
            {
                sprVip2.gameObject.SetActive(false);
                sprVip1.spriteName = "interface_134_" + vip;
            }

            // The number of digits changes the grid's contents, so it is asked to reposition.
            gridVip.repositionNow = true;
        }
    }

    #endregion
}
