/*
 * Turns one status record into an ordered list of display entries, each pairing a positive value
 * with a UI configuration fetched from SkillDataManager by a fixed id from 1 to 56. The single
 * method reads the record field by field. Most values go through FsmConstFunc.AnalysisData
 * together with the record's BuffLevel, and any result that is not above zero is dropped. The
 * checks run in ascending id order and each adds at most one entry, so the returned list is
 * ordered by config id.
 */
using System.Collections.Generic;
using Assets.Scripts.UI;
using Assets.Scripts.Scripts3D.Core.FSM;
using DG.Tweening;

/// <summary>
/// Derives from SingleObj closed over its own type; the only member shown is the conversion below,
/// which keeps no state between calls.
/// </summary>
public class PvpMapManager : SingleObj<PvpMapManager>
{
	#region Public_Func
	/// <summary>
	/// Returns a new list on every call, so the caller owns it and may change it freely. The record
	/// is read without a null check. Worked example: with iRange 5, fPhysicalPercent 0,
	/// AnalysisData returning 12 for szStrength and nothing above zero for any other input, the
	/// result is two entries, (5, config 1) then (12, config 5).
	/// </summary>
	public List<ProData> GetProDatasByStateData(SingleStatusDataCrypto stateData)
	{
		// Entries are appended in check order, so the order of this list is the order in which the
		// attributes are shown.
		List<ProData> list = new List<ProData>();
		// Reused as scratch for every AnalysisData result; its starting 0 is always overwritten
		// before it is read.
		int result = 0;
		// The first four attributes are taken straight from the record without AnalysisData or
		// BuffLevel, and each is added only when strictly greater than zero; zero or negative
		// values produce no entry.
		if (stateData.iRange > 0)
		{
			// iRange is passed to ProData as-is, paired with the config looked up by id 1.
			list.Add(new ProData(stateData.iRange, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(1u)));
		}
		// Float percentages are compared against 0f, so even a very small positive value such as
		// 0.001 still yields an entry with config 2.
		if (stateData.fPhysicalPercent > 0f)
		{
			list.Add(new ProData(stateData.fPhysicalPercent, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(2u)));
		}
		if (stateData.fMagicPercent > 0f)
		{
			list.Add(new ProData(stateData.fMagicPercent, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(3u)));
		}
		// Id 4 closes the direct-field group; none of these four values is combined with
		// BuffLevel.
		if (stateData.fAttackPercent > 0f)
		{
			list.Add(new ProData(stateData.fAttackPercent, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(4u)));
		}
		// From here on every attribute follows one pattern: the raw value and BuffLevel go to
		// AnalysisData, and only an integer result above zero adds an entry. Each config id is a
		// hard-coded literal tied to one attribute, so moving a block changes where it appears in
		// the list but not which config it uses.
		result = FsmConstFunc.AnalysisData(stateData.szStrength, stateData.BuffLevel);
		// The config lookup sits inside the branch, so SkillDataManager is queried only for
		// attributes that will actually appear in the list.
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(5u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.szAgility, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(6u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.szIntellect, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(7u)));
		}
		// A result of exactly 0 here is treated the same as a missing stat, so no id 8 entry
		// appears.
		result = FsmConstFunc.AnalysisData(stateData.szHP, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(8u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.szCureAddition, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(9u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.szProtect, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(10u)));
		}
		// Ids 11 to 19 cover GetAttackExtValue for nine EAttackExtType values, with chaos checked
		// first, ahead of physical and magical.
		result = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.eChaosAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(11u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.ePhysicalAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(12u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.eMagicalAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(13u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.eFlameAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(14u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.eIceAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(15u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.eStormAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(16u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.eFlashAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(17u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.ePureAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(18u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetAttackExtValue(EAttackExtType.ePoisonAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(19u)));
		}
		// Ids 20 to 28 read GetPenetrationExtValue for the same nine attack types but in a
		// different order: physical, magical, then chaos. Keep each id paired with its type rather
		// than assuming the two blocks line up.
		result = FsmConstFunc.AnalysisData(stateData.GetPenetrationExtValue(EAttackExtType.ePhysicalAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(20u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetPenetrationExtValue(EAttackExtType.eMagicalAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(21u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetPenetrationExtValue(EAttackExtType.eChaosAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(22u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetPenetrationExtValue(EAttackExtType.eFlameAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(23u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetPenetrationExtValue(EAttackExtType.eIceAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(24u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetPenetrationExtValue(EAttackExtType.eStormAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(25u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetPenetrationExtValue(EAttackExtType.eFlashAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(26u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetPenetrationExtValue(EAttackExtType.ePureAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(27u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetPenetrationExtValue(EAttackExtType.ePoisonAttack), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(28u)));
		}
		// Ids 29 to 37 come from DefendPoints by index, and the indices are not visited in order:
		// 0 and 1, then 8, then 2 through 7. Reading index 8 means DefendPoints must hold at least
		// nine entries, or an index out-of-range exception is thrown.
		result = FsmConstFunc.AnalysisData(stateData.DefendPoints[0], stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(29u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.DefendPoints[1], stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(30u)));
		}
		// Index 8 maps to config 31, between indices 1 and 2, so it is the third entry of the
		// DefendPoints group when all nine are positive.
		result = FsmConstFunc.AnalysisData(stateData.DefendPoints[8], stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(31u)));
		}
		// Indices 2 to 7 then map in order onto ids 32 to 37.
		result = FsmConstFunc.AnalysisData(stateData.DefendPoints[2], stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(32u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.DefendPoints[3], stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(33u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.DefendPoints[4], stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(34u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.DefendPoints[5], stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(35u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.DefendPoints[6], stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(36u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.DefendPoints[7], stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(37u)));
		}
		// Ids 38 to 41 read four single fields directly by name, each still passed through
		// AnalysisData with BuffLevel.
		result = FsmConstFunc.AnalysisData(stateData.szPhysicalCrit, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(38u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.szMagicCrit, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(39u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.szHaste, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(40u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.szFasterCastRate, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(41u)));
		}
		// Ids 42 to 50 cover GetSpecialAttackValue for nine MonsterCategory values, one config per
		// category.
		result = FsmConstFunc.AnalysisData(stateData.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_HUMAN), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(42u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ANGEL), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(43u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DEMON), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(44u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELF), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(45u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DRAGON), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(46u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_UNDEAD), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(47u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_BIRD), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(48u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_GROUND), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(49u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELEMENT), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(50u)));
		}
		// Id 51 is the lone szBuffHit entry, placed between the MonsterCategory group and the
		// resistance group.
		result = FsmConstFunc.AnalysisData(stateData.szBuffHit, stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(51u)));
		}
		// Ids 52 to 56 read GetResistanceValue for five ResistanceType values, ending the fixed
		// sequence at id 56.
		result = FsmConstFunc.AnalysisData(stateData.GetResistanceValue(ResistanceType.EStun), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(52u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetResistanceValue(ResistanceType.ESlow), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(53u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetResistanceValue(ResistanceType.ESilence), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(54u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetResistanceValue(ResistanceType.EConfusionDefense), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(55u)));
		}
		result = FsmConstFunc.AnalysisData(stateData.GetResistanceValue(ResistanceType.EBanishDefense), stateData.BuffLevel);
		if (result > 0)
		{
			list.Add(new ProData(result, ResDataSingleton<SkillDataManager>.Instance().GetResProUIConfigById(56u)));
		}
		// The list holds between zero and 56 entries, at most one per id; it is empty, never null,
		// when no attribute comes out positive.
		return list;
	}
	#endregion
}
