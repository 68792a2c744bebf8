/*
 * Drives the harvest bubble shown over one resource building. Init stores the building, registers
 * this transform with LevelMgr at the given world position, picks the resource icon and starts
 * hidden; Init must run before the first FixedUpdate, since RefreshState reads buildInfo.Pos.
 * FixedUpdate calls RefreshState periodically, which shows the bubble once the harvest interval
 * has elapsed, toggles the acceleration effect through OreMgr as the output bonus starts or
 * expires, and deactivates the whole object when the building leaves the city's list. A click or
 * drag over the bubble sends a harvest request and replays the fly effect, and OnDestroy removes
 * the LevelMgr registration.
 */
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;

public class GetResouceTip : MonoBehaviour {

    private UISprite spr_bg = null;
    private UISprite spr_icon = null;
    private BuildInfo buildInfo = null;
    private Vector3 vPos = Vector3.zero;
    /// <summary>
    /// Mirrors whether the bubble background is active, so RefreshState only calls SetEnabel when
    /// the state actually changes.
    /// </summary>
    private bool isEnabel = false;

    /// <summary>
    /// Flipped only when OreMgr.SetAccEffectEnabel returns true, so a refused toggle is retried on
    /// the next refresh.
    /// </summary>
    public bool isAccEnable = false;
    /// <summary>
    /// Starts at 15 so the first FixedUpdate refreshes at once; after the reset to 0 a refresh
    /// happens every 16th physics step.
    /// </summary>
    private int FixedCnt = 15;

    void Awake()
    {
        // The "Info/icon" child is both the click target and the object whose active state means
        // the bubble is visible.
        spr_bg = gameObject.transform.FindChild("Info/icon").gameObject.GetComponent<UISprite>();
        spr_icon = gameObject.transform.FindChild("Info/icon/Sprite").GetComponent<UISprite>();
        UIEventListener.Get(spr_bg.gameObject).onClick = OnClick;
        // Drag-over triggers the same harvest as a click, so sweeping a drag across the bubble
        // also harvests.
        UIEventListener.Get(spr_bg.gameObject).onDragOver = OnDragOver;
    }

    public void OnClick(GameObject btn)
    {
        RequestHarvest();
        PlayEffect();
    }

    private void PlayEffect()
    {
        Transform effect = spr_bg.transform.FindChild("flyEffect");
        // The fly effect is optional; without the child nothing is played.
        if (effect == null) return; 
        UITweener[] tweens = effect.gameObject.GetComponents<UITweener>();
        foreach (UITweener tween in tweens)
        {
            // Rewinding every tween first makes each harvest replay the animation from its start.
            tween.ResetToBeginning();
            tween.enabled = true;
        }
        effect.gameObject.SetActive(true);
        // Expects a SetRenderQueue component on the bubble background.
        spr_bg.gameObject.GetComponent<SetRenderQueue>().ResetRenderQueue();
    }

    void OnDragOver(GameObject button)
    {
        RequestHarvest();
        PlayEffect();

    }

    private void RequestHarvest()
    {
        // No request is sent while the network has no login OpenID.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID)) return;
        // The callback argument is null here; the bubble otherwise picks up the new state on its
        // next periodic refresh.
        ResDataSingleton<OreMgr>.Instance().RequestHarvest(buildInfo,null);
    }

    public void HarvestCallBack(bool isSuccess)
    {
        // Refreshes right away on success instead of waiting up to 16 physics steps.
        if (isSuccess) RefreshState();
    }

    public void Init(Vector3 pos,BuildInfo info)
    {
        vPos = pos;
        this.buildInfo = info;
        SingletonObj<LevelMgr>.Get().AddUIItem(transform, pos, 20f);
        // Types not listed keep whatever sprite the icon already had.
        switch (info.Type)
        {
            case BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD:
                spr_icon.spriteName = "interface_302";
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
                spr_icon.spriteName = "interface_301";
                break;
            case BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
                spr_icon.spriteName = "interface_299";
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
                spr_icon.spriteName = "interface_560";
                break;
        }
        // Keeps the atlas aspect ratio at the icon's current width: width 40 with an 80x100 atlas
        // sprite gives scale 0.5 and height 50.
        float scale = spr_icon.width * 1f / spr_icon.GetAtlasSprite().width;
        spr_icon.height = (int)(scale * spr_icon.GetAtlasSprite().height);
        // Stays hidden until RefreshState finds the harvest ready.
        SetEnabel(false);
    }


    void FixedUpdate()
    {
        if (FixedCnt < 15) { FixedCnt++;}
        else
        {
            FixedCnt = 0;
            RefreshState();
        }
    }

    void OnDestroy()
    {
        Destory();
    }

    void Destory()
    {
        // The null check covers an item that was never registered, such as when Init was not
        // called.
        UIItemInScene gridInScene = SingletonObj<LevelMgr>.Get().FindUIItemByRoot(transform);
        if(null != gridInScene)SingletonObj<LevelMgr>.Get().RemoveUIItem(gridInScene);
    }

    private void RefreshState()
    {
        BuildInfo info = null;
        // The city list is looked up by position on every refresh; once the building is gone the
        // object is deactivated, which also stops FixedUpdate, so it does not come back by itself.
        if (SingleObj<CityMgr>.Inst.BuildInfoList.TryGetValue(buildInfo.Pos, out info))
        {
            if (info.State == BUILDING_STATE_DEF.BUILDING_STATE_NORMAL)
            {
                ComDtMineralData data = ResDataSingleton<OreMgr>.Instance().GetComDtMineralDataByPos(buildInfo.Pos);
                if (data != null)
                {
                    // Ready strictly after last harvest plus the configured interval: last harvest
                    // 1000 and interval 600 show the bubble from second 1601.
                    if (HeartBeat.Instance.CurrentServerSec > data.dwLastHarvestTime + SingleObj<CityMgr>.Inst.CityConfig.dwOreHavrestTime)
                    {
                        if (!isEnabel)
                        {
                            SetEnabel(true);
                        }
                    }
                    else
                    {
                        if (isEnabel) SetEnabel(false);
                    }

                    if (isAccEnable)
                    {
                        // The acceleration effect stays on while the current server second is
                        // below the bonus expiry and is turned off once it reaches it.
                        if(!(HeartBeat.Instance.CurrentServerSec < data.dwOutputPlusExpireTime))
                        {
                            if (ResDataSingleton<OreMgr>.Instance().SetAccEffectEnabel(buildInfo, false)) isAccEnable = false;
                        }
                    }
                    else
                    {
                        if (HeartBeat.Instance.CurrentServerSec < data.dwOutputPlusExpireTime)
                        {
                            if (ResDataSingleton<OreMgr>.Instance().SetAccEffectEnabel(buildInfo, true)) isAccEnable = true;
                        }
                    }
                }
                else
                {
                    if (isEnabel)
                    {
                        SetEnabel(false);
                    }
                }
            }
            else
            {
                // Any state other than normal hides the bubble.
                SetEnabel(false);
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    private void SetEnabel(bool enable)
    {
        isEnabel = enable;
        spr_bg.gameObject.SetActive(enable);
    }

    public bool IsTimeToHavrest()
    {
        // Ready only when both the whole object and the bubble are active.
        if (gameObject.activeSelf && isEnabel) return true;
        else return false;
    }
    
}
