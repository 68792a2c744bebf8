/*
 * Plays the opening sequence of a PvP tower fight. Start fills both team names from PvpDotaDataMgr
 * and hides the content, the second black overlay and two objects. It then tells the scene's
 * "_CombinMap" object to disable its effects and starts CloseForm. CloseForm runs the rest on
 * timed waits: it moves the towers and camera, reveals the map blocks, shakes the camera and
 * queues cards one every 0.3 s. It then restores the towers and camera and pops this form.
 * BlackOver swaps the first black overlay for the second and replays its fade.
 */
using UnityEngine;
using System.Collections;
using GameRes;
using Assets.Scripts.Common;

public class PvpDotaFightStart : Form
{
    public UILabel lbl_nameLeft = null;
    public UILabel lbl_nameRight = null;
    public UISprite spr_nameBg = null;
    public UISprite spr_black = null;
    public UISprite spr_black2 = null;
    public GameObject eff = null;
    public UISprite spr_head1 = null;
    public UISprite spr_head2 = null;
    public GameObject obj1 = null;
    public GameObject obj2 = null;
    public GameObject obj_content = null;
    private CombinMap combinmap = null;

    public void Start()
    {
        lbl_nameLeft.text = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoAttake.name;
        lbl_nameRight.text = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpDotaTeamInfoDefend.name;

        // The map is found by object name; if no such object exists, combinmap stays null and
        // DisableEffects is skipped.
        GameObject combinMapObj = GameObject.Find("_CombinMap");
        if (null != combinMapObj)
            combinmap = combinMapObj.GetComponent<CombinMap>();
        if (null != combinmap)
            combinmap.DisableEffects();
        obj1.SetActive(false);
        obj2.SetActive(false);
        NGUITools.SetActive(spr_black2.gameObject, false);
        obj_content.SetActive(false);


        StartCoroutine(CloseForm());
    }

    public void BlackOver()
    {
        NGUITools.SetActive(spr_black.gameObject, false);
        NGUITools.SetActive(spr_black2.gameObject, true);
        NGUITools.SetActive(spr_nameBg.gameObject, false);

        // Resetting the tween before enabling it makes the fade start from its first value each
        // time; the sprite must carry a TweenAlpha component.
        TweenAlpha tweenAlpha = spr_black2.gameObject.GetComponent<TweenAlpha>();
        tweenAlpha.ResetToBeginning();
        tweenAlpha.enabled = true;
    }

    IEnumerator CloseForm()
    {
        combinmap.OnFightStart();
        PvpDotaLevelSelf levelHandler = LevelInfoCenter.Instance().levelHandle as PvpDotaLevelSelf;
        levelHandler.MoveTower();
        levelHandler.HideStartObjs();
        yield return new WaitForSeconds(0.6f);
        obj_content.SetActive(true);

        BlackOver();
        combinmap.ResetCamera(0);
        combinmap.ChangeBlockA2DMap();
        
        // Block A is shown but shifted 2000 units on x, and block B is hidden, for the 1.5 s wait;
        // both are switched on again before StartCombinMap.
        levelHandler.dotaMgr.combinMap.m_blocka.gameObject.SetActive(true);
        levelHandler.dotaMgr.combinMap.m_blocka.localPosition = new Vector3(2000, 0, 0);
        levelHandler.dotaMgr.combinMap.m_blockb.gameObject.SetActive(false);
        yield return new WaitForSeconds(1.5f);

        levelHandler.dotaMgr.combinMap.m_blocka.gameObject.SetActive(true);
        levelHandler.dotaMgr.combinMap.m_blockb.gameObject.SetActive(true);
        if (levelHandler != null) levelHandler.StartCombinMap();

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_pvp_map");

        yield return new WaitForSeconds(0.5f);
        
        SingletonObj<GameEventMgr>.Get().InitCamera();
        SingletonObj<GameEventMgr>.Get().ShakeCamera(0.5f, 0.8f, 100.0f);
        yield return new WaitForSeconds(0.5f);

        levelHandler.PlayCameraAnimation();
        yield return new WaitForSeconds(0.6f);

        // One batch execution per card slot, 0.3 s apart. The waits before this loop add up to 3.7
        // s, so with 5 slots the cards finish at 5.2 s and the form closes 2.5 s later.
        for (int i = 0; i < Const.MaxPvpDotaCardCnt; ++i)
        {
            // 卡牌加入队列
            FSMS_PvpDotaTowerBatchCD.Instance.Execute(levelHandler);
            yield return new WaitForSeconds(0.3f);
        }

        yield return new WaitForSeconds(2.5f);

        levelHandler.MoveBackTower();
        levelHandler.ShowStartObjs();  
        combinmap.ResetCamera(0.3f);
        PvpDotaFightForm.Instance.UstartSfxPlay();
        // Popping comes last, after the towers, start objects and camera are restored.
        MonoSingleton<FormManager>.Instance().PopForm();
    }
}
