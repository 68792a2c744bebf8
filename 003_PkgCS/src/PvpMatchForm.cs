/*
 * Drives the PvP matchmaking screen as two timed phases advanced in Update. showMatchDetail takes
 * the server's match notice, records whether it failed, shows the unknown-opponent placeholder and
 * starts the search phase. When searchDelayTime reaches searchTime, a success reveals the opponent
 * and starts the start countdown. A failure instead pops a message box whose confirm callback pops
 * this form. When the start countdown reaches startCountDown, the current level and battle tower
 * list are set and the 3D level is entered.
 */
using System.Collections.Generic;

using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;

using PkgCS;

using UnityEngine;

public class PvpMatchForm : Form
{
    /// <summary>
    /// 单例
    /// </summary>
    private static PvpMatchForm mInstance;
    public static PvpMatchForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    public PvpMatchPlayerInfo myInfo = null;

    public PvpMatchPlayerInfo otherInfo = null;

    public GameObject obj_unkown = null;

    /// <summary>
    /// Length in seconds of the search phase that runs after a notice, however fast the notice
    /// arrived.
    /// </summary>
    readonly float searchTime = 5f;

    bool isStartSearch = false;

    readonly float startCountDown = 3f;

    bool isStartCountDown = false;

    public GameObject obj_animation = null;

    /// <summary>
    /// showMatchDetail resets this to 0, so a full searchTime passes after each notice.
    /// </summary>
    private float searchDelayTime = 2f;

    private float startDelayTime = 0f;

    private bool isFaild = false;

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        NGUITools.SetActive(this.obj_animation, false);
    }

    // Use this for initialization
    void Start()
    {

    }

    private PkgCS.CSRTPvpMatchNtf _msg;



    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
        // The flag is cleared when the threshold is reached, so the success or failure outcome
        // runs once per notice.
        if(this.isStartSearch && this.searchDelayTime < this.searchTime)
        {
            this.searchDelayTime += Time.deltaTime;
            if(this.searchDelayTime >= searchTime)
            {
                this.isStartSearch = false;
                this.searchDelayTime = 0f;
                if(!this.isFaild)
                {
                    SoundManager.Instance().PlayAudioEffect("battle_pvp_pair_success");
                    this.isStartCountDown = true;
                    this.startDelayTime = 0f;
                    this.obj_unkown.SetActive(false);
                    this.otherInfo.gameObject.SetActive(true);
                    NGUITools.SetActive(this.obj_animation, true);
                }else
                {
                    SoundManager.Instance().PlayAudioEffect("battle_pvp_pair_fail");
                    // The box's callback matchError closes this form once the player confirms.
                    MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("匹配信息"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("很遗憾，本次没有帮您匹配到实力相近的对手。"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), matchError, true);
                }
            }
        }

        // This phase is entered only from the success branch above. It waits startCountDown
        // seconds before loading the battle.
        if (this.isStartCountDown && this.startDelayTime < this.startCountDown)
        {
            this.startDelayTime += Time.deltaTime;

            if (this.startDelayTime >= this.startCountDown)
            {
                this.isStartCountDown = false;
                this.startDelayTime = 0f;
                ResLevelCryptoConfig levelData = null;
                // If the config has no entry keyed 6001, nothing is set or entered and the form
                // just stays open.
                if(ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(6001, out levelData))
                {
                    CurrentLevelInfo.SetCurrentLevel(levelData.wLevel, null);
                    // The battle tower list is replaced with five fixed ids, not with the matched
                    // cards.
                    CurrentLevelInfo.TowersForBattle = new List<uint>();
                    CurrentLevelInfo.TowersForBattle.Add(100);
                    CurrentLevelInfo.TowersForBattle.Add(101);
                    CurrentLevelInfo.TowersForBattle.Add(102);
                    CurrentLevelInfo.TowersForBattle.Add(103);
                    CurrentLevelInfo.TowersForBattle.Add(105);
                    MonoSingleton<GamePlayState>.Instance().Enter3DLevel(false, "LoadingForm");
                }
            }
            return;
        }
    }

    private void matchError(MessageBox box)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    public void showMatchDetail(CSRTPvpMatchNtf msg)
    {
        this._msg = msg;
        // Any result other than NTF_RESULT_OK counts as a failed match.
        isFaild = msg.nResult != (int)PkgCS.Match_Ntf_Result.NTF_RESULT_OK;
        obj_unkown.SetActive(true);
        otherInfo.gameObject.SetActive(false);
        this.isStartSearch = true;
        this.searchDelayTime = 0f;
        // On success, astPlayer[0] is shown as this player and astPlayer[1] as the opponent, so
        // the array needs at least two entries.
        if(!isFaild)
        {
            myInfo.showMatchDetail(msg.astPlayer[0]);
            otherInfo.showMatchDetail(msg.astPlayer[1]);
        }
    }
}
