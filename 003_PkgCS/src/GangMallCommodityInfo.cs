/*
 * One guild mall item and the count already exchanged from its group; both start at 0.
 */
using Assets.Scripts.Common;
using UnityEngine;
using PkgCS;

public class GangMallCommodityInfo : UIItemData                          //公会商会商品信息
{
    public uint ItemId = 0;                                               //公会商城商品Id
    public uint GroupNum = 0;                                             //该商品组已经兑换的数量
}
