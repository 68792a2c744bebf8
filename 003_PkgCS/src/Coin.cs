/*
 * Plain holder of six integer cost amounts, one per currency kind.
 */
using UnityEngine;

public class Coin
{
	public int mNeedDiamond;             
	public int mNeedWood;
	public int mNeedIron;
	public int mNeedExpeditionCoin;
	public int mNeedMoney;           //金币
	public int mNeedCrystal;         //水晶
}
