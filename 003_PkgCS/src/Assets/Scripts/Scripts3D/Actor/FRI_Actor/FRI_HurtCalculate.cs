/*
 * Computes hit damage between two Actor3D instances from skill or status-effect data, and rolls
 * whether a status effect lands. GetSkillDamage and GetStateDamage build the same sum. It has
 * chaos damage, physical and magical terms that fall off against defence and may crit, seven
 * elemental terms scaled by penetration minus resistance, and a bonus for each target category.
 * Both then drain the target's Protect shield and write the new shield value back onto the target.
 * GetSkillDamage also fires the attacker states' attack-same-goal triggers first, applies
 * immunities and shows floating labels. CalHitRate uses CalHitDefence to turn the target's
 * resistances into a hit-chance penalty.
 */
using UnityEngine;
using System.Linq;
using Assets.Scripts.Framework.ResDataModule;


namespace Assets.Scripts.Scripts3D.Actor.FRI_Actor
{
    class FRI_HurtCalculate
    {
        /// <summary>
        /// Returns the integer damage after percent scaling and shield absorption. Shield and
        /// damage labels appear only with showLab, but immunity labels always appear. Chaos damage
        /// is added flat. Physical and magical damage each compute A*A/(8*D+A), where A is the
        /// attack plus the skill bonus and D is the target's defence of that kind. With A = 100 and
        /// D = 50 that gives 10000/500 = 20.
        /// </summary>
        public static int GetSkillDamage(Actor3D src, Actor3D dest, ResSkillCryptoInfo skillData, float percent = 1f, bool showLab = true)
        {
            //把发动技能前的BUFF和伤害加成BUFF都检测一次
            for (int i = src.skillEffectContorl.stateMgr.states.Count - 1; i >= 0; i--)
            {
                // Runs every attacker state's attack-same-goal trigger before any damage term is
                // computed, walking the list from its end.
                src.skillEffectContorl.stateMgr.states[i].AttackSameGoalTrigger(src, dest);
            }

            // Set by either the physical or the magical crit roll, and read only when the damage
            // label colour is chosen at the end.
            bool critical = false;
            float ret = 0f;
            float sub = 0f;
            // Chaos damage ignores defence: attack times fAttackPercent, plus the skill's chaos
            // bonus.
            ret += src.actorInfo.GetAttackExt(EAttackExtType.eChaosAttack) * skillData.fAttackPercent + src.actorInfo.GetSkillAttackExt(skillData,EAttackExtType.eChaosAttack);
            //物理伤害计算
            if (src.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack) * skillData.fPhysicalPercent + src.actorInfo.GetSkillAttackExt(skillData,EAttackExtType.ePhysicalAttack) > 0 && dest.actorInfo.GetDefenceExt(EAttackExtType.ePhysicalAttack) * 8 + (src.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack) * skillData.fPhysicalPercent + src.actorInfo.GetSkillAttackExt(skillData,EAttackExtType.ePhysicalAttack)) > 0)
            {
                // Both guards keep the term at zero unless the attack is positive and the divisor
                // 8*D+A is positive, so the division never runs on a zero or negative divisor.
                sub = Mathf.Pow(src.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack) * skillData.fPhysicalPercent + src.actorInfo.GetSkillAttackExt(skillData,EAttackExtType.ePhysicalAttack), 2) / (dest.actorInfo.GetDefenceExt(EAttackExtType.ePhysicalAttack) * 8 + (src.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack) * skillData.fPhysicalPercent + src.actorInfo.GetSkillAttackExt(skillData,EAttackExtType.ePhysicalAttack)));
            }

            // Crit over 4000 is the chance, given to IsReachRandom in per mille: 4000 or more always crits.
            if (VDMath.IsReachRandom(Mathf.Clamp((src.actorInfo.GetPhysicalCrit() + Mathf.CeilToInt(src.actorInfo.GetSkillPhysicalCrit(skillData))) * 1000 / 4000, 0, 1000)))
            {
                critical = true;
                // Doubling runs even when sub is zero, which still marks the hit critical for the
                // label.
                sub = sub * 2f;
            }

            // Immunity zeroes only a positive physical term, and its label appears regardless of
            // showLab.
            if (sub > 0  && dest.ImmunePhysics)
            {
                sub = 0;
                dest.ShowEffectLabel("物免", "right_m", 5);
            }
            ret += sub;
            sub = 0f;
            //魔法伤害计算
            if (src.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack) * skillData.fMagicalPercent + src.actorInfo.GetSkillAttackExt(skillData,EAttackExtType.eMagicalAttack) > 0 && dest.actorInfo.GetDefenceExt(EAttackExtType.eMagicalAttack) * 8 + (src.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack) * skillData.fMagicalPercent + src.actorInfo.GetSkillAttackExt(skillData,EAttackExtType.eMagicalAttack)) > 0)
            {
                sub = Mathf.Pow(src.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack) * skillData.fMagicalPercent + src.actorInfo.GetSkillAttackExt(skillData,EAttackExtType.eMagicalAttack), 2) / (dest.actorInfo.GetDefenceExt(EAttackExtType.eMagicalAttack) * 8 + (src.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack) * skillData.fMagicalPercent + src.actorInfo.GetSkillAttackExt(skillData,EAttackExtType.eMagicalAttack)));
            }

            // The magical crit roll is independent of the physical one, and either roll can set
            // critical.
            if (VDMath.IsReachRandom(Mathf.Clamp((src.actorInfo.GetMagicalCrit() + Mathf.CeilToInt(src.actorInfo.GetSkillMagicalCrit(skillData))) * 1000 / 4000, 0, 1000)))
            {
                critical = true;
                sub = sub * 2f;
            }

            if (sub > 0 && dest.ImmuneMagic)
            {
                sub = 0;
                dest.ShowEffectLabel("魔免", "right_m", 6);
            }
            ret += sub;
            sub = 0f;
            //属性伤害
            for (int i = 2; i < 9; i++)
            {
                // Covers seven elemental types, enum values 2 through 8, each scaled by (1000 +
                // penetration - resistance)/1000. Attack 200 with penetration 100 against
                // resistance 300 adds 200*800/1000 = 160. Resistance above 1000 plus penetration
                // makes the term negative and lowers the total.
                ret += (src.actorInfo.GetAttackExt((EAttackExtType)i) * skillData.fAttackPercent + src.actorInfo.GetSkillAttackExt(skillData,(EAttackExtType)i)) * (1000 + src.actorInfo.GetAttackExtPenetration((EAttackExtType)i) + src.actorInfo.GetSkillAttackExtPenetration(skillData,(EAttackExtType)i) - dest.actorInfo.GetDefenceExt((EAttackExtType)i)) / 1000;
            }
            //特化伤害

            ret += dest.actorInfo.GetCategorys().Sum((a) => src.actorInfo.GetSpecialAttack((MonsterCategory)a) * skillData.fAttackPercent + src.actorInfo.GetSkillSpecialAttack(skillData,(MonsterCategory)a));

            // Category bonuses for each category of dest were summed just above. The float total
            // is scaled by percent and truncated toward zero, so 99.9 becomes 99. A zero or
            // negative result returns here, leaving the shield untouched and showing no label.
            int result = (int)(ret * percent);
            if(result <= 0)
	        {
		        return result;
	        }

            //护盾吸收
            if (result - dest.Protect > 0)
            {
                // The hit is larger than the shield, so the shield is used up and the label shows
                // the damage left and the amount absorbed. For example, 150 against Protect 100
                // leaves 50 damage and Protect 0.
                result -= dest.Protect;
                if (showLab && dest.Protect > 0)
                {
                    dest.ShowEffectLabel(string.Format("{0}吸收{1}", result, dest.Protect), "right_m", 7);
                } 
                dest.Protect = 0;
            }
            else
            {
                // The shield covers the whole hit: it loses result points and the hit deals 0. For
                // example, 80 against Protect 100 leaves Protect 20.
                dest.Protect -= result;
                result = 0;
                //将吸收伤害全飘字处理
                 if (showLab)
                    {
                        dest.ShowEffectLabel("吸收", "right_m", 7);
                    }
            }
            
            // Without labels, or after a full absorb, the remaining damage returns with no damage
            // label.
            if (!showLab || result <= 0)
            {
                return result;
            }

            //飘字处理
            uint color = 1;
            string startStr = "-";
            string lab = "head_m";
            // Hits on player or player-summon actors use colour 13 above the head. Other targets
            // use colour 12 on the left for non-passive skills, colour 2 with a crit prefix for a
            // critical passive skill, and otherwise the default colour 1 above the head.
            if (dest.GetSelfCamp() == EActorCamp.ePlayerCamp|| dest.GetSelfCamp() == EActorCamp.ePlayerSummonCamp)
            {
                color = 13;
            }
            else
            {
                if (skillData.SkillKind != (int)ESkillLevelType.KOK_Passive)
                {
                    color = 12;
                    lab = "left_m";
                }
                else if (critical)
                {
                    color = 2;
                    startStr = "暴击\n-";
                    lab = "left_m";
                }
            }
            dest.ShowEffectLabel(startStr + result, lab, color);
            return result;

        }

        /// <summary>
        /// Builds the same damage sum as GetSkillDamage for a status effect at a given skill level,
        /// with bonuses looked up by BuffID. Returns 0 when the attacker is null or the two actors
        /// belong to different actor managers. No immunity checks, labels or attack-same-goal
        /// triggers run here.
        /// </summary>
        public static int GetStateDamage(Actor3D _attacker, Actor3D _target ,SingleStatusDataCrypto stateData,int _skillLevel,float percent = 1f)
        {
            float _ret = 0f;
            float _sub = 0f;
            if (_attacker == null)
                return 0;
            if (_attacker.actorMgr != _target.actorMgr)
                return 0;

            _ret += _attacker.actorInfo.GetAttackExt(EAttackExtType.eChaosAttack) * stateData.fAttackPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID, EAttackExtType.eChaosAttack, _skillLevel);

            //物理伤害计算
            if (_attacker.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack) * stateData.fPhysicalPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID,EAttackExtType.ePhysicalAttack,_skillLevel) > 0 && _target.actorInfo.GetDefenceExt(EAttackExtType.ePhysicalAttack) * 8 + (_attacker.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack) * stateData.fPhysicalPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID,EAttackExtType.ePhysicalAttack,_skillLevel)) > 0)
            {
                _sub = Mathf.Pow(_attacker.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack) * stateData.fPhysicalPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID,EAttackExtType.ePhysicalAttack,_skillLevel), 2) / (_target.actorInfo.GetDefenceExt(EAttackExtType.ePhysicalAttack) * 8 + (_attacker.actorInfo.GetAttackExt(EAttackExtType.ePhysicalAttack) * stateData.fPhysicalPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID, EAttackExtType.ePhysicalAttack,_skillLevel)));
            }

            if (VDMath.IsReachRandom(Mathf.Clamp((_attacker.actorInfo.GetPhysicalCrit() + Mathf.CeilToInt(_attacker.actorInfo.GetStatePhysicalCrit(stateData.BuffID, _skillLevel))) * 1000 / 4000, 0, 1000)))
            {
                _sub = _sub * 2f;
            }

            _ret += _sub;
            _sub = 0f;
            //魔法伤害计算
            if (_attacker.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack) * stateData.fMagicPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID, EAttackExtType.eMagicalAttack, _skillLevel) > 0 && _target.actorInfo.GetDefenceExt(EAttackExtType.eMagicalAttack) * 8 + (_attacker.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack) * stateData.fMagicPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID,EAttackExtType.eMagicalAttack,_skillLevel)) > 0)
            {
                _sub = Mathf.Pow(_attacker.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack) * stateData.fMagicPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID, EAttackExtType.eMagicalAttack, _skillLevel), 2) / (_target.actorInfo.GetDefenceExt(EAttackExtType.eMagicalAttack) * 8 
                           + (_attacker.actorInfo.GetAttackExt(EAttackExtType.eMagicalAttack) * stateData.fMagicPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID,EAttackExtType.eMagicalAttack,_skillLevel)));
            }

            if (VDMath.IsReachRandom(Mathf.Clamp((_attacker.actorInfo.GetMagicalCrit() + Mathf.CeilToInt(_attacker.actorInfo.GetStateMagicalCrit(stateData.BuffID, _skillLevel))) * 1000 / 4000, 0, 1000)))
            {
                _sub = _sub * 2f;
            }

            _ret += _sub;
            _sub = 0f;
            //属性伤害
            for (int i = 2; i < 9; i++)
            {
                // Elemental scaling here divides by 10000, not 1000: attack 200 with penetration
                // 100 against resistance 300 adds 200*9800/10000 = 196.
                _ret += (_attacker.actorInfo.GetAttackExt((EAttackExtType)i) * stateData.fAttackPercent + _attacker.actorInfo.GetStateAttackExt(stateData.BuffID, (EAttackExtType)i, _skillLevel)) * (10000 + _attacker.actorInfo.GetAttackExtPenetration((EAttackExtType)i) + _attacker.actorInfo.GetStateAttackExtPenetration(stateData.BuffID, (EAttackExtType)i, _skillLevel) - _target.actorInfo.GetDefenceExt((EAttackExtType)i)) / 10000;
            }
            //特化伤害
            foreach (var cate in _target.actorInfo.GetCategorys())
            {
                _ret += _attacker.actorInfo.GetSpecialAttack((MonsterCategory)cate) * stateData.fAttackPercent + _attacker.actorInfo.GetStateSpecialAttack(stateData.BuffID, (MonsterCategory)cate, _skillLevel);
            }

            //护盾吸收
            if (_ret - _target.Protect > 0)
            {
                _ret -= _target.Protect;
                _target.Protect = 0;
            }
            else
            {
                // The shield loses the truncated damage, and the effect deals nothing.
                _target.Protect -= (int)_ret;
                _ret = 0;
            }

            // Shield absorption runs before percent, so percent scales only what passes the
            // shield. For example, 150 against Protect 100 at percent 0.5 returns (int)(50*0.5) =
            // 25.
            return (int)(_ret * percent);
        }

        /// <summary>
        /// Returns false when src, dst or data is null. Otherwise the chance is buff hit plus skill
        /// hit, plus 1000 per level the attacker stands above the target, minus the target's
        /// matching resistances, rounded up. Buff hit 500, levels 10 against 9 and resistance 300
        /// give 500 + 1000 - 300 = 1200.
        /// </summary>
        public static bool CalHitRate(SingleStatusDataCrypto data,Actor3D src,Actor3D dst , ResSkillCryptoInfo skillData)
        {
            bool ishit = false;
            if (null != src && null != dst && null != data)
            {
                int buffhit = src.actorInfo.GetBuffHit();
                float skillhit = src.actorInfo.GetSkillHit(skillData);
                int subLel = (src.actorInfo.GetCurrentLevel() - dst.actorInfo.GetCurrentLevel()) * 1000;
                int d = CalHitDefence(data, dst);

                 float hitpercent = buffhit + skillhit + subLel - d;

                 ishit = VDMath.IsReachRandom(Mathf.CeilToInt(hitpercent));
            }
            return ishit;
        }
        /// <summary>
        /// Adds the target's resistance for each flag set in the buff's BuffType: bit 1 slow, bit 2
        /// stun, bit 64 banish defence; other bits add nothing. BuffType 3 adds slow plus stun
        /// resistance.
        /// </summary>
        public static int CalHitDefence(SingleStatusDataCrypto data,Actor3D target)
        {
            int sum = 0;
            uint buffType = (uint)data.BuffType;
            if((buffType & 1u) != 0)
	        {
                sum += target.actorInfo.GetResistanceExt(ResistanceType.ESlow);
	        }
            if ((buffType & 2u) != 0)
            {
                sum += target.actorInfo.GetResistanceExt(ResistanceType.EStun);
            }
            if ((buffType & 64u) != 0)
	        {
                sum += target.actorInfo.GetResistanceExt(ResistanceType.EBanishDefense);
	        }
            return sum;
        }
    }
}
