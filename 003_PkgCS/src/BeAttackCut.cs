/*
 * Shows a hurt marker and a battle-report button when the local player is detected, attacked or
 * reached at speed, depending on the current game mode. OnEnable subscribes RefreshAtkState to
 * ArmyMgr's attack-state event and refreshes at once; OnDisable unsubscribes. Clicking the button
 * requests attack info from ArmyMgr, and "WarSituationForm" is pushed only when that request calls
 * back.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using UnityEngine;

public class BeAttackCut : Form
{
    public GameObject btnFight;
    public GameObject goHurt;
    public SetRenderQueue render;
    void Awake()
    {
        UIEventListener.Get(btnFight).onClick = OnClickFight;
    }

    void OnClickFight(GameObject btn)
    {
        // OpenWarSituationForm is passed as the callback, so the form opens only when
        // RequestBeAttackInfo invokes it, not on the click itself.
        SingleObj<ArmyMgr>.Inst.RequestBeAttackInfo(OpenWarSituationForm);
    }

    void OpenWarSituationForm()
    {
        MonoSingleton<FormManager>.Instance().PushForm("WarSituationForm", true);

    }

    void OnEnable()
    {
        SingleObj<ArmyMgr>.Inst.OnGangBeAttackStateUpdate += RefreshAtkState;
        RefreshAtkState();
    }

    void OnDisable()
    {
        SingleObj<ArmyMgr>.Inst.OnGangBeAttackStateUpdate -= RefreshAtkState;
    }

    void RefreshAtkState()
    {
        // Both objects are hidden first so each refresh starts blank; any branch below that shows
        // nothing leaves them hidden.
        goHurt.SetActive(false);
        btnFight.SetActive(false);

        //判断自己是否被侦查或被高速抵达
        if (SingleObj<ArmyMgr>.Inst.IsSelfBeDetectOrAttack())
        {
            // In the listed modes the hurt marker stays hidden even when the player is detected or
            // attacked; every other mode shows it.
            switch (CurrentLevelInfo.GameMode)
            {
                case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_SANDBOX:
                case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_GUIDE:
                case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_WAR_ACTIVITY:
                case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_SPECIAL_BOSS:
                case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_GANGDREAM:
                case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_GANGFIGHT:
                case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_CHANGE_COMPETE:
                    break;
                default:
                    goHurt.SetActive(true);
                    break;
            }
        }

        //判断自己是否被攻击
        if (!SingleObj<ArmyMgr>.Inst.IsSelfBeAttack())
            return;
        //内置部分地图不显示攻战情报按钮
        switch (CurrentLevelInfo.GameMode)
        {
            //杀阵、堡垒争霸战
            case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_KILL:
            // Kill and refuge-war modes return with the button still hidden.
            case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_REFUGE_WAR:
                break;
            case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_DISTURB:
                //天梯
            case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_LADDER:
            case (byte)PkgCS.DUPLICATE_MODE_DEF.DUPLICATE_MODE_REVENGE:
                btnFight.gameObject.SetActive(true);
                // Disturb, ladder and revenge place the button higher (y -65) than all other modes
                // (y -270).
                btnFight.transform.localPosition = new Vector3(-520, -65, 0);
                // The render queue is reset each time the button is shown.
                render.ResetRenderQueue();
                break;
            default:
                btnFight.gameObject.SetActive(true);
                render.ResetRenderQueue();
                btnFight.transform.localPosition = new Vector3(-520, -270, 0);
                break;
        }
    }
}
