/*
 * Builds CardData objects from a string parameter through the IDataFactory interface.
 */
using UnityEngine;
using LuaInterface;


#region 数据类型
public class CardDataFactory : IDataFactory<CardData>
{
    public CardData CreateNew(string param)
    {
        // Every call creates a new instance.
        return new CardData(param);
    }
}
#endregion
