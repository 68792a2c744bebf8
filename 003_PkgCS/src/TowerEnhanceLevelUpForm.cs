/*
 * Shows a tower's state before and after an enhancement, side by side. The caller passes the card
 * after enhancing, the card before enhancing and the earlier fighting power. ShowEnhanceResult
 * fills the left (before) and right (after) head icons, quality frames and power, then looks for a
 * skill that unlocks at exactly the new enhance level and shows it. The form keeps itself in the
 * static Instance from Awake until OnDestroy. Closing, by the button or by Escape in Update,
 * advances the Lua tutorial and asks TowerDetailForm, if open, to show the reward for the
 * remembered tower.
 */
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Game;
using LuaFramework;

/// <summary>
/// 防御塔强化成功界面
/// </summary>
public class TowerEnhanceLevelUpForm : Form
{
    public UISprite spr_enhance_headicon_left;  //左边头像
    public UISprite spr_enhance_headicon_right; //右边头像
    public UISprite spr_enhance_quality_left;   //左边品质
    public UISprite spr_enhance_quality_right;  //右边品质
    public UILabel lbl_enhance_fighting_left;   //左边战力
    public UILabel lbl_enhance_fighting_right;  //右边战力
    public GameObject go_enhance_skill;
    public UISprite spr_skill;
    public UILabel lbl_enhance_skillname;
    public UILabel lbl_enhance_skilldesc;
    public GameObject btn_close_EnhanceResult;//返回
    /// <summary>
    /// Holds the card passed as after in the last successful ShowEnhanceResult call; OnClickGoBack
    /// reads its InstanceID, so that call must have run first.
    /// </summary>
    private CardBase _enhancedTower;
    public static TowerEnhanceLevelUpForm Instance
    {
        get ;
        private set ;
    }
    void Awake()
    {
        Instance = this;
        UIEventListener.Get(btn_close_EnhanceResult).onClick = OnClickGoBack;
    }

    //监听销毁
    void OnDestroy()
    {
        Instance = null;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TOWERENHANCELEVELUP;
    }

    /// <summary>
    /// 点击强化按钮，点击确定后显示
    /// </summary>
    public void ShowEnhanceResult(CardBase after, CardBase before, int beforeFighting)
    {
        if (after == null || before == null)
        {
            return;
        }

        TowerCard beforeTower = before as TowerCard;
        TowerCard afterTower = after as TowerCard;
        // Both cards must be towers; otherwise nothing is filled and the labels keep whatever they
        // showed before.
        if (beforeTower == null || afterTower == null)
        {
            return;
        }

        _enhancedTower = after;

        // The left power comes from the caller's number rather than from the before card, while
        // the right power is asked of the after tower.
        lbl_enhance_fighting_left.text = beforeFighting.ToString();                 //战力
        lbl_enhance_fighting_right.text = afterTower.GetTowerFighting().ToString(); //战力

        spr_enhance_headicon_left.spriteName = (beforeTower).IconBig;               //头像
        spr_enhance_headicon_right.spriteName = (afterTower).IconBig;               //头像

        spr_enhance_quality_left.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon((before as TowerCard).EnhanceLevel);  //品质图标
        spr_enhance_quality_right.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon((after as TowerCard).EnhanceLevel);   //品质图标

        //技能列表的显示
        var beforetowerinfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)(after.ResID));
        // Set only when a skill passes every lookup below; it decides whether the skill panel is
        // shown.
        bool ispresent = false;
        if(beforetowerinfo != null)
        {
            // Walks the valid skill slots of the config found by the after card's ResID and takes
            // the first slot whose unlock strength level equals the new EnhanceLevel. For example,
            // enhancing to level 3 shows only a skill unlocked at 3. Slots with skill type 0 or a
            // missing config row are skipped.
            for(int i=0;i < beforetowerinfo.BaseInfo.wValidSkillCount;++i)
            {
                if (beforetowerinfo.BaseInfo.astSkill[i].wSkillType == 0)
                    continue;
                var dataSkillUnlock = ResDataSingleton<TowerDataManager>.Instance().GetTowerSkillUnlockInfo(beforetowerinfo.BaseInfo.astSkill[i].wCondIndex);
                if (dataSkillUnlock == null)
                    continue;
                if (after.EnhanceLevel != dataSkillUnlock.dwStrengthLevel)//数值配置表强化的等级不一样，
                    continue;
                var skillgroupInfo = ResDataSingleton<SkillDataManager>.Instance().GetResSkillGroupConfigById(beforetowerinfo.BaseInfo.astSkill[i].wSkillType);
                if (skillgroupInfo == null)
                    continue;
                var recordSkillData = ResDataSingleton<SkillDataManager>.Instance().GetSkillDataById(skillgroupInfo.dwMainSkillId);
                if (recordSkillData == null)
                    continue;
                // Config strings are UTF-8 byte arrays; the name and the description are further
                // passed through the language manager as keys.
                spr_skill.spriteName = StringUtility.UTF8BytesToString(recordSkillData.szSkillIcon);
                lbl_enhance_skillname.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(recordSkillData.szSkillName));
                lbl_enhance_skilldesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(recordSkillData.szSkillDescription));
                ispresent = true;
                break;
            }
        }

        // Hidden when no skill unlocks at this exact level, so skill text from an earlier call
        // stays out of view.
        NGUITools.SetActive(go_enhance_skill, ispresent);

        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialTouchType.ENUM_TUTORIAL_TOUCH_POPUP_FORM_SHOW, (int)GetFormType(), 0);

    }
    
    //点击返回防御塔界面
    void OnClickGoBack(GameObject button)
    {
        Form.SafeClose(GetFormType());
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // Ends the current tutorial step before firing the enhance-success return trigger.
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialTouchType.ENUM_TUTORIAL_TOUCH_TOWER_DETAIL_ENHANCE_SUCCESED_RETURN, (int)GetFormType(), 0);

        // The detail form may already be closed, so it is only notified when its Instance exists.
        if (TowerDetailForm.Instance != null)
        {
            TowerDetailForm.Instance.DisPlayEnhanceReward(_enhancedTower.InstanceID);
        }
    }


    protected override void Update()
    {
        base.Update();

        // Escape acts like the back button when FormManager says this form should respond; passing
        // null is harmless because the handler ignores its argument.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }
}
