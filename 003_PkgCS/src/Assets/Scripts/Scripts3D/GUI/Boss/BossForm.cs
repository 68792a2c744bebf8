/*
 * Drives the boss HUD. Awake caches child widgets by path, sets the static instance and subscribes
 * to the HP slider's change event. SetProgress writes the HP fraction to that slider, and each
 * change tweens a background bar down to the new foreground width. DoFixedUpdate fills in the boss
 * icon and name once the boss is found in camp index 1. It also advances a skill-guide bar started
 * by InitBossGuide, which closes when the bar is full, the source actor is gone or its animation
 * state changes. InitProtect and SetProtect show a second slider as the remaining share of an
 * initial amount.
 */
using UnityEngine;
using System;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;

namespace Assets.Scripts.Scripts3D.GUI.Boss
{
    public class BossForm : Form
    {
        //BOSS信息栏
        public UILabel m_Ne;
        /// <summary>
        /// Set in Awake, so Instance returns null until a BossForm has woken; a later Awake
        /// replaces an earlier one.
        /// </summary>
        static private BossForm mInstance = null;
        public UIProgressBar m_Heamal;
        public UISprite m_Pic;
        public UILabel m_Take;
        private ResLevelCryptoConfig levelConfig;
        //技能准备条
        private GameObject GuideSkill;
        private UILabel LbGuideName;
        private UISprite SpGuideTime;
        public EAnimationType OldState;
        private Actor3D src;
        //BOSS血条资料
        private UISlider _sli;
        private GameObject GProtect;
        private UISprite _slibg;

        public static BossForm Instance
        {
            get
            {
                return mInstance;
            }
        }
        public override FormType GetFormType()
        {
            return FormType.FORM_TYPE_BOSS;
        }


        private string _content = null;
        int showCount = 0;
        bool haveColor = false;
        bool havePic = false;
        ETakeType m_NewTakeType = ETakeType.ENull;

        /// <summary>
        /// Each path must exist under the form, because a failed Find returns null and the
        /// following member access throws.
        /// </summary>
        void Awake()
        {
            m_Ne = transform.Find("GameObject/Name").gameObject.GetComponent<UILabel>();
            m_Pic = transform.Find("GameObject/Head/Pic").gameObject.GetComponent<UISprite>();
            m_Take = transform.Find("GameObject/TakeFrame/Take").gameObject.GetComponent<UILabel>();
            GuideSkill = transform.Find("GameObject/Guide").gameObject;
            LbGuideName = transform.Find("GameObject/Guide/Label").GetComponent<UILabel>();
            SpGuideTime = transform.Find("GameObject/Guide/Foreground").GetComponent<UISprite>();
            GProtect = transform.Find("GameObject/Protect").gameObject;
            _sli = transform.Find("GameObject/Progress/Foreground").GetComponent<UISlider>();
            mInstance = this;
            _slibg = transform.Find("GameObject/Progress/barbg").GetComponent<UISprite>();

            // This subscription is what makes every slider value change run OnHpValueChange.
            EventDelegate.Add(_sli.onChange, OnHpValueChange);
        }

        /// <summary>
        /// Tweens the background bar to the foreground sprite's width times the slider value over
        /// 0.3 seconds, e.g. width 200 at value 0.4 gives 80. Clearing onFinished and resetting
        /// restart the tween from its current state on every change.
        /// </summary>
        private void OnHpValueChange()
        {
            var sprite = transform.Find("GameObject/Progress/Foreground").GetComponent<UISprite>();
            int width = (int)(sprite.width * _sli.value);
            _slibg.gameObject.SetActive(true);
            var motion = TweenWidth.Begin(_slibg, 0.3f, width);
            motion.onFinished.Clear();
            motion.ResetToBeginning();
            motion.enabled = true;
        }

        /// <summary>
        /// True from InitBossGuide until RunGuide closes the guide bar; while true, each fixed
        /// update advances the bar.
        /// </summary>
        private bool GuideBegin = false;
        public int m_GuideTime = 0;

        public override void DoFixedUpdate()
        {
            // havePic turns true once the boss is found, so the icon and name are set only once
            // per form instance.
            if (CurrentLevelInfo.actorMgr != null && !havePic)
            {
                string TmpStr = null;
                if (CurrentLevelInfo.FindBossMonster(CurrentLevelInfo.actorMgr.m_Camps[1])!= null)
                {
                    TmpStr = CurrentLevelInfo.FindBossMonster(CurrentLevelInfo.actorMgr.m_Camps[1]).actorInfo.GetIconName();
                    havePic = true;
                    m_Pic.spriteName = TmpStr;
                    m_Ne.text = CurrentLevelInfo.FindBossMonster(CurrentLevelInfo.actorMgr.m_Camps[1]).actorInfo.GetName();
                }
            }

            if (GuideBegin)
            {
                // One step per fixed update, so m_GuideTime counts fixed updates.
                RunGuide(1);
            }
        }
        /// <summary>
        /// Resets HP to full and looks up the current level's config, logging an error when no
        /// entry exists.
        /// </summary>
        protected override void OnOpen()
        {
            _sli.value = 1;
            ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(CurrentLevelInfo.CurrentLevel,out levelConfig);
            if (null==levelConfig)
            {
                ssLogger.LogError(CurrentLevelInfo.CurrentLevel + " Config is null");
            }
        }
        public void ReSetToBeginning()
        {
            _sli.value = 1;
        }
        protected override void OnClose()
        {
            
        }
        private int Protect = 0;
        /// <summary>
        /// Writing a new value raises the slider's onChange, which starts the trail tween in
        /// OnHpValueChange.
        /// </summary>
        public void SetProgress(float Num)
        {
            if (_sli != null)
            {
                if (Num != _sli.value)
                {
                    _sli.value = Num;
                }
            }
        }

        public void InitBossGuide(int GuideTime, string GuideName,Actor3D target)
        {
            NGUITools.SetActive(GuideSkill, true);
            LbGuideName.text = GuideName;
            SpGuideTime.fillAmount = 0;
            // The duration is divided by the animation speed, then truncated to whole steps.
            // For example, 60 / 2 = 30 steps.
            m_GuideTime = (int)(GuideTime / target.animationControl.nowAnimationSpeed);
            // OldState and src are kept so RunGuide can cancel the bar as soon as the actor leaves
            // this animation state.
            GuideBegin = true;
            OldState = target.animationControl.nowState;
            src = target;
        }

        /// <summary>
        /// Each call adds farm / m_GuideTime to the fill. With m_GuideTime 30 and farm 1, the bar
        /// fills after 30 calls. With m_GuideTime 0 the float division gives infinity, so the bar
        /// closes on the first call.
        /// </summary>
        public void RunGuide(uint farm)
        {
            SpGuideTime.fillAmount += (float)farm / m_GuideTime;
            if (SpGuideTime.fillAmount >= 1 || src==null || src.animationControl.nowState != OldState)
            {
                GuideBegin = false;
                NGUITools.SetActive(GuideSkill, false);
            }
        }

        /// <summary>
        /// Protect keeps the initial amount as the denominator for later SetProtect calls.
        /// </summary>
        public void InitProtect(int Prt)
        {
            NGUITools.SetActive(GProtect, true);
            GProtect.GetComponent<UISlider>().value = 1;
            Protect = Prt;
        }
        /// <summary>
        /// Shows Prt as a share of the initial amount, e.g. Protect 200 and Prt 50 give 0.25. Zero
        /// or below hides the bar.
        /// </summary>
        public void SetProtect(int Prt)
        {
            if (Prt > 0)
                GProtect.GetComponent<UISlider>().value = (float)Prt / (float)Protect;
            else
                NGUITools.SetActive(GProtect, false);
        }
    }
}
