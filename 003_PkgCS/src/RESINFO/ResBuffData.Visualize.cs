/*
 * Writes a readable dump of one ResBuffData record into a TdrVisualBuf by calling the
 * tsf4g_tdr_csharp print helpers once per field, in a fixed order. Numeric fields go through
 * printVariable with a .NET composite format string, and text fields go through printString with
 * the value as stored. Every call gets the same indent and separator, so all entries sit at one
 * level. Each call's result is checked before the next, and the first result other than
 * TDR_NO_ERROR is returned at once, so the fields after it are not written.
 */
namespace RESINFO
{
	public partial class ResBuffData : tsf4g_csharp_interface
	{
		/// <summary>
		/// Returns TDR_NO_ERROR only when every field write succeeds. Otherwise it returns the
		/// first failing code from the helpers unchanged. destBuf is passed by ref to each helper
		/// in turn, so all helpers work on the caller's one variable and the entries pile up in
		/// call order. The method does not check or change indent and separator. It hands them
		/// straight to the helpers, so their effect is whatever those helpers give them.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			// iRet carries the latest helper result. The first printVariable call below overwrites
			// this starting value before it is ever checked.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Each label is the field name in square brackets. "{0:d}" renders an integer in
			// decimal: 1001 becomes "1001" and -5 becomes "-5".
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuffID]", "{0:d}", dwBuffID);
			// This check-and-return pair follows every call. Once a helper reports an error, no
			// further entries are written, and entries already written are not taken back. A new
			// field needs both a call and this check, or the next call's result would overwrite
			// its error code.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Same integer path as dwBuffID. Only the label and the value change, and the entry
			// lands directly after the previous one.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuffLevel]", "{0:d}", iBuffLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// The order of these calls is the order of entries in destBuf. Moving a call moves its
			// line in the output, and it also moves where a failure would cut the dump short.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuffType]", "{0:d}", iBuffType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// printString takes no format string. The field's text is handed over as stored, so
			// this method adds no quoting, trimming or length handling of its own.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAnimationName]", this.szAnimationName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Second of the three text fields between iBuffType and iMaxAddLevel. It is written
			// only if szAnimationName succeeded.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPrefabName]", this.szPrefabName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Last text field before the output switches back to decimal integers.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBoneName]", this.szBoneName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// From here to iRange every value goes through "{0:d}". If a value's type could not
			// take the "d" specifier, the .NET formatting call would reject it rather than print
			// it.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxAddLevel]", "{0:d}", iMaxAddLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Printed in decimal with no unit. Any scaling or meaning of the number is left to
			// whoever reads the output.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOverTime]", "{0:d}", iOverTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Decimal entry. It comes before the four numbered effect values that follow.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffectInterval]", "{0:d}", iEffectInterval);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// The four effect values 1 to 4 are written in numeric order, each as its own labeled
			// entry.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffectValue1]", "{0:d}", iEffectValue1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffectValue2]", "{0:d}", iEffectValue2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Third of the four numbered effect values.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffectValue3]", "{0:d}", iEffectValue3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffectValue4]", "{0:d}", iEffectValue4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Last decimal field before the three percent fields, which use a different format.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRange]", "{0:d}", iRange);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// "{0:g}" is the general numeric format, which picks the shorter of fixed and
			// scientific notation. For example 0.5 prints "0.5", 1.0 prints "1" with no decimal
			// point, and 0.00001 prints "1E-05".
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicalPercent]", "{0:g}", fPhysicalPercent);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicPercent]", "{0:g}", fMagicPercent);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Third and last field printed with "{0:g}". The next field starts a long run of
			// string entries.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttackPercent]", "{0:g}", fAttackPercent);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// From here to szBanishDefense every value is a string passed through printString.
			// Whatever text the field holds is written as it is, with no format string and no
			// parsing into numbers here.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrength]", this.szStrength);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAgility]", this.szAgility);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIntellect]", this.szIntellect);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szHp]", this.szHp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szCureAddition]", this.szCureAddition);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szProtect]", this.szProtect);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// The AttackPoint entries are written in this sequence: Chaos, Physical, Magic, Flame,
			// Ice, Storm, Flash, Pure, Poison. The Penetration group below is in the same order
			// except that Physical and Magic come first.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szChaosAttackPoint]", this.szChaosAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhysicalAttackPoint]", this.szPhysicalAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMagicAttackPoint]", this.szMagicAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlameAttackPoint]", this.szFlameAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIceAttackPoint]", this.szIceAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStormAttackPoint]", this.szStormAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlashAttackPoint]", this.szFlashAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPureAttackPoint]", this.szPureAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPoisonAttackPoint]", this.szPoisonAttackPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Penetration group, again one printString call per field, each followed by the same
			// early-return check.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhysicalPenetration]", this.szPhysicalPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMagicPenetration]", this.szMagicPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// The label is a literal, not taken from the field, so it must be spelled exactly as
			// the field is to match it. Renaming a field leaves its printed label unchanged unless
			// this string is edited too.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szChaosPentration]", this.szChaosPentration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlamePenetration]", this.szFlamePenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcePenetration]", this.szIcePenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStormPenetration]", this.szStormPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlashPenetration]", this.szFlashPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurePenetration]", this.szPurePenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPoisonPenetration]", this.szPoisonPenetration);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Defence and Crit text fields, written in the listed order.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhysicalDefence]", this.szPhysicalDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMagicDefence]", this.szMagicDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhysicalCrit]", this.szPhysicalCrit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMagicCrit]", this.szMagicCrit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szChaosDefence]", this.szChaosDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlameDefence]", this.szFlameDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIceDefence]", this.szIceDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStormDefence]", this.szStormDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlashDefence]", this.szFlashDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPureDefence]", this.szPureDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPoisonDefence]", this.szPoisonDefence);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Two more text fields before the DamageTo group.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szHaste]", this.szHaste);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFasterCastRate]", this.szFasterCastRate);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// The DamageTo entries follow, in this order: Human, Angel, Demon, Elf, Dragon,
			// Undead, Bird, Ground, Element.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDamageToHuman]", this.szDamageToHuman);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDamageToAngel]", this.szDamageToAngel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDamageToDemon]", this.szDamageToDemon);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDamageToElf]", this.szDamageToElf);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDamageToDragon]", this.szDamageToDragon);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDamageToUndead]", this.szDamageToUndead);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDamageToBird]", this.szDamageToBird);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDamageToGround]", this.szDamageToGround);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDamageToElement]", this.szDamageToElement);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Text field between the DamageTo group and the Defense group.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBuffHit]", this.szBuffHit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// These labels spell "Defense", while the earlier group spells "Defence". Each label
			// copies its own field name as it stands.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStunDefense]", this.szStunDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSlowDefense]", this.szSlowDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSilenceDefense]", this.szSilenceDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szConfusionDefense]", this.szConfusionDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBanishDefense]", this.szBanishDefense);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Back to integer fields printed with "{0:d}".
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreakSkillID]", "{0:d}", iBreakSkillID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreakTrigger]", "{0:d}", iBreakTrigger);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Last of the three Break fields. The paired random-buff fields follow.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreakCdn]", "{0:d}", iBreakCdn);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// The random-buff fields are written as id-then-level pairs, numbered 1 through 5,
			// which gives ten decimal entries in all.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffId1]", "{0:d}", iRandBuffId1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffLv1]", "{0:d}", iRandBuffLv1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffId2]", "{0:d}", iRandBuffId2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffLv2]", "{0:d}", iRandBuffLv2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Third id-and-level pair.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffId3]", "{0:d}", iRandBuffId3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffLv3]", "{0:d}", iRandBuffLv3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffId4]", "{0:d}", iRandBuffId4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffLv4]", "{0:d}", iRandBuffLv4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Fifth and last pair.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffId5]", "{0:d}", iRandBuffId5);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRandBuffLv5]", "{0:d}", iRandBuffLv5);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// "0x{0:x2}" writes a literal "0x" and then the value in lowercase hex, padded to at
			// least two digits: 1 gives "0x01", 10 gives "0x0a" and 255 gives "0xff". Larger
			// values take more digits, so 300 gives "0x12c".
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsShowLab]", "0x{0:x2}", bIsShowLab);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Text entry written between the two Lab fields, through printString like the other sz
			// fields.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szShowContent]", this.szShowContent);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Final field, in decimal. Its failure is caught here like every other field's, even
			// though nothing follows it.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLabFormat]", "{0:d}", dwLabFormat);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}
		
			// Reaching this line means every check passed, so iRet holds TDR_NO_ERROR from the
			// last call.
			return iRet;
		}
	}
}
