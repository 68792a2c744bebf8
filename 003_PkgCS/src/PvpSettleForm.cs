/*
 * Shows the end-of-match PVP result. showResult takes the outcome and the score change and
 * displays the new total. It plays a rise or fall sound and writes a tier message when the new
 * total maps to a different reward tier. It then commits the change to PvpManager.pvpScore and
 * marks the fight as ended. The form keeps a static Instance, set in Awake and cleared in
 * OnDestroy, and its back button switches to PvpPrepareForm.
 */
using UnityEngine;
using GameRes.Common;
using Assets.Scripts.Common;
using Assets.Scripts.Info;

public class PvpSettleForm : Form
{
    private static PvpSettleForm mInstance;
    public static PvpSettleForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    public UILabel lbl_label = null;

    public GameObject backBtn = null;

    public UILabel lbl_score = null;

    
    public GameObject obj_fail = null;
    public GameObject obj_success = null;
    public GameObject obj_drawItem = null;
    public GameObject obj_failItem = null;
    public void showResult(FightResult rslt, int score)
    {
        lbl_score.text = (ResDataSingleton<PvpManager>.Instance().pvpScore + score).ToString();

        // oldData is looked up from the score before the += further down; moving that update
        // earlier would make both lookups use the new total and hide every tier change.
        RESINFO.ResPvPScoreRewards oldData = ResDataSingleton<PvpManager>.Instance().
            GetPvpScoreDataByScore(ResDataSingleton<PvpManager>.Instance().pvpScore);

        RESINFO.ResPvPScoreRewards newData = ResDataSingleton<PvpManager>.Instance().
            GetPvpScoreDataByScore(ResDataSingleton<PvpManager>.Instance().pvpScore + score);

        // A score change of zero takes the else branch and plays the fall sound.
        if (score > 0)
        {
            SoundManager.Instance().PlayAudioEffect("battle_pvp_garde_up");
        }
        else
        {
            SoundManager.Instance().PlayAudioEffect("battle_pvp_garde_down");
        }

        //如果升级或降级了添加文字提示
        if (newData.wID != oldData.wID)
        {
            // The direction of the message comes from the sign of score, not from comparing the
            // two tiers.
            if (score > 0)
            {
                lbl_label.text = string.Format("恭喜你晋升为{0}档段位！", StringUtility.UTF8BytesToString(newData.szName));
            }
            else
            {
                lbl_label.text = string.Format("很遗憾你降为{0}档段位！", StringUtility.UTF8BytesToString(newData.szName));
            }
            
        }
        else
        {
            lbl_label.text = "";
        }


        ResDataSingleton<PvpManager>.Instance().pvpScore += score;


		// Puts game time back to normal speed, whatever value the fight left it at.
		Time.timeScale = 1;

		

        SingletonObj<LevelMgr>.Get().FightEnd = true;

        if (FightResult.Result_Success == rslt)
        {
            NGUITools.SetActive(obj_success, true);
            NGUITools.SetActive(obj_fail, false);

		} else {
            
            NGUITools.SetActive(obj_success, false);
            NGUITools.SetActive(obj_fail, true);

            // Only the failure path toggles the fail and draw items; a success leaves them as they
            // were.
            obj_failItem.SetActive(true);
            obj_drawItem.SetActive(false);
        }
    }

    void Awake() {
        mInstance = this;


        UIEventListener.Get(backBtn).onClick = CloseFun;
    }

    void CloseFun(GameObject btn)
    {
        FormManager.Instance().SwitchForm("PvpPrepareForm");
    }


	void OnDestroy() {
		mInstance = null;
	}

	protected override void OnOpen()
	{
		base.OnOpen ();

	}

    // Use this for initialization
    void Start()
    {

    }
}
