/*
 * Holds the version numbers for PvpSecRoundEndData as static readonly fields, along with a pair of
 * getSizeInfo methods. BASEVERSION is 1 and CURRVERSION is 175. Each field-named constant carries
 * a version number: 113 for most, 160 for VERSION_bMaxSpeedUp and 175 for VERSION_wIncomeOppMax,
 * so the highest field value equals CURRVERSION. The byte-array getSizeInfo checks its arguments,
 * wraps the array in a TdrReadBuf and hands it to the TdrReadBuf overload. That overload returns
 * TDR_ERR_NOT_SUPPORTED for any input, so no call here ever produces a size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using tsf4g_tdr_csharp;
using LitJson;


namespace PkgCS{
public partial class PvpSecRoundEndData : tsf4g_csharp_interface
{
	/// <summary>
	/// Lowest version number the class declares. It is static readonly, so it is set once when the
	/// type is initialised and is not a compile-time constant.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	/// <summary>
	/// Equals the largest field version in the list below, 175 for VERSION_wIncomeOppMax; the
	/// fields marked 113 and 160 sit below it.
	/// </summary>
	public static readonly UInt32 CURRVERSION = 175;
	/// <summary>
	/// Each constant from here to VERSION_astPVPMonkeySummonMonsterInfo holds 113. Every constant
	/// is named VERSION_ plus a member name, pairing a version number with that name.
	/// </summary>
	public static readonly UInt32 VERSION_iMonkeyAddMoneyMin = 113;
	public static readonly UInt32 VERSION_iMonkeyAddMoneyMax = 113;
	public static readonly UInt32 VERSION_iMonkeyAddMoneyCount = 113;
	public static readonly UInt32 VERSION_iMonkeyAddMoneyTotal = 113;
	public static readonly UInt32 VERSION_iMonkeyCostMoneyMin = 113;
	public static readonly UInt32 VERSION_iMonkeyCostMoneyMax = 113;
	public static readonly UInt32 VERSION_iMonkeyCostMoneyCount = 113;
	public static readonly UInt32 VERSION_iMonkeyCostMoneyTotal1 = 113;
	public static readonly UInt32 VERSION_iMonkeyCostMoneyTotal2 = 113;
	public static readonly UInt32 VERSION_iMonkeyEndMoney = 113;
	public static readonly UInt32 VERSION_iMonkeyInfestTotal = 113;
	public static readonly UInt32 VERSION_iMonkeyInfestIDNum = 113;
	public static readonly UInt32 VERSION_MonkeyInfestID = 113;
	public static readonly UInt32 VERSION_MonkeyInfestCout = 113;
	public static readonly UInt32 VERSION_MonkeyInfestHp = 113;
	public static readonly UInt32 VERSION_iMonkeyAttackCout = 113;
	public static readonly UInt32 VERSION_iMonkeyAttacktotal = 113;
	public static readonly UInt32 VERSION_iMonkeyInAttackCout = 113;
	public static readonly UInt32 VERSION_iMonkeyInAttacktotal = 113;
	public static readonly UInt32 VERSION_iPVPTownNum = 113;
	public static readonly UInt32 VERSION_PVPTownIDList = 113;
	public static readonly UInt32 VERSION_PVPTownCountList = 113;
	public static readonly UInt32 VERSION_PVPTownDamageList = 113;
	public static readonly UInt32 VERSION_PVPTownHitCount1List = 113;
	public static readonly UInt32 VERSION_PVPTownHitCount2List = 113;
	public static readonly UInt32 VERSION_PVPTownHitCount3List = 113;
	public static readonly UInt32 VERSION_iMonkeyEndHp = 113;
	public static readonly UInt32 VERSION_iMonkeyEnemyEndHp = 113;
	public static readonly UInt32 VERSION_iIncomeIntervalMin = 113;
	public static readonly UInt32 VERSION_iIncomeIntervalMax = 113;
	public static readonly UInt32 VERSION_wGetIncomeOppMin = 113;
	public static readonly UInt32 VERSION_wGetIncomeOppMax = 113;
	public static readonly UInt32 VERSION_dwGetIncomeTotalOpp = 113;
	public static readonly UInt32 VERSION_wIncomeSelfMax = 113;
	public static readonly UInt32 VERSION_wIncomeOppMin = 113;
	public static readonly UInt32 VERSION_iCostCoinOppMin = 113;
	public static readonly UInt32 VERSION_iCostCoinOppMax = 113;
	public static readonly UInt32 VERSION_dwCostForPushMonsterOpp = 113;
	public static readonly UInt32 VERSION_dwCostCoinTotalOpp = 113;
	public static readonly UInt32 VERSION_wCostCoinCountOpp = 113;
	public static readonly UInt32 VERSION_iCoinSelfMax = 113;
	public static readonly UInt32 VERSION_iCoinOppMax = 113;
	public static readonly UInt32 VERSION_iPushMonsterCountSelf = 113;
	public static readonly UInt32 VERSION_iPushMonsterCountOpp = 113;
	public static readonly UInt32 VERSION_iSummonMonsterCountOpp = 113;
	public static readonly UInt32 VERSION_iSpawnMonsterCountSelf = 113;
	public static readonly UInt32 VERSION_iSpawnMonsterCountOpp = 113;
	public static readonly UInt32 VERSION_wPushMonsterBatchListCountSelfMax = 113;
	public static readonly UInt32 VERSION_wPushMonsterBatchListCountOppMax = 113;
	public static readonly UInt32 VERSION_wAIRushCount = 113;
	public static readonly UInt32 VERSION_iAIBuildFieldIDNum = 113;
	public static readonly UInt32 VERSION_AIBuildFieldIDList = 113;
	public static readonly UInt32 VERSION_iAIStateRecordNum = 113;
	public static readonly UInt32 VERSION_astAIStateRecordList = 113;
	public static readonly UInt32 VERSION_iAIActionRecordNum = 113;
	public static readonly UInt32 VERSION_astAIActionRecordList = 113;
	public static readonly UInt32 VERSION_iPVPMonkeySummonMonsterNum = 113;
	public static readonly UInt32 VERSION_astPVPMonkeySummonMonsterInfo = 113;
	/// <summary>
	/// The value 160 sets this entry apart from the block of 113s above it and from the 175 below.
	/// </summary>
	public static readonly UInt32 VERSION_bMaxSpeedUp = 160;
	public static readonly UInt32 VERSION_wIncomeOppMax = 175;

    /// <summary>
    /// Rejects an empty array, or a size larger than the array, with TDR_ERR_INVALID_PARAM. buffer
    /// must not be null, since GetLength is called on it directly and would throw
    /// NullReferenceException. For a 16-byte array, size 20 is rejected, while size 16 reaches the
    /// overload below and comes back with TDR_ERR_NOT_SUPPORTED.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
              if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        // Only the first size bytes are wrapped for reading, and the overload's result is returned
        // unchanged.
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);
        return ret;

    }

    /// <summary>
    /// Ignores srcBuf and returns TDR_ERR_NOT_SUPPORTED on every call, leaving sizeInfo as the
    /// caller passed it. Callers must treat a size query on this type as unavailable.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {

            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED;
    }


}
}
#pragma warning restore 108
#pragma warning restore 114
