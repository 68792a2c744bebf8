/*
 * Shows the versus intro before a PvP fight. OnOpen delays game events by four seconds' worth of
 * frames, shows the effect, fills both names from the match info's openid bytes and plays the PK
 * sound. SetParticleSystemStatus hides the effect and starts countDown, which shows the count
 * sprite after one second.
 */
using Assets.Scripts.Common;
using UnityEngine;
using System.Collections;

public class PvpVsFightForm : Form
{
    public UILabel lbl_myName = null;

    public UILabel lbl_RivalName = null;

    public UISprite spr_myHead = null;

    public UISprite spr_RivalHead = null;

    public GameObject obj_effect = null;

    public UISprite spr_Count = null;

    private float delayTime;

    private void Awake()
    {
    }

    private void OnDestroy()
    {
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // Game events wait about four seconds, converted to frames, while the intro plays.
        SingletonObj<LevelMgr>.Get().gameEventDelayFrame = Const.secondToFrame(4.0f);

        NGUITools.SetActive(obj_effect, true);

        delayTime = 0;

        if (Assets.Scripts.Info.CurrentLevelInfo.PvpMatchInfoMe != null)
            lbl_myName.text = StringUtility.UTF8BytesToString(Assets.Scripts.Info.CurrentLevelInfo.PvpMatchInfoMe.szOpenid);

        if (Assets.Scripts.Info.CurrentLevelInfo.PvpMatchInfoOther != null)
            lbl_RivalName.text = StringUtility.UTF8BytesToString(Assets.Scripts.Info.CurrentLevelInfo.PvpMatchInfoOther.szOpenid);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_pvp_pk");
    }

    public void SetParticleSystemStatus()
    {
        NGUITools.SetActive(obj_effect, false);
        StartCoroutine(countDown());
    }

    private IEnumerator countDown()
    {
        yield return new WaitForSeconds(1f);

        NGUITools.SetActive(spr_Count.gameObject, true);

        yield return new WaitForSeconds(4f);

        // After 4 more seconds the form pops itself, but only while it is still the topmost form.
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByName("PvpVsFightForm"))
            MonoSingleton<FormManager>.Instance().PopForm();
    }
}
