/*
 * Builds cards and their server-format CardItem records. NewCard fixes the concrete type to
 * TowerCard. The BuildCardData overloads fill in defaults and funnel into the full overload.
 * CreateCardItem turns a card back into a CardItem. CreateCard builds a card from a CardItem
 * through CardBase.Initialize.
 */
using UnityEngine;

public static class CardCreator
{
    public static CardBase NewCard()
    {
        return new TowerCard();
    }

    public static PkgCS.CardItem BuildCardData(ulong instId, uint resId)
    {
        // Defaults are level 1, experience 0, star 1 and enhance level 0.
        return BuildCardData(instId, resId, 1, 0, 1, 0, 0, 0, 0, null, null);
    }

    public static PkgCS.CardItem BuildCardData(ulong instId, uint resId, uint level)
    {
        return BuildCardData(instId, resId, level, 0, 1, 0, 0, 0, 0, null, null);
    }

    public static PkgCS.CardItem BuildCardData(ulong instId, uint resId, uint level, uint starLevel)
    {
        return BuildCardData(instId, resId, level, 0, starLevel, 0, 0, 0, 0, null, null);
    }

    public static PkgCS.CardItem BuildCardData(ulong instId, uint resId, uint level, uint starLevel, uint enhacelevel)
    {
        return BuildCardData(instId, resId, level, 0, starLevel, 0, 0, 0, enhacelevel, null, null);
    }

    public static PkgCS.CardItem BuildCardData(ulong instId, uint resId, uint lvl, uint exp, uint starLvl, uint strengthLvl, uint strengthPoint, uint equipmentState, uint enhanceLevel, PkgCS.GemPos[] gemPos, object extData)
    {
        PkgCS.CardItem cardData = new PkgCS.CardItem();
        cardData.construct();
        // Fields are written only after construct() has run on the new record.
        cardData.stBaseInfo.ullUniqID = instId;
        // The casts narrow the values; in an unchecked context a level of 300 is stored as 44 in
        // the byte field.
        cardData.stBaseInfo.wID = (ushort)resId;
        cardData.stBaseInfo.bLevel = (byte)lvl;
        cardData.stBaseInfo.dwCurrExp = exp;
        cardData.stBaseInfo.bStar = (byte)starLvl;
        cardData.stBaseInfo.bEquipmentState = (byte)equipmentState;
        cardData.stBaseInfo.bEquipmentLv = (byte)enhanceLevel;

        return cardData;
    }

    public static PkgCS.CardItem CreateCardItem(CardBase cardbase)
    {
        PkgCS.CardItem cardData = new PkgCS.CardItem();
        cardData.construct();
        PkgCS.CardBaseInfo cardBase = cardData.stBaseInfo;
        cardBase.ullUniqID = cardbase.InstanceID;
        cardBase.wID = (ushort)cardbase.ResID;
        cardBase.bLevel = (byte)cardbase.Level;
        cardBase.dwCurrExp = cardbase.CurExp;
        cardBase.bStar = (byte)cardbase.StarLevel;
        cardBase.bEquipmentLv = (byte)cardbase.EnhanceLevel;
        cardBase.bEquipmentState = cardbase.EquipmentState;
        // Skill levels are copied only when the card has a list; otherwise the record keeps what
        // construct() gave it.
        if (cardbase.SkillLevels != null)
        {
            cardBase.SkillLv = cardbase.SkillLevels.ToArray();
        }
        return cardData;
    }

    public static CardBase CreateCard(PkgCS.CardItem cardData)
    {
        // A null record gives null, and so does a card whose Initialize returns false.
        if (cardData == null)
        {
            return null;
        }

        CardBase newCard = CardCreator.NewCard();
        if (newCard != null)
        {
            if (newCard.Initialize(cardData))
            {
                return newCard;
            }
        }
        return null;
    }

    public static CardBase CreateCard(ulong instId, uint resId, uint lvl, uint exp, uint starLvl, uint strengthLvl, uint strengthPoint, uint equipmentState, uint enhanceLevel, PkgCS.GemPos[] gemPos, object extData)
    {
        // The instance ID is passed through, so cards built here carry the instId passed
        // in.
        return CreateCard(BuildCardData(instId, resId, lvl, exp, starLvl, strengthLvl, strengthPoint, equipmentState, enhanceLevel, gemPos, extData));
    }
}
