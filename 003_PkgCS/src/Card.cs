/*
 * Holds one card's stats, quality and client-side slot data. QualityBreak raises quality by one
 * step, but only for a lead card below orange. UpgradeQualityLevel raises the sub-level up to a
 * cap. GetCardQualityColor maps the four named qualities to display colours.
 */
using System;
using UnityEngine;
using Assets.Scripts.Game;
using Assets.Scripts.Framework;
using System.Runtime.InteropServices;

public class Card
{
    public bool lead;
    public bool Lead
    {
        get { return lead; }
        
    }
    public CardData Data;
    public ulong instanceId;
    public ulong InstanceId
    {
        get { return instanceId; }
        set { instanceId = value; }
    }
    
    public long maxHp;
    public int shield;

    public int attack;   

    public int armor;    
    public int hit;      
    public int dodge;
    public int crit;
    public int immune;
    /// <summary>
    /// These arrays always have nine entries each, so any index used with them must be in the range
    /// 0 to 8.
    /// </summary>
    public int[] damage = new int[9];
    public int[] antiDamage = new int[9];

    public int level;
    public ECardQuality quality;
    public byte qualityLevel;
    private const int MAX_ASSIST_CARD = 6;
    //client field
    public short Slot;
    public ulong Guid;
    public int exp;
    public int currexp;

    public Card(ulong CardId)
    {
        
    }
    
    private void ReCalcBaseProperty()
    {
        float quaFactor = (int)quality * Const.ActorQualitySectionFactor + qualityLevel * Const.ActorQualityLevelFactor + (level-1)*Const.ActorLevelFactor;

        maxHp = (long)(Data.maxHp * quaFactor);
        shield = (int)(Data.maxShield * quaFactor);

        attack = (int)(Data.attack * quaFactor);

        armor = (int)(Data.armor * quaFactor);
    }
    public void QualityBreak()
    {
        // This adds one to the underlying value of quality, so the result is whichever enum member
        // has that value. A card that is orange or above keeps its quality, and so does any
        // non-lead card.
        if (Lead && (int)quality < (int)ECardQuality.EAQ_Orange)
            quality=(ECardQuality)(((int)quality)+1);
    }
    public void UpgradeQualityLevel()
    {
        // The level is capped at Const.MaxActorQualityLevel, and once it is reached, further calls
        // do nothing.
        if (qualityLevel < Const.MaxActorQualityLevel)
            qualityLevel++;
    }

    public static Color GetCardQualityColor(ECardQuality quality)
    {
        Color color = new Color(0,0,0);
        switch(quality)
        {
            case ECardQuality.EAQ_Green:
                color = Const.COLOR_QUALITY_GREEN;
                break;
            case ECardQuality.EAQ_Blue:
                color = Const.COLOR_QUIALITY_BLUE;
                break;
            case ECardQuality.EAQ_Purple:
                color = Const.COLOR_QUALITY_PERPLE;
                break;
            case ECardQuality.EAQ_Orange:
                color = Const.COLOR_QUIALITY_ORANGE;
                break;
            // Any other quality logs an error and returns the initial black colour.
            default:
                Util.LogError("Unkown Equipment Quality Color " + quality);
                break;
        }

        return color;
    }
}
