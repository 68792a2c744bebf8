/*
 * Stores a player's cards in a fixed array of 300 slots, with empty slots left null. Lookup by
 * slot is bounds-checked and returns null outside the array. Lookup by Guid scans the slots in
 * order and takes the first match. Adding refuses an occupied slot, and deleting clears the slot
 * that the found card records.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Game; 
using Assets.Scripts.Framework;

public class PlayerCard
{
    static ulong baseIdCard = 1;
    private const int CARD_PACKAGE_MAX_GRID_NUM = 300;
    public Card[] m_cards = new Card[CARD_PACKAGE_MAX_GRID_NUM];

    public static Card CreateCard(ulong cardid)
    {
        Card card = new Card(cardid);

        return card;
    }

    public List<Card> GetAllCards()
    {
        List<Card> cards = new List<Card>();

        // The result keeps slot order and skips empty slots; an empty package gives an empty list,
        // never null.
        for (uint index = 0; index < CARD_PACKAGE_MAX_GRID_NUM; index++)
        {
            Card card = GetCardBySlot(index);
            if (card != null)
            {
                cards.Add(card);
            }
        }

        return cards;
    }

    public Card GetCardBySlot(uint index)
    {
        if ((index >= 0) && (index < CARD_PACKAGE_MAX_GRID_NUM))
        {
            return m_cards[index];
        }

        return null;
    }

    public Card GetCardByGuid(ulong id)
    {
        // With duplicate Guids the card in the lowest slot is returned, so DelCard removes only
        // that one.
        for (uint index = 0; index < CARD_PACKAGE_MAX_GRID_NUM; index++)
        {
            Card card = GetCardBySlot(index);
            if ((card != null) && (card.Guid == id))
            {
                return card;
            }
        }

        return null;
    }

    public void AddCard(uint slot, Card card)
    {
        // If the given slot already holds a card, the call returns with nothing changed. Otherwise
        // the card goes into m_cards at the index in its own Slot field.
        if (null != GetCardBySlot(slot))
        {
            
            return;
        }
        m_cards[card.Slot] = card;
    }

    public void DelCard(ulong id)
    {
        Card card = GetCardByGuid(id);
        if (card == null)
        {
            return;
        }
        // The card is cleared at its recorded Slot, so that field must still match the slot the
        // card sits in.
        m_cards[card.Slot] = null;
    }
    /// <summary>
    /// This uses the same mapping as Card.GetCardQualityColor, with a different error text for
    /// unknown qualities.
    /// </summary>
    public static Color getCardColor(ECardQuality quality)
    {
        Color color = new Color(0,0,0);

        switch (quality)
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
            default:
                Util.LogError("Unkown Card Quality Color " + quality);
                break;
        }

        return color;
    }
}
