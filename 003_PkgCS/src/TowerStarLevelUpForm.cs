/*
 * Result screen for a tower star upgrade. It takes the card before and after the upgrade and shows
 * each side's stars, big icon, quality icon and three attribute values. The right-hand values are
 * animated up from the old numbers. The close button plays a click sound and closes the form by
 * its type.
 */
using Assets.Scripts.Common;
using DG.Tweening;
using RESINFO;
using UnityEngine;


public class TowerStarLevelUpForm : Form
{
    private static TowerStarLevelUpForm s_instance;

    public UISprite spr_strength_headicon_left;
    public UISprite spr_strength_headicon_right;
    public UISprite spr_strength_quality_left;
    public UISprite spr_strength_quality_right;
    public UIGrid grid_stars_left;
    public UISprite[] spr_stars_left;
    public UIGrid grid_stars_right;
    public UISprite[] spr_stars_right;
    public UILabel lbl_strength_left;
    public UILabel lbl_agility_left;
    public UILabel lbl_intellegence_left;
    public UILabel lbl_strength_right;
    public UILabel lbl_agility_right;
    public UILabel lbl_intellegence_right;
    public GameObject btn_close_StrengthResult;

    /// <summary>
    /// 界面从OnDestroy的时候设置为dispose，Form.Close()也要置null
    /// 没有这个form的时候，应该返回null，再判断是否为空再操作
    /// </summary>
    public static TowerStarLevelUpForm Instance
    {
        get { return s_instance; }
        private set { s_instance = value; }
    }

    void Awake()
    {
        // Instance is set here and cleared in OnDestroy, so it is null whenever the form does not
        // exist.
        Instance = this;
        UIEventListener.Get(btn_close_StrengthResult).onClick = OnClickCloseStrengthResult;
    }

    void OnDestroy()
    {
        Instance = null;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_TOWERSTARLEVELUP;
    }

    public void ShowStrengthResult(CardBase after, CardBase before)
    {
        var card = after as TowerCard;
        var cardBefore = before as TowerCard;
        // Nothing is shown unless both cards are TowerCard.
        if (card == null || cardBefore == null)
        {
            return;
        }
        for (var i = 0; i < spr_stars_left.Length; i++)
        {
            // Star i is lit when StarLevel - 1 >= i. A card going from 2 to 3 stars shows two
            // stars on the left and three on the right.
            NGUITools.SetActive(spr_stars_left[i].gameObject, cardBefore.StarLevel - 1 >= i);
        }
        grid_stars_left.repositionNow = true;
        for (var i = 0; i < spr_stars_right.Length; i++)
        {
            NGUITools.SetActive(spr_stars_right[i].gameObject, after.StarLevel - 1 >= i);
        }
        grid_stars_right.repositionNow = true;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_hero_star");
        spr_strength_headicon_left.spriteName = cardBefore.IconBig;
        // Both quality icons are looked up by each card's star level.
        spr_strength_quality_left.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(cardBefore.StarLevel);
        spr_strength_headicon_right.spriteName = card.IconBig;
        spr_strength_quality_right.spriteName = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelIcon(card.StarLevel);
        // The left labels show the old attribute values, looked up with ResID cast to ushort and
        // formatted fixed-point by ToString("F").
        lbl_strength_left.text = ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease(
           (ushort) cardBefore.ResID, cardBefore.StarLevel, EAttributeType.eStrength).ToString("F");
        lbl_agility_left.text = ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease(
            (ushort) cardBefore.ResID, cardBefore.StarLevel, EAttributeType.eAgility).ToString("F");
        lbl_intellegence_left.text = ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease(
            (ushort) cardBefore.ResID, cardBefore.StarLevel, EAttributeType.eIntelligence).ToString("F");
        // Each right-hand value starts at the old number and is tweened linearly over 0.4 seconds
        // to the new one, with the setter rewriting the label on each step. Going from 10 to 20,
        // the label reads about 15 at 0.2 seconds.
        var strength = ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease(
            (ushort)cardBefore.ResID, cardBefore.StarLevel, EAttributeType.eStrength);
        DOTween.To(() => strength, value => { strength = value; lbl_strength_right.text = strength.ToString("F"); },
            ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease(
            (ushort)card.ResID, card.StarLevel, EAttributeType.eStrength), 0.4f).SetEase(Ease.Linear);
        var agility = ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease(
            (ushort)cardBefore.ResID, cardBefore.StarLevel, EAttributeType.eAgility);
        DOTween.To(() => agility, value => { agility = value; lbl_agility_right.text = agility.ToString("F"); },
            ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease(
            (ushort)card.ResID, card.StarLevel, EAttributeType.eAgility), 0.4f).SetEase(Ease.Linear);
        var intellect = ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease(
           (ushort)cardBefore.ResID, cardBefore.StarLevel, EAttributeType.eIntelligence);
        DOTween.To(() => intellect, value => { intellect = value; lbl_intellegence_right.text = intellect.ToString("F"); },
            ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease(
            (ushort)card.ResID, card.StarLevel, EAttributeType.eIntelligence), 0.4f).SetEase(Ease.Linear);
    }

    void OnClickCloseStrengthResult(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Closes the form by its own form type.
        Form.SafeClose(GetFormType());
    }
}
