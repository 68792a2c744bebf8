/*
 * Drives one PvP button that calls monsters through a tower's skill, with the tower picked by
 * index from the level's TowersForBattle list. OnReset loads the tower, its skill, the cost and
 * the total monster count. The button takes clicks only while coins cover the cost, no cooldown is
 * drawing and the tower is usable. A click spends coins and dispatches CallMonsterClick;
 * OnCallSuccess then starts a cooldown that Update draws on Cover.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using RESINFO;
using UnityEngine;

public class PvpCallMonsterSlot : DirtyNode
{
    /// <summary>
    /// Position in TowersForBattle; a slot whose index is past the end of the list is hidden on
    /// reset.
    /// </summary>
    public int index;

    public ResSkillCryptoInfo skilldata;

    private TowerDataManager.TowerInfo towerinfo;

    public UISprite Icon = null;
    public UISprite Cover = null;
    public UILabel Cost = null;

    public UILabel lbl_count = null;

    /// <summary>
    /// One of the three conditions for enabling the button, together with _moneyOk and no running
    /// cooldown.
    /// </summary>
    public bool _isCanUse = false;

    private bool bNeedDrawCd = false;

    private int _cdTime = 0;

    private float cooldowntime;
    private float starttime;
    private float totaldrawingtime;

    private bool _moneyOk = false;

    public GameObject obj_CanUseSkill = null;
    public GameObject obj_SlotClick = null;

    private void Awake()
    {
        Cover.fillAmount = 0;
        VD.Instance().Processor.gameEventManager.RegisterEventListener(GameEventType.TowerBuildOrSell, OnMonsterRefresh);
        UIEventListener.Get (this.gameObject).onClick = OnClickBtn;
        // A black icon marks the slot as unusable until RefreshUI(true) restores white.
        Icon.color = new Color (0, 0, 0);
    }

    void OnDestroy()
    {
        if (VD.Instance() != null)
        {
            VD.Instance().Processor.gameEventManager.UnregisterEventListener(GameEventType.TowerBuildOrSell, OnMonsterRefresh);
        }
    }

    public int GetTowerId()
    {
        // Returns 0 when no tower is bound.
        int towerId = 0;

        if (null != towerinfo)
        {
            towerId = (int)towerinfo.BaseInfo.wId;
        }

        return towerId;
    }

    public void OnCallSuccess(uint towerId, bool isBuild = false)
    {
        if (towerId == towerinfo.BaseInfo.wId)
        {
            RefreshBtn();
            Cover.fillAmount = 1.0f;
            bNeedDrawCd = true;
            starttime = Time.time;
            // iCooldown is in milliseconds, so 1500 gives 1.5 seconds.
            cooldowntime = skilldata.iCooldown * 1.0f / 1000;
            totaldrawingtime = cooldowntime;
        }
    }

    void playParticle(GameObject obj)
    {
        ParticleSystem[] particles = obj.GetComponentsInChildren<ParticleSystem> ();
        if(null != particles)
        {
            foreach(ParticleSystem particle in particles)
            {
                if(null != particle)
                {
                    particle.renderer.receiveShadows = false;
                    particle.renderer.castShadows = false;
                    particle.renderer.sortingLayerID = 1;
                    particle.Play ();
                }
            }
        }
    }

    protected override void Update()
    {
        base.Update();

        if (bNeedDrawCd)
        {
            // With a 2-second cooldown, 0.5 seconds in gives 0.75. At zero or below, drawing
            // stops, the button is re-evaluated, and the call may fire on its own.
            Cover.fillAmount = 1.0f - (Time.time - starttime) / totaldrawingtime;
            if (Cover.fillAmount <= 0.0f)
            {
                Cover.fillAmount = 0.0f;
                bNeedDrawCd = false;
                RefreshBtn();
                checkCanuseSkill ();
            }
        }
    }

    public void OnMonsterRefresh(GameEventBase evt)
    {
        TowerBuildOrSellEvent data = evt as TowerBuildOrSellEvent;
        // Ignores events that are not a TowerBuildOrSellEvent and slots without a tower; otherwise
        // asks listeners to refresh this slot's button.
        if (towerinfo!=null &&  null!=data)
        {
            NormalRefreshMonsterBtnUIEvent hevt = new NormalRefreshMonsterBtnUIEvent();
            hevt.towerId = (int)towerinfo.BaseInfo.wId;
            hevt.slot = this;
            VD.Instance().Processor.gameEventManager.Dispatch(hevt);
        }
    }

    public void RefreshUI(bool exist)
    {
        if (exist)
        {
            Icon.color = new Color(1, 1, 1);
            _isCanUse = true;
        }
        else
        {
            _isCanUse = false;
            Icon.color = new Color(0, 0, 0);
            RefreshBtn();
        }
    }

    protected override void OnReset()
    {
        base.OnReset();
        List<uint> sellwhich = Assets.Scripts.Info.CurrentLevelInfo.TowersForBattle;
        if (index < sellwhich.Count)
        {
            towerinfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)sellwhich[index]);
            if (towerinfo != null)
            {
                // The call skill is the tower skill at Const.TowerFeverSkillIndex. Its iChildId
                // names the call-monster group used below and in CallMonsterClick.
                skilldata = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(towerinfo.BaseInfo.astSkill[Const.TowerFeverSkillIndex].wSkillType);
                Icon.spriteName = StringUtility.UTF8BytesToString(towerinfo.BaseInfo.szIconBig);
                Cost.text = skilldata.iUpgradeCost.ToString();
                List<ResCallMonsterInfo> minfo_list = ResDataSingleton<MonsterDataManager>.Instance()
                            .GetCallMonsterInfoByGroupId(skilldata.iChildId);
                int totalcount  = 0;
                foreach(var info in minfo_list)
                {
                    // Group entries with counts 3 and 2 show 5.
                    totalcount += info.iMonsterCnt;
                }
                lbl_count.text = totalcount.ToString();

                // Dispatched with this slot, so handlers of NormalRefreshMonsterBtnUIEvent can
                // update it.
                NormalRefreshMonsterBtnUIEvent hevt = new NormalRefreshMonsterBtnUIEvent();
                hevt.towerId = (int)towerinfo.BaseInfo.wId;
                hevt.slot = this;
                VD.Instance().Processor.gameEventManager.Dispatch(hevt);
            }
        }
        else
        {
            NGUITools.SetActive(gameObject, false);
        }
    }

    public void OnTowerBuild(int towerId)
    {
        if (towerinfo != null)
            if (towerinfo.BaseInfo.wId == towerId)
            {
                _isCanUse = true;
                // A newly built tower marks the slot usable and starts a full cooldown, so the
                // button is not available at once.
                OnCallSuccess(towerinfo.BaseInfo.wId, true);
            }
    }

    void checkCanuseSkill()
    {
        if (null == skilldata)
            return;
        if (_moneyOk && !bNeedDrawCd && _isCanUse)
        {
            SoundManager.Instance().PlayAudioEffect("common_unlock");
            playParticle(obj_CanUseSkill);
            // Passing null goes through the normal click path, so coins are spent and
            // CallMonsterClick is dispatched without player input.
            OnClickBtn(null);
        }
    }

    public void EnableBtn(bool enable)
    {
        // Toggling the BoxCollider turns click handling on or off; without a collider, nothing
        // changes.
        BoxCollider bc = gameObject.GetComponent<BoxCollider> ();
        if(bc != null)
        {
            bc.enabled = enable;
        }
    }

    public void OnCoinChange(int coinnum)
    {
        if (null == skilldata)
            return;

        if (coinnum < skilldata.iUpgradeCost)
            Cost.color = new Color(1, 0, 0);
        else
            Cost.color = new Color(1, 1, 1);

        // With a cost of 50, coins going from 40 to 60 turn the label white and flip _moneyOk to
        // true, and only that flip triggers checkCanuseSkill.
        bool old = _moneyOk;
        if ( coinnum < skilldata.iUpgradeCost)
            _moneyOk = false;
        else
            _moneyOk = true;

        RefreshBtn();

        if (!old && _moneyOk)
            checkCanuseSkill();
    }

    private void RefreshBtn()
    {
        // These are the same three conditions that checkCanuseSkill requires.
        if (_moneyOk && !bNeedDrawCd && _isCanUse)
            EnableBtn(true);
        else
            EnableBtn(false);
    }

    private void OnClickBtn(GameObject button)
    {
        if (skilldata == null)
            return;
        if (bNeedDrawCd)
            return;

        // The cast throws if the current level handle is not a PVPLevelSelf.
        PVPLevelSelf levelHandle = (PVPLevelSelf)LevelInfoCenter.Instance().levelHandle;

        SoundManager.Instance().PlayAudioEffect("map_chapter");
        if (!_moneyOk)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金币不够"),null);
        }
        else
        {
            playParticle(obj_SlotClick);
            // Coins are spent locally here; the cooldown starts only when OnCallSuccess receives
            // this tower's id.
            levelHandle.NowCoinNum -= skilldata.iUpgradeCost;
            EnableBtn(false);
            CallMonsterClick evt = new CallMonsterClick();
            evt.towerId = (uint)GetTowerId();
            evt.monsterId = skilldata.iChildId;
            VD.Instance().Processor.gameEventManager.Dispatch(evt);
        }
    }

    public void ShowSkillRange(Vector3 pos)
    {
		if(null != skilldata)
        	SingletonObj<LevelMgr>.Get ().ShowRange(pos, skilldata.fAoeDistance,(int)FormStyle.CardRange);
    }    
}
